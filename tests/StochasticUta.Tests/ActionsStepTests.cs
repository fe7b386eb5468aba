using System;
using System.Windows.Forms;
using Xunit;

namespace StochasticUta.Tests
{
    public class ActionsStepTests
    {
        /// <summary>
        /// From the start: a discrete criterion (3 segments) and a continuous one (0 to 100, 4
        /// segments) typed into the criteria step, then Next to the actions step.
        /// </summary>
        static FrmListOfActions ToActions(params string[] actionNames)
        {
            FrmMain main = App.Start();
            main.MenuNewProject.PerformClick();
            FrmListOfCriteria criteria = ClassForms.ListOfCriteriaForm;
            foreach (string name in new[] { "Quality", "Cost" })
            {
                criteria.TextCriterionName.Text = name;
                criteria.TextMeasuramentUnit.Text = "u";
                criteria.RadioTypeContinuous.Checked = name == "Cost";
                criteria.TextNumberOfSegments.Text = name == "Cost" ? "4" : "3";
                criteria.TextRangeFrom.Text = "0";
                criteria.TextRangeTo.Text = "100";
                criteria.ButtonAddCriterion.PerformClick();
            }
            criteria.ButtonNext.PerformClick();

            FrmListOfActions actions = ClassForms.ListOfActionsForm;
            foreach (string name in actionNames)
            {
                actions.TextActionName.Text = name;
                actions.ButtonAddAction.PerformClick();
            }
            return actions;
        }

        /// <summary>
        /// Chooses a distribution for the selected action and criterion; handle works the dialog.
        /// </summary>
        static void Choose(FrmListOfActions actions, int action, int criterion, string distribution, Action<Form> handle)
        {
            actions.ListActions.Items[action].Selected = true;
            actions.CheckCriteria.SelectedIndex = criterion;
            App.Answer(() => actions.CheckDistributionType.SelectedItem = distribution, handle);
        }

        static void Accept(Form dialog)
        {
            App.Get<Button>(dialog, "ButtonAccept").PerformClick();
        }

        [Fact]
        public void ValuesOfTwoParticipantsReachTheAlgorithmSelection()
        {
            FrmListOfActions actions = ToActions("A1", "A2", "A3");
            actions.NumParticipants.Value = 2;
            string refused = null;
            bool keptOpen = false;

            // A cancelled dialog leaves the value as it was.
            Choose(actions, 0, 2, "Continuous Normal", dialog => ((FrmContinuousNormal)dialog).ButtonClose.PerformClick());
            Assert.Equal("", actions.TextValue.Text);
            Assert.False(actions.ButtonAcceptValue.Enabled);

            for (int participant = 1; participant <= 2; participant++)
            {
                for (int action = 0; action < 3; action++)
                {
                    Choose(actions, action, 1, "Discrete Binomial", dialog => { ((FrmDiscreteBinomial)dialog).TrackValue.Value = 100 * (action + participant); Accept(dialog); });
                    actions.ButtonAcceptValue.PerformClick();
                    if (action == 0)
                        Choose(actions, action, 2, "Discrete Distribution", dialog =>
                        {
                            var discrete = (FrmDiscreteDistribution)dialog;
                            // A total other than 1 is refused and the dialog stays open.
                            discrete.ListDistributionVaues.Items[2].SubItems[1].Text = "0.9";
                            refused = App.Message(() => discrete.ButtonNext.PerformClick());
                            keptOpen = discrete.Visible;
                            discrete.ListDistributionVaues.Items[2].SubItems[1].Text = "1";
                            discrete.ButtonNext.PerformClick();
                        });
                    else
                        Choose(actions, action, 2, "Continuous Beta", dialog => { ((FrmContinuousBeta)dialog).TrackAlpha.Value = action; ((FrmContinuousBeta)dialog).TrackBeta.Value = participant; Accept(dialog); });
                    actions.ButtonAcceptValue.PerformClick();
                }

                // Next is refused while the second participant's cells are empty, and shows them.
                if (participant == 1)
                {
                    Assert.Contains("[A1] ON THE CRITERION [Quality] OF THE PARTICIPANT 2 IS EMPTY", App.Message(() => actions.ButtonNext.PerformClick()));
                    Assert.False(ClassForms.AlgorithmSelectionForm.Visible);
                    Assert.Equal("2/2", actions.LabelParticipants.Text);
                    Assert.Equal("", actions.ListActions.Items[0].SubItems[1].Text);
                }
            }

            actions.ButtonNext.PerformClick();

            Assert.Equal("THE SUM OF ALL PROBABLITY VALUES MUST BE 1", refused);
            Assert.True(keptOpen);
            Assert.True(ClassForms.AlgorithmSelectionForm.Visible);
            Assert.True(ClassForms.AlgorithmSelectionForm.MainForm.MenuSave.Enabled);
            var first = (ClassSolverVariables.ActionFinalStructure[])actions.ActionFinalStructureArrayArray.GetValue(0);
            var second = (ClassSolverVariables.ActionFinalStructure[])actions.ActionFinalStructureArrayArray.GetValue(1);
            Assert.Equal(new[] { "bin [0.1]", "dsc [0;0;1;0]" }, first[0].FinalSegmentProbabilityWithSegments);
            Assert.Equal(new[] { "bin [0.3]", "bet [1;2]" }, second[1].FinalSegmentProbabilityWithSegments);
            Assert.Equal("A3", second[2].ActionName);
        }

        [Theory]
        [InlineData(1, "Discrete Binomial", "TrackValue", 250, null, 0, "bin [0.25]")]
        [InlineData(1, "Discrete Uniform", "TrackAlpha", 2, "TrackBeta", 3, "dsu [2;3]")]
        [InlineData(1, "Discrete Beta-Binomial", "TrackAlpha", 2, "TrackBeta", 3, "bnb [2;3]")]
        [InlineData(1, "Discrete Gamma-Poisson", "TrackAlpha", 2, "TrackBeta", 3, "gmp [2;3]")]
        [InlineData(2, "Continuous Uniform", "TrackAlpha", 2, "TrackBeta", 4, "uni [2;4]")]
        [InlineData(2, "Continuous Normal", "TrackMi", 5, "TrackSigma", 2, "nrm [2;5]")]
        [InlineData(2, "Continuous Gamma", "TrackAlpha", 2, "TrackBeta", 3, "gam [2;3]")]
        [InlineData(2, "Continuous Beta", "TrackAlpha", 2, "TrackBeta", 3, "bet [2;3]")]
        public void EachDialogYieldsTheTaggedStringTheReadersParse(int criterion, string distribution, string first, int a, string second, int b, string expected)
        {
            FrmListOfActions actions = ToActions("A1");

            Choose(actions, 0, criterion, distribution, dialog =>
            {
                App.Get<TrackBar>(dialog, first).Value = a;
                if (second != null)
                    App.Get<TrackBar>(dialog, second).Value = b;
                Accept(dialog);
            });

            Assert.Equal(expected, actions.TextValue.Text);
        }
    }
}
