/*
 * Starts the program through App.Start and checks the main window it returns: it must host every
 * step window as an MDI child, and its New Project item must show an emptied criteria step.
 */
using System.Windows.Forms;
using Xunit;

namespace StochasticUta.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowCreatesEveryStepWindowAsItsMdiChild()
        {
            FrmMain main = App.Start();

            Assert.True(main.IsMdiContainer);
            foreach (Form form in new Form[] { ClassForms.ListOfCriteriaForm, ClassForms.ListOfActionsForm, ClassForms.AlgorithmSelectionForm, ClassForms.RankingProcedureStochasticUtaForm, ClassForms.DecisionModelStochasticUtaForm, ClassForms.DecisionModelUtaGmsForm, ClassForms.ResultsForm, ClassForms.MarginalUtilityFunctionForm, ClassForms.PrioritiesForm, ClassForms.MulticriteriaEvaluationTableForm })
                Assert.Same(main, form.MdiParent);
            Assert.Same(main, ClassForms.AlgorithmSelectionForm.MainForm);
            Assert.Same(main, ClassForms.DecisionModelStochasticUtaForm.MainForm);
            Assert.Same(main, ClassForms.DecisionModelUtaGmsForm.MainForm);
            // The UTA-GMS ranking step and the extreme ranking step reuse existing form instances,
            // so sameness is asserted rather than separate windows.
            Assert.Same(ClassForms.RankingProcedureStochasticUtaForm, ClassForms.RankingProcedureUtaGmsForm);
            Assert.Same(ClassForms.DecisionModelUtaGmsForm, ClassForms.DecisionModelExtremeRankingForm);
        }

        [Fact]
        public void NewProjectShowsTheCriteriaStepReset()
        {
            FrmMain main = App.Start();
            // Leaves threshold data behind first, so the reset is checked against a non-empty
            // state.
            main.CriteriaThreshold = new float[2];

            main.MenuNewProject.PerformClick();

            Assert.True(ClassForms.ListOfCriteriaForm.Visible);
            Assert.Equal("PROJECT TITLE: NONE", main.StatuslProjectTitle.Text);
            Assert.Empty(ClassForms.ListOfCriteriaForm.ListCriteria.Items);
        }
    }
}
