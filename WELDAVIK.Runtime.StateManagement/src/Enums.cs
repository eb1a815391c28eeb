using System;
using System.Collections.Generic;

namespace WELDAVIK.Runtime.StateManagement
{
	/// <summary>
	/// Type of action to do (Undo or Redo)
	/// </summary>
	public enum Action : int
    {
		/// <summary>
		/// Undo a operation
		/// </summary>
		Undo,

        /// <summary>
        /// Redo a operation
        /// </summary>
        Redo
    }

	/// <summary>
	/// Operations on Property
	/// </summary>
	public enum Operation : int
	{
	    /// <summary>
	    /// The operation create
	    /// </summary>
	    Create,
	    /// <summary>
	    /// The operation delete
	    /// </summary>
	    Delete,
	    /// <summary>
	    /// The operation modify
	    /// </summary>
	    Modify
    }

	/// <summary>
	/// Property Type
	/// </summary>
	public enum PropertyType : int
	{
	    /// <summary>
	    /// A Simple property
	    /// </summary>
	    Simple,
	    /// <summary>
	    /// A Complex property
	    /// </summary>
	    Complex,
        /// <summary>
        /// A List property
        /// </summary>
        List
	}
}
