/*
 * Runs the reference-ranking step of a workflow with several participants. For each participant,
 * the user drags actions between an unranked list and a ranked reference list, and the form keeps
 * one array of action records per participant. The shared MainForm.VariablesClass fields act as a
 * scratch slot: each handler loads a participant's arrays into them from the per-participant
 * stores, works on them and writes back, so a handler must reload them rather than trust what
 * another handler left there. Moving between participants, saving or loading a text file, and
 * drag-drop edits all pass through ReferenceActionStructureArrayArray. The Next button checks
 * every participant's ranking, copies the current participant's lists into the decision-model form
 * chosen on the algorithm-selection form, runs that form's solver and hands control to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static StochasticUta.ClassSolverVariables;
using System.IO;
using DragNDrop;

namespace StochasticUta
{
    /// <summary>
    /// MDI child form that is hidden rather than closed between steps, so other forms reach its
    /// public lists, buttons and per-participant store through ClassForms.
    /// </summary>
    public class FrmRankingProcedureStochasticUta : Form
    {
        /// <summary>
        /// Set in Load from MdiParent, so every handler here assumes the form was shown as a child
        /// of FrmMain before any button or drag event fires.
        /// </summary>
        private FrmMain MainForm;
        /// <summary>
        /// Per-participant store, indexed by participant number minus one. Each handler that reads
        /// it treats a null slot as a participant who has ranked nothing. Arrays written here hold
        /// ranked records first, whose ActionRank is the rank text, followed by unranked ones whose
        /// ActionRank is the string "null".
        /// </summary>
        public System.Array ReferenceActionStructureArrayArray;
        private ColumnHeader ColumnHeader17;
        private ColumnHeader ColumnHeader20;
        private ColumnHeader ColumnHeader21;
        public Panel PanelMiddleRanking;
        private GroupBox GroupBox15;
        private ColumnHeader ColumnHeader1;
        private GroupBox GroupBox16;
        private ColumnHeader ColumnHeader2;
        private ColumnHeader ColumnHeader3;
        /// <summary>
        /// Unranked actions: each row's text is "u/o", followed by the action name and the
        /// per-criterion values; rows are dragged between this list and the reference list.
        /// </summary>
        public DragAndDropListView ListActions;
        /// <summary>
        /// Ranked reference actions: each row's text is its rank, followed by the name and the
        /// per-criterion values; Sorting is Ascending in the designer, so rows are ordered by rank
        /// text.
        /// </summary>
        public DragAndDropListView ListReferenceActions;
        private Panel Panel16;
        private Button ButtonReset;
        private Panel Panel18;
        private Panel Panel1;
        /// <summary>
        /// Both dialogs filter on .ref files; the save dialog proposes the name "Reference".
        /// </summary>
        public SaveFileDialog SaveRankingDialog;
        public OpenFileDialog OpenRankingDialog;
        public Button ButtonPrevious;
        public Button ButtonNext;
        public Button ButtonSave;
        public Button ButtonLoadRanking;
        public Label LabelParticipants;
        public Button ButtonNextParticipant;
        public Button ButtonPrevParticipant;
        private IContainer components = null;

        public FrmRankingProcedureStochasticUta()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sorting ListActions on column 1 keeps unranked rows in action-name order, since column 0
        /// reads "u/o" on every row.
        /// </summary>
        private void FrmRanking_Load(object sender, EventArgs e)
        {
            MainForm = (FrmMain)MdiParent;
            var _ListViewColumnSorter = new ListViewColumnSorter();
            _ListViewColumnSorter.SortColumn = 1;
            _ListViewColumnSorter.OrderOfSort = SortOrder.Ascending;
            ListActions.ListViewItemSorter = _ListViewColumnSorter;
            ListActions.Sort();
        }

        private void FrmRanking_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled unless the MDI parent itself is closing, so the instance stays
            // alive and can be shown again by other steps with its lists as they were.
            if (!(e.CloseReason == CloseReason.MdiFormClosing))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Moves to the next participant and rebuilds both lists from that participant's stored
        /// arrays; at the last participant nothing happens. CurrentParticipantStochasticUTARanking
        /// is 1-based: with 3 participants at 2, it becomes 3, the label reads "3/3" and array slot
        /// 2 is loaded.
        /// </summary>
        private void ButtonNextParticipant_Click(object sender, EventArgs e)
        {
            int i;
            int j;
            ListViewItem item;
            int iterator;
            if (MainForm.CurrentParticipantStochasticUTARanking < MainForm.NumberOfParticipants)
            {
                MainForm.CurrentParticipantStochasticUTARanking +=1;
                LabelParticipants.Text = MainForm.CurrentParticipantStochasticUTARanking + "/" + MainForm.NumberOfParticipants;
                ListActions.Items.Clear();
                ListReferenceActions.Items.Clear();
                // Action data and reference ranking are both fetched at index current-1 and placed
                // in the shared VariablesClass fields, overwriting whatever the previous
                // participant left there.
                MainForm.VariablesClass.ActionFinalStructureArray =(ActionFinalStructure[]) ClassForms.ListOfActionsForm.ActionFinalStructureArrayArray.GetValue(MainForm.CurrentParticipantStochasticUTARanking-1);
                MainForm.VariablesClass.ReferenceActionStructureArray =(ActionFinalStructure[]) this.ReferenceActionStructureArrayArray.GetValue(MainForm.CurrentParticipantStochasticUTARanking-1);
                // A non-null slot is split on its sentinel: ranked records go to the reference
                // list and the rest go back to the unranked list.
                if(!(MainForm.VariablesClass.ReferenceActionStructureArray== null))
                {
                    for (i = 0; i < MainForm.VariablesClass.ReferenceActionStructureArray.Length; i++)
                    {

                        // ActionRank holds the literal text "null" for unranked records, not a
                        // null reference, so the comparison is a string comparison.
                        if (!(MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionRank == "null"))
                        {
                            this.ListReferenceActions.Items.Add(MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionRank);
                            this.ListReferenceActions.Items[this.ListReferenceActions.Items.Count - 1].SubItems.Add(MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionName);
                            // Ranked rows copy exactly NumberOfCriteria values, while unranked
                            // rows below copy the full length of their value array.
                            for (j = 0; j < MainForm.VariablesClass.NumberOfCriteria; j++)
                            {
                                this.ListReferenceActions.Items[this.ListReferenceActions.Items.Count - 1].SubItems.Add(MainForm.VariablesClass.ReferenceActionStructureArray[i].FinalSegmentProbabilityWithSegments[j]);
                            }
                        }
                        else{
                               item = new ListViewItem();
                            item.Text = "u/o";
                            item.SubItems.Add(MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionName);
                            for (j = 0; j < MainForm.VariablesClass.ReferenceActionStructureArray[i].FinalSegmentProbabilityWithSegments.Length; j++)
                            {
                                item.SubItems.Add(MainForm.VariablesClass.ReferenceActionStructureArray[i].FinalSegmentProbabilityWithSegments[j]);
                                
                            }
                            item.ToolTipText = "Drag Items to change order";
                            ListActions.Items.Add(item);
                        }
                    }  
          
                    // Rows were added in stored order; sorting restores rank-text order in the
                    // reference list and name order in the unranked list.
                    this.ListReferenceActions.Sort();
                    this.ListActions.Sort();
                    
                }

                else
                {
                    // With no stored ranking, every action from this participant's action array
                    // starts unranked with "u/o", and the reference list stays empty.
                    for (iterator = 0; iterator < MainForm.VariablesClass.ActionFinalStructureArray.Length; iterator++)
                    {
                        item = new ListViewItem();
                        item.Text = "u/o";
                        item.SubItems.Add(MainForm.VariablesClass.ActionFinalStructureArray[iterator].ActionName);
                        for (j = 0; j < MainForm.VariablesClass.ActionFinalStructureArray[iterator].FinalSegmentProbabilityWithSegments.Length; j++)
                        {
                             item.SubItems.Add(MainForm.VariablesClass.ActionFinalStructureArray[iterator].FinalSegmentProbabilityWithSegments[j]);
                        }
                        item.ToolTipText = "Drag Items to change order";
                        ClassForms.RankingProcedureStochasticUtaForm.ListActions.Items.Add(item);
                    }      
                }
            }
        }

        /// <summary>
        /// Mirror of ButtonNextParticipant_Click going backwards; at participant 1 nothing happens.
        /// The two handlers should rebuild the lists the same way, since the load failure path
        /// redraws through the next-participant handler.
        /// </summary>
        private void ButtonPrevParticipant_Click(object sender, EventArgs e)
        {
             int i;
            int j;
            ListViewItem item;
            int iterator;
            if (MainForm.CurrentParticipantStochasticUTARanking > 1)
            {
                MainForm.CurrentParticipantStochasticUTARanking -=1;
                LabelParticipants.Text = MainForm.CurrentParticipantStochasticUTARanking + "/" + MainForm.NumberOfParticipants;
                ListActions.Items.Clear();
                ListReferenceActions.Items.Clear();
                MainForm.VariablesClass.ActionFinalStructureArray =(ActionFinalStructure[]) ClassForms.ListOfActionsForm.ActionFinalStructureArrayArray.GetValue(MainForm.CurrentParticipantStochasticUTARanking-1);
                MainForm.VariablesClass.ReferenceActionStructureArray =(ActionFinalStructure[]) this.ReferenceActionStructureArrayArray.GetValue(MainForm.CurrentParticipantStochasticUTARanking-1);
                if(!(MainForm.VariablesClass.ReferenceActionStructureArray== null))
                {
                    for (i = 0; i < MainForm.VariablesClass.ReferenceActionStructureArray.Length; i++)
                    {

                        if (!(MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionRank == "null"))
                        {
                            this.ListReferenceActions.Items.Add(MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionRank);
                            this.ListReferenceActions.Items[this.ListReferenceActions.Items.Count - 1].SubItems.Add(MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionName);
                            for (j = 0; j < MainForm.VariablesClass.NumberOfCriteria; j++)
                            {
                                this.ListReferenceActions.Items[this.ListReferenceActions.Items.Count - 1].SubItems.Add(MainForm.VariablesClass.ReferenceActionStructureArray[i].FinalSegmentProbabilityWithSegments[j]);
                            }
                        }
                        else{
                            item = new ListViewItem();
                            item.Text = "u/o";
                            item.SubItems.Add(MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionName);
                            for (j = 0; j < MainForm.VariablesClass.ReferenceActionStructureArray[i].FinalSegmentProbabilityWithSegments.Length; j++)
                            {
                                item.SubItems.Add(MainForm.VariablesClass.ReferenceActionStructureArray[i].FinalSegmentProbabilityWithSegments[j]);                                
                            }
                            item.ToolTipText = "Drag Items to change order";
                            ListActions.Items.Add(item);
                        }
                    }  
          
                    this.ListReferenceActions.Sort();
                    this.ListActions.Sort();
                    
                }

                else
                {
                    for (iterator = 0; iterator < MainForm.VariablesClass.ActionFinalStructureArray.Length; iterator++)
                    {
                        item = new ListViewItem();
                        item.Text = "u/o";
                        item.SubItems.Add(MainForm.VariablesClass.ActionFinalStructureArray[iterator].ActionName);
                        for (j = 0; j < MainForm.VariablesClass.ActionFinalStructureArray[iterator].FinalSegmentProbabilityWithSegments.Length; j++)
                        {
                             item.SubItems.Add(MainForm.VariablesClass.ActionFinalStructureArray[iterator].FinalSegmentProbabilityWithSegments[j]);
                        }
                        item.ToolTipText = "Drag Items to change order";
                        ClassForms.RankingProcedureStochasticUtaForm.ListActions.Items.Add(item);
                    }      
                }
            }
        }

        /// <summary>
        /// Only a Yes answer resets the solver through the criteria form and shows that form.
        /// </summary>
        private void ButtonReset_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult_0 = MessageBox.Show(this, "DO YOU WANT TO RESET THE SOLVER?", "TALOS", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult_0 == DialogResult.Yes)
            {
                ClassForms.ListOfCriteriaForm.ResetSolver();
                ClassForms.ListOfCriteriaForm.Show();
            }
        }

        /// <summary>
        /// Returns to the algorithm-selection step: the main form reinitialises this form first,
        /// then the selection form's menu items are disabled and it is shown while this form hides.
        /// </summary>
        private void ButtonPrevious_Click(object sender, EventArgs e)
        {
            MainForm.InitializeRankingProcedureStochasticUtaForm();
            ClassForms.AlgorithmSelectionForm.ButtonPrev.Focus();
            ClassForms.AlgorithmSelectionForm.DisableMenuItems();
            this.Hide();
            ClassForms.AlgorithmSelectionForm.Show();
        }

        /// <summary>
        /// Validates every participant's ranking, then publishes the current participant's
        /// on-screen lists to the next step. Three checks run in order, and the first failure shows
        /// a message and stops: each participant has a stored ranking with at least two ranked
        /// actions, all participants have the same number of ranked actions, and the ranked names
        /// agree across participants.
        /// </summary>
        private void ButtonNext_Click(object sender, EventArgs e)
        {
            bool flag = true;
            int i = 0;
            // array[p] counts the ranked records of participant p; it drives both the size check
            // and the same-actions check.
            int[] array = new int[MainForm.NumberOfParticipants];
            int iterator = 0, iterator2 = 0;
            // This loop puts each participant's array into the shared
            // ReferenceActionStructureArray in turn, so afterwards the field no longer holds the
            // current participant's data.
            for (iterator = 0; iterator < this.MainForm.NumberOfParticipants; iterator++)
            {
                MainForm.VariablesClass.ReferenceActionStructureArray = (ActionFinalStructure[])this.ReferenceActionStructureArrayArray.GetValue(iterator);
                // A null slot, or fewer than two ranked records, clears flag; ranked counts 3, 1,
                // 3 fail at the second participant with the "at least two" message.
                if (MainForm.VariablesClass.ReferenceActionStructureArray == null)
                {
                    flag = false;
                }
                else
                {
                    for (int j = 0; j < MainForm.VariablesClass.ReferenceActionStructureArray.Length; j++)
                    {
                        if (MainForm.VariablesClass.ReferenceActionStructureArray[j].ActionRank != "null")
                        {
                            array[iterator]++;
                        }
                    }
                    if (array[iterator] < 2)
                    {
                        flag = false;
                    }
                }

            }
            // i comes from the visible reference list of the current participant, not from the
            // stored arrays, and later sizes the rebuilt arrays.
            i = this.ListReferenceActions.Items.Count;

            if (flag)
            {
                // Every pair of participants is compared, and any difference aborts; counts 2, 2,
                // 3 fail on the first and third participants.
                for (iterator = 0; iterator < MainForm.NumberOfParticipants; iterator++)
                {
                    for (iterator2 = 0; iterator2 < MainForm.NumberOfParticipants; iterator2++)
                    {
                        if (array[iterator] != array[iterator2])
                        {
                            MessageBox.Show(this, "ALL REFERENCE SETS MUST HAVE THE SAME SIZE", "TALOS", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
      
                    }
                }


                // For each participant, its ranked names are compared with those of every
                // participant in turn, and sameActions is reset before each comparison. The count
                // left after the inner loop, the one against the last participant, must equal this
                // participant's ranked count. With ranked sets {A, B} and {A, C}, the first
                // participant scores 1 against the second and fails.
                int sameActions = 0;
                for (iterator = 0; iterator < MainForm.NumberOfParticipants; iterator++)
                {
                    MainForm.VariablesClass.ReferenceActionStructureArray = (ActionFinalStructure[])this.ReferenceActionStructureArrayArray.GetValue(iterator);
                    for (iterator2 = 0; iterator2 < MainForm.NumberOfParticipants; iterator2++)
                    {
                        sameActions=0;
                        MainForm.VariablesClass.ReferenceActionStructureArray2 = (ActionFinalStructure[])this.ReferenceActionStructureArrayArray.GetValue(iterator2);
                        for (int j = 0; j < MainForm.VariablesClass.ReferenceActionStructureArray.Length; j++)
                        {

                          
                            for (int k = 0; k < MainForm.VariablesClass.ReferenceActionStructureArray2.Length; k++)
                            {
                                if (MainForm.VariablesClass.ReferenceActionStructureArray[j].ActionRank != "null" && MainForm.VariablesClass.ReferenceActionStructureArray2[k].ActionRank != "null")
                                {
                                    if (MainForm.VariablesClass.ReferenceActionStructureArray[j].ActionName == MainForm.VariablesClass.ReferenceActionStructureArray2[k].ActionName)
                                    {
                                        sameActions++;
                                    }
                                }
                    
                            }


                        }
                    }
                    if (sameActions != array[iterator])
                    {
                        MessageBox.Show(this, "ALL REFERENCE SETS MUST HAVE THE SAME ACTIONS", "TALOS", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }

                // From here on only the current participant's lists are copied out. The
                // decision-model reference list is rebuilt with new Rank and Action Name headers,
                // followed by clones of this list's criterion columns from index 2 onward, each
                // 120 wide and centred.
                ClassForms.DecisionModelStochasticUtaForm.ListReferenceActions.Columns.Clear();
                ClassForms.DecisionModelStochasticUtaForm.ListReferenceActions.Items.Clear();
                ClassForms.ProblemSolvingStochasticUtaForm.ListActions.Items.Clear();
               ColumnHeader item = new ColumnHeader();
                item.Text = "Rank";
                item.Width = 45;
                ClassForms.DecisionModelStochasticUtaForm.ListReferenceActions.Columns.Add(item);
                item = new ColumnHeader();
                item.Text = "Action Name";
                item.Width = 120;
                ClassForms.DecisionModelStochasticUtaForm.ListReferenceActions.Columns.Add(item);
                for (iterator = 2; iterator < this.ListReferenceActions.Columns.Count; iterator++)
                {
                    item = (ColumnHeader)this.ListReferenceActions.Columns[iterator].Clone();
                    item.Width = 120;
                    item.TextAlign = HorizontalAlignment.Center;
                    ClassForms.DecisionModelStochasticUtaForm.ListReferenceActions.Columns.Add(item);
                }
                // The decision-model form starts on the same participant shown here.
                this.MainForm.CurrentParticipantStochasticUTADecisionModel =this.MainForm.CurrentParticipantStochasticUTARanking;
                ClassForms.DecisionModelStochasticUtaForm.LabelParticipants.Text = this.MainForm.CurrentParticipantStochasticUTARanking + "/" + this.MainForm.NumberOfParticipants;
                foreach(ListViewItem itemParam in this.ListReferenceActions.Items)
                {
                    // Rows are cloned because a ListViewItem can belong to only one ListView at a
                    // time.
                    ListViewItem l = (ListViewItem)itemParam.Clone();
                    ClassForms.DecisionModelStochasticUtaForm.ListReferenceActions.Items.Add(l);
                }
                int count = this.ListActions.Items.Count;
                // The shared array is rebuilt from the visible lists because the validation loops
                // left another participant's data in it: ranked rows first in list order, then
                // unranked rows. With 2 ranked and 3 unranked rows it has 5 entries, indices 0–1
                // ranked and 2–4 unranked.
                MainForm.VariablesClass.ReferenceActionStructureArray = new ActionFinalStructure[i + count];
                for (iterator = 0; iterator < i; iterator++)
                {
                    MainForm.VariablesClass.ReferenceActionStructureArray[iterator].ActionRank = this.ListReferenceActions.Items[iterator].SubItems[0].Text;
                    MainForm.VariablesClass.ReferenceActionStructureArray[iterator].ActionName = this.ListReferenceActions.Items[iterator].SubItems[1].Text;
                    // The value count is the row's sub-item count minus the rank and name columns.
                    int valueCount = this.ListReferenceActions.Items[iterator].SubItems.Count - 2;
                    MainForm.VariablesClass.ReferenceActionStructureArray[iterator].FinalSegmentProbabilityWithSegments = new string[valueCount];
                    for (int j = 0; j < valueCount; j++)
                    {
                        MainForm.VariablesClass.ReferenceActionStructureArray[iterator].FinalSegmentProbabilityWithSegments[j] = this.ListReferenceActions.Items[iterator].SubItems[j + 2].Text;
                    }
                }
                // Unranked rows take ActionRank "null" and keep the name from column 1; their
                // "u/o" text is not stored.
                for (iterator = 0; iterator < count; iterator++)
                {
                    MainForm.VariablesClass.ReferenceActionStructureArray[iterator + i].ActionRank = "null";
                    MainForm.VariablesClass.ReferenceActionStructureArray[iterator + i].ActionName = this.ListActions.Items[iterator].SubItems[1].Text;
                    int valueCount = this.ListActions.Items[iterator].SubItems.Count - 2;
                    MainForm.VariablesClass.ReferenceActionStructureArray[iterator + i].FinalSegmentProbabilityWithSegments = new string[valueCount];
                    for (int j = 0; j < valueCount; j++)
                    {
                        MainForm.VariablesClass.ReferenceActionStructureArray[iterator + i].FinalSegmentProbabilityWithSegments[j] = this.ListActions.Items[iterator].SubItems[j + 2].Text;
                    }
                }
                // Utility records follow the same index order as the reference array and hold "-"
                // placeholders; the final loop pairs the two arrays by index.
                MainForm.VariablesClass.ActionGlobalUtilityStructureArray = new ActionGlobalUtilityStructure[i + count];
                for (iterator = 0; iterator < i; iterator++)
                {
                    MainForm.VariablesClass.ActionGlobalUtilityStructureArray[iterator].ActionName = this.ListReferenceActions.Items[iterator].SubItems[1].Text;
                    MainForm.VariablesClass.ActionGlobalUtilityStructureArray[iterator].ActionGlobalUtility = "-";
                    MainForm.VariablesClass.ActionGlobalUtilityStructureArray[iterator].ActionGlobalUtilityNormal = "-";
                    MainForm.VariablesClass.ActionGlobalUtilityStructureArray[iterator].ActionGlobalUtilityNormalWithErrors = "-";
                    MainForm.VariablesClass.ActionGlobalUtilityStructureArray[iterator].ActionGlobalUtilityNormalWithErrorsRounded = "-";
                }
                // This loop continues the indices from i, so row iterator - i of the unranked list
                // fills record iterator.
                for (iterator = i; iterator < (i + count); iterator++)
                {
                    MainForm.VariablesClass.ActionGlobalUtilityStructureArray[iterator].ActionName = this.ListActions.Items[iterator - i].SubItems[1].Text;
                    MainForm.VariablesClass.ActionGlobalUtilityStructureArray[iterator].ActionGlobalUtility = "-";
                    MainForm.VariablesClass.ActionGlobalUtilityStructureArray[iterator].ActionGlobalUtilityNormal = "-";
                    MainForm.VariablesClass.ActionGlobalUtilityStructureArray[iterator].ActionGlobalUtilityNormalWithErrors = "-";
                    MainForm.VariablesClass.ActionGlobalUtilityStructureArray[iterator].ActionGlobalUtilityNormalWithErrorsRounded = "-";
                }

                // UTA GMS and Extreme Ranking share one decision-model form, which gets the same
                // reference rows; its FixResults fills its own problem-solving list.
                if (ClassForms.AlgorithmSelectionForm.RadioUtaGms.Checked || ClassForms.AlgorithmSelectionForm.RadioExtremeRanking.Checked)
                {
                    ClassForms.DecisionModelUtaGmsForm.ListReferenceActions.Columns.Clear();
                    ClassForms.DecisionModelUtaGmsForm.ListReferenceActions.Items.Clear();
                    // Unlike the stochastic path, all columns, Rank and Action Name included, are
                    // cloned unchanged from this list.
                    foreach (ColumnHeader column in this.ListReferenceActions.Columns)
                    {
                        ClassForms.DecisionModelUtaGmsForm.ListReferenceActions.Columns.Add((ColumnHeader)column.Clone());
                    }
                    foreach (ListViewItem itemParam in this.ListReferenceActions.Items)
                    {
                        ClassForms.DecisionModelUtaGmsForm.ListReferenceActions.Items.Add((ListViewItem)itemParam.Clone());
                    }
                    this.MainForm.CurrentParticipantUtaGmsDecisionModel = this.MainForm.CurrentParticipantStochasticUTARanking;
                    ClassForms.DecisionModelUtaGmsForm.LabelParticipants.Text = this.MainForm.CurrentParticipantStochasticUTARanking + "/" + this.MainForm.NumberOfParticipants;
                    ClassForms.DecisionModelUtaGmsForm.NumCriteriaThreshold.Value = Convert.ToDecimal(ClassForms.DecisionModelUtaGmsForm.CriteriaPreferenceThreshold);
                    ClassForms.DecisionModelUtaGmsForm.NumDeltavalue.Value = Convert.ToDecimal(ClassForms.DecisionModelUtaGmsForm.Deltavalue);
                    ClassForms.DecisionModelUtaGmsForm.NumGlobalThreshold.Value = Convert.ToDecimal(ClassForms.DecisionModelUtaGmsForm.GlobalPreferenceThreshold);
                    ClassForms.DecisionModelUtaGmsForm.NumNearThreshold.Value = Convert.ToDecimal(ClassForms.DecisionModelUtaGmsForm.Kappavalue);
                    ClassForms.DecisionModelUtaGmsForm.ButtonSolve.Focus();
                    // The UTA GMS form's solver runs before that form is shown, and the return
                    // below skips the stochastic setup, although the stochastic decision-model
                    // list was already rebuilt and the problem-solving list cleared above.
                    ClassForms.DecisionModelUtaGmsForm.SolveProblem();
                    this.Hide();
                    ClassForms.DecisionModelUtaGmsForm.Show();
                    return;
                }

                // Only unranked actions reach the problem-solving list, each paired with the
                // utility record at the same index, so its columns start as "-".
                for (iterator = 0; iterator < (i + count); iterator++)
                {
                    if(MainForm.VariablesClass.ReferenceActionStructureArray[iterator].ActionRank == "null"){
                    ListViewItem itemp = new ListViewItem();
                    itemp.Text = MainForm.VariablesClass.ActionGlobalUtilityStructureArray[iterator].ActionName;
                    itemp.SubItems.Add(MainForm.VariablesClass.ActionGlobalUtilityStructureArray[iterator].ActionGlobalUtility);
                    itemp.SubItems.Add(MainForm.VariablesClass.ActionGlobalUtilityStructureArray[iterator].ActionGlobalUtilityNormalWithErrors);
                    itemp.SubItems.Add(MainForm.VariablesClass.ActionGlobalUtilityStructureArray[iterator].ActionGlobalUtilityNormalWithErrorsRounded);

                    ClassForms.ProblemSolvingStochasticUtaForm.ListActions.Items.Add(itemp);
                        }
                }
                // The decision-model form's numeric controls are loaded from its stored threshold
                // values before SolveProblem runs; the problem-solving list is sorted first, and
                // this form hides only after the solver returns.
                ClassForms.DecisionModelStochasticUtaForm.NumCriteriaThreshold.Value = Convert.ToDecimal(ClassForms.DecisionModelStochasticUtaForm.CriteriaPreferenceThreshold);
                ClassForms.DecisionModelStochasticUtaForm.NumDeltavalue.Value = Convert.ToDecimal(ClassForms.DecisionModelStochasticUtaForm.Deltavalue);
                ClassForms.DecisionModelStochasticUtaForm.NumGlobalThreshold.Value = Convert.ToDecimal(ClassForms.DecisionModelStochasticUtaForm.GlobalPreferenceThreshold);
                ClassForms.DecisionModelStochasticUtaForm.NumNearThreshold.Value = Convert.ToDecimal(ClassForms.DecisionModelStochasticUtaForm.Kappavalue);
                ClassForms.DecisionModelStochasticUtaForm.ButtonSolve.Focus();
                ClassForms.ProblemSolvingStochasticUtaForm.ListActions.Sort();
                ClassForms.DecisionModelStochasticUtaForm.SolveProblem();
                this.Hide();
                ClassForms.DecisionModelStochasticUtaForm.Show();

                
                
            }
            else
            {
                // Reached when any participant has no stored ranking or fewer than two ranked
                // actions.
                MessageBox.Show(this, "YOU MUST RANK AT LEAST TWO ACTIONS", "TALOS", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Writes a plain-text file: a header "name, participants", then, for each participant, a
        /// count line followed by one "rank, name" line for each ranked record in stored order.
        /// Saving "Study.ref" for 2 participants, where the first ranked "001" A and "002" B and
        /// the second ranked nothing, gives "Study, 2", "2", "001, A", "002, B", "0". Criterion
        /// values are not written; loading takes them again from the action data.
        /// </summary>
        private void ButtonSaveRanking_Click(object sender, EventArgs e)
        {
            var dialogResult_0 = SaveRankingDialog.ShowDialog();
            if (dialogResult_0 == DialogResult.OK)
            {
                var filePath = SaveRankingDialog.FileName;

                using (StreamWriter streamwriter = File.CreateText(filePath))
                {
                    // Only the file name up to its first dot is kept, so "a.b.ref" writes "a".
                    streamwriter.WriteLine(Path.GetFileName(filePath).Split('.')[0] + ", " + MainForm.NumberOfParticipants);
                    var iterator = 0;
                    for (iterator = 0; iterator < MainForm.NumberOfParticipants; iterator++  )
                    {

                        // A participant with no stored ranking has a null slot, and is written
                        // with a ranked count of 0.
                        MainForm.VariablesClass.ReferenceActionStructureArray = (ActionFinalStructure[])this.ReferenceActionStructureArrayArray.GetValue(iterator);
                        if (MainForm.VariablesClass.ReferenceActionStructureArray == null)
                        {
                            streamwriter.WriteLine(0);
                            continue;
                        }
                        // The count comes before the rows so the loader knows how many lines
                        // belong to this participant.
                        int count = 0;
                        for (int i = 0; i < MainForm.VariablesClass.ReferenceActionStructureArray.Length; i++)
                        {
                            if (MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionRank != "null")
                            {
                                count += 1;
                            }
                        }
                        streamwriter.WriteLine(count);
                        for (int i = 0; i < MainForm.VariablesClass.ReferenceActionStructureArray.Length; i++)
                        {
                            if (MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionRank != "null")
                            {
                                streamwriter.WriteLine(MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionRank + ", " + MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionName);
                            }
                        }
                    }
                 
                }

            }
        }

        /// <summary>
        /// Loads a file in the format written by ButtonSaveRanking_Click. The participant count in
        /// the file must equal NumberOfParticipants. Any exception during parsing restores the
        /// previous rankings, reloads the lists for the current participant, and shows an error.
        /// </summary>
        private void ButtonLoadRanking_Click(object sender, EventArgs e)
        {
            if (OpenRankingDialog.ShowDialog() == DialogResult.OK)
            {
                ListViewItem item;
                // Kept so the catch can put the old store back if the file is not valid.
                var previousRankings = ClassForms.RankingProcedureStochasticUtaForm.ReferenceActionStructureArrayArray;
                try
                {
                    var filePath = OpenRankingDialog.FileName;
                    var tempArray = new string[3];      
                    using (var streamreader = new StreamReader(filePath))
                    {
                        int rank = 0;
                        int participants = 0;
                        // The header's second comma field is the participant count; a missing
                        // field, a non-numeric value or an empty file throws and reaches the
                        // catch.
                        participants = Convert.ToInt16(streamreader.ReadLine().Split(',')[1].Trim());
                        // A mismatch returns before the store is replaced, so nothing needs
                        // restoring.
                        if (participants != MainForm.NumberOfParticipants)
                        {
                            MessageBox.Show(this, "INVALID REFERENCE SET", "TALOS", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        // The per-participant store is replaced before any participant is read. A
                        // failure partway leaves it partly filled, and the catch puts the previous
                        // store back.
                        ClassForms.RankingProcedureStochasticUtaForm.ReferenceActionStructureArrayArray = Array.CreateInstance(typeof(ActionFinalStructure[]), MainForm.NumberOfParticipants);
                        for (int j = 0; j < participants; j++)
                        {
                            // Participant j's own action array supplies the criterion values and
                            // the set of actions left unranked.
                            MainForm.VariablesClass.ActionFinalStructureArray = (ActionFinalStructure[])ClassForms.ListOfActionsForm.ActionFinalStructureArrayArray.GetValue(j);
                            item = new ListViewItem();
                            // This line tells how many "rank, name" lines follow for participant
                            // j.
                            rank = Convert.ToInt16(streamreader.ReadLine());
                            // The record array is sized from the row count of the list-of-actions
                            // form; if ranked plus unranked records exceed it, the index throws
                            // and the load is rolled back.
                            MainForm.VariablesClass.ReferenceActionStructureArray = new ActionFinalStructure[ClassForms. ListOfActionsForm.ListActions.Items.Count];
                            ListReferenceActions.Items.Clear();
                            for (int i = 0; i < rank; i++)
                            {
                                // Rank text is kept as written, only trimmed, not parsed, so it
                                // sorts as text in the same way as ranks set by drag-drop.
                                tempArray = streamreader.ReadLine().Split(',');
                                MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionRank = tempArray[0].Trim();
                                MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionName = tempArray[1].Trim();
                                MainForm.VariablesClass.ReferenceActionStructureArray[i].FinalSegmentProbabilityWithSegments = new string[0];
                                // Criterion values come from the action with the same name, and
                                // the array grows by one element per value; a name with no match
                                // leaves the record with no values.
                                for (int x = 0; x < MainForm.VariablesClass.ActionFinalStructureArray.Length; x++)
                                {
                                    if (MainForm.VariablesClass.ActionFinalStructureArray[x].ActionName == MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionName.Trim())
                                    {
                                        for (int y = 0; y < MainForm.VariablesClass.ActionFinalStructureArray[x].FinalSegmentProbabilityWithSegments.Length; y++)
                                        {
                                            Array.Resize(ref MainForm.VariablesClass.ReferenceActionStructureArray[i].FinalSegmentProbabilityWithSegments, MainForm.VariablesClass.ReferenceActionStructureArray[i].FinalSegmentProbabilityWithSegments.Length + 1);
                                            MainForm.VariablesClass.ReferenceActionStructureArray[i].FinalSegmentProbabilityWithSegments[MainForm.VariablesClass.ReferenceActionStructureArray[i].FinalSegmentProbabilityWithSegments.Length - 1] = MainForm.VariablesClass.ActionFinalStructureArray[x].FinalSegmentProbabilityWithSegments[y];
                                        }
                                    }
                                }
                            }
                            // Actions whose name appears nowhere in the record array are appended
                            // after the ranked records as unranked; j2 counts how many have been
                            // appended.
                            var j2 = 0;
                            for (int i = 0; i < MainForm.VariablesClass.ActionFinalStructureArray.Length; i++)
                            {
                                bool flag2 = true;
                                for (int x = 0; x < MainForm.VariablesClass.ReferenceActionStructureArray.Length; x++)
                                {
                                    if (MainForm.VariablesClass.ReferenceActionStructureArray[x].ActionName == MainForm.VariablesClass.ActionFinalStructureArray[i].ActionName)
                                    {
                                        flag2 = false;
                                    }
                                }
                                if (flag2)
                                {
                                    MainForm.VariablesClass.ReferenceActionStructureArray[rank + j2].ActionRank = "null";
                                    MainForm.VariablesClass.ReferenceActionStructureArray[rank + j2].ActionName = MainForm.VariablesClass.ActionFinalStructureArray[i].ActionName;
                                    MainForm.VariablesClass.ReferenceActionStructureArray[rank + j2].FinalSegmentProbabilityWithSegments = new string[0];
                                    for (var y = 0; y < MainForm.VariablesClass.ActionFinalStructureArray[i].FinalSegmentProbabilityWithSegments.Length; y++)
                                    {
                                        Array.Resize(ref MainForm.VariablesClass.ReferenceActionStructureArray[rank + j2].FinalSegmentProbabilityWithSegments, MainForm.VariablesClass.ReferenceActionStructureArray[rank + j2].FinalSegmentProbabilityWithSegments.Length + 1);
                                        MainForm.VariablesClass.ReferenceActionStructureArray[rank + j2].FinalSegmentProbabilityWithSegments[MainForm.VariablesClass.ReferenceActionStructureArray[rank + j2].FinalSegmentProbabilityWithSegments.Length - 1] = MainForm.VariablesClass.ActionFinalStructureArray[i].FinalSegmentProbabilityWithSegments[y];
                                    }
                                    j2+=1;
                                }
                            }
                   
                            // The finished participant is stored at index j, filling every slot
                            // because the file's count matched NumberOfParticipants.
                            ClassForms.RankingProcedureStochasticUtaForm.ReferenceActionStructureArrayArray.SetValue(MainForm.VariablesClass.ReferenceActionStructureArray, j);
                        }
                        ListActions.Items.Clear();
                        ListReferenceActions.Items.Clear();
                       
                        // After a successful load the view returns to participant 1 and is rebuilt
                        // in the same way as in ButtonNextParticipant_Click.
                        MainForm.VariablesClass.ActionFinalStructureArray = (ActionFinalStructure[])ClassForms.ListOfActionsForm.ActionFinalStructureArrayArray.GetValue(0);
                        MainForm.VariablesClass.ReferenceActionStructureArray = (ActionFinalStructure[])ClassForms.RankingProcedureStochasticUtaForm.ReferenceActionStructureArrayArray.GetValue(0);
                        if (MainForm.VariablesClass.ReferenceActionStructureArray != null)
                        {

                            for (int i = 0; i < MainForm.VariablesClass.ReferenceActionStructureArray.Length; i++)
                            {
                                if (MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionRank != "null")
                                {
                                    this.ListReferenceActions.Items.Add(MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionRank);
                                    this.ListReferenceActions.Items[this.ListReferenceActions.Items.Count - 1].SubItems.Add(MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionName);
                                    for (var y = 0; y < MainForm.VariablesClass.NumberOfCriteria; y++)
                                    {
                                        this.ListReferenceActions.Items[this.ListReferenceActions.Items.Count - 1].SubItems.Add(MainForm.VariablesClass.ReferenceActionStructureArray[i].FinalSegmentProbabilityWithSegments[y]);
                                    }
                                }
                                else
                                {

                                    item = new ListViewItem();
                                    item.Text = "u/o";
                                    item.SubItems.Add(MainForm.VariablesClass.ReferenceActionStructureArray[i].ActionName);
                                    for (var y = 0; y < MainForm.VariablesClass.ReferenceActionStructureArray[i].FinalSegmentProbabilityWithSegments.Length; y++)
                                    {
                                        item.SubItems.Add(MainForm.VariablesClass.ReferenceActionStructureArray[i].FinalSegmentProbabilityWithSegments[y]);
                                    }
                                    item.ToolTipText = "Drag Items to change order";
                                    ListActions.Items.Add(item);
                                }
                            }                          
                            this.ListReferenceActions.Sort();
                            this.ListActions.Sort();
                        }
                        else
                        {
                            for (var iterator = 0; iterator < MainForm.VariablesClass.ActionFinalStructureArray.Length; iterator++)
                            {
                                item = new ListViewItem();
                                item.Text = "u/o";
                                item.SubItems.Add(MainForm.VariablesClass.ActionFinalStructureArray[iterator].ActionName);
                                for (var y = 0; y < MainForm.VariablesClass.ActionFinalStructureArray[iterator].FinalSegmentProbabilityWithSegments.Length; y++)
                                {
                                    item.SubItems.Add(MainForm.VariablesClass.ActionFinalStructureArray[iterator].FinalSegmentProbabilityWithSegments[y]);

                                }
                                item.ToolTipText = "Drag Items to change order";
                                ClassForms.RankingProcedureStochasticUtaForm.ListActions.Items.Add(item);
                            }      
                        }
                  
                    

                        MainForm.CurrentParticipantStochasticUTARanking = 1;
                        ClassForms.RankingProcedureStochasticUtaForm.LabelParticipants.Text = MainForm.CurrentParticipantStochasticUTARanking + "/" + MainForm.NumberOfParticipants;
                     }
                    this.ListReferenceActions.Sort();
                }
                catch (Exception)
                {
                    // The previous store is restored, then the counter steps back one so the
                    // next-participant handler moves forward to the same participant and redraws
                    // it; at participant 2 of 3 the counter goes 2, then 1, then 2.
                    ClassForms.RankingProcedureStochasticUtaForm.ReferenceActionStructureArrayArray = previousRankings;
                    MainForm.CurrentParticipantStochasticUTARanking -= 1;
                    ButtonNextParticipant_Click(this, EventArgs.Empty);

                    MessageBox.Show(this, "THE REFERENCE SET IN NOT VALID FOR THIS PROBLEM", "TALOS", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Opens a graph window for the selected unranked action, using the current participant's
        /// action data and a copy of the criterion names.
        /// </summary>
        private void ListViewActions_DoubleClick(object sender, EventArgs e)
        {
            if (ListActions.SelectedItems.Count > 0)
            {
                var frmActionGraph = new FrmActionGraph();
                frmActionGraph.MainForm = (FrmMain)MdiParent;
                frmActionGraph.VariablesClass = MainForm.VariablesClass;
                // CodeBase is a file URI whose directory form begins with "file:\"; removing those
                // six characters leaves a local path, to which the Data folder is appended.
                frmActionGraph.initialDirectory = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).Remove(0, 6) + "\\Data\\";
                MainForm.VariablesClass.ActionFinalStructureArray = (ActionFinalStructure[])ClassForms.ListOfActionsForm.ActionFinalStructureArrayArray.GetValue(MainForm.CurrentParticipantStochasticUTARanking -1);
                for (var i = 0; i < MainForm.VariablesClass.CriterionName.Length; i++)
                {
                    Array.Resize(ref frmActionGraph.CriterionName, frmActionGraph.CriterionName.Length + 1);
                    frmActionGraph.CriterionName[frmActionGraph.CriterionName.Length - 1] = MainForm.VariablesClass.CriterionName[i];
                }
                // temp ends at the last action whose name matches the selected row's name; with no
                // match it stays 0 and the first action is shown.
                var temp = 0;
                for (var i = 0; i < MainForm.VariablesClass.ActionFinalStructureArray.Length; i++)
                {
                    if (ListActions.SelectedItems[0].SubItems[1].Text == MainForm.VariablesClass.ActionFinalStructureArray[i].ActionName)
                        temp = i;
                }
                frmActionGraph.ActionFinalStructure = MainForm.VariablesClass.ActionFinalStructureArray[temp];
                frmActionGraph.Owner = MainForm;
                frmActionGraph.Show();
            }
        }

        /// <summary>
        /// Same as the unranked-list handler, but for the selected reference row.
        /// </summary>
        private void ListReferenceActions_DoubleClick(object sender, EventArgs e)
        {
            if (ListReferenceActions.SelectedItems.Count > 0)
            {
                var frmActionGraph = new FrmActionGraph();
                frmActionGraph.MainForm = (FrmMain)MdiParent;
                frmActionGraph.VariablesClass = MainForm.VariablesClass;
                frmActionGraph.initialDirectory = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).Remove(0, 6) + "\\Data\\";
                MainForm.VariablesClass.ActionFinalStructureArray = (ActionFinalStructure[])ClassForms.ListOfActionsForm.ActionFinalStructureArrayArray.GetValue(MainForm.CurrentParticipantStochasticUTARanking -1);
                for (var i = 0; i < MainForm.VariablesClass.CriterionName.Length; i++)
                {
                    Array.Resize(ref frmActionGraph.CriterionName, frmActionGraph.CriterionName.Length + 1);
                    frmActionGraph.CriterionName[frmActionGraph.CriterionName.Length - 1] = MainForm.VariablesClass.CriterionName[i];
                }
                var temp = 0;
                for (var i = 0; i < MainForm.VariablesClass.ActionFinalStructureArray.Length; i++)
                {
                    if (ListReferenceActions.SelectedItems[0].SubItems[1].Text == MainForm.VariablesClass.ActionFinalStructureArray[i].ActionName)
                        temp = i;
                }
                frmActionGraph.ActionFinalStructure = MainForm.VariablesClass.ActionFinalStructureArray[temp];
                frmActionGraph.Owner = MainForm;
                frmActionGraph.Show();
            }
        }

        /// <summary>
        /// After a drop into the reference list, the ranks are normalised, the list is re-sorted
        /// and the current participant's slot is rebuilt from both lists.
        /// </summary>
        private void ListReferenceActions_DragDrop(object sender, DragEventArgs e)
        {
            foreach (ListViewItem item in ListReferenceActions.Items)
            {
                // Each rank text must parse as a 16-bit integer, or the conversion throws. It is
                // rewritten zero-padded to three digits, so "7" becomes "007" and the list's
                // ascending text sort orders ranks numerically up to 999.
                item.Text = string.Format("{0:000}", Convert.ToInt16(item.Text));
            }
            ListReferenceActions.Sort();
            int i = 0;
            i = ListReferenceActions.Items.Count;
            int j = ListActions.Items.Count;
            // Ranked rows are stored first in their sorted order, then unranked rows with
            // ActionRank "null", the layout every reader of the store here expects.
            MainForm.VariablesClass.ReferenceActionStructureArray = new ActionFinalStructure[i + j];
            for (int m = 0; m < i; m++)
            {
                MainForm.VariablesClass.ReferenceActionStructureArray[m].ActionRank = ListReferenceActions.Items[m].SubItems[0].Text;
                MainForm.VariablesClass.ReferenceActionStructureArray[m].ActionName = ListReferenceActions.Items[m].SubItems[1].Text;
                int k = ListReferenceActions.Items[m].SubItems.Count - 2;
                MainForm.VariablesClass.ReferenceActionStructureArray[m].FinalSegmentProbabilityWithSegments = new string[k];
                for (int n = 0; n < k; n++)
                {
                    MainForm.VariablesClass.ReferenceActionStructureArray[m].FinalSegmentProbabilityWithSegments[n] = ListReferenceActions.Items[m].SubItems[n + 2].Text;
                }
            }
            for (int a = 0; a < j; a++)
            {
                MainForm.VariablesClass.ReferenceActionStructureArray[a + i].ActionRank = "null";
                MainForm.VariablesClass.ReferenceActionStructureArray[a + i].ActionName = ListActions.Items[a].SubItems[1].Text;
                int k = ListActions.Items[a].SubItems.Count - 2;
                MainForm.VariablesClass.ReferenceActionStructureArray[a + i].FinalSegmentProbabilityWithSegments = new string[k];
                for (int n = 0; n < k; n++)
                {
                    MainForm.VariablesClass.ReferenceActionStructureArray[a + i].FinalSegmentProbabilityWithSegments[n] = ListActions.Items[a].SubItems[n + 2].Text;
                }
            }
            // Writes into slot current-1 and replaces any earlier array for this participant; this
            // is how a null slot first gets a ranking.
            ReferenceActionStructureArrayArray.SetValue(MainForm.VariablesClass.ReferenceActionStructureArray, MainForm.CurrentParticipantStochasticUTARanking -1);
        }

        /// <summary>
        /// After a drop into the unranked list, every row there gets "u/o" again, so no rank text
        /// is left behind, and the reference rows left are ranked anew by position, padded as
        /// above. The list is re-sorted by name, and the current participant's array is rebuilt
        /// the same way as above.
        /// </summary>
        private void ListActions_DragDrop(object sender, DragEventArgs e)
        {
            foreach (ListViewItem item in ListActions.Items)
            {
                item.Text = "u/o";
            }
            foreach (ListViewItem item in ListReferenceActions.Items)
            {
                // Index + 1 closes gaps left by a removed row: with ranks "001", "002", "003",
                // dragging out "002" leaves "001" and "003", which become "001" and "002".
                item.Text = string.Format("{0:000}", item.Index + 1);
            }
            ListActions.Sort();
            int i = 0;
            i = ListReferenceActions.Items.Count;
            var j = ListActions.Items.Count;
            MainForm.VariablesClass.ReferenceActionStructureArray = new ActionFinalStructure[i + j];
            for (int m = 0; m < i; m++)
            {
                MainForm.VariablesClass.ReferenceActionStructureArray[m].ActionRank = ListReferenceActions.Items[m].SubItems[0].Text;
                MainForm.VariablesClass.ReferenceActionStructureArray[m].ActionName = ListReferenceActions.Items[m].SubItems[1].Text;
                int k = ListReferenceActions.Items[m].SubItems.Count - 2;
                MainForm.VariablesClass.ReferenceActionStructureArray[m].FinalSegmentProbabilityWithSegments = new string[k];
                for (int n = 0; n < k; n++)
                {
                    MainForm.VariablesClass.ReferenceActionStructureArray[m].FinalSegmentProbabilityWithSegments[n] = ListReferenceActions.Items[m].SubItems[n + 2].Text;
                }
            }
            for (int a = 0; a < j; a++)
            {
                MainForm.VariablesClass.ReferenceActionStructureArray[a + i].ActionRank = "null";
                MainForm.VariablesClass.ReferenceActionStructureArray[a + i].ActionName = ListActions.Items[a].SubItems[1].Text;
                int k = ListActions.Items[a].SubItems.Count - 2;
                MainForm.VariablesClass.ReferenceActionStructureArray[a + i].FinalSegmentProbabilityWithSegments = new string[k];
                for (int n = 0; n < k; n++)
                {
                    MainForm.VariablesClass.ReferenceActionStructureArray[a + i].FinalSegmentProbabilityWithSegments[n] = ListActions.Items[a].SubItems[n + 2].Text;
                }
            }
                     // Stored into the current participant's slot, as in
                     // ListReferenceActions_DragDrop.
                     ReferenceActionStructureArrayArray.SetValue(MainForm.VariablesClass.ReferenceActionStructureArray, MainForm.CurrentParticipantStochasticUTARanking - 1);
        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the unranked list starts with a single Action Name column and the
        /// reference list with Rank and Action Name, and no criterion columns are created here.
        /// Both lists allow drop and reorder, and their DragDrop and DoubleClick events are wired
        /// to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.ColumnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.PanelMiddleRanking = new System.Windows.Forms.Panel();
            this.GroupBox15 = new System.Windows.Forms.GroupBox();
            this.ListActions = new DragNDrop.DragAndDropListView();
            this.ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.GroupBox16 = new System.Windows.Forms.GroupBox();
            this.LabelParticipants = new System.Windows.Forms.Label();
            this.ButtonNextParticipant = new System.Windows.Forms.Button();
            this.ButtonPrevParticipant = new System.Windows.Forms.Button();
            this.ButtonSave = new System.Windows.Forms.Button();
            this.ButtonLoadRanking = new System.Windows.Forms.Button();
            this.ListReferenceActions = new DragNDrop.DragAndDropListView();
            this.ColumnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.Panel16 = new System.Windows.Forms.Panel();
            this.ButtonReset = new System.Windows.Forms.Button();
            this.Panel18 = new System.Windows.Forms.Panel();
            this.ButtonPrevious = new System.Windows.Forms.Button();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.ButtonNext = new System.Windows.Forms.Button();
            this.SaveRankingDialog = new System.Windows.Forms.SaveFileDialog();
            this.OpenRankingDialog = new System.Windows.Forms.OpenFileDialog();
            this.PanelMiddleRanking.SuspendLayout();
            this.GroupBox15.SuspendLayout();
            this.GroupBox16.SuspendLayout();
            this.Panel16.SuspendLayout();
            this.SuspendLayout();
            // 
            // ColumnHeader17
            // 
            this.ColumnHeader17.Text = "Action Name";
            this.ColumnHeader17.Width = 120;
            // 
            // ColumnHeader20
            // 
            this.ColumnHeader20.Text = "Rank";
            this.ColumnHeader20.Width = 45;
            // 
            // ColumnHeader21
            // 
            this.ColumnHeader21.Text = "Action Name";
            this.ColumnHeader21.Width = 569;
            // 
            // PanelMiddleRanking
            // 
            this.PanelMiddleRanking.BackColor = System.Drawing.Color.White;
            this.PanelMiddleRanking.Controls.Add(this.GroupBox15);
            this.PanelMiddleRanking.Controls.Add(this.GroupBox16);
            this.PanelMiddleRanking.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMiddleRanking.Location = new System.Drawing.Point(0, 0);
            this.PanelMiddleRanking.Name = "PanelMiddleRanking";
            this.PanelMiddleRanking.Padding = new System.Windows.Forms.Padding(2);
            this.PanelMiddleRanking.Size = new System.Drawing.Size(856, 492);
            this.PanelMiddleRanking.TabIndex = 6;
            // 
            // GroupBox15
            // 
            this.GroupBox15.Controls.Add(this.ListActions);
            this.GroupBox15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBox15.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.GroupBox15.ForeColor = System.Drawing.Color.SlateGray;
            this.GroupBox15.Location = new System.Drawing.Point(2, 171);
            this.GroupBox15.Name = "GroupBox15";
            this.GroupBox15.Padding = new System.Windows.Forms.Padding(9, 5, 9, 9);
            this.GroupBox15.Size = new System.Drawing.Size(852, 319);
            this.GroupBox15.TabIndex = 49;
            this.GroupBox15.TabStop = false;
            this.GroupBox15.Text = "List of Actions";
            // 
            // ListActions
            // 
            this.ListActions.AllowDrop = true;
            this.ListActions.AllowReorder = true;
            this.ListActions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ListActions.Columns.AddRange(new ColumnHeader[] { 
            this.ColumnHeader1});
            this.ListActions.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 161);
            this.ListActions.ForeColor = System.Drawing.Color.Black;
            this.ListActions.FullRowSelect = true;
            this.ListActions.GridLines = true;
            this.ListActions.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.ListActions.LineColor = System.Drawing.Color.Red;
            this.ListActions.Location = new System.Drawing.Point(9, 22);
            this.ListActions.Name = "ListActions";
            this.ListActions.Size = new System.Drawing.Size(834, 287);
            this.ListActions.TabIndex = 1;
            this.ListActions.UseCompatibleStateImageBehavior = false;
            this.ListActions.View = System.Windows.Forms.View.Details;
            this.ListActions.DragDrop += new System.Windows.Forms.DragEventHandler(this.ListActions_DragDrop);
            this.ListActions.DoubleClick += new System.EventHandler(this.ListViewActions_DoubleClick);
            // 
            // ColumnHeader1
            // 
            this.ColumnHeader1.Text = "Action Name";
            this.ColumnHeader1.Width = 120;
            // 
            // GroupBox16
            // 
            this.GroupBox16.Controls.Add(this.LabelParticipants);
            this.GroupBox16.Controls.Add(this.ButtonNextParticipant);
            this.GroupBox16.Controls.Add(this.ButtonPrevParticipant);
            this.GroupBox16.Controls.Add(this.ButtonSave);
            this.GroupBox16.Controls.Add(this.ButtonLoadRanking);
            this.GroupBox16.Controls.Add(this.ListReferenceActions);
            this.GroupBox16.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBox16.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.GroupBox16.ForeColor = System.Drawing.Color.SlateGray;
            this.GroupBox16.Location = new System.Drawing.Point(2, 2);
            this.GroupBox16.Name = "GroupBox16";
            this.GroupBox16.Padding = new System.Windows.Forms.Padding(9, 5, 9, 9);
            this.GroupBox16.Size = new System.Drawing.Size(852, 169);
            this.GroupBox16.TabIndex = 48;
            this.GroupBox16.TabStop = false;
            this.GroupBox16.Text = "Reference Actions";
            // 
            // LabelParticipants
            // 
            this.LabelParticipants.Location = new System.Drawing.Point(729, 132);
            this.LabelParticipants.Name = "LabelParticipants";
            this.LabelParticipants.Size = new System.Drawing.Size(67, 30);
            this.LabelParticipants.TabIndex = 16;
            this.LabelParticipants.Text = "1/1";
            this.LabelParticipants.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ButtonNextParticipant
            // 
            this.ButtonNextParticipant.BackColor = System.Drawing.Color.Transparent;
            this.ButtonNextParticipant.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonNextParticipant.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 161);
            this.ButtonNextParticipant.ForeColor = System.Drawing.Color.Black;
            this.ButtonNextParticipant.Location = new System.Drawing.Point(803, 132);
            this.ButtonNextParticipant.Name = "ButtonNextParticipant";
            this.ButtonNextParticipant.Size = new System.Drawing.Size(40, 30);
            this.ButtonNextParticipant.TabIndex = 15;
            this.ButtonNextParticipant.Text = ">>";
            this.ButtonNextParticipant.UseVisualStyleBackColor = false;
            this.ButtonNextParticipant.Click += new System.EventHandler(this.ButtonNextParticipant_Click);
            // 
            // ButtonPrevParticipant
            // 
            this.ButtonPrevParticipant.BackColor = System.Drawing.Color.Transparent;
            this.ButtonPrevParticipant.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonPrevParticipant.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 161);
            this.ButtonPrevParticipant.ForeColor = System.Drawing.Color.Black;
            this.ButtonPrevParticipant.Location = new System.Drawing.Point(682, 132);
            this.ButtonPrevParticipant.Name = "ButtonPrevParticipant";
            this.ButtonPrevParticipant.Size = new System.Drawing.Size(40, 30);
            this.ButtonPrevParticipant.TabIndex = 14;
            this.ButtonPrevParticipant.Text = "<<";
            this.ButtonPrevParticipant.UseVisualStyleBackColor = false;
            this.ButtonPrevParticipant.Click += new System.EventHandler(this.ButtonPrevParticipant_Click);
            // 
            // ButtonSave
            // 
            this.ButtonSave.BackColor = System.Drawing.Color.Transparent;
            this.ButtonSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonSave.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 161);
            this.ButtonSave.ForeColor = System.Drawing.Color.Black;
            this.ButtonSave.Location = new System.Drawing.Point(101, 132);
            this.ButtonSave.Name = "ButtonSave";
            this.ButtonSave.Size = new System.Drawing.Size(87, 30);
            this.ButtonSave.TabIndex = 8;
            this.ButtonSave.Text = "Save";
            this.ButtonSave.UseVisualStyleBackColor = false;
            this.ButtonSave.Click += new System.EventHandler(this.ButtonSaveRanking_Click);
            // 
            // ButtonLoadRanking
            // 
            this.ButtonLoadRanking.BackColor = System.Drawing.Color.Transparent;
            this.ButtonLoadRanking.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonLoadRanking.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 161);
            this.ButtonLoadRanking.ForeColor = System.Drawing.Color.Black;
            this.ButtonLoadRanking.Location = new System.Drawing.Point(8, 132);
            this.ButtonLoadRanking.Name = "ButtonLoadRanking";
            this.ButtonLoadRanking.Size = new System.Drawing.Size(87, 30);
            this.ButtonLoadRanking.TabIndex = 9;
            this.ButtonLoadRanking.Text = "Load";
            this.ButtonLoadRanking.UseVisualStyleBackColor = false;
            this.ButtonLoadRanking.Click += new System.EventHandler(this.ButtonLoadRanking_Click);
            // 
            // ListReferenceActions
            // 
            this.ListReferenceActions.AllowDrop = true;
            this.ListReferenceActions.AllowReorder = true;
            this.ListReferenceActions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ListReferenceActions.Columns.AddRange(new ColumnHeader[] {
            this.ColumnHeader2,
            this.ColumnHeader3});
            this.ListReferenceActions.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 161);
            this.ListReferenceActions.ForeColor = System.Drawing.Color.Black;
            this.ListReferenceActions.FullRowSelect = true;
            this.ListReferenceActions.GridLines = true;
            this.ListReferenceActions.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.ListReferenceActions.LineColor = System.Drawing.Color.DarkSeaGreen;
            this.ListReferenceActions.Location = new System.Drawing.Point(9, 22);
            this.ListReferenceActions.Name = "ListReferenceActions";
            this.ListReferenceActions.Size = new System.Drawing.Size(834, 102);
            this.ListReferenceActions.Sorting = SortOrder.Ascending;
            this.ListReferenceActions.TabIndex = 0;
            this.ListReferenceActions.UseCompatibleStateImageBehavior = false;
            this.ListReferenceActions.View = System.Windows.Forms.View.Details;
            this.ListReferenceActions.DragDrop += new System.Windows.Forms.DragEventHandler(this.ListReferenceActions_DragDrop);
            this.ListReferenceActions.DoubleClick += new System.EventHandler(this.ListReferenceActions_DoubleClick);
            // 
            // ColumnHeader2
            // 
            this.ColumnHeader2.Text = "Rank";
            this.ColumnHeader2.Width = 45;
            // 
            // ColumnHeader3
            // 
            this.ColumnHeader3.Text = "Action Name";
            this.ColumnHeader3.Width = 120;
            // 
            // Panel16
            // 
            this.Panel16.BackColor = System.Drawing.Color.White;
            this.Panel16.Controls.Add(this.ButtonReset);
            this.Panel16.Controls.Add(this.Panel18);
            this.Panel16.Controls.Add(this.ButtonPrevious);
            this.Panel16.Controls.Add(this.Panel1);
            this.Panel16.Controls.Add(this.ButtonNext);
            this.Panel16.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel16.Location = new System.Drawing.Point(0, 492);
            this.Panel16.Name = "Panel16";
            this.Panel16.Padding = new System.Windows.Forms.Padding(5);
            this.Panel16.Size = new System.Drawing.Size(856, 40);
            this.Panel16.TabIndex = 7;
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
            // Panel18
            // 
            this.Panel18.Dock = System.Windows.Forms.DockStyle.Right;
            this.Panel18.Location = new System.Drawing.Point(605, 5);
            this.Panel18.Name = "Panel18";
            this.Panel18.Size = new System.Drawing.Size(6, 30);
            this.Panel18.TabIndex = 2;
            // 
            // ButtonPrevious
            // 
            this.ButtonPrevious.BackColor = System.Drawing.Color.Orange;
            this.ButtonPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonPrevious.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonPrevious.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ButtonPrevious.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.ButtonPrevious.ForeColor = System.Drawing.Color.Black;
            this.ButtonPrevious.Location = new System.Drawing.Point(611, 5);
            this.ButtonPrevious.Name = "ButtonPrevious";
            this.ButtonPrevious.Size = new System.Drawing.Size(117, 30);
            this.ButtonPrevious.TabIndex = 5;
            this.ButtonPrevious.Text = "<< Previous";
            this.ButtonPrevious.UseVisualStyleBackColor = false;
            this.ButtonPrevious.Click += new System.EventHandler(this.ButtonPrevious_Click);
            // 
            // Panel1
            // 
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.Panel1.Location = new System.Drawing.Point(728, 5);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(6, 30);
            this.Panel1.TabIndex = 4;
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
            // SaveRankingDialog
            // 
            this.SaveRankingDialog.FileName = "Reference";
            this.SaveRankingDialog.Filter = "Reference Actions (*.ref)|*.ref";
            // 
            // OpenRankingDialog
            // 
            this.OpenRankingDialog.Filter = "Reference Actions (*.ref)|*.ref";
            // 
            // FrmRankingProcedureStochasticUta
            // 
            this.AcceptButton = this.ButtonNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.ClientSize = new System.Drawing.Size(856, 532);
            this.Controls.Add(this.PanelMiddleRanking);
            this.Controls.Add(this.Panel16);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRankingProcedureStochasticUta";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ranking Procedure - [Stochastic UTA]";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmRanking_FormClosing);
            this.Load += new System.EventHandler(this.FrmRanking_Load);
            this.PanelMiddleRanking.ResumeLayout(false);
            this.GroupBox15.ResumeLayout(false);
            this.GroupBox16.ResumeLayout(false);
            this.Panel16.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
