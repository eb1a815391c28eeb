/*
 * Defines the abstract base for design materials. Each material carries its identity, display data
 * and behaviour flags, and links to the layer that uses it so that layer's elastic results can be
 * read through it. Limits, moduli and validity checks are virtual members whose base versions
 * throw, so a concrete subclass must supply them before ToString or the calculation code asks for
 * them. Materials are built from raw values, copied from another material, or left empty for a
 * subclass to fill in. MaterialInvalid fills them in this way to stand for an unusable material
 * with fixed bounds that is rejected in every zone and traffic class.
 */
using System;
using System.Text;
using System.Drawing;
using DaldeVex;

namespace ObdeRix.Base
{
    /// <summary>
    /// Material disponible para diseñar
    /// </summary>
    [Serializable]
    public abstract class Material
    {
        protected int m_iID;
        protected string m_sName;
        protected string m_sShortName;
        /// <summary>
        /// Layer that holds this material. No constructor sets it, only the Layer property, and
        /// every calculation accessor below starts its walk from it.
        /// </summary>
        protected Layer m_layerParent;
        protected bool m_bHasCBR;
        protected bool m_bHasThickness;
        protected Color m_color;
        protected string m_sDocumentation;
        protected SurfaceType m_surfaceType;
        bool m_bBituminousMaterial = false;
        bool m_bCalculateAxis = false;
        bool m_bCanHavePins;

        /// <summary>
        /// ID identificador de cada material
        /// </summary>
        public int ID
        {
            get { return m_iID; }
        }
        /// <summary>
        /// Nombre largo del material, para mostrar en listas
        /// </summary>
        public string Name
        {
            get { return m_sName; }
            set { m_sName = value; }
        }
        /// <summary>
        /// Nombre corto, para mostrar en la tabla de datasource
        /// </summary>
        public string ShortName
        {
            get { return m_sShortName; }
            set { m_sShortName = value; }
        }
        /// <summary>
        /// Documentación del material
        /// </summary>
        public string Documentation
        {
            get { return m_sDocumentation; }
            set { m_sDocumentation = value; }
        }

        /// <summary>
        /// Capa a la que pertenece este material
        /// </summary>
        public Layer Layer
        {
            get { return m_layerParent; }
            set { m_layerParent = value; }
        }
        /// <summary>
        /// Devuelve el tensor de la capa para el que trabaja este material
        /// </summary>
        public Tensor Tensor
        {
            // Walks from the layer to its section, calc strategy and elastic model, then picks the
            // tensor at the layer's calculation position. The layer must be assigned and its
            // section must already have a calc strategy, otherwise the chain throws.
            get { return m_layerParent.Section.CalcStrategy.ElasticModel.Tensores[m_layerParent.CalcLayerPosition]; }
        }
        /// <summary>
        /// Devuelve la máxima deformación radial en la cara indicada para la capa de este material
        /// </summary>
        /// <param name="side"></param>
        /// <returns></returns>
        public double MaxRadialDef(LayerSide side)
        {
            // Results belong to the layer, not to the material: the same material in two layers
            // reports different values, because each passes its own CalcLayerPosition.
            return m_layerParent.Section.CalcStrategy.ElasticModel.MaxRadialDef(m_layerParent.CalcLayerPosition, side);
        }
        /// <summary>
        /// Devuelve la máxima deformación vertical en la cara indicada para la capa de este material
        /// </summary>
        /// <param name="side"></param>
        /// <returns></returns>
        public double MaxVerticalDef(LayerSide side)
        {
            // Same lookup path as MaxRadialDef, so it has the same preconditions on layer and calc
            // strategy.
            return m_layerParent.Section.CalcStrategy.ElasticModel.MaxVerticalDef(m_layerParent.CalcLayerPosition, side);
        }
        /// <summary>
        /// Devuelve la máxima tensión tangencial en la cara indicada para la capa de este material
        /// </summary>
        /// <param name="side"></param>
        /// <returns></returns>
        public double MaxTangentialStress(LayerSide side)
        {
            // Same lookup path as MaxRadialDef, so it has the same preconditions on layer and calc
            // strategy.
            return m_layerParent.Section.CalcStrategy.ElasticModel.MaxTangentialStress(m_layerParent.CalcLayerPosition, side);
        }

