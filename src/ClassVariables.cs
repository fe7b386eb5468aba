/*
 * Keeps application-wide options and solver progress as static fields, so every form and the
 * solver share one copy that lasts for the whole run. Nothing here resets them, so values left by
 * one solve remain until other code overwrites them.
 */
using System;
using System.Collections;
using System.Windows.Forms.DataVisualization.Charting;

namespace StochasticUta
{
    class ClassVariables
    {
        #region MAIN FORM Variables

        /// <summary>
        /// The defaults select loading the base and solving with MaxUta, with MinMaxUta off.
        /// </summary>
        public static Boolean LoadBase = true;
        public static Boolean SolveMaxUta = true;
        public static Boolean SolveMinMaxUta = false;

        #endregion

        #region Solver Variables

        public static int ThreadPriority = 2;

        public static bool SolvedMaxUta = false;
        public static bool SolvedMinMaxUta = false;

        public static DateTime StartDateTime;

        public static double OBJECTIVE_value = 0;

        public static double CurrentRAM;
        public static double CurrentCPU;

        public static double GlobalPreferenceThreshold = -1;
        public static double CriteriaPreferenceThreshold = -1;
        public static double NearOptimalSolutionsThreshold = -1;

        public static double MaximumTotalThreshold = 0;
        public static double MaximumCriteriaThreshold = 0;

        public static int CurrentStepvalue = 0;
        public static int NumberOfCriteriavalue = 0;
        public static int CurrentCriterionvalue = 0;
        public static int TotalNumberOfStepsvalue = 0;

        public static int Solutions = 0;

        public static Boolean m_bLayoutCalled = false;

        public static Boolean IsSolving = false;
        public static Boolean SolvingOptimal = true;

        public static int TypeOfResolutionvalue = -1;
        public static int NumberOfCriteriaForIncrease = -1;

        /// <summary>
        /// An untyped ArrayList stores items as object, so readers must cast each element back to
        /// its real type.
        /// </summary>
        public static ArrayList SolverResultsArray = new ArrayList();


        #endregion
    }
}
