/*
 * Fills the result windows of the stochastic UTA model from shared solver state such as
 * UtilityTransformationStructureArray, CriterionWeight and uUtilities, and from list views already
 * filled on other forms reached through ClassForms. FixKendallIndex compares the reference ranking
 * with each rank column of the global utilities list and writes one coefficient per column, plus
 * an average in the last row. The weight, marginal utility and variance routines turn criterion
 * weights and the "uN(segment)=value" strings into charts and per-criterion arrays.
 * FixVarianceActionGraphForm reads the ListUtilities list on the marginal utility form.
 * FixDataComparison resets the comparison window to the first participant.
 */
using System;
using System.Windows.Forms;
using static StochasticUta.ClassSolverVariables;
using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;

namespace StochasticUta
{
    public partial class FrmDecisionModelStochasticUta : Form
    {
        /// <summary>
        /// Computes a tie-corrected Kendall coefficient (tau-b) between the reference ranks in
        /// UtilityTransformationStructureArray and every rank column from index 1 of
        /// ListActionGlobalUtilitysDataRank, matching both by row position, so row x1 of the list
        /// must describe the same action as entry x1 of the array.
        /// </summary>
        private void FixKendallIndex()
        {
            ClassForms.IndexAnalysisForm.ListKendallIndex.Items.Clear();
            // m1 counts ranked actions, b1 and l1 hold the untied pair counts of the reference and
            // of a column, v1 the concordance sum and c1 the coefficient; s1 and i1 size tie
            // groups.
            int s1 = 0; int z1 = 0; double b1 = 0; double c1 = 0; int m1 = 0;
            bool i1 = false;
            // Entries whose rank is the text "null" take no part in the comparison.
            for (int x1 = 0; x1 < UtilityTransformationStructureArray.Length; x1++) if (UtilityTransformationStructureArray[x1].ActionRank != "null") m1++;
            // q1 is a working copy, so the reference ranks can be renumbered without touching the
            // shared array.
            UtilityTransformationStructure[] q1 = new UtilityTransformationStructure[UtilityTransformationStructureArray.Length];
            for (int x1 = 0; x1 < q1.Length; x1++)
            {
                q1[x1].ActionFunctionSegmentName = UtilityTransformationStructureArray[x1].ActionFunctionSegmentName;
                q1[x1].ActionFunctionSegmentPosibility = UtilityTransformationStructureArray[x1].ActionFunctionSegmentPosibility;
                q1[x1].ActionName = UtilityTransformationStructureArray[x1].ActionName;
                if (UtilityTransformationStructureArray[x1].ActionRank != "null")
                {
                    q1[x1].ActionRank = m1.ToString();
                    // A tie group is sized only at its first member: later members find an earlier
                    // equal rank (i1 true) and keep s1 at 1, so each group of t actions subtracts
                    // t(t-1)/2 once; ranks 1,2,2,3 give one pair of 2, subtracting 1.
                    s1 = 1;
                    for (int a2 = x1; a2 < UtilityTransformationStructureArray.Length; a2++)
                        if (x1 != a2)
                            if (UtilityTransformationStructureArray[x1].ActionRank == UtilityTransformationStructureArray[a2].ActionRank)
                            {
                                i1 = false;
                                for (int h1 = 0; h1 < x1; h1++)
                                    if (UtilityTransformationStructureArray[x1].ActionRank == UtilityTransformationStructureArray[h1].ActionRank)
                                        i1 = true;
                                if (!i1) s1 += 1;
                            }
                    b1 -= s1 * (s1 - 1) / 2;
                }
                else
                    q1[x1].ActionRank = "null";
            }
            // b1 becomes m1(m1-1)/2 minus tied pairs; for ranks 1,2,2,3 that is 6 - 1 = 5.
            b1 += m1 * (m1 - 1) / 2;
            // Each rank drops once per other ranked action with a rank at least as large, so ranks
            // 1,2,2,3 with m1 = 4 become 1,2,2,4; order and ties are kept, which is all the sign
            // tests below use.
            for (int x1 = 0; x1 < UtilityTransformationStructureArray.Length; x1++)//ADD RANK
                for (int a2 = 0; a2 < UtilityTransformationStructureArray.Length; a2++)
                    if (x1 != a2)
                        if ((UtilityTransformationStructureArray[x1].ActionRank != "null") && (UtilityTransformationStructureArray[a2].ActionRank != "null"))
                            if (Convert.ToDouble(UtilityTransformationStructureArray[a2].ActionRank) >= Convert.ToDouble(UtilityTransformationStructureArray[x1].ActionRank))
                                q1[x1].ActionRank = (Convert.ToDouble(q1[x1].ActionRank) - 1).ToString();

            ListViewItem w1;
            //Kendall index calculation
            z1 = 1;
            double v1 = 0;
            // Column 0 is skipped; each further column is one computed ranking, and its header
            // labels the row added to ListKendallIndex.
            while (z1 < ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Columns.Count)
            {
                w1 = new ListViewItem(ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Columns[z1].Text);
                int f1 = 0, g1 = 0;
                v1 = 0; s1 = 0;
                double l1 = 0;
                for (int x1 = 0; x1 < ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items.Count; x1++)
                {
                    // Every unordered pair (x1, x1-d1) is visited once; f1 and g1 are the signs of
                    // the reference and column differences, so v1 gains +1 for a concordant pair,
                    // -1 for a discordant pair and 0 when either side ties.
                    for (int d1 = 1; d1 <= x1; d1++)
                    {
                        if (q1[x1].ActionRank != "null")
                        {
                            if (Convert.ToInt16(q1[x1].ActionRank) - Convert.ToInt16(q1[x1 - d1].ActionRank) < 0) f1 = -1;
                            else if (Convert.ToInt16(q1[x1].ActionRank) - Convert.ToInt16(q1[x1 - d1].ActionRank) == 0) f1 = 0;
                            else if (Convert.ToInt16(q1[x1].ActionRank) - Convert.ToInt16(q1[x1 - d1].ActionRank) > 0) f1 = 1;

                            // Column cells go through Convert.ToInt16, so they must be whole
                            // numbers in the Int16 range or a FormatException or OverflowException
                            // is thrown.
                            if (Convert.ToInt16(ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items[x1].SubItems[z1].Text) - Convert.ToInt16(ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items[x1 - d1].SubItems[z1].Text) < 0) g1 = -1;
                            else if (Convert.ToInt16(ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items[x1].SubItems[z1].Text) - Convert.ToInt16(ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items[x1 - d1].SubItems[z1].Text) == 0) g1 = 0;
                            else if (Convert.ToInt16(ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items[x1].SubItems[z1].Text) - Convert.ToInt16(ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items[x1 - d1].SubItems[z1].Text) > 0) g1 = 1;
                            v1 += f1 * g1;
                        }
                    }
                    // Ties among equal cell texts in column z1 are counted with the same
                    // first-member rule, skipping partners whose reference rank is "null".
                    s1 = 1;
                    for (int a2 = x1; a2 < ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items.Count; a2++)
                        if (x1 != a2)
                            if (ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items[x1].SubItems[z1].Text == ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items[a2].SubItems[z1].Text)
                                if (q1[a2].ActionRank != "null")
                                {
                                    i1 = false;
                                    for (int h1 = 0; h1 < x1; h1++)
                                        if (ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items[x1].SubItems[z1].Text == ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items[h1].SubItems[z1].Text)
                                            i1 = true;
                                    if (!i1) s1 += 1;
                                }
                    l1 -= s1 * (s1 - 1) / 2;
                }

                // l1 uses the same m1 as the reference, so both denominators count the same set of
                // actions.
                l1 += m1 * (m1 - 1) / 2;

                // With v1 = 4, b1 = 5 and l1 = 6 the result is 4 / sqrt(30) ≈ 0.7303; an all-tied
                // ranking makes the product zero, giving NaN or infinity rather than an exception.
                c1 = v1 / Math.Sqrt(b1 * l1);
                // Rounding to four decimals before scaling turns 0.73030 into "73.03%".
                w1.SubItems.Add(string.Format("{0:0.00}", Math.Round(c1, 4) * 100) + "%");//Kendall index
                ClassForms.IndexAnalysisForm.ListKendallIndex.Items.Add(w1);
                z1++;
            }
            // The mean of every row except the first and the last replaces the last row's own
            // value; with five rows, rows 1 to 3 are averaged into row 4, and with fewer than
            // three rows it becomes 0.00%. Both formatting and parsing use the current culture, so
            // the text round trip holds.
            double m2 = 0;
            for (int x1 = 1; x1 < ClassForms.IndexAnalysisForm.ListKendallIndex.Items.Count - 1; x1++)
                m2 += Convert.ToDouble(ClassForms.IndexAnalysisForm.ListKendallIndex.Items[x1].SubItems[1].Text.Split('%')[0]) / (ClassForms.IndexAnalysisForm.ListKendallIndex.Items.Count - 2);
            ClassForms.IndexAnalysisForm.ListKendallIndex.Items[ClassForms.IndexAnalysisForm.ListKendallIndex.Items.Count - 1].SubItems[1].Text = string.Format("{0:0.00}", Math.Round(m2, 2)) + "%";
        }
        //Fix the chart criteria weights
        private void FixWeightsOfTheCriteriaChartForm()
        {
            Chart ChartBar = ClassForms.WeightsOfTheCriteriaForm.ChartBar;
            Chart ChartAction = ClassForms.WeightsOfTheCriteriaForm.ChartPie;
            // The first tab is shown each time the weights window is refilled.
            ClassForms.WeightsOfTheCriteriaForm.TabControlWei.SelectedIndex = 0;
            ChartBar.Series[0].Points.Clear();
            double[] workingDataY;
            string[] workingDataX;
            // Labels longer than 20 characters are cut to 17 plus "...", so every label stays at
            // most 20 characters.
            workingDataX = new string[MainForm.VariablesClass.CriterionName.Length];
            workingDataY = new double[MainForm.VariablesClass.CriterionName.Length];
            workingDataY = CriterionWeight;
            //Trim names
            for (int s1 = 0; s1 < MainForm.VariablesClass.CriterionName.Length; s1++)
                if (MainForm.VariablesClass.CriterionName[s1].Length > 20) workingDataX[s1] = MainForm.VariablesClass.CriterionName[s1].Substring(0, 17) + "...";
                else workingDataX[s1] = MainForm.VariablesClass.CriterionName[s1];
            // Both charts get one point per criterion, in criterion order, with the same labels
            // and weights.
            ChartBar.Series[0].Points.DataBindXY(workingDataX, workingDataY);
            ChartAction.Series[0].Points.DataBindXY(workingDataX, workingDataY);
            // z1 ends at the first largest weight; every slice equal to it is then exploded, so
            // weights 0.4, 0.2, 0.4 explode slices 0 and 2.
            int z1 = 0;
            for (int s1 = 1; s1 < ChartAction.Series[0].Points.Count; s1++)
                if (ChartAction.Series[0].Points[s1].YValues[0] > ChartAction.Series[0].Points[z1].YValues[0])
                    z1 = s1;
            for (int s1 = 0; s1 < ChartAction.Series[0].Points.Count; s1++)
                if (ChartAction.Series[0].Points[s1].YValues[0] >= ChartAction.Series[0].Points[z1].YValues[0])
                {
                    ChartAction.Series[0].Points[s1]["Exploded"] = "true";
                }

        }
        //Fix the marginal utility functions segments
        private void FixMarginalUtilityFunctionForm()
        {
            ClassForms.MarginalUtilityFunctionForm.CheckCriterion.Items.Clear();
            int s1 = MainForm.VariablesClass.CriterionName.Length;
            // Rebuilds one segment structure per criterion from the uUtilities strings; criteria
            // with no matching line keep empty arrays.
            UtilityFunctionSegmentStructureArray = new UtilityFunctionSegmentStructure[s1];
            //Get UtilityFunctionSegmentStructureArray
            for (int i2 = 0; i2 < s1; i2++)
            {
                UtilityFunctionSegmentStructureArray[i2].CriterionSegmentName = new string[0];
                UtilityFunctionSegmentStructureArray[i2].UtilityValue = new double[0];
                // A line "u{k}(name)=value" belongs to criterion k-1, and the '(' in the prefix
                // keeps "u1(" from matching "u10("; "u2(x3)=0.12345" adds segment "x3" with 0.123
                // to criterion index 1.
                for (int j2 = 0; j2 < uUtilities.Length; j2++)
                    if (uUtilities[j2].StartsWith(string.Format("u{0}(", i2 + 1)))
                    {
                        // Names and values grow by one element per match, so both arrays stay the
                        // same length and keep uUtilities order.
                        Array.Resize(ref UtilityFunctionSegmentStructureArray[i2].CriterionSegmentName, UtilityFunctionSegmentStructureArray[i2].CriterionSegmentName.Length + 1);
                        UtilityFunctionSegmentStructureArray[i2].CriterionSegmentName[UtilityFunctionSegmentStructureArray[i2].CriterionSegmentName.Length - 1] = uUtilities[j2].Split('=')[0].Split('(')[1].Split(')')[0];
                        Array.Resize(ref UtilityFunctionSegmentStructureArray[i2].UtilityValue, UtilityFunctionSegmentStructureArray[i2].UtilityValue.Length + 1);
                        UtilityFunctionSegmentStructureArray[i2].UtilityValue[UtilityFunctionSegmentStructureArray[i2].UtilityValue.Length - 1] = Math.Round(Convert.ToDouble(uUtilities[j2].Split('=')[1]), 3);
                    }
            }
            ClassForms.MarginalUtilityFunctionForm.UtilityFunctionSegmentStructureArray = UtilityFunctionSegmentStructureArray;
            for (int i2 = 0; i2 < s1; i2++)
                ClassForms.MarginalUtilityFunctionForm.CheckCriterion.Items.Add(MainForm.VariablesClass.CriterionName[i2]);
            // Selecting index 0 requires at least one criterion, otherwise it throws.
            ClassForms.MarginalUtilityFunctionForm.CheckCriterion.SelectedIndex = 0;
        }

