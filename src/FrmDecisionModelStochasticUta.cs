/*
 * Runs a multi-step solve from a child form and exports part of its results. SolveProblem reads
 * four thresholds from numeric controls and locks the UI through ChangeStateOfItems and
 * ChangeStateOfMenuItems. It then calls a fixed chain of build, solve and result steps, running
 * the three index steps only when DoPostSolve is set. CreateUtilityFunctions parses each action's
 * per-criterion segment strings into two parallel arrays, and CreateTransformations turns one of
 * them into running sums per criterion. Afterwards, differences between consecutive ranked actions
 * are written to a text file beside the executable and read straight back into glbstructs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using Microsoft.VisualBasic;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;


using System.Net.NetworkInformation;

using Microsoft.VisualBasic.Devices;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace StochasticUta
{
    public partial class FrmDecisionModelStochasticUta : System.Windows.Forms.Form
    {

        #region  Class Initialize / Destruction

        public FrmDecisionModelStochasticUta()
        {
            InitializeComponent();
        }

        #endregion

        #region Class Public Variables

        /// <summary>
        /// Owning main window, used by SolveProblem and the two state methods;
        /// CreateTransformations and CreateUtilityFunctions instead cast MdiParent into a local of
        /// the same name.
        /// </summary>
        public FrmMain MainForm;

        /// <summary>
        /// Indexed by criterion in the robustness export, so it needs at least one entry per
        /// criterion name.
        /// </summary>
        public double[] CriterionWeight;

        /// <summary>
        /// Reassigned for every criterion string parsed in CreateUtilityFunctions; it holds the
        /// probability parts of the current string.
        /// </summary>
        string[] SegmentProbability;

        /// <summary>
        /// Grown by one slot per action in CreateUtilityFunctions, in step with
        /// UtilityStructureArray.
        /// </summary>
        string[] UtilityFunction;

        /// <summary>
        /// Reassigned for every criterion string parsed in CreateUtilityFunctions; it holds the
        /// name parts of the current string, index-aligned with SegmentProbability.
        /// </summary>
        string[] SegmentName;

        public string[] sUtilities = new string[0];
        public string[] uUtilities = new string[0];
        public string[] uUtilitiesNormal = new string[0];
        public string[] wVariables = new string[0];

        System.IO.StreamReader lpStreamReader = null;

        #endregion

        #region Caption Procedures

        string[] CriterionName = new string[0];

        bool ContainsDot = false;

        bool ContainsDotKappa = false;

        /// <summary>
        /// Re-entry guard: set while the UI is locked and cleared in SolveProblem's finally block,
        /// so the DoEvents calls cannot start a second solve.
        /// </summary>
        public bool SolvingProblem = false;

        /// <summary>
        /// Default only; SolveProblem overwrites it from NumNearThreshold before solving.
        /// </summary>
        public float Kappavalue = 1.0f;

        /// <summary>
        /// Default only; SolveProblem overwrites it from NumDeltavalue before solving.
        /// </summary>
        public float Deltavalue = .02f;

        private double BigM = 1000000000;

        /// <summary>
        /// Default only; SolveProblem overwrites it from NumGlobalThreshold.
        /// </summary>
        public double GlobalPreferenceThreshold = 2;

        /// <summary>
        /// Default only; SolveProblem overwrites it from NumCriteriaThreshold.
        /// </summary>
        public double CriteriaPreferenceThreshold = 2;

        ListViewColumnSorter lvwColumnSorter;

        /// <summary>
        /// Decides whether SolveProblem runs the stability, Spearman and Kendall steps and whether
        /// ChangeStateOfMenuItems can enable the index and deviation commands.
        /// </summary>
        public bool DoPostSolve = false;

        public bool MaxUta = false;

        public bool MaxMinUta = false;

        public bool MaxW = false;

        public bool MaxMinW = false;

        public bool ManasNedoma = false;

        /// <summary>
        /// Mirrors the last state passed to ChangeStateOfMenuItems, so it becomes true only when a
        /// solve reaches its success path.
        /// </summary>
        public bool ProblemSolved = false;

        private ClassSimplexSolver sSolver;

        /// <summary>
        /// Input to CreateUtilityFunctions; each action's FinalSegmentProbabilityWithSegments holds
        /// one string per criterion, in criterion order.
        /// </summary>
        private ClassSolverVariables.ActionFinalStructure[] ActionFinalStructureArrayWithSegments;

        private ClassSolverVariables.UtilityFunctionSegmentStructure[] UtilityFunctionSegmentStructureArray;

        /// <summary>
        /// One entry per action, holding every segment of each criterion except the first;
        /// CreateTransformations copies and reshapes it.
        /// </summary>
        private UtilityStructure[] UtilityStructureArray;

        /// <summary>
        /// One entry per action with every segment of every criterion, named as "u" plus the
        /// criterion number and the segment name.
        /// </summary>
        public ActionFinalStructureWithUtilities[] ActionFinalStructureWithUtilitiesArray;

        /// <summary>
        /// Per-action copy of UtilityStructureArray whose probabilities become running sums named
        /// "w"; SolveProblem also counts its ranked entries for the export.
        /// </summary>
        private UtilityTransformationStructure[] UtilityTransformationStructureArray;

        private SimplexTableRows[] SimplexTableRowsArray;

        private string generalProcString = string.Empty;

        private string dirName = string.Empty;

        private ClassSolverVariables.UtilityFunctionStructure[] UtilityFunctionStructureArray = new ClassSolverVariables.UtilityFunctionStructure[0];

        double _Optimal_objective = 0;

        double[] _objective = new double[0];

        string[] _objective_names = new string[0];

        private double temp_objective;

        #endregion

        #region  Windows Form Designer

        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.Panel PanelMiddle_Sol;
        private System.Windows.Forms.GroupBox GroupBox18;
        public System.Windows.Forms.ListView ListReferenceActions;
        private System.Windows.Forms.ColumnHeader ColumnHeader28;
        private System.Windows.Forms.ColumnHeader ColumnHeader29;
        private System.Windows.Forms.GroupBox GroupBox17;
        public System.Windows.Forms.CheckBox CheckPredefined;
        public System.Windows.Forms.Label ButtonSolved;
        private System.Windows.Forms.Button ButtonReset;
        private System.Windows.Forms.Panel Panel14;
        public System.Windows.Forms.Button ButtonPrevious;
        private System.Windows.Forms.Panel Panel15;
        private System.Windows.Forms.Panel Panel12;
        private System.Windows.Forms.Button ButtonProfileOfThePreferenceModel;
        private System.Windows.Forms.Button ButtonIndexAnalysis;
        public System.Windows.Forms.Button ButtonSolve;
        public System.Windows.Forms.NumericUpDown NumDeltavalue;
        public System.Windows.Forms.Label Label1;
        public System.Windows.Forms.Label Label6;
        public System.Windows.Forms.NumericUpDown NumGlobalThreshold;
        public System.Windows.Forms.Label Label8;
        public System.Windows.Forms.Label Label9;
        public System.Windows.Forms.NumericUpDown NumNearThreshold;
        public System.Windows.Forms.NumericUpDown NumCriteriaThreshold;
        public System.Windows.Forms.Button ButtonNext;
        public System.Windows.Forms.Label LabelParticipants;
        public System.Windows.Forms.Button ButtonNextParticipant;
        public System.Windows.Forms.Button ButtonPrevParticipant;
        private System.Windows.Forms.GroupBox GroupBox1;
        public System.Windows.Forms.ListView ListReferenceActionsResults;
        public System.Windows.Forms.ColumnHeader columnHeader1;
        public System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;


        #endregion

        #region Calculate Procedures

        private void ButtonSolve_Click(object sender, System.EventArgs e)
        {
            SolveProblem();
        }

        public void SolveProblem()
        {
            // Returns at once if a solve is already running, for example when a click arrives
            // during one of the DoEvents calls below.
            if (SolvingProblem == true)
                return;

            try
            {
                if (SolvingProblem == false)
                {
                    // Locking first sets SolvingProblem and disables the solve button before any
                    // long step begins.
                    ChangeStateOfItems(false);

                    ChangeStateOfMenuItems(false);

                    // Lets the disabled controls and progress bar repaint before the work starts.
                    System.Windows.Forms.Application.DoEvents();

                    // Thresholds are read from the controls on every solve, so the fields' initial
                    // values only matter before the first one.
                    CriteriaPreferenceThreshold = Convert.ToDouble(NumCriteriaThreshold.Value);

                    Deltavalue = Convert.ToSingle(NumDeltavalue.Value);

                    GlobalPreferenceThreshold = Convert.ToDouble(NumGlobalThreshold.Value);

                    Kappavalue = Convert.ToSingle(NumNearThreshold.Value);

                    // Copies the same four values into the algorithm selection form so both forms
                    // show the settings that were used.
                    ClassForms.AlgorithmSelectionForm.NumCriteriaThreshold.Value = NumCriteriaThreshold.Value;

                    ClassForms.AlgorithmSelectionForm.NumDeltavalue.Value = NumDeltavalue.Value;

                    ClassForms.AlgorithmSelectionForm.NumGlobalThreshold.Value = NumGlobalThreshold.Value;

                    ClassForms.AlgorithmSelectionForm.NumNearThreshold.Value = NumNearThreshold.Value;

                    // Hides the result forms before their data is rebuilt by the steps below.
                    ClassForms.UtilitiesOfTheActionsForm.Hide();

                    ClassForms.MarginalUtilityFunctionForm.Hide();

                    ButtonSolved.Visible = true;

                    ButtonSolved.Text = "PROCESSING ...";

                    ClassVariables.StartDateTime = DateTime.Now;

                    //Post Optimal

                    MainForm.StatusPostOptAnalysis.Text = "POST OPTIMAL ANALYSIS: NONE";

                    // CreateUtilityFunctions reads ActionFinalStructureArrayWithSegments, and
                    // CreateTransformations reads the UtilityStructureArray built by
                    // CreateUtilityFunctions, so these calls must keep this order.
                    FixActionFinalStructureArray();

                    System.Windows.Forms.Application.DoEvents();

                    CreateUtilityFunctions();

                    System.Windows.Forms.Application.DoEvents();

                    CreateTransformations();

                    System.Windows.Forms.Application.DoEvents();

                    SolveOptimal();

                    System.Windows.Forms.Application.DoEvents();
            
                    //Post Optimal

                    PostSolve();

                    System.Windows.Forms.Application.DoEvents();

                    FixResults();

                    System.Windows.Forms.Application.DoEvents();

                    FixWeightsOfTheCriteria();

                    System.Windows.Forms.Application.DoEvents();

                    FixUtilitiesOfTheActions();

                    System.Windows.Forms.Application.DoEvents();

                    FixWeightsOfTheCriteriaChartForm();

                    System.Windows.Forms.Application.DoEvents();

                    FixMarginalUtilityFunctionForm();

                    System.Windows.Forms.Application.DoEvents();

                    // The index steps run only when post-solve analysis is enabled, which matches
                    // the menu gating in ChangeStateOfMenuItems.
                    if (DoPostSolve == true)
                    {
                        FixStabilityIndex();

                        System.Windows.Forms.Application.DoEvents();

                        FixSpearmanIndex();

                        System.Windows.Forms.Application.DoEvents();

                        FixKendallIndex();

                        System.Windows.Forms.Application.DoEvents();
                    }

                    // The export below reads DataComparisonForm's chart and selectors, so it runs
                    // after this step.
                    FixDataComparison();

                    System.Windows.Forms.Application.DoEvents();

                    FixVarianceActionGraphForm();

                    System.Windows.Forms.Application.DoEvents();

                    FixProfileOfThePreferenceModel();

                    System.Windows.Forms.Application.DoEvents();

                    FixNumberedValues();

                    System.Windows.Forms.Application.DoEvents();

                    // Export folder: the directory of the executing assembly, taken from its
                    // CodeBase URI.
                    string fileName = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);

                    // GetDirectoryName on a CodeBase URI leaves the six-character "file:\" prefix,
                    // which is dropped here to get a plain path.
                    fileName = fileName.Remove(0, 6);

                    // Counts the actions that have a rank, skipping entries whose ActionRank is
                    // the string "null"; these are the rows the export compares.
                    int NoOfRows = 0;

                    for (int i = 0; i < UtilityTransformationStructureArray.Length; i++)
                    {
                        string ActionRank = UtilityTransformationStructureArray[i].ActionRank;

                        if (ActionRank != "null")
                            NoOfRows++;
                    }

                    // File layout: title, row count, criterion count, the difference values, a
                    // date, two fixed text lines, then one line per criterion name. The reader
                    // below depends on exactly this order.
                    using (System.IO.StreamWriter file = System.IO.File.CreateText(fileName + "\\FileRobustness"))
                    {

                        file.WriteLine("Robustness Analysis");

                        file.WriteLine(NoOfRows);

                        file.WriteLine(MainForm.VariablesClass.CriterionName.Length);

                        // Writes, for each pair of consecutive rows, one difference per criterion.
                        // For example, 4 rows and 3 criteria give 3 × 3 = 9 value lines. With
                        // fewer than two rows, no values are written.
                        for (int i = 0; i < NoOfRows - 1; i++)
                        {
                            for (int j = 0; j < MainForm.VariablesClass.CriterionName.Length; j++)
                            {
                                // The value is read from the chart after the selector changes, so
                                // it depends on that selection refreshing ChartMarginal; Points[j]
                                // is criterion j and YValues[0] its marginal value.
                                ClassForms.DataComparisonForm.CheckAct1Marg.SelectedIndex = i;

                                double[] Decimals = ClassForms.DataComparisonForm.ChartMarginal.Series[0].Points[j].YValues;
                                
                                double x1, x2 = 0, x3 = 0;

                                // Dividing by the criterion weight turns the weighted marginal
                                // back into an unweighted one. For example, 0.12 with weight 0.4
                                // gives 0.3. A zero weight gives 0.
                                x1 = CriterionWeight[j] != 0 ? Decimals[0] / CriterionWeight[j] : 0;

                                ClassForms.DataComparisonForm.CheckAct1Marg.SelectedIndex = i + 1;

                                Decimals = ClassForms.DataComparisonForm.ChartMarginal.Series[0].Points[j].YValues;

                                x2 = CriterionWeight[j] != 0 ? Decimals[0] / CriterionWeight[j] : 0;

                                // Difference of row i+1 minus row i. For example, unweighted
                                // marginals 0.3 and 0.5 give 0.2.
                                x3 = x2 - x1;

                                file.WriteLine(x3);
                            }
                        }

                        // Puts both comparison selectors back on their first entry after the loop
                        // has moved them.
                        ClassForms.DataComparisonForm.CheckAct1Marg.SelectedIndex = 0;

                        ClassForms.DataComparisonForm.CheckAct2Marg.SelectedIndex = 0;

                        // Fills the date slot read back as dateupdated.
                        file.WriteLine(DateTime.Now.ToLongDateString());

                        // Fixed text for the slot read back as authorsname.
                        file.WriteLine("Alex Sample");

                        // Fixed text for the slot read back as descript.
                        file.WriteLine("Talos Project");

                        for (int j = 0; j < MainForm.VariablesClass.CriterionName.Length; j++)
                        {
                            file.WriteLine(MainForm.VariablesClass.CriterionName[j]);
                        }

                        file.Close();
                    }

                    // Keeps the export path in glbstructs so later steps can find the file.
                    glbstructs.fileuta = fileName + "\\FileRobustness";

                    string filename1 = glbstructs.fileuta;

                    using (System.IO.StreamReader inpstream1 = System.IO.File.OpenText(filename1))
                    {
                        glbstructs.titleofcase = inpstream1.ReadLine();

                        // One less than the written row count, which equals the number of
                        // difference blocks written. Four rows give three blocks of criterion
                        // values. A count outside the Int16 range throws, and the catch below
                        // reports it.
                        glbstructs.noofalts = Convert.ToInt16(inpstream1.ReadLine()) - 1;

                        glbstructs.ncriti = Convert.ToInt16(inpstream1.ReadLine());

                        for (int i = 0; i < glbstructs.noofalts; i++)
                        {
                            for (int j = 0; j < glbstructs.ncriti; j++)
                            {
                                // matrixv is filled as [row pair, criterion] in the same nested
                                // order the writer used.
                                glbstructs.matrixv[i, j] = Convert.ToDouble(inpstream1.ReadLine());
                            }

                        }
                        glbstructs.dateupdated = inpstream1.ReadLine();

                        glbstructs.authorsname = inpstream1.ReadLine();

                        glbstructs.descript = inpstream1.ReadLine();

                        for (int i = 0; i < glbstructs.ncriti; i++)
                        {
                            glbstructs.criterianame[i] = inpstream1.ReadLine();
                        }

                        inpstream1.Close();
                    }

                    // Re-enables the result commands only on this success path; after an exception
                    // they stay disabled from the earlier call with false.
                    ChangeStateOfMenuItems(true);

                    // Hour and minute are zero-padded, so 9:05 shows as "09:05".
                    ButtonSolved.Text = "NEW SOLUTION HAS BEEN FOUND AT " + string.Format("{0:00}", DateTime.Now.Hour) + ":" + string.Format("{0:00}", DateTime.Now.Minute);

                    // notify.wav is shipped beside the exe, whatever the working directory.
                    System.Media.SoundPlayer soundPlayer = new System.Media.SoundPlayer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "notify.wav"));
                    soundPlayer.Play();
                }
            }
            catch (Exception ex)
            {
                // Reports the failure in the status label and a message box; the finally block
                // still unlocks the UI.
                ButtonSolved.Text = "EXCEPTION: " + ex.Message;

                ClassText.SetText(MainForm.StatusLabel, "SYSTEM STATUS: ERROR IN SOLVING PROCESS");

                MessageBox.Show(this, "EXCEPTION: " + ex.Message, "TALOS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on success and on failure, clearing SolvingProblem so another solve can
                // start.
                ChangeStateOfItems(true);

                ClassText.SetText(MainForm.StatusLabel, "SYSTEM STATUS: IDLE ...");

                System.Windows.Forms.Application.DoEvents();
            }

        }

        /// <summary>
        /// Locks the UI with false and unlocks it with true: with false it shows the progress bar,
        /// sets SolvingProblem and disables file commands and the solve button.
        /// </summary>
        public void ChangeStateOfItems(bool state)
        {
            // Progress bar and SolvingProblem take the inverse of state, so they are on only while
            // locked.
            MainForm.StatusProgressBar.Visible = !state;

            SolvingProblem = !state;

            MainForm.StatuslProjectTitle.Enabled = state;
           
            // The status label works inversely to the other items, so it stays enabled while a
            // solve runs and shows progress text.
            MainForm.StatusLabel.Enabled = !state;

            MainForm.StatusPostOptAnalysis.Enabled = state;

            MainForm.StatusCpuRamUsage.Enabled = state;

            MainForm.MenuNewProject.Enabled = state;

            MainForm.ToolNewProject.Enabled = state;
            
            MainForm.MenuOpen.Enabled = state;

            MainForm.ToolOpen.Enabled = state;

            MainForm.MenuClose.Enabled = state;

            ButtonSolve.Enabled = state;

            CheckPredefined.Enabled = state;

            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Enables or disables every command that shows solve results, and records the outcome in
        /// ProblemSolved.
        /// </summary>
        public void ChangeStateOfMenuItems(bool state)
        {
            MainForm.MenuSaveResults.Enabled = state;

            MainForm.MenuRes.Enabled = state;

            MainForm.ToolResultsForm.Enabled = state;

            MainForm.MenuCrWeights.Enabled = state;

            MainForm.ToolCrWeights.Enabled = state;

            MainForm.MenuUtilities.Enabled = state;

            MainForm.ToolUtilities.Enabled = state;

            MainForm.MenuValuesOfTheActions.Enabled = state;

            MainForm.ToolUtaRank.Enabled = state;

            ButtonProfileOfThePreferenceModel.Enabled = state;

            MainForm.MenuDataComparison.Enabled = state;

            MainForm.ToolDataComparison.Enabled = state;

            MainForm.MenuRobustness.Enabled = state;

            MainForm.ToolRobustness.Enabled = state;

            // Index analysis and deviation commands can be enabled only when post-solve analysis
            // ran; otherwise they are forced off whatever state is passed.
            if (DoPostSolve == true)
            {
                ButtonIndexAnalysis.Enabled = state;

                MainForm.MenuDeviation.Enabled = state;

                MainForm.ToolVariance.Enabled = state;
            }
            else
            {
                ButtonIndexAnalysis.Enabled = false;

                MainForm.MenuDeviation.Enabled = false;

                MainForm.ToolVariance.Enabled = false;
            }
            ProblemSolved = state;

            ButtonSolved.Visible = state;

            // Both index forms are hidden on every call, both when a solve starts and when it
            // ends.
            ClassForms.IndexAnalysisForm.Hide();

            ClassForms.VarianceActionGraphForm.Hide();

        }


        private void CreateTransformations()
        {
            // Needs this form to be shown as an MDI child of FrmMain; otherwise the cast gives
            // null and the next line throws.
            FrmMain MainForm = (FrmMain)this.MdiParent;

            MainForm.StatusLabel.Text = "SYSTEM STATUS: CREATING TRANSFORMATIONS";

            System.Windows.Forms.Application.DoEvents();

            // One transformation entry per UtilityStructureArray entry, kept at the same index.
            UtilityTransformationStructureArray = new UtilityTransformationStructure[UtilityStructureArray.Length];

            int index = 0;

            int index2 = 0;

            string FinalSegmentPosibilityString = string.Empty;

            string FinalSegmentPosibility_String_ = string.Empty;
            
            foreach (UtilityStructure item in UtilityStructureArray)
            {
                System.Windows.Forms.Application.DoEvents();

                // The names and probabilities are copied element by element into new arrays, so
                // later edits do not touch UtilityStructureArray. The restore step below reads the
                // untouched originals from it.
                UtilityTransformationStructureArray[index].ActionName = item.ActionName;

                UtilityTransformationStructureArray[index].ActionRank = item.ActionRank;

                UtilityTransformationStructureArray[index].ActionFunctionSegmentName = new string[0];

                UtilityTransformationStructureArray[index].ActionFunctionSegmentPosibility = new string[0];

                index2 = 0;

                foreach (string FunctionSegmentName in item.ActionFunctionSegmentName)
                {
                    Array.Resize(ref UtilityTransformationStructureArray[index].ActionFunctionSegmentName, index2 + 1);

                    UtilityTransformationStructureArray[index].ActionFunctionSegmentName[index2] = FunctionSegmentName;

                    index2 += 1;
                }

                index2 = 0;

                foreach (string FunctionSegmentPosibility in item.ActionFunctionSegmentPosibility)
                {
                    Array.Resize(ref UtilityTransformationStructureArray[index].ActionFunctionSegmentPosibility, index2 + 1);

                    UtilityTransformationStructureArray[index].ActionFunctionSegmentPosibility[index2] = FunctionSegmentPosibility;

                    index2 += 1;
                }
                
                index += 1;
            }
            
            //ACCUMULATIVE NORMALIZED (MARGINAL RATES OF THE FUNCTION SEGMENTS) CALCULATIONS

            int CriterionCounter = 0;

            int u = 0;

            int i = 0;

            index = 0;

            foreach (UtilityTransformationStructure item in UtilityTransformationStructureArray)
            {
                System.Windows.Forms.Application.DoEvents();

                i = 0;

                u = 0;

                CriterionCounter = 0;

                FinalSegmentPosibilityString = string.Empty;

                // Each criterion contributes its segment count minus one entries, because
                // CreateUtilityFunctions skips its first segment. The endpoint is the exclusive
                // end index of the current criterion's entries.
                int endpoint = MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionCounter] - 1;

                foreach (string ActionFunctionSegmentName in item.ActionFunctionSegmentName)
                {
                    while (true)
                    {
                        // Stays on the current criterion while the names carry its "u" number; any
                        // other name advances the criterion in the else branch and is tested
                        // again.
                        if (ActionFunctionSegmentName.StartsWith(string.Format("u{0}", CriterionCounter + 1)) == true)
                        {
                            // Every entry except the last overall becomes the sum from itself to
                            // the end of its criterion. For example, "0.2","0.3","0.1" become 0.6,
                            // 0.4 and 0.1.
                            if (i < item.ActionFunctionSegmentPosibility.Length - 1)
                            {
                                float TempFinalPosibility = 0;

                                for (int TempEndpoint = i; TempEndpoint < endpoint; TempEndpoint++)
                                    TempFinalPosibility += Convert.ToSingle(item.ActionFunctionSegmentPosibility[TempEndpoint]);
                              
                                // The running sum is rounded to three decimals and stored back as
                                // a string in the same slot.
                                item.ActionFunctionSegmentPosibility[i] = Math.Round(TempFinalPosibility, 3).ToString();
                            }

                            // Renames the entry to "w" + criterion number + position within the
                            // criterion, such as w12 for the second entry of criterion 1.
                            item.ActionFunctionSegmentName[i] = string.Format("w{0}{1}", CriterionCounter + 1, u + 1);

                            FinalSegmentPosibility_String_ = item.ActionFunctionSegmentName[i];

                            u += 1;

                            i += 1;

                            break;
                        }
                        else
                        {
                            // When a criterion ends, its last entry is reset to the original
                            // unrounded string, since a sum over one element equals that element.
                            item.ActionFunctionSegmentPosibility[i - 1] = UtilityStructureArray[index].ActionFunctionSegmentPosibility[i - 1];

                            u = 0; //We are passing to the next criterion

                            CriterionCounter += 1;

                            // Extends the exclusive end by the next criterion's entry count. For
                            // example, 4 then 3 segments give endpoints 3 and 5.
                            endpoint = endpoint + (MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionCounter] - 1);
                        }

                    }

                    FinalSegmentPosibilityString += string.Format("{0}  +  ", FinalSegmentPosibility_String_);

                }

                index += 1;
            }
           
            int count;

            count = 0;

            foreach (UtilityTransformationStructure item in UtilityTransformationStructureArray)
            {
                string TransformedSegmentPosibilityString = string.Empty;

                string TransformedSegmentPosibility_String = string.Empty;

                count = 0;

                index2 = 0;

                foreach (string ActionFunctionSegmentPosibility in item.ActionFunctionSegmentName)
                {
                    TransformedSegmentPosibility_String = item.ActionFunctionSegmentPosibility[index2];

                    if (Math.Abs(Convert.ToSingle(TransformedSegmentPosibility_String)) != 0)
                    {
                        if (TransformedSegmentPosibility_String.StartsWith("-") == true)
                        {
                            TransformedSegmentPosibilityString = "-";

                            TransformedSegmentPosibility_String = TransformedSegmentPosibility_String.Remove(0, 1);
                        }
                        else
                            TransformedSegmentPosibilityString = "+";

                        count += 1;
                    }

                    index2 += 1;
                }
            }
        }

        private void CreateUtilityFunctions()
        {
            // Same MDI-parent precondition as CreateTransformations.
            FrmMain MainForm = (FrmMain)this.MdiParent;

            MainForm.StatusLabel.Text = "SYSTEM STATUS: CREATING UTILITY FUNCTIONS";

            System.Windows.Forms.Application.DoEvents();

            // All three arrays start empty and grow by one per action below, so index k in each
            // refers to the same action.
            UtilityStructureArray = new UtilityStructure[0];

            ActionFinalStructureWithUtilitiesArray = new ActionFinalStructureWithUtilities[0];

            UtilityFunction = new string[0];

            int index = 0;

            int index2 = 0;

            string TempString = string.Empty;

            string SegmentPosibilityString = string.Empty;
            
            foreach (ClassSolverVariables.ActionFinalStructure item in ActionFinalStructureArrayWithSegments)
            {
                System.Windows.Forms.Application.DoEvents();

                Array.Resize(ref UtilityStructureArray, UtilityStructureArray.Length + 1);

                Array.Resize(ref ActionFinalStructureWithUtilitiesArray, ActionFinalStructureWithUtilitiesArray.Length + 1);

                Array.Resize(ref UtilityFunction, UtilityFunction.Length + 1);

                UtilityStructureArray[UtilityStructureArray.Length - 1].ActionName = string.Format("{0}", item.ActionName);

                UtilityStructureArray[UtilityStructureArray.Length - 1].ActionRank = item.ActionRank;

                UtilityStructureArray[UtilityStructureArray.Length - 1].ActionFunctionSegmentName = new string[0];

                UtilityStructureArray[UtilityStructureArray.Length - 1].ActionFunctionSegmentPosibility = new string[0];

                ActionFinalStructureWithUtilitiesArray[ActionFinalStructureWithUtilitiesArray.Length - 1].ActionName = string.Format("{0}", item.ActionName);

                ActionFinalStructureWithUtilitiesArray[ActionFinalStructureWithUtilitiesArray.Length - 1].ActionRank = item.ActionRank;

                ActionFinalStructureWithUtilitiesArray[ActionFinalStructureWithUtilitiesArray.Length - 1].ActionFunctionSegmentName = new string[0];

                ActionFinalStructureWithUtilitiesArray[ActionFinalStructureWithUtilitiesArray.Length - 1].ActionFunctionSegmentPosibility = new string[0];

                index2 = 0;

                TempString = string.Empty;

                SegmentPosibilityString = string.Empty;

                foreach (string finalProbSegmentWithSegments in item.FinalSegmentProbabilityWithSegments)
                {
                    System.Windows.Forms.Application.DoEvents();

                    SegmentName = new string[0];

                    SegmentProbability = new string[0];

                    // Each criterion string is cut to its body by dropping the first five
                    // characters and the last one. It needs at least six characters, or Substring
                    // throws.
                    string Temp = item.FinalSegmentProbabilityWithSegments[index2];
                    string Temp1 = Temp.Substring(0, 3);
                    string Temp2 = Temp.Substring(Temp1.Length + 2, Temp.Length - Temp1.Length - 2 - 1);
                    Temp = Temp.Substring(Temp1.Length + 2, Temp.Length - Temp1.Length - 2 - 1);

                    //Get All the Segments of this One

                    int u = MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[index2];

                    SegmentName = new string[u];

                    SegmentProbability = new string[u];

                    // Body parts are separated by ';' and each part has a name and a probability
                    // split at '}'. For example, "{a}0.25;{b}0.75" gives names "a" and "b" and
                    // probabilities "0.25" and "0.75". Fewer parts than the segment count makes
                    // the indexing throw.
                    for (int i = 0; i < u; i++)
                    {
                        SegmentName[i] = Temp.Split(';')[i].Split('}')[0].Remove(0, 1);

                        SegmentProbability[i] = Temp.Split(';')[i].Split('}')[1];
                    }
           
                    int CriterionCount = 0;

                    // Adds every segment of this criterion to the full per-action list.
                    for (int i = 0; i < SegmentProbability.Length; i++)
                    {
                            TempString = SegmentName[i];
                            SegmentPosibilityString = SegmentProbability[i];

                            // Names longer than 20 characters are cut to 20 and followed by "...",
                            // so a 25-character name becomes 23 characters.
                            if (TempString.Length > 20)
                                TempString = TempString.Substring(0, 20) + "...";

                            Array.Resize(ref ActionFinalStructureWithUtilitiesArray[ActionFinalStructureWithUtilitiesArray.Length - 1].ActionFunctionSegmentName, ActionFinalStructureWithUtilitiesArray[ActionFinalStructureWithUtilitiesArray.Length - 1].ActionFunctionSegmentName.Length + 1);

                            Array.Resize(ref ActionFinalStructureWithUtilitiesArray[ActionFinalStructureWithUtilitiesArray.Length - 1].ActionFunctionSegmentPosibility, ActionFinalStructureWithUtilitiesArray[ActionFinalStructureWithUtilitiesArray.Length - 1].ActionFunctionSegmentPosibility.Length + 1);

                            ActionFinalStructureWithUtilitiesArray[ActionFinalStructureWithUtilitiesArray.Length - 1].ActionFunctionSegmentName[ActionFinalStructureWithUtilitiesArray[ActionFinalStructureWithUtilitiesArray.Length - 1].ActionFunctionSegmentName.Length - 1] = string.Format("u{0}({1})", index2 + 1, TempString);

                            ActionFinalStructureWithUtilitiesArray[ActionFinalStructureWithUtilitiesArray.Length - 1].ActionFunctionSegmentPosibility[ActionFinalStructureWithUtilitiesArray[ActionFinalStructureWithUtilitiesArray.Length - 1].ActionFunctionSegmentPosibility.Length - 1] = string.Format("{0}", SegmentPosibilityString);
                    }

                    // Starts at 1, so this criterion's first segment is left out of
                    // UtilityStructureArray. That gives the segments-minus-one count that
                    // CreateTransformations uses for its endpoints.
                    for (int i = 1; i < SegmentProbability.Length; i++)
                    {
                            TempString = SegmentName[i];

                            SegmentPosibilityString = SegmentProbability[i];

                            if (TempString.Length > 20)
                                TempString = TempString.Substring(0, 20) + "...";

                            Array.Resize(ref UtilityStructureArray[UtilityStructureArray.Length - 1].ActionFunctionSegmentName, UtilityStructureArray[UtilityStructureArray.Length - 1].ActionFunctionSegmentName.Length + 1);

                            Array.Resize(ref UtilityStructureArray[UtilityStructureArray.Length - 1].ActionFunctionSegmentPosibility, UtilityStructureArray[UtilityStructureArray.Length - 1].ActionFunctionSegmentPosibility.Length + 1);

                            UtilityStructureArray[UtilityStructureArray.Length - 1].ActionFunctionSegmentPosibility[UtilityStructureArray[UtilityStructureArray.Length - 1].ActionFunctionSegmentPosibility.Length - 1] = string.Format("{0}", SegmentPosibilityString);

                            UtilityStructureArray[UtilityStructureArray.Length - 1].ActionFunctionSegmentName[UtilityStructureArray[UtilityStructureArray.Length - 1].ActionFunctionSegmentName.Length - 1] = string.Format("u{0}({1})", index2 + 1, TempString);

                            if (SegmentPosibilityString != "0")
                                CriterionCount += 1;
                    }

                    // index2 is both the position in FinalSegmentProbabilityWithSegments and the
                    // zero-based criterion number used in the "u" names.
                    index2 += 1;
                }

                index += 1;
            }
        }

        #endregion
    }
}
