using System;

namespace DaldeVex
{
	/// <summary>
	/// Elastic multilayer model (Burmister) under one circular load or a pair of them.
	/// Units: lengths in cm, moduli and stresses in kg/cm². Results keep the pavement sign
	/// convention: compression and shortening are positive, tension and stretching negative.
	/// Each layer's SType gives the contact at its bottom (Rough = bonded, Smoth = sliding); the
	/// last layer is semi-infinite.
	/// The single-wheel response is computed at three distances from the wheel axis: 0, half the
	/// wheel spacing and the spacing (points 0, 1, 2 of Defz, Deft and the Tensor arrays). The
	/// governing values (Epsilt, Sigt, Epsilz, Sigz) are the largest in absolute value over the
	/// points A = under the wheel alone, B = under one wheel of the pair (own effect plus the
	/// twin at the spacing) and C = between the wheels (twice the effect at half the spacing).
	/// A single load only has A; under a pair the horizontal values are taken at B and C only.
	/// Horizontal ("tangential") values are across the radius of the wheel, i.e. along the
	/// direction of travel for the pair.
	/// </summary>
	[Serializable]
	public class Bousquinet
	{
		#region Attributes
		int m_nLayers;
		LoadingType m_ltCargas;
		double m_dRadius;
		double m_dPressure;
		double m_dSpacing;
		CalcLayer[] m_aLayers;
		string m_szName = string.Empty;

		// Single-wheel strains [point, side, layer]
		double[,,] m_dDefz;
		double[,,] m_dDeft;
		Tensor[] m_aTensores;

		// Governing values [layer, side] and the point (A, B or C) where they occur
		double[,] m_dZ, m_dEpsilt, m_dSigt, m_dEpsilz, m_dSigz;
		char[,] m_cIet, m_cIst, m_cIez, m_cIsz;
		double[] m_dXe, m_dDeita;
		#endregion

		#region Constructors
		/// <summary>
		/// Model of the first nLayers of layers under circular loads of the given radius and
		/// pressure; wheelSpacing is the distance between the axes of the two wheels.
		/// </summary>
		public Bousquinet(int nLayers, LoadingType loading, double radius, double pressure, double wheelSpacing, CalcLayer[] layers)
		{
			m_nLayers = nLayers;
			m_ltCargas = loading;
			m_dRadius = radius;
			m_dPressure = pressure;
			m_dSpacing = wheelSpacing;
			m_aLayers = layers;
			Allocate();
		}

		/// <summary>
		/// Mean model: every point value is the mean of the bonded and the sliding model (both
		/// already calculated), and the governing values are taken again from those means.
		/// </summary>
		public Bousquinet(Bousquinet bonded, Bousquinet sliding)
		{
			m_nLayers = bonded.m_nLayers;
			m_ltCargas = bonded.m_ltCargas;
			m_dRadius = bonded.m_dRadius;
			m_dPressure = bonded.m_dPressure;
			m_dSpacing = bonded.m_dSpacing;
			m_aLayers = bonded.m_aLayers;
			Allocate();
			for (int l = 0; l < m_nLayers; l++)
			{
				Tensor tb = bonded.m_aTensores[l], ts = sliding.m_aTensores[l], tm = m_aTensores[l];
				for (int p = 0; p < 3; p++)
					for (int s = 0; s < 2; s++)
					{
						m_dDefz[p, s, l] = (bonded.m_dDefz[p, s, l] + sliding.m_dDefz[p, s, l]) / 2;
						m_dDeft[p, s, l] = (bonded.m_dDeft[p, s, l] + sliding.m_dDeft[p, s, l]) / 2;
						tm.Deformacion_U[p, s] = (tb.Deformacion_U[p, s] + ts.Deformacion_U[p, s]) / 2;
						tm.Deformacion_W[p, s] = (tb.Deformacion_W[p, s] + ts.Deformacion_W[p, s]) / 2;
						tm.Tension_SigmaR[p, s] = (tb.Tension_SigmaR[p, s] + ts.Tension_SigmaR[p, s]) / 2;
						tm.Tension_SigmaT[p, s] = (tb.Tension_SigmaT[p, s] + ts.Tension_SigmaT[p, s]) / 2;
						tm.Tension_SigmaZ[p, s] = (tb.Tension_SigmaZ[p, s] + ts.Tension_SigmaZ[p, s]) / 2;
						tm.Tension_TaurZ[p, s] = (tb.Tension_TaurZ[p, s] + ts.Tension_TaurZ[p, s]) / 2;
					}
			}
			FillResults();
		}
		#endregion

