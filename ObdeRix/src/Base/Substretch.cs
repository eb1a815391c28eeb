/*
 * Represents one kilometric-point range of a stretch, with its own SubstretchSection, comments and
 * an index that stays -1 until the owner assigns one. Changing either end point can call the
 * parent's UpdateKP with that index. It then soils this element, the parent stretch and the
 * pavement. DoUpdate updates the section first, then records an error for an empty or reversed
 * range or a warning for one shorter than 0.5. BeginUpdate, EndUpdate and DeleteErrors also
 * forward to the section.
 */
using System;

namespace ObdeRix.Base
{
    [Serializable()] [WELDAVIK.Runtime.StateManagement.ClassComplex()]
    public class Substretch : ProjectElementBase
    {
        private readonly Stretch m_stretchparent;			// Tramo padre.
        private KilometricPoint m_startKilometricPoint, m_endKilometricPoint;
        private SubstretchSection m_section;
        private string m_sComments;
        /// <summary>
        /// Passed to Stretch.UpdateKP and shown in Name; -1 until set through Index.
        /// </summary>
        private int m_index;							// Posición dentro del conjunto.

        internal Substretch(Stretch container, Substretch substretchbase)
        {
            m_stretchparent = container;
            m_index = -1;
            // Both points are taken as clones of the source's; the section is built from the
            // source's section when it has one, else created empty.
            m_startKilometricPoint = substretchbase.KPStart.Clone(); 
            m_endKilometricPoint = substretchbase.KPEnd.Clone();
            m_sComments = substretchbase.Comments;
            if (substretchbase.Section!=null)
            {
                m_section = CreateSection(substretchbase.m_section);
            }
            else
            {
                m_section = CreateSection();
            }
        }

        internal Substretch(Stretch container, KilometricPoint kpstart, KilometricPoint kpend, string comments)
        {
            m_stretchparent = container;
            m_index = -1;
            m_section = CreateSection();
            m_startKilometricPoint = kpstart.Clone();
            m_endKilometricPoint = kpend.Clone();
            m_sComments = comments;
        }

        internal Substretch(Stretch stretch)
        {
            m_stretchparent = stretch;
            m_sComments = "";
            // Leaves the kilometric points unset.
            m_section = CreateSection();
            m_index = -1;
        }

        // Constructor para Clone()
        private Substretch(Substretch source)
        {
            m_sComments = source.Comments;
            m_startKilometricPoint = source.KPStart.Clone();
            m_endKilometricPoint = source.KPEnd.Clone();
            // Shares the parent stretch and keeps the index, while points and section are cloned.
            m_stretchparent = source.Stretch;
            m_index = source.m_index;
            m_section = (SubstretchSection)source.Section.Clone();
        }

 
    #region Propiedades

        [WELDAVIK.Runtime.StateManagement.PropertyState()]
        public KilometricPoint KPStart {
            get {
                return m_startKilometricPoint;
            }
            set {
                // Only a changed Value counts; a point with the same value leaves the stored
                // object in place and triggers nothing.
                if (m_startKilometricPoint.Value!=value.Value)
                {
                    m_startKilometricPoint = value;
                    // Parent recalculation depends on the RecalculateKP setting; during a bulk
                    // update Soil is skipped.
                    if (m_stretchparent!=null && JalsafenSettings.Instance.RecalculateKP)
                    {
                        m_stretchparent.UpdateKP(m_index);
                    }
                    if (!m_bBulkUpdate)
                    {
                        Soil();
                    }
                }
            }
        }

        [WELDAVIK.Runtime.StateManagement.PropertyState()]
        public KilometricPoint KPEnd {
            get {
                return m_endKilometricPoint;
            }
            set {
                if (m_endKilometricPoint.Value!=value.Value)
                {
                    m_endKilometricPoint = value;
                    if (m_stretchparent != null && JalsafenSettings.Instance.RecalculateKP)
                    {
                        m_stretchparent.UpdateKP(m_index);
                    }
                    if (!m_bBulkUpdate)
                    {
                        Soil();
                    }
                }
            }
        }

