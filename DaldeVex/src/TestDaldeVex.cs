/*
 * Runs two fixed calculation cases against Bousquinet and reports mismatches through
 * System.Diagnostics.Trace instead of throwing. TestBousquinet1 writes a banner and then calls
 * TestBousquinet2 and TestBousquinet3 in turn. Each of those first builds a layer stack into the
 * shared m_bousquinet field, then calls Calculate, then compares result arrays entry by entry
 * through the private Assert helper. Each Create step replaces the field, so every test must run
 * its own Create and Calculate before it reads results. A failed check only writes a line, so
 * every check always runs, and a passing run writes nothing beyond the banners.
 */
using System;
namespace DaldeVex
{
	/// <summary>
	/// Its only state is m_bousquinet, and each public test builds its own model. Either test can
	/// therefore be called on its own or after the other.
	/// </summary>
	public class TestDaldeVex
	{
		#region Constructors
		/// <summary>
		/// Nothing is set up here, so m_bousquinet stays null until a Create method runs.
		/// </summary>
		public TestDaldeVex()
		{
		}
		#endregion
		#region Test method
		
		/// <summary>
		/// Runs both cases in sequence. The banner lines only label the trace output. Each called
		/// test replaces m_bousquinet, so the second case never reads the first case's model.
		/// </summary>
		public void TestBousquinet1()
		{
			System.Diagnostics.Trace.WriteLine("------------------------------------------------");
			System.Diagnostics.Trace.WriteLine("Test 2");
			System.Diagnostics.Trace.WriteLine("------------------------------------------------");
			TestBousquinet2();

			System.Diagnostics.Trace.WriteLine("------------------------------------------------");
			System.Diagnostics.Trace.WriteLine("Test 3");
			System.Diagnostics.Trace.WriteLine("------------------------------------------------");
			TestBousquinet3();
		}
		/// <summary>
		/// This is a soft check. It sets bAssert when val1 (the computed value) and val2 (the
		/// expected value) disagree, then writes message. It neither throws nor returns anything,
		/// so a caller can tell a pass from a fail only through trace output. Trace.WriteLine is
		/// marked Conditional("TRACE"), so in builds without TRACE defined no failure is reported
		/// at all.
		/// </summary>
		private void Assert(object val1 , object val2 , string message)
		{
			bool bAssert = false;
			// Doubles are compared by their difference relative to val1, not by an absolute gap.
			// val2 is unboxed to double as well, so passing a boxed int or float as the expected
			// value would throw InvalidCastException rather than compare.
			if(val1 is System.Double)
			{
				// Example: a computed 5.0976 against the expected 5.0975579 gives
				// |0.0000421/5.0976| ≈ 8.3e-06. That is above 1e-07, so the message is written. A
				// computed 5.0975580 gives about 2e-08 and passes. Math.Abs wraps the whole ratio,
				// so negative expected values such as -2.02738178e-003 are handled the same way.
				bAssert = Math.Abs((((double)val1-(double)val2)/(double)val1)) > 1e-07;
			}
			// Chars must match exactly. val2 must then also be a boxed char, or the unboxing cast
			// throws.
			if(val1 is System.Char)
			{
				bAssert = !((System.Char)val1 == (System.Char)val2);
			}
			// A val1 that is neither a double nor a char leaves bAssert false, so nothing is
			// reported for it, whatever val2 holds.
			if(bAssert)
			{
				System.Diagnostics.Trace.WriteLine(message);
			}
		}