		#region Properties
		public string Name
		{
			get { return m_szName; }
			set { m_szName = value; }
		}
		public CalcLayer[] Layers
		{
			get { return m_aLayers; }
		}
		public LoadingType ECargas
		{
			get { return m_ltCargas; }
		}
		/// <summary>
		/// Vertical strain of one wheel [point, side, layer].
		/// </summary>
		public double[,,] Defz
		{
			get { return m_dDefz; }
		}
		/// <summary>
		/// Tangential (horizontal, across the radius) strain of one wheel [point, side, layer].
		/// </summary>
		public double[,,] Deft
		{
			get { return m_dDeft; }
		}
		/// <summary>
		/// Displacements and stresses of one wheel, one tensor per layer, each array [point, side]:
		/// U radial (outwards), W vertical (downwards), stresses compression positive. W' is not
		/// computed.
		/// </summary>
		public Tensor[] Tensores
		{
			get { return m_aTensores; }
		}
		/// <summary>Depth of each layer side [layer, side].</summary>
		public double[,] Z { get { return m_dZ; } }
		/// <summary>Governing horizontal strain [layer, side].</summary>
		public double[,] Epsilt { get { return m_dEpsilt; } }
		/// <summary>Governing horizontal stress [layer, side].</summary>
		public double[,] Sigt { get { return m_dSigt; } }
		/// <summary>Governing vertical strain [layer, side].</summary>
		public double[,] Epsilz { get { return m_dEpsilz; } }
		/// <summary>Governing vertical stress [layer, side].</summary>
		public double[,] Sigz { get { return m_dSigz; } }
		public char[,] Iet { get { return m_cIet; } }
		public char[,] Ist { get { return m_cIst; } }
		public char[,] Iez { get { return m_cIez; } }
		public char[,] Isz { get { return m_cIsz; } }
		/// <summary>Young modulus of each layer.</summary>
		public double[] Xe { get { return m_dXe; } }
		/// <summary>Poisson ratio of each layer.</summary>
		public double[] Deita { get { return m_dDeita; } }
		#endregion

		#region Public methods
		/// <summary>Governing horizontal strain (Epsilt).</summary>
		public double MaxRadialDef(int layer, LayerSide side)
		{
			return m_dEpsilt[layer, (int)side];
		}
		/// <summary>Governing vertical strain (Epsilz).</summary>
		public double MaxVerticalDef(int layer, LayerSide side)
		{
			return m_dEpsilz[layer, (int)side];
		}
		/// <summary>
		/// Governing horizontal stress in MPa (Sigt is in kg/cm²), the unit of the materials'
		/// fatigue laws.
		/// </summary>
		public double MaxTangentialStress(int layer, LayerSide side)
		{
			return m_dSigt[layer, (int)side] / 10;
		}

