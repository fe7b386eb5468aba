/*
 * Event handlers for a stochastic UTA decision-model window inside an MDI application. Its
 * navigation buttons switch to the ranking-procedure form or the problem-solving form by hiding
 * this form and showing the shared instance held in ClassForms. Other buttons show or hide two
 * auxiliary forms. Double-clicking a reference action opens a graph window for it. The participant
 * buttons move a 1-based counter on MainForm, load that participant's action and reference-action
 * arrays into the shared VariablesClass, and rebuild the reference list from them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.IO;

namespace StochasticUta
{
    public partial class FrmDecisionModelStochasticUta : Form
    {
        /// <summary>
        /// Only a Yes answer resets the solver through the criteria-list form and brings that form
        /// up; this form stays visible either way.
        /// </summary>
        private void ButtonReset_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "DO YOU WANT TO RESET THE SOLVER?", "TALOS", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ClassForms.ListOfCriteriaForm.ResetSolver();

                ClassForms.ListOfCriteriaForm.Show();
            }
        }

        private void ButtonNext_Click(object sender, EventArgs e)
        {
            ClassForms.ProblemSolvingStochasticUtaForm.ButtonPrevious.Focus();
            Hide();
            ClassForms.ProblemSolvingStochasticUtaForm.Show();
        }

        /// <summary>
        /// Any change to the checkbox, checked or unchecked, hides the Solved button.
        /// </summary>
        private void CheckPredefined_CheckedChanged(object sender, EventArgs e)
        {
            ButtonSolved.Visible = false;
        }

        private void ButtonPrevious_Click(object sender, EventArgs e)
        {
            ClassForms.RankingProcedureStochasticUtaForm.ButtonPrevious.Focus();
            Hide();
            ClassForms.RankingProcedureStochasticUtaForm.Show();
        }

        /// <summary>
        /// Every close except one triggered by the MDI parent closing is cancelled, so user closes
        /// do nothing and the instance referenced through ClassForms stays usable.
        /// </summary>
        private void FrmDecisionModelStochasticUta_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.MdiFormClosing)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Acts as a toggle, so repeated clicks alternate between showing and hiding the same form
        /// instance.
        /// </summary>
        private void ButtonProfileOfThePreferenceModel_Click(object sender, EventArgs e)
        {
            if (ClassForms.ProfileOfThePreferenceModelForm.Visible)
                ClassForms.ProfileOfThePreferenceModelForm.Hide();
            else
                ClassForms.ProfileOfThePreferenceModelForm.Show();
        }

        private void ButtonIndexAnalysis_Click(object sender, EventArgs e)
        {
            if (ClassForms.IndexAnalysisForm.Visible)
                ClassForms.IndexAnalysisForm.Hide();
            else
                ClassForms.IndexAnalysisForm.Show();
        }

        /// <summary>
        /// Nothing happens without a selected row; each double-click builds a new graph form rather
        /// than reusing one.
        /// </summary>
        private void ListReferenceActions_DoubleClick(object sender, EventArgs e)
        {
            if (ListReferenceActions.SelectedItems.Count > 0)
            {
                FrmActionGraph ActionGraphForm = new FrmActionGraph();
                ActionGraphForm.MainForm = (FrmMain)MdiParent;
                ActionGraphForm.VariablesClass = MainForm.VariablesClass;
                // CodeBase is a file URI, and GetDirectoryName turns it into a string starting
                // with "file:\"; removing those six characters leaves a local directory path, to
                // which the Data folder is appended.
                ActionGraphForm.initialDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase).Remove(0, 6) + "\\Data\\";

                // The counter is 1-based, so participant 2 reads index 1 of the per-participant
                // array kept by the actions form.
                MainForm.VariablesClass.ActionFinalStructureArray = (ClassSolverVariables.ActionFinalStructure[])ClassForms.ListOfActionsForm.ActionFinalStructureArrayArray.GetValue(MainForm.CurrentParticipantStochasticUTADecisionModel - 1);

                // The graph form's array grows by one slot per criterion, keeping the order of
                // VariablesClass.CriterionName after anything it already held.
                for (int i = 0; i < MainForm.VariablesClass.CriterionName.Length; i++)
                {
                    Array.Resize(ref ActionGraphForm.CriterionName, ActionGraphForm.CriterionName.Length + 1);
                    ActionGraphForm.CriterionName[ActionGraphForm.CriterionName.Length - 1] = MainForm.VariablesClass.CriterionName[i];
                }

                // The second column of the first selected row holds the action name. Every match
                // overwrites j, so the last matching action wins; with no match j stays 0 and the
                // first action is used.
                int j = 0;
                for (int i = 0; i < MainForm.VariablesClass.ActionFinalStructureArray.Length; i++)
                {
                    if (ListReferenceActions.SelectedItems[0].SubItems[1].Text == MainForm.VariablesClass.ActionFinalStructureArray[i].ActionName)
                        j = i;
                }

                ActionGraphForm.ActionFinalStructure = MainForm.VariablesClass.ActionFinalStructureArray[j];

                ActionGraphForm.Owner = MainForm;
                ActionGraphForm.Show();
            }
        }

        /// <summary>
        /// The lower bound is 1, so a click on the first participant does nothing.
        /// </summary>
        private void ButtonPrevParticipant_Click(object sender, EventArgs e)
        {
            if (MainForm.CurrentParticipantStochasticUTADecisionModel > 1)
            {
                MainForm.CurrentParticipantStochasticUTADecisionModel = MainForm.CurrentParticipantStochasticUTADecisionModel - 1;
                LabelParticipants.Text = MainForm.CurrentParticipantStochasticUTADecisionModel + "/" + MainForm.NumberOfParticipants;

                // The old rows are cleared before the new participant's arrays are loaded, so rows
                // never mix participants.
                ListReferenceActions.Items.Clear();

                MainForm.VariablesClass.ActionFinalStructureArray = (ClassSolverVariables.ActionFinalStructure[])ClassForms.ListOfActionsForm.ActionFinalStructureArrayArray.GetValue(MainForm.CurrentParticipantStochasticUTADecisionModel - 1);
                MainForm.VariablesClass.ReferenceActionStructureArray = (ClassSolverVariables.ActionFinalStructure[])ClassForms.RankingProcedureStochasticUtaForm.ReferenceActionStructureArrayArray.GetValue(MainForm.CurrentParticipantStochasticUTADecisionModel - 1);

                if (MainForm.VariablesClass.ReferenceActionStructureArray != null)
                {
                    for (int i = 0; i < MainForm.VariablesClass.ReferenceActionStructureArray.Length; i++)
                    {
                        // Actions whose rank is the literal text "null" get no row in the list.
                        if (MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionRank != "null")
                        {
                            // Each row is the rank, then the action name, then one column per
                            // criterion. With 3 criteria a row has 5 columns, which is why the
                            // graph lookup reads SubItems[1].
                            ListReferenceActions.Items.Add(MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionRank);
                            ListReferenceActions.Items[ListReferenceActions.Items.Count - 1].SubItems.Add(MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionName);

                            for (int j = 0; j < MainForm.VariablesClass.NumberOfCriteria; j++)
                            {
                                ListReferenceActions.Items[ListReferenceActions.Items.Count - 1].SubItems.Add(MainForm.VariablesClass.ReferenceActionStructureArray[i].FinalSegmentProbabilityWithSegments[j]);
                            }

                        }
                    }

                    // Sorting runs only when a reference array exists; a null array leaves the
                    // list empty.
                    ListReferenceActions.Sort();
                }
            }
        }

        /// <summary>
        /// Mirrors the previous-participant handler with the upper bound NumberOfParticipants. With
        /// 3 participants, going from 2 sets the label to "3/3" and loads index 2; a further click
        /// on 3 does nothing.
        /// </summary>
        private void ButtonNextParticipant_Click(object sender, EventArgs e)
        {
            if (MainForm.CurrentParticipantStochasticUTADecisionModel < MainForm.NumberOfParticipants)
            {
                MainForm.CurrentParticipantStochasticUTADecisionModel = MainForm.CurrentParticipantStochasticUTADecisionModel + 1;
                LabelParticipants.Text = MainForm.CurrentParticipantStochasticUTADecisionModel + "/" + MainForm.NumberOfParticipants;

                ListReferenceActions.Items.Clear();

                MainForm.VariablesClass.ActionFinalStructureArray = (ClassSolverVariables.ActionFinalStructure[])ClassForms.ListOfActionsForm.ActionFinalStructureArrayArray.GetValue(MainForm.CurrentParticipantStochasticUTADecisionModel - 1);
                MainForm.VariablesClass.ReferenceActionStructureArray = (ClassSolverVariables.ActionFinalStructure[])ClassForms.RankingProcedureStochasticUtaForm.ReferenceActionStructureArrayArray.GetValue(MainForm.CurrentParticipantStochasticUTADecisionModel - 1);

                if (MainForm.VariablesClass.ReferenceActionStructureArray != null)
                {
                    for (int i = 0; i < MainForm.VariablesClass.ReferenceActionStructureArray.Length; i++)
                    {
                        if (MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionRank != "null")
                        {
                            ListReferenceActions.Items.Add(MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionRank);
                            ListReferenceActions.Items[ListReferenceActions.Items.Count - 1].SubItems.Add(MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionName);

                            for (int j = 0; j < MainForm.VariablesClass.NumberOfCriteria; j++)
                            {
                                ListReferenceActions.Items[ListReferenceActions.Items.Count - 1].SubItems.Add(MainForm.VariablesClass.ReferenceActionStructureArray[i].FinalSegmentProbabilityWithSegments[j]);
                            }
                        }
                    }

                    ListReferenceActions.Sort();
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container only on explicit disposal, then lets the
        /// base Form release the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
