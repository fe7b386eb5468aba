/*
 * Acts as the program's MDI main window and holds project state that other windows read and set:
 * solver variables, criterion thresholds, the participant count and per-step participant counters.
 * The constructor builds the menus, tool strip and status bar, then passes this window to
 * ClassForms.CreateForms. Most Results menu items and their matching tool-strip buttons share one
 * handler, which shows a window kept by ClassForms and brings it to the front. The robustness and
 * help windows are made fresh on each click. The LP solver window is looked up among the MDI
 * children by name and reused. The options dialog copies settings to and from the shared algorithm
 * selection window.
 */
using System;
using System.Windows.Forms;

namespace StochasticUta
{
    /// <summary>
    /// The MDI main window: it owns the project's data, the participant counters, the menus, the
    /// tool bar and the status bar that every step window reads and sets.
    /// </summary>
    public class FrmMain : Form
    {
        #region Variables

        /// <summary>
        /// Created with the window, so it is never null when another window first reads it; the
        /// temporary copy is a separate instance.
        /// </summary>
        public ClassSolverVariables VariablesClass = new ClassSolverVariables();
        public ClassSolverVariables TempVariablesClass = new ClassSolverVariables();

        /// <summary>
        /// One threshold per criterion; its length is the number of criteria.
        /// </summary>
        public float[] CriteriaThreshold = new float[0];

        /// <summary>
        /// Starts at one; it sizes the per-participant ranking storage and the "1/N" label when the
        /// ranking step is reset.
        /// </summary>
        public int NumberOfParticipants = 1;

        /// <summary>
        /// Participant counters of each step, 1-based.
        /// </summary>
        public int CurrentParticipant = 1;
        public int CurrentParticipantStochasticUTARanking = 1;
        public int CurrentParticipantStochasticUTADecisionModel = 1;
        public int CurrentParticipantUtaGmsRanking = 1;
        public int CurrentParticipantUtaGmsDecisionModel = 1;
        public int CurrentParticipantExtremeRanking = 1;
        public int CurrentDataComparison = 1;

        public bool SolveSmaa = false;

        /// <summary>
        /// Stays null unless designer components are added, which is why Dispose checks it before
        /// disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.MenuStrip MainMenu;
        public System.Windows.Forms.ToolStripMenuItem MenuFile;
        public System.Windows.Forms.ToolStripMenuItem MenuNewProject;
        public System.Windows.Forms.ToolStripMenuItem MenuOpen;
        public System.Windows.Forms.ToolStripMenuItem MenuSave;
        public System.Windows.Forms.ToolStripMenuItem MenuSaveResults;
        public System.Windows.Forms.ToolStripMenuItem MenuClose;
        public System.Windows.Forms.ToolStripMenuItem MenuView;
        public System.Windows.Forms.ToolStripMenuItem MenuRes;
        public System.Windows.Forms.ToolStripMenuItem MenuCrWeights;
        public System.Windows.Forms.ToolStripMenuItem MenuValuesOfTheActions;
        public System.Windows.Forms.ToolStripMenuItem MenuUtilities;
        public System.Windows.Forms.ToolStripMenuItem MenuDeviation;
        public System.Windows.Forms.ToolStripMenuItem MenuDataComparison;
        public System.Windows.Forms.ToolStripMenuItem MenuRobustness;
        public System.Windows.Forms.ToolStripMenuItem MenuMulticriteriaTable;
        public System.Windows.Forms.ToolStripMenuItem MenuTools;
        public System.Windows.Forms.ToolStripMenuItem MenuSolverForLp;
        public System.Windows.Forms.ToolStripMenuItem MenuOptions;
        public System.Windows.Forms.ToolStripMenuItem MenuHelp;
        public System.Windows.Forms.ToolStripMenuItem MenuHelpContents;
        public System.Windows.Forms.ToolStrip MainToolStrip;
        public System.Windows.Forms.ToolStripButton ToolNewProject;
        public System.Windows.Forms.ToolStripButton ToolOpen;
        public System.Windows.Forms.ToolStripButton ToolSave;
        public System.Windows.Forms.ToolStripButton ToolResultsForm;
        public System.Windows.Forms.ToolStripButton ToolCrWeights;
        public System.Windows.Forms.ToolStripButton ToolUtaRank;
        public System.Windows.Forms.ToolStripButton ToolUtilities;
        public System.Windows.Forms.ToolStripButton ToolVariance;
        public System.Windows.Forms.ToolStripButton ToolDataComparison;
        public System.Windows.Forms.ToolStripButton ToolRobustness;
        public System.Windows.Forms.ToolStripButton ToolMulticriteriaTable;
        public System.Windows.Forms.StatusStrip MainStatusStrip;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabel;
        public System.Windows.Forms.ToolStripStatusLabel StatuslProjectTitle;
        public System.Windows.Forms.ToolStripStatusLabel StatusPostOptAnalysis;
        public System.Windows.Forms.ToolStripStatusLabel StatusCpuRamUsage;
        /// <summary>
        /// Starts hidden and in marquee style, which animates without a value, so showing it
        /// signals work without reporting how far it has got.
        /// </summary>
        public System.Windows.Forms.ToolStripProgressBar StatusProgressBar;

