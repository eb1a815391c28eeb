/*
 * Stores one layer's thickness, surface type, elastic modulus and Poisson value as plain
 * read-write properties, and can copy another layer.
 */
using System;

namespace DaldeVex
{
	public enum SurfaceType
	{
		Smoth = 0,
		Rough = 1
	}

	[Serializable]
	public class CalcLayer
	{
		double m_dThick;
		SurfaceType m_stIcoll;
		double m_dE;
		double m_dEita;
		public double Thick
		{
			get{ return m_dThick; }
			set{ m_dThick = value; }
		}
		public SurfaceType SType
		{
			get{ return m_stIcoll; }
			set{ m_stIcoll = value; }
		}
		public double ElastModule
		{
			get{ return m_dE; }
			set{ m_dE = value; }
		}
		public double PoissonModule
		{
			get{ return m_dEita; }
			set{ m_dEita = value; }
		}
		public CalcLayer(){}
		/// <summary>
		/// Copies all four fields, so edits to the copy leave the source unchanged; a null source
		/// throws.
		/// </summary>
		public CalcLayer(CalcLayer clOrigin)
		{
			m_dThick = clOrigin.Thick;
			m_stIcoll = clOrigin.SType;
			m_dE = clOrigin.ElastModule;
			m_dEita = clOrigin.PoissonModule;
		}
	}
}