        //Fix the variance graph (results form)
        private void FixVarianceActionGraphForm()
        {
            ClassForms.VarianceActionGraphForm.ChartWeightsRange.Series[0].Points.Clear();
            // z1 accumulates segment counts, so after adding criterion i2 it indexes that
            // criterion's last segment column, with column 0 held by the row label; segments 3 and
            // 2 give columns 3 and 5.
            int z1 = 0;
            for (int i2 = 0; i2 < MainForm.CriteriaThreshold.Length; i2++)
            {
                double max = 0, min = Double.MaxValue, val = 0;
                int he = MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i2];
                z1 += he;
                // Only rows between the first and the last are scanned. max starts at 0, so
                // all-negative values leave it at 0, and min stays Double.MaxValue when there are
                // no middle rows.
                for (int j2 = 1; j2 < ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Count - 1; j2++)
                {
                    double value = Convert.ToDouble(ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[j2].SubItems[z1 - 1 + 1].Text);
                    if (value > max) max = value;
                    if (value < min) min = value;
                }
                val = Convert.ToDouble(ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Count - 1].SubItems[z1 - 1 + 1].Text);
                // Each point carries four y values in this order: max, min, -1 and the last-row
                // value rounded to three places.
                ClassForms.VarianceActionGraphForm.ChartWeightsRange.Series[0].Points.AddXY(MainForm.VariablesClass.CriterionName[i2],
                    max, min, -1, Math.Round(val, 3));
            }
            ClassForms.VarianceActionGraphForm.ChartUtilitiesRange.Series[0].Points.Clear();
            // The same range is taken per uUtilities entry from column i2+1, labelled with the
            // text before '='.
            for (int i2 = 0; i2 < uUtilities.Length; i2++)
            {
                double max = 0, min = Double.MaxValue, val = 0;
                for (int j2 = 1; j2 < ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Count - 1; j2++)
                {
                    double value = Convert.ToDouble(ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[j2].SubItems[i2 + 1].Text);
                    if (value > max) max = value;
                    if (value < min) min = value;
                }
                val = Convert.ToDouble(ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Count - 1].SubItems[i2 + 1].Text);
                ClassForms.VarianceActionGraphForm.ChartUtilitiesRange.Series[0].Points.AddXY(uUtilities[i2].Split('=')[0], max, min, -1, Math.Round(val, 3));
            }
        }

        //Fix the data comparison form
        private void FixDataComparison()
        {
            ClassForms.DataComparisonForm.CheckCriterion.Items.Clear();
            ClassForms.DataComparisonForm.CheckAction1.Items.Clear();
            ClassForms.DataComparisonForm.CheckAction2.Items.Clear();
            foreach (string criterion in MainForm.VariablesClass.CriterionName)
                ClassForms.DataComparisonForm.CheckCriterion.Items.Add(criterion);
            foreach (ListViewItem action in ClassForms.DecisionModelStochasticUtaForm.ListReferenceActions.Items)
            {
                // SubItems[1] of each reference action row is the shown name; both action boxes
                // get the same list.
                ClassForms.DataComparisonForm.CheckAction1.Items.Add(action.SubItems[1].Text);
                ClassForms.DataComparisonForm.CheckAction2.Items.Add(action.SubItems[1].Text);
            }
            // The comparison restarts at participant 1: its data is element CurrentDataComparison
            // - 1 = 0 of ActionFinalStructureArrayArray, and the label reads "1/N".
            MainForm.CurrentDataComparison = 1;
            MainForm.VariablesClass.ActionFinalStructureArray = (ActionFinalStructure[])ClassForms.ListOfActionsForm.ActionFinalStructureArrayArray.GetValue(MainForm.CurrentDataComparison - 1);
            ClassForms.DataComparisonForm.LabelParticipants.Text = MainForm.CurrentDataComparison + "/" + MainForm.NumberOfParticipants;
            // Setting index 0 requires each box to have at least one item, otherwise it throws.
            ClassForms.DataComparisonForm.CheckCriterion.SelectedIndex = 0;
            ClassForms.DataComparisonForm.CheckAction1.SelectedIndex = 0;
            ClassForms.DataComparisonForm.CheckAction2.SelectedIndex = 0;

            ClassForms.DataComparisonForm.CheckAct1Marg.Items.Clear();
            ClassForms.DataComparisonForm.CheckAct2Marg.Items.Clear();
            foreach (ListViewItem action in ClassForms.DecisionModelStochasticUtaForm.ListReferenceActions.Items)
            {
                ClassForms.DataComparisonForm.CheckAct1Marg.Items.Add(action.SubItems[1].Text);
                ClassForms.DataComparisonForm.CheckAct2Marg.Items.Add(action.SubItems[1].Text);
            }
            ClassForms.DataComparisonForm.CheckAct1Marg.SelectedIndex = 0;
            ClassForms.DataComparisonForm.CheckAct2Marg.SelectedIndex = 0;
        }

    }
}
