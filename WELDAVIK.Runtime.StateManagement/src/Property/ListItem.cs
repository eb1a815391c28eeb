using System;

namespace WELDAVIK.Runtime.StateManagement.Property
{
	/// <summary>
	/// Entry of a properties list, holding a property and its operation.
	/// </summary>
	[Serializable]
	public class ListItem
	{
		Base m_property;
		Operation m_operation;	

		#region CONSTRUCTORS

		/// <summary>
		/// Initializes a new instance of the <see cref="ListItem"/> class.
		/// </summary>
		public ListItem()
		{
			// The default item has no property, so ToString and cloning throw
			// NullReferenceException until Property is set.
			m_property = null;
			m_operation = Operation.Modify;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ListItem"/> class.
		/// </summary>
		/// <param name="property">The property.</param>
		/// <param name="operation">The operation.</param>
		public ListItem(Base property, Operation operation)
		{
			m_property = property;
			m_operation = operation;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ListItem"/> class.
		/// </summary>
		/// <param name="source">The source.</param>
				public ListItem(ListItem source)
		{
			// Cloning the property means the copy shares no property object with the source; this
			// throws when the source property is null.
			this.m_property = source.Property.Clone(); 
			this.m_operation = source.Operation;
		}				
		#endregion

        #region PROPERTIES
        
        /// <summary>
		/// Gets or sets the property.
		/// </summary>
		/// <value>The property.</value>
		public Base Property
		{
			get { return (m_property); }
			set { m_property = value; }
		}
    
    
        
        /// <summary>
        /// Gets or sets the operation.
        /// </summary>
        /// <value>The operation.</value>
        public Operation Operation
		{
			get { return (m_operation); }
			set { m_operation = value; }
        }
        #endregion
        
        #region METHODS

        /// <summary>
		/// Clones this instance.
		/// </summary>
		public ListItem Clone()
		{
			return new ListItem(this);
		}
		
		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			// The item's own operation is shown first, then the property's text, which includes
			// the property's own operation.
			return m_operation.ToString() + " -> " + m_property.ToString();
        }
        #endregion
	}
}
