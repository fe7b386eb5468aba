/*
 * Holds the solver's shared model data as public fields and nested structs. It covers per-action
 * ranks and segment probabilities, global utilities, utility-function points per criterion, and
 * criterion definitions with their segment breakpoints. No method here reads or writes them, so
 * other code must fill the arrays before reading them back. Most result values are stored as
 * strings, so callers have to parse them before doing any arithmetic.
 */
using System;

namespace StochasticUta
{
  public class ClassSolverVariables
    {

        #region Structures

        /// <summary>
        /// Array fields inside a newly created struct start as null, so both probability arrays
        /// must be allocated before any element is written.
        /// </summary>
        public struct ActionFinalStructure
        {
            public string ActionName;
            public string ActionRank;

            public string[] FinalSegmentProbabilityWithSegments;
            public string[] FinalSegmentProbabilityWithSegments2;

        }

        /// <summary>
        /// These three arrays start as null until assigned, as do the other struct arrays that have
        /// no initializer. The criterion arrays below are different.
        /// </summary>
        public ActionFinalStructure[] ActionFinalStructureArray;
        public ActionFinalStructure[] ReferenceActionStructureArray;
        public ActionFinalStructure[] ReferenceActionStructureArray2;

        public struct ActionGlobalUtilityStructure
        {
            public string ActionName;

            public string ActionGlobalUtility;
            public string ActionGlobalUtilityNormal;
            public string ActionGlobalUtilityNormalWithErrors;
            public string ActionGlobalUtilityNormalWithErrorsRounded;

        }




        public ActionGlobalUtilityStructure[] ActionGlobalUtilityStructureArray;

        public struct UtilityFunctionStructure 
        {
            public string CriterionName;
            public String[] ActionName;
            public float[] UtilityPossibility;
        }

        public UtilityFunctionStructure[] UtilityFunctionStructureArray;

        public struct UtilityFunctionSegmentStructure
        {
            public String[] CriterionSegmentName;
            public double[] UtilityValue;
        }
        public UtilityFunctionSegmentStructure[] UtilityFunctionSegmentStructureArray;

        #endregion

        #region Variables

        public int NumberOfCriteria = 0;
        /// <summary>
        /// Criterion arrays start empty rather than null, so a Length check or loop run before
        /// loading sees zero items instead of throwing.
        /// </summary>
        public int[] CriterionNumberOfSegments = new int[0];
        public int[] CriterionNumberOfSegmentsSpecial = new int[0];
        public String[] CriterionName = new string[0];
        public String[] CriterionMeasuramentUnit = new string[0];
        public String[] CriterionType = new string[0];
        public String[] CriterionMonotonicity = new string[0];
        public String[] CriterionMaxValue = new string[0];
        public String[] CriterionMinValue = new string[0];
        public float[] CriterionBestvalue = new float[0];

        public struct CriterionSegmentStructure
        {
            public String[] CriterionSegmentName;
            public double[] CriterionSegmentValue;

            public String[] CriterionSegmentNameSpecial;
            public double[] CriterionSegmentValueSpecial;
            /// <summary>
            /// This is false in a newly created struct until set.
            /// </summary>
            public bool IsCriterionFunctionPredefined;
        }

        public CriterionSegmentStructure[] CriterionSegmentStructureArray = new CriterionSegmentStructure[0];

        #endregion

    }
}
