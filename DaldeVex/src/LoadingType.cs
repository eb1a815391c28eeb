/*
 * Two loading kinds, with double as 0 and single as 1.
 */
using System;

namespace DaldeVex
{
	public enum LoadingType
	{
		Double = 0,
		Single = 1
	}
}
