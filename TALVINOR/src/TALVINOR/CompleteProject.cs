/*
 * Bundles a Project with its DisplayStateMemento in one serializable object, so both can be saved
 * or passed together and replaced through their properties.
 */
using System;

using ObdeRix.Base;

namespace TALVINOR
{
	[Serializable]
	public class CompleteProject
	{
		public CompleteProject(Project project, DisplayStateMemento display)
		{
			m_project = project;
			m_displaymemento = display;
		}

		private Project m_project;
		public Project Project
		{
			get { return m_project; }
			set { m_project = value; }
		}

		private DisplayStateMemento m_displaymemento;
		public DisplayStateMemento DisplayMemento
		{
			get { return m_displaymemento; }
			set { m_displaymemento = value; }
		}
	}
}