        /// <summary>
        /// Indica si se utiliza lectura de datos de CBR en el material
        /// </summary>
        public bool HasCBR
        {
            get { return m_bHasCBR; }
            set { m_bHasCBR = value; }
        }
        /// <summary>
        /// Indica si se utiliza espesor en el material
        /// </summary>
        public bool HasThickness
        {
            get { return m_bHasThickness; }
            set { m_bHasThickness = value; }
        }
        /// <summary>
        /// Color del material
        /// </summary>
        public Color Color
        {
            get { return m_color; }
            set { m_color = value; }
        }

        /// <summary>
        /// Valor de CBR de la capa de este material
        /// </summary>
        public double CBR
        {
            // Without a parent layer the CBR reads as 1. Otherwise the value comes from the layer
            // and is not stored in the material.
            get
            { if (m_layerParent == null) return 1; return m_layerParent.CBR; }
        }
        /// <summary>
        /// Indica el tipo de superficie de contacto que tiene este material con el de encima
        /// </summary>
        public SurfaceType SurfaceType
        {
            get { return m_surfaceType; }
            set { m_surfaceType = value; }
        }

        /// <summary>
        /// Indica si el material es bituminoso o no
        /// </summary>
        public bool BituminousMaterial
        {
            get { return m_bBituminousMaterial; }
            set { m_bBituminousMaterial = value; }
        }

        /// <summary>
        /// Indica si el material se debe calcular la fatiga
        /// </summary>
        public bool CalculateAxis
        {
            get { return m_bCalculateAxis; }
            set { m_bCalculateAxis = value; }
        }

        /// <summary>
        /// Set from the constructor's canHavePins argument, copied by the copy constructor and
        /// compared in Equals.
        /// </summary>
        public bool CanHavePins
        {
            get { return m_bCanHavePins; }
            set { m_bCanHavePins = value; }
        }

        /// <summary>
        /// Módulo de young de la capa. 1/10 Tensión*superficie
        /// </summary>
        public virtual double YoungModule
        {
            // The base getter throws, so any material that reaches calculation needs a subclass
            // that overrides it.
            get { throw new Exception("Not Implemented"); }
        }

        /// <summary>
        /// Módulo de poisson de la capa.
        /// </summary>
        public virtual double PoissonModule
        {
            // Like YoungModule, the base getter throws and a subclass must supply the value.
            get { throw new Exception("Not Implemented"); }
        }

        /// <summary>
        /// Si el material es válido en Cálculo para la zona indicada
        /// </summary>
        /// <param name="zone"></param>
        public virtual bool ValidInZone(LayerZone zone)
        {
            // Overrides decide whether the material is accepted. MaterialInvalid answers false for
            // every zone.
            throw new Exception("Not Implemented");
        }

        /// <summary>
        /// Si el material es válido en la clase de tráfico indicado
        /// </summary>
        /// <param name="traffic"></param>
        /// <returns></returns>
        public virtual bool ValidForTraffic(TrafficCategory traffic)
        {
            throw new Exception("Not Implemented");
        }

        /// <summary>
        /// ToString calls MinCBR and MaxCBR whenever HasCBR is set, so a subclass with HasCBR true
        /// must override both.
        /// </summary>
        public virtual double MaxCBR()
        {
            throw new Exception("Not Implemented");
        }
        public virtual double MinCBR()
        {
            throw new Exception("Not Implemented");
        }

        /// <summary>
        /// ToString calls MinThickness and MaxThickness whenever HasThickness is set, so those
        /// subclasses must override both.
        /// </summary>
        public virtual double MaxThickness()
        {
            throw new Exception("Not Implemented");
        }
        public virtual double MinThickness()
        {
            throw new Exception("Not Implemented");
        }

        /// <summary>
        /// An override must assign notification before returning; MaterialInvalid sets it to null.
        /// </summary>
        public virtual double AlspahltPavementSafetyFactor(out Notification notification)
        {
            throw new Exception("Not Implemented");
        }

        /// <summary>
        /// Base version throws; only subclasses that override it can answer.
        /// </summary>
        public virtual double ThicknessReduction()
        {
            throw new Exception("Not Implemented");
        }

