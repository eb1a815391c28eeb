namespace ObdeRix.Base
{
	/// <summary>
	/// Tipo de comprobación de diseño
	/// </summary>
	public enum CheckType
	{
		/// <summary>
		/// Explicit values keep each member's number fixed if the members are reordered.
		/// </summary>
		Pavement = 0,
		Foundation = 1,
		PavementAndFoundation = 2
	}
}
