/*
 * Event handlers for one step of a multi-form decision-model wizard. The navigation buttons hide
 * this form and show a neighbouring step held in ClassForms, two buttons show or hide analysis
 * forms, and reset asks for confirmation before resetting the criteria form's solver. The
 * participant buttons move a 1-based counter on MainForm, then reload that participant's action
 * and reference-action arrays from other forms into the shared VariablesClass and rebuild the
 * list. Double-clicking a row opens an action graph for the matching action of the current
 * participant.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace StochasticUta
{
    public partial class FrmDecisionModelUtaGms : Form
    {
        private void ButtonReset_Click(object sender, EventArgs e)
        {
            // Only a Yes answer resets the solver and shows the criteria form; this form is not
            // hidden here, unlike the previous and next handlers.
            if (MessageBox.Show(this, "DO YOU WANT TO RESET THE SOLVER?", "TALOS", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ClassForms.ListOfCriteriaForm.ResetSolver();
                ClassForms.ListOfCriteriaForm.Show();
            }
        }

        private void ButtonPrevious_Click(object sender, EventArgs e)
        {
            // Focus is moved to the target form's Previous button before this form is hidden and
            // the target is shown.
            ClassForms.RankingProcedureUtaGmsForm.ButtonPrevious.Focus();
            Hide();
            ClassForms.RankingProcedureUtaGmsForm.Show();
        }

        private void ButtonNext_Click(object sender, EventArgs e)
        {
            ClassForms.ProblemSolvingUtaGmsForm.ButtonPrevious.Focus();
            Hide();
            ClassForms.ProblemSolvingUtaGmsForm.Show();
        }

        private void ListReferenceActions_DoubleClick(object sender, EventArgs e)
        {
            if (ListReferenceActions.SelectedItems.Count > 0)
            {
                var forminfo = new FrmActionGraph { MainForm = (FrmMain)MdiParent, VariablesClass = MainForm.VariablesClass, initialDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).Remove(0, 6) + "\\Data\\" };
                // The participant counter is 1-based, hence the minus one. The array is reloaded
                // here so the name lookup below searches the participant whose rows are shown.
                MainForm.VariablesClass.ActionFinalStructureArray = (ClassSolverVariables.ActionFinalStructure[]) ClassForms.ListOfActionsForm.ActionFinalStructureArrayArray.GetValue(MainForm.CurrentParticipantUtaGmsDecisionModel - 1);

                for (var i = 0; i < MainForm.VariablesClass.CriterionName.Length; i++)
                {
                    // The array grows by one slot per criterion and the names are copied in order,
                    // so they are appended after whatever entries it already holds.
                    Array.Resize(ref forminfo.CriterionName, forminfo.CriterionName.Length + 1);
                    forminfo.CriterionName[forminfo.CriterionName.Length - 1] = MainForm.VariablesClass.CriterionName[i];
                }
                
                // If no action matches the selected row's name, index 0 is kept and the first
                // action is shown. If several match, the last one wins.
                var selectedindex = 0;
                for (var i = 0; i < MainForm.VariablesClass.ActionFinalStructureArray.Length; i++)
                {
                    // Column 1 holds the action name, as the participant handlers fill rows as
                    // rank, name, then one value per criterion.
                    if (ListReferenceActions.SelectedItems[0].SubItems[1].Text == MainForm.VariablesClass.ActionFinalStructureArray[i].ActionName)
                        selectedindex = i;
                }
                forminfo.ActionFinalStructure = MainForm.VariablesClass.ActionFinalStructureArray[selectedindex];
                forminfo.Owner = MainForm;
                forminfo.Show();
            }
        }

        private void ButtonClassificationOnTheWeights_Click(object sender, EventArgs e)
        {
            // The button toggles the form's visibility instead of always opening it.
            if (ClassForms.ClassificationOnTheWeightsForm.Visible) ClassForms.ClassificationOnTheWeightsForm.Hide();
            else ClassForms.ClassificationOnTheWeightsForm.Show();
        }

        private void ButtonUtaGms_Click(object sender, EventArgs e)
        {
            if (ClassForms.UtaGmsAnalysisForm.Visible) ClassForms.UtaGmsAnalysisForm.Hide();
            else ClassForms.UtaGmsAnalysisForm.Show();
        }

        private void ButtonPrevParticipant_Click(object sender, EventArgs e)
        {
            // The counter stops at 1, so pressing this on the first participant does nothing.
            if (MainForm.CurrentParticipantUtaGmsDecisionModel > 1)
            {
                MainForm.CurrentParticipantUtaGmsDecisionModel = MainForm.CurrentParticipantUtaGmsDecisionModel - 1;
                // The label shows position over total, e.g. "2/5".
                LabelParticipants.Text = MainForm.CurrentParticipantUtaGmsDecisionModel + "/" + MainForm.NumberOfParticipants;
                // The old rows are cleared first so the previous participant's rows do not remain
                // beside the new ones.
                ListReferenceActions.Items.Clear();
                MainForm.VariablesClass.ActionFinalStructureArray = (ClassSolverVariables.ActionFinalStructure[]) ClassForms.ListOfActionsForm.ActionFinalStructureArrayArray.GetValue(MainForm.CurrentParticipantUtaGmsDecisionModel - 1);
                MainForm.VariablesClass.ReferenceActionStructureArray = (ClassSolverVariables.ActionFinalStructure[]) ClassForms.RankingProcedureUtaGmsForm.ReferenceActionStructureArrayArray.GetValue(MainForm.CurrentParticipantUtaGmsDecisionModel - 1);
                // A participant with no reference array stored gets an empty list.
                if (MainForm.VariablesClass.ReferenceActionStructureArray != null)
                {
                    for (var i = 0; i < MainForm.VariablesClass.ReferenceActionStructureArray.Length; i++)
                    {
                        // Rows are skipped when their rank is the literal string "null", not a
                        // null reference.
                        if (MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionRank != "null")
                        {
                            ListReferenceActions.Items.Add(MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionRank);
                            ListReferenceActions.Items[ListReferenceActions.Items.Count - 1].SubItems.Add(MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionName);
                            for (var j = 0; j < MainForm.VariablesClass.NumberOfCriteria; j++)
                            {
                                // NumberOfCriteria entries are read, so
                                // FinalSegmentProbabilityWithSegments must hold at least that
                                // many.
                                ListReferenceActions.Items[ListReferenceActions.Items.Count - 1].SubItems.Add(MainForm.VariablesClass.ReferenceActionStructureArray[i].FinalSegmentProbabilityWithSegments[j]);
                            }
                        }
                    }
                    // Sorting runs once after every row is added, using the list view's own
                    // ordering settings.
                    ListReferenceActions.Sort();
                }
            }
        }

        private void ButtonNextParticipant_Click(object sender, EventArgs e)
        {
            // This mirrors the previous-participant handler. The counter stops at
            // NumberOfParticipants, so at the last participant nothing changes.
            if (MainForm.CurrentParticipantUtaGmsDecisionModel < MainForm.NumberOfParticipants)
            {
                MainForm.CurrentParticipantUtaGmsDecisionModel = MainForm.CurrentParticipantUtaGmsDecisionModel + 1;
                LabelParticipants.Text = MainForm.CurrentParticipantUtaGmsDecisionModel + "/" + MainForm.NumberOfParticipants;
                ListReferenceActions.Items.Clear();
                MainForm.VariablesClass.ActionFinalStructureArray = (ClassSolverVariables.ActionFinalStructure[])ClassForms.ListOfActionsForm.ActionFinalStructureArrayArray.GetValue(MainForm.CurrentParticipantUtaGmsDecisionModel - 1);
                MainForm.VariablesClass.ReferenceActionStructureArray = (ClassSolverVariables.ActionFinalStructure[])ClassForms.RankingProcedureUtaGmsForm.ReferenceActionStructureArrayArray.GetValue(MainForm.CurrentParticipantUtaGmsDecisionModel - 1);
                if (MainForm.VariablesClass.ReferenceActionStructureArray != null)
                {
                    for (var i = 0; i < MainForm.VariablesClass.ReferenceActionStructureArray.Length; i++)
                    {
                        if (MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionRank != "null")
                        {
                            ListReferenceActions.Items.Add(MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionRank);
                            ListReferenceActions.Items[ListReferenceActions.Items.Count - 1].SubItems.Add(MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionName);
                            for (var j = 0; j < MainForm.VariablesClass.NumberOfCriteria; j++)
                            {
                                ListReferenceActions.Items[ListReferenceActions.Items.Count - 1].SubItems.Add(MainForm.VariablesClass.ReferenceActionStructureArray[i].FinalSegmentProbabilityWithSegments[j]);
                            }
                        }
                    }
                    ListReferenceActions.Sort();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is released only on explicit disposal, not when
            // disposing is false.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