        public virtual double LongTermFlexoTractionResistance()
        {
            throw new Exception("Not Implemented");
        }

        /// <summary>
        /// Constructor en caso de que se pase el CBR
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="shortname"></param>
        /// <param name="hascbr"></param>
        /// <param name="hasthickness"></param>
        /// <param name="surfaceRought"></param>
        /// <param name="bituminousMaterial"></param>
        /// <param name="calculateAxis"></param>
        /// <param name="colorARGB"></param>
        /// <param name="doc"></param>
        public Material(int id, string name, string shortname,
            bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial, bool calculateAxis,
            int colorARGB, string doc, bool canHavePins)
        {
            m_iID = id;
            m_sName = name;
            m_sShortName = shortname;
            m_bHasCBR = hascbr;
            m_bHasThickness = hasthickness;
            // colorARGB is a packed 32-bit ARGB value, unpacked by Color.FromArgb.
            m_color = Color.FromArgb(colorARGB);
            // surfaceRought true gives Rough and false gives Smoth. The parent layer stays null
            // here, so CBR reads 1 until the Layer property is set.
            m_surfaceType = surfaceRought==true?SurfaceType.Rough:SurfaceType.Smoth;
            m_bBituminousMaterial = bituminousMaterial;
            m_bCalculateAxis = calculateAxis;
            m_sDocumentation = doc;
            m_bCanHavePins = canHavePins;
        }

        /// <summary>
        /// Leaves every field at its default so a subclass can fill the protected fields itself, as
        /// MaterialInvalid does.
        /// </summary>
        public Material() {}

        /// <summary>
        /// Constructor en caso de que se copie de otro material
        /// </summary>
        /// <param name="source"></param>
        protected Material(Material source)
        {
            // Copies every descriptive field but not m_layerParent, so the copy starts detached
            // from any layer.
            this.m_iID = source.m_iID;
            this.m_sName = source.m_sName;
            this.m_sShortName = source.m_sShortName;
            this.m_bHasCBR = source.m_bHasCBR;
            this.m_bHasThickness = source.m_bHasThickness;
            this.m_color = source.m_color;
            this.m_surfaceType = source.m_surfaceType;
            this.m_bBituminousMaterial = source.m_bBituminousMaterial;
            this.m_bCalculateAxis = source.m_bCalculateAxis;
            this.m_sDocumentation = source.m_sDocumentation;
            this.m_bCanHavePins = source.m_bCanHavePins;
        }

        /// <summary>
        /// Obtiene un resumen de las opciones del material
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Builds a one-line summary, plus a documentation line when there is one. For example,
            // ID 3, name "grava" and short name "G" start as "3 - GRAVA (G)" followed by a line
            // break. Tab-separated sections then follow, and the range sections appear only when
            // their flag is set.
            StringBuilder sb = new StringBuilder();
            sb.Append(this.m_iID);
            sb.Append(" - ");
            sb.Append(this.m_sName.ToUpper());
            sb.Append(" (");
            sb.Append(this.m_sShortName);
            sb.AppendLine(")");
            // The range methods are called here, so a material with HasCBR set must override
            // MinCBR and MaxCBR or the summary throws.
            if (m_bHasCBR)
            {
                sb.Append("\tCBR: [ ");
                sb.Append(this.MinCBR().ToString());
                sb.Append(" - ");
                sb.Append(this.MaxCBR().ToString());
                sb.Append(" ]");
            }
            if (m_bHasThickness)
            {
                sb.Append("\tEspesor: [ ");
                sb.Append(this.MinThickness().ToString());
                sb.Append(" - ");
                sb.Append(this.MaxThickness().ToString());
                sb.Append(" ]");
            }
            if (m_bBituminousMaterial)
                sb.Append("\tEs Bituminoso");
            if (m_bCalculateAxis)
                sb.Append("\tCalcula fatiga");
            sb.Append("\tSuperficie: ");
            sb.Append(m_surfaceType.ToString());
            sb.Append("\t");
            // Named colours print as "Color: " plus their name; other colours fall back to
            // Color.ToString.
            if (m_color.IsNamedColor)
            { sb.Append("Color: "); sb.Append(m_color.Name); }
            else
                sb.Append(m_color.ToString());
            // Documentation must be non-null for this Length read. An empty string simply adds no
            // extra line.
            if (m_sDocumentation.Length > 0)
            {
                sb.Append("\n\t");
                sb.Append(m_sDocumentation);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Crea un material del mismo tipo que este con las mismas opciones
        /// </summary>
        public virtual Material CloneMe()
        {
            return this;
        }

        /// <summary>
        /// Compara el material con otro objeto pasado por parámetros
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Any Material-derived type passes this test, so two different subclasses with
            // matching fields compare equal.
            if (!obj.GetType().IsSubclassOf(typeof(Material)) && !obj.GetType().Equals(typeof(Material)))
                return false;
            Material other = (Material)obj;
            // Compares ID, names, flags, surface type, documentation and the pins flag. Any single
            // difference makes the materials unequal.
            if (this.m_iID != other.m_iID
                || this.m_sName != other.m_sName
                || this.m_sShortName != other.m_sShortName
                || this.m_bHasCBR != other.m_bHasCBR
                || this.m_bHasThickness != other.m_bHasThickness
                || this.m_surfaceType != other.m_surfaceType
                || this.m_bBituminousMaterial != other.m_bBituminousMaterial
                || this.m_bCalculateAxis != other.m_bCalculateAxis
                || this.m_sDocumentation != other.m_sDocumentation
                || this.m_bCanHavePins != other.m_bCanHavePins)
                return false;
            return true;
        }

