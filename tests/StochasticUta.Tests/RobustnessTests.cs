using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace StochasticUta.Tests
{
    public class RobustnessTests
    {
        /// <summary>
        /// A, B, C, D wholly on the best or worst segment of c1 and c2: (best, best), (best, worst),
        /// (worst, best), (worst, worst), so the marginal differences do not hang on the solve.
        /// </summary>
        static readonly string[][] Values =
        {
            new[] { "dsc [0;0;1]", "dsc [0;0;1]" },
            new[] { "dsc [0;0;1]", "dsc [1;0;0]" },
            new[] { "dsc [1;0;0]", "dsc [0;0;1]" },
            new[] { "dsc [1;0;0]", "dsc [1;0;0]" },
        };

        /// <summary>
        /// From the program's start: the ranking solved, then Robustness, Criteria Priorities and
        /// Initial.
        /// </summary>
        static FrmPriorities Initial(params string[] order)
        {
            FrmMain main = StochasticUtaTests.Project(values: Values);
            ClassForms.AlgorithmSelectionForm.ButtonNext.PerformClick();
            StochasticUtaTests.Rank(order);
            ClassForms.RankingProcedureStochasticUtaForm.ButtonNext.PerformClick();
            main.ToolRobustness.PerformClick();
            App.Get<Button>(main.MdiChildren.OfType<FrmRobustnessAnalysis>().Single(), "ButtonCriteriaPriorities").PerformClick();
            FrmPriorities priorities = ClassForms.PrioritiesForm;
            Assert.True(priorities.Visible);
            App.Get<Button>(priorities, "BtnLoad").PerformClick();
            return priorities;
        }

        /// <summary>
        /// Each criterion's columns: min, mean, max, then the same after the priorities.
        /// </summary>
        static double[][] Ranges(FrmPriorities priorities)
        {
            return App.Get<ListView>(priorities, "LsVCriteria").Items.Cast<ListViewItem>().Select(item => Enumerable.Range(1, 6).Select(i => Convert.ToDouble(item.SubItems[i].Text)).ToArray()).ToArray();
        }

        [Fact]
        public void RankingFixesTheInitialRangesAndTheIndex()
        {
            // A > B > C > D holds with the weights 0.7, 0.3 and needs c1 above c2 (B > C).
            FrmPriorities priorities = Initial("A", "B", "C", "D");

            double[][] ranges = Ranges(priorities);
            Assert.InRange(0.7, ranges[0][0], ranges[0][2]);
            Assert.InRange(0.3, ranges[1][0], ranges[1][2]);
            Assert.True(ranges[0][0] > 0.5 && ranges[1][2] < 0.5);
            Assert.Equal("N.A.", App.Get<ListView>(priorities, "LsvCompare").Items[0].SubItems[3].Text);
            // Both criteria spread alike over the vertices (0.99, 0.01) and (0.505, 0.495).
            Assert.Equal("0.5149", App.Get<Label>(priorities, "LblIndexvalue").Text);
        }

        [Fact]
        public void PriorityNarrowsTheRangesAndSavesOneVertexALine()
        {
            // A > B > D leaves both weights free between 0.01 and 0.99.
            FrmPriorities priorities = Initial("A", "B", "D");
            double[][] ranges = Ranges(priorities);
            Assert.Equal(new[] { 0.0099, 0.9901, 0.0099, 0.9901 }, new[] { ranges[0][0], ranges[0][2], ranges[1][0], ranges[1][2] });
            Assert.Equal("  ", App.Get<ListView>(priorities, "LsvCompare").Items[0].SubItems[3].Text);

            App.Get<RadioButton>(priorities, "RdbPref").Checked = true;
            App.Get<ComboBox>(priorities, "CmbThreshold").SelectedItem = "0.2";
            App.Get<Button>(priorities, "BtnAcceptSolve").PerformClick();

            ranges = Ranges(priorities);
            Assert.Equal(new[] { 0.6, 0.9901, 0.0099, 0.4 }, new[] { ranges[0][3], ranges[0][5], ranges[1][3], ranges[1][5] }.Select(value => Math.Round(value, 4)));
            Assert.Equal(" P ", App.Get<ListView>(priorities, "LsvCompare").Items[0].SubItems[3].Text);

            SaveFileDialog dialog = App.Get<SaveFileDialog>(priorities, "SFdialF2");
            // An empty folder: mono's file dialog deadlocks when it is closed while it draws
            // thumbnails of the pictures in the folder it shows.
            dialog.InitialDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            string path = Path.Combine(dialog.InitialDirectory, "vertices");
            App.Answer(() => App.Get<Button>(priorities, "BtnSave").PerformClick(), form => App.Pick(dialog, path));
            string[] lines = File.ReadAllLines(path);
            Assert.Equal(new[] { "0", "1", "2", "3" }, lines.Where((line, i) => i % 2 == 0));
            Assert.All(lines.Where((line, i) => i % 2 == 1), line => Assert.Equal(1, line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Sum(Convert.ToDouble), 6));
            Directory.Delete(dialog.InitialDirectory, true);
        }

        [Theory]
        [InlineData("ButtonSpaceTomography", "SimulationForm")]
        [InlineData("ButtonCriteriaCompression", "CompressionForm")]
        [InlineData("ButtonCriteriaPriorities", "PrioritiesForm")]
        public void RobustnessButtonsToggleTheirWindow(string button, string window)
        {
            FrmMain main = StochasticUtaTests.Solved();
            Form form = (Form)typeof(ClassForms).GetField(window).GetValue(null);
            foreach (bool visible in new[] { true, false })
            {
                main.MenuRobustness.PerformClick();
                FrmRobustnessAnalysis robustness = main.MdiChildren.OfType<FrmRobustnessAnalysis>().Single();
                App.Get<Button>(robustness, button).PerformClick();
                Assert.True(robustness.IsDisposed);
                Assert.Equal(visible, form.Visible);
            }
        }

    }
}
