/*
 * Drives the application's forms end to end, with xUnit, through the UTA GMS and extreme-ranking
 * paths on a project built by the shared StochasticUtaTests helpers. Each test picks an algorithm,
 * enters or loads a reference ranking, then checks the decision-model form, the relations shown by
 * the analysis window, and the pages it leads to. Relations reads one row of that analysis window
 * and is used by the first two tests. Control moves between forms by clicking buttons or raising
 * handlers through App, in the order a user would.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace StochasticUta.Tests
{
    public class UtaGmsTests
    {
        /// <summary>
        /// The analysis window's row for max[U(a)-U(b)]: its relation cells a, N, b, a, P, b.
        /// </summary>
        static string Relations(string a, string b)
        {
            // First throws if no row has this exact text, so a missing pair fails the test here.
            ListViewItem row = ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items.Cast<ListViewItem>().First(item => item.Text == "max[U(" + a + ")-U(" + b + ")]");
            // Skip(2) drops the row's own text and the cell after it, so only the relation cells
            // are joined.
            return string.Join(" ", row.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(2).Select(cell => cell.Text));
        }

        [Fact]
        public void UtaGmsShowsTheNecessaryRelationsAndRanksTheActions()
        {
            FrmMain main = StochasticUtaTests.Project();
            FrmAlgorithmSelection selection = ClassForms.AlgorithmSelectionForm;
            // For this project, UTA GMS and extreme ranking are offered and SMAA is hidden.
            Assert.True(selection.RadioUtaGms.Visible && selection.RadioExtremeRanking.Visible && !selection.RadioSmaa.Visible);
            selection.RadioUtaGms.Checked = true;
            selection.ButtonNext.PerformClick();
            StochasticUtaTests.Rank("A", "B", "C");
            ClassForms.RankingProcedureStochasticUtaForm.ButtonNext.PerformClick();

            FrmDecisionModelUtaGms model = ClassForms.DecisionModelUtaGmsForm;
            Assert.True(model.Visible && !ClassForms.DecisionModelStochasticUtaForm.Visible);
            Assert.StartsWith("NEW SOLUTION HAS BEEN FOUND AT", model.ButtonSolved.Text);
            // After a solve, every one of these result menus must be enabled.
            Assert.True(main.MenuRes.Enabled && main.MenuCrWeights.Enabled && main.MenuUtilities.Enabled && main.MenuValuesOfTheActions.Enabled && main.MenuDataComparison.Enabled && main.MenuRobustness.Enabled);
            // Each solve row ends with its objective, after the header's cells; the Average row
            // ends with their mean.
            ListView results = ClassForms.ResultsForm.ListResults;
            // Index Columns.Count is one past the header's cells, which is where each row keeps
            // its objective.
            double[] objectives = results.Items.Cast<ListViewItem>().Select(row => Convert.ToDouble(row.SubItems[results.Columns.Count].Text)).ToArray();
            // The last row is the Average row, so it must equal the mean of the other rows rounded
            // to 3 places, e.g. 0.1 and 0.2 give 0.150.
            Assert.Equal(Math.Round(objectives.Take(objectives.Length - 1).Average(), 3), objectives.Last());
            App.Raise(model, "ButtonUtaGms_Click");
            Assert.True(ClassForms.UtaGmsAnalysisForm.Visible);
            Assert.Equal("A ≻ N B A ≻ P B", Relations("A", "B"));
            App.Raise(model, "ButtonClassificationOnTheWeights_Click");
            Assert.Equal(new[] { "c1", "c2" }, ClassForms.ClassificationOnTheWeightsForm.TabControlClassificationOnTheWeights.TabPages.Cast<TabPage>().Select(page => page.Text));

            model.ButtonNext.PerformClick();
            FrmProblemSolving solving = ClassForms.ProblemSolvingUtaGmsForm;
            Assert.True(solving.Visible && !model.Visible);
            // Actions are listed by value from high to low, and D, which was not in the reference
            // ranking, falls between B and C.
            Assert.Equal(new[] { "A 0.933", "B 0.567", "D 0.433", "C 0.200" }, solving.ListActions.Items.Cast<ListViewItem>().Select(item => item.Text + " " + item.SubItems[1].Text));
            solving.ButtonPrevious.PerformClick();
            Assert.True(model.Visible && !solving.Visible);
        }

        [Fact]
        public void ExtremeRankingSolvesATieInTheLastRankedPair()
        {
            StochasticUtaTests.Project();
            ClassForms.AlgorithmSelectionForm.RadioExtremeRanking.Checked = true;
            ClassForms.AlgorithmSelectionForm.ButtonNext.PerformClick();
            FrmRankingProcedureStochasticUta ranking = ClassForms.RankingProcedureStochasticUtaForm;
            // The GUID name keeps this file from clashing with other files in the temp folder.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ref");
            // D and C share rank 003, so the last two ranked actions tie.
            File.WriteAllLines(path, new[] { "tie, 1", "4", "001, A", "002, B", "003, D", "003, C" });
            App.Answer(() => ranking.ButtonLoadRanking.PerformClick(), form => App.Pick(ranking.OpenRankingDialog, path));
            // The file is deleted only after the load click has read it.
            File.Delete(path);

            // Null means Next shows no message box, so the tie is accepted.
            Assert.Null(App.Message(() => ranking.ButtonNext.PerformClick()));
            Assert.StartsWith("NEW SOLUTION HAS BEEN FOUND AT", ClassForms.DecisionModelUtaGmsForm.ButtonSolved.Text);
            // The tied pair must be indifferent under both the N and the P relation.
            Assert.Equal("D ~ N C D ~ P C", Relations("D", "C"));
            Assert.Equal("B ≻ N D B ≻ P D", Relations("B", "D"));
        }

        [Fact]
        public void DecisionModelWalksParticipantsAndSteps()
        {
            // The project is built with 2 as its argument, and the model later shows 2
            // participants.
            FrmMain main = StochasticUtaTests.Project(2);
            ClassForms.AlgorithmSelectionForm.RadioUtaGms.Checked = true;
            ClassForms.AlgorithmSelectionForm.ButtonNext.PerformClick();
            FrmRankingProcedureStochasticUta ranking = ClassForms.RankingProcedureStochasticUtaForm;
            StochasticUtaTests.Rank("A", "B", "C");
            ranking.ButtonNextParticipant.PerformClick();
            StochasticUtaTests.Rank("B", "A", "C");
            ranking.ButtonNext.PerformClick();

            FrmDecisionModelUtaGms model = ClassForms.DecisionModelUtaGmsForm;
            // The model opens on the last participant entered.
            Assert.Equal("2/2", model.LabelParticipants.Text);
            model.ButtonPrevParticipant.PerformClick();
            Assert.Equal("1/2", model.LabelParticipants.Text);
            Assert.Equal(new[] { "001 A", "002 B", "003 C" }, model.ListReferenceActions.Items.Cast<ListViewItem>().Select(item => item.Text + " " + item.SubItems[1].Text));
            // Selects B, the second reference action, before the double-click opens its graph.
            model.ListReferenceActions.Items[1].Selected = true;
            App.Raise(model, "ListReferenceActions_DoubleClick");
            // Single fails unless exactly one graph form is owned by the main form.
            FrmActionGraph graph = main.OwnedForms.OfType<FrmActionGraph>().Single();
            ClassSolverVariables.ActionFinalStructure shown = graph.ActionFinalStructure;
            Assert.Equal("dsc [0.2;0.6;0.2]", shown.FinalSegmentProbabilityWithSegments[0]);
            graph.Close();

            model.ButtonPrevious.PerformClick();
            Assert.True(ranking.Visible && !model.Visible);
            ranking.ButtonNext.PerformClick();
            // Reset asks for confirmation, and answering Yes returns to the list of criteria.
            App.Answer(() => App.Raise(model, "ButtonReset_Click"), form => form.DialogResult = DialogResult.Yes);
            Assert.True(ClassForms.ListOfCriteriaForm.Visible);
        }
    }
}
