/*
 * Fills the charts of the preference-model profile window from solver results held in
 * MainForm.VariablesClass and this form's arrays, and tidies zero values in two result lists.
 * FixProfileOfThePreferenceModel clears the plotted points, plots ranked reference actions'
 * utilities against their rank, fills the reference-action selector and draws its first marginal
 * chart, stacks each criterion's contribution per action twice (as a share and as an absolute
 * value), and then plots the utilities of unranked actions. Its arrays are sized by
 * ListReferenceActions, so that list, ReferenceActionStructureArray2,
 * ActionGlobalUtilityStructureArray and ActionFinalStructureWithUtilitiesArray must agree in
 * length and order. FixNumberedValues rewrites each cell whose number equals zero as plain "0".
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace StochasticUta
{
	public partial class FrmDecisionModelStochasticUta : Form
	{
        #region private void FixProfileOfThePreferenceModel()
        /// <summary>
        /// Reads solver results directly, so it must run after they exist; it also needs at least
        /// one ranked reference action, because setting SelectedIndex to 0 on an empty selector
        /// throws.
        /// </summary>
        private void FixProfileOfThePreferenceModel()
        {
            System.Windows.Forms.DataVisualization.Charting.Chart ChartRegrassRAr = ClassForms.ProfileOfThePreferenceModelForm.ChartRegression;
            System.Windows.Forms.DataVisualization.Charting.Chart ChartMarginUtilitiesA2r = ClassForms.ProfileOfThePreferenceModelForm.ChartMarginalA;
            System.Windows.Forms.DataVisualization.Charting.Chart ChartMarginUtilitiesB3r = ClassForms.ProfileOfThePreferenceModelForm.ChartMarginalB;
            System.Windows.Forms.DataVisualization.Charting.Chart ChartMarginUtilitiesC4r = ClassForms.ProfileOfThePreferenceModelForm.ChartMarginalC;
            System.Windows.Forms.DataVisualization.Charting.Chart ChartMarginUtilitiesD1r = ClassForms.ProfileOfThePreferenceModelForm.ChartExtrapolation;
            ChartRegrassRAr.Series[0].Points.Clear();
            ChartRegrassRAr.Series[1].Points.Clear();
            ChartMarginUtilitiesA2r.Series[0].Points.Clear();
            ChartMarginUtilitiesB3r.Series[0].Points.Clear();
            ChartMarginUtilitiesC4r.Series[0].Points.Clear();
            ChartMarginUtilitiesD1r.Series[0].Points.Clear();
            // All per-action arrays below take their length from ListReferenceActions, so the
            // ranked actions found in the loop must not outnumber its items.
            int[] valuesX = new int[ClassForms.DecisionModelStochasticUtaForm.ListReferenceActions.Items.Count];
            double[] valuesYRef = new double[ClassForms.DecisionModelStochasticUtaForm.ListReferenceActions.Items.Count];
            double[] valuesYProfile = new double[ClassForms.DecisionModelStochasticUtaForm.ListReferenceActions.Items.Count];
            double[] valuesYProfile2 = new double[ClassForms.DecisionModelStochasticUtaForm.ListReferenceActions.Items.Count];
            int ii = 0;
            foreach (ClassSolverVariables.ActionFinalStructure TempVariableGlobalUtilityStructure in MainForm.VariablesClass.ReferenceActionStructureArray2)
            {
                if (TempVariableGlobalUtilityStructure.ActionRank != "null")
                {
                    // Ranked actions are stored back to front: with three of them, ii = 0 writes
                    // index 2 with rank 1, ii = 1 writes index 1 with rank 2, and ii = 2 writes
                    // index 0 with rank 3.
                    valuesX[ClassForms.DecisionModelStochasticUtaForm.ListReferenceActions.Items.Count - 1 - ii] = ii + 1;
                    // ii counts only ranked actions, so ActionGlobalUtilityStructureArray is
                    // indexed by an action's position among ranked ones, not by its position in
                    // ReferenceActionStructureArray2.
                    valuesYRef[ClassForms.DecisionModelStochasticUtaForm.ListReferenceActions.Items.Count - 1 - ii] = System.Convert.ToDouble(MainForm.VariablesClass.ActionGlobalUtilityStructureArray[ii].ActionGlobalUtilityNormalWithErrorsRounded);
                    valuesYProfile[ClassForms.DecisionModelStochasticUtaForm.ListReferenceActions.Items.Count - 1 - ii] = System.Math.Round(System.Convert.ToDouble(MainForm.VariablesClass.ActionGlobalUtilityStructureArray[ii].ActionGlobalUtilityNormal), 3);
                    // This copy stays in forward order because the share chart below divides by it
                    // using the forward action index.
                    valuesYProfile2[ii] = System.Math.Round(System.Convert.ToDouble(MainForm.VariablesClass.ActionGlobalUtilityStructureArray[ii].ActionGlobalUtilityNormal), 3);
                    ii++;
                }
            }
            // DataBindXY takes x values first, so utility lies on the horizontal axis and the rank
            // number on the vertical one; series 0 shows the value with errors, series 1 the
            // model's rounded value.
            ChartRegrassRAr.Series[0].Points.DataBindXY(valuesYRef, valuesX); //For plot 1
            ChartRegrassRAr.Series[1].Points.DataBindXY(valuesYProfile, valuesX); //For plot 2
			ClassForms.ProfileOfThePreferenceModelForm.CheckRefAction.Items.Clear();
            foreach (ClassSolverVariables.ActionFinalStructure ActionFinalStructureWithUtilities in MainForm.VariablesClass.ReferenceActionStructureArray2)
            {
                if (ActionFinalStructureWithUtilities.ActionRank != "null") ClassForms.ProfileOfThePreferenceModelForm.CheckRefAction.Items.Add(ActionFinalStructureWithUtilities.ActionName);
            }
            // Selecting the first item before calling FixMarginalAChart(0) keeps the selector and
            // the drawn chart on the same action.
            ClassForms.ProfileOfThePreferenceModelForm.CheckRefAction.SelectedIndex = 0;
            ClassForms.ProfileOfThePreferenceModelForm.FixMarginalAChart(0);
            //# Marginal Utility 1
            ChartMarginUtilitiesB3r.Series.Clear();
            // x11 is the running offset into the flat per-segment arrays: with criteria of 3 and 2
            // segments, criterion 0 reads entries 0 to 2 and criterion 1 reads entries 3 and 4.
            int x11 = 0;
            for (int x2 = 0; x2 < MainForm.VariablesClass.CriterionName.Length; x2++)
            {
                double[] valuesXU = new double[ClassForms.DecisionModelStochasticUtaForm.ListReferenceActions.Items.Count];
                string[] valuesYA = new string[ClassForms.DecisionModelStochasticUtaForm.ListReferenceActions.Items.Count];
                for (int xxx = 0; xxx < ListReferenceActions.Items.Count; xxx++)
                {
                    valuesYA[xxx] = MainForm.VariablesClass.ReferenceActionStructureArray2[xxx].ActionName;
                    for (int x = 0; x < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[x2]; x++)
                    {
                        valuesXU[xxx] += System.Convert.ToDouble((ClassForms.DecisionModelStochasticUtaForm.uUtilitiesNormal[x11 + x]).Split('=')[1]) * System.Convert.ToDouble(ActionFinalStructureWithUtilitiesArray[xxx].ActionFunctionSegmentPosibility[x11 + x]);
                    }
                    // Dividing by the action's global normal utility turns the sum into its share,
                    // e.g. 0.2 / 0.5 gives 0.4, so the stacked columns show each criterion's part
                    // of the whole; a global utility of zero yields infinity or NaN.
                    valuesXU[xxx] = System.Math.Round(valuesXU[xxx] / valuesYProfile2[xxx], 3);
                }
                // The collection was cleared before the loop, so Series[x2] is always the series
                // just added for criterion x2.
                ChartMarginUtilitiesB3r.Series.Add(MainForm.VariablesClass.CriterionName[x2]);
                ChartMarginUtilitiesB3r.Series[x2].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn;
                ChartMarginUtilitiesB3r.Series[x2].IsValueShownAsLabel = true;
                ChartMarginUtilitiesB3r.Series[x2].LabelBackColor = Color.FromArgb(64, 255, 255, 200);
                ChartMarginUtilitiesB3r.Series[x2].Points.DataBindXY(valuesYA, valuesXU);
                x11 += MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[x2];
            }
            //# Marginal Utility 2
            ChartMarginUtilitiesC4r.Series.Clear();
            int x14 = 0;
            for (int x2 = 0; x2 < MainForm.VariablesClass.CriterionName.Length; x2++)
            {
                double[] valuesXU = new double[ClassForms.DecisionModelStochasticUtaForm.ListReferenceActions.Items.Count];
                string[] valuesYA = new string[ClassForms.DecisionModelStochasticUtaForm.ListReferenceActions.Items.Count];
                for (int xxx = 0; xxx < ListReferenceActions.Items.Count; xxx++)
                {
                    valuesYA[xxx] = MainForm.VariablesClass.ReferenceActionStructureArray2[xxx].ActionName;
                    for (int x = 0; x < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[x2]; x++)
                    {
                        valuesXU[xxx] += System.Convert.ToDouble((ClassForms.DecisionModelStochasticUtaForm.uUtilitiesNormal[x14 + x]).Split('=')[1]) * System.Convert.ToDouble(ActionFinalStructureWithUtilitiesArray[xxx].ActionFunctionSegmentPosibility[x14 + x]);
                    }
                    // Same per-criterion sum as above but without the division, so these stacked
                    // columns add up to the absolute utility rather than to shares.
                    valuesXU[xxx] = System.Math.Round(valuesXU[xxx], 3);
                }
                ChartMarginUtilitiesC4r.Series.Add(MainForm.VariablesClass.CriterionName[x2]);
                ChartMarginUtilitiesC4r.Series[x2].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn;
                ChartMarginUtilitiesC4r.Series[x2].IsValueShownAsLabel = true;
                ChartMarginUtilitiesC4r.Series[x2].LabelBackColor = Color.FromArgb(64, 255, 255, 200);
                ChartMarginUtilitiesC4r.Series[x2].Points.DataBindXY(valuesYA, valuesXU);
                x14 += MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[x2];
            }
            //Extrapolation
            double[] values2X2r = new double[0];
            string[] values2YRef2r = new string[0];
            // Walks from the last action to the first, so unranked actions appear in reverse
            // order; both arrays grow by one element per match.
            for (int ii2 = (MainForm.VariablesClass.ActionGlobalUtilityStructureArray.Length - 1); ii2 >= 0; ii2--)
            {
                if (ActionFinalStructureWithUtilitiesArray[ii2].ActionRank == "null")
                {
                    System.Array.Resize(ref values2X2r, values2X2r.Length + 1);
                    System.Array.Resize(ref values2YRef2r, values2YRef2r.Length + 1);
                    values2YRef2r[values2YRef2r.Length - 1] = MainForm.VariablesClass.ActionGlobalUtilityStructureArray[ii2].ActionName;
                    // Uses ActionGlobalUtility rather than the normalized value plotted for ranked
                    // actions.
                    values2X2r[values2X2r.Length - 1] = System.Math.Round(System.Convert.ToDouble(MainForm.VariablesClass.ActionGlobalUtilityStructureArray[ii2].ActionGlobalUtility), 3);
                }
            }
            ChartMarginUtilitiesD1r.Series[0].Points.DataBindXY(values2YRef2r, values2X2r);
            // LabelMess is shown only when there are no unranked actions to plot.
            if (values2X2r.Length == 0) ClassForms.ProfileOfThePreferenceModelForm.LabelMess.Visible = true; else ClassForms.ProfileOfThePreferenceModelForm.LabelMess.Visible = false;
        }
        #endregion
        #region private void FixNumberedValues()
        /// <summary>
        /// Normalizes zero-valued cells in the results and marginal utility lists so that every
        /// form of zero reads as "0".
        /// </summary>
        private void FixNumberedValues()
        {
            for (int i = 0; i < ClassForms.ResultsForm.ListResults.Items.Count; i++)
            {
                // j starts at 1, so the first column of each row is never parsed or changed.
                for (int j = 1; j < ClassForms.ResultsForm.ListResults.Items[i].SubItems.Count; j++)
                {
                    if (ClassForms.ResultsForm.ListResults.Items[i].SubItems[j].Text != "NULL") { if (System.Convert.ToDouble(ClassForms.ResultsForm.ListResults.Items[i].SubItems[j].Text) == 0) ClassForms.ResultsForm.ListResults.Items[i].SubItems[j].Text = "0";}
                }
            }
            // Applies the same zero rewriting to the marginal utility list, again leaving the
            // first column untouched.
            for (int i = 0; i < ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Count; i++)
            {
                for (int j = 1; j < ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[i].SubItems.Count; j++)
                {
                    if (ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[i].SubItems[j].Text != "NULL") { if (System.Convert.ToDouble(ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[i].SubItems[j].Text) == 0) ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[i].SubItems[j].Text = "0";}
                }
            }
        }
        #endregion
    }
}
