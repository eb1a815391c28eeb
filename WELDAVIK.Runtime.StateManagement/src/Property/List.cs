using System;
using System.Text;
using System.Collections.Generic;

namespace WELDAVIK.Runtime.StateManagement.Property
{
	/// <summary>
	/// Property that defines a properties list.
	/// </summary>
	[Serializable()]
	public class List : Base
	{
		/// <summary>
		/// Items are keyed by an integer position and kept sorted by key, so the output order
		/// depends on the keys rather than on insertion order.
		/// </summary>
		private SortedList<int, ListItem> m_listProps;

		#region CONSTRUCTORS

		/// <summary>
		/// Initializes a new instance of the <see cref="List"/> class.
		/// </summary>
		public List()
		{
			m_listProps = new SortedList<int, ListItem>();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="List"/> class.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="operation">The operation.</param>
		/// <param name="type">The type.</param>
		public List(string name, Operation operation, Type type)
			: base(name, operation, type)
		{
			m_listProps = new SortedList<int, ListItem>();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="List"/> class.
		/// </summary>
		/// <param name="sourceProp">The source prop.</param>
		public List(List sourceProp)
		{
			// The copy constructor sets fields directly instead of calling the base constructor
			// with arguments.
			this.m_sName = sourceProp.Name;
			this.m_operation = sourceProp.Operation;
			this.m_type = sourceProp.Type;
			this.m_listProps = new SortedList<int, ListItem>();
			// Each item is cloned, and ListItem cloning also clones its property, so the copy
			// shares no items with the source.
			for (int i = 0; i < sourceProp.Properties.Count; i++)
				this.m_listProps.Add(sourceProp.Properties.Keys[i], sourceProp.Properties.Values[i].Clone());
		}		
		#endregion	

		#region PROPERTIES

		/// <summary>
		/// Returns true if has not list properties
		/// </summary>
		public override bool IsEmpty
		{
			// A list with no items is empty even if it has a name and a type.
			get { return m_listProps.Count == 0; }
		}

		/// <summary>
		/// Gets a List Properties
		/// </summary>
		/// <value>The properties.</value>
		public SortedList<int, ListItem> Properties
		{
			get { return m_listProps; }
		}	
		#endregion	

		#region METHODS

		/// <summary>
		/// Return a string with the values of the list of properties
		/// </summary>
		public override string ToString()
		{
			StringBuilder sbProp = new StringBuilder("[L] - ");
			sbProp.Append(this.Operation.ToString());
			sbProp.Append(". ");
			sbProp.AppendLine(m_sName);
			for (int i = 0; i < m_listProps.Count; i++)
			{
				sbProp.Append("\t\t" + m_sName + "[");
				sbProp.Append(m_listProps.Keys[i]);
				sbProp.Append("] ");
				sbProp.AppendLine(m_listProps.Values[i].ToString());
			}

			return sbProp.ToString();
		}

		/// <summary>
		/// Clone the list of property
		/// </summary>
		/// <returns>Clone</returns>
		public override Base Clone()
		{			
			// This is a deep copy through the copy constructor.
			return new List(this);
		}		
		#endregion
	}
}