		/// <summary>
		/// Model shared between each Create method and the test that follows it. It is null until a
		/// Create method runs, and the next Create call replaces it whole.
		/// </summary>
		Bousquinet m_bousquinet;
		/// <summary>
		/// Builds three layers, all SurfaceType.Rough with PoissonModule 0.35. Thicknesses are 25,
		/// 200 and 50, and ElastModule falls 500, 300, 100 from cls[0] to cls[2].
		/// </summary>
		private void CreateBousquinet2()
		{
			CalcLayer[] cls = new CalcLayer[3];
			// A new CalcLayer is made for each slot before its fields are set, so every array
			// entry gets its own object with its own values.
			CalcLayer cl = new CalcLayer();
			cl.Thick = 25;
			cl.SType =  SurfaceType.Rough;
			cl.ElastModule = 500;
			cl.PoissonModule = 0.35;
			cls[0] = cl;
			cl = new CalcLayer();
			cl.Thick = 200;
			cl.SType =  SurfaceType.Rough;
			cl.ElastModule = 300;
			cl.PoissonModule = 0.35;
			cls[1] = cl;
			cl = new CalcLayer();
			cl.Thick = 50;
			cl.SType =  SurfaceType.Rough;
			cl.ElastModule = 100;
			cl.PoissonModule = 0.35;
			cls[2] = cl;

			// The first argument equals cls.Length (3). The expected Xe and Deita checks in
			// TestBousquinet2 repeat these layers' ElastModule and PoissonModule in order, so
			// changing a layer here means updating those checks too.
			m_bousquinet = new Bousquinet(3, LoadingType.Single, 14.925, 5.5, 1.0, cls);
		}
		/// <summary>
		/// Checks both columns of each layer index except the last layer's second column. Expected
		/// Z values are running sums of thickness: Z[0,0]=0, Z[0,1]=Z[1,0]=25, and
		/// Z[1,1]=Z[2,0]=25+200=225.
		/// </summary>
		public void TestBousquinet2()
		{
			this.CreateBousquinet2();
			// Calculate must run after CreateBousquinet2 and before any result array is read.
			// Everything below only reads the arrays.
			m_bousquinet.Calculate();
			
			// Each check passes the computed value, the expected literal, and a message holding
			// the computed value's ToString and the expected value in e-notation. The message
			// string is built even when the check passes. ToString follows the current culture, so
			// the decimal separator in the output can differ from the expected text.
			Assert(m_bousquinet.Z[0,0] , 0.0 , 
				"m_bousquinet.Z[0,0]: ("+m_bousquinet.Z[0,0].ToString()+") != 0.00000000e+000");

			
			Assert(m_bousquinet.Epsilt[0,0] , 2.77682106e-003 , 
				"m_bousquinet.Epsilt[0,0]: ("+m_bousquinet.Epsilt[0,0].ToString()+") != 2.77682106e-003");

			
			Assert(m_bousquinet.Iet[0,0] , 'A' , 
				"m_bousquinet.Iet[0,0]: ("+m_bousquinet.Iet[0,0].ToString()+") != A");

			
			Assert(m_bousquinet.Sigt[0,0] , 5.0975579 , 
				"m_bousquinet.Sigt[0,0]: ("+m_bousquinet.Sigt[0,0].ToString()+") != 5.09755790e+000");

			
			Assert(m_bousquinet.Ist[0,0] , 'A' , 
				"m_bousquinet.Ist[0,0]: ("+m_bousquinet.Ist[0,0].ToString()+") != A");

			
			Assert(m_bousquinet.Epsilz[0,0] , 3.86343097e-003 , 
				"m_bousquinet.Epsilz[0,0]: ("+m_bousquinet.Epsilz[0,0].ToString()+") != 3.86343097e-003");

			
			Assert(m_bousquinet.Iez[0,0] , 'A' , 
				"m_bousquinet.Iez[0,0]: ("+m_bousquinet.Iez[0,0].ToString()+") != A");

			
			Assert(m_bousquinet.Sigz[0,0] , 5.50000602 , 
				"m_bousquinet.Sigz[0,0]: ("+m_bousquinet.Sigz[0,0].ToString()+") != 5.50000602e+000");

			
			Assert(m_bousquinet.Isz[0,0] , 'A' , 
				"m_bousquinet.Isz[0,0]: ("+m_bousquinet.Isz[0,0].ToString()+") != A");

			
			// Xe and Deita have one index per layer and are expected to echo that layer's
			// ElastModule (500) and PoissonModule (0.35) unchanged.
			Assert(m_bousquinet.Xe[0] , 500.0 , 
				"m_bousquinet.Xe[0]: ("+m_bousquinet.Xe[0].ToString()+") != 5.00000000e+002");

			
			Assert(m_bousquinet.Deita[0] , 0.35 , 
				"m_bousquinet.Deita[0]: ("+m_bousquinet.Deita[0].ToString()+") != 3.50000000e-001");

			
						
			// Entries [0,1] and [1,0] sit at the same depth of 25. Here the expected Epsilt and
			// Sigz are equal on both sides, while Sigt and Epsilz differ.
			Assert(m_bousquinet.Z[0,1] , 25.0 , 
				"m_bousquinet.Z[0,1]: ("+m_bousquinet.Z[0,1].ToString()+") != 2.50000000e+001");

			
			Assert(m_bousquinet.Epsilt[0,1] , 								-2.02738178e-003 , 
				"m_bousquinet.Epsilt[0,1]: ("+m_bousquinet.Epsilt[0,1].ToString()+") != -2.02738178e-003");

			
			Assert(m_bousquinet.Iet[0,1] , 'A' , 
				"m_bousquinet.Iet[0,1]: ("+m_bousquinet.Iet[0,1].ToString()+") != A");

			
			Assert(m_bousquinet.Sigt[0,1] , 								-0.616771739 , 
				"m_bousquinet.Sigt[0,1]: ("+m_bousquinet.Sigt[0,1].ToString()+") != -6.16771739e-001");

			
			Assert(m_bousquinet.Ist[0,1] , 'A' , 
				"m_bousquinet.Ist[0,1]: ("+m_bousquinet.Ist[0,1].ToString()+") != A");

			
			Assert(m_bousquinet.Epsilz[0,1] , 4.36513336e-003 , 
				"m_bousquinet.Epsilz[0,1]: ("+m_bousquinet.Epsilz[0,1].ToString()+") != 4.36513336e-003");

			
			Assert(m_bousquinet.Iez[0,1] , 'A' , 
				"m_bousquinet.Iez[0,1]: ("+m_bousquinet.Iez[0,1].ToString()+") != A");

			
			Assert(m_bousquinet.Sigz[0,1] , 1.75082646 , 
				"m_bousquinet.Sigz[0,1]: ("+m_bousquinet.Sigz[0,1].ToString()+") != 1.75082646e+000");

			
			Assert(m_bousquinet.Isz[0,1] , 'A' , 
				"m_bousquinet.Isz[0,1]: ("+m_bousquinet.Isz[0,1].ToString()+") != A");

			
						
			Assert(m_bousquinet.Z[1,0] , 25.0 , 
				"m_bousquinet.Z[1,0]: ("+m_bousquinet.Z[1,0].ToString()+") != 2.50000000e+001");

			
			// Same expected value as Epsilt[0,1], so the calculation must give matching strains on
			// both sides of the cls[0]/cls[1] boundary.
			Assert(m_bousquinet.Epsilt[1,0] , 								-2.02738178e-003 , 
				"m_bousquinet.Epsilt[1,0]: ("+m_bousquinet.Epsilt[1,0].ToString()+") != -2.02738178e-003");

			
			Assert(m_bousquinet.Iet[1,0] , 'A' , 
				"m_bousquinet.Iet[1,0]: ("+m_bousquinet.Iet[1,0].ToString()+") != A");

			
			Assert(m_bousquinet.Sigt[1,0] , 0.00703804052 , 
				"m_bousquinet.Sigt[1,0]: ("+m_bousquinet.Sigt[1,0].ToString()+") != 7.03804052e-003");

			
			Assert(m_bousquinet.Ist[1,0] , 'A' , 
				"m_bousquinet.Ist[1,0]: ("+m_bousquinet.Ist[1,0].ToString()+") != A");

			
			Assert(m_bousquinet.Epsilz[1,0] , 5.81966610e-003 , 
				"m_bousquinet.Epsilz[1,0]: ("+m_bousquinet.Epsilz[1,0].ToString()+") != 5.81966610e-003");

			
			Assert(m_bousquinet.Iez[1,0] , 'A' , 
				"m_bousquinet.Iez[1,0]: ("+m_bousquinet.Iez[1,0].ToString()+") != A");

			
			Assert(m_bousquinet.Sigz[1,0] , 1.75082646 , 
				"m_bousquinet.Sigz[1,0]: ("+m_bousquinet.Sigz[1,0].ToString()+") != 1.75082646e+000");

			
			Assert(m_bousquinet.Isz[1,0] , 'A' , 
				"m_bousquinet.Isz[1,0]: ("+m_bousquinet.Isz[1,0].ToString()+") != A");

			
			Assert(m_bousquinet.Xe[1] , 300.0 , 
				"m_bousquinet.Xe[1]: ("+m_bousquinet.Xe[1].ToString()+") != 3.00000000e+002");

			
			Assert(m_bousquinet.Deita[1] , 0.35 , 
				"m_bousquinet.Deita[1]: ("+m_bousquinet.Deita[1].ToString()+") != 3.50000000e-001");

			
						
			// Z[1,1] = 25 + 200 = 225, the running sum through cls[1].
			Assert(m_bousquinet.Z[1,1] , 										225.0 , 
				"m_bousquinet.Z[1,1]: ("+m_bousquinet.Z[1,1].ToString()+") != 2.25000000e+002");

			
			Assert(m_bousquinet.Epsilt[1,1] , 								-9.32397884e-005 , 
				"m_bousquinet.Epsilt[1,1]: ("+m_bousquinet.Epsilt[1,1].ToString()+") != -9.32397884e-005");

			
			Assert(m_bousquinet.Iet[1,1] , 'A' , 
				"m_bousquinet.Iet[1,1]: ("+m_bousquinet.Iet[1,1].ToString()+") != A");

			
			Assert(m_bousquinet.Sigt[1,1] , 								-0.0305574659 , 
				"m_bousquinet.Sigt[1,1]: ("+m_bousquinet.Sigt[1,1].ToString()+") != -3.05574659e-002");

			
			Assert(m_bousquinet.Ist[1,1] , 'A' , 
				"m_bousquinet.Ist[1,1]: ("+m_bousquinet.Ist[1,1].ToString()+") != A");

			
			Assert(m_bousquinet.Epsilz[1,1] , 1.48534884e-004 , 
				"m_bousquinet.Epsilz[1,1]: ("+m_bousquinet.Epsilz[1,1].ToString()+") != 1.48534884e-004");

			
			Assert(m_bousquinet.Iez[1,1] , 'A' , 
				"m_bousquinet.Iez[1,1]: ("+m_bousquinet.Iez[1,1].ToString()+") != A");

			
			Assert(m_bousquinet.Sigz[1,1] , 0.0231702392 , 
				"m_bousquinet.Sigz[1,1]: ("+m_bousquinet.Sigz[1,1].ToString()+") != 2.31702392e-002");

			
			Assert(m_bousquinet.Isz[1,1] , 'A' , 
				"m_bousquinet.Isz[1,1]: ("+m_bousquinet.Isz[1,1].ToString()+") != A");

			
						
			// For the last layer only the [2,0] entries plus Xe and Deita are checked; no [2,1]
			// entry is read.
			Assert(m_bousquinet.Z[2,0] , 										225.0 , 
				"m_bousquinet.Z[2,0]: ("+m_bousquinet.Z[2,0].ToString()+") != 2.25000000e+002");

			
			Assert(m_bousquinet.Epsilt[2,0] , 								-9.32397884e-005 , 
				"m_bousquinet.Epsilt[2,0]: ("+m_bousquinet.Epsilt[2,0].ToString()+") != -9.32397884e-005");

			
			Assert(m_bousquinet.Iet[2,0] , 'A' , 
				"m_bousquinet.Iet[2,0]: ("+m_bousquinet.Iet[2,0].ToString()+") != A");

			
			Assert(m_bousquinet.Sigt[2,0] , 								-0.00186830022 , 
				"m_bousquinet.Sigt[2,0]: ("+m_bousquinet.Sigt[2,0].ToString()+") != -1.86830022e-003");

			
			Assert(m_bousquinet.Ist[2,0] , 'A' , 
				"m_bousquinet.Ist[2,0]: ("+m_bousquinet.Ist[2,0].ToString()+") != A");

			
			Assert(m_bousquinet.Epsilz[2,0] , 2.44780493e-004 , 
				"m_bousquinet.Epsilz[2,0]: ("+m_bousquinet.Epsilz[2,0].ToString()+") != 2.44780493e-004");

			
			Assert(m_bousquinet.Iez[2,0] , 'A' , 
				"m_bousquinet.Iez[2,0]: ("+m_bousquinet.Iez[2,0].ToString()+") != A");

			
			// The expected value here is 0.0231702391, against 0.0231702392 for Sigz[1,1]. Their
			// relative gap is 1e-10/0.0232 ≈ 4.3e-9, under 1e-07, so one computed value satisfies
			// both checks.
			Assert(m_bousquinet.Sigz[2,0] , 0.0231702391 , 
				"m_bousquinet.Sigz[2,0]: ("+m_bousquinet.Sigz[2,0].ToString()+") != 2.31702391e-002");

			
			Assert(m_bousquinet.Isz[2,0] , 'A' , 
				"m_bousquinet.Isz[2,0]: ("+m_bousquinet.Isz[2,0].ToString()+") != A");

			
			Assert(m_bousquinet.Xe[2] , 100.0 , 
				"m_bousquinet.Xe[2]: ("+m_bousquinet.Xe[2].ToString()+") != 1.00000000e+002");

			
			Assert(m_bousquinet.Deita[2] , 0.35 , 
				"m_bousquinet.Deita[2]: ("+m_bousquinet.Deita[2].ToString()+") != 3.50000000e-001");

			
		}
		/// <summary>
		/// Builds five layers with thicknesses 10, 10, 10, 10 and 50 and mixed ElastModule and
		/// PoissonModule values. cls[2] is the only layer in either case set to SurfaceType.Smoth,
		/// and the loading is LoadingType.Double. This case therefore differs from TestBousquinet2
		/// in both of these inputs.
		/// </summary>
		private void CreateBousquinet3()
		{
			CalcLayer[] cls = new CalcLayer[5];
			CalcLayer cl = new CalcLayer();
			cl.Thick = 10;
			cl.SType =  SurfaceType.Rough;
			cl.ElastModule = 40000;
			cl.PoissonModule = 0.35;
			cls[0] = cl;
			cl = new CalcLayer();
			cl.Thick = 10;
			cl.SType =  SurfaceType.Rough;
			cl.ElastModule = 50000;
			cl.PoissonModule = 0.33;
			cls[1] = cl;
			cl = new CalcLayer();
			cl.Thick = 10;
			// This is the one non-Rough layer. The expected results at [2,1] and [3,0] in
			// TestBousquinet3 depend on it.
			cl.SType =  SurfaceType.Smoth;
			cl.ElastModule = 300000;
			cl.PoissonModule = 0.2;
			cls[2] = cl;
			cl = new CalcLayer();
			cl.Thick = 10;
			cl.SType =  SurfaceType.Rough;
			cl.ElastModule = 200000;
			cl.PoissonModule = 0.25;
			cls[3] = cl;
			cl = new CalcLayer();
			cl.Thick = 50;
			cl.SType =  SurfaceType.Rough;
			cl.ElastModule = 1600;
			cl.PoissonModule = 0.35;
			cls[4] = cl;

			// The first argument again equals cls.Length (5). The other numeric arguments differ
			// from those in CreateBousquinet2.
			m_bousquinet = new Bousquinet(5, LoadingType.Double, 11.35, 8, 37.5, cls);
		}
		/// <summary>
		/// Follows the same pattern as TestBousquinet2 over five layers. Z is expected at 0, 10,
		/// 20, 30 and 40 at the layer boundaries. The char results Iet, Ist, Iez and Isz are
		/// expected to take 'A', 'B' or 'C' in different places, and Assert compares them exactly.
		/// </summary>
		public void TestBousquinet3()
		{
			this.CreateBousquinet3();
			m_bousquinet.Calculate();
			
			Assert(m_bousquinet.Z[0,0] , 0.0 , 
				"m_bousquinet.Z[0,0]: ("+m_bousquinet.Z[0,0].ToString()+") != 0.00000000e+000");

			
			Assert(m_bousquinet.Epsilt[0,0] , 								  6.90676292e-05 , 
				"m_bousquinet.Epsilt[0,0]: ("+m_bousquinet.Epsilt[0,0].ToString()+") != 6.90676292e-005");

			
			Assert(m_bousquinet.Iet[0,0] , 'B' , 
				"m_bousquinet.Iet[0,0]: ("+m_bousquinet.Iet[0,0].ToString()+") != B");

			
			Assert(m_bousquinet.Sigt[0,0] , 8.41557375 , 
				"m_bousquinet.Sigt[0,0]: ("+m_bousquinet.Sigt[0,0].ToString()+") != 8.41557375e+000");

			
			Assert(m_bousquinet.Ist[0,0] , 'B' , 
				"m_bousquinet.Ist[0,0]: ("+m_bousquinet.Ist[0,0].ToString()+") != B");

			
			Assert(m_bousquinet.Epsilz[0,0] , 								  7.25837660e-05 , 
				"m_bousquinet.Epsilz[0,0]: ("+m_bousquinet.Epsilz[0,0].ToString()+") != 7.25837660e-005");

			
			Assert(m_bousquinet.Iez[0,0] , 'A' , 
				"m_bousquinet.Iez[0,0]: ("+m_bousquinet.Iez[0,0].ToString()+") != A");

			
			Assert(m_bousquinet.Sigz[0,0] , 8.00000875 , 
				"m_bousquinet.Sigz[0,0]: ("+m_bousquinet.Sigz[0,0].ToString()+") != 8.00000875e+000");

			
			Assert(m_bousquinet.Isz[0,0] , 'A' , 
				"m_bousquinet.Isz[0,0]: ("+m_bousquinet.Isz[0,0].ToString()+") != A");

			
			Assert(m_bousquinet.Xe[0] , 40000.0 , 
				"m_bousquinet.Xe[0]: ("+m_bousquinet.Xe[0].ToString()+") != 4.00000000e+004");

			
			Assert(m_bousquinet.Deita[0] , 0.35 , 
				"m_bousquinet.Deita[0]: ("+m_bousquinet.Deita[0].ToString()+") != 3.50000000e-001");

			
						
			// At depth 10, where cls[0] meets cls[1], Epsilt and Sigz match on both sides
			// (9.16618153e-06 and 6.03098971). Sigt differs (2.81355292 here, 2.45029457 at
			// [1,0]).
			Assert(m_bousquinet.Z[0,1] , 10.0 , 
				"m_bousquinet.Z[0,1]: ("+m_bousquinet.Z[0,1].ToString()+") != 1.00000000e+001");

			
			Assert(m_bousquinet.Epsilt[0,1] , 								  9.16618153e-06 , 
				"m_bousquinet.Epsilt[0,1]: ("+m_bousquinet.Epsilt[0,1].ToString()+") != 9.16618153e-006");

			
			Assert(m_bousquinet.Iet[0,1] , 'C' , 
				"m_bousquinet.Iet[0,1]: ("+m_bousquinet.Iet[0,1].ToString()+") != C");

			
			Assert(m_bousquinet.Sigt[0,1] , 2.81355292 , 
				"m_bousquinet.Sigt[0,1]: ("+m_bousquinet.Sigt[0,1].ToString()+") != 2.81355292e+000");

			
			Assert(m_bousquinet.Ist[0,1] , 'B' , 
				"m_bousquinet.Ist[0,1]: ("+m_bousquinet.Ist[0,1].ToString()+") != B");

			
			// Written as 0.000111684015 in code and as 1.11684015e-004 in the message; these are
			// the same value.
			Assert(m_bousquinet.Epsilz[0,1] , 								  0.000111684015 , 
				"m_bousquinet.Epsilz[0,1]: ("+m_bousquinet.Epsilz[0,1].ToString()+") != 1.11684015e-004");

			
			Assert(m_bousquinet.Iez[0,1] , 'A' , 
				"m_bousquinet.Iez[0,1]: ("+m_bousquinet.Iez[0,1].ToString()+") != A");

			
			Assert(m_bousquinet.Sigz[0,1] , 6.03098971 , 
				"m_bousquinet.Sigz[0,1]: ("+m_bousquinet.Sigz[0,1].ToString()+") != 6.03098971e+000");

			
			Assert(m_bousquinet.Isz[0,1] , 'A' , 
				"m_bousquinet.Isz[0,1]: ("+m_bousquinet.Isz[0,1].ToString()+") != A");

			
						
			Assert(m_bousquinet.Z[1,0] , 10.0 , 
				"m_bousquinet.Z[1,0]: ("+m_bousquinet.Z[1,0].ToString()+") != 1.00000000e+001");

			
			Assert(m_bousquinet.Epsilt[1,0] , 								  9.16618153e-06 , 
				"m_bousquinet.Epsilt[1,0]: ("+m_bousquinet.Epsilt[1,0].ToString()+") != 9.16618153e-006");

			
			Assert(m_bousquinet.Iet[1,0] , 'C' , 
				"m_bousquinet.Iet[1,0]: ("+m_bousquinet.Iet[1,0].ToString()+") != C");

			
			Assert(m_bousquinet.Sigt[1,0] , 2.45029457 , 
				"m_bousquinet.Sigt[1,0]: ("+m_bousquinet.Sigt[1,0].ToString()+") != 2.45029457e+000");

			
			Assert(m_bousquinet.Ist[1,0] , 'B' , 
				"m_bousquinet.Ist[1,0]: ("+m_bousquinet.Ist[1,0].ToString()+") != B");

			
			Assert(m_bousquinet.Epsilz[1,0] , 								  9.76361269e-05 , 
				"m_bousquinet.Epsilz[1,0]: ("+m_bousquinet.Epsilz[1,0].ToString()+") != 9.76361269e-005");

			
			Assert(m_bousquinet.Iez[1,0] , 'A' , 
				"m_bousquinet.Iez[1,0]: ("+m_bousquinet.Iez[1,0].ToString()+") != A");

			
			Assert(m_bousquinet.Sigz[1,0] , 6.03098971 , 
				"m_bousquinet.Sigz[1,0]: ("+m_bousquinet.Sigz[1,0].ToString()+") != 6.03098971e+000");

			
			Assert(m_bousquinet.Isz[1,0] , 'A' , 
				"m_bousquinet.Isz[1,0]: ("+m_bousquinet.Isz[1,0].ToString()+") != A");

			
			Assert(m_bousquinet.Xe[1] , 50000.0 , 
				"m_bousquinet.Xe[1]: ("+m_bousquinet.Xe[1].ToString()+") != 5.00000000e+004");

			
			Assert(m_bousquinet.Deita[1] , 0.33 , 
				"m_bousquinet.Deita[1]: ("+m_bousquinet.Deita[1].ToString()+") != 3.30000000e-001");

			
						
			// Z[1,1] = 10 + 10 = 20, which also equals Z[2,0] below.
			Assert(m_bousquinet.Z[1,1] , 							   20.0 , 
				"m_bousquinet.Z[1,1]: ("+m_bousquinet.Z[1,1].ToString()+") != 2.00000000e+001");

			
			Assert(m_bousquinet.Epsilt[1,1] , 								  6.32065546e-06 , 
				"m_bousquinet.Epsilt[1,1]: ("+m_bousquinet.Epsilt[1,1].ToString()+") != 6.32065546e-006");

			
			Assert(m_bousquinet.Iet[1,1] , 'C' , 
				"m_bousquinet.Iet[1,1]: ("+m_bousquinet.Iet[1,1].ToString()+") != C");

			
			Assert(m_bousquinet.Sigt[1,1] , 1.73339241 , 
				"m_bousquinet.Sigt[1,1]: ("+m_bousquinet.Sigt[1,1].ToString()+") != 1.73339241e+000");

			
			Assert(m_bousquinet.Ist[1,1] , 'B' , 
				"m_bousquinet.Ist[1,1]: ("+m_bousquinet.Ist[1,1].ToString()+") != B");

			
			Assert(m_bousquinet.Epsilz[1,1] , 								  3.52557400e-05 , 
				"m_bousquinet.Epsilz[1,1]: ("+m_bousquinet.Epsilz[1,1].ToString()+") != 3.52557400e-005");

			
			Assert(m_bousquinet.Iez[1,1] , 'A' , 
				"m_bousquinet.Iez[1,1]: ("+m_bousquinet.Iez[1,1].ToString()+") != A");

			
			Assert(m_bousquinet.Sigz[1,1] , 2.82440231 , 
				"m_bousquinet.Sigz[1,1]: ("+m_bousquinet.Sigz[1,1].ToString()+") != 2.82440231e+000");

			
			Assert(m_bousquinet.Isz[1,1] , 'A' , 
				"m_bousquinet.Isz[1,1]: ("+m_bousquinet.Isz[1,1].ToString()+") != A");

			
						
			Assert(m_bousquinet.Z[2,0] , 										20.0 , 
				"m_bousquinet.Z[2,0]: ("+m_bousquinet.Z[2,0].ToString()+") != 2.00000000e+001");

			
			Assert(m_bousquinet.Epsilt[2,0] , 								  6.32065546e-06 , 
				"m_bousquinet.Epsilt[2,0]: ("+m_bousquinet.Epsilt[2,0].ToString()+") != 6.32065546e-006");

			
			Assert(m_bousquinet.Iet[2,0] , 'C' , 
				"m_bousquinet.Iet[2,0]: ("+m_bousquinet.Iet[2,0].ToString()+") != C");

			
			Assert(m_bousquinet.Sigt[2,0] , 2.60880613 , 
				"m_bousquinet.Sigt[2,0]: ("+m_bousquinet.Sigt[2,0].ToString()+") != 2.60880613e+000");

			
			Assert(m_bousquinet.Ist[2,0] , 'C' , 
				"m_bousquinet.Ist[2,0]: ("+m_bousquinet.Ist[2,0].ToString()+") != C");

			
			Assert(m_bousquinet.Epsilz[2,0] , 								  7.01673062e-06 , 
				"m_bousquinet.Epsilz[2,0]: ("+m_bousquinet.Epsilz[2,0].ToString()+") != 7.01673062e-006");

			
			Assert(m_bousquinet.Iez[2,0] , 'A' , 
				"m_bousquinet.Iez[2,0]: ("+m_bousquinet.Iez[2,0].ToString()+") != A");

			
			Assert(m_bousquinet.Sigz[2,0] , 2.82440231 , 
				"m_bousquinet.Sigz[2,0]: ("+m_bousquinet.Sigz[2,0].ToString()+") != 2.82440231e+000");

			
			Assert(m_bousquinet.Isz[2,0] , 'A' , 
				"m_bousquinet.Isz[2,0]: ("+m_bousquinet.Isz[2,0].ToString()+") != A");

			
			Assert(m_bousquinet.Xe[2] , 300000.0 , 
				"m_bousquinet.Xe[2]: ("+m_bousquinet.Xe[2].ToString()+") != 3.00000000e+005");

			
			Assert(m_bousquinet.Deita[2] , 0.2 , 
				"m_bousquinet.Deita[2]: ("+m_bousquinet.Deita[2].ToString()+") != 2.00000000e-001");

			
						
			Assert(m_bousquinet.Z[2,1] , 30.0 , 
				"m_bousquinet.Z[2,1]: ("+m_bousquinet.Z[2,1].ToString()+") != 3.00000000e+001");

			
			// Below cls[2], the SurfaceType.Smoth layer, the expected Epsilt differs across the
			// shared depth of 30: -3.43145376e-05 here and 2.26603916e-05 at [3,0]. This is the
			// only boundary in either case where that happens. Sigz still matches on both sides
			// (0.761859377).
			Assert(m_bousquinet.Epsilt[2,1] , 								-3.43145376e-05 , 
				"m_bousquinet.Epsilt[2,1]: ("+m_bousquinet.Epsilt[2,1].ToString()+") != -3.43145376e-005");

			
			Assert(m_bousquinet.Iet[2,1] , 'C' , 
				"m_bousquinet.Iet[2,1]: ("+m_bousquinet.Iet[2,1].ToString()+") != C");

			
			Assert(m_bousquinet.Sigt[2,1] , 								-11.9274654 , 
				"m_bousquinet.Sigt[2,1]: ("+m_bousquinet.Sigt[2,1].ToString()+") != -1.19274654e+001");

			
			Assert(m_bousquinet.Ist[2,1] , 'C' , 
				"m_bousquinet.Ist[2,1]: ("+m_bousquinet.Ist[2,1].ToString()+") != C");

			
			Assert(m_bousquinet.Epsilz[2,1] , 								  1.62589391e-05 , 
				"m_bousquinet.Epsilz[2,1]: ("+m_bousquinet.Epsilz[2,1].ToString()+") != 1.62589391e-005");

			
			// The char results change here from the 'A' expected at every shallower Iez and Isz
			// entry, so this row is where a change in the classification would first show.
			Assert(m_bousquinet.Iez[2,1] , 'B' , 
				"m_bousquinet.Iez[2,1]: ("+m_bousquinet.Iez[2,1].ToString()+") != B");

			
			Assert(m_bousquinet.Sigz[2,1] , 0.761859377 , 
				"m_bousquinet.Sigz[2,1]: ("+m_bousquinet.Sigz[2,1].ToString()+") != 7.61859377e-001");

			
			Assert(m_bousquinet.Isz[2,1] , 'B' , 
				"m_bousquinet.Isz[2,1]: ("+m_bousquinet.Isz[2,1].ToString()+") != B");

			
						
			Assert(m_bousquinet.Z[3,0] , 										30.0 , 
				"m_bousquinet.Z[3,0]: ("+m_bousquinet.Z[3,0].ToString()+") != 3.00000000e+001");

			
			Assert(m_bousquinet.Epsilt[3,0] , 								  2.26603916e-05 , 
				"m_bousquinet.Epsilt[3,0]: ("+m_bousquinet.Epsilt[3,0].ToString()+") != 2.26603916e-005");

			
			Assert(m_bousquinet.Iet[3,0] , 'C' , 
				"m_bousquinet.Iet[3,0]: ("+m_bousquinet.Iet[3,0].ToString()+") != C");

			
			Assert(m_bousquinet.Sigt[3,0] , 5.76413406 , 
				"m_bousquinet.Sigt[3,0]: ("+m_bousquinet.Sigt[3,0].ToString()+") != 5.76413406e+000");

			
			Assert(m_bousquinet.Ist[3,0] , 'C' , 
				"m_bousquinet.Ist[3,0]: ("+m_bousquinet.Ist[3,0].ToString()+") != C");

			
			// Epsilz is expected negative here even though it is positive at every shallower
			// entry. The relative check still works because the sign cancels inside the ratio.
			Assert(m_bousquinet.Epsilz[3,0] , 								-1.02852937e-05 , 
				"m_bousquinet.Epsilz[3,0]: ("+m_bousquinet.Epsilz[3,0].ToString()+") != -1.02852937e-005");

			
			Assert(m_bousquinet.Iez[3,0] , 'C' , 
				"m_bousquinet.Iez[3,0]: ("+m_bousquinet.Iez[3,0].ToString()+") != C");

			
			Assert(m_bousquinet.Sigz[3,0] , 0.761859377 , 
				"m_bousquinet.Sigz[3,0]: ("+m_bousquinet.Sigz[3,0].ToString()+") != 7.61859377e-001");

			
			Assert(m_bousquinet.Isz[3,0] , 'B' , 
				"m_bousquinet.Isz[3,0]: ("+m_bousquinet.Isz[3,0].ToString()+") != B");

			
			Assert(m_bousquinet.Xe[3] , 200000.0 , 
				"m_bousquinet.Xe[3]: ("+m_bousquinet.Xe[3].ToString()+") != 2.00000000e+005");

			
			Assert(m_bousquinet.Deita[3] , 0.25 , 
				"m_bousquinet.Deita[3]: ("+m_bousquinet.Deita[3].ToString()+") != 2.50000000e-001");

			
						
			Assert(m_bousquinet.Z[3,1] , 										40.0 , 
				"m_bousquinet.Z[3,1]: ("+m_bousquinet.Z[3,1].ToString()+") != 4.00000000e+001");

			
			// Written as -2.0817588e-05 in code and as -2.08175880e-005 in the message; these are
			// the same value.
			Assert(m_bousquinet.Epsilt[3,1] , 								-2.0817588e-05 , 
				"m_bousquinet.Epsilt[3,1]: ("+m_bousquinet.Epsilt[3,1].ToString()+") != -2.08175880e-005");

			
			Assert(m_bousquinet.Iet[3,1] , 'C' , 
				"m_bousquinet.Iet[3,1]: ("+m_bousquinet.Iet[3,1].ToString()+") != C");

			
			Assert(m_bousquinet.Sigt[3,1] , 								-5.00931727 , 
				"m_bousquinet.Sigt[3,1]: ("+m_bousquinet.Sigt[3,1].ToString()+") != -5.00931727e+000");

			
			Assert(m_bousquinet.Ist[3,1] , 'C' , 
				"m_bousquinet.Ist[3,1]: ("+m_bousquinet.Ist[3,1].ToString()+") != C");

			
			Assert(m_bousquinet.Epsilz[3,1] , 								  1.21909687e-05 , 
				"m_bousquinet.Epsilz[3,1]: ("+m_bousquinet.Epsilz[3,1].ToString()+") != 1.21909687e-005");

			
			Assert(m_bousquinet.Iez[3,1] , 'C' , 
				"m_bousquinet.Iez[3,1]: ("+m_bousquinet.Iez[3,1].ToString()+") != C");

			
			Assert(m_bousquinet.Sigz[3,1] , 0.272051789 , 
				"m_bousquinet.Sigz[3,1]: ("+m_bousquinet.Sigz[3,1].ToString()+") != 2.72051789e-001");

			
			Assert(m_bousquinet.Isz[3,1] , 'C' , 
				"m_bousquinet.Isz[3,1]: ("+m_bousquinet.Isz[3,1].ToString()+") != C");

			
						
			// As in TestBousquinet2, only the top row of the last layer is checked, at depth 40.
			// That layer's thickness of 50 never appears in an expected Z.
			Assert(m_bousquinet.Z[4,0] , 										40.0 , 
				"m_bousquinet.Z[4,0]: ("+m_bousquinet.Z[4,0].ToString()+") != 4.00000000e+001");

			
			Assert(m_bousquinet.Epsilt[4,0] , 								-2.0817588e-05 , 
				"m_bousquinet.Epsilt[4,0]: ("+m_bousquinet.Epsilt[4,0].ToString()+") != -2.08175880e-005");

			
			Assert(m_bousquinet.Iet[4,0] , 'C' , 
				"m_bousquinet.Iet[4,0]: ("+m_bousquinet.Iet[4,0].ToString()+") != C");

			
			Assert(m_bousquinet.Sigt[4,0] , 0.100646968 , 
				"m_bousquinet.Sigt[4,0]: ("+m_bousquinet.Sigt[4,0].ToString()+") != 1.00646968e-001");

			
			Assert(m_bousquinet.Ist[4,0] , 'C' , 
				"m_bousquinet.Ist[4,0]: ("+m_bousquinet.Ist[4,0].ToString()+") != C");

			
			Assert(m_bousquinet.Epsilz[4,0] , 0.00012380523 , 
				"m_bousquinet.Epsilz[4,0]: ("+m_bousquinet.Epsilz[4,0].ToString()+") != 1.23805230e-004");

			
			Assert(m_bousquinet.Iez[4,0] , 'C' , 
				"m_bousquinet.Iez[4,0]: ("+m_bousquinet.Iez[4,0].ToString()+") != C");

			
			Assert(m_bousquinet.Sigz[4,0] , 0.272051789 , 
				"m_bousquinet.Sigz[4,0]: ("+m_bousquinet.Sigz[4,0].ToString()+") != 2.72051789e-001");

			
			Assert(m_bousquinet.Isz[4,0] , 'C' , 
				"m_bousquinet.Isz[4,0]: ("+m_bousquinet.Isz[4,0].ToString()+") != C");

			
			// Should equal cls[4].ElastModule (1600). Changing that layer in CreateBousquinet3
			// requires changing this literal and its message.
			Assert(m_bousquinet.Xe[4] , 1600.0 , 
				"m_bousquinet.Xe[4]: ("+m_bousquinet.Xe[4].ToString()+") != 1.60000000e+003");

			
			// Last check. The method returns without any summary, so the trace output alone shows
			// whether any of the checks above failed.
			Assert(m_bousquinet.Deita[4] , 0.35 , 
				"m_bousquinet.Deita[4]: ("+m_bousquinet.Deita[4].ToString()+") != 3.50000000e-001");
		}
		#endregion
	}
}