		/// <summary>
		/// Solves the layered system for each Hankel parameter m, integrates the responses over m
		/// at the top and bottom of every layer and the three distances, and takes the governing
		/// values.
		/// </summary>
		public void Calculate()
		{
			int n = m_nLayers;
			double a = m_dRadius;
			double[] r = { 0, m_dSpacing / 2, m_dSpacing };

			// Shallowest interface: the responses decay at least as exp(-m zmin).
			double zmin = double.MaxValue;
			for (int l = 0; l < n; l++)
				if (m_dZ[l, 1] > 0 && m_dZ[l, 1] < zmin)
					zmin = m_dZ[l, 1];

			// Integrals of the responses [quantity, point, side, layer], tension positive:
			// sigma z, sigma r, sigma t, tau rz, u, w.
			double[,,,] acc = new double[6, 3, 2, n];
			double[] q = new double[7];

			// m grid: half a period of the fastest Bessel product per interval, refined
			// geometrically towards m = 0, up to where exp(-m zmin) is negligible.
			double step = Math.PI / (a + r[2]);
			double mmax = 36.0 / zmin;
			int nint = (int)Math.Ceiling(mmax / step);
			const int nfine = 14;
			for (int k = -nfine - 1; k < nint; k++)
			{
				double m0, m1;
				if (k < 0)
				{
					m1 = step * Math.Pow(2, k + 1);
					m0 = k == -nfine - 1 ? 0 : m1 / 2;
				}
				else
				{
					m0 = step * (k + 1);
					m1 = step * (k + 2);
				}
				for (int g = 0; g < s_dGaussX.Length; g++)
				{
					double m = (m0 + m1) / 2 + (m1 - m0) / 2 * s_dGaussX[g];
					double wgt = (m1 - m0) / 2 * s_dGaussW[g] * m_dPressure * a * BesselJ1(m * a);
					double[] coef = Solve(m);
					for (int l = 0; l < n; l++)
						for (int s = 0; s < (l < n - 1 ? 2 : 1); s++)
						{
							Responses(coef, m, l, s, q);
							if (l == 0 && s == 0)
								SubtractSurfaceLimit(q);
							for (int p = 0; p < 3; p++)
							{
								double j0 = BesselJ0(m * r[p]);
								double j1 = BesselJ1(m * r[p]);
								double j1r = r[p] == 0 ? 0.5 : j1 / (m * r[p]);
								acc[0, p, s, l] += wgt * q[0] * j0;
								acc[1, p, s, l] += wgt * (q[1] * j0 - q[3] * j1r);
								acc[2, p, s, l] += wgt * (q[2] * j0 + q[3] * j1r);
								acc[3, p, s, l] += wgt * q[4] * j1;
								acc[4, p, s, l] += wgt * q[5] / m * j1;
								acc[5, p, s, l] += wgt * q[6] / m * j0;
							}
						}
				}
			}

			// Surface: add the closed-form integrals of the half-space limits subtracted above.
			for (int p = 0; p < 3; p++)
			{
				SurfaceLimit(q);
				double i00, i11, iu, iw;
				SurfaceIntegrals(r[p], a, out i00, out i11, out iu, out iw);
				double qa = m_dPressure * a;
				acc[0, p, 0, 0] += qa * q[0] * i00;
				acc[1, p, 0, 0] += qa * (q[1] * i00 - q[3] * i11);
				acc[2, p, 0, 0] += qa * (q[2] * i00 + q[3] * i11);
				acc[4, p, 0, 0] += qa * q[5] * iu;
				acc[5, p, 0, 0] += qa * q[6] * iw;
			}

			// Single-wheel results, turned to compression positive.
			for (int l = 0; l < n; l++)
			{
				double e = m_aLayers[l].ElastModule, nu = m_aLayers[l].PoissonModule;
				Tensor t = m_aTensores[l];
				for (int s = 0; s < (l < n - 1 ? 2 : 1); s++)
					for (int p = 0; p < 3; p++)
					{
						double sz = -acc[0, p, s, l], sr = -acc[1, p, s, l], st = -acc[2, p, s, l];
						t.Tension_SigmaZ[p, s] = sz;
						t.Tension_SigmaR[p, s] = sr;
						t.Tension_SigmaT[p, s] = st;
						t.Tension_TaurZ[p, s] = -acc[3, p, s, l];
						t.Deformacion_U[p, s] = acc[4, p, s, l];
						t.Deformacion_W[p, s] = acc[5, p, s, l];
						m_dDefz[p, s, l] = (sz - nu * (sr + st)) / e;
						m_dDeft[p, s, l] = (st - nu * (sr + sz)) / e;
					}
			}
			FillResults();
		}
		#endregion

		#region Private methods
		void Allocate()
		{
			int n = m_nLayers;
			m_dDefz = new double[3, 2, n];
			m_dDeft = new double[3, 2, n];
			m_aTensores = new Tensor[n];
			for (int i = 0; i < n; i++)
				m_aTensores[i] = new Tensor();
			m_dZ = new double[n, 2];
			m_dEpsilt = new double[n, 2];
			m_dSigt = new double[n, 2];
			m_dEpsilz = new double[n, 2];
			m_dSigz = new double[n, 2];
			m_cIet = new char[n, 2];
			m_cIst = new char[n, 2];
			m_cIez = new char[n, 2];
			m_cIsz = new char[n, 2];
			m_dXe = new double[n];
			m_dDeita = new double[n];
			// Depth of each side; the last layer only has its top.
			for (int l = 0; l < n; l++)
			{
				m_dZ[l, 0] = l == 0 ? 0 : m_dZ[l - 1, 1];
				m_dZ[l, 1] = l < n - 1 ? m_dZ[l, 0] + m_aLayers[l].Thick : m_dZ[l, 0];
			}
		}