        #endregion

        public FrmMain()
        {
            // Runs before CreateForms, so the menus and status bar already exist when ClassForms
            // receives this window.
            InitializeComponent();
            ClassForms.CreateForms(this);
        }

        #region Methods

        /// <summary>
        /// Puts the ranking step back to its start: first participant, empty lists and no ranking
        /// stored for any participant.
        /// </summary>
        public void InitializeRankingProcedureStochasticUtaForm()
        {
            CurrentParticipantStochasticUTARanking = 1;
            // Both lists are emptied before the storage is rebuilt, so no action from a previous
            // run stays listed.
            ClassForms.RankingProcedureStochasticUtaForm.ListActions.Items.Clear();
            ClassForms.RankingProcedureStochasticUtaForm.ListReferenceActions.Items.Clear();
            // Makes one slot per participant, each an ActionFinalStructure[] that starts as null;
            // with 3 participants there are 3 empty slots, and any earlier rankings are dropped.
            ClassForms.RankingProcedureStochasticUtaForm.ReferenceActionStructureArrayArray = Array.CreateInstance(typeof(ClassSolverVariables.ActionFinalStructure[]), NumberOfParticipants);
            // With 3 participants the label reads "1/3", matching the counter set back to 1 above.
            ClassForms.RankingProcedureStochasticUtaForm.LabelParticipants.Text = "1/" + NumberOfParticipants;
        }

        /// <summary>
        /// Shared by the New Project menu item and tool button; the criteria window is shown and
        /// then asked to reset the solver.
        /// </summary>
        private void MenuNewProject_Click(object sender, EventArgs e)
        {
            ClassForms.ListOfCriteriaForm.Show();
            ClassForms.ListOfCriteriaForm.ResetSolver();
        }

