using System;
namespace DaldeVex{
    /// <summary>
    /// Summary description for Tesor.
    /// </summary>
	[Serializable]
    public class Tensor:ICloneable
    {
		//Deformaciones
		private double [,]m_dU;
		private double [,]m_dW;
		private double [,]m_dWPrim;
		//Tensiones
		private double [,]m_dSigmaR;
		private double [,]m_dSigmaT;
		private double [,]m_dSigmaZ;
		private double [,]m_dTaurZ;
		#region запростые get set для составлящих тензора
		/// <summary>
		/// Deformacion U
		/// </summary>
		public double [,]Deformacion_U
		{
			// Getters hand out the stored array itself, and setters keep the caller's array with
			// no copy or size check, so edits on either side change this set.
			get{return m_dU;}
			set{m_dU=value;}
		}
		/// <summary>
		/// Deformacion W
		/// </summary>
		public double [,]Deformacion_W
		{
			get{return m_dW;}
			set{m_dW=value;}
		}
		/// <summary>
		/// Deformacion W'
		/// </summary>
		public double [,]Deformacion_WPrim
		{
			get{return m_dWPrim;}
			set{m_dWPrim=value;}
		}
		/// <summary>
		/// Tension Sigma r
		/// </summary>
		public double [,]Tension_SigmaR
		{
			get{return m_dSigmaR;}
			set{m_dSigmaR=value;}
		}
		/// <summary>
		/// Tension Sigma t
		/// </summary>
		public double [,]Tension_SigmaT
		{
			get{return m_dSigmaT;}
			set{m_dSigmaT=value;}
		}
		/// <summary>
		/// Tension Sigma z
		/// </summary>
		public double [,]Tension_SigmaZ
		{
			get{return m_dSigmaZ;}
			set{m_dSigmaZ=value;}
		}
		/// <summary>
		/// Tension Taur z
		/// </summary>
		public double [,]Tension_TaurZ
		{
			get{return m_dTaurZ;}
			set{m_dTaurZ=value;}
		}
		#endregion
		public Tensor()
        {
			Initialize();
        }
		/// <summary>
		/// кон€ тензора
		/// </summary>
		/// <param name="source">источник копировани€</param>
		public Tensor(Tensor source)
		{
			// Cloning a double[,] copies every value, so the copy shares no storage with source.
			// Every array in source must be non-null, or this throws.
			m_dU = (double [,]) source.m_dU.Clone();
			m_dW = (double [,]) source.m_dW.Clone();
			m_dWPrim = (double [,]) source.m_dWPrim.Clone();
			m_dSigmaR = (double [,]) source.m_dSigmaR.Clone();
			m_dSigmaT = (double [,]) source.m_dSigmaT.Clone();
			m_dSigmaZ = (double [,]) source.m_dSigmaZ.Clone();
			m_dTaurZ = (double [,]) source.m_dTaurZ.Clone();
			

		}
		public void Initialize()
		{
			// Each grid starts as 3 rows by 2 columns of zeros. Arrays handed out earlier keep
			// their old values.
			m_dU = new double[3,2];
			m_dW = new double[3,2];
			m_dWPrim = new double[3,2];
			m_dSigmaR = new double[3,2];
			m_dSigmaT = new double[3,2];
			m_dSigmaZ = new double[3,2];
			m_dTaurZ = new double[3,2];
		}

		#region ICloneable Members

		/// <summary>
		/// Returns a deep copy made by the copy constructor.
		/// </summary>
		public object Clone()
		{
			return new Tensor(this);
		}

		#endregion
	}
}
