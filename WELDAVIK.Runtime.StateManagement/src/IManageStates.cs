using System;

namespace WELDAVIK.Runtime.StateManagement
{
	/// <summary>
	/// Interface for Memory.
	/// </summary>
	public interface IManageStates
	{
		/// <summary>
		/// Begins the update.
		/// </summary>
		void BeginUpdate();

		/// <summary>
		/// Ends the update.
		/// </summary>
		void EndUpdate();
		/// <summary>
		/// Clones this instance.
		/// </summary>
		IManageStates Clone();
	}
}
