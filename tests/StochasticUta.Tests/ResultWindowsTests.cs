/*
 * Drives the result windows of a solved project and reads them back as text to compare with
 * expected values. Solved runs the wizard through StochasticUtaTests.Project, ranks each
 * participant and presses the ranking step's Next, so every test starts from a fresh solve.
 * Windows are opened through menu items, toolbar buttons or buttons on the decision model form,
 * all reached through ClassForms. Rows and Points flatten list rows and chart points into
 * space-separated strings so one string comparison checks a whole row. SaveResults drives the save
 * dialog of whichever window is active.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace StochasticUta.Tests
{
    public class ResultWindowsTests
    {
        /// <summary>
        /// StochasticUtaTests.Project() solved with the algorithm selection's default options
        /// (post-solve with Maximum UTA) and the given participants' rankings (default A > B > C). The solve gives the rows Optimal,
        /// max_b[1] (all weight on c1), max_b[2] (all on c2) and their Average.
        /// </summary>
        static FrmMain Solved(params string[][] rankings)
        {
            // An empty argument list means one participant ranking A > B > C; otherwise the number
            // of rankings sets the number of participants.
            rankings = rankings.Length > 0 ? rankings : new[] { new[] { "A", "B", "C" } };
            FrmMain main = StochasticUtaTests.Project(rankings.Length);
            // The algorithm selection's Next, with its options left as they are, leads to the
            // ranking step.
            ClassForms.AlgorithmSelectionForm.ButtonNext.PerformClick();
            FrmRankingProcedureStochasticUta ranking = ClassForms.RankingProcedureStochasticUtaForm;
            for (int p = 0; p < rankings.Length; p++)
            {
                // The first participant is already on screen, so only later participants need
                // ButtonNextParticipant first; ranking p therefore lands on participant p.
                if (p > 0) ranking.ButtonNextParticipant.PerformClick();
                StochasticUtaTests.Rank(rankings[p]);
            }
            // Next on the ranking step runs the solve and fills the result windows read by the
            // tests.
            ranking.ButtonNext.PerformClick();
            return main;
        }

        static string[] Rows(ListView list)
        {
            // SubItems[0] is the item's own text, so each row starts with its label, e.g. "Average
            // 0.500 0 0.500 0 …".
            return list.Items.Cast<ListViewItem>().Select(item => string.Join(" ", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(value => value.Text))).ToArray();
        }

        static string[] Points(Series series)
        {
            // The axis label is followed by every Y value, e.g. "c1 1 0 -1 0.5" for a point with
            // four Y values.
            return series.Points.Select(point => point.AxisLabel + " " + string.Join(" ", point.YValues)).ToArray();
        }

        static void Click(string button)
        {
            // DoEvents lets the messages queued by the click run before the caller asserts on the
            // windows.
            App.Get<Button>(ClassForms.DecisionModelStochasticUtaForm, button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Save results with the active window, answering its save dialog with path.
        /// </summary>
        static void SaveResults(FrmMain main, string path)
        {
            // The second callback gets the form that comes up and picks path on the file dialog it
            // holds under "owner", so no dialog waits for a user.
            App.Answer(() => main.MenuSaveResults.PerformClick(), form => App.Pick((FileDialog)App.Get<CommonDialog>(form, "owner"), path));
        }

        [Fact]
        public void ToolButtonsShowTheWindowsOfTheirMenuItems()
        {
            FrmMain main = Solved();
            // Each entry pairs a toolbar button with the menu item and the MDI child window that
            // both should bring up.
            var pairs = new (ToolStripButton tool, ToolStripMenuItem menu, Form form)[]
            {
                (main.ToolResultsForm, main.MenuRes, ClassForms.ResultsForm),
                (main.ToolCrWeights, main.MenuCrWeights, ClassForms.WeightsOfTheCriteriaForm),
                (main.ToolUtaRank, main.MenuValuesOfTheActions, ClassForms.UtilitiesOfTheActionsForm),
                (main.ToolUtilities, main.MenuUtilities, ClassForms.MarginalUtilityFunctionForm),
                (main.ToolVariance, main.MenuDeviation, ClassForms.VarianceActionGraphForm),
                (main.ToolDataComparison, main.MenuDataComparison, ClassForms.DataComparisonForm),
            };
            foreach (var pair in pairs)
            {
                Assert.True(pair.tool.Enabled && pair.menu.Enabled, pair.menu.Name);
                pair.tool.PerformClick();
                Assert.Same(pair.form, main.ActiveMdiChild);
                // After Close the window is hidden; the menu click that follows shows that a
                // closed window can still be brought back.
                pair.form.Close();
                Assert.False(pair.form.Visible);
                pair.menu.PerformClick();
                Assert.Same(pair.form, main.ActiveMdiChild);
            }
        }

        [Fact]
        public void ResultsShowTheLpRowsAndTheSolvingText()
        {
            FrmMain main = Solved();
            main.MenuRes.PerformClick();

            FrmResultsForm results = ClassForms.ResultsForm;
            Assert.True(results.Visible);
            Assert.Equal(new[] { "Solution", "w11", "w12", "w21", "w22", "s1p", "s1n", "s2p", "s2n", "s3p", "s3n" }, results.ListResults.Columns.Cast<ColumnHeader>().Select(column => column.Text));
            string[] rows = Rows(results.ListResults);
            // Four solutions: the optimum, one post-solve row per criterion, and their mean.
            Assert.Equal(new[] { "Optimal", "max_b[1]", "max_b[2]", "Average" }, rows.Select(row => row.Split(' ')[0]));
            // max_b[2] puts all weight on c2, so w11 is 0 and w21 is 1.000.
            Assert.StartsWith("max_b[2] 0 0 1.000 0 ", rows[2]);
            // Average is the mean of the two post-solve rows: w11 = (1 + 0) / 2 = 0.5 and w21 = (0
            // + 1) / 2 = 0.5.
            Assert.StartsWith("Average 0.500 0 0.500 0 ", rows[3]);
            // The default near-optimal threshold is 1 %.
            Assert.StartsWith("Near Optimal Solution Threshold (%): 1.00", results.TextProcessOfResolution.Text);
        }

        [Fact]
        public void WeightsChartBothShowTheAverageSolutionsWeights()
        {
            FrmMain main = Solved();
            main.MenuCrWeights.PerformClick();

            FrmWeightsOfTheCriteria weights = ClassForms.WeightsOfTheCriteriaForm;
            Assert.True(weights.Visible);
            foreach (Chart chart in new[] { weights.ChartPie, weights.ChartBar })
            {
                Assert.Equal(new[] { "c1", "c2" }, chart.Series[0].Points.Select(point => point.AxisLabel));
                Assert.All(chart.Series[0].Points, point => Assert.Equal(50, point.YValues[0], 0));
                // Each criterion shows 50 because the Average solution splits the weight 0.5 and
                // 0.5, drawn as percentages that add up to 100.
                Assert.Equal(100, chart.Series[0].Points.Sum(point => point.YValues[0]), 6);
            }
        }

        [Fact]
        public void ValuesOfTheActionsShowEachSolutionsGlobalUtilities()
        {
            FrmMain main = Solved();
            main.MenuValuesOfTheActions.PerformClick();

            FrmUtilitiesOfTheActions values = ClassForms.UtilitiesOfTheActionsForm;
            Assert.True(values.Visible);
            Assert.Equal(new[] { "A 1.000", "B 0.750", "C 0.300", "D 0.650" }, Rows(values.ListActionsRank));
            // Columns are Optimal, max_b[1], max_b[2] and Average; B's Average is (0.800 + 0.700)
            // / 2 = 0.750, and D's is (0.500 + 0.800) / 2 = 0.650.
            Assert.Equal(new[] { "A 1.000 1.000 1.000 1.000", "B 0.800 0.800 0.700 0.750", "C 0.200 0.200 0.400 0.300", "D 0.500 0.500 0.800 0.650" }, Rows(values.ListActionGlobalUtilitysData));
            // D is not ranked, so it takes the lowest rank.
            Assert.Equal(new[] { "A 1 1 1 1", "B 2 2 2 2", "C 3 3 3 3", "D 3 3 3 3" }, Rows(values.ListActionGlobalUtilitysDataRank));
        }

        [Fact]
        public void ValuesOfTheActionsNameTheUtilitiesOfTheMeanRanking()
        {
            // Mean ranks B 1.5, A 2, C 2.5, while the ranking step last showed B, C, A.
            FrmMain main = Solved(new[] { "A", "B", "C" }, new[] { "B", "C", "A" });
            main.MenuValuesOfTheActions.PerformClick();

            // Maps each action to the utility that the problem-solving list shows for the
            // consensus solve.
            var solved = ClassForms.ProblemSolvingStochasticUtaForm.ListActions.Items.Cast<ListViewItem>().ToDictionary(item => item.Text, item => item.SubItems[1].Text);
            // Both sides are sorted by action name, so the check covers the names and values but
            // not the order of the rows.
            Assert.Equal(solved.OrderBy(action => action.Key).Select(action => action.Key + " " + action.Value), Rows(ClassForms.UtilitiesOfTheActionsForm.ListActionsRank).OrderBy(row => row));
        }

        [Fact]
        public void MarginalUtilitiesShowTheListsAndThePickedCriterionsFunction()
        {
            FrmMain main = Solved();
            main.MenuUtilities.PerformClick();

            FrmMarginalUtilityFunction utilities = ClassForms.MarginalUtilityFunctionForm;
            Assert.True(utilities.Visible);
            // Six columns per row, u1 then u2 over three segments; under max_b[1] c1 already
            // reaches utility 1 at its second segment.
            Assert.Equal(new[] { "Optimal 0 1.000 1.000 0 0 0", "max_b[1] 0 1.000 1.000 0 0 0", "max_b[2] 0 0 0 0 1.000 1.000", "Average 0 0.500 0.500 0 0.500 0.500" }, Rows(utilities.ListUtilities));
            Assert.Equal("max_b[2] 0.000 0.000 0.000 0.000 1.000 1.000", Rows(utilities.ListUtilitiesNormal)[2]);
            Chart function = App.Get<Chart>(utilities, "ChartUtility");
            Assert.Equal(new[] { "c1", "c2" }, utilities.CheckCriterion.Items.Cast<string>());
            // With c1 picked, the function chart shows the Average row's c1 values 0, 0.5, 0.5.
            Assert.Equal(new[] { "sg1 0", "sg2 0.5", "sg3 0.5" }, Points(function.Series[0]));
            utilities.CheckCriterion.SelectedIndex = 1;
            // Picking c2 redraws the chart from the second entry of the utility function array.
            Assert.Equal(utilities.UtilityFunctionSegmentStructureArray[1].UtilityValue, function.Series[0].Points.Select(point => point.YValues[0]));
        }

        [Fact]
        public void DeviationShowsTheRangesOfThePostSolveSolutions()
        {
            FrmMain main = Solved();
            main.MenuDeviation.PerformClick();

            FrmVarianceActionGraph deviation = ClassForms.VarianceActionGraphForm;
            Assert.True(deviation.Visible);
            // Highest, lowest, -1, the average solution's value.
            Assert.Equal(new[] { "c1 1 0 -1 0.5", "c2 1 0 -1 0.5" }, Points(deviation.ChartWeightsRange.Series[0]));
            // Every sg1 has 0 as both its highest and its lowest value because the first segment's
            // utility is 0 in all solutions.
            Assert.Equal(new[] { "u1(sg1) 0 0 -1 0", "u1(sg2) 1 0 -1 0.5", "u1(sg3) 1 0 -1 0.5", "u2(sg1) 0 0 -1 0", "u2(sg2) 1 0 -1 0.5", "u2(sg3) 1 0 -1 0.5" }, Points(deviation.ChartUtilitiesRange.Series[0]));
        }

        [Fact]
        public void DataComparisonComparesTwoActionsPerCriterionAndParticipant()
        {
            // Two participants with the same ranking, so the window has a second participant to
            // page to.
            FrmMain main = Solved(new[] { "A", "B", "C" }, new[] { "A", "B", "C" });
            main.MenuDataComparison.PerformClick();

            FrmDataComparison comparison = ClassForms.DataComparisonForm;
            Assert.True(comparison.Visible);
            Assert.Equal("1/2", comparison.LabelParticipants.Text);
            comparison.CheckAction2.SelectedIndex = 1;
            // Series 0 is A's c1 distribution, the first entry of A's row.
            Assert.Equal(new[] { "sg1 0", "sg2 0.2", "sg3 0.8" }, Points(comparison.ChartDistribution.Series[0]));
            // Series 1 is B's c1 distribution, the first entry of B's row.
            Assert.Equal(new[] { "sg1 0.2", "sg2 0.6", "sg3 0.2" }, Points(comparison.ChartDistribution.Series[1]));
            // Participant 2 holds the next action's values: B's are C's.
            comparison.ButtonNextParticipant.PerformClick();
            Assert.Equal("2/2", comparison.LabelParticipants.Text);
            Assert.Equal(new[] { "sg1 0.8", "sg2 0.2", "sg3 0" }, Points(comparison.ChartDistribution.Series[1]));

            // The marginal utilities of A and B on the consensus values: their contributions in
            // the profile of the preference model.
            comparison.CheckAct2Marg.SelectedIndex = 1;
            var contributions = ClassForms.ProfileOfThePreferenceModelForm.ChartMarginalC.Series;
            // For each contribution series in the profile, gives "series name, value at the
            // action's point" in the same form as Points.
            Func<string, string[]> Of = action => contributions.Select(series => series.Name + " " + series.Points.First(point => point.AxisLabel == action).YValues[0]).ToArray();
            Assert.Equal(Of("A"), Points(comparison.ChartMarginal.Series[0]));
            Assert.Equal(Of("B"), Points(comparison.ChartMarginal.Series[1]));
        }

        [Fact]
        public void IndexAnalysisButtonShowsAndHidesTheIndexes()
        {
            Solved();
            Click("ButtonIndexAnalysis");

            FrmIndexAnalysis indexes = ClassForms.IndexAnalysisForm;
            Assert.True(indexes.Visible);
            // Both criteria get 50 and their mean is 50.
            Assert.Equal(new[] { "ASI_b[1] 50", "ASI_b[2] 50" }, Points(indexes.ChartCol.Series[0]));
            Assert.Equal(new[] { "Average 50" }, Points(indexes.ChartCol.Series[1]));
            // Every solution reproduces the reference ranking, so each Spearman value is 100 %.
            Assert.Equal(new[] { "Optimal 100.00%", "max_b[1] 100.00%", "max_b[2] 100.00%", "Average 100.00%" }, Rows(indexes.lvSpearman));
            Assert.Equal(Rows(indexes.lvSpearman), Rows(indexes.ListKendallIndex));
            // A second click on the same button hides the index window again.
            Click("ButtonIndexAnalysis");
            Assert.False(indexes.Visible);
        }

        [Fact]
        public void IndexAnalysisGivesACriterionOfOneIncrementFullStability()
        {
            // c2 over 0..10 in three segments with its best value 5: the distances 5, 0, 5 leave
            // two breakpoints, one increment.
            StochasticUtaTests.Project(continuous: true, best: "5");
            ClassForms.AlgorithmSelectionForm.ButtonNext.PerformClick();
            StochasticUtaTests.Rank("A", "B", "C");
            ClassForms.RankingProcedureStochasticUtaForm.ButtonNext.PerformClick();
            Click("ButtonIndexAnalysis");
            // The second point belongs to c2.
            Assert.Equal("ASI_b[2] 100", Points(ClassForms.IndexAnalysisForm.ChartCol.Series[0])[1]);
        }

        [Fact]
        public void ProfileShowsTheModelOfTheReferenceActionsAndExtrapolatesTheOthers()
        {
            Solved();
            Click("ButtonProfileOfThePreferenceModel");

            FrmProfileOfThePreferenceModel profile = ClassForms.ProfileOfThePreferenceModelForm;
            Assert.True(profile.Visible);
            // Rank against global utility.
            Assert.Equal(new[] { "0.3 3", "0.75 2", "1 1" }, profile.ChartRegression.Series[1].Points.Select(point => point.XValue + " " + point.YValues[0]));
            Assert.Equal(new[] { "A", "B", "C" }, profile.CheckRefAction.Items.Cast<string>());
            profile.CheckRefAction.SelectedIndex = 1;
            // The reference action is B, and its contributions add up to its global utility: 0.4 +
            // 0.35 = 0.75.
            Assert.Equal(new[] { "c1 0.4", "c2 0.35" }, Points(profile.ChartMarginalA.Series[0]));
            Assert.Equal(new[] { "A 0.5", "B 0.533", "C 0.333" }, Points(profile.ChartMarginalB.Series[0]));
            // B's 0.35 here matches its c2 contribution in ChartMarginalA.
            Assert.Equal(new[] { "A 0.5", "B 0.35", "C 0.2" }, Points(profile.ChartMarginalC.Series[1]));
            // D is the only action left unranked, and it is drawn at its global utility of 0.65.
            Assert.Equal(new[] { "D 0.65" }, Points(profile.ChartExtrapolation.Series[0]));
            App.Get<TabControl>(profile, "TabControlProfile").SelectedIndex = 4;
            // With an action to extrapolate, the message label stays hidden on the fifth tab.
            Assert.False(profile.LabelMess.Visible);

            // D ranked too: nothing is left to extrapolate.
            ClassForms.DecisionModelStochasticUtaForm.ButtonPrevious.PerformClick();
            StochasticUtaTests.Rank("D");
            ClassForms.RankingProcedureStochasticUtaForm.ButtonNext.PerformClick();
            // The profile window is refilled by the new solve without being opened again.
            Assert.Empty(profile.ChartExtrapolation.Series[0].Points);
            Assert.True(profile.LabelMess.Visible);
        }

        [Fact]
        public void SaveResultsWritesTheActiveWindowsFile()
        {
            FrmMain main = Solved();
            // A fresh directory, so the final listing sees only the files written here.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);

            main.MenuRes.PerformClick();
            SaveResults(main, Path.Combine(dir, "results.xls"));
            Assert.StartsWith("Solution\tw11\tw12\tw21\tw22\t", File.ReadAllText(Path.Combine(dir, "results.xls")));
            main.MenuValuesOfTheActions.PerformClick();
            SaveResults(main, Path.Combine(dir, "values.xls"));
            Assert.Equal("B\t0.800\t0.800\t0.700\t0.750\t", File.ReadAllLines(Path.Combine(dir, "values.xls"))[2]);
            main.MenuCrWeights.PerformClick();
            SaveResults(main, Path.Combine(dir, "weights.jpg"));
            main.MenuDataComparison.PerformClick();
            SaveResults(main, Path.Combine(dir, "comparison.jpg"));
            Click("ButtonIndexAnalysis");
            ClassForms.IndexAnalysisForm.TabControlIndexes.SelectedIndex = 2;
            SaveResults(main, Path.Combine(dir, "kendall.xls"));
            Assert.Equal("Average\t100.00%\t", File.ReadAllLines(Path.Combine(dir, "kendall.xls"))[4]);
            // The marginal utilities have no export of their own.
            main.MenuUtilities.PerformClick();
            SaveResults(main, Path.Combine(dir, "utilities.xls"));

            // The comparison window writes two images whose names are built from comparison.jpg,
            // and no file under that exact name; utilities.xls is absent.
            Assert.Equal(new[] { "comparison_marginalA.jpg", "comparison_regression.jpg", "kendall.xls", "results.xls", "values.xls", "weights.jpg" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(name => name, StringComparer.Ordinal));
            // Every JPEG file begins with the bytes FF D8.
            Assert.All(Directory.GetFiles(dir, "*.jpg"), file => Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(file).Take(2)));
            Directory.Delete(dir, true);
        }
    }
}
