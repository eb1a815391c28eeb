/*
 * Tests the DaldeVex layer calculations in three ways. The first runs the existing TestDaldeVex
 * comparison and parses what it traces. The second checks that a Bousquinet built from a bonded
 * and a sliding calculation holds their means. The third checks the scale of one stress result.
 * Structure builds the shared five-layer input, with the same interface type on every layer, so
 * the bonded and sliding models differ only in that setting.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;
using DaldeVex;
using Xunit;
using Xunit.Abstractions;

namespace Tests
{
	public class DaldeVexTests
	{
		readonly ITestOutputHelper m_output;

		public DaldeVexTests(ITestOutputHelper output)
		{
			m_output = output;
		}

		// Collects what TestDaldeVex traces: one line per value off by more than 1e-7.
		class CaptureListener : TraceListener
		{
			public readonly List<string> Lines = new List<string>();
			/// <summary>
			/// Each Write and each WriteLine becomes a separate entry, so the regex below is
			/// matched against each traced message on its own.
			/// </summary>
			public override void Write(string message) { Lines.Add(message); }
			public override void WriteLine(string message) { Lines.Add(message); }
		}

		// The five-layer dual-wheel structure of TestDaldeVex, every interface of the given type.
		static Bousquinet Structure(SurfaceType contact)
		{
			// The arrays are indexed by layer, from the top (index 0) down to the last layer
			// (index 4).
			double[] thick = { 10, 10, 10, 10, 50 };
			double[] young = { 40000, 50000, 300000, 200000, 1600 };
			double[] poisson = { 0.35, 0.33, 0.2, 0.25, 0.35 };
			CalcLayer[] layers = new CalcLayer[5];
			for (int i = 0; i < 5; i++)
			{
				layers[i] = new CalcLayer();
				layers[i].Thick = thick[i];
				layers[i].ElastModule = young[i];
				layers[i].PoissonModule = poisson[i];
				layers[i].SType = contact;
			}
			return new Bousquinet(5, LoadingType.Double, 11.35, 8, 37.5, layers);
		}

		[Fact]
		public void TestDaldeVexStructuresAgreeWithinOnePercent()
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// The traced numbers are parsed below with InvariantCulture, so they must also be
			// written with it; the finally block restores the caller's culture.
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			CaptureListener listener = new CaptureListener();
			Trace.Listeners.Add(listener);
			try
			{
				new TestDaldeVex().TestBousquinet1();
			}
			finally
			{
				// Trace.Listeners is process-wide, so the listener is removed even on failure, and
				// no later test collects into it.
				Trace.Listeners.Remove(listener);
				Thread.CurrentThread.CurrentCulture = culture;
			}

			// The test needs an entry that is exactly "Test 3", so a run that stopped before
			// tracing it fails here.
			Assert.Contains("Test 3", listener.Lines);
			// Group 1 is the member name, group 2 the computed value inside the parentheses and
			// group 3 the expected value. For example, "m_bousquinet.Sigt[2,1]: (-11.93) !=
			// -11.9274654" gives Sigt, -11.93 and -11.9274654.
			Regex report = new Regex(@"^m_bousquinet\.(\w+)\[[\d,]+\]: \((.*)\) != (.*)$");
			double worst = 0;
			string worstLine = "";
			foreach (string line in listener.Lines)
			{
				Match match = report.Match(line);
				if (!match.Success)
					continue;
				// Letter codes must agree exactly.
				Assert.False(match.Groups[1].Value.StartsWith("I"), line);
				double actual = double.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture);
				double expected = double.Parse(match.Groups[3].Value, CultureInfo.InvariantCulture);
				// For the example above: |(-11.93 + 11.9274654) / -11.9274654| ≈ 2.1e-4. A line is
				// traced only when the two values differ, so an expected value of 0 gives infinity
				// here and the test fails.
				double deviation = Math.Abs((actual - expected) / expected);
				if (deviation > worst)
				{
					worst = deviation;
					worstLine = line;
				}
			}
			m_output.WriteLine("Largest relative deviation {0:E2}: {1}", worst, worstLine);
			// With no mismatch lines, worst stays 0 and worstLine stays empty, and the test
			// passes.
			Assert.True(worst <= 0.01, worstLine);
		}

		[Fact]
		public void MeanModelAveragesBondedAndSlidingModels()
		{
			Bousquinet bonded = Structure(SurfaceType.Rough);
			Bousquinet sliding = Structure(SurfaceType.Smoth);
			// Both models are calculated before the mean is built; the asserts below compare the
			// mean with their computed arrays.
			bonded.Calculate();
			sliding.Calculate();
			Bousquinet mean = new Bousquinet(bonded, sliding);

			for (int l = 0; l < 5; l++)
				for (int s = 0; s < 2; s++)
					for (int p = 0; p < 3; p++)
					{
						// Point index p runs 0..2, side index s runs 0..1 and layer index l runs
						// 0..4, as the arrays are used here. Strains are checked to 12 decimals
						// and stresses to 9.
						Assert.Equal((bonded.Deft[p, s, l] + sliding.Deft[p, s, l]) / 2, mean.Deft[p, s, l], 12);
						Assert.Equal((bonded.Defz[p, s, l] + sliding.Defz[p, s, l]) / 2, mean.Defz[p, s, l], 12);
						Assert.Equal((bonded.Tensores[l].Tension_SigmaT[p, s] + sliding.Tensores[l].Tension_SigmaT[p, s]) / 2,
							mean.Tensores[l].Tension_SigmaT[p, s], 9);
					}
			// The governing strain at the bottom of the asphalt is taken again from the means:
			// the larger of "under one wheel of the pair" and "between the wheels".
			double under = mean.Deft[0, 1, 1] + mean.Deft[2, 1, 1];
			double between = 2 * mean.Deft[1, 1, 1];
			// The one with the larger magnitude wins, and its sign is kept.
			double governing = Math.Abs(between) > Math.Abs(under) ? between : under;
			// The two inputs must differ at this spot, so the model must recompute the governing
			// strain rather than copy the value from one of them.
			Assert.NotEqual(bonded.Epsilt[1, 1], sliding.Epsilt[1, 1]);
			Assert.Equal(governing, mean.MaxRadialDef(1, LayerSide.Bottom), 12);
		}

		[Fact]
		public void MaxTangentialStressIsInMPa()
		{
			Bousquinet model = Structure(SurfaceType.Rough);
			// Only layer 2's interface is changed, after construction and before Calculate.
			model.Layers[2].SType = SurfaceType.Smoth;
			model.Calculate();

			// TestDaldeVex: Sigt[2,1] = -11.9274654 kg/cm².
			Assert.Equal(-1.19274654, model.MaxTangentialStress(2, LayerSide.Bottom), 4);
		}
	}
}
