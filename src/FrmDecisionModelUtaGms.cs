/*
 * Runs this MDI child form's solving pipeline and shows its results. On a solve request it locks
 * the main form's menus and copies the threshold values from its numeric controls into fields and
 * into the algorithm selection form. It then calls a fixed sequence of build, solve and
 * result-filling steps on the UI thread, pumping messages between them. CreateUtilityFunctions
 * turns each action's per-criterion segment strings into UtilityStructureArray;
 * CreateTransformations copies that into UtilityTransformationStructureArray and rewrites it as
 * cumulative w variables; CreateClassificationOnTheWeights builds one ordered table per criterion,
 * so these three must run in that order. Afterwards, differences between consecutive actions'
 * unweighted marginal values are read off the data comparison chart, written to a text file beside
 * the executable and read back into glbstructs. The SolvingProblem flag, set and cleared through
 * ChangeStateOfItems, stops a second solve from starting while one runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Media;
using DragNDrop;

namespace StochasticUta
{
    public partial class FrmDecisionModelUtaGms : Form
    {
        /// <summary>
        /// Parent form whose status bar, menus and tool buttons are switched by SolveProblem and
        /// the two ChangeState methods; it must be set before any of them runs, since they use it
        /// directly.
        /// </summary>
        public FrmMain MainForm;
        /// <summary>
        /// Indexed by criterion in the robustness step, so it needs at least one entry per
        /// criterion name.
        /// </summary>
        public double[] CriterionWeight;//This weights are the post optimal weights
        string[] CriterionName = new string[] { };
        string[] SegmentProbability;
        string[] UtilityFunction;
        string[] SegmentName;

        public string[] sUtilities;
        public string[] uUtilities;
        public string[] uUtilitiesNormal;

        public string[] wVariables;


        private ListViewColumnSorter lvwColumnSorter;


        bool ContainsDot = false;

        bool ContainsDotKappa = false;
        /// <summary>
        /// True while a solve runs; only ChangeStateOfItems sets it, as the inverse of its state
        /// argument.
        /// </summary>
        public bool SolvingProblem = false;

        ClassSimplexSolver sSolver;
        /// <summary>
        /// Per-action input records for CreateUtilityFunctions and
        /// CreateClassificationOnTheWeights; each FinalSegmentProbabilityWithSegments holds one
        /// string per criterion, in criterion order. It starts empty, so with no actions the
        /// derived arrays come out empty.
        /// </summary>
        ClassSolverVariables.ActionFinalStructure[] ActionFinalStructureArrayWithSegments = new ClassSolverVariables.ActionFinalStructure[] { };

        /// <summary>
        /// Both defaults are overwritten from NumNearThreshold and NumDeltavalue at the start of
        /// every solve.
        /// </summary>
        public float Kappavalue = 1;
        public float Deltavalue = 0.02f;

        double BigM = 1000000000;

        ClassSolverVariables.UtilityFunctionStructure[] UtilityFunctionStructureArray = new ClassSolverVariables.UtilityFunctionStructure[] { };

        /// <summary>
        /// The utility functions structure is created when the problem is solved and finished.
        /// </summary>
        ClassSolverVariables.UtilityFunctionSegmentStructure[] UtilityFunctionSegmentStructureArray;

        /// <summary>
        /// The utility functions structure is created when the problem is solved and finished.
        /// </summary>
        UtilityStructure[] UtilityStructureArray;

        /// <summary>
        /// The utility functions structure is created when the problem is solved and finished.
        /// </summary>
        public ActionFinalStructureWithUtilities[] ActionFinalStructureWithUtilitiesArray;

        /// <summary>
        /// The utility transformation structure is created when the problem is solved and finished.
        /// </summary>
        UtilityTransformationStructure[] UtilityTransformationStructureArray;

        /// <summary>
        /// The simplex table in the end of the process.
        /// </summary>
        SimplexTableRows[] SimplexTableRowsArray;

        /// <summary>
        /// Determines the global threshold of preference.
        /// Set from the form insert data when pressing start button.
        /// </summary>
        public double GlobalPreferenceThreshold = 2;

        /// <summary>
        /// Determines the criteria threshold of preference.
        /// Set from the form insert data when pressing start button.
        /// </summary>
        public double CriteriaPreferenceThreshold = 2;

        /// <summary>
        /// Determines if the post optimality analysis will be done.
        /// </summary>
        public bool DoPostSolve = false;

        /// <summary>
        /// Determines if the post optimal analysis is on the best action.
        /// NOT USED CURRENTLY
        /// </summary>
        public bool MaxUta = false;

        public bool MaxMinUta = false;

        public bool MaxW = false;

        public bool MaxMinW = false;

        public bool ManasNedoma = false;

     

        double temp_objective;
        double[] _objective = new double[] { };
        string[] _objective_names = new string[] { };

        /// <summary>
        /// Mirrors the state last passed to ChangeStateOfMenuItems: false from the start of a
        /// solve, true only once a solve completes without an exception.
        /// </summary>
        public bool ProblemSolved = false;

        string generalProcString = string.Empty;
        string dirName = string.Empty;

        private System.Windows.Forms.Panel Panel12;
        public System.Windows.Forms.Label ButtonSolved;
        private System.Windows.Forms.Button ButtonReset;
        private System.Windows.Forms.Panel Panel14;
        public System.Windows.Forms.Button ButtonPrevious;
        private System.Windows.Forms.Panel Panel15;
        private System.Windows.Forms.GroupBox GroupBox1;
        public System.Windows.Forms.ListView ListReferenceActionsResults;
        public System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader ColumnHeader29;
        private System.Windows.Forms.ColumnHeader ColumnHeader28;
        public System.Windows.Forms.ListView ListReferenceActions;
        private System.Windows.Forms.GroupBox GroupBox18;
        public System.Windows.Forms.Panel PanelMiddle_Sol;
        public System.Windows.Forms.Button ButtonSolve;
        private System.Windows.Forms.GroupBox GroupBox17;
        public System.Windows.Forms.NumericUpDown NumDeltavalue;
        public System.Windows.Forms.Label Label1;
        public System.Windows.Forms.Label Label6;
        public System.Windows.Forms.NumericUpDown NumGlobalThreshold;
        public System.Windows.Forms.Label Label8;
        public System.Windows.Forms.Label Label9;
        public System.Windows.Forms.NumericUpDown NumNearThreshold;
        public System.Windows.Forms.NumericUpDown NumCriteriaThreshold;
        public System.Windows.Forms.Button ButtonNext;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button ButtonUtaGms;
        private System.Windows.Forms.Button ButtonClassificationOnTheWeights;
        public System.Windows.Forms.Label LabelParticipants;
        public System.Windows.Forms.Button ButtonNextParticipant;
        public System.Windows.Forms.Button ButtonPrevParticipant;

        private System.ComponentModel.IContainer components = null;



        #region Windows Form Designer generated code

        public FrmDecisionModelUtaGms()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

           
        }
        #endregion



        /// <summary>
        /// Cancels every close request except one caused by the MDI parent closing, so the user
        /// cannot close this form on its own.
        /// </summary>
        private void FrmDecisionModelExtremeRanking_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The comparisons group left to right, so this reads (CloseReason is MdiFormClosing)
            // == false.
            if (e.CloseReason == CloseReason.MdiFormClosing == false)
            {
                e.Cancel = true;
            }
        }
        #region Solving Process


        /// <summary>
        /// MAIN PROCESS
        /// Starts the solving process.
        /// </summary>
        private void ButtonSolve_Click(object sender, EventArgs e)
        {
            SolveProblem();

        }


        /// <summary>
        /// MAIN PROCESS
        /// </summary>
        public void SolveProblem()
        {
            // Blocks re-entry: the DoEvents calls below let queued clicks and other calls through
            // while a solve is still running.
            if (SolvingProblem == true)
                return;

            try
            {
                if (SolvingProblem == false)
                {
                    #region Prepare the system for solving

                    // Busy state: shows the progress bar, sets SolvingProblem, and disables
                    // project menus and the Solve button.
                    ChangeStateOfItems(false);
                    // Disables the result views and clears ProblemSolved until this solve
                    // succeeds; ButtonSolved is hidden here and shown again a few lines down with
                    // the processing text.
                    ChangeStateOfMenuItems(false);
                    // Lets the form repaint its disabled controls before the long work starts on
                    // this same thread.
                    System.Windows.Forms.Application.DoEvents();
                    //Pull the select data from the insert data from.
                    CriteriaPreferenceThreshold = Convert.ToDouble(NumCriteriaThreshold.Value);
                    // Delta and kappa are kept as float, the two thresholds as double.
                    Deltavalue = Convert.ToSingle(NumDeltavalue.Value);
                    GlobalPreferenceThreshold = Convert.ToDouble(NumGlobalThreshold.Value);
                    Kappavalue = Convert.ToSingle(NumNearThreshold.Value);

                    // Copies the same values into the algorithm selection form so both forms show
                    // the settings used for this solve.
                    ClassForms.AlgorithmSelectionForm.NumCriteriaThreshold.Value = NumCriteriaThreshold.Value;
                    ClassForms.AlgorithmSelectionForm.NumDeltavalue.Value = NumDeltavalue.Value;
                    ClassForms.AlgorithmSelectionForm.NumGlobalThreshold.Value = NumGlobalThreshold.Value;
                    ClassForms.AlgorithmSelectionForm.NumNearThreshold.Value = NumNearThreshold.Value;

                    //Hide the selected graphs form.
                    ClassForms.UtilitiesOfTheActionsForm.Hide();
                    //Hide the graph form
                    ClassForms.MarginalUtilityFunctionForm.Hide();
                    //Visible, if not hidden, it cannot be seen the processing process.
                   
                    ButtonSolved.Visible = true;
                    ButtonSolved.Text = "PROCESSING ...";
                    // Start time of the run, recorded before any build step.
                    ClassVariables.StartDateTime = DateTime.Now;

                    //If there is a post optimal analysis, exit it.
                    MainForm.StatusPostOptAnalysis.Text = "POST OPTIMAL ANALYSIS: NONE";
                    #endregion

                    #region Do The Evaluations
                   

                    //We must do the fix in action structures in case of
                    //Qual problems, becauase the actions must be in explicitly order.
                    FixActionFinalStructureArray();
                    // Each step runs on the UI thread; pumping messages between steps keeps the
                    // window responsive and lets the status text update.
                    System.Windows.Forms.Application.DoEvents();

                    // Builds UtilityStructureArray, which CreateTransformations reads;
                    // CreateClassificationOnTheWeights then needs
                    // UtilityTransformationStructureArray, so this order must be kept.
                    CreateUtilityFunctions();
                    System.Windows.Forms.Application.DoEvents();

                    CreateTransformations();
                    System.Windows.Forms.Application.DoEvents();

                    CreateClassificationOnTheWeights();
                    System.Windows.Forms.Application.DoEvents();

                    //Starts the solving process.
                    SolveOptimal();
                    System.Windows.Forms.Application.DoEvents();

                    //Fixes the results to be seen in Results Form.
                    FixResults();
                    System.Windows.Forms.Application.DoEvents();


                    //This function fixes all the graphs to be seen in ResultsGraphsForm
                    FixWeightsOfTheCriteria();
                    System.Windows.Forms.Application.DoEvents();

                    //This function fixes all the graphs to be seen in UtilitiesForm
                    FixUtilitiesOfTheActions();
                    System.Windows.Forms.Application.DoEvents();

                    //This function fixes all the graphs to be seen in ActionsGraphsForm
                    FixWeightsOfTheCriteriaChartForm();
                    System.Windows.Forms.Application.DoEvents();

                    //This function fixes all the graphs to be seen in the Marginal Utility Function graphs form.
                    FixMarginalUtilityFunctionForm();
                    System.Windows.Forms.Application.DoEvents();

                    //This function fixes all the tables to be seen in ActionsStatisticalForm
                    FixDataComparison();
                    System.Windows.Forms.Application.DoEvents();

                    FixExtremeRankingAnalysis();
                    System.Windows.Forms.Application.DoEvents();

                    FixNumberedValues();
                    System.Windows.Forms.Application.DoEvents();

                    #endregion

                    #region Do Robustness Analysis.
                   

                    // CodeBase is a file URI, so the directory comes back with the scheme in
                    // front; once that is stripped, the robustness file sits in the executable's
                    // folder.
                    string folderPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
                    //removing "file:\".  
                    folderPath = folderPath.Remove(0, 6);
                    StreamWriter outputFile;
                    // First line of the file, read back into glbstructs.titleofcase.
                    string AccuracyTitle = "Robustness Analysis";
                    // Counts actions whose ActionRank is not the literal text "null"; only these
                    // take part in the robustness matrix.
                    int rows = 0;
                    for (int i = 0; i < UtilityTransformationStructureArray.Length; i++)
                    {
                        string temp = UtilityTransformationStructureArray[i].ActionRank;
                        if (temp != "null") rows++;
                    }
                    // CreateText replaces any file left by an earlier solve.
                    outputFile = File.CreateText(folderPath + "\\FileRobustness");
                    try
                    {
                        outputFile.WriteLine(AccuracyTitle);
                        // Layout, which the reader below follows line by line: title, ranked
                        // action count, criterion count, then one difference per line, then date,
                        // two fixed text lines and the criterion names.
                        outputFile.WriteLine(rows);
                        outputFile.WriteLine(MainForm.VariablesClass.CriterionName.Length);

                        // Compares each action with the next one, giving rows - 1 pairs. With 4
                        // ranked actions and 3 criteria, 3 pairs × 3 criteria = 9 lines are
                        // written.
                        for (int i = 0; i < rows - 1; i++)
                        {

                            //lets get some numbers for checking accuracy
                            for (int j = 0; j < MainForm.VariablesClass.CriterionName.Length; j++)
                            {
                                //horos problbeshs bouleusis
                                ClassForms.DataComparisonForm.CheckAct1Marg.SelectedIndex = i;

                                // The value is read right after the selection is set, so it is
                                // whatever ChartMarginal shows for action i at criterion j.
                                double[] value1 = ClassForms.DataComparisonForm.ChartMarginal.Series[0].Points[j].YValues;
                                // Dividing by the criterion weight gives the unweighted marginal
                                // value. For example, 0.12 / 0.4 = 0.3. A zero weight gives 0.
                                double act1 = CriterionWeight[j] != 0 ? value1[0] / CriterionWeight[j] : 0;

                                //problbeshs bouleusis na apodeiksoume thn diafora me to epomeno
                                ClassForms.DataComparisonForm.CheckAct1Marg.SelectedIndex = i + 1;
                                double[] value2 = ClassForms.DataComparisonForm.ChartMarginal.Series[0].Points[j].YValues;
                                double act2 = CriterionWeight[j] != 0 ? value2[0] / CriterionWeight[j] : 0;
                                // Next action minus current one. For example, act1 = 0.3 and act2
                                // = 0.5 writes 0.2.
                                double apodeshdiaforathswdianthsdomhs = act2 - act1;
                                outputFile.WriteLine(apodeshdiaforathswdianthsdomhs);

                            }


                        }

                        // Puts both action selectors back on the first item after the chart has
                        // been stepped through.
                        ClassForms.DataComparisonForm.CheckAct1Marg.SelectedIndex = 0;
                        ClassForms.DataComparisonForm.CheckAct2Marg.SelectedIndex = 0;

                        // Stored on read-back as dateupdated, authorsname and descript, in that
                        // order.
                        outputFile.WriteLine(System.DateTime.Now.ToLongDateString());
                        outputFile.WriteLine("Jordan Sample");
                        outputFile.WriteLine("Talos Project");
                        for (int j = 0; j < MainForm.VariablesClass.CriterionName.Length; j++)
                        {

                            outputFile.WriteLine(MainForm.VariablesClass.CriterionName[j]);

                        }

                        outputFile.Close();

                    }
                    finally
                    {
                        // Releases the file even if a chart read above throws, so the next step
                        // can open it.
                        if (outputFile != null)
                            ((IDisposable)outputFile).Dispose();
                    }

                    // The path is kept in glbstructs for other users of the robustness data.
                    glbstructs.fileuta = folderPath + "\\FileRobustness";
                    string MatrixFilename = glbstructs.fileuta;
                    using (StreamReader inputFile = File.OpenText(MatrixFilename))
                    {
                        //read information
                        glbstructs.titleofcase = inputFile.ReadLine();
                        // Subtracts one to match the rows - 1 pairs written above, so the matrix
                        // has one row per consecutive pair.
                        glbstructs.noofalts = Convert.ToInt16(inputFile.ReadLine()) - 1;
                        glbstructs.ncriti = Convert.ToInt16(inputFile.ReadLine());
                        for (int i = 0; i < glbstructs.noofalts; i++)
                        {
                            for (int p = 0; p < glbstructs.ncriti; p++)
                            {
                                // Filled pair by pair and criterion by criterion, the same order
                                // the writer used.
                                glbstructs.matrixv[i, p] = Convert.ToDouble(inputFile.ReadLine());
                            }

                        }
                        glbstructs.dateupdated = inputFile.ReadLine();
                        glbstructs.authorsname = inputFile.ReadLine();
                        glbstructs.descript = inputFile.ReadLine();
                        for (int j = 0; j < glbstructs.ncriti; j++)
                        {
                            glbstructs.criterianame[j] = inputFile.ReadLine();
                        }

                        inputFile.Close();
                    }







                    #endregion


                    // Reached only when every step succeeded; re-enables the result views and sets
                    // ProblemSolved. After an exception they stay disabled.
                    ChangeStateOfMenuItems(true);
                    // Two-digit hour and minute, so 9:05 shows as 09:05.
                    ButtonSolved.Text = "NEW SOLUTION HAS BEEN FOUND AT " + string.Format("{0:00}", DateTime.Now.Hour) + ":" + string.Format("{0:00}", DateTime.Now.Minute);
                    // notify.wav is shipped beside the exe, whatever the working directory.
                    SoundPlayer sound = new SoundPlayer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "notify.wav"));
                    sound.Play();

                }

            }
            catch (Exception ex)
            {
                // The error is shown in three places: the status button, the main status label and
                // a dialog.
                ButtonSolved.Text = "EXCEPTION: " + ex.Message;
                ClassText.SetText(MainForm.StatusLabel, "SYSTEM STATUS: ERROR IN SOLVING PROCESS");
                MessageBox.Show(this, "EXCEPTION: " + ex.Message, "TALOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on success and failure alike, so SolvingProblem is always cleared and the
                // form can solve again.
                ChangeStateOfItems(true);
                ClassText.SetText(MainForm.StatusLabel, "SYSTEM STATUS: IDLE ...");
                System.Windows.Forms.Application.DoEvents();
            }
        }


        /// <summary>
        /// Changes visibility of some items in the main form.
        /// </summary>
        public void ChangeStateOfItems(bool state)
        {
            // state true means idle, false means busy: the progress bar shows and SolvingProblem
            // is set only while busy.
            MainForm.StatusProgressBar.Visible = state == true ? false : true;
            SolvingProblem = state == true ? false : true;
            MainForm.StatuslProjectTitle.Enabled = state;
            // The status label is enabled only while busy, the opposite of the other status items.
            MainForm.StatusLabel.Enabled = !state;
            MainForm.StatusPostOptAnalysis.Enabled = state;
            MainForm.StatusCpuRamUsage.Enabled = state;
            MainForm.MenuNewProject.Enabled = state;
            MainForm.ToolNewProject.Enabled = state;
            MainForm.MenuOpen.Enabled = state;
            MainForm.ToolOpen.Enabled = state;
            MainForm.MenuClose.Enabled = state;
            
           
            ButtonSolve.Enabled = state;
            System.Windows.Forms.Application.DoEvents();
        }


        /// <summary>
        /// Changes visibility of some items in the main form.
        /// </summary>
        public void ChangeStateOfMenuItems(bool state)
        {
            // Each result view has a menu item and a tool button, switched together.
            MainForm.MenuSaveResults.Enabled = state;
            MainForm.MenuRes.Enabled = state;
            MainForm.ToolResultsForm.Enabled = state;

            MainForm.MenuCrWeights.Enabled = state;
            MainForm.ToolCrWeights.Enabled = state;
            
            MainForm.MenuUtilities.Enabled = state;
            MainForm.ToolUtilities.Enabled = state;

            MainForm.MenuValuesOfTheActions.Enabled = state;
            MainForm.ToolUtaRank.Enabled = state;

            MainForm.MenuDataComparison.Enabled = state;
            MainForm.ToolDataComparison.Enabled = state;

            MainForm.MenuRobustness.Enabled = state;
            MainForm.ToolRobustness.Enabled = state;

            // Couples ProblemSolved to the enabled state of the result views.
            ProblemSolved = state;
            ButtonSolved.Visible = state;

           
            // These two forms are hidden whatever the state, so results shown in them never
            // outlast a new solve.
            ClassForms.IndexAnalysisForm.Hide();
            ClassForms.VarianceActionGraphForm.Hide();


        }


        #endregion

        #region Functions
        /// <summary>
        /// For each criterion, adds a tab whose list places the reference row a (value 0), every
        /// action (value = its expected segment position) and the reference row b (value = segment
        /// count), then sorts them by that value. It reads action names from
        /// ActionFinalStructureArrayWithSegments but takes the row count from
        /// UtilityTransformationStructureArray; both have one record per action, in the same order.
        /// </summary>
        private void CreateClassificationOnTheWeights()
        {
            /////TABLE

            ClassForms.ClassificationOnTheWeightsForm.TabControlClassificationOnTheWeights.TabPages.Clear();

            // Tabs are cleared above and rebuilt from scratch, one per criterion.
            for (int i = 0; i < MainForm.VariablesClass.CriterionName.Length; i++)
            {
                TabPage TabPageTempAdd = new TabPage("Criterion" + (i + 1));
                ListView ListViewTemp1 = new ListView();
                ListViewItem ListViewItemForAdd = new ListViewItem();

                ListViewTemp1.Columns.Add("Order", 60, HorizontalAlignment.Left);
                ListViewTemp1.Columns.Add("Alternative", 120, HorizontalAlignment.Center);
                ListViewTemp1.Columns.Add("Value", 80, HorizontalAlignment.Center);
                ListViewTemp1.Columns.Add("u(a)", 120, HorizontalAlignment.Center);
                ListViewTemp1.Columns.Add("u(g)", 120, HorizontalAlignment.Center);



                ListViewTemp1.BackColor = Color.White;
                ListViewTemp1.FullRowSelect = true;
                ListViewTemp1.GridLines = true;
                ListViewTemp1.View = View.Details;
                ListViewTemp1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
                ListViewTemp1.HideSelection = false;
                ListViewTemp1.MultiSelect = false;
                ListViewTemp1.ShowItemToolTips = true;
                ListViewTemp1.Dock = DockStyle.Fill;

                // The tab title set in the constructor is replaced by the criterion's name.
                TabPageTempAdd.Text = MainForm.VariablesClass.CriterionName[i];

                TabPageTempAdd.Controls.Add(ListViewTemp1);
                ClassForms.ClassificationOnTheWeightsForm.TabControlClassificationOnTheWeights.TabPages.Add(TabPageTempAdd);

                //Add the reference action    0	Alternative_1	M=0
                ListViewItemForAdd = new ListViewItem("0");
                // Reference row a has value 0 and no u(g) cell.
                ListViewItemForAdd.SubItems.Add("a");
                ListViewItemForAdd.SubItems.Add("0");
                ListViewItemForAdd.SubItems.Add(string.Format("u{0}({1})", (i + 1), "a"));
                ListViewTemp1.Items.Add(ListViewItemForAdd);



                // Order numbers 1..n go to the actions; 0 and n + 1 are taken by a and b.
                for (int k = 0; k < UtilityTransformationStructureArray.Length; k++)
                {
                    ListViewItemForAdd = new ListViewItem((k + 1).ToString());
                    ListViewItemForAdd.SubItems.Add(ActionFinalStructureArrayWithSegments[k].ActionName);
                    double temp_calc = 0;

                    for (int w = 0; w < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i]; w++)
                    {

                        // Each segment's probability is weighted by its 1-based index and rounded
                        // to three places before summing. With three segments at 0.2, 0.5 and 0.3
                        // this gives 0.2 + 1.0 + 0.9 = 2.1, which lies between a (0) and b (3)
                        // when the probabilities are nonnegative and sum to one. The probability
                        // is found by dropping the string's first four characters and its last
                        // one, splitting on ';' and taking the text after the first '}' of piece
                        // w, parsed with the current culture.
                        temp_calc += Math.Round(Convert.ToDouble(ActionFinalStructureArrayWithSegments[k].FinalSegmentProbabilityWithSegments[i].Remove(0, 4).Remove(ActionFinalStructureArrayWithSegments[k].FinalSegmentProbabilityWithSegments[i].Remove(0, 4).Length - 1, 1).Split(';')[w].Split('}')[1]) * (w + 1), 3);
                    }

                    ListViewItemForAdd.SubItems.Add(temp_calc.ToString());
                    string temp1 = string.Format("u{0}({1})", (i + 1), ActionFinalStructureArrayWithSegments[k].ActionName);
                    ListViewItemForAdd.SubItems.Add(temp1);
                    // Shows the criterion's stored string, minus its first four characters,
                    // wrapped as u<criterion>(...).
                    string temp2 = string.Format("u{0}({1})", (i + 1), ActionFinalStructureArrayWithSegments[k].FinalSegmentProbabilityWithSegments[i].Remove(0, 4));
                    ListViewItemForAdd.SubItems.Add(temp2);

                    ListViewTemp1.Items.Add(ListViewItemForAdd);
                }



                // Reference row b takes the criterion's segment count as its value, the top of the
                // scale used above.
                ListViewItemForAdd = new ListViewItem((UtilityTransformationStructureArray.Length + 1).ToString());
                ListViewItemForAdd.SubItems.Add("b");
                ListViewItemForAdd.SubItems.Add(MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i].ToString());
                ListViewItemForAdd.SubItems.Add(string.Format("u{0}({1})", (i + 1), "b"));
                ListViewTemp1.Items.Add(ListViewItemForAdd);



                //Sort the items to the right order
                lvwColumnSorter = new ListViewColumnSorter();
                lvwColumnSorter.SortColumn = 2;                           //orizoume sto poio column tha ginei to sorting
                lvwColumnSorter.OrderOfSort = SortOrder.Ascending;        //oi times sto column tha mpoun ana auksousa seira.
                ListViewTemp1.ListViewItemSorter = lvwColumnSorter;
                // Sorting on the Value column makes the row order follow the values, with a and b
                // at the ends.
                ListViewTemp1.Sort();

            }
        }

        /// <summary>
        /// Copies UtilityStructureArray into UtilityTransformationStructureArray, then rewrites
        /// each action's flat entry list: every entry's probability becomes the sum of itself and
        /// the later entries of the same criterion, and its name becomes
        /// w&lt;criterion&gt;&lt;position&gt;. It relies on CreateUtilityFunctions having stored
        /// segmentCount - 1 entries per criterion, in criterion order.
        /// </summary>
        private void CreateTransformations()
        {
            // Requires the form to be an MDI child of FrmMain; this local, not the MainForm field,
            // is used inside this method.
            FrmMain MainForm = (FrmMain)this.MdiParent;
            MainForm.StatusLabel.Text = "SYSTEM STATUS: CREATING TRANSFORMATIONS";
            System.Windows.Forms.Application.DoEvents();

            UtilityTransformationStructureArray = new UtilityTransformationStructure[UtilityStructureArray.Length];
            int i = 0;
            int j = 0;
            string tempString1 = string.Empty;
            string tempString2 = string.Empty;

            // Names and probabilities are copied one by one into fresh arrays, so the in-place
            // sums below leave UtilityStructureArray unchanged; the reset further down reads
            // originals from it.
            foreach (UtilityStructure item in UtilityStructureArray)
            {
                System.Windows.Forms.Application.DoEvents();
                UtilityTransformationStructureArray[i].ActionName = item.ActionName;
                UtilityTransformationStructureArray[i].ActionRank = item.ActionRank;
                UtilityTransformationStructureArray[i].ActionFunctionSegmentName = new string[] { };
                UtilityTransformationStructureArray[i].ActionFunctionSegmentPosibility = new string[] { };

                j = 0;
                foreach (string item1 in item.ActionFunctionSegmentName)
                {
                    Array.Resize<string>(ref UtilityTransformationStructureArray[i].ActionFunctionSegmentName, j + 1);
                    UtilityTransformationStructureArray[i].ActionFunctionSegmentName[j] = item1;
                    j++;
                }

                j = 0;
                foreach (string item1 in item.ActionFunctionSegmentPosibility)
                {
                    Array.Resize<string>(ref UtilityTransformationStructureArray[i].ActionFunctionSegmentPosibility, j + 1);
                    UtilityTransformationStructureArray[i].ActionFunctionSegmentPosibility[j] = item1;
                    j++;
                }

                i++;
            }


            // Writes go through item's array references, so they land in the arrays held by
            // UtilityTransformationStructureArray even though foreach yields each element as a
            // copy.
            int val_uta = 0;
            int K = 0;
            i = 0;
            foreach (UtilityTransformationStructure item in UtilityTransformationStructureArray)
            {
                System.Windows.Forms.Application.DoEvents();
                j = 0;
                K = 0;
                val_uta = 0;
                tempString1 = string.Empty;
                // BigK is the exclusive end of the current criterion's block in the flat list. It
                // starts at segments[0] - 1 and grows by segments[c] - 1 for each new criterion.
                // With 4 and 3 segments, block 0 covers entries 0..2 (BigK 3) and block 1 covers
                // entries 3..4 (BigK 5).
                int BigK = MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[val_uta] - 1;
                foreach (string item1 in item.ActionFunctionSegmentName)
                {
                    // Advances to the criterion whose u prefix this entry has, skipping any
                    // criterion that has no entries. The first entry must start with u1, since K
                    // is 0 there and K - 1 would be out of range.
                    while (!item1.StartsWith(string.Format("u{0}", val_uta + 1)))
                    {
                        // The previous criterion's last entry was a one-term sum; putting back its
                        // original text drops the float rounding and formatting that the sum
                        // applied.
                        item.ActionFunctionSegmentPosibility[K - 1] = UtilityStructureArray[i].ActionFunctionSegmentPosibility[K - 1];
                        j = 0;
                        val_uta++;
                        BigK = BigK + MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[val_uta] - 1;
                    }

                    // The list's final entry is left as it is; its tail sum would be itself alone.
                    if (K < item.ActionFunctionSegmentPosibility.Length - 1)
                    {
                        float temp = 0;
                        // Later entries still hold original values, so each sum covers untouched
                        // numbers. For example, 0.1, 0.3, 0.2 becomes 0.6, 0.5, 0.2.
                        for (int w = K; w < BigK; w++)
                        {
                            temp = temp + Convert.ToSingle(item.ActionFunctionSegmentPosibility[w]);
                        }
                        item.ActionFunctionSegmentPosibility[K] = Math.Round(temp, 3).ToString();
                    }

                    // j restarts at 0 for each criterion, giving w11, w12, … then w21, w22, ….
                    item.ActionFunctionSegmentName[K] = string.Format("w{0}{1}", val_uta + 1, j + 1);
                    tempString2 = item.ActionFunctionSegmentName[K];

                    j++;
                    K++;

                    tempString1 += string.Format("{0}  +  ", tempString2);
                }




                i++;
            }

            int ww = 0;
            foreach (UtilityTransformationStructure item in UtilityTransformationStructureArray)
            {

                string tempSign = string.Empty;
                string tempNumber = string.Empty;
                ww = 0;
                for (int op = 0; op < item.ActionFunctionSegmentName.Length; op++)
                {
                    tempNumber = item.ActionFunctionSegmentPosibility[op];
                    if (Math.Abs(Convert.ToSingle(tempNumber)) != 0)
                    {
                        if (tempNumber.StartsWith("-") == true)
                        {
                            tempSign = "-";
                            tempNumber = tempNumber.Remove(0, 1);
                        }
                        else
                            tempSign = "+";


                        ww++;
                    }
                }
            }

        }



        /// <summary>
        /// Turns each action's per-criterion segment strings into two parallel arrays:
        /// ActionFinalStructureWithUtilitiesArray keeps every segment as u&lt;criterion&gt;(name)
        /// with its probability, and UtilityStructureArray keeps all but the first segment of each
        /// criterion, which is the layout CreateTransformations expects.
        /// </summary>
        private void CreateUtilityFunctions()
        {
            FrmMain MainForm = (FrmMain)this.MdiParent;
            MainForm.StatusLabel.Text = "SYSTEM STATUS: CREATING UTILITY FUNCTIONS";
            System.Windows.Forms.Application.DoEvents();

            // Rebuilt from empty on each solve, so results never pile up across runs.
            UtilityStructureArray = new UtilityStructure[] { };
            ActionFinalStructureWithUtilitiesArray = new ActionFinalStructureWithUtilities[] { };
            UtilityFunction = new string[] { };
            int SegCounter = 0;
            int i = 0;
            string func = string.Empty;
            string wagis = string.Empty;


            // Each array grows by one per action, so index Length - 1 is always the current
            // action's record and all arrays stay in action order.
            foreach (ClassSolverVariables.ActionFinalStructure item in ActionFinalStructureArrayWithSegments)
            {
                System.Windows.Forms.Application.DoEvents();
                Array.Resize<UtilityStructure>(ref UtilityStructureArray, UtilityStructureArray.Length + 1);
                Array.Resize<ActionFinalStructureWithUtilities>(ref ActionFinalStructureWithUtilitiesArray, ActionFinalStructureWithUtilitiesArray.Length + 1);
                Array.Resize<string>(ref UtilityFunction, UtilityFunction.Length + 1);

                UtilityStructureArray[UtilityStructureArray.Length - 1].ActionName = string.Format("{0}", item.ActionName);
                UtilityStructureArray[UtilityStructureArray.Length - 1].ActionRank = item.ActionRank;
                UtilityStructureArray[UtilityStructureArray.Length - 1].ActionFunctionSegmentName = new string[] { };
                UtilityStructureArray[UtilityStructureArray.Length - 1].ActionFunctionSegmentPosibility = new string[] { };
                ActionFinalStructureWithUtilitiesArray[ActionFinalStructureWithUtilitiesArray.Length - 1].ActionName = string.Format("{0}", item.ActionName);
                ActionFinalStructureWithUtilitiesArray[ActionFinalStructureWithUtilitiesArray.Length - 1].ActionRank = item.ActionRank;
                ActionFinalStructureWithUtilitiesArray[ActionFinalStructureWithUtilitiesArray.Length - 1].ActionFunctionSegmentName = new string[] { };
                ActionFinalStructureWithUtilitiesArray[ActionFinalStructureWithUtilitiesArray.Length - 1].ActionFunctionSegmentPosibility = new string[] { };


                SegCounter = 0;
                func = string.Empty;
                wagis = string.Empty;
                foreach (string item1 in item.FinalSegmentProbabilityWithSegments)
                {
                    System.Windows.Forms.Application.DoEvents();
                   
                    SegmentName = new string[] { };
                    SegmentProbability = new string[] { };

                    string temp_string = item.FinalSegmentProbabilityWithSegments[SegCounter];

                    string temp_string1 = temp_string.Substring(0, 3);//[w=p
                    // Drops the first five characters and the last one: a 20-character entry keeps
                    // the 14 characters at positions 5..18.
                    string temp_string2 = temp_string.Substring(temp_string1.Length + 2, temp_string.Length - temp_string1.Length - 2 - 1);
                    temp_string = temp_string.Substring(temp_string1.Length + 2, temp_string.Length - temp_string1.Length - 2 - 1);

                    // SegCounter doubles as the criterion index, so the strings must come in the
                    // same order as CriterionNumberOfSegmentsSpecial.
                    int SegNumbCrit = MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[SegCounter];
                    SegmentName = new string[SegNumbCrit];
                    SegmentProbability = new string[SegNumbCrit];

                    for (int ij = 0; ij < SegNumbCrit; ij++)
                    {
                        // Piece ij of the ';' split is segment ij: the text before its first '}',
                        // minus its first character, is the name, and the text after it is the
                        // probability. With fewer pieces than SegNumbCrit the indexing throws and
                        // the solve ends in SolveProblem's catch block.
                        SegmentName[ij] = temp_string.Split(';')[ij].Split('}')[0].Remove(0, 1);
                        SegmentProbability[ij] = temp_string.Split(';')[ij].Split('}')[1];
                    }

                    int zero = 0;
                    int k = 0;
                    // Every segment, the first included, goes into the with-utilities record.
                    for (k = 0; k < SegmentProbability.Length; k++)
                    {
                        func = SegmentName[k];
                        wagis = SegmentProbability[k];
                        // Long names are shortened for display: a 25-character name keeps its
                        // first 20 characters followed by "...".
                        if (func.Length > 20) func = func.Substring(0, 20) + "...";
                        Array.Resize<string>(ref ActionFinalStructureWithUtilitiesArray[ActionFinalStructureWithUtilitiesArray.Length - 1].ActionFunctionSegmentName, ActionFinalStructureWithUtilitiesArray[ActionFinalStructureWithUtilitiesArray.Length - 1].ActionFunctionSegmentName.Length + 1);
                        Array.Resize<string>(ref ActionFinalStructureWithUtilitiesArray[ActionFinalStructureWithUtilitiesArray.Length - 1].ActionFunctionSegmentPosibility, ActionFinalStructureWithUtilitiesArray[ActionFinalStructureWithUtilitiesArray.Length - 1].ActionFunctionSegmentPosibility.Length + 1);

                        ActionFinalStructureWithUtilitiesArray[ActionFinalStructureWithUtilitiesArray.Length - 1].ActionFunctionSegmentName[ActionFinalStructureWithUtilitiesArray[ActionFinalStructureWithUtilitiesArray.Length - 1].ActionFunctionSegmentName.Length - 1] = string.Format("u{0}({1})", SegCounter + 1, func);
                        ActionFinalStructureWithUtilitiesArray[ActionFinalStructureWithUtilitiesArray.Length - 1].ActionFunctionSegmentPosibility[ActionFinalStructureWithUtilitiesArray[ActionFinalStructureWithUtilitiesArray.Length - 1].ActionFunctionSegmentPosibility.Length - 1] = string.Format("{0}", wagis);
                    }



                    // Starting at 1 leaves out each criterion's first segment, so a criterion with
                    // n segments adds n - 1 entries. With 3 and 4 segments an action gets 2 + 3 =
                    // 5 entries, which is what BigK in CreateTransformations counts on.
                    for (k = 1; k < SegmentProbability.Length; k++)
                    {
                        func = SegmentName[k];
                        wagis = SegmentProbability[k];
                        if (func.Length > 20) func = func.Substring(0, 20) + "...";

                        Array.Resize<string>(ref UtilityStructureArray[UtilityStructureArray.Length - 1].ActionFunctionSegmentName, UtilityStructureArray[UtilityStructureArray.Length - 1].ActionFunctionSegmentName.Length + 1);
                        Array.Resize<string>(ref UtilityStructureArray[UtilityStructureArray.Length - 1].ActionFunctionSegmentPosibility, UtilityStructureArray[UtilityStructureArray.Length - 1].ActionFunctionSegmentPosibility.Length + 1);

                        UtilityStructureArray[UtilityStructureArray.Length - 1].ActionFunctionSegmentPosibility[UtilityStructureArray[UtilityStructureArray.Length - 1].ActionFunctionSegmentPosibility.Length - 1] = string.Format("{0}", wagis);
                        UtilityStructureArray[UtilityStructureArray.Length - 1].ActionFunctionSegmentName[UtilityStructureArray[UtilityStructureArray.Length - 1].ActionFunctionSegmentName.Length - 1] = string.Format("u{0}({1})", SegCounter + 1, func);
                        if (wagis != "0") zero++;
                    }



                    SegCounter++;
                }

                i++;// = INDEX ims kathe energeias.
            }
        }
        #endregion

    }
}