        /// <summary>
        /// Calcula el código hash del material
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Combines the field hashes with XOR. Name, short name and documentation must be
            // non-null here or the call throws.
            return m_iID ^ m_sName.GetHashCode() ^ m_sShortName.GetHashCode()
                ^ m_bHasCBR.GetHashCode() ^ m_bHasThickness.GetHashCode()
                ^ m_color.GetHashCode()
                ^ m_sDocumentation.GetHashCode()
                ^ m_bBituminousMaterial.GetHashCode() ^ m_bCalculateAxis.GetHashCode()
                ^ m_surfaceType.GetHashCode();
        }

    }

    /// <summary>
    /// Clasa de material inválido, para casos de error
    /// </summary>
    [Serializable]
    public class MaterialInvalid : Material
    {
        /// <summary>
        /// Fills the fields directly, after the empty base constructor: ID -1, no CBR or thickness,
        /// red colour, smooth surface, and names and documentation from resources. The bituminous,
        /// calculate-axis and pins flags keep their false defaults.
        /// </summary>
        public MaterialInvalid()
        {
            this.m_iID = -1;
            this.m_sName = Resources.sInvalidMaterialName;
            this.m_sShortName = Resources.sInvalidMaterialShortname;
            this.m_bHasCBR = false;
            this.m_bHasThickness = false;
            this.m_color = Color.Red;
            this.m_surfaceType = SurfaceType.Smoth;
            this.m_sDocumentation = Resources.sInvalidMaterialDocumentation;
        }

        #region implemented abstract members of Material
        /// <summary>
        /// A fixed value of 1 for both moduli lets the calculation accessors read this material
        /// without throwing.
        /// </summary>
        public override double PoissonModule
        {
            get { return 1f; }
        }
        public override double YoungModule
        {
            get { return 1f; }
        }
        
        /// <summary>
        /// Fixed bounds of 0 to 100 for CBR and thickness replace the throwing base versions.
        /// </summary>
        public override double MaxCBR()
        {
            return 100f;
        }
        public override double MinCBR()
        {
            return 0f;
        }

        public override double MaxThickness()
        {
            return 100f;
        }
        public override double MinThickness()
        {
            return 0f;
        }

        /// <summary>
        /// Returns a factor of 1 and no notification.
        /// </summary>
        public override double AlspahltPavementSafetyFactor(out Notification notification)
        {
            notification = null; return 1f;
        }

        /// <summary>
        /// Answering false for every zone and every traffic category keeps this material from being
        /// accepted wherever those checks are made.
        /// </summary>
        public override bool ValidInZone(LayerZone zone)
        {
            return false;
        }

        public override bool ValidForTraffic(TrafficCategory traffic)
        {
            return false;
        }

        #endregion
    }
}