		/// <summary>
		/// Echoes the layer data and takes, for each layer side, the governing value over the
		/// points of the loading (largest in absolute value; the first point wins a tie).
		/// </summary>
		void FillResults()
		{
			int n = m_nLayers;
			for (int l = 0; l < n; l++)
			{
				m_dXe[l] = m_aLayers[l].ElastModule;
				m_dDeita[l] = m_aLayers[l].PoissonModule;
				Tensor t = m_aTensores[l];
				for (int s = 0; s < (l < n - 1 ? 2 : 1); s++)
				{
					Governing(m_dDeft, s, l, false, out m_dEpsilt[l, s], out m_cIet[l, s]);
					Governing(m_dDefz, s, l, true, out m_dEpsilz[l, s], out m_cIez[l, s]);
					Governing(t.Tension_SigmaT, s, false, out m_dSigt[l, s], out m_cIst[l, s]);
					Governing(t.Tension_SigmaZ, s, true, out m_dSigz[l, s], out m_cIsz[l, s]);
				}
			}
		}

		void Governing(double[,,] v, int s, int l, bool withA, out double value, out char code)
		{
			double[,] pts = new double[3, 2];
			for (int p = 0; p < 3; p++)
				pts[p, s] = v[p, s, l];
			Governing(pts, s, withA, out value, out code);
		}

		/// <summary>
		/// Governing value of one side over the points A, B and C (A left out under a pair when
		/// withA is false).
		/// </summary>
		void Governing(double[,] v, int s, bool withA, out double value, out char code)
		{
			value = v[0, s];
			code = 'A';
			if (m_ltCargas == LoadingType.Single)
				return;
			double[] cand = { v[0, s], v[0, s] + v[2, s], 2 * v[1, s] };
			int first = withA ? 0 : 1;
			value = cand[first];
			code = (char)('A' + first);
			for (int i = first + 1; i < 3; i++)
				if (Math.Abs(cand[i]) > Math.Abs(value))
				{
					value = cand[i];
					code = (char)('A' + i);
				}
		}

		/// <summary>
		/// Coefficients of the stress function for the Hankel parameter m, for a unit vertical
		/// load term at the surface (sigma z = -J0(m r)). Layer l holds
		/// f = (A + B m(z-h)) e^(m(z-h)) + (C + D m z) e^(-m z) in local depth z, so no
		/// exponential grows; the last layer keeps only C and D.
		/// </summary>
		double[] Solve(double m)
		{
			int n = m_nLayers;
			int size = 4 * n - 2;
			double[,] mat = new double[size, size];
			double[] rhs = new double[size];
			double[,] row = new double[7, 4];
			double[,] row2 = new double[7, 4];
			int eq = 0;

			// Surface: sigma z = -1, tau rz = 0.
			Rows(m, 0, 0, row);
			Put(mat, eq, 0, row, 0, 1); rhs[eq++] = -1;
			Put(mat, eq, 0, row, 4, 1); eq++;
			for (int l = 0; l < n - 1; l++)
			{
				Rows(m, l, 1, row);
				Rows(m, l + 1, 0, row2);
				int c0 = 4 * l, c1 = 4 * (l + 1);
				// sigma z and w are continuous.
				Put(mat, eq, c0, row, 0, 1); Put(mat, eq, c1, row2, 0, -1); eq++;
				Put(mat, eq, c0, row, 6, 1); Put(mat, eq, c1, row2, 6, -1); eq++;
				if (m_aLayers[l].SType == SurfaceType.Rough)
				{
					// Bonded: tau rz and u are continuous.
					Put(mat, eq, c0, row, 4, 1); Put(mat, eq, c1, row2, 4, -1); eq++;
					Put(mat, eq, c0, row, 5, 1); Put(mat, eq, c1, row2, 5, -1); eq++;
				}
				else
				{
					// Sliding: no shear on either face.
					Put(mat, eq, c0, row, 4, 1); eq++;
					Put(mat, eq, c1, row2, 4, 1); eq++;
				}
			}
			return Gauss(mat, rhs);
		}

		/// <summary>
		/// Adds factor times a response row of one layer into the system; the last layer has no
		/// A and B columns, so its C and D go to the first two of its columns.
		/// </summary>
		void Put(double[,] mat, int eq, int col, double[,] row, int quantity, double factor)
		{
			bool last = col == 4 * (m_nLayers - 1);
			for (int c = last ? 2 : 0; c < 4; c++)
				mat[eq, col + c - (last ? 2 : 0)] += factor * row[quantity, c];
		}

