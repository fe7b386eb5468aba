/*
 * Clicks the Tools, Options and Help menu items of the main window in code and checks the windows
 * they open. The LP solver tests share one small linear program. They also share a helper that
 * clicks the menu item and picks out the single solver child, so a second click must give back the
 * same window. The options tests go through App.Answer, which hands the modal dialog to a
 * callback, and then compare what the algorithm selection form shows.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace StochasticUta.Tests
{
    public class ToolsMenuTests
    {
        /// <summary>
        /// The optimum is x = 21.875, y = 53.125, where 110x + 30y &lt;= 4000 and x + y &lt;= 75
        /// are both tight; z = 143·21.875 + 60·53.125 = 3128.125 + 3187.5 = 6315.625.
        /// </summary>
        const string Lp = "max: 143x + 60y; 120x + 210y <= 15000; 110x + 30y <= 4000; x + y <= 75;";

        static FrmSolverForLp OpenSolver(FrmMain main)
        {
            main.MenuSolverForLp.PerformClick();
            // Single fails if the menu item opened a second solver window instead of reusing the
            // first.
            return main.MdiChildren.OfType<FrmSolverForLp>().Single();
        }

        [Fact]
        public void LpSolverListsTheObjectiveAndEachVariable()
        {
            FrmSolverForLp solver = OpenSolver(App.Start());

            solver.TextBoxLinearProgram.Text = Lp;
            solver.ButtonSolve.PerformClick();

            Assert.Equal(new[] { "[ z ] 6315.625", "x 21.875", "y 53.125" },
                solver.lvVariables.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text));
        }

        [Theory]
        [InlineData("75", "THE LINEAR PROGRAM COULD NOT BE READ")]
        [InlineData("75; x >= 80;", "NO OPTIMAL SOLUTION WAS FOUND (STATUS 2)")]
        public void TypoOrInfeasibleLpAfterASolveGivesTheFormsMessageNotTheOldResults(string end, string expected)
        {
            FrmSolverForLp solver = OpenSolver(App.Start());
            solver.TextBoxLinearProgram.Text = Lp;
            // A first good solve fills the list, so the empty list checked later shows the old
            // rows were cleared.
            solver.ButtonSolve.PerformClick();

            // Replacing "75;" with "75" drops the final semicolon, so the text cannot be read. The
            // other case adds x >= 80, which breaks 110x + 30y <= 4000 for any nonnegative y,
            // since 110·80 = 8800.
            solver.TextBoxLinearProgram.Text = Lp.Replace("75;", end);
            string message = App.Message(() => solver.ButtonSolve.PerformClick());

            Assert.Equal(expected, message);
            Assert.Empty(solver.lvVariables.Items);
        }

        [Fact]
        public void LpSolverIsOneWindowThatNewProjectHides()
        {
            FrmMain main = App.Start();
            FrmSolverForLp solver = OpenSolver(main);
            solver.ButtonClose.PerformClick();
            Assert.Same(solver, OpenSolver(main));

            main.MenuNewProject.PerformClick();

            Assert.False(solver.Visible);
        }

        [Fact]
        public void OptionAcceptedInOptionsIsTheOneTheAlgorithmSelectionShows()
        {
            FrmMain main = App.Start();

            App.Answer(() => main.MenuOptions.PerformClick(), dialog =>
            {
                var options = (FrmOptionsPanel)dialog;
                options.RadioManasNedoma.Checked = true;
                options.NumDeltavalue.Value = 0.05m;
                options.ButtonNext.PerformClick();
            });

            FrmAlgorithmSelection selection = ClassForms.AlgorithmSelectionForm;
            Assert.True(selection.CheckManasNedoma.Checked);
            Assert.False(selection.CheckMaxUta.Checked);
            Assert.True(selection.NumGlobalThreshold.Enabled);
            Assert.Equal(0.05m, selection.NumDeltavalue.Value);
        }

        [Fact]
        public void OptionsOpenWithTheSelectionsValuesAndCancelLeavesThem()
        {
            FrmMain main = App.Start();
            FrmAlgorithmSelection selection = ClassForms.AlgorithmSelectionForm;
            selection.CheckMaxMinW.Checked = true;
            selection.NumNearThreshold.Value = 3m;
            bool shownMaxMinW = false;
            decimal shownNear = 0;

            App.Answer(() => main.MenuOptions.PerformClick(), dialog =>
            {
                var options = (FrmOptionsPanel)dialog;
                shownMaxMinW = options.RadioMaxMinW.Checked;
                shownNear = options.NumNearThreshold.Value;
                // Changes are made and then dismissed with Close, so the assertions below show
                // that nothing reached the selection form.
                options.CheckPostSolve.Checked = false;
                options.NumNearThreshold.Value = 5m;
                options.ButtonClose.PerformClick();
            });

            Assert.True(shownMaxMinW);
            Assert.Equal(3m, shownNear);
            Assert.True(selection.CheckPostSolve.Checked);
            Assert.True(selection.CheckMaxMinW.Checked);
            Assert.Equal(3m, selection.NumNearThreshold.Value);
        }

        [Fact]
        public void HelpContentsOpensAndCloses()
        {
            FrmMain main = App.Start();

            main.MenuHelpContents.PerformClick();
            FrmHelpContents help = main.MdiChildren.OfType<FrmHelpContents>().Single();
            Assert.True(help.Visible);

            help.ButtonClose.PerformClick();
            Assert.Empty(main.MdiChildren.OfType<FrmHelpContents>());
        }
    }
}