        /// <summary>
        /// Saves the active result window through its own save handler, which each result window
        /// has under the same name.
        /// </summary>
        private void MenuSaveResults_Click(object sender, EventArgs e)
        {
            // With no child window open there is nothing to save, so the click does nothing.
            if (ActiveMdiChild == null)
                return;
            // The lookup includes non-public instance methods because designer-wired click
            // handlers are usually private.
            var SaveHandler = ActiveMdiChild.GetType().GetMethod("ButtonSaveRanking_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
            // A child window without that method is skipped silently; the handler gets the menu's
            // own sender and arguments, not those of its own button.
            if (SaveHandler != null)
                SaveHandler.Invoke(ActiveMdiChild, new object[] { sender, e });
        }

        /// <summary>
        /// This and the following handlers show a window kept by ClassForms and raise it above the
        /// other MDI children; each also serves one tool-strip button.
        /// </summary>
        private void MenuRes_Click(object sender, EventArgs e)
        {
            ClassForms.ResultsForm.Show();
            ClassForms.ResultsForm.BringToFront();
        }

        private void MenuCrWeights_Click(object sender, EventArgs e)
        {
            ClassForms.WeightsOfTheCriteriaForm.Show();
            ClassForms.WeightsOfTheCriteriaForm.BringToFront();
        }

        private void MenuValuesOfTheActions_Click(object sender, EventArgs e)
        {
            ClassForms.UtilitiesOfTheActionsForm.Show();
            ClassForms.UtilitiesOfTheActionsForm.BringToFront();
        }

        private void MenuUtilities_Click(object sender, EventArgs e)
        {
            ClassForms.MarginalUtilityFunctionForm.Show();
            ClassForms.MarginalUtilityFunctionForm.BringToFront();
        }

        private void MenuDeviation_Click(object sender, EventArgs e)
        {
            ClassForms.VarianceActionGraphForm.Show();
            ClassForms.VarianceActionGraphForm.BringToFront();
        }

        private void MenuDataComparison_Click(object sender, EventArgs e)
        {
            ClassForms.DataComparisonForm.Show();
            ClassForms.DataComparisonForm.BringToFront();
        }

        /// <summary>
        /// Each of the robustness window's buttons closes it, so a new one is made each time.
        /// </summary>
        private void MenuRobustness_Click(object sender, EventArgs e)
        {
            // MdiParent is set before Show so the window opens inside this main window rather than
            // as a separate top-level window.
            new FrmRobustnessAnalysis { MdiParent = this }.Show();
        }

        private void MenuMulticriteriaTable_Click(object sender, EventArgs e)
        {
            ClassForms.MulticriteriaEvaluationTableForm.Show();
            ClassForms.MulticriteriaEvaluationTableForm.BringToFront();
        }

        /// <summary>
        /// The LP solver only hides when closed, so its one window is looked up by name among the
        /// MDI children, as ResetSolver does, and made the first time.
        /// </summary>
        private void MenuSolverForLp_Click(object sender, EventArgs e)
        {
            // Only open MDI children are searched, and the match is on the Name property, not the
            // type.
            foreach (Form frm in MdiChildren)
                if (frm.Name == "FrmSolverForLp")
                {
                    frm.Show();
                    frm.BringToFront();
                    return;
                }
            // Reached only when no child has that name, so at most one solver window is made
            // through this menu.
            new FrmSolverForLp { MdiParent = this }.Show();
        }

        /// <summary>
        /// The options dialog opens with the algorithm selection's options; Accept copies them
        /// back. The post-solve boxes go first, since checking one checks Maximum UTA.
        /// </summary>
        private void MenuOptions_Click(object sender, EventArgs e)
        {
            // The selection window is the shared instance, so accepted changes reach whatever
            // reads it later.
            FrmAlgorithmSelection AlgorithmSelection = ClassForms.AlgorithmSelectionForm;
            // A new panel each time, so it always starts from the current selection values copied
            // below.
            FrmOptionsPanel OptionsPanel = new FrmOptionsPanel();
            OptionsPanel.CheckPostSolve.Checked = AlgorithmSelection.CheckPostSolve.Checked;
            OptionsPanel.RadioMaxUta.Checked = AlgorithmSelection.CheckMaxUta.Checked;
            OptionsPanel.RadioMaxMinUta.Checked = AlgorithmSelection.CheckMaxMinUta.Checked;
            OptionsPanel.RadioMaxW.Checked = AlgorithmSelection.CheckMaxW.Checked;
            OptionsPanel.RadioMaxMinW.Checked = AlgorithmSelection.CheckMaxMinW.Checked;
            OptionsPanel.RadioManasNedoma.Checked = AlgorithmSelection.CheckManasNedoma.Checked;
            // NumericUpDown throws if a value lies outside its Minimum and Maximum, so both
            // windows' ranges must accept each other's values.
            OptionsPanel.NumGlobalThreshold.Value = AlgorithmSelection.NumGlobalThreshold.Value;
            OptionsPanel.NumCriteriaThreshold.Value = AlgorithmSelection.NumCriteriaThreshold.Value;
            OptionsPanel.NumNearThreshold.Value = AlgorithmSelection.NumNearThreshold.Value;
            OptionsPanel.NumDeltavalue.Value = AlgorithmSelection.NumDeltavalue.Value;

            // On Cancel or close nothing is copied back, and the selection keeps its previous
            // settings.
            if (OptionsPanel.ShowDialog() == DialogResult.OK)
            {
                AlgorithmSelection.CheckPostSolve.Checked = OptionsPanel.CheckPostSolve.Checked;
                AlgorithmSelection.CheckMaxUta.Checked = OptionsPanel.RadioMaxUta.Checked;
                AlgorithmSelection.CheckMaxMinUta.Checked = OptionsPanel.RadioMaxMinUta.Checked;
                AlgorithmSelection.CheckMaxW.Checked = OptionsPanel.RadioMaxW.Checked;
                AlgorithmSelection.CheckMaxMinW.Checked = OptionsPanel.RadioMaxMinW.Checked;
                AlgorithmSelection.CheckManasNedoma.Checked = OptionsPanel.RadioManasNedoma.Checked;
                AlgorithmSelection.NumGlobalThreshold.Value = OptionsPanel.NumGlobalThreshold.Value;
                AlgorithmSelection.NumCriteriaThreshold.Value = OptionsPanel.NumCriteriaThreshold.Value;
                AlgorithmSelection.NumNearThreshold.Value = OptionsPanel.NumNearThreshold.Value;
                AlgorithmSelection.NumDeltavalue.Value = OptionsPanel.NumDeltavalue.Value;
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is released here
            // on both paths.
            OptionsPanel.Dispose();
        }

        /// <summary>
        /// The help window closes for good, so a new one is made each time.
        /// </summary>
        private void MenuHelpContents_Click(object sender, EventArgs e)
        {
            new FrmHelpContents { MdiParent = this }.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the menu, tool strip and status strip; layout is suspended while items are added
        /// and resumed at the end. Most Results items and buttons start disabled. Controls are
        /// added status strip first and menu last, and this docking order puts the menu above the
        /// tool strip. IsMdiContainer must be true for the handlers that set MdiParent = this.
        /// </summary>
        private void InitializeComponent()
        {
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.MenuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuNewProject = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSaveResults = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuClose = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuView = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuRes = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCrWeights = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuValuesOfTheActions = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuUtilities = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDeviation = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDataComparison = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuRobustness = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuMulticriteriaTable = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSolverForLp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuHelpContents = new System.Windows.Forms.ToolStripMenuItem();
            this.MainToolStrip = new System.Windows.Forms.ToolStrip();
            this.ToolNewProject = new System.Windows.Forms.ToolStripButton();
            this.ToolOpen = new System.Windows.Forms.ToolStripButton();
            this.ToolSave = new System.Windows.Forms.ToolStripButton();
            this.ToolResultsForm = new System.Windows.Forms.ToolStripButton();
            this.ToolCrWeights = new System.Windows.Forms.ToolStripButton();
            this.ToolUtaRank = new System.Windows.Forms.ToolStripButton();
            this.ToolUtilities = new System.Windows.Forms.ToolStripButton();
            this.ToolVariance = new System.Windows.Forms.ToolStripButton();
            this.ToolDataComparison = new System.Windows.Forms.ToolStripButton();
            this.ToolRobustness = new System.Windows.Forms.ToolStripButton();
            this.ToolMulticriteriaTable = new System.Windows.Forms.ToolStripButton();
            this.MainStatusStrip = new System.Windows.Forms.StatusStrip();
            this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatuslProjectTitle = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusPostOptAnalysis = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusCpuRamUsage = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.MainMenu.SuspendLayout();
            this.MainToolStrip.SuspendLayout();
            this.MainStatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuFile,
            this.MenuView,
            this.MenuTools,
            this.MenuHelp});
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.TabIndex = 0;
            // 
            // MenuFile
            // 
            this.MenuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuNewProject,
            this.MenuOpen,
            this.MenuSave,
            this.MenuSaveResults,
            this.MenuClose});
            this.MenuFile.Name = "MenuFile";
            this.MenuFile.Text = "&File";
            // 
            // MenuNewProject
            // 
            this.MenuNewProject.Name = "MenuNewProject";
            this.MenuNewProject.Text = "&New Project";
            this.MenuNewProject.Click += new System.EventHandler(this.MenuNewProject_Click);
            // 
            // MenuOpen
            // 
            this.MenuOpen.Name = "MenuOpen";
            this.MenuOpen.Text = "&Open";
            // 
            // MenuSave
            // 
            this.MenuSave.Enabled = false;
            this.MenuSave.Name = "MenuSave";
            this.MenuSave.Text = "&Save";
            // 
            // MenuSaveResults
            // 
            this.MenuSaveResults.Enabled = false;
            this.MenuSaveResults.Name = "MenuSaveResults";
            this.MenuSaveResults.Text = "Save &Results";
            this.MenuSaveResults.Click += new System.EventHandler(this.MenuSaveResults_Click);
            // 
            // MenuClose
            // 
            this.MenuClose.Enabled = false;
            this.MenuClose.Name = "MenuClose";
            this.MenuClose.Text = "&Close";
            // 
            // MenuView
            // 
            this.MenuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuRes,
            this.MenuCrWeights,
            this.MenuValuesOfTheActions,
            this.MenuUtilities,
            this.MenuDeviation,
            this.MenuDataComparison,
            this.MenuRobustness,
            this.MenuMulticriteriaTable});
            this.MenuView.Name = "MenuView";
            this.MenuView.Text = "&Results";
            // 
            // MenuRes
            // 
            this.MenuRes.Enabled = false;
            this.MenuRes.Name = "MenuRes";
            this.MenuRes.Text = "&Results";
            this.MenuRes.Click += new System.EventHandler(this.MenuRes_Click);
            // 
            // MenuCrWeights
            // 
            this.MenuCrWeights.Enabled = false;
            this.MenuCrWeights.Name = "MenuCrWeights";
            this.MenuCrWeights.Text = "Criteria &Weights";
            this.MenuCrWeights.Click += new System.EventHandler(this.MenuCrWeights_Click);
            // 
            // MenuValuesOfTheActions
            // 
            this.MenuValuesOfTheActions.Enabled = false;
            this.MenuValuesOfTheActions.Name = "MenuValuesOfTheActions";
            this.MenuValuesOfTheActions.Text = "&Values of the Actions";
            this.MenuValuesOfTheActions.Click += new System.EventHandler(this.MenuValuesOfTheActions_Click);
            // 
            // MenuUtilities
            // 
            this.MenuUtilities.Enabled = false;
            this.MenuUtilities.Name = "MenuUtilities";
            this.MenuUtilities.Text = "&Marginal Utility Functions";
            this.MenuUtilities.Click += new System.EventHandler(this.MenuUtilities_Click);
            // 
            // MenuDeviation
            // 
            this.MenuDeviation.Enabled = false;
            this.MenuDeviation.Name = "MenuDeviation";
            this.MenuDeviation.Text = "&Deviation";
            this.MenuDeviation.Click += new System.EventHandler(this.MenuDeviation_Click);
            // 
            // MenuDataComparison
            // 
            this.MenuDataComparison.Enabled = false;
            this.MenuDataComparison.Name = "MenuDataComparison";
            this.MenuDataComparison.Text = "Data &Comparison";
            this.MenuDataComparison.Click += new System.EventHandler(this.MenuDataComparison_Click);
            // 
            // MenuRobustness
            // 
            this.MenuRobustness.Enabled = false;
            this.MenuRobustness.Name = "MenuRobustness";
            this.MenuRobustness.Text = "R&obustness Analysis";
            this.MenuRobustness.Click += new System.EventHandler(this.MenuRobustness_Click);
            // 
            // MenuMulticriteriaTable
            // 
            this.MenuMulticriteriaTable.Enabled = false;
            this.MenuMulticriteriaTable.Name = "MenuMulticriteriaTable";
            this.MenuMulticriteriaTable.Text = "Multicriteria &Table";
            this.MenuMulticriteriaTable.Click += new System.EventHandler(this.MenuMulticriteriaTable_Click);
            // 
            // MenuTools
            // 
            this.MenuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuSolverForLp,
            this.MenuOptions});
            this.MenuTools.Name = "MenuTools";
            this.MenuTools.Text = "&Tools";
            // 
            // MenuSolverForLp
            // 
            this.MenuSolverForLp.Name = "MenuSolverForLp";
            this.MenuSolverForLp.Text = "&Solver for Linear Problems";
            this.MenuSolverForLp.Click += new System.EventHandler(this.MenuSolverForLp_Click);
            // 
            // MenuOptions
            // 
            this.MenuOptions.Name = "MenuOptions";
            this.MenuOptions.Text = "&Options";
            this.MenuOptions.Click += new System.EventHandler(this.MenuOptions_Click);
            // 
            // MenuHelp
            // 
            this.MenuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuHelpContents});
            this.MenuHelp.Name = "MenuHelp";
            this.MenuHelp.Text = "&Help";
            // 
            // MenuHelpContents
            // 
            this.MenuHelpContents.Name = "MenuHelpContents";
            this.MenuHelpContents.Text = "Help &Contents";
            this.MenuHelpContents.Click += new System.EventHandler(this.MenuHelpContents_Click);
            // 
            // MainToolStrip
            // 
            this.MainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolNewProject,
            this.ToolOpen,
            this.ToolSave,
            this.ToolResultsForm,
            this.ToolCrWeights,
            this.ToolUtaRank,
            this.ToolUtilities,
            this.ToolVariance,
            this.ToolDataComparison,
            this.ToolRobustness,
            this.ToolMulticriteriaTable});
            this.MainToolStrip.Name = "MainToolStrip";
            this.MainToolStrip.TabIndex = 1;
            // 
            // ToolNewProject
            // 
            this.ToolNewProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ToolNewProject.Name = "ToolNewProject";
            this.ToolNewProject.Text = "New Project";
            this.ToolNewProject.Click += new System.EventHandler(this.MenuNewProject_Click);
            // 
            // ToolOpen
            // 
            this.ToolOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ToolOpen.Name = "ToolOpen";
            this.ToolOpen.Text = "Open";
            // 
            // ToolSave
            // 
            this.ToolSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ToolSave.Enabled = false;
            this.ToolSave.Name = "ToolSave";
            this.ToolSave.Text = "Save";
            // 
            // ToolResultsForm
            // 
            this.ToolResultsForm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ToolResultsForm.Enabled = false;
            this.ToolResultsForm.Name = "ToolResultsForm";
            this.ToolResultsForm.Text = "Results";
            this.ToolResultsForm.Click += new System.EventHandler(this.MenuRes_Click);
            // 
            // ToolCrWeights
            // 
            this.ToolCrWeights.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ToolCrWeights.Enabled = false;
            this.ToolCrWeights.Name = "ToolCrWeights";
            this.ToolCrWeights.Text = "Weights";
            this.ToolCrWeights.Click += new System.EventHandler(this.MenuCrWeights_Click);
            // 
            // ToolUtaRank
            // 
            this.ToolUtaRank.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ToolUtaRank.Enabled = false;
            this.ToolUtaRank.Name = "ToolUtaRank";
            this.ToolUtaRank.Text = "Values";
            this.ToolUtaRank.Click += new System.EventHandler(this.MenuValuesOfTheActions_Click);
            // 
            // ToolUtilities
            // 
            this.ToolUtilities.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ToolUtilities.Enabled = false;
            this.ToolUtilities.Name = "ToolUtilities";
            this.ToolUtilities.Text = "Utilities";
            this.ToolUtilities.Click += new System.EventHandler(this.MenuUtilities_Click);
            // 
            // ToolVariance
            // 
            this.ToolVariance.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ToolVariance.Enabled = false;
            this.ToolVariance.Name = "ToolVariance";
            this.ToolVariance.Text = "Deviation";
            this.ToolVariance.Click += new System.EventHandler(this.MenuDeviation_Click);
            // 
            // ToolDataComparison
            // 
            this.ToolDataComparison.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ToolDataComparison.Enabled = false;
            this.ToolDataComparison.Name = "ToolDataComparison";
            this.ToolDataComparison.Text = "Comparison";
            this.ToolDataComparison.Click += new System.EventHandler(this.MenuDataComparison_Click);
            // 
            // ToolRobustness
            // 
            this.ToolRobustness.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ToolRobustness.Enabled = false;
            this.ToolRobustness.Name = "ToolRobustness";
            this.ToolRobustness.Text = "Robustness";
            this.ToolRobustness.Click += new System.EventHandler(this.MenuRobustness_Click);
            // 
            // ToolMulticriteriaTable
            // 
            this.ToolMulticriteriaTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ToolMulticriteriaTable.Enabled = false;
            this.ToolMulticriteriaTable.Name = "ToolMulticriteriaTable";
            this.ToolMulticriteriaTable.Text = "Table";
            this.ToolMulticriteriaTable.Click += new System.EventHandler(this.MenuMulticriteriaTable_Click);
            // 
            // MainStatusStrip
            // 
            this.MainStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel,
            this.StatuslProjectTitle,
            this.StatusPostOptAnalysis,
            this.StatusCpuRamUsage,
            this.StatusProgressBar});
            this.MainStatusStrip.Name = "MainStatusStrip";
            this.MainStatusStrip.TabIndex = 2;
            // 
            // StatusLabel
            // 
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Text = "SYSTEM STATUS: IDLE ...";
            // 
            // StatuslProjectTitle
            // 
            this.StatuslProjectTitle.Name = "StatuslProjectTitle";
            this.StatuslProjectTitle.Text = "PROJECT TITLE: NONE";
            // 
            // StatusPostOptAnalysis
            // 
            this.StatusPostOptAnalysis.Name = "StatusPostOptAnalysis";
            this.StatusPostOptAnalysis.Text = "POST OPTIMAL ANALYSIS: NONE";
            // 
            // StatusCpuRamUsage
            // 
            this.StatusCpuRamUsage.Name = "StatusCpuRamUsage";
            this.StatusCpuRamUsage.Text = "";
            // 
            // StatusProgressBar
            // 
            this.StatusProgressBar.Name = "StatusProgressBar";
            this.StatusProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.StatusProgressBar.Visible = false;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.ClientSize = new System.Drawing.Size(1024, 720);
            this.Controls.Add(this.MainStatusStrip);
            this.Controls.Add(this.MainToolStrip);
            this.Controls.Add(this.MainMenu);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.MainMenu;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Stochastic UTA";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.MainToolStrip.ResumeLayout(false);
            this.MainToolStrip.PerformLayout();
            this.MainStatusStrip.ResumeLayout(false);
            this.MainStatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
