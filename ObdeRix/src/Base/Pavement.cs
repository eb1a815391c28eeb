/*
 * Models the pavement of a stretch. The abstract base keeps the owning Stretch and passes dirty
 * marking up to it, while AsphaltPavement owns an AsphaltSection of layers. On update, the asphalt
 * pavement first sets its bottom layer's material from the stretch's foundation category and only
 * then updates the section. Its copy constructor builds a separate section from the source, and
 * Clone(Stretch) re-points a copy at another stretch.
 */
using System;
using ObdeRix.Calc;
using WELDAVIK.Runtime.StateManagement;

namespace ObdeRix.Base
{
    /// <summary>
    /// Firme base. Cada uno implementa su tipo de firme base. Actualmente de asfalto
    /// </summary>
    [Serializable]
    [ClassComplex()]
    public abstract class Pavement : ProjectElementBase
    {
        /// <summary>
        /// Owning stretch. It is set by the constructor and replaced only by Clone(Stretch).
        /// </summary>
        Stretch m_stretch;

        
        /// <summary>
        /// Permite acceder a la seccion del firme
        /// </summary>
        public abstract Section Section { get; set; }

        internal Pavement(Stretch stretch)
        {
            m_stretch = stretch;
        }
        
        /// <summary>
        /// Da acceso al tramo que alberga el firme
        /// </summary>
        public Stretch Stretch
        {
            get { return m_stretch; }
        }

        /// <summary>
        /// años de operación por defecto
        /// </summary>
        public virtual int DefaultYearsOfOperation
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public virtual void ChangeFoundationCategory(FoundationCategory newFoundationCategory)
        {
        }

        public override string Path
        {
            get {
                // Combines the stretch's path and this pavement's name through a resource format
                // string.
                return string.Format(Resources.sPathStructure, Stretch.Path, Name);
            }
        }

        /// <summary>
        /// Clona el firme pero le traslada a otro tramo
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public Pavement Clone(Stretch container)
        {
            // A copy made through AsphaltPavement's copy constructor still holds the source's
            // stretch, so the field is reassigned to move it to container.
            Pavement p = (Pavement)Clone();
            p.m_stretch = container;
            return p;
        }

        public override void Soil()
        {
            // Marks this pavement and then its stretch as modified, so changes climb to the
            // containing stretch.
            base.Soil();
            m_stretch.Soil();
        }
        /// <summary>
        /// Marca el firme como modificado sin propagarlo al tramo
        /// </summary>
        public virtual void SolidNoPropagate()
        { base.Soil(); }
    }

    /// <summary>
    /// Firme de asfalto, del tipo norma. Existen diferentes clases de código por cada norma
    /// </summary>
    [Serializable]
    [ClassComplex()]
    public class AsphaltPavement : Pavement
    {
        AsphaltSection m_section;

        [PropertyState()]
        public override Section Section
        {
            get { return m_section; }
            // The cast means only an AsphaltSection can be assigned; any other section type throws
            // InvalidCastException.
            set { m_section = (AsphaltSection)value; }
        }

        public override string Name
        {
            get { return Resources.sName_AsphaltPavement; }
        }

        public override int DefaultYearsOfOperation
        {
            get
            {
                // Fixed default of 20 years of operation for asphalt pavements, replacing the
                // throwing base getter.
                return 20;
            }
        }

        internal AsphaltPavement(Stretch stretch)
            : base(stretch)
        {
            // A new pavement starts with an empty AsphaltSection owned by itself.
            m_section = new AsphaltSection(this);
        }

        internal AsphaltPavement(AsphaltPavement pavement)
            : base(pavement.Stretch)
        {
            // The copy shares the source's stretch but gets its own section, copied from the
            // source's and owned by the new pavement.
            m_section = new AsphaltSection(this, pavement.m_section);

        }

        public override void ChangeFoundationCategory(FoundationCategory newFoundationCategory)
        {
            string _cimiento = "CFB";
            // Maps the category to a material code and writes that material's ID into the last
            // layer, so the section must already hold at least one layer. For example, Medium
            // selects "CFM", the factory resolves it to a material, and its ID replaces the bottom
            // layer's IDMaterial. A category without a case throws.
            switch (newFoundationCategory)
            {
                case FoundationCategory.Low:
                    _cimiento = "CFB";
                    break;
                case FoundationCategory.Medium:
                    _cimiento = "CFM";
                    break;
                case FoundationCategory.High:
                    _cimiento = "CFA";
                    break;
                default:
                    throw new NotImplementedException("No se ha definido cimiento de firme para la categoría de firme " + newFoundationCategory.ToString());
            }
            m_section.Layers[m_section.Layers.Count - 1].IDMaterial = MaterialsFactory.Instance.GetMaterial(_cimiento).ID;
        }

        public override void SolidNoPropagate()
        {
            base.SolidNoPropagate();
            m_section.Soil();
        }

        public override bool HasCalcData
        {
            get { return m_section.HasCalcData; }
        }

        public override DSCalcModel CalcData
        {
            get { return m_section.CalcData; }
        }

        protected override bool IsChildValid()
        {
            return m_section.IsValid;
        }
        protected override ProjectElementBase Cloneme()
        {
            return new AsphaltPavement(this);
        }

        protected override void DoUpdate()
        {
            // The foundation material is written before the section update, so the update works on
            // the layer's new material.
            ChangeFoundationCategory(this.Stretch.FoundationCategory);
            m_section.Update();
        }
    }
}
