/*
 * Runs a fixed set of design checks on foundation or pavement sections through one shared instance
 * and combines their results with a logical AND. DoCheck initializes and runs each checker valid
 * for the check type, in array order. Because && short-circuits, checkers after the first failure
 * are neither initialized nor run.
 */
using ObdeRix.Base;

namespace ObdeRix.Design {
    public class DesignChecker {
        /// <summary>
        /// Double-checked locking, so concurrent first calls create only one instance.
        /// </summary>
        public static DesignChecker Instance {
            get {
                if (s_instance == null) {
                    lock (typeof(DesignChecker)) {
                        if (s_instance == null) s_instance = new DesignChecker();
                    }
                }
                return s_instance;
            }
        }

        private DesignChecker() { }

        public bool CheckFoundationSection(SubstretchSection section) {
            return DoCheck(CheckType.Foundation, section, null);
        }

        public bool CheckPavementSection(Section section) {
            bool bRet = true;
            var pavement = section.Container as AsphaltPavement;
            // The section's Container must be an AsphaltPavement; otherwise the as-cast yields
            // null and this line throws NullReferenceException.
            Stretch stretch = pavement.Stretch;

            // Pairs each substretch foundation with the same pavement section. After one failure
            // the remaining substretches are skipped.
            for (int i = 0; i < stretch.SubstretchCount; i++) {
                bRet = bRet && DoCheck(CheckType.Pavement, stretch[i].Section, section);
            }

            return bRet;
        }

        private bool DoCheck(CheckType checkType, SubstretchSection foundation, Section pavement) {
            bool bRet = true;
                foreach (var checker in m_checkers) {
                    if (checker.IsValidFor(checkType)) {
                        checker.Initialize(foundation, pavement);
                        bRet = bRet && checker.Check();
                    }
                }
            return bRet;
        }

        private static DesignChecker s_instance;

        /// <summary>
        /// These instances are shared by every call and reconfigured through Initialize each time.
        /// </summary>
        DesignCheck[] m_checkers = new DesignCheck [] {
            new DesignCheckGeotex(),
            new DesignCheckSandwich(),
            new DesignCheckTopFoundation(),
            new DesignCheckValidMaterial(),

            new DesignCheckTopPavement(),
            new DesignCheckValidFirstConcretePavementBaseLayer(),
            new DesignCheckSameMaterial(),
            new DesignCheckSandwichPavement(),

            new DesignCheckMinAsphaltThickness(),
            new DesignCheckHighModule(),
            new DesignCheckHighModuleBase(),
            new DesignCheckPreFissure(),

            new DesignCheckThickness(),
            new DesignCheckRecommendedPavementSection()
        };
        
    }
}
