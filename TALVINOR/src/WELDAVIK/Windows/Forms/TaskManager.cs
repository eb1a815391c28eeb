/*
 * Maps task identifiers to values parsed from a string such as "a;x|b;y" and raises ShowTask with
 * the mapped value when a known identifier is requested; ShowTasksEventArgs carries that value
 * together with an object supplied by the caller.
 */
using System;

namespace WELDAVIK.Windows.Forms
{
	public class ShowTasksEventArgs
		: System.EventArgs
	{
		private string m_sTaskID;
		private object m_objectScripting;
		public ShowTasksEventArgs( string taskID, object objectScripting )
		{
			m_sTaskID = taskID;
			m_objectScripting = objectScripting;
		}
		public string TaskID
		{
			get{ return m_sTaskID; }
			set{ m_sTaskID = value; }
		}
		public object ObjectScripting
		{
			get{ return m_objectScripting; }
			set{ m_objectScripting = value; }
		}
	}
	public class TaskManager
	{
		private System.Collections.Hashtable m_htTaskObject;
		public event 
			ShowTaskDelegate ShowTask;
		public TaskManager(string taskIDs)
		{
			// A segment without ';' makes keyvalue[1] throw IndexOutOfRangeException, and a
			// repeated key makes Hashtable.Add throw ArgumentException.
			string[] table = taskIDs.Split('|');
			m_htTaskObject = 
				new System.Collections.Hashtable( table.Length );
			foreach( string line in table )
			{
				string[] keyvalue = line.Split(';');
				m_htTaskObject.Add( keyvalue[0], keyvalue[1] );
			}
		}

		public void DoShowTask( string taskID, object objectScripting )
		{
			// The Hashtable indexer gives null for an unknown ID, so nothing is raised; the event
			// args carry the mapped value, not the ID passed in.
			if( ShowTask != null && 
				m_htTaskObject[taskID] != null )
            {
                ShowTask(this, new ShowTasksEventArgs(m_htTaskObject[taskID]as string, objectScripting));
            }
		}
	}
}
