/*
 * Computes result tables and charts from the decision model and writes them into the result forms
 * held by ClassForms. The work covers a Kendall rank correlation for each ranking column, the
 * criterion weight charts, the marginal utility segments parsed from text, the selectors of the
 * data comparison form, and zero values in two lists rewritten as "0". The methods read fields of
 * this partial class (UtilityTransformationStructureArray, CriterionWeight, uUtilities) and
 * MainForm.VariablesClass. None of them calls another here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace StochasticUta {
    public partial class FrmDecisionModelUtaGms : Form {
        /// <summary>
        /// For each ranking column after the first in the global utility rank list, compares that
        /// column with the actions' reference ranks and adds one row with the coefficient to the
        /// Kendall list. Row i of the rank list must match entry i of
        /// UtilityTransformationStructureArray, because both are read with the same index.
        /// </summary>
        private void FixKendallIndex() {
            ClassForms.IndexAnalysisForm.ListKendallIndex.Items.Clear();

            var xx = 0;
            var nn = 0;
            // n2 ends as the number of pairs of ranked actions minus the pairs tied in the
            // reference ranking; it is the reference half of the denominator.
            double n2 = 0;

            var xr = 0;
            var rk = false;

            // xr counts the actions that have a reference rank; the text "null" marks unranked
            // actions, and these are left out of every count.
            for (var d1 = 0; d1 < UtilityTransformationStructureArray.Length; d1++)
                if (UtilityTransformationStructureArray[d1].ActionRank != "null")
                    xr++;

            // A working copy, so the original ranks stay readable for the comparisons below while
            // the ranks in the copy are lowered.
            var tUtilityTransformationStructureArray = new UtilityTransformationStructure[UtilityTransformationStructureArray.Length];

            for (var d1 = 0; d1 < tUtilityTransformationStructureArray.Length; d1++) {
                tUtilityTransformationStructureArray[d1].ActionFunctionSegmentName = UtilityTransformationStructureArray[d1].ActionFunctionSegmentName;
                tUtilityTransformationStructureArray[d1].ActionFunctionSegmentPosibility = UtilityTransformationStructureArray[d1].ActionFunctionSegmentPosibility;
                tUtilityTransformationStructureArray[d1].ActionName = UtilityTransformationStructureArray[d1].ActionName;

                if (UtilityTransformationStructureArray[d1].ActionRank != "null") {
                    tUtilityTransformationStructureArray[d1].ActionRank = Convert.ToString(xr);
                    xx = 1;

                    // xx becomes the size of the tie group only for the group's first member;
                    // later members find an earlier equal rank (rk) and keep xx at 1, so each
                    // group is subtracted once. Example: ranks 1,2,2; the first rank-2 action
                    // gives xx=2 and removes 1 pair, and the second gives xx=1 and removes 0.
                    for (int d2 = d1; d2 < UtilityTransformationStructureArray.Length; d2++) {
                        if (d1 != d2)
                            if (UtilityTransformationStructureArray[d1].ActionRank == UtilityTransformationStructureArray[d2].ActionRank) {
                                rk = false;

                                for (int d3 = 0; d3 < d1; d3++)
                                    if (UtilityTransformationStructureArray[d1].ActionRank == UtilityTransformationStructureArray[d3].ActionRank)
                                        rk = true;

                                if (!rk)
                                    xx = xx + 1;
                            }
                    }

                    // Integer arithmetic is exact here because xx*(xx-1) is always even.
                    n2 = n2 - (xx * (xx - 1) / 2);
                }
                else
                    tUtilityTransformationStructureArray[d1].ActionRank = "null";
            }

            // Example: xr=3 with one tied pair gives n2 = 3 - 1 = 2.
            n2 = n2 + (xr * (xr - 1) / 2);

            // The copy's rank for each ranked action becomes xr minus the number of other ranked
            // actions whose rank is equal or higher-numbered, which keeps order and ties. Example:
            // ranks 1,1,3 with xr=3; each rank-1 action sees two others that are 1 or more and
            // gets 1, and the rank-3 action sees none and keeps 3.
            for (int d1 = 0; d1 < tUtilityTransformationStructureArray.Length; d1++)
                for (int d2 = 0; d2 < tUtilityTransformationStructureArray.Length; d2++)
                    if (d1 != d2)
                        if (UtilityTransformationStructureArray[d1].ActionRank != "null" && UtilityTransformationStructureArray[d2].ActionRank != "null")
                            if (Convert.ToDouble(UtilityTransformationStructureArray[d2].ActionRank) >= Convert.ToDouble(UtilityTransformationStructureArray[d1].ActionRank))
                                tUtilityTransformationStructureArray[d1].ActionRank = Convert.ToString(Convert.ToDouble(tUtilityTransformationStructureArray[d1].ActionRank) - 1);

            // Column 0 is skipped; each later column is one ranking, and its header text labels
            // the result row.
            for (int d1 = 1; d1 < ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Columns.Count; d1++) {
                var lvi = new ListViewItem(ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Columns[d1].Text);

                double kendalIndex = 0;
                double p = 0;
                nn = 0;

                int rr = 0;
                int comp1 = 0;

                for (int d2 = 0; d2 < ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items.Count; d2++) {
                    // Each row is paired with every earlier row (d2-d3), so each unordered pair is
                    // visited once. The product of the two signs adds +1 when both rankings order
                    // the pair the same way, -1 when they order it oppositely, and 0 when either
                    // one ties.
                    for (int d3 = 1; d3 <= d2; d3++) {
                        if (tUtilityTransformationStructureArray[d2].ActionRank != "null") {
                            if (Convert.ToInt16(tUtilityTransformationStructureArray[d2].ActionRank) - Convert.ToInt16(tUtilityTransformationStructureArray[d2 - d3].ActionRank) < 0) rr = -1;
                            else if (Convert.ToInt16(tUtilityTransformationStructureArray[d2].ActionRank) - Convert.ToInt16(tUtilityTransformationStructureArray[d2 - d3].ActionRank) == 0) rr = 0;
                            else if (Convert.ToInt16(tUtilityTransformationStructureArray[d2].ActionRank) - Convert.ToInt16(tUtilityTransformationStructureArray[d2 - d3].ActionRank) > 0) rr = 1;

                            // The cell texts of the rank list must parse as 16-bit integers.
                            if (Convert.ToInt16(ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items[d2].SubItems[d1].Text) - Convert.ToInt16(ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items[d2 - d3].SubItems[d1].Text) < 0) comp1 = -1;
                            else if (Convert.ToInt16(ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items[d2].SubItems[d1].Text) - Convert.ToInt16(ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items[d2 - d3].SubItems[d1].Text) == 0) comp1 = 0;
                            else if (Convert.ToInt16(ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items[d2].SubItems[d1].Text) - Convert.ToInt16(ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items[d2 - d3].SubItems[d1].Text) > 0) comp1 = 1;

                            kendalIndex = kendalIndex + (rr * comp1);
                        }
                    }

                    // Ties in this column are counted like the reference ties: a value counts
                    // once, at its first row, and only rows whose reference rank is set are
                    // included.
                    nn = 1;

                    for (int d3 = d2; d3 < ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items.Count; d3++)
                        if (d2 != d3)
                            if (ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items[d2].SubItems[d1].Text == ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items[d3].SubItems[d1].Text) {
                                if (tUtilityTransformationStructureArray[d3].ActionRank != "null") {
                                    rk = false;

                                    for (var d4 = 0; d4 < d2; d4++)
                                        if (ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items[d2].SubItems[d1].Text == ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items[d4].SubItems[d1].Text)
                                            rk = true;

                                    if (!rk)
                                        nn = nn + 1;
                                }
                            }

                    p = p - (nn * (nn - 1) / 2);
                }

                // Every column uses xr, the count of reference-ranked actions, as its total number
                // of pairs.
                p = p + (xr * (xr - 1) / 2);

                // The coefficient is the concordance sum over sqrt((pairs minus reference ties)
                // times (pairs minus column ties)). Since doubles are used, a zero product gives
                // NaN or infinity rather than an exception.
                kendalIndex = kendalIndex / Math.Sqrt(n2 * p);
                // Example: 0.87654 rounds to 0.8765 and is shown as "87.65%".
                lvi.SubItems.Add($"{Math.Round(kendalIndex, 4) * 100:0.00}" + "%");
                ClassForms.IndexAnalysisForm.ListKendallIndex.Items.Add(lvi);
            }
        }

        /// <summary>
        /// Binds CriterionWeight to the bar and pie charts, labelled by criterion name in criterion
        /// order, and explodes the largest pie slice or slices.
        /// </summary>
        private void FixWeightsOfTheCriteriaChartForm() {
            var chartBar = ClassForms.WeightsOfTheCriteriaForm.ChartBar;
            var chartPie = ClassForms.WeightsOfTheCriteriaForm.ChartPie;

            ClassForms.WeightsOfTheCriteriaForm.TabControlWei.SelectedIndex = 0;
            chartBar.Series[0].Points.Clear();

            int d1;

            var criterionSize = MainForm.VariablesClass.CriterionName.Length;
            string[] criterionNameInternal;
            double[] matrixWeight;

            criterionNameInternal = new string[criterionSize];
            matrixWeight = new double[criterionSize];
            // matrixWeight now refers to CriterionWeight itself, so weight d1 is paired with name
            // d1.
            matrixWeight = CriterionWeight;

            // Names longer than 20 characters are cut to their first 17 plus "...", so no label
            // exceeds 20; a 25-character name shows as 17 characters plus "...".
            for (d1 = 0; d1 < criterionSize; d1++)
                if (MainForm.VariablesClass.CriterionName[d1].Length > 20)
                    criterionNameInternal[d1] = MainForm.VariablesClass.CriterionName[d1].Substring(0, 17) + "...";
                else
                    criterionNameInternal[d1] = MainForm.VariablesClass.CriterionName[d1];

            chartBar.Series[0].Points.DataBindXY(criterionNameInternal, new IEnumerable[] { matrixWeight });
            chartPie.Series[0].Points.DataBindXY(criterionNameInternal, new IEnumerable[] { matrixWeight });

            var n1 = 0;

            // n1 ends at the first point with the largest value, because the comparison is strict.
            for (d1 = 1; d1 < chartPie.Series[0].Points.Count; d1++)
                if (chartPie.Series[0].Points[d1].YValues[0] > chartPie.Series[0].Points[n1].YValues[0])
                    n1 = d1;

            // The >= test explodes every slice equal to the maximum. Example: weights 0.4,0.4,0.2
            // explode the first two.
            for (d1 = 0; d1 < chartPie.Series[0].Points.Count; d1++)
                if (chartPie.Series[0].Points[d1].YValues[0] >= chartPie.Series[0].Points[n1].YValues[0]) {
                    chartPie.Series[0].Points[d1]["Exploded"] = "true";
                }
        }

        /// <summary>
        /// Parses each uUtilities entry of the form
        /// u&lt;criterion&gt;(&lt;segment&gt;)=&lt;value&gt; into segment name and value arrays for
        /// each criterion, hands them to the marginal utility form and lists the criteria there.
        /// </summary>
        private void FixMarginalUtilityFunctionForm() {
            ClassForms.MarginalUtilityFunctionForm.CheckCriterion.Items.Clear();
            var k = MainForm.VariablesClass.CriterionName.Length;
            // A new array is built on every call, so segments from an earlier run do not
            // accumulate.
            UtilityFunctionSegmentStructureArray = new ClassSolverVariables.UtilityFunctionSegmentStructure[k];

            for (var d1 = 0; d1 < k; d1++) {
                UtilityFunctionSegmentStructureArray[d1].CriterionSegmentName = new string[0];
                UtilityFunctionSegmentStructureArray[d1].UtilityValue = new double[0];

                // The prefix includes "(", so criterion 1 does not match "u10(" entries; segments
                // keep their order in uUtilities.
                for (var d2 = 0; d2 < uUtilities.Length; d2++)
                    if (uUtilities[d2].StartsWith($"u{d1 + 1}(")) {
                        // Array.Resize with ref on the field of an element in a struct array grows
                        // that element's array in place, one entry at a time.
                        Array.Resize(ref UtilityFunctionSegmentStructureArray[d1].CriterionSegmentName, UtilityFunctionSegmentStructureArray[d1].CriterionSegmentName.Length + 1);
                        UtilityFunctionSegmentStructureArray[d1].CriterionSegmentName[UtilityFunctionSegmentStructureArray[d1].CriterionSegmentName.Length - 1] = uUtilities[d2].Split('=')[0].Split('(')[1].Split(')')[0];

                        Array.Resize(ref UtilityFunctionSegmentStructureArray[d1].UtilityValue, UtilityFunctionSegmentStructureArray[d1].UtilityValue.Length + 1);
                        UtilityFunctionSegmentStructureArray[d1].UtilityValue[UtilityFunctionSegmentStructureArray[d1].UtilityValue.Length - 1] = Math.Round(Convert.ToDouble(uUtilities[d2].Split('=')[1]), 3);
                    }
            }

            ClassForms.MarginalUtilityFunctionForm.UtilityFunctionSegmentStructureArray = UtilityFunctionSegmentStructureArray;

            for (var d1 = 0; d1 < k; d1++)
                ClassForms.MarginalUtilityFunctionForm.CheckCriterion.Items.Add(MainForm.VariablesClass.CriterionName[d1]);

            // This needs at least one criterion, otherwise setting the index throws.
            ClassForms.MarginalUtilityFunctionForm.CheckCriterion.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills the criterion and action selectors of the data comparison form and loads the final
        /// action data of the first participant.
        /// </summary>
        private void FixDataComparison()
        {
            var chartD = ClassForms.DataComparisonForm.ChartDistribution;
            var chartM = ClassForms.DataComparisonForm.ChartMarginal;

            ClassForms.DataComparisonForm.CheckCriterion.Items.Clear();
            ClassForms.DataComparisonForm.CheckAction1.Items.Clear();
            ClassForms.DataComparisonForm.CheckAction2.Items.Clear();

            foreach (var icN in MainForm.VariablesClass.CriterionName) {
                var n = icN;
                ClassForms.DataComparisonForm.CheckCriterion.Items.Add(n);
            }

            // The action name is taken from the second column of each reference action, and both
            // action lists get the same names.
            foreach (ListViewItem lvi in ClassForms.DecisionModelUtaGmsForm.ListReferenceActions.Items) {
                ClassForms.DataComparisonForm.CheckAction1.Items.Add(lvi.SubItems[1].Text);
                ClassForms.DataComparisonForm.CheckAction2.Items.Add(lvi.SubItems[1].Text);
            }

            MainForm.CurrentDataComparison = 1;
            // The participant counter starts at 1 and the array index at 0, so participant 1 reads
            // element 0. The element must be an ActionFinalStructure[] for the cast to succeed.
            MainForm.VariablesClass.ActionFinalStructureArray = (ClassSolverVariables.ActionFinalStructure[])ClassForms.ListOfActionsForm.ActionFinalStructureArrayArray.GetValue(MainForm.CurrentDataComparison - 1);

            // Shows the position as "1/N", where N is the number of participants.
            ClassForms.DataComparisonForm.LabelParticipants.Text = MainForm.CurrentDataComparison + @"/" + MainForm.NumberOfParticipants;

            // Setting SelectedIndex to 0 throws ArgumentOutOfRangeException if the list is empty.
            ClassForms.DataComparisonForm.CheckCriterion.SelectedIndex = 0;
            ClassForms.DataComparisonForm.CheckAction1.SelectedIndex = 0;
            ClassForms.DataComparisonForm.CheckAction2.SelectedIndex = 0;

            ClassForms.DataComparisonForm.CheckAct1Marg.Items.Clear();
            ClassForms.DataComparisonForm.CheckAct2Marg.Items.Clear();

            // The action selectors of the marginal chart get the same reference action names.
            foreach (ListViewItem lvi in ClassForms.DecisionModelUtaGmsForm.ListReferenceActions.Items) {
                ClassForms.DataComparisonForm.CheckAct1Marg.Items.Add(lvi.SubItems[1].Text);
                ClassForms.DataComparisonForm.CheckAct2Marg.Items.Add(lvi.SubItems[1].Text);
            }

            ClassForms.DataComparisonForm.CheckAct1Marg.SelectedIndex = 0;
            ClassForms.DataComparisonForm.CheckAct2Marg.SelectedIndex = 0;
        }

        private void FixNumberedValues() {
            // Paso 1.1. Escribir como 0 los valores iguales a cero en la Lista de Resultados
            for (var d1 = 0; d1 < ClassForms.ResultsForm.ListResults.Items.Count; d1++)
                for (var d2 = 1; d2 < ClassForms.ResultsForm.ListResults.Items[d1].SubItems.Count; d2++)
                    if (ClassForms.ResultsForm.ListResults.Items[d1].SubItems[d2].Text != "NULL")
                        if (Convert.ToDouble(ClassForms.ResultsForm.ListResults.Items[d1].SubItems[d2].Text) == 0)
                            ClassForms.ResultsForm.ListResults.Items[d1].SubItems[d2].Text = "0";

            // Paso 1.2. Escribir como 0 los valores iguales a cero en la Lista de Funciones de Utilidad
            for (var d1 = 0; d1 < ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Count; d1++)
                for (var d2 = 1; d2 < ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[d1].SubItems.Count; d2++)
                    if (ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[d1].SubItems[d2].Text != "NULL")
                        if (Convert.ToDouble(ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[d1].SubItems[d2].Text) == 0)
                            ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[d1].SubItems[d2].Text = "0";
        }
    }
}
