/*
 * Drives the road-pavement model through xUnit in the same way the program does. Each test builds
 * a project with a Manager, edits its tree of stretches, substretches and layered sections, and
 * calls Project.Update. It then checks the results, the error notifications and the report tables.
 * The constructor resets the shared JalsafenSettings singleton before every test, and NewProject
 * gives most tests one stretch from 0+000 to 3+000. Structural tests check that kilometric points
 * stay chained after moves, copies and deletions. Calculation tests set traffic and layers, then
 * read a section's MessageResult and CalcValid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObdeRix;
using ObdeRix.Base;
using Xunit;
using StateAction = WELDAVIK.Runtime.StateManagement.Action;

namespace Tests
{
    /// <summary>
    /// The model (ObdeRix) driven as the program drives it: ObdeRix.Manager holds the project and its
    /// undo history, the tree edits go through the ProjectElementBase members and Project.Update
    /// recalculates everything (design checks, the DaldeVex engine, the ObvaTec materials).
    /// </summary>
    public class ObdeRixTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so these values are written onto the shared
        /// singleton before every test, and no test inherits another test's changes to them.
        /// </summary>
        public ObdeRixTests()
        {
            // The default layers the program sets at start (its Settings defaults).
            JalsafenSettings.Instance.SetDefaultLayers(22, 5, 7, 5, 6, 44, 15,
                5, 30, 30, 30, 30, 15, 20,
                0, 4, 0, 4, 6, 0, 0);
            JalsafenSettings.Instance.RecalculateKP = true;
        }

        /// <summary>
        /// Starts a project of the given pavement type with one stretch ending at 3 km. A later
        /// test finds these values in the report tables as "Prueba" and "3+000". AddChild returns a
        /// base type, hence the cast.
        /// </summary>
        static Manager NewProject(PavementType type, out Stretch stretch)
        {
            Manager manager = new Manager();
            manager.NewProject(type);
            manager.Project.ProjectName = "Prueba";
            stretch = (Stretch)manager.Project.AddChild();
            stretch.KPEnd = new KilometricPoint(3);
            return manager;
        }

        static void SetTraffic(Stretch stretch, TrafficCategory category, long axes)
        {
            // The cast needs the stretch's traffic to be a NoCalculationTraffic, as a new
            // stretch's traffic is in these tests. The linear-traffic test replaces that traffic
            // and never calls this helper.
            NoCalculationTraffic traffic = (NoCalculationTraffic)stretch.Traffic;
            traffic.TrafficCategory = category;
            traffic.CalculationAxes = axes;
        }

        /// <summary>Replaces the layers above the foundation (CF) of the stretch's asphalt section.</summary>
        static Section SetAsphaltLayers(Stretch stretch, params object[] layers)
        {
            Section section = stretch.Pavement.Section;
            // Every layer but the last is removed, and each new layer goes in just above the last
            // one. The arguments therefore keep their order from the top down: "S", 6, "ZA", 40
            // gives S 6 over ZA 40 over the foundation.
            while (section.Layers.Count > 1)
                section.RemoveLayerAt(0);
            for (int i = 0; i < layers.Length; i += 2)
                section.InsertLayer(section.Layers.Count - 1, MaterialsFactory.Instance.GetMaterial((string)layers[i]).ID, Convert.ToDouble(layers[i + 1]), 0);
            return section;
        }

        static List<Notification> Errors(Project project, ErrorType type)
        {
            // The type is the only criterion given; the other three are passed as null.
            return project.ErrorList.GetList(type, null, null, null);
        }

        static void AssertChained(Project project)
        {
            // Checks the chaining rules: every position matches its Index, and each stretch starts
            // where the previous one ends. Its substretches must also run without a gap from its
            // start to its end. Every stretch needs at least one substretch, or
            // stretch[SubstretchCount - 1] is out of range.
            for (int i = 0; i < project.StretchCount; i++)
            {
                Stretch stretch = project[i];
                Assert.Equal(i, stretch.Index);
                if (i > 0)
                    Assert.Equal(project[i - 1].KPEnd, stretch.KPStart);
                Assert.Equal(stretch.KPStart, stretch[0].KPStart);
                for (int j = 1; j < stretch.SubstretchCount; j++)
                    Assert.Equal(stretch[j - 1].KPEnd, stretch[j].KPStart);
                Assert.Equal(stretch.KPEnd, stretch[stretch.SubstretchCount - 1].KPEnd);
            }
        }

        [Theory]
        [InlineData(PavementType.Asphalt)]
        [InlineData(PavementType.Concrete)]
        public void NewProjectRecalculatesAndListsItsErrors(PavementType type)
        {
            Manager manager = new Manager();
            manager.NewProject(type);
            Stretch stretch = (Stretch)manager.Project.AddChild();

            Assert.True(manager.Project.Update());
            // The new stretch starts and ends at 0+000: its stretch and substretch are reported.
            List<Notification> errors = Errors(manager.Project, ErrorType.Error);
            Assert.Contains(errors, n => n.ElementAffected == stretch && n.Description.Contains("0+000"));
            Assert.Contains(errors, n => n.ElementAffected == stretch[0]);
            // A second Update with nothing edited since the first is expected to report no change.
            Assert.False(manager.Project.Update());

            // Giving the stretch a length is expected to clear both notifications on the next
            // Update.
            stretch.KPEnd = new KilometricPoint(2.5);
            Assert.True(manager.Project.Update());
            Assert.DoesNotContain(Errors(manager.Project, ErrorType.Error), n => n.ElementAffected == stretch || n.ElementAffected == stretch[0]);
        }

        [Fact]
        public void TreeEditsKeepKilometricPointsChained()
        {
            Stretch stretch;
            Manager manager = NewProject(PavementType.Asphalt, out stretch);
            Project project = manager.Project;

            // The stretch runs 0 to 3. Ending the first substretch at 1 makes the new one start
            // there, so the two run 0-1 and 1-3.
            stretch.AddChild();
            stretch[0].KPEnd = new KilometricPoint(1);
            Assert.Equal(new KilometricPoint(1), stretch[1].KPStart);

            // The copy keeps its 1 km length and goes after the last substretch, so the stretch
            // grows from 3 to 4 and the copy runs 3-4.
            Substretch copy = (Substretch)stretch.DuplicateChild(stretch[0]);
            Assert.Equal(new KilometricPoint(4), stretch.KPEnd);
            Assert.Equal("3+000", copy.KPStart.ToString());
            AssertChained(project);

            // Moving the first substretch down keeps the lengths: the 2 km substretch becomes 0-2
            // and the 1 km one 2-3.
            stretch.DownChild(stretch[0]);
            Assert.Equal(2.0, stretch[0].KPEnd.Value);
            AssertChained(project);
            // Moving the last substretch up puts the copy back at index 1.
            stretch.UpChild(stretch[2]);
            Assert.Same(copy, stretch[1]);
            AssertChained(project);
            // Deleting the first substretch leaves two, and the next one is moved to start at 0.
            stretch.DeleteChild(stretch[0]);
            Assert.Equal(2, stretch.SubstretchCount);
            Assert.Equal(0.0, stretch[0].KPStart.Value);
            AssertChained(project);

            // The duplicate stretch starts where the original ends. Moving it to the front and
            // then deleting it shifts the original back to 0.
            Stretch second = (Stretch)project.DuplicateChild(stretch);
            Assert.Equal(stretch.KPEnd, second.KPStart);
            project.UpChild(second);
            Assert.Same(second, project[0]);
            AssertChained(project);
            project.DeleteChild(project[0]);
            Assert.Same(stretch, project[0]);
            Assert.Equal(0.0, stretch.KPStart.Value);
            AssertChained(project);
        }

        [Fact]
        public void InsertedAndCopiedElementsKeepTheirData()
        {
            Stretch stretch;
            Manager manager = NewProject(PavementType.Asphalt, out stretch);
            Project project = manager.Project;

            // Set so that the duplicate can be checked to carry it.
            stretch.SlopeStretch = true;
            Assert.True(((Stretch)project.DuplicateChild(stretch)).SlopeStretch);
            // Inserting a copy at the front is expected to renumber every stretch, as the loop
            // checks.
            project.InsertStretch(0, project.CreateStretch(stretch));
            for (int i = 0; i < project.StretchCount; i++)
                Assert.Equal(i, project[i].Index);

            // CreateSubstretchAt puts the new substretch, here built from the current first one,
            // at the given index and returns it. Each insertion at 0 pushes the older substretches
            // up by one index.
            Substretch inserted = stretch.CreateSubstretchAt(0, stretch[0]);
            Assert.Same(stretch[0], inserted);
            Assert.Equal(1, stretch[1].Index);
            stretch.CreateSubstretchAt(0);
            Assert.Equal(2, stretch[2].Index);
            stretch.InsertSubstretch(0, stretch.CreateSubstretch());
            Assert.Equal(3, stretch[3].Index);
            // Removing substretches down to none is expected not to throw.
            while (stretch.SubstretchCount > 0)
                stretch.RemoveLastSubstretch();

            Stretch concrete;
            NewProject(PavementType.Concrete, out concrete);
            // On a concrete project, a newly added substretch's section is expected to start with
            // the material that JalsafenSettings gives as FirstBaseConcretePavementMaterial.
            Substretch added = (Substretch)concrete.AddChild();
            Assert.Equal(JalsafenSettings.Instance.FirstBaseConcretePavementMaterial, added.Section.Layers[0].IDMaterial);
        }

        [Fact]
        public void UndoAndRedoRestoreAChange()
        {
            Stretch stretch;
            Manager manager = NewProject(PavementType.Asphalt, out stretch);
            // This first saved state follows the stretch that NewProject added. The undo list is
            // read newest first.
            manager.SaveState("Añadir tramo", null);
            Layer layer = stretch.Pavement.Section.Layers[0];
            double before = layer.Thick;

            // Both edits go into one saved state, so a single Undo reverts both.
            layer.Thick = before - 5;
            stretch.KPEnd = new KilometricPoint(4);
            manager.SaveState("Cambio", null);
            // A state where nothing changed is not recorded (points compare by value).
            manager.SaveState("Nada", null);
            Assert.Equal(new[] { "Cambio", "Añadir tramo" }, manager.GetStateMementoCollection(StateAction.Undo));

            // After stepping back one state, the thickness returns, and both the stretch and its
            // first substretch end at 3 again.
            manager.Undo(1);
            Assert.Equal(before, layer.Thick);
            Assert.Equal(3.0, stretch.KPEnd.Value);
            Assert.Equal(3.0, stretch[0].KPEnd.Value);
            manager.Redo(1);
            Assert.Equal(before - 5, layer.Thick);
            Assert.Equal(4.0, stretch[0].KPEnd.Value);

            // The restore is over: the restored project recalculates, and later edits do too.
            Assert.True(manager.Project.Update());
            stretch.KPEnd = new KilometricPoint(5);
            Assert.True(manager.Project.Update());
        }

        [Fact]
        public void UndoAndRedoOfAddingAStretch()
        {
            Stretch stretch;
            Manager manager = NewProject(PavementType.Asphalt, out stretch);
            int layers = stretch.Pavement.Section.Layers.Count;
            manager.SaveState("Añadir tramo", null);

            // Only one state was saved, after the stretch was added. Undoing it is expected to
            // leave no stretches, and Redo brings the stretch back with as many layers as before.
            manager.Undo(1);
            Assert.Empty(manager.Project.Stretchs);
            manager.Redo(1);
            Assert.Single(manager.Project.Stretchs);
            Assert.Equal(layers, manager.Project.Stretchs[0].Pavement.Section.Layers.Count);
        }

        [Fact]
        public void AsphaltSectionGetsItsSafetyFactorFromTheEngine()
        {
            Stretch stretch;
            Manager manager = NewProject(PavementType.Asphalt, out stretch);
            // T2 with 2,000,000 axles on 6 + 10 + 10 of S mix over 25 of ZA. The expected safety
            // factor lies between 1.5 and 10, and the pavement gets an OK notification.
            SetTraffic(stretch, TrafficCategory.T2, 2000000);
            Section section = SetAsphaltLayers(stretch, "S", 6, "S", 10, "S", 10, "ZA", 25);

            manager.Project.Update();
            MessageResultSafetyFactor result = (MessageResultSafetyFactor)section.MessageResult;
            Assert.True(section.CalcValid);
            Assert.InRange(result.SafetyFactor, 1.5, 10);
            Assert.Contains(Errors(manager.Project, ErrorType.OK), n => n.ElementAffected == stretch.Pavement);

            // One bituminous layer less: the mixes' fatigue no longer carries the traffic.
            section.RemoveLayerAt(1);
            // Removing index 1 takes out the first 10 layer and leaves 16 of mix. The
            // recalculation is then expected to drop the factor below 1 and mark both the section
            // and the pavement invalid.
            manager.Project.Update();
            result = (MessageResultSafetyFactor)section.MessageResult;
            Assert.False(section.CalcValid);
            Assert.False(stretch.Pavement.IsValid);
            Assert.True(result.SafetyFactor < 1);
            Assert.Contains(Errors(manager.Project, ErrorType.Error), n => n.LayerAffected != null && n.LayerAffected.Material.BituminousMaterial);
        }

        [Fact]
        public void FoundationSectionComputesItsEquivalentModulus()
        {
            Stretch stretch;
            Manager manager = NewProject(PavementType.Asphalt, out stretch);
            // The first substretch's section holds the foundation layers. With the constructor's
            // default layers, its message is expected to state a modulus in MPa.
            SubstretchSection foundation = stretch[0].Section;

            manager.Project.Update();
            MessageResultSimple result = (MessageResultSimple)foundation.MessageResult;
            Assert.True(foundation.CalcValid);
            Assert.Contains("MPa", result.Message);

            // The same layers do not reach the modulus of the high category.
            stretch.FoundationCategory = FoundationCategory.High;
            manager.Project.Update();
            // The failure is expected to be reported against the foundation section itself.
            Assert.False(foundation.CalcValid);
            Assert.Contains(Errors(manager.Project, ErrorType.Error), n => n.ElementAffected == foundation);
        }

        [Fact]
        public void ConcretePavementComputesItsSlab()
        {
            Stretch stretch;
            Manager manager = NewProject(PavementType.Concrete, out stretch);
            SetTraffic(stretch, TrafficCategory.T2, 1000000);
            ConcretePavement pavement = (ConcretePavement)stretch.Pavement;
            // A slab material missing from the catalogue is replaced by one valid for the traffic.
            pavement.MaterialPavementID = -1;

            // Update is expected to pick a slab material valid for T2 and a slab thickness between
            // 23 and 40.
            manager.Project.Update();
            Assert.True(pavement.IsValid);
            Assert.True(pavement.MaterialPavement.ValidForTraffic(TrafficCategory.T2));
            double slab = pavement.Section.Layers[0].Thick;
            Assert.InRange(slab, 23, 40);
        }

        [Fact]
        public void ConcreteSlabForT00IsNoThinnerThanForT0()
        {
            Stretch stretch;
            Manager manager = NewProject(PavementType.Concrete, out stretch);
            ConcretePavement pavement = (ConcretePavement)stretch.Pavement;
            // Both categories use the same axle count, so only the category changes between the
            // two Updates.
            SetTraffic(stretch, TrafficCategory.T0, 20000000);
            manager.Project.Update();
            double slab = pavement.Section.Layers[0].Thick;

            // The heaviest category never gets a thinner slab than the next lighter one.
            SetTraffic(stretch, TrafficCategory.T00, 20000000);
            manager.Project.Update();
            Assert.True(pavement.Section.Layers[0].Thick >= slab);
        }

        [Fact]
        public void ThinBituminousLayersAreLeftOutOfTheAxlesForLightTraffic()
        {
            Stretch stretch;
            Manager manager = NewProject(PavementType.Asphalt, out stretch);
            stretch.FoundationCategory = FoundationCategory.High;
            // T3B with 200,000 axles on a high-category foundation, with 5 of mix over 40 of ZA.
            SetTraffic(stretch, TrafficCategory.T3B, 200000);
            Section section = SetAsphaltLayers(stretch, "S", 5, "ZA", 40);

            // Under T3B the 5 cm of mix over the granular base are not checked for fatigue.
            manager.Project.Update();
            Assert.True(section.CalcValid);
            Assert.DoesNotContain(Errors(manager.Project, ErrorType.Error), n => n.LayerAffected != null && n.LayerAffected.Material.BituminousMaterial);
        }

        [Fact]
        public void DiscontinuousSurfaceRaisesTheMinimumAsphaltOverCementBase()
        {
            Stretch stretch;
            Manager manager = NewProject(PavementType.Asphalt, out stretch);
            SetTraffic(stretch, TrafficCategory.T2, 1000000);
            SetAsphaltLayers(stretch, "F", 3, "S", 8, "SC-4", 20);

            // 11 cm of mix over soil-cement: T2 needs 12, and 2 more with an F surface.
            manager.Project.Update();
            // The leading space in " 14 cm" keeps a figure such as 114 cm from matching.
            Assert.Contains(Errors(manager.Project, ErrorType.Error), n => n.Description.Contains(" 14 cm"));
        }

        [Fact]
        public void LinearTrafficGivesCategoryAndAxesFromItsInputs()
        {
            Stretch stretch;
            Manager manager = NewProject(PavementType.Asphalt, out stretch);
            stretch.Traffic = stretch.CreateTraffic(typeof(LinearCalculationTraffic));
            LinearCalculationTraffic traffic = (LinearCalculationTraffic)stretch.Traffic;
            // A newly created linear traffic is expected to default to 20 years of operation.
            Assert.Equal(20, traffic.YearsOfOperation);

            traffic.Suspend();
            traffic.IMDOrig = 4000;
            traffic.YearIMDOrig = 2018;
            traffic.YearOfProject = 2020;
            traffic.RateToProject = 3;
            traffic.YearPuttingInOperation = 2022;
            traffic.RateToOperation = 2;
            traffic.IncrementOfIMDAtOperation = 5;
            traffic.DistributionOfHeavyValue = 12;
            traffic.DistributionOfVehicles = DistributionOfVehicles.TwoTracks;
            traffic.EquivalenceCoefficient = EquivalenceCoefficient.PavementWithAsphaltBase;
            traffic.RateDuringOperation = 2;
            traffic.Resume();

            // 4000 · 1.03² · 1.02² · 1.05 · 12% · 50% = 278.15 heavy vehicles a day in the lane.
            Assert.Equal(278.15, traffic.IMDho, 2);
            Assert.Equal(TrafficCategory.T2, traffic.TrafficCategory);
            // 278.15 · 365 · 24.297 (2% over 20 years) · 0.6
            Assert.Equal(1480058, traffic.CalculationAxes, new LongTolerance(2));

            // With 8% heavy vehicles instead of 12%, the lane carries 4635.79 · 8% · 50% = 185.43
            // a day, and the category is expected to fall to T3A.
            traffic.DistributionOfHeavyValue = 8;
            Assert.Equal(TrafficCategory.T3A, traffic.TrafficCategory);

            // The pavement is calculated against these axles.
            manager.Project.Update();
            // The safety reference is expected to quote the axle count with group separators,
            // formatted here in the same current culture.
            Assert.Contains(traffic.CalculationAxes.ToString("#,##0"),
                ((MessageResultSafetyFactor)stretch.Pavement.Section.MessageResult).SafetyReference);
        }

        [Fact]
        public void ProjectDataAndCalcDataFillTheirTables()
        {
            Stretch stretch;
            Manager manager = NewProject(PavementType.Asphalt, out stretch);
            // The second substretch makes two DTSubstretch rows.
            stretch.AddChild();
            manager.Project.Update();

            DSCalcModel data = manager.Project.Data;
            Assert.Equal("Prueba", ((DSCalcModel.DTProjectRow)data.DTProject.Rows[0]).Name);
            Assert.Equal(1, data.DTStretch.Rows.Count);
            Assert.Equal("3+000", ((DSCalcModel.DTStretchRow)data.DTStretch.Rows[0]).PKEnd);
            Assert.Equal(2, data.DTSubstretch.Rows.Count);
            // Pavement layers (without the foundation row) and both substretch sections.
            Assert.True(data.DTSection.Rows.Count >= 1 + 2 * 2);
            // The error table is expected to hold as many rows as the error list returns with its
            // last argument set to true.
            Assert.Equal(manager.Project.ErrorList.GetList(null, null, null, true).Count, data.DTError.Rows.Count);

            // Pavement results fill DTStressDouble and foundation results fill DTStressSimple, the
            // tables that the viewer's Double and Simple reports read.
            Assert.True(stretch.Pavement.HasCalcData);
            Assert.True(stretch.Pavement.CalcData.DTStressDouble.Rows.Count > 0);
            Assert.True(stretch[0].Section.HasCalcData);
            Assert.True(stretch[0].Section.CalcData.DTStressSimple.Rows.Count > 0);
        }

        [Fact]
        public void GeotextileOnTopOfTheFoundationIsCaught()
        {
            Stretch stretch;
            Manager manager = NewProject(PavementType.Asphalt, out stretch);
            SubstretchSection foundation = stretch[0].Section;
            // Puts material 17 at index 0 of the foundation with thickness 0. The assertions
            // expect a geotextile notification on that layer and the design marked invalid.
            foundation.InsertLayer(0, 17, 0, 0);

            manager.Project.Update();
            Assert.Contains(Errors(manager.Project, ErrorType.Error), n => n.LayerAffected == foundation.Layers[0] && n.HelpID.Contains("Geotext"));
            Assert.False(foundation.DesignValid);

            // Between the two layers it separates them, as it should.
            foundation.RemoveLayerAt(0);
            // Index 1 places it after the first foundation layer.
            foundation.InsertLayer(1, 17, 0, 0);
            manager.Project.Update();
            Assert.DoesNotContain(manager.Project.ErrorList.GetList(), n => n.HelpID.Contains("Geotext"));
            Assert.True(foundation.DesignValid);
        }

        /// <summary>
        /// Treats two longs as equal when they differ by no more than the tolerance, so that
        /// Assert.Equal accepts a rounded axle count. GetHashCode gives 0 for every value, so
        /// hashing never separates values that Equals would match.
        /// </summary>
        class LongTolerance : IEqualityComparer<long>
        {
            readonly long m_tolerance;
            public LongTolerance(long tolerance) { m_tolerance = tolerance; }
            public bool Equals(long x, long y) { return Math.Abs(x - y) <= m_tolerance; }
            public int GetHashCode(long obj) { return 0; }
        }
    }
}
