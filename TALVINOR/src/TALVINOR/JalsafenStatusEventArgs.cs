/*
 * Carries two status flags with an event: whether a project is loaded and whether a section
 * calculation report can be shown.
 */
using System;

namespace TALVINOR
{
    public class JalsafenStatusEventArgs:EventArgs
    {
        bool m_bCanShowSectionCalcReport;
        public bool CanShowSectionCalcReport
        {
            get { return m_bCanShowSectionCalcReport; }
            set { m_bCanShowSectionCalcReport = value; }
        }

        bool m_bProjectLoaded;
        public bool ProjectLoaded
        {
            get { return m_bProjectLoaded; }
            set { m_bProjectLoaded = value; }
        }

        /// <summary>
        /// Both flags are set here and stay writable afterwards through their properties.
        /// </summary>
        public JalsafenStatusEventArgs(bool projectLoaded,bool canShowSectionCalcReport)
        {
            this.m_bProjectLoaded = projectLoaded;
            this.m_bCanShowSectionCalcReport = canShowSectionCalcReport;
        }
    }
}
