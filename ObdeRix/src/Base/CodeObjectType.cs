namespace ObdeRix.Base
{
	/// <summary>
	/// Tipo de objeto de código
	/// </summary>
	public enum CodeObjectType
	{
		/// <summary>
		/// Explicit values keep each member's number fixed if the members are reordered.
		/// </summary>
		Class = 0,
		Property = 1,
		Using = 2,
		Namespace = 3
	}
}
