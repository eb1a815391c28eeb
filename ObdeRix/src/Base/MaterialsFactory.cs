/*
 * Loads the material catalogue once from an external assembly and serves it in two forms: a
 * DataTable of ID and name for binding, and Material objects looked up by numeric ID or by short
 * name. MaterialListBase is the shape the loaded type must have, and its constructor fills
 * Materiales through the overridable Inicializar. The lazily created singleton owns both the
 * loaded list and the table. The filtered tables start from a copy of that table and check each
 * row's material against a zone and, in one overload, a traffic category.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Remoting;

namespace ObdeRix.Base
{
    public class MaterialListBase
    {
        public List<Material> Materiales;
        
        public MaterialListBase()
        {
            Materiales = new List<Material>();
            // This is a virtual call from the base constructor, so an override runs before the
            // derived constructor's body. It can rely on Materiales and on field initializers, but
            // not on anything that body sets.
            this.Inicializar();
        }

        protected virtual void Inicializar()
        {            
        }
    }
    /// <summary>
    /// Clase lista de materiales básicos
    /// </summary>
    /// <remarks>Generará diferentes instancias de la clase material</remarks>
    public class MaterialsFactory
    {
        private static MaterialsFactory s_materialfactoryInstance = null;

        //Define una lista de materiales que tendrán las capas de los diferentes tramos
        private MaterialListBase m_materialList;
        
        private DataTable m_dtMaterials;
        private DataColumn columnIDMaterial;
        private DataColumn columnName;

        public static MaterialsFactory Instance
        {
            get
            {               
                if (s_materialfactoryInstance == null)
                {
                    // Double-checked creation: the outer test skips the lock after the first
                    // build, and the inner test stops a thread that waited on the lock from
                    // building a second instance.
                    lock (typeof(MaterialsFactory))
                    {
                        if (s_materialfactoryInstance == null)
                        {
                            s_materialfactoryInstance = new MaterialsFactory(); 
                        }
                    }
                }
                return s_materialfactoryInstance;
            }
        }

        /// <summary>
        /// Loads ObvaTec.MaterialList from ObvaTec.dll in the application
        /// base directory. A missing file or type throws here, and the exception surfaces from the
        /// first Instance access. The table is built once and only holds ID and name.
        /// </summary>
        private MaterialsFactory()
        {
            string modeloDirectory = AppDomain.CurrentDomain.BaseDirectory;

            ObjectHandle materialList = Activator.CreateInstanceFrom(System.IO.Path.Combine(modeloDirectory, "ObvaTec.dll"), @"ObvaTec.MaterialList");
            // Unwrap yields the loaded object, and the cast throws InvalidCastException unless its
            // type derives from MaterialListBase.
            m_materialList = (MaterialListBase)materialList.Unwrap();
            //Añade la columna de identificación del material
            columnIDMaterial = new DataColumn("IDMaterial", typeof(int));
            columnName = new DataColumn("Name", typeof(string));            
            // Build the DataTable.
            m_dtMaterials = new DataTable("Materiales");
            m_dtMaterials.Columns.Add(this.columnIDMaterial);
            m_dtMaterials.Columns.Add(this.columnName);
            // With no list, the table keeps its two columns but has no rows, and both GetMaterial
            // overloads return null.
            if (m_materialList != null && m_materialList.Materiales != null)
            {
                foreach (Material mat in m_materialList.Materiales)
                {
                    m_dtMaterials.Rows.Add(mat.ID, mat.Name);
                }
            }
        }

        public DataTable TableMaterials
        {
            // Returns the shared table itself; FilteredTableMaterials copies it first so that its
            // row removals never touch this table.
            get { return this.m_dtMaterials; }
        }

        public DataTable FilteredTableMaterials(LayerZone zone)
        {
            DataTable ret = m_dtMaterials.Copy();
            // The loop runs backwards so RemoveAt keeps the unvisited indexes valid. Each row
            // triggers a full scan and a CloneMe in GetMaterial, so the cost grows with rows times
            // materials. Rows exist only when the list loaded, so GetMaterial does not return null
            // here.
            for (int i = ret.Rows.Count - 1; i >= 0; i--)
            {
                Material material = this.GetMaterial((int)ret.Rows[i]["IDMaterial"]);
                if (!material.ValidInZone(zone))
                    ret.Rows.RemoveAt(i);
            }
            return ret;
        }

        public DataTable FilteredTableMaterials(LayerZone zone, TrafficCategory category)
        {
            DataTable ret = m_dtMaterials.Copy();            
            for (int i = ret.Rows.Count - 1; i >= 0; i--)
            {
                Material material = this.GetMaterial((int)ret.Rows[i]["IDMaterial"]);
                // A row survives only if its material passes both the zone test and the traffic
                // test.
                if (!material.ValidInZone(zone) || !material.ValidForTraffic(category))
                    ret.Rows.RemoveAt(i);
            }
            return ret;

        }

        /// <summary>
        /// The first match wins. An ID not in the list gives a new MaterialInvalid rather than
        /// null; null means the list itself is missing.
        /// </summary>
        public Material GetMaterial(int id)
        {
            if (m_materialList == null || m_materialList.Materiales == null) return null;

            foreach (Material material in m_materialList.Materiales)
            {
                if (material.ID.Equals(id))
                {
                    return material.CloneMe();
                }
            }
            return new MaterialInvalid();
        }

        public Material GetMaterial(string shortname)
        {
            if (m_materialList == null || m_materialList.Materiales == null)
                return null;
            
            foreach (Material material in m_materialList.Materiales)
            {
                // String.Equals here is ordinal and case-sensitive, so "sc-3" does not match
                // "SC-3". A null shortname matches nothing and yields MaterialInvalid.
                if (material.ShortName.Equals(shortname))
                {
                    return material.CloneMe();
                }
            }
            return new MaterialInvalid();
        }

        public override string ToString()
        {
            string ret = string.Empty;
            // Puts each material's ToString on its own line, with a newline after the last one
            // too.
            foreach (Material material in m_materialList.Materiales)
            {
                ret = ret + material.ToString() + "\n";
            }
            return ret;
        }
    }
}
