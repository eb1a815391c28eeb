using WELDAVIK.Runtime.StateManagement;

namespace ObdeRix.Base
{
	/// <summary>
	/// Descripción de Constants.
	/// </summary>
	public struct Constants
	{
		/// <summary>
		/// Número de plataformas de cimiento del firme
		/// </summary>
		public const int FoundationPlatforms = 6;
	}
			
}
