using System;
using System.Text;

namespace WELDAVIK.Runtime.StateManagement.Property
{
	/// <summary>	
	/// Property that value is a simple value
	/// </summary>
	[Serializable()]
	public class Simple : Base
	{
		/// <summary>
		/// A null value marks this property as empty.
		/// </summary>
		object m_oValue;

		#region CONSTRUCTORS

		/// <summary>
		/// Initializes a new instance of the <see cref="Simple"/> class.
		/// </summary>
		public Simple()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Simple"/> class.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="operation">The operation.</param>
		/// <param name="value">The value.</param>
		public Simple(string name, Operation operation, object value)
			: base(name, operation)
		{
			this.m_oValue = value; 
            // With a null value the type is left unset, because there is no runtime type to read.
            if (value != null)
			    this.m_type = value.GetType(); 
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Simple"/> class.
		/// </summary>
		/// <param name="sourceProp">The source prop.</param>
		public Simple(Simple sourceProp)
		{
			this.m_sName = sourceProp.Name;
			this.m_operation = sourceProp.Operation;
			this.m_type = sourceProp.Type; 
			// The value is copied by reference, so a mutable value is shared between the clone and
			// the source.
			this.m_oValue = sourceProp.Value;
		}		
		#endregion

        #region PROPERTIES
        
		/// <summary>
		/// Returns true if Value is null
		/// </summary>
		public override bool IsEmpty
		{
			get { return this.m_oValue == null; }
		}

		/// <summary>
		/// Clone the simple prop
		/// </summary>
		public override Base Clone()
		{			
			return new Simple(this); 
        }

		/// <summary>
		/// Gets or sets the value
		/// </summary>
		/// <value>The value.</value>
		public object Value
		{
			get { return this.m_oValue; }
			set { this.m_oValue = value; }
        }
        #endregion
        
		/// <summary>
		/// Returns a string with the value and operation
		/// </summary>
		public override string ToString()
		{
			StringBuilder sbProp = new StringBuilder("[S] - ");
			sbProp.Append(this.Operation.ToString());
			sbProp.Append(". ");
			sbProp.Append(m_sName);
			sbProp.Append(" = ");
			// A null value is written as nothing.
			sbProp.Append(m_oValue);
			return sbProp.ToString();
		}
	}
}
