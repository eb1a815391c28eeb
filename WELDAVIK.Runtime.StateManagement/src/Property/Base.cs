using System;

namespace WELDAVIK.Runtime.StateManagement.Property
{
	/// <summary>
	/// Property base class
	/// </summary>
    [Serializable]
	public abstract class Base 
	{
		#region member data
		/// <summary>
		/// Property name
		/// </summary>
		protected string m_sName;

		/// <summary>
		/// <see cref="Operation"/>
		/// </summary>
		protected Operation m_operation;

		/// <summary>
		/// Property type
		/// </summary>
		protected Type m_type;
		#endregion

		#region constructors/destructor
		/// <summary>
		/// Initializes a new instance of the <see cref="Base"/> class.
		/// </summary>
		public Base()
		{
			// The default constructor leaves the type null and marks the property as modified.
			m_sName		= string.Empty;
			m_operation	= Operation.Modify;
		}

		public Base(string name, Operation operation,Type type)
		{
			m_sName= name;
			m_operation = operation;
			m_type = type;
		}

		/// <summary>
		/// Copies name, operation and type only; a derived class must copy its own data.
		/// </summary>
		public Base(Base propertyBase)
		{
			m_sName= propertyBase.m_sName;
			m_operation = propertyBase.m_operation;
			m_type = propertyBase.m_type;
		}


		/// <summary>
		/// The type stays null with this constructor.
		/// </summary>
		public Base(string name, Operation operation)
		{

			m_sName= name;
			m_operation = operation;
		}

		#endregion

		#region public properties
		public string Name
		{
			set{m_sName = value;}
			get{return m_sName;}
		}

		public virtual bool IsEmpty
		{
			get{return false;}
		}

		#endregion

		#region public methods

		/// <summary>
		/// The base returns null, so a derived class that does not override this yields null when a
		/// composite is deep-copied.
		/// </summary>
		public virtual Base Clone()
		{
			return null;
		}
		
		
		
		#endregion


		#region Properties

		/// <summary>
		/// Get the current Operation applied to the property
		/// </summary>
		public Operation Operation
		{
			get{return m_operation;}
		}
		/// <summary>
		/// Gets the type of this property
		/// </summary>
		public Type Type
		{
			get{return m_type;}
		}

		#endregion


	}
}
