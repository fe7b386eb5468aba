/*
 * Declares plain data structs nested in the form: action records holding a name, a rank and two
 * string arrays, a final action record that adds two utility values, and rows for a simplex table.
 */
using System.Windows.Forms;

namespace StochasticUta
{
    public partial class FrmDecisionModelStochasticUta
    {
        #region Declarations

        private struct UtilityStructure
        {
            public string ActionName;
            public string ActionRank;
            public string[] ActionFunctionSegmentPosibility;
            public string[] ActionFunctionSegmentName;
        }

        private struct UtilityTransformationStructure
        {
            public string ActionName;
            public string ActionRank;
            public string[] ActionFunctionSegmentPosibility;
            public string[] ActionFunctionSegmentName;
        }

        /// <summary>
        /// Unlike the other structs, this one is public, so code outside the form can see it.
        /// </summary>
        public struct ActionFinalStructureWithUtilities
        {
            public string ActionName;
            public string ActionRank;

            public string[] ActionFunctionSegmentPosibility;
            public string[] ActionFunctionSegmentName;

            public double UtilityValue;
            public double UtilityValueWithErrors;
        }

        /// <summary>
        /// It stores the rows for the simplex calculation table
        /// </summary>
        private struct SimplexTableRows
        {
            /// <summary>
            /// Each row pairs its coefficient array with a separate right-hand-side value.
            /// </summary>
            public double[] _row;
            public double _rhs;
        }

        #endregion
    }
}
