/*
 * Drives the whole wizard and checks each step: criteria, actions and participants, algorithm
 * selection, ranking, decision model, and the solve. Project, Rank and Solved fill the forms step
 * by step in that order, and ResultWindowsTests builds on them too. Further tests cover the
 * consensus of several participants' rankings, saving and loading rankings as .ref files, and
 * turning each value tag into segment probabilities. The simplex solver and its near-optimal
 * vertex search are also called directly on small LPs through Lp. All the forms are reached
 * through ClassForms, so each test starts by calling Project.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace StochasticUta.Tests
{
    public class StochasticUtaTests
    {
        /// <summary>
        /// Values of the actions A, B, C, D on two increasing criteria of three segments.
        /// </summary>
        static readonly string[][] Values =
        {
            new[] { "dsc [0;0.2;0.8]", "dsc [0;0.3;0.7]" },
            new[] { "dsc [0.2;0.6;0.2]", "dsc [0.3;0.4;0.3]" },
            new[] { "dsc [0.8;0.2;0]", "dsc [0.6;0.3;0.1]" },
            new[] { "dsc [0.5;0.5;0]", "dsc [0.2;0.6;0.2]" },
        };

        /// <summary>
        /// From the program's start up to the algorithm selection: the criteria step gets c1 and c2
        /// (three segments, increasing; c2 continuous over 0..10 when asked, c1's criterion function
        /// defined as it is offered when asked, c2's best value set when given), the actions step
        /// gets one action a row of values (A, B, ...) for each participant, participant p taking
        /// the values p rows further down.
        /// </summary>
        internal static FrmMain Project(int participants = 1, string[][] values = null, bool continuous = false, bool predefined = false, string best = null)
        {
            values = values ?? Values;
            // Starts the program; a new project then opens the criteria step.
            FrmMain main = App.Start();
            main.MenuNewProject.PerformClick();
            FrmListOfCriteria criteria = ClassForms.ListOfCriteriaForm;
            foreach (string name in new[] { "c1", "c2" })
            {
                criteria.TextCriterionName.Text = name;
                criteria.TextMeasuramentUnit.Text = "u";
                criteria.TextNumberOfSegments.Text = "3";
                // c1 is always discrete; c2 is continuous only when asked.
                criteria.RadioTypeDiscrete.Checked = !continuous || name == "c1";
                // Both radio buttons are set so that exactly one of them is checked.
                criteria.RadioTypeContinuous.Checked = !criteria.RadioTypeDiscrete.Checked;
                criteria.TextRangeFrom.Text = "0";
                criteria.TextRangeTo.Text = "10";
                criteria.RadioIncreasing.Checked = true;
                criteria.ButtonAddCriterion.PerformClick();
            }
            if (predefined)
            {
                criteria.ListCriteria.Items[0].Selected = true;
                // c1 is selected first; the menu handler is raised directly, and answering OK
                // accepts the function as the dialog offers it.
                App.Answer(() => App.Raise(criteria, "DefineCriterionFunctionToolStripMenuItem_Click"), form => form.DialogResult = DialogResult.OK);
            }
            if (best != null)
            {
                // The best value goes to c2, the second criterion.
                criteria.ListCriteria.Items[1].Selected = true;
                App.Answer<FrmBestValueOfTheCriterion>(() => criteria.DefineToolStripMenuItem.PerformClick(), dialog =>
                {
                    dialog.TextValue.Text = best;
                    dialog.ButtonNext.PerformClick();
                });
            }
            criteria.ButtonNext.PerformClick();

            FrmListOfActions actions = ClassForms.ListOfActionsForm;
            for (int i = 0; i < values.Length; i++)
            {
                // Actions are named A, B, C, … after their row.
                actions.TextActionName.Text = ((char)('A' + i)).ToString();
                actions.ButtonAddAction.PerformClick();
            }
            // The participant count is set before any values are entered.
            actions.NumParticipants.Value = participants;
            for (int p = 0; p < participants; p++)
            {
                for (int i = 0; i < values.Length; i++)
                    for (int j = 0; j < values[i].Length; j++)
                    {
                        actions.ListActions.Items[i].Selected = true;
                        // Criterion entries in the combo box start at index 1, so criterion j is
                        // at j + 1.
                        actions.CheckCriteria.SelectedIndex = j + 1;
                        // Participant p takes the values p rows further down, wrapping around:
                        // with p = 1 and four rows, D (i = 3) gets row (3 + 1) % 4 = 0, A's
                        // values.
                        actions.TextValue.Text = values[(i + p) % values.Length][j];
                        // PerformClick raises Click only on an enabled button, so the button is
                        // enabled first.
                        actions.ButtonAcceptValue.Enabled = true;
                        actions.ButtonAcceptValue.PerformClick();
                    }
                // Pressed after every participant, the last one too.
                actions.ButtonNextParticipant.PerformClick();
            }
            actions.ButtonNext.PerformClick();
            return main;
        }

        /// <summary>
        /// Drags the named actions, one after another, to the end of the reference list.
        /// </summary>
        internal static void Rank(params string[] names)
        {
            FrmRankingProcedureStochasticUta ranking = ClassForms.RankingProcedureStochasticUtaForm;
            foreach (string name in names)
                ranking.ListReferenceActions.DropItems(ranking.ListActions, new[] { Row(ranking.ListActions, name) }, ranking.ListReferenceActions.Items.Count);
        }

        /// <summary>
        /// A project solved as the user gets it: Project(), the algorithm selection's Next with its
        /// options as they stand, A > B > C ranked, the ranking step's Next.
        /// </summary>
        internal static FrmMain Solved()
        {
            FrmMain main = Project();
            ClassForms.AlgorithmSelectionForm.ButtonNext.PerformClick();
            Rank("A", "B", "C");
            ClassForms.RankingProcedureStochasticUtaForm.ButtonNext.PerformClick();
            return main;
        }

        static ListViewItem Row(ListView list, string name)
        {
            // SubItems[1] holds the action's name; First throws if no row has it.
            return list.Items.Cast<ListViewItem>().First(item => item.SubItems[1].Text == name);
        }

        static string[] Rows(ListView list)
        {
            // The item text holds the rank or "u/o", so rows read "001 A" or "u/o D".
            return list.Items.Cast<ListViewItem>().Select(item => item.Text + " " + item.SubItems[1].Text).ToArray();
        }

        [Theory]
        [InlineData(null)]
        [InlineData("CheckMaxUta")]
        [InlineData("CheckMaxMinUta")]
        [InlineData("CheckMaxW")]
        [InlineData("CheckMaxMinW")]
        [InlineData("CheckManasNedoma")]
        public void EachAnalysisReproducesTheReferenceRanking(string analysis)
        {
            FrmMain main = Project();
            FrmAlgorithmSelection selection = ClassForms.AlgorithmSelectionForm;
            // With null, post-solve is switched off; otherwise the radio button field with that
            // name is looked up and checked.
            if (analysis == null)
                selection.CheckPostSolve.Checked = false;
            else
                ((RadioButton)typeof(FrmAlgorithmSelection).GetField(analysis).GetValue(selection)).Checked = true;
            selection.ButtonNext.PerformClick();
            Rank("A", "B", "C");
            ClassForms.RankingProcedureStochasticUtaForm.ButtonNext.PerformClick();

            FrmDecisionModelStochasticUta model = ClassForms.DecisionModelStochasticUtaForm;
            Assert.True(model.Visible);
            Assert.StartsWith("NEW SOLUTION HAS BEEN FOUND AT", model.ButtonSolved.Text);
            Assert.True(main.MenuRes.Enabled);
            // The status text ends in NONE only when post-solve is off.
            Assert.Equal(analysis == null, main.StatusPostOptAnalysis.Text.EndsWith("NONE"));
            // Criterion weights are given in percent.
            Assert.Equal(100, model.CriterionWeight.Sum(), 1);
            ListView results = ClassForms.ResultsForm.ListResults;
            Assert.DoesNotContain(results.Items.Cast<ListViewItem>().SelectMany(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>()), value => value.Text == "NaN");
            ListViewItem last = results.Items[results.Items.Count - 1];
            // The last row is Average after a post-solve and Optimal without one.
            Assert.Equal(analysis == null ? "Optimal" : "Average", last.Text);
            // Adds the w columns of the last row (column 0 is the label) and expects 1 to two
            // decimals.
            Assert.Equal(1, Enumerable.Range(1, results.Columns.Count - 1).Where(i => results.Columns[i].Text.StartsWith("w")).Sum(i => Convert.ToDouble(last.SubItems[i].Text)), 2);
            var utility = ClassForms.ProblemSolvingStochasticUtaForm.ListActions.Items.Cast<ListViewItem>().ToDictionary(item => item.Text, item => Convert.ToDouble(item.SubItems[1].Text));
            // Every analysis must keep A > B > C strictly.
            Assert.True(utility["A"] > utility["B"] && utility["B"] > utility["C"]);
            Assert.Equal(new[] { "A", "B", "C" }, model.ListReferenceActionsResults.Items.Cast<ListViewItem>().Select(item => item.Text));
        }

        [Fact]
        public void AlgorithmSelectionHandsItsOptionsToTheRankingStep()
        {
            FrmMain main = Project();
            FrmAlgorithmSelection selection = ClassForms.AlgorithmSelectionForm;
            selection.CheckPostSolve.Checked = false;
            // Without post-solve the analysis choices are disabled.
            Assert.False(selection.CheckMaxUta.Enabled);
            selection.CheckPostSolve.Checked = true;
            selection.CheckManasNedoma.Checked = true;
            // Choosing this analysis enables both threshold fields.
            Assert.True(selection.NumGlobalThreshold.Enabled && selection.NumCriteriaThreshold.Enabled);
            selection.NumNearThreshold.Value = 5;

            selection.ButtonPrev.PerformClick();
            Assert.True(ClassForms.ListOfActionsForm.Visible);
            // Saving is disabled while the wizard is in its earlier steps.
            Assert.False(main.MenuSave.Enabled);
            ClassForms.ListOfActionsForm.ButtonNext.PerformClick();
            // Going back and forth keeps the selection's options.
            selection.ButtonNext.PerformClick();

            FrmDecisionModelStochasticUta model = ClassForms.DecisionModelStochasticUtaForm;
            Assert.True(model.DoPostSolve && model.ManasNedoma && !model.MaxUta);
            // The near-optimal threshold of 5 reaches the decision model as Kappavalue.
            Assert.Equal(5f, model.Kappavalue);
            Assert.True(model.NumGlobalThreshold.Enabled);
            FrmRankingProcedureStochasticUta ranking = ClassForms.RankingProcedureStochasticUtaForm;
            Assert.True(ranking.Visible && !selection.Visible);
            // Unranked actions carry "u/o" in place of a rank.
            Assert.Equal(new[] { "u/o A", "u/o B", "u/o C", "u/o D" }, Rows(ranking.ListActions));
            Assert.Equal("1/1", ranking.LabelParticipants.Text);
        }

        [Fact]
        public void RankingStepKeepsTheDroppedOrderAndChecksIt()
        {
            FrmMain main = Project();
            ClassForms.AlgorithmSelectionForm.ButtonNext.PerformClick();
            FrmRankingProcedureStochasticUta ranking = ClassForms.RankingProcedureStochasticUtaForm;
            Rank("A", "B", "C");
            // Moves C to the top of the reference list: C, A, B.
            ranking.ListReferenceActions.DropItems(ranking.ListReferenceActions, new[] { Row(ranking.ListReferenceActions, "C") }, 0);
            // Drops A back into the unranked list, leaving C, B renumbered 001, 002.
            ranking.ListActions.DropItems(ranking.ListReferenceActions, new[] { Row(ranking.ListReferenceActions, "A") }, 0);

            Assert.Equal(new[] { "001 C", "002 B" }, Rows(ranking.ListReferenceActions));
            Assert.Equal(new[] { "u/o A", "u/o D" }, Rows(ranking.ListActions));
            var stored = (ClassSolverVariables.ActionFinalStructure[])ranking.ReferenceActionStructureArrayArray.GetValue(0);
            // The stored array keeps the ranked actions first with their ranks; the unranked ones
            // follow with a null rank.
            Assert.Equal(new[] { "001 C", "002 B", "null A", "null D" }, stored.Select(action => action.ActionRank + " " + action.ActionName));

            Row(ranking.ListReferenceActions, "C").Selected = true;
            // A double click on a reference action opens its value graph as a form owned by the
            // main window.
            App.Raise(ranking, "ListReferenceActions_DoubleClick");
            FrmActionGraph graph = main.OwnedForms.OfType<FrmActionGraph>().Single();
            Assert.True(graph.Visible);
            ClassSolverVariables.ActionFinalStructure shown = graph.ActionFinalStructure;
            // C's c1 value, the first entry of C's row.
            Assert.Equal("dsc [0.8;0.2;0]", shown.FinalSegmentProbabilityWithSegments[0]);
            graph.Close();

            ranking.ListActions.DropItems(ranking.ListReferenceActions, new[] { Row(ranking.ListReferenceActions, "B") }, 0);
            // Only C is left ranked, so the step refuses to solve.
            Assert.Equal("YOU MUST RANK AT LEAST TWO ACTIONS", App.Message(() => ranking.ButtonNext.PerformClick()));
            Assert.False(ClassForms.DecisionModelStochasticUtaForm.Visible);

            ranking.ButtonPrevious.PerformClick();
            Assert.True(ClassForms.AlgorithmSelectionForm.Visible && !ranking.Visible);
            // Previous clears this participant's ranking, both the list and the stored array.
            Assert.Empty(ranking.ListReferenceActions.Items);
            Assert.Null(ranking.ReferenceActionStructureArrayArray.GetValue(0));
        }

        [Fact]
        public void DecisionModelSolvesAgainWithItsOwnValuesAndShowsTheRanking()
        {
            FrmMain main = Project(predefined: true);
            ClassForms.AlgorithmSelectionForm.ButtonNext.PerformClick();
            Rank("A", "B", "C");
            ClassForms.RankingProcedureStochasticUtaForm.ButtonNext.PerformClick();
            FrmDecisionModelStochasticUta model = ClassForms.DecisionModelStochasticUtaForm;
            ListView utilities = ClassForms.MarginalUtilityFunctionForm.ListUtilities;
            // Before the predefined function, c1's utility is already 1.000 at its second segment.
            Assert.Equal("1.000", utilities.Items[0].SubItems[2].Text);

            model.NumNearThreshold.Value = 5;
            model.CheckPredefined.Checked = true;
            // The solved button stays hidden until a new solve.
            Assert.False(model.ButtonSolved.Visible);
            model.ButtonSolve.PerformClick();

            Assert.True(model.ButtonSolved.Visible);
            // The sound a solve plays; a missing file ends the program (on another thread).
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "notify.wav")));
            // A threshold changed on the decision model is copied back to the algorithm selection.
            Assert.Equal(5, ClassForms.AlgorithmSelectionForm.NumNearThreshold.Value);
            // c1's utilities follow its function 0, 0.5, 1, scaled to the weight the LP gives c1.
            Assert.Equal(new[] { "0", "0.500", "1.000" }, utilities.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Take(3).Select(value => value.Text));

            model.ButtonNext.PerformClick();
            FrmProblemSolving solving = ClassForms.ProblemSolvingStochasticUtaForm;
            Assert.True(solving.Visible && !model.Visible);
            // D, though not ranked, is listed among the ranked actions, between B and C.
            Assert.Equal(new[] { "A", "B", "D", "C" }, solving.ListActions.Items.Cast<ListViewItem>().Select(item => item.Text));
            solving.ButtonPrevious.PerformClick();
            Assert.True(model.Visible && !solving.Visible);

            model.ButtonPrevious.PerformClick();
            Assert.True(ClassForms.RankingProcedureStochasticUtaForm.Visible);
            // Next on the ranking step solves again before the reset.
            ClassForms.RankingProcedureStochasticUtaForm.ButtonNext.PerformClick();
            App.Answer(() => App.Raise(model, "ButtonReset_Click"), form => form.DialogResult = DialogResult.Yes);
            Assert.True(ClassForms.ListOfCriteriaForm.Visible);
            // Answering Yes to the reset returns to an empty criteria step.
            Assert.Empty(ClassForms.ListOfCriteriaForm.ListCriteria.Items);
        }

        [Fact]
        public void ParticipantsRankingsMeetInTheirMeanRank()
        {
            Project(2);
            ClassForms.AlgorithmSelectionForm.ButtonNext.PerformClick();
            FrmRankingProcedureStochasticUta ranking = ClassForms.RankingProcedureStochasticUtaForm;
            Rank("A", "B", "C");
            // Participant 2 has ranked nothing yet, so fewer than two actions are ranked.
            Assert.Equal("YOU MUST RANK AT LEAST TWO ACTIONS", App.Message(() => ranking.ButtonNext.PerformClick()));
            ranking.ButtonNextParticipant.PerformClick();
            Assert.Equal("2/2", ranking.LabelParticipants.Text);
            Rank("B", "C", "D");
            // B, C, D against A, B, C: the sets differ.
            Assert.Equal("ALL REFERENCE SETS MUST HAVE THE SAME ACTIONS", App.Message(() => ranking.ButtonNext.PerformClick()));
            ranking.ListActions.DropItems(ranking.ListReferenceActions, new[] { Row(ranking.ListReferenceActions, "D") }, 0);
            // After D is removed, two ranked actions stand against three.
            Assert.Equal("ALL REFERENCE SETS MUST HAVE THE SAME SIZE", App.Message(() => ranking.ButtonNext.PerformClick()));
            Rank("A");
            ranking.ButtonPrevParticipant.PerformClick();
            // Participant 1's ranking is untouched by participant 2's changes.
            Assert.Equal(new[] { "001 A", "002 B", "003 C" }, Rows(ranking.ListReferenceActions));
            ranking.ButtonNextParticipant.PerformClick();
            ranking.ButtonNext.PerformClick();

            // Mean ranks: B (2 + 1) / 2, A (1 + 3) / 2, C (3 + 2) / 2; the values are the mean of
            // the two participants' (participant 2 holds the next action's values).
            FrmDecisionModelStochasticUta model = ClassForms.DecisionModelStochasticUtaForm;
            var consensus = App.Get<ClassSolverVariables.ActionFinalStructure[]>(model, "ActionFinalStructureArrayWithSegments");
            Assert.Equal(new[] { "1.5 B", "2 A", "2.5 C", "null D" }, consensus.Select(action => action.ActionRank + " " + action.ActionName));
            // B's c1 consensus is the mean of B's own values [0.2;0.6;0.2] and C's [0.8;0.2;0],
            // which participant 2 holds: [0.5;0.4;0.1].
            Assert.EndsWith("[{sg1}0.5;{sg2}0.4;{sg3}0.1]", consensus[0].FinalSegmentProbabilityWithSegments[0]);
            Assert.StartsWith("NEW SOLUTION HAS BEEN FOUND AT", model.ButtonSolved.Text);
            // The decision model lists the mean order renumbered 001 to 003.
            Assert.Equal(new[] { "001 B", "002 C", "003 A" }, Rows(model.ListReferenceActions));
            model.ButtonPrevParticipant.PerformClick();
            Assert.Equal("1/2", model.LabelParticipants.Text);
            // Paging back shows participant 1's own ranking, not the consensus.
            Assert.Equal(new[] { "001 A", "002 B", "003 C" }, Rows(model.ListReferenceActions));
        }

        [Fact]
        public void RankingsRoundTripThroughARefFile()
        {
            FrmMain main = Project(2);
            ClassForms.AlgorithmSelectionForm.ButtonNext.PerformClick();
            FrmRankingProcedureStochasticUta ranking = ClassForms.RankingProcedureStochasticUtaForm;
            Rank("A", "B", "C");
            // Participant 2 has ranked nothing yet: no actions ranked.
            string early = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ref");
            App.Answer(() => ranking.ButtonSave.PerformClick(), form => App.Pick(ranking.SaveRankingDialog, early));
            // After the first line, participant 1's count and rank lines follow, then 0 for
            // participant 2.
            Assert.Equal(new[] { "3", "001, A", "002, B", "003, C", "0" }, File.ReadAllLines(early).Skip(1));
            File.Delete(early);
            ranking.ButtonNextParticipant.PerformClick();
            // Participant 2 ranks only two actions, so the saved sizes differ between the
            // participants.
            Rank("B", "A");
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ref");
            App.Answer(() => ranking.ButtonSave.PerformClick(), form => App.Pick(ranking.SaveRankingDialog, path));
            ranking.ButtonPrevious.PerformClick();
            // Previous cleared the rankings, so the load that follows starts from an empty step.
            ClassForms.AlgorithmSelectionForm.ButtonNext.PerformClick();

            App.Answer(() => ranking.ButtonLoadRanking.PerformClick(), form => App.Pick(ranking.OpenRankingDialog, path));
            Assert.Equal("1/2", ranking.LabelParticipants.Text);
            Assert.Equal(new[] { "001 A", "002 B", "003 C" }, Rows(ranking.ListReferenceActions));
            // Only the actions the file does not rank for participant 1 stay unranked.
            Assert.Equal(new[] { "u/o D" }, Rows(ranking.ListActions));
            ranking.ButtonNextParticipant.PerformClick();
            Assert.Equal(new[] { "001 B", "002 A" }, Rows(ranking.ListReferenceActions));
            Assert.Equal(new[] { "u/o C", "u/o D" }, Rows(ranking.ListActions));

            // This file differs from the later one only by the 3 in its first line, where that one
            // has 2.
            File.WriteAllLines(path, new[] { "x, 3", "2", "001, A", "002, B" });
            string message = null;
            App.Answer(() => message = App.Message(() => ranking.ButtonLoadRanking.PerformClick()), form => App.Pick(ranking.OpenRankingDialog, path));
            Assert.Equal("INVALID REFERENCE SET", message);

            // A file that fails partway leaves the rankings as they were.
            File.WriteAllLines(path, new[] { "x, 2", "2", "001, A", "002, B", "two" });
            App.Answer(() => message = App.Message(() => ranking.ButtonLoadRanking.PerformClick()), form => App.Pick(ranking.OpenRankingDialog, path));
            Assert.Equal("THE REFERENCE SET IN NOT VALID FOR THIS PROBLEM", message);
            Assert.Equal("2/2", ranking.LabelParticipants.Text);
            Assert.Equal(new[] { "001 B", "002 A" }, Rows(ranking.ListReferenceActions));
            ranking.ButtonPrevParticipant.PerformClick();
            Assert.Equal(new[] { "001 A", "002 B", "003 C" }, Rows(ranking.ListReferenceActions));
            File.Delete(path);
        }

        [Fact]
        public void EachTagBecomesSegmentProbabilities()
        {
            Project(1, new[]
            {
                new[] { "dsc [0.2;0.3;0.5]", "dsc [0.1;0.2;0.7]" },
                new[] { "bin [0.5]", "nrm [1;1]" },
                new[] { "bnb [1;1]", "gam [1;1]" },
                new[] { "gmp [1;1]", "bet [2;1]" },
                new[] { "dsu [1;2]", "uni [2;3]" },
            }, continuous: true);
            ClassForms.AlgorithmSelectionForm.ButtonNext.PerformClick();
            Rank("A", "B", "C", "D", "E");
            ClassForms.RankingProcedureStochasticUtaForm.ButtonNext.PerformClick();

            var actions = App.Get<ClassSolverVariables.ActionFinalStructure[]>(ClassForms.DecisionModelStochasticUtaForm, "ActionFinalStructureArrayWithSegments");
            // Substring(4) drops the three-letter tag and its space.
            string[][] segments = actions.Select(action => action.FinalSegmentProbabilityWithSegments.Select(value => value.Substring(4)).ToArray()).ToArray();
            // Discrete c1 segments are labelled sg1 to sg3, while the continuous c2 over 0..10 is
            // labelled by its breakpoints 0, 5 and 10.
            Assert.Equal(new[] { "[{sg1}0.2;{sg2}0.3;{sg3}0.5]", "[{0}0.1;{5}0.2;{10}0.7]" }, segments[0]);
            Assert.Equal(new[] { "[{sg1}0.25;{sg2}0.5;{sg3}0.25]", "[{0}0.274;{5}0.452;{10}0.274]" }, segments[1]);
            // Probabilities are rounded to three decimals, so 0.333 three times adds up to 0.999.
            Assert.Equal(new[] { "[{sg1}0.333;{sg2}0.333;{sg3}0.333]", "[{0}0.665;{5}0.244;{10}0.09]" }, segments[2]);
            Assert.Equal(new[] { "[{sg1}0.571;{sg2}0.286;{sg3}0.143]", "[{0}0.167;{5}0.333;{10}0.5]" }, segments[3]);
            Assert.Equal(new[] { "[{sg1}0.5;{sg2}0.5;{sg3}0]", "[{0}0;{5}0.5;{10}0.5]" }, segments[4]);
        }

        /// <summary>
        /// Solves max objective·x over rows·x = rhs from the given basis, as SolveOptimal sets up
        /// the solver.
        /// </summary>
        static ClassSimplexSolver Lp(double[] objective, double[][] rows, double[] rhs, int[] basis)
        {
            // Columns hold the variables followed by one slack or artificial column per row; BigM
            // is the cost magnitude used for artificial columns.
            var solver = new ClassSimplexSolver(true) { rows = rhs.Length, cols = objective.Length, BigM = 1000000000 };
            solver._variables = solver.cols;
            solver._bounds = solver.rows;
            solver.make_lp(solver.rows, solver.cols);
            solver.set_variables(solver._variables);
            solver.set_slack_variables(solver._variables, solver.rows);
            // basis names the column that starts out basic in each row.
            solver.set_basis(basis);
            // Columns outside the starting basis, cols − rows of them, form the header of the x
            // axis.
            solver.set_x_axis_header(solver.cols - solver.rows, solver.rows);
            solver.set_objective_function(objective);
            for (int i = 0; i < rows.Length; i++)
                solver.set_matrix_row(i, rows[i]);
            solver.set_right_hand_side(rhs);
            // The starting objective is worked out from the initial basis before any pivot.
            solver.set_objective(solver.calculate_objective());
            // lp_solve returns 0 on success.
            Assert.Equal(0, solver.lp_solve());
            return solver;
        }

        [Fact]
        public void SimplexSolverFindsTheOptimumOfSmallLps()
        {
            // max 3x + 2y; x + y <= 1, x <= 0.6: x = 0.6, y = 0.4.
            ClassSimplexSolver solver = Lp(new double[] { 3, 2, 0, 0 }, new[] { new double[] { 1, 1, 1, 0 }, new double[] { 1, 0, 0, 1 } }, new double[] { 1, 0.6 }, new[] { 2, 3 });
            // 3 · 0.6 + 2 · 0.4 = 1.8 + 0.8 = 2.6.
            Assert.Equal(2.6, solver.get_objective(), 6);
            // Row 0 ends with y basic and row 1 with x basic, so the right-hand side reads y, then
            // x.
            Assert.Equal(new[] { 1, 0 }, solver.BASIS);
            Assert.Equal(new[] { 0.4, 0.6 }, solver.RIGHT_HARD_SIDE.Select(value => Math.Round(value, 6)));

            // max x + 2y; x + y = 1 (artificial a, cost -BigM, dropped once it leaves), y <= 0.7.
            solver = Lp(new double[] { 1, 2, -1000000000, 0 }, new[] { new double[] { 1, 1, 1, 0 }, new double[] { 0, 1, 0, 1 } }, new double[] { 1, 0.7 }, new[] { 2, 3 });
            // The artificial column leaves the basis and is dropped (cols falls from 4 to 3): 1 ·
            // 0.3 + 2 · 0.7 = 1.7.
            Assert.Equal(1.7, solver.get_objective(), 6);
            Assert.Equal(3, solver.cols);
            Assert.Equal(new[] { 0.3, 0.7 }, solver.RIGHT_HARD_SIDE.Select(value => Math.Round(value, 6)));

            // min x + 2y, i.e. max -x - 2y; x + y - s + a = 0.5: x = 0.5.
            solver = Lp(new double[] { -1, -2, 0, -1000000000 }, new[] { new double[] { 1, 1, -1, 1 } }, new double[] { 0.5 }, new[] { 3 });
            Assert.Equal(-0.5, solver.get_objective(), 6);
            // x alone is basic at 0.5, so the objective is −0.5.
            Assert.Equal(new[] { 0 }, solver.BASIS);
        }

        [Fact]
        public void ManasNedomaVisitsTheVerticesWithinTheNearOptimalThreshold()
        {
            // max 3x + 2y; x + y <= 1, x <= 0.6: optimum 2.6; within 25% of it lies x = 0, y = 1.
            ClassSimplexSolver solver = Lp(new double[] { 3, 2, 0, 0 }, new[] { new double[] { 1, 1, 1, 0 }, new double[] { 1, 0, 0, 1 } }, new double[] { 1, 0.6 }, new[] { 2, 3 });
            // Stores the optimal tableau that the near-optimal search starts from.
            solver.Save_Optimal_lp();

            // 25 % below 2.6 is 1.95; the vertex x = 0, y = 1 scores 2 and lies inside that bound,
            // while the origin scores 0 and lies outside it.
            Assert.True(solver.solve_manas_nedoma(0, 0, 25));

            // For each visited vertex the sort array gives the variable index at each position;
            // the value at y's (index 1) position is read from the values array.
            var y = Enumerable.Range(0, solver.MANAS_NEDOMA_VALUES.Count).Select(h => ((double[])solver.MANAS_NEDOMA_VALUES[h])[Array.IndexOf((int[])solver.MANAS_NEDOMA_SORT[h], 1)]);
            Assert.Contains(1, y.Select(value => Math.Round(value, 6)));
        }
    }
}