		/// <summary>
		/// Linear rows in (A, B, C, D) of layer l on side s (0 top, 1 bottom) for the transformed
		/// responses: 0 sigma z, 1 sigma r (J0 part), 2 sigma t (J0 part), 3 the J1/(m r) part of
		/// sigma r and sigma t, 4 tau rz, 5 m u, 6 m w; u and w are scaled by the modulus of the
		/// first layer.
		/// </summary>
		void Rows(double m, int l, int s, double[,] row)
		{
			bool last = l == m_nLayers - 1;
			double h = last ? 0 : m_aLayers[l].Thick;
			double nu = m_aLayers[l].PoissonModule;
			double scale = (1 + nu) * m_aLayers[0].ElastModule / m_aLayers[l].ElastModule;
			double zeta = s == 0 ? 0 : h;
			double sg = m * (zeta - h), t = m * zeta;
			double eg = last ? 0 : Math.Exp(sg), ed = Math.Exp(-t);
			// Derivatives F0..F3 of f, each divided by m^k.
			double[,] f = {
				{ eg, sg * eg, ed, t * ed },
				{ eg, (1 + sg) * eg, -ed, (1 - t) * ed },
				{ eg, (2 + sg) * eg, ed, (-2 + t) * ed },
				{ eg, (3 + sg) * eg, -ed, (3 - t) * ed } };
			for (int c = 0; c < 4; c++)
			{
				row[0, c] = (1 - nu) * f[3, c] - (2 - nu) * f[1, c];
				row[1, c] = nu * f[3, c] + (1 - nu) * f[1, c];
				row[2, c] = nu * (f[3, c] - f[1, c]);
				row[3, c] = f[1, c];
				row[4, c] = nu * f[2, c] + (1 - nu) * f[0, c];
				row[5, c] = scale * f[1, c];
				row[6, c] = scale * ((1 - 2 * nu) * f[2, c] - 2 * (1 - nu) * f[0, c]);
			}
		}

		/// <summary>
		/// Transformed responses of layer l on side s for the solved coefficients (see Rows),
		/// with u and w back in true units.
		/// </summary>
		void Responses(double[] coef, double m, int l, int s, double[] q)
		{
			double[,] row = new double[7, 4];
			Rows(m, l, s, row);
			bool last = l == m_nLayers - 1;
			for (int k = 0; k < 7; k++)
			{
				double v = 0;
				for (int c = last ? 2 : 0; c < 4; c++)
					v += row[k, c] * coef[4 * l + c - (last ? 2 : 0)];
				q[k] = v;
			}
			q[5] /= m_aLayers[0].ElastModule;
			q[6] /= m_aLayers[0].ElastModule;
		}

		/// <summary>
		/// Limits of the surface responses for large m (the half-space of the first layer).
		/// </summary>
		void SurfaceLimit(double[] q)
		{
			double nu = m_aLayers[0].PoissonModule, e = m_aLayers[0].ElastModule;
			q[0] = -1;
			q[1] = -1;
			q[2] = -2 * nu;
			q[3] = 2 * nu - 1;
			q[4] = 0;
			q[5] = (1 + nu) * (2 * nu - 1) / e;
			q[6] = 2 * (1 - nu * nu) / e;
		}

		void SubtractSurfaceLimit(double[] q)
		{
			double[] lim = new double[7];
			SurfaceLimit(lim);
			for (int k = 0; k < 7; k++)
				q[k] -= lim[k];
			// The surface condition makes sigma z equal to the load for every m; dropping the
			// rounding left over keeps the twin's sigma z at the surface an exact zero.
			q[0] = 0;
		}

		/// <summary>
		/// Closed-form integrals over m of J1(m a) times J0(m r), J1(m r)/(m r), J1(m r)/m and
		/// J0(m r)/m.
		/// </summary>
		static void SurfaceIntegrals(double r, double a, out double i00, out double i11, out double iu, out double iw)
		{
			double k, e;
			if (r < a)
			{
				i00 = 1 / a;
				i11 = 1 / (2 * a);
				iu = r / (2 * a);
				Elliptic(r / a, out k, out e);
				iw = 2 / Math.PI * e;
			}
			else
			{
				i00 = r == a ? 1 / (2 * a) : 0;
				i11 = a / (2 * r * r);
				iu = a / (2 * r);
				Elliptic(a / r, out k, out e);
				iw = 2 / Math.PI * r / a * (e - (1 - a * a / (r * r)) * k);
			}
		}