        [WELDAVIK.Runtime.StateManagement.PropertyState("CreateSection", "", "")]
        public SubstretchSection Section {
            get {
                return m_section;
            }
            set {
                m_section = value;
            }
        }

        [WELDAVIK.Runtime.StateManagement.PropertyState()]
        public string Comments {
            get {
                return m_sComments;
            }
            set {
                m_sComments = value;
            }
        }

        public Stretch Stretch {
            get { return m_stretchparent; }
        }

        public override string Path {
            get { return Stretch.Path + " · " + Name; }
        }

        public override string Name {
            get { return Resources.sName_Substretch + " " + Index.ToString(); }
        }

        public override string Description {
            get { return string.Format(Resources.sDescription_KPoints, Name, KPStart.ToString(), KPEnd.ToString()); }
        }

        public int Index {
            get { return m_index; }
            set { m_index = value; }
        }

    #endregion Propiedades
        
    #region Métodos Protegidos

        protected override ProjectElementBase Cloneme()
        {
            return new Substretch(this);
        }

        protected override void DoUpdate()
        {
            // The section is updated before this element's own errors are cleared and recorded
            // again.
            if (m_section!=null)
            {
                m_section.Update();
            }
            
            m_stretchparent.Project.ErrorList.ClearElements(this);
            // Example: start 12.0 and end 12.3 pass this test but differ by only 0.3, so the
            // warning is added. Equal or reversed points add the error instead.
            if (m_startKilometricPoint.Value >= m_endKilometricPoint.Value)
            {
                m_stretchparent.Project.ErrorList.AddError(ErrorType.Error, this, null, string.Format(Resources.sEndKPLowerThanStartKP, KPEnd.ToString(), KPStart.ToString()), true, string.Empty);
            }
            else if (m_endKilometricPoint.Value - m_startKilometricPoint.Value < 0.5)
            {
                m_stretchparent.Project.ErrorList.AddError(ErrorType.Warning, this, null, Resources.sSubstretchTooShort, false, Resources.sHelpSubstretchTooSort);
            }
        }

        protected override bool IsChildValid()
        {
            // A substretch without a section counts as valid.
            return m_section == null || m_section.IsValid;
        }

    #endregion Métodos Protegidos

    #region Métodos Públicos

        public SubstretchSection CreateSection()
        {
            return new SubstretchSection(this);
        }

        public SubstretchSection CreateSection(SubstretchSection sectionbase)
        {
            return new SubstretchSection(this, sectionbase);
        }

        public override void DeleteErrors()
        {
            Stretch.Project.ErrorList.ClearElements(this);
            Stretch.Project.ErrorList.ClearElements(m_section);
        }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is Substretch))
            {
                return false;
            }

            Substretch s = (Substretch)obj;
            // Two substretches that both lack a section are equal in that part; otherwise the
            // sections' own Equals decides.
            return  m_startKilometricPoint.Equals(s.KPStart) && 
                    m_endKilometricPoint.Equals(s.KPEnd) &&
                    m_sComments.Equals(s.Comments) &&
                    Index == s.Index &&
                    (Section == null && s.Section == null || (Section.Equals(s.Section)));
        }

        public override int GetHashCode()
        {
            return 
                m_startKilometricPoint.GetHashCode()^
                m_endKilometricPoint.GetHashCode()^
                Index.GetHashCode()^
                m_section.GetHashCode()^
                m_sComments.GetHashCode();
        }

        public override void Soil()
        {
            // After marking itself, it soils the parent stretch and calls the pavement's
            // SolidNoPropagate.
            base.Soil();
            if (m_stretchparent!=null)
            {
                m_stretchparent.Soil();
                m_stretchparent.Pavement.SolidNoPropagate();
            }
        }

        public override void BeginUpdate()
        {
            // The section joins the same bulk update; EndUpdate closes both in the same order.
            base.BeginUpdate();
            if (m_section!=null)
            {
                m_section.BeginUpdate();
            }
        }

        public override void EndUpdate()
        {
            base.EndUpdate();
            if (m_section!=null)
            {
                m_section.EndUpdate();
            }
        }
        
    #endregion Métodos Públicos
    }
}
