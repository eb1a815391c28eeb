/*
 * Declares a numeric debugging Level from Error to Full, and log-message Type values.
 */
using System;

namespace WELDAVIK.Runtime.Log
{
	/// <summary>
	///			Const for define Debugging level.
	/// </summary>
	public enum Level
	{
		Error = 0,
		Trace = 1,
		Info = 2,
		Full = 3
	}
	public enum Type
	{
		Debug,
		Trace,
		Info,
		Warning,
		Error
	}
}