		/// <summary>
		/// Complete elliptic integrals K(k) and E(k) by the arithmetic-geometric mean.
		/// </summary>
		static void Elliptic(double k, out double kk, out double ee)
		{
			double a = 1, b = Math.Sqrt(1 - k * k), c = k;
			double sum = c * c / 2, pow = 0.5;
			for (int i = 0; i < 40 && Math.Abs(c) > 1e-16; i++)
			{
				double an = (a + b) / 2;
				c = (a - b) / 2;
				b = Math.Sqrt(a * b);
				a = an;
				pow *= 2;
				sum += pow * c * c;
			}
			kk = Math.PI / (2 * a);
			ee = kk * (1 - sum);
		}

		/// <summary>
		/// Gaussian elimination with partial pivoting.
		/// </summary>
		static double[] Gauss(double[,] mat, double[] rhs)
		{
			int size = rhs.Length;
			for (int c = 0; c < size; c++)
			{
				int piv = c;
				for (int i = c + 1; i < size; i++)
					if (Math.Abs(mat[i, c]) > Math.Abs(mat[piv, c]))
						piv = i;
				if (piv != c)
				{
					for (int j = 0; j < size; j++)
					{
						double tmp = mat[c, j]; mat[c, j] = mat[piv, j]; mat[piv, j] = tmp;
					}
					double t = rhs[c]; rhs[c] = rhs[piv]; rhs[piv] = t;
				}
				for (int i = c + 1; i < size; i++)
				{
					double f = mat[i, c] / mat[c, c];
					if (f == 0)
						continue;
					for (int j = c; j < size; j++)
						mat[i, j] -= f * mat[c, j];
					rhs[i] -= f * rhs[c];
				}
			}
			double[] x = new double[size];
			for (int i = size - 1; i >= 0; i--)
			{
				double v = rhs[i];
				for (int j = i + 1; j < size; j++)
					v -= mat[i, j] * x[j];
				x[i] = v / mat[i, i];
			}
			return x;
		}

		/// <summary>
		/// Bessel function J0: power series below 16, Hankel's asymptotic expansion above.
		/// </summary>
		static double BesselJ0(double x)
		{
			return Bessel(0, x);
		}

		static double BesselJ1(double x)
		{
			return Bessel(1, x);
		}

		static double Bessel(int order, double x)
		{
			if (x < 16)
			{
				double y = x * x / 4;
				double term = order == 0 ? 1 : x / 2;
				double sum = term;
				for (int k = 1; k < 60; k++)
				{
					term *= -y / (k * (k + order));
					sum += term;
					if (Math.Abs(term) < 1e-17 * Math.Abs(sum))
						break;
				}
				return sum;
			}
			double mu = 4 * order * order;
			double p = 1, qq = 0, ak = 1, last = double.MaxValue;
			for (int k = 1; k < 60; k++)
			{
				ak *= (mu - (2 * k - 1) * (2 * k - 1)) / (k * 8 * x);
				if (Math.Abs(ak) > last || Math.Abs(ak) < 1e-17)
					break;
				last = Math.Abs(ak);
				switch (k % 4)
				{
					case 1: qq += ak; break;
					case 2: p -= ak; break;
					case 3: qq -= ak; break;
					case 0: p += ak; break;
				}
			}
			double chi = x - (order / 2.0 + 0.25) * Math.PI;
			return Math.Sqrt(2 / (Math.PI * x)) * (p * Math.Cos(chi) - qq * Math.Sin(chi));
		}

		// 12-point Gauss-Legendre nodes and weights on [-1, 1].
		static readonly double[] s_dGaussX = {
			-0.9815606342467192, -0.9041172563704749, -0.7699026741943047, -0.5873179542866175,
			-0.3678314989981802, -0.1252334085114689, 0.1252334085114689, 0.3678314989981802,
			0.5873179542866175, 0.7699026741943047, 0.9041172563704749, 0.9815606342467192 };
		static readonly double[] s_dGaussW = {
			0.0471753363865118, 0.1069393259953184, 0.1600783285433462, 0.2031674267230659,
			0.2334925365383548, 0.2491470458134028, 0.2491470458134028, 0.2334925365383548,
			0.2031674267230659, 0.1600783285433462, 0.1069393259953184, 0.0471753363865118 };
		#endregion
	}
}
