/*
 * Two values naming a layer's top (0) and bottom (1) side.
 */
namespace DaldeVex
{
	public enum LayerSide
	{
		Top = 0,
		Bottom = 1
	}
}
