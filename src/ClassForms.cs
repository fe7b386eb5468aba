/*
 * Holds static references to every step and result window, set once by CreateForms and read by the
 * rest of the program. All fields are null until CreateForms runs, so it must be called before any
 * window is reached through them. Some fields are aliases to one object: three ranking names point
 * to one FrmRankingProcedureStochasticUta, and two decision model names point to one
 * FrmDecisionModelUtaGms, so state set through one name is seen through the others. Windows of the
 * same class are told apart by what CreateForms sets on them, such as DecisionModel or Text.
 */
namespace StochasticUta
{
    /// <summary>
    /// The one instance of each step and result window. FrmMain creates them all at start as its
    /// MDI children; they hide instead of closing, so the same instance is shown again.
    /// </summary>
    class ClassForms
    {
        public static FrmListOfCriteria ListOfCriteriaForm;
        public static FrmListOfActions ListOfActionsForm;
        public static FrmAlgorithmSelection AlgorithmSelectionForm;

        /// <summary>
        /// The ranking step's code names RankingProcedureStochasticUtaForm throughout, so the three
        /// rankings share one instance.
        /// </summary>
        public static FrmRankingProcedureStochasticUta RankingProcedureStochasticUtaForm;
        /// <summary>
        /// Not a window of its own: CreateForms copies the reference, so Show, Hide or any field
        /// set through this name acts on RankingProcedureStochasticUtaForm.
        /// </summary>
        public static FrmRankingProcedureStochasticUta RankingProcedureUtaGmsForm;
        public static FrmRankingProcedureStochasticUta RankingProcedureExtremeRanking;

        public static FrmDecisionModelStochasticUta DecisionModelStochasticUtaForm;

        /// <summary>
        /// The UTA GMS model's code names DecisionModelUtaGmsForm throughout, so extreme ranking
        /// shares its instance.
        /// </summary>
        public static FrmDecisionModelUtaGms DecisionModelUtaGmsForm;
        /// <summary>
        /// Not a separate window; CreateForms copies the DecisionModelUtaGmsForm reference into it.
        /// </summary>
        public static FrmDecisionModelUtaGms DecisionModelExtremeRankingForm;

        /// <summary>
        /// Both problem-solving fields hold the same class and differ only in the DecisionModel and
        /// Text they get in CreateForms.
        /// </summary>
        public static FrmProblemSolving ProblemSolvingStochasticUtaForm;
        public static FrmProblemSolving ProblemSolvingUtaGmsForm;
        public static FrmProblemSolvingSmaa ProblemSolvingSmaaForm;

        public static FrmResultsForm ResultsForm;
        public static FrmUtilitiesOfTheActions UtilitiesOfTheActionsForm;
        public static FrmWeightsOfTheCriteria WeightsOfTheCriteriaForm;
        public static FrmMarginalUtilityFunction MarginalUtilityFunctionForm;
        public static FrmVarianceActionGraph VarianceActionGraphForm;
        public static FrmDataComparison DataComparisonForm;
        public static FrmIndexAnalysis IndexAnalysisForm;
        public static FrmProfileOfThePreferenceModel ProfileOfThePreferenceModelForm;
        public static FrmClassificaionOnTheWeights ClassificationOnTheWeightsForm;
        public static FrmUtaGmsAnalysis UtaGmsAnalysisForm;
        public static FrmPriorities PrioritiesForm;
        /// <summary>
        /// These three fields hold the same plain window class and differ only by the title
        /// CreateForms gives each.
        /// </summary>
        public static FrmPlainWindow SimulationForm;
        public static FrmPlainWindow CompressionForm;
        public static FrmPlainWindow MulticriteriaEvaluationTableForm;

        /// <summary>
        /// Creates every window as an MDI child of MainForm, with MainForm set where the window
        /// has that field, before any of them is shown.
        /// </summary>
        public static void CreateForms(FrmMain MainForm)
        {
            ListOfCriteriaForm = new FrmListOfCriteria { MdiParent = MainForm, MainForm = MainForm };
            ListOfActionsForm = new FrmListOfActions { MdiParent = MainForm, MainForm = MainForm };
            AlgorithmSelectionForm = new FrmAlgorithmSelection { MdiParent = MainForm, MainForm = MainForm };

            RankingProcedureStochasticUtaForm = new FrmRankingProcedureStochasticUta { MdiParent = MainForm };
            // The aliases are assigned after the form is created on the line above; done earlier
            // they would copy null.
            RankingProcedureUtaGmsForm = RankingProcedureStochasticUtaForm;
            RankingProcedureExtremeRanking = RankingProcedureStochasticUtaForm;

            DecisionModelStochasticUtaForm = new FrmDecisionModelStochasticUta { MdiParent = MainForm, MainForm = MainForm };
            DecisionModelUtaGmsForm = new FrmDecisionModelUtaGms { MdiParent = MainForm, MainForm = MainForm };
            // Same order rule: this copies the instance created on the line above.
            DecisionModelExtremeRankingForm = DecisionModelUtaGmsForm;

            // DecisionModel takes the instances created above, so the decision model forms must be
            // created first; otherwise DecisionModel would be null.
            ProblemSolvingStochasticUtaForm = new FrmProblemSolving { MdiParent = MainForm, MainForm = MainForm, DecisionModel = DecisionModelStochasticUtaForm, Text = "Problem Solving - Stochastic UTA" };
            ProblemSolvingUtaGmsForm = new FrmProblemSolving { MdiParent = MainForm, MainForm = MainForm, DecisionModel = DecisionModelUtaGmsForm, Text = "Problem Solving - UTA-GMS" };
            // Unlike the other problem-solving forms, the SMAA one gets neither MainForm nor
            // DecisionModel here.
            ProblemSolvingSmaaForm = new FrmProblemSolvingSmaa { MdiParent = MainForm };

            ResultsForm = new FrmResultsForm { MdiParent = MainForm };
            UtilitiesOfTheActionsForm = new FrmUtilitiesOfTheActions { MdiParent = MainForm };
            WeightsOfTheCriteriaForm = new FrmWeightsOfTheCriteria { MdiParent = MainForm };
            MarginalUtilityFunctionForm = new FrmMarginalUtilityFunction { MdiParent = MainForm };
            VarianceActionGraphForm = new FrmVarianceActionGraph { MdiParent = MainForm };
            DataComparisonForm = new FrmDataComparison { MdiParent = MainForm };
            IndexAnalysisForm = new FrmIndexAnalysis { MdiParent = MainForm };
            ProfileOfThePreferenceModelForm = new FrmProfileOfThePreferenceModel { MdiParent = MainForm };
            ClassificationOnTheWeightsForm = new FrmClassificaionOnTheWeights { MdiParent = MainForm };
            UtaGmsAnalysisForm = new FrmUtaGmsAnalysis { MdiParent = MainForm };
            PrioritiesForm = new FrmPriorities { MdiParent = MainForm };
            // Apart from the MDI parent, the title is the only thing set on each plain window.
            SimulationForm = new FrmPlainWindow { MdiParent = MainForm, Text = "Space Tomography" };
            CompressionForm = new FrmPlainWindow { MdiParent = MainForm, Text = "Criteria Compression" };
            MulticriteriaEvaluationTableForm = new FrmPlainWindow { MdiParent = MainForm, Text = "Multicriteria Evaluation Table" };
        }
    }
}
