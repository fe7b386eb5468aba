/*
 * Provides the wizard step where the user picks a basic algorithm (Stochastic UTA, SMAA, UTA GMS
 * or Extreme Ranking), a post-optimal analysis method and numeric thresholds. Each algorithm's
 * CheckedChanged handler presets which options are checked, enabled and visible. On Next,
 * FixOptions copies the options into the decision model form of the chosen algorithm, and the
 * actions list is turned into rows on that algorithm's ranking procedure form, which is then
 * shown. SMAA instead copies the action rows into ListActions2 of its solving form. All forms are
 * reached through the shared static ClassForms and through MainForm, whose
 * VariablesClass.ActionFinalStructureArray is rewritten on each Next.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace StochasticUta
{
    /// <summary>
    /// Wizard form for choosing an algorithm and its options; closing it is refused except when the
    /// MDI parent closes, so it is hidden and shown again rather than rebuilt.
    /// </summary>
    public class FrmAlgorithmSelection : Form
    {
        /// <summary>
        /// Must be assigned before Next, Previous or DisableMenuItems run, because all of them
        /// dereference it without a null check.
        /// </summary>
        public FrmMain MainForm;
        private Button ButtonReset;
        private Panel PanelSep_2;
        public Button ButtonPrev;
        public Button ButtonNext;
        private Panel PanelBut_C;
        private Panel PanelSep_3;
        public GroupBox GroupBox3;
        public GroupBox GroupBox4;
        public Panel PanelMiddleActions;
        public GroupBox groupBox1;
        public CheckBox CheckPostSolve;
        public NumericUpDown NumDeltavalue;
        public Label Label1;
        public Label Label6;
        public NumericUpDown NumGlobalThreshold;
        public Label Label8;
        public Label Label9;
        public NumericUpDown NumNearThreshold;
        public NumericUpDown NumCriteriaThreshold;
        public RadioButton RadioUtaGms;
        public RadioButton RadioSmaa;
        public RadioButton RadioStochasticUta;
        /// <summary>
        /// The Check* option fields are RadioButtons, not check boxes. They share GroupBox3 with
        /// CheckPostSolve, so checking one of them unchecks the others.
        /// </summary>
        public RadioButton CheckMaxUta;
        public RadioButton CheckMaxMinUta;
        public RadioButton CheckMaxW;
        public RadioButton CheckMaxMinW;
        public RadioButton CheckManasNedoma;
        public RadioButton RadioExtremeRanking;
        private IContainer components;

        public FrmAlgorithmSelection()
        {
            InitializeComponent();
        }

        /// <summary>
        /// On Yes, calls ResetSolver on the criteria form and shows that form. This form is not
        /// hidden here, and on No nothing changes.
        /// </summary>
        private void ButtonReset_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "DO YOU WANT TO RESET THE SOLVER?", "TALOS", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ClassForms.ListOfCriteriaForm.ResetSolver();
                ClassForms.ListOfCriteriaForm.Show();
            }
        }

        /// <summary>
        /// Builds one ActionFinalStructure per row of the actions list, stored at the row's Index.
        /// The rank starts as the text "null", the name comes from sub-item 0, and sub-items 1..n
        /// fill the segment array at positions 0..n-1. Example: a row with sub-items {A, x, y} and
        /// 2 criteria gives name "A" and segments {x, y}. A row with more value columns than there
        /// are criteria would index past the array and throw.
        /// </summary>
        public void FillActionFinalStructureArray(bool ClearItemsVar)
        {
            MainForm.VariablesClass.ActionFinalStructureArray = new ClassSolverVariables.ActionFinalStructure[ClassForms.ListOfActionsForm.ListActions.Items.Count];
            foreach (ListViewItem item in ClassForms.ListOfActionsForm.ListActions.Items)
            {
                MainForm.VariablesClass.ActionFinalStructureArray[item.Index].ActionRank = "null";
                MainForm.VariablesClass.ActionFinalStructureArray[item.Index].ActionName = (string)item.SubItems[0].Text.Clone();
                // Sized by the criteria count, not by the row's sub-item count, so missing
                // sub-items leave null entries.
                MainForm.VariablesClass.ActionFinalStructureArray[item.Index].FinalSegmentProbabilityWithSegments = new string[ClassForms.ListOfCriteriaForm.ListCriteria.Items.Count];
                for (int i = 1; i < item.SubItems.Count; i++)
                {
                    MainForm.VariablesClass.ActionFinalStructureArray[item.Index].FinalSegmentProbabilityWithSegments[i - 1] = item.SubItems[i].Text;
                }
            }
        }

        /// <summary>
        /// Copies the thresholds, the post-solve flag, the method choice and the Enabled state of
        /// the four numeric boxes into the decision model form of whichever algorithm is checked.
        /// Kappa and delta are narrowed from decimal to float, and the two preference thresholds
        /// become doubles. With SMAA checked nothing is copied; the SMAA branch of Next sets its
        /// own four values.
        /// </summary>
        private void FixOptions()
        {
            if (RadioStochasticUta.Checked)
            {
                ClassForms.DecisionModelStochasticUtaForm.Kappavalue = Convert.ToSingle(NumNearThreshold.Value);
                ClassForms.DecisionModelStochasticUtaForm.Deltavalue = Convert.ToSingle(NumDeltavalue.Value);
                ClassForms.DecisionModelStochasticUtaForm.GlobalPreferenceThreshold = Convert.ToDouble(NumGlobalThreshold.Value);
                ClassForms.DecisionModelStochasticUtaForm.CriteriaPreferenceThreshold = Convert.ToDouble(NumCriteriaThreshold.Value);
                ClassForms.DecisionModelStochasticUtaForm.DoPostSolve = CheckPostSolve.Checked;
                ClassForms.DecisionModelStochasticUtaForm.MaxUta = CheckMaxUta.Checked;
                ClassForms.DecisionModelStochasticUtaForm.MaxMinUta = CheckMaxMinUta.Checked;
                ClassForms.DecisionModelStochasticUtaForm.MaxW = CheckMaxW.Checked;
                ClassForms.DecisionModelStochasticUtaForm.MaxMinW = CheckMaxMinW.Checked;
                ClassForms.DecisionModelStochasticUtaForm.ManasNedoma = CheckManasNedoma.Checked;
                // Mirrors the Enabled state as well as the values, so the decision model form
                // shows the same editable fields as this form.
                ClassForms.DecisionModelStochasticUtaForm.NumCriteriaThreshold.Enabled = NumCriteriaThreshold.Enabled;
                ClassForms.DecisionModelStochasticUtaForm.NumDeltavalue.Enabled = NumDeltavalue.Enabled;
                ClassForms.DecisionModelStochasticUtaForm.NumGlobalThreshold.Enabled = NumGlobalThreshold.Enabled;
                ClassForms.DecisionModelStochasticUtaForm.NumNearThreshold.Enabled = NumNearThreshold.Enabled;
            }
            else if (RadioSmaa.Checked)
            {
                return;
            }
            else if (RadioUtaGms.Checked)
            {
                ClassForms.DecisionModelUtaGmsForm.Kappavalue = Convert.ToSingle(NumNearThreshold.Value);
                ClassForms.DecisionModelUtaGmsForm.Deltavalue = Convert.ToSingle(NumDeltavalue.Value);
                ClassForms.DecisionModelUtaGmsForm.GlobalPreferenceThreshold = Convert.ToDouble(NumGlobalThreshold.Value);
                ClassForms.DecisionModelUtaGmsForm.CriteriaPreferenceThreshold = Convert.ToDouble(NumCriteriaThreshold.Value);
                ClassForms.DecisionModelUtaGmsForm.DoPostSolve = CheckPostSolve.Checked;
                ClassForms.DecisionModelUtaGmsForm.MaxUta = CheckMaxUta.Checked;
                ClassForms.DecisionModelUtaGmsForm.MaxMinUta = CheckMaxMinUta.Checked;
                ClassForms.DecisionModelUtaGmsForm.MaxW = CheckMaxW.Checked;
                ClassForms.DecisionModelUtaGmsForm.MaxMinW = CheckMaxMinW.Checked;
                ClassForms.DecisionModelUtaGmsForm.ManasNedoma = CheckManasNedoma.Checked;
                ClassForms.DecisionModelUtaGmsForm.NumCriteriaThreshold.Enabled = NumCriteriaThreshold.Enabled;
                ClassForms.DecisionModelUtaGmsForm.NumDeltavalue.Enabled = NumDeltavalue.Enabled;
                ClassForms.DecisionModelUtaGmsForm.NumGlobalThreshold.Enabled = NumGlobalThreshold.Enabled;
                ClassForms.DecisionModelUtaGmsForm.NumNearThreshold.Enabled = NumNearThreshold.Enabled;
            }
            else if (RadioExtremeRanking.Checked)
            {
                ClassForms.DecisionModelExtremeRankingForm.Kappavalue = Convert.ToSingle(NumNearThreshold.Value);
                ClassForms.DecisionModelExtremeRankingForm.Deltavalue = Convert.ToSingle(NumDeltavalue.Value);
                ClassForms.DecisionModelExtremeRankingForm.GlobalPreferenceThreshold = Convert.ToDouble(NumGlobalThreshold.Value);
                ClassForms.DecisionModelExtremeRankingForm.CriteriaPreferenceThreshold = Convert.ToDouble(NumCriteriaThreshold.Value);
                ClassForms.DecisionModelExtremeRankingForm.DoPostSolve = CheckPostSolve.Checked;
                ClassForms.DecisionModelExtremeRankingForm.MaxUta = CheckMaxUta.Checked;
                ClassForms.DecisionModelExtremeRankingForm.MaxMinUta = CheckMaxMinUta.Checked;
                ClassForms.DecisionModelExtremeRankingForm.MaxW = CheckMaxW.Checked;
                ClassForms.DecisionModelExtremeRankingForm.MaxMinW = CheckMaxMinW.Checked;
                ClassForms.DecisionModelExtremeRankingForm.ManasNedoma = CheckManasNedoma.Checked;
                ClassForms.DecisionModelExtremeRankingForm.NumCriteriaThreshold.Enabled = NumCriteriaThreshold.Enabled;
                ClassForms.DecisionModelExtremeRankingForm.NumDeltavalue.Enabled = NumDeltavalue.Enabled;
                ClassForms.DecisionModelExtremeRankingForm.NumGlobalThreshold.Enabled = NumGlobalThreshold.Enabled;
                ClassForms.DecisionModelExtremeRankingForm.NumNearThreshold.Enabled = NumNearThreshold.Enabled;
            }
        }

        private void ButtonNext_Click(object sender, EventArgs e)
        {
            // Any exception raised while the next step is prepared is shown in a message box. The
            // form then stays in whatever state the failing line left it.
            try
            {
                // The three ranking branches follow the same steps. They fix the options, rebuild
                // both list views of the ranking form, fill its action list, reset the
                // per-participant storage and switch forms.
                if (RadioStochasticUta.Checked)
                {
                    FixOptions();
                    FillActionFinalStructureArray(true);

                    // Columns and items are cleared first so that pressing Next again after
                    // Previous does not append a second set of columns and rows.
                    ClassForms.RankingProcedureStochasticUtaForm.ListActions.Columns.Clear();
                    ClassForms.RankingProcedureStochasticUtaForm.ListActions.Items.Clear();
                    ClassForms.RankingProcedureStochasticUtaForm.ListReferenceActions.Columns.Clear();
                    ClassForms.RankingProcedureStochasticUtaForm.ListReferenceActions.Items.Clear();

                    var column = new ColumnHeader();

                    // Width 0 hides the rank column in the action list; the reference list shows
                    // its rank column at width 45.
                    column.Text = "Rank";
                    column.Width = 0;
                    ClassForms.RankingProcedureStochasticUtaForm.ListActions.Columns.Add(column);

                    column = new ColumnHeader();
                    column.Text = "Action Name";
                    column.Width = 120;
                    ClassForms.RankingProcedureStochasticUtaForm.ListActions.Columns.Add(column);

                    column = new ColumnHeader();
                    column.Text = "Rank";
                    column.Width = 45;
                    ClassForms.RankingProcedureStochasticUtaForm.ListReferenceActions.Columns.Add(column);

                    column = new ColumnHeader();
                    column.Text = "Action Name";
                    column.Width = 120;
                    ClassForms.RankingProcedureStochasticUtaForm.ListReferenceActions.Columns.Add(column);

                    // Starts at 1 to skip the actions list's first column, which holds the action
                    // names already covered by the "Action Name" column. Each criterion column is
                    // cloned, and the reference list gets a second clone, so the two lists never
                    // share a header object.
                    for (int i = 1; i < ClassForms.ListOfActionsForm.ListActions.Columns.Count; i++)
                    {
                        column = (ColumnHeader)ClassForms.ListOfActionsForm.ListActions.Columns[i].Clone();
                        column.Width = 120;
                        column.TextAlign = HorizontalAlignment.Center;
                        ClassForms.RankingProcedureStochasticUtaForm.ListActions.Columns.Add(column);
                        ClassForms.RankingProcedureStochasticUtaForm.ListReferenceActions.Columns.Add((ColumnHeader)column.Clone());
                    }

                    // Replaces the array just built by FillActionFinalStructureArray with entry 0
                    // of the actions form's ActionFinalStructureArrayArray. The rows below are
                    // built from that entry.
                    MainForm.VariablesClass.ActionFinalStructureArray = (ClassSolverVariables.ActionFinalStructure[])ClassForms.ListOfActionsForm.ActionFinalStructureArrayArray.GetValue(0);

                    // Each row's sub-items line up with the columns added above: "u/o" under the
                    // hidden rank, then the name, then one value per criterion column.
                    for (int j = 0; j < MainForm.VariablesClass.ActionFinalStructureArray.Length; j++)
                    {
                        ListViewItem item = new ListViewItem();
                        item.Text = "u/o";
                        item.SubItems.Add(MainForm.VariablesClass.ActionFinalStructureArray[j].ActionName);
                        for (int i = 0; i < MainForm.VariablesClass.ActionFinalStructureArray[j].FinalSegmentProbabilityWithSegments.Length; i++)
                        {
                            item.SubItems.Add(MainForm.VariablesClass.ActionFinalStructureArray[j].FinalSegmentProbabilityWithSegments[i]);
                        }
                        item.ToolTipText = "Drag Items to change order";
                        ClassForms.RankingProcedureStochasticUtaForm.ListActions.Items.Add(item);
                    }

                    // Sets again the four values FixOptions already copied, from the same
                    // controls, so the stored values are unchanged.
                    ClassForms.DecisionModelStochasticUtaForm.GlobalPreferenceThreshold = Convert.ToDouble(NumGlobalThreshold.Value);
                    ClassForms.DecisionModelStochasticUtaForm.CriteriaPreferenceThreshold = Convert.ToDouble(NumCriteriaThreshold.Value);
                    ClassForms.DecisionModelStochasticUtaForm.Kappavalue = Convert.ToSingle(NumNearThreshold.Value);
                    ClassForms.DecisionModelStochasticUtaForm.Deltavalue = Convert.ToSingle(NumDeltavalue.Value);

                    // One slot per participant, all null at first. A negative participant count
                    // makes CreateInstance throw, and the catch below shows the error.
                    ClassForms.RankingProcedureStochasticUtaForm.ReferenceActionStructureArrayArray = Array.CreateInstance(typeof(ClassSolverVariables.ActionFinalStructure[]), MainForm.NumberOfParticipants);

                    // Tells the ranking form that input starts at participant 1 of
                    // NumberOfParticipants.
                    ClassForms.RankingProcedureStochasticUtaForm.LabelParticipants.Text = "1/" + MainForm.NumberOfParticipants;
                    ClassForms.RankingProcedureStochasticUtaForm.ButtonNext.Focus();
                    Hide();
                    ClassForms.RankingProcedureStochasticUtaForm.Visible = true;
                }
                else if (RadioSmaa.Checked)
                {
                    // The SMAA path skips FixOptions and the ranking form. It clones every action
                    // row into ListActions2 and sets the four thresholds directly on the solving
                    // form.
                    ClassForms.ProblemSolvingSmaaForm.ChartTitle = "";
                    ClassForms.ProblemSolvingSmaaForm.ListActions2.Items.Clear();
                    for (int i = 0; i < ClassForms.ListOfActionsForm.ListActions.Items.Count; i++)
                    {
                        ClassForms.ProblemSolvingSmaaForm.ListActions2.Items.Add((ListViewItem)ClassForms.ListOfActionsForm.ListActions.Items[i].Clone());
                    }
                    // Item 0 is selected. This needs at least one action in the list, or the index
                    // throws and the catch below shows it in a message box.
                    ClassForms.ProblemSolvingSmaaForm.ListActions2.Items[0].Selected = true;
                    ClassForms.ProblemSolvingSmaaForm.GlobalPreferenceThreshold = Convert.ToDouble(NumGlobalThreshold.Value);
                    ClassForms.ProblemSolvingSmaaForm.CriteriaPreferenceThreshold = Convert.ToDouble(NumCriteriaThreshold.Value);
                    ClassForms.ProblemSolvingSmaaForm.Kappavalue = Convert.ToSingle(NumNearThreshold.Value);
                    ClassForms.ProblemSolvingSmaaForm.Deltavalue = Convert.ToSingle(NumDeltavalue.Value);

                    Close();
                    ClassForms.ProblemSolvingSmaaForm.Visible = true;
                }
                else if (RadioUtaGms.Checked)
                {
                    // Same sequence as the Stochastic UTA branch, but aimed at the UTA GMS ranking
                    // and decision model forms.
                    FixOptions();
                    FillActionFinalStructureArray(true);

                    ClassForms.RankingProcedureUtaGmsForm.ListActions.Columns.Clear();
                    ClassForms.RankingProcedureUtaGmsForm.ListActions.Items.Clear();
                    ClassForms.RankingProcedureUtaGmsForm.ListReferenceActions.Columns.Clear();
                    ClassForms.RankingProcedureUtaGmsForm.ListReferenceActions.Items.Clear();

                    var column = new ColumnHeader();

                    column.Text = "Rank";
                    column.Width = 0;
                    ClassForms.RankingProcedureUtaGmsForm.ListActions.Columns.Add(column);

                    column = new ColumnHeader();
                    column.Text = "Action Name";
                    column.Width = 120;
                    ClassForms.RankingProcedureUtaGmsForm.ListActions.Columns.Add(column);

                    column = new ColumnHeader();
                    column.Text = "Rank";
                    column.Width = 45;
                    ClassForms.RankingProcedureUtaGmsForm.ListReferenceActions.Columns.Add(column);

                    column = new ColumnHeader();
                    column.Text = "Action Name";
                    column.Width = 120;
                    ClassForms.RankingProcedureUtaGmsForm.ListReferenceActions.Columns.Add(column);

                    for (int i = 1; i < ClassForms.ListOfActionsForm.ListActions.Columns.Count; i++)
                    {
                        column = (ColumnHeader)ClassForms.ListOfActionsForm.ListActions.Columns[i].Clone();
                        column.Width = 120;
                        column.TextAlign = HorizontalAlignment.Center;
                        ClassForms.RankingProcedureUtaGmsForm.ListActions.Columns.Add(column);
                        ClassForms.RankingProcedureUtaGmsForm.ListReferenceActions.Columns.Add((ColumnHeader)column.Clone());
                    }

                    // As in the first branch, the rows come from entry 0 of
                    // ActionFinalStructureArrayArray, not from the array filled just before.
                    MainForm.VariablesClass.ActionFinalStructureArray = (ClassSolverVariables.ActionFinalStructure[])ClassForms.ListOfActionsForm.ActionFinalStructureArrayArray.GetValue(0);

                    for (int j = 0; j < MainForm.VariablesClass.ActionFinalStructureArray.Length; j++)
                    {
                        ListViewItem item = new ListViewItem();
                        item.Text = "u/o";
                        item.SubItems.Add(MainForm.VariablesClass.ActionFinalStructureArray[j].ActionName);
                        for (int i = 0; i < MainForm.VariablesClass.ActionFinalStructureArray[j].FinalSegmentProbabilityWithSegments.Length; i++)
                        {
                            item.SubItems.Add(MainForm.VariablesClass.ActionFinalStructureArray[j].FinalSegmentProbabilityWithSegments[i]);
                        }
                        item.ToolTipText = "Drag Items to change order";
                        ClassForms.RankingProcedureUtaGmsForm.ListActions.Items.Add(item);
                    }

                    ClassForms.DecisionModelUtaGmsForm.GlobalPreferenceThreshold = Convert.ToDouble(NumGlobalThreshold.Value);
                    ClassForms.DecisionModelUtaGmsForm.CriteriaPreferenceThreshold = Convert.ToDouble(NumCriteriaThreshold.Value);
                    ClassForms.DecisionModelUtaGmsForm.Kappavalue = Convert.ToSingle(NumNearThreshold.Value);
                    ClassForms.DecisionModelUtaGmsForm.Deltavalue = Convert.ToSingle(NumDeltavalue.Value);

                    // Per-participant storage for this ranking form, one null slot per
                    // participant.
                    ClassForms.RankingProcedureUtaGmsForm.ReferenceActionStructureArrayArray = Array.CreateInstance(typeof(ClassSolverVariables.ActionFinalStructure[]), MainForm.NumberOfParticipants);

                    ClassForms.RankingProcedureUtaGmsForm.LabelParticipants.Text = "1/" + MainForm.NumberOfParticipants;
                    ClassForms.RankingProcedureUtaGmsForm.ButtonNext.Focus();
                    Hide();
                    ClassForms.RankingProcedureUtaGmsForm.Visible = true;
                }
                else if (RadioExtremeRanking.Checked)
                {
                    // Same sequence again, aimed at the Extreme Ranking forms.
                    FixOptions();
                    FillActionFinalStructureArray(true);

                    ClassForms.RankingProcedureExtremeRanking.ListActions.Columns.Clear();
                    ClassForms.RankingProcedureExtremeRanking.ListActions.Items.Clear();
                    ClassForms.RankingProcedureExtremeRanking.ListReferenceActions.Columns.Clear();
                    ClassForms.RankingProcedureExtremeRanking.ListReferenceActions.Items.Clear();

                    var column = new ColumnHeader();

                    column.Text = "Rank";
                    column.Width = 0;
                    ClassForms.RankingProcedureExtremeRanking.ListActions.Columns.Add(column);

                    column = new ColumnHeader();
                    column.Text = "Action Name";
                    column.Width = 120;
                    ClassForms.RankingProcedureExtremeRanking.ListActions.Columns.Add(column);

                    column = new ColumnHeader();
                    column.Text = "Rank";
                    column.Width = 45;
                    ClassForms.RankingProcedureExtremeRanking.ListReferenceActions.Columns.Add(column);

                    column = new ColumnHeader();
                    column.Text = "Action Name";
                    column.Width = 120;
                    ClassForms.RankingProcedureExtremeRanking.ListReferenceActions.Columns.Add(column);

                    for (int i = 1; i < ClassForms.ListOfActionsForm.ListActions.Columns.Count; i++)
                    {
                        column = (ColumnHeader)ClassForms.ListOfActionsForm.ListActions.Columns[i].Clone();
                        column.Width = 120;
                        column.TextAlign = HorizontalAlignment.Center;
                        ClassForms.RankingProcedureExtremeRanking.ListActions.Columns.Add(column);
                        ClassForms.RankingProcedureExtremeRanking.ListReferenceActions.Columns.Add((ColumnHeader)column.Clone());
                    }

                    // Rows again come from entry 0 of ActionFinalStructureArrayArray.
                    MainForm.VariablesClass.ActionFinalStructureArray = (ClassSolverVariables.ActionFinalStructure[])ClassForms.ListOfActionsForm.ActionFinalStructureArrayArray.GetValue(0);

                    for (int j = 0; j < MainForm.VariablesClass.ActionFinalStructureArray.Length; j++)
                    {
                        ListViewItem item = new ListViewItem();
                        item.Text = "u/o";
                        item.SubItems.Add(MainForm.VariablesClass.ActionFinalStructureArray[j].ActionName);
                        for (int i = 0; i < MainForm.VariablesClass.ActionFinalStructureArray[j].FinalSegmentProbabilityWithSegments.Length; i++)
                        {
                            item.SubItems.Add(MainForm.VariablesClass.ActionFinalStructureArray[j].FinalSegmentProbabilityWithSegments[i]);
                        }
                        item.ToolTipText = "Drag Items to change order";
                        ClassForms.RankingProcedureExtremeRanking.ListActions.Items.Add(item);
                    }

                    ClassForms.DecisionModelExtremeRankingForm.GlobalPreferenceThreshold = Convert.ToDouble(NumGlobalThreshold.Value);
                    ClassForms.DecisionModelExtremeRankingForm.CriteriaPreferenceThreshold = Convert.ToDouble(NumCriteriaThreshold.Value);
                    ClassForms.DecisionModelExtremeRankingForm.Kappavalue = Convert.ToSingle(NumNearThreshold.Value);
                    ClassForms.DecisionModelExtremeRankingForm.Deltavalue = Convert.ToSingle(NumDeltavalue.Value);

                    // Per-participant storage for the Extreme Ranking form, one null slot per
                    // participant.
                    ClassForms.RankingProcedureExtremeRanking.ReferenceActionStructureArrayArray = Array.CreateInstance(typeof(ClassSolverVariables.ActionFinalStructure[]), MainForm.NumberOfParticipants);

                    ClassForms.RankingProcedureExtremeRanking.LabelParticipants.Text = "1/" + MainForm.NumberOfParticipants;
                    ClassForms.RankingProcedureExtremeRanking.ButtonNext.Focus();
                    Hide();
                    ClassForms.RankingProcedureExtremeRanking.Visible = true;
                }
                // Runs only when no branch threw, so after an error SolveSmaa keeps its earlier
                // value. It is true only when SMAA was the chosen path.
                MainForm.SolveSmaa = RadioSmaa.Checked;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "TALOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Going back turns off the save and multicriteria table commands in both menu and toolbar,
        /// hides the evaluation table and returns to the actions list. It does not touch any
        /// algorithm option.
        /// </summary>
        private void ButtonPrev_Click(object sender, EventArgs e)
        {
            MainForm.MenuSave.Enabled = false;
            MainForm.ToolSave.Enabled = false;
            MainForm.MenuMulticriteriaTable.Enabled = false;
            MainForm.ToolMulticriteriaTable.Enabled = false;
            ClassForms.MulticriteriaEvaluationTableForm.Hide();

            ClassForms.ListOfActionsForm.ButtonPrev.Focus();
            Hide();
            ClassForms.ListOfActionsForm.Show();
        }

        /// <summary>
        /// Every close request other than the MDI parent closing is cancelled, so the user's close
        /// box leaves the form open. The instance stays usable for later Show calls.
        /// </summary>
        private void FrmAlgorithmSelection_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.MdiFormClosing)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Wired to CheckManasNedoma. The event fires both when that option is selected and when
        /// another option in the group deselects it, so the two preference thresholds are editable
        /// only while Manas-Nedoma is chosen. Delta stays enabled in both cases.
        /// </summary>
        private void RadioManasNedoma_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckManasNedoma.Checked)
            {
                NumGlobalThreshold.Enabled = true;
                NumCriteriaThreshold.Enabled = true;
                NumDeltavalue.Enabled = true;
            }
            else
            {
                NumGlobalThreshold.Enabled = false;
                NumCriteriaThreshold.Enabled = false;
                NumDeltavalue.Enabled = true;
            }
        }

        /// <summary>
        /// Only acts when Stochastic UTA is the algorithm. Turning post-solve on enables the five
        /// methods and selects Maximum UTA. Turning it off clears and disables all five methods and
        /// locks both preference thresholds.
        /// </summary>
        private void CheckPostSolve_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioStochasticUta.Checked)
            {
                if (CheckPostSolve.Checked)
                {
                    CheckMaxUta.Enabled = true;
                    CheckMaxMinUta.Enabled = true;
                    CheckMaxW.Enabled = true;
                    CheckMaxMinW.Enabled = true;
                    CheckManasNedoma.Enabled = true;
                    CheckMaxUta.Checked = true;
                }
                else
                {
                    CheckMaxUta.Enabled = false;
                    CheckMaxMinUta.Enabled = false;
                    CheckMaxW.Enabled = false;
                    CheckMaxMinW.Enabled = false;
                    CheckManasNedoma.Enabled = false;
                    CheckMaxUta.Checked = false;
                    CheckMaxMinUta.Checked = false;
                    CheckMaxW.Checked = false;
                    CheckMaxMinW.Checked = false;
                    CheckManasNedoma.Checked = false;
                    NumCriteriaThreshold.Enabled = false;
                    NumGlobalThreshold.Enabled = false;
                }
            }
            // Under SMAA post-solve cannot be turned off; an uncheck re-checks it at once. Setting
            // the same value again raises no further event.
            if (RadioSmaa.Checked) CheckPostSolve.Checked = true;
        }

        /// <summary>
        /// Preset for Stochastic UTA: post-solve on with Maximum UTA, both preference thresholds
        /// locked, delta and near threshold editable, and the method group visible. The designer
        /// already starts in this state, and the handler is attached after Checked is set, so it
        /// does not run at construction.
        /// </summary>
        private void RadioStochasticUta_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioStochasticUta.Checked)
            {
                CheckPostSolve.Enabled = true;
                CheckMaxUta.Enabled = true;
                CheckMaxMinUta.Enabled = true;
                CheckMaxW.Enabled = true;
                CheckMaxMinW.Enabled = true;
                CheckManasNedoma.Enabled = true;
                // If post-solve was off, this raises CheckPostSolve_CheckedChanged, which enables
                // the methods and checks Maximum UTA before the explicit lines below.
                CheckPostSolve.Checked = true;
                CheckMaxUta.Checked = true;
                CheckMaxMinUta.Checked = false;
                CheckMaxW.Checked = false;
                CheckMaxMinW.Checked = false;
                CheckManasNedoma.Checked = false;
                NumDeltavalue.Enabled = true;
                NumCriteriaThreshold.Enabled = false;
                NumGlobalThreshold.Enabled = false;
                NumNearThreshold.Enabled = true;
                GroupBox3.Visible = true;
            }
        }

        /// <summary>
        /// Preset for SMAA: post-solve forced on, only Manas-Nedoma selectable and selected,
        /// preference and near thresholds editable, delta locked. RadioSmaa is created hidden, so
        /// this runs only after it is shown or checked from code.
        /// </summary>
        private void RadioSmaa_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioSmaa.Checked)
            {
                CheckPostSolve.Checked = true;
                CheckPostSolve.Enabled = true;
                CheckMaxUta.Enabled = false;
                CheckMaxMinUta.Enabled = false;
                CheckMaxW.Enabled = false;
                CheckMaxMinW.Enabled = false;
                CheckManasNedoma.Enabled = true;
                CheckMaxUta.Checked = false;
                CheckMaxMinUta.Checked = false;
                CheckMaxW.Checked = false;
                CheckMaxMinW.Checked = false;
                // Checking Manas-Nedoma raises its handler, which enables delta. The next line
                // then disables delta, so these two lines must stay in this order.
                CheckManasNedoma.Checked = true;
                NumDeltavalue.Enabled = false;
                NumCriteriaThreshold.Enabled = true;
                NumGlobalThreshold.Enabled = true;
                NumNearThreshold.Enabled = true;
                GroupBox3.Visible = true;
            }
        }

        /// <summary>
        /// Preset for UTA GMS: post-solve and every method are cleared and disabled, and the method
        /// group is hidden. Only delta stays editable.
        /// </summary>
        private void RadioUtaGms_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioUtaGms.Checked)
            {
                CheckPostSolve.Enabled = false;
                CheckMaxUta.Enabled = false;
                CheckMaxMinUta.Enabled = false;
                CheckMaxW.Enabled = false;
                CheckMaxMinW.Enabled = false;
                CheckManasNedoma.Enabled = false;
                CheckPostSolve.Checked = false;
                CheckMaxUta.Checked = false;
                CheckMaxMinUta.Checked = false;
                CheckMaxW.Checked = false;
                CheckMaxMinW.Checked = false;
                CheckManasNedoma.Checked = false;
                NumDeltavalue.Enabled = true;
                NumCriteriaThreshold.Enabled = false;
                NumGlobalThreshold.Enabled = false;
                NumNearThreshold.Enabled = false;
                GroupBox3.Visible = false;
            }
        }

        /// <summary>
        /// Turns off every results and analysis command in both menu and toolbar and resets the
        /// status text to show no post-optimal analysis.
        /// </summary>
        public void DisableMenuItems()
        {
            MainForm.MenuSaveResults.Enabled = false;
            MainForm.MenuRes.Enabled = false;
            MainForm.ToolResultsForm.Enabled = false;
            MainForm.MenuCrWeights.Enabled = false;
            MainForm.ToolCrWeights.Enabled = false;
            MainForm.MenuUtilities.Enabled = false;
            MainForm.ToolUtilities.Enabled = false;
            MainForm.MenuValuesOfTheActions.Enabled = false;
            MainForm.ToolUtaRank.Enabled = false;
            MainForm.MenuDataComparison.Enabled = false;
            MainForm.ToolDataComparison.Enabled = false;
            MainForm.MenuDeviation.Enabled = false;
            MainForm.ToolVariance.Enabled = false;
            MainForm.MenuRobustness.Enabled = false;
            MainForm.ToolRobustness.Enabled = false;
            MainForm.StatusPostOptAnalysis.Text = "POST OPTIMAL ANALYSIS: NONE";
        }

        /// <summary>
        /// Preset for Extreme Ranking, identical to the UTA GMS preset: only delta stays editable
        /// and the method group is hidden.
        /// </summary>
        private void RadioExtremeRanking_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioExtremeRanking.Checked)
            {
                CheckPostSolve.Enabled = false;
                CheckMaxUta.Enabled = false;
                CheckMaxMinUta.Enabled = false;
                CheckMaxW.Enabled = false;
                CheckMaxMinW.Enabled = false;
                CheckManasNedoma.Enabled = false;
                CheckPostSolve.Checked = false;
                CheckMaxUta.Checked = false;
                CheckMaxMinUta.Checked = false;
                CheckMaxW.Checked = false;
                CheckMaxMinW.Checked = false;
                CheckManasNedoma.Checked = false;
                NumDeltavalue.Enabled = true;
                NumCriteriaThreshold.Enabled = false;
                NumGlobalThreshold.Enabled = false;
                NumNearThreshold.Enabled = false;
                GroupBox3.Visible = false;
            }
        }

        /// <summary>
        /// Disposes the component container when one exists, then lets the base Form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Each decimal's int array keeps its scale in bits 16 to 23 of the last
        /// element, so delta runs from 0.001 to 0.10 in steps of 0.001 with a default of 0.02. The
        /// global and criteria thresholds default to 2 and the near threshold to 1, stepping by 0.1
        /// within NumericUpDown's default range of 0 to 100. Event handlers are attached after the
        /// initial Checked values, so no handler runs during construction.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonReset = new System.Windows.Forms.Button();
            this.PanelSep_2 = new System.Windows.Forms.Panel();
            this.ButtonPrev = new System.Windows.Forms.Button();
            this.ButtonNext = new System.Windows.Forms.Button();
            this.PanelBut_C = new System.Windows.Forms.Panel();
            this.PanelSep_3 = new System.Windows.Forms.Panel();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.CheckManasNedoma = new System.Windows.Forms.RadioButton();
            this.CheckMaxMinW = new System.Windows.Forms.RadioButton();
            this.CheckMaxW = new System.Windows.Forms.RadioButton();
            this.CheckMaxMinUta = new System.Windows.Forms.RadioButton();
            this.CheckMaxUta = new System.Windows.Forms.RadioButton();
            this.CheckPostSolve = new System.Windows.Forms.CheckBox();
            this.GroupBox4 = new System.Windows.Forms.GroupBox();
            this.RadioExtremeRanking = new System.Windows.Forms.RadioButton();
            this.RadioUtaGms = new System.Windows.Forms.RadioButton();
            this.RadioSmaa = new System.Windows.Forms.RadioButton();
            this.RadioStochasticUta = new System.Windows.Forms.RadioButton();
            this.PanelMiddleActions = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.NumDeltavalue = new System.Windows.Forms.NumericUpDown();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.NumGlobalThreshold = new System.Windows.Forms.NumericUpDown();
            this.Label8 = new System.Windows.Forms.Label();
            this.Label9 = new System.Windows.Forms.Label();
            this.NumNearThreshold = new System.Windows.Forms.NumericUpDown();
            this.NumCriteriaThreshold = new System.Windows.Forms.NumericUpDown();
            this.PanelBut_C.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            this.GroupBox4.SuspendLayout();
            this.PanelMiddleActions.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumDeltavalue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumGlobalThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumNearThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumCriteriaThreshold)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonReset
            // 
            this.ButtonReset.BackColor = System.Drawing.Color.Orange;
            this.ButtonReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonReset.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonReset.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ButtonReset.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.ButtonReset.ForeColor = System.Drawing.Color.Black;
            this.ButtonReset.Location = new System.Drawing.Point(518, 5);
            this.ButtonReset.Name = "ButtonReset";
            this.ButtonReset.Size = new System.Drawing.Size(87, 30);
            this.ButtonReset.TabIndex = 1;
            this.ButtonReset.Text = "Reset";
            this.ButtonReset.UseVisualStyleBackColor = false;
            this.ButtonReset.Click += new System.EventHandler(this.ButtonReset_Click);
            // 
            // PanelSep_2
            // 
            this.PanelSep_2.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelSep_2.Location = new System.Drawing.Point(605, 5);
            this.PanelSep_2.Name = "PanelSep_2";
            this.PanelSep_2.Size = new System.Drawing.Size(6, 30);
            this.PanelSep_2.TabIndex = 4;
            // 
            // ButtonPrev
            // 
            this.ButtonPrev.BackColor = System.Drawing.Color.Orange;
            this.ButtonPrev.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonPrev.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonPrev.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ButtonPrev.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.ButtonPrev.ForeColor = System.Drawing.Color.Black;
            this.ButtonPrev.Location = new System.Drawing.Point(611, 5);
            this.ButtonPrev.Name = "ButtonPrev";
            this.ButtonPrev.Size = new System.Drawing.Size(117, 30);
            this.ButtonPrev.TabIndex = 6;
            this.ButtonPrev.Text = "<< Previous";
            this.ButtonPrev.UseVisualStyleBackColor = false;
            this.ButtonPrev.Click += new System.EventHandler(this.ButtonPrev_Click);
            // 
            // ButtonNext
            // 
            this.ButtonNext.BackColor = System.Drawing.Color.Orange;
            this.ButtonNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonNext.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonNext.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ButtonNext.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.ButtonNext.ForeColor = System.Drawing.Color.Black;
            this.ButtonNext.Location = new System.Drawing.Point(734, 5);
            this.ButtonNext.Name = "ButtonNext";
            this.ButtonNext.Size = new System.Drawing.Size(117, 30);
            this.ButtonNext.TabIndex = 0;
            this.ButtonNext.Text = "Next >>";
            this.ButtonNext.UseVisualStyleBackColor = false;
            this.ButtonNext.Click += new System.EventHandler(this.ButtonNext_Click);
            // 
            // PanelBut_C
            // 
            this.PanelBut_C.BackColor = System.Drawing.Color.White;
            this.PanelBut_C.Controls.Add(this.ButtonReset);
            this.PanelBut_C.Controls.Add(this.PanelSep_2);
            this.PanelBut_C.Controls.Add(this.ButtonPrev);
            this.PanelBut_C.Controls.Add(this.PanelSep_3);
            this.PanelBut_C.Controls.Add(this.ButtonNext);
            this.PanelBut_C.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBut_C.Location = new System.Drawing.Point(0, 492);
            this.PanelBut_C.Name = "PanelBut_C";
            this.PanelBut_C.Padding = new System.Windows.Forms.Padding(5);
            this.PanelBut_C.Size = new System.Drawing.Size(856, 40);
            this.PanelBut_C.TabIndex = 8;
            // 
            // PanelSep_3
            // 
            this.PanelSep_3.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelSep_3.Location = new System.Drawing.Point(728, 5);
            this.PanelSep_3.Name = "PanelSep_3";
            this.PanelSep_3.Size = new System.Drawing.Size(6, 30);
            this.PanelSep_3.TabIndex = 5;
            // 
            // GroupBox3
            // 
            this.GroupBox3.BackColor = System.Drawing.Color.Transparent;
            this.GroupBox3.Controls.Add(this.CheckManasNedoma);
            this.GroupBox3.Controls.Add(this.CheckMaxMinW);
            this.GroupBox3.Controls.Add(this.CheckMaxW);
            this.GroupBox3.Controls.Add(this.CheckMaxMinUta);
            this.GroupBox3.Controls.Add(this.CheckMaxUta);
            this.GroupBox3.Controls.Add(this.CheckPostSolve);
            this.GroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBox3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.GroupBox3.ForeColor = System.Drawing.Color.SlateGray;
            this.GroupBox3.Location = new System.Drawing.Point(2, 64);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Padding = new System.Windows.Forms.Padding(9, 5, 9, 9);
            this.GroupBox3.Size = new System.Drawing.Size(852, 102);
            this.GroupBox3.TabIndex = 3;
            this.GroupBox3.TabStop = false;
            this.GroupBox3.Text = "Post Optimal Analysis Method";
            // 
            // CheckManasNedoma
            // 
            this.CheckManasNedoma.AutoSize = true;
            this.CheckManasNedoma.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckManasNedoma.ForeColor = System.Drawing.Color.Black;
            this.CheckManasNedoma.Location = new System.Drawing.Point(276, 61);
            this.CheckManasNedoma.Name = "CheckManasNedoma";
            this.CheckManasNedoma.Size = new System.Drawing.Size(132, 21);
            this.CheckManasNedoma.TabIndex = 88;
            this.CheckManasNedoma.TabStop = true;
            this.CheckManasNedoma.Text = "Manas-Nedoma";
            this.CheckManasNedoma.UseVisualStyleBackColor = true;
            this.CheckManasNedoma.CheckedChanged += new System.EventHandler(this.RadioManasNedoma_CheckedChanged);
            // 
            // CheckMaxMinW
            // 
            this.CheckMaxMinW.AutoSize = true;
            this.CheckMaxMinW.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckMaxMinW.ForeColor = System.Drawing.Color.Black;
            this.CheckMaxMinW.Location = new System.Drawing.Point(131, 61);
            this.CheckMaxMinW.Name = "CheckMaxMinW";
            this.CheckMaxMinW.Size = new System.Drawing.Size(101, 21);
            this.CheckMaxMinW.TabIndex = 87;
            this.CheckMaxMinW.TabStop = true;
            this.CheckMaxMinW.Text = "Max-Min W";
            this.CheckMaxMinW.UseVisualStyleBackColor = true;
            // 
            // CheckMaxW
            // 
            this.CheckMaxW.AutoSize = true;
            this.CheckMaxW.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckMaxW.ForeColor = System.Drawing.Color.Black;
            this.CheckMaxW.Location = new System.Drawing.Point(10, 61);
            this.CheckMaxW.Name = "CheckMaxW";
            this.CheckMaxW.Size = new System.Drawing.Size(111, 21);
            this.CheckMaxW.TabIndex = 86;
            this.CheckMaxW.TabStop = true;
            this.CheckMaxW.Text = "Maximum W";
            this.CheckMaxW.UseVisualStyleBackColor = true;
            // 
            // CheckMaxMinUta
            // 
            this.CheckMaxMinUta.AutoSize = true;
            this.CheckMaxMinUta.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckMaxMinUta.ForeColor = System.Drawing.Color.Black;
            this.CheckMaxMinUta.Location = new System.Drawing.Point(276, 33);
            this.CheckMaxMinUta.Name = "CheckMaxMinUta";
            this.CheckMaxMinUta.Size = new System.Drawing.Size(113, 21);
            this.CheckMaxMinUta.TabIndex = 85;
            this.CheckMaxMinUta.TabStop = true;
            this.CheckMaxMinUta.Text = "Max-Min UTA";
            this.CheckMaxMinUta.UseVisualStyleBackColor = true;
            // 
            // CheckMaxUta
            // 
            this.CheckMaxUta.AutoSize = true;
            this.CheckMaxUta.Checked = true;
            this.CheckMaxUta.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckMaxUta.ForeColor = System.Drawing.Color.Black;
            this.CheckMaxUta.Location = new System.Drawing.Point(131, 33);
            this.CheckMaxUta.Name = "CheckMaxUta";
            this.CheckMaxUta.Size = new System.Drawing.Size(123, 21);
            this.CheckMaxUta.TabIndex = 84;
            this.CheckMaxUta.TabStop = true;
            this.CheckMaxUta.Text = "Maximum UTA";
            this.CheckMaxUta.UseVisualStyleBackColor = true;
            // 
            // CheckPostSolve
            // 
            this.CheckPostSolve.AutoSize = true;
            this.CheckPostSolve.Checked = true;
            this.CheckPostSolve.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckPostSolve.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckPostSolve.ForeColor = System.Drawing.Color.Chocolate;
            this.CheckPostSolve.Location = new System.Drawing.Point(10, 33);
            this.CheckPostSolve.Name = "CheckPostSolve";
            this.CheckPostSolve.Size = new System.Drawing.Size(100, 21);
            this.CheckPostSolve.TabIndex = 77;
            this.CheckPostSolve.Text = "Post Solve";
            this.CheckPostSolve.UseVisualStyleBackColor = true;
            this.CheckPostSolve.CheckedChanged += new System.EventHandler(this.CheckPostSolve_CheckedChanged);
            // 
            // GroupBox4
            // 
            this.GroupBox4.BackColor = System.Drawing.Color.Transparent;
            this.GroupBox4.Controls.Add(this.RadioExtremeRanking);
            this.GroupBox4.Controls.Add(this.RadioUtaGms);
            this.GroupBox4.Controls.Add(this.RadioSmaa);
            this.GroupBox4.Controls.Add(this.RadioStochasticUta);
            this.GroupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBox4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.GroupBox4.ForeColor = System.Drawing.Color.SlateGray;
            this.GroupBox4.Location = new System.Drawing.Point(2, 2);
            this.GroupBox4.Name = "GroupBox4";
            this.GroupBox4.Size = new System.Drawing.Size(852, 145);
            this.GroupBox4.TabIndex = 2;
            this.GroupBox4.TabStop = false;
            this.GroupBox4.Text = "Basic Algorithm";
            // 
            // RadioExtremeRanking
            // 
            this.RadioExtremeRanking.AutoSize = true;
            this.RadioExtremeRanking.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioExtremeRanking.ForeColor = System.Drawing.Color.Black;
            this.RadioExtremeRanking.Location = new System.Drawing.Point(10, 116);
            this.RadioExtremeRanking.Name = "RadioExtremeRanking";
            this.RadioExtremeRanking.Size = new System.Drawing.Size(141, 21);
            this.RadioExtremeRanking.TabIndex = 3;
            this.RadioExtremeRanking.Text = "Extreme Ranking";
            this.RadioExtremeRanking.UseVisualStyleBackColor = true;
            this.RadioExtremeRanking.CheckedChanged += new System.EventHandler(this.RadioExtremeRanking_CheckedChanged);
            // 
            // RadioUtaGms
            // 
            this.RadioUtaGms.AutoSize = true;
            this.RadioUtaGms.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioUtaGms.ForeColor = System.Drawing.Color.Black;
            this.RadioUtaGms.Location = new System.Drawing.Point(10, 89);
            this.RadioUtaGms.Name = "RadioUtaGms";
            this.RadioUtaGms.Size = new System.Drawing.Size(91, 21);
            this.RadioUtaGms.TabIndex = 2;
            this.RadioUtaGms.Text = "UTA GMS";
            this.RadioUtaGms.UseVisualStyleBackColor = true;
            this.RadioUtaGms.CheckedChanged += new System.EventHandler(this.RadioUtaGms_CheckedChanged);
            // 
            // RadioSmaa
            // 
            this.RadioSmaa.AutoSize = true;
            this.RadioSmaa.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioSmaa.ForeColor = System.Drawing.Color.Black;
            this.RadioSmaa.Location = new System.Drawing.Point(10, 61);
            this.RadioSmaa.Name = "RadioSmaa";
            this.RadioSmaa.Size = new System.Drawing.Size(329, 21);
            this.RadioSmaa.TabIndex = 1;
            this.RadioSmaa.Text = "Stochastic Multiobjective Acceptability Analysis";
            this.RadioSmaa.UseVisualStyleBackColor = true;
            this.RadioSmaa.Visible = false;
            this.RadioSmaa.CheckedChanged += new System.EventHandler(this.RadioSmaa_CheckedChanged);
            // 
            // RadioStochasticUta
            // 
            this.RadioStochasticUta.AutoSize = true;
            this.RadioStochasticUta.Checked = true;
            this.RadioStochasticUta.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioStochasticUta.ForeColor = System.Drawing.Color.Black;
            this.RadioStochasticUta.Location = new System.Drawing.Point(10, 33);
            this.RadioStochasticUta.Name = "RadioStochasticUta";
            this.RadioStochasticUta.Size = new System.Drawing.Size(129, 21);
            this.RadioStochasticUta.TabIndex = 0;
            this.RadioStochasticUta.TabStop = true;
            this.RadioStochasticUta.Text = "Stochastic UTA";
            this.RadioStochasticUta.UseVisualStyleBackColor = true;
            this.RadioStochasticUta.CheckedChanged += new System.EventHandler(this.RadioStochasticUta_CheckedChanged);
            // 
            // PanelMiddleActions
            // 
            this.PanelMiddleActions.BackColor = System.Drawing.Color.White;
            this.PanelMiddleActions.Controls.Add(this.groupBox1);
            this.PanelMiddleActions.Controls.Add(this.GroupBox3);
            this.PanelMiddleActions.Controls.Add(this.GroupBox4);
            this.PanelMiddleActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMiddleActions.Location = new System.Drawing.Point(0, 0);
            this.PanelMiddleActions.Name = "PanelMiddleActions";
            this.PanelMiddleActions.Padding = new System.Windows.Forms.Padding(2);
            this.PanelMiddleActions.Size = new System.Drawing.Size(856, 492);
            this.PanelMiddleActions.TabIndex = 7;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.NumDeltavalue);
            this.groupBox1.Controls.Add(this.Label1);
            this.groupBox1.Controls.Add(this.Label6);
            this.groupBox1.Controls.Add(this.NumGlobalThreshold);
            this.groupBox1.Controls.Add(this.Label8);
            this.groupBox1.Controls.Add(this.Label9);
            this.groupBox1.Controls.Add(this.NumNearThreshold);
            this.groupBox1.Controls.Add(this.NumCriteriaThreshold);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.groupBox1.ForeColor = System.Drawing.Color.SlateGray;
            this.groupBox1.Location = new System.Drawing.Point(2, 166);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(9, 5, 9, 9);
            this.groupBox1.Size = new System.Drawing.Size(852, 324);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Options Panel";
            // 
            // NumDeltavalue
            // 
            this.NumDeltavalue.DecimalPlaces = 3;
            this.NumDeltavalue.Font = new System.Drawing.Font("Arial", 9F);
            this.NumDeltavalue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.NumDeltavalue.Location = new System.Drawing.Point(289, 121);
            this.NumDeltavalue.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this.NumDeltavalue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.NumDeltavalue.Name = "NumDeltavalue";
            this.NumDeltavalue.Size = new System.Drawing.Size(128, 25);
            this.NumDeltavalue.TabIndex = 78;
            this.NumDeltavalue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumDeltavalue.Value = new decimal(new int[] {
            2,
            0,
            0,
            131072});
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1.ForeColor = System.Drawing.Color.Black;
            this.Label1.Location = new System.Drawing.Point(10, 125);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(160, 17);
            this.Label1.TabIndex = 77;
            this.Label1.Text = "Delta Value (0.00-0.10):";
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label6.ForeColor = System.Drawing.Color.Black;
            this.Label6.Location = new System.Drawing.Point(10, 34);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(198, 17);
            this.Label6.TabIndex = 74;
            this.Label6.Text = "Global Preference Threshold:";
            // 
            // NumGlobalThreshold
            // 
            this.NumGlobalThreshold.DecimalPlaces = 2;
            this.NumGlobalThreshold.Enabled = false;
            this.NumGlobalThreshold.Font = new System.Drawing.Font("Arial", 9F);
            this.NumGlobalThreshold.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NumGlobalThreshold.Location = new System.Drawing.Point(289, 30);
            this.NumGlobalThreshold.Name = "NumGlobalThreshold";
            this.NumGlobalThreshold.Size = new System.Drawing.Size(128, 25);
            this.NumGlobalThreshold.TabIndex = 71;
            this.NumGlobalThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumGlobalThreshold.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label8.ForeColor = System.Drawing.Color.Black;
            this.Label8.Location = new System.Drawing.Point(10, 65);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(212, 17);
            this.Label8.TabIndex = 75;
            this.Label8.Text = "Criterion Preference Threshold:";
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label9.ForeColor = System.Drawing.Color.Black;
            this.Label9.Location = new System.Drawing.Point(10, 94);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(250, 17);
            this.Label9.TabIndex = 76;
            this.Label9.Text = "Near Optimal Solution Threshold (%):";
            // 
            // NumNearThreshold
            // 
            this.NumNearThreshold.DecimalPlaces = 2;
            this.NumNearThreshold.Font = new System.Drawing.Font("Arial", 9F);
            this.NumNearThreshold.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NumNearThreshold.Location = new System.Drawing.Point(289, 90);
            this.NumNearThreshold.Name = "NumNearThreshold";
            this.NumNearThreshold.Size = new System.Drawing.Size(128, 25);
            this.NumNearThreshold.TabIndex = 73;
            this.NumNearThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumNearThreshold.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // NumCriteriaThreshold
            // 
            this.NumCriteriaThreshold.DecimalPlaces = 2;
            this.NumCriteriaThreshold.Enabled = false;
            this.NumCriteriaThreshold.Font = new System.Drawing.Font("Arial", 9F);
            this.NumCriteriaThreshold.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NumCriteriaThreshold.Location = new System.Drawing.Point(289, 61);
            this.NumCriteriaThreshold.Name = "NumCriteriaThreshold";
            this.NumCriteriaThreshold.Size = new System.Drawing.Size(128, 25);
            this.NumCriteriaThreshold.TabIndex = 72;
            this.NumCriteriaThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumCriteriaThreshold.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // FrmAlgorithmSelection
            // 
            this.AcceptButton = this.ButtonNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.ClientSize = new System.Drawing.Size(856, 532);
            this.Controls.Add(this.PanelMiddleActions);
            this.Controls.Add(this.PanelBut_C);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAlgorithmSelection";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Algorithm Selection";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAlgorithmSelection_FormClosing);
            this.PanelBut_C.ResumeLayout(false);
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox3.PerformLayout();
            this.GroupBox4.ResumeLayout(false);
            this.GroupBox4.PerformLayout();
            this.PanelMiddleActions.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumDeltavalue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumGlobalThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumNearThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumCriteriaThreshold)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
