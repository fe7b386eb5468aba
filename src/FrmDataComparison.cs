/*
 * Draws two comparison charts for a pair of actions in an MDI child window. On the first tab,
 * FixCompareChart reads each action's stored equation for the chosen criterion: a three-letter
 * code followed by parameters. It turns that equation into one value per criterion segment and
 * binds the two arrays as the two series of ChartDistribution. On the second tab, the marginal
 * handler sums segment utility times segment possibility for each criterion. It reads these from
 * whichever decision-model form the algorithm radio buttons select. The participant buttons swap
 * the parent's ActionFinalStructureArray for another participant's array and redraw the first
 * chart. Load must run first so that MainForm is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace StochasticUta
{
    /// <summary>
    /// Keeps no data of its own apart from MainForm. Every chart is rebuilt from the parent's
    /// VariablesClass, or from forms reached through ClassForms, each time a selection or
    /// participant changes.
    /// </summary>
    public class FrmDataComparison : Form
    {
        /// <summary>
        /// The MdiParent cast to FrmMain. Load sets it and FixCompareChart sets it again. The
        /// participant and marginal handlers read it without refreshing it, so they depend on Load
        /// having already run.
        /// </summary>
        private FrmMain MainForm;
        public Panel PanelBottomBg;
        public Button ButtonClose;
        public SaveFileDialog SaveFileDialog;
        public Panel PanelMiddleBg;
        public TabControl TabControlProfile;
        public TabPage TabCompare;
        /// <summary>
        /// Holds both action pickers and the participant navigation buttons and label for the
        /// distribution tab.
        /// </summary>
        public Panel PanelCriteria;
        public ComboBox CheckAction1;
        public Label Label1;
        public Panel Panel2;
        public ComboBox CheckCriterion;
        public Label Label2;
        public ComboBox CheckAction2;
        public Label Label3;
        /// <summary>
        /// Series[0] ("Act1") holds the first action and Series[1] ("Act2") the second. The Y axis
        /// is fixed to 0..1 in InitializeComponent, so values above 1 are cut off.
        /// </summary>
        public System.Windows.Forms.DataVisualization.Charting.Chart ChartDistribution;
        private TabPage TabMarginal;
        /// <summary>
        /// Same two-series layout as ChartDistribution, but X is the criterion name and Y is the
        /// marginal utility. The Y axis has no fixed range.
        /// </summary>
        public System.Windows.Forms.DataVisualization.Charting.Chart ChartMarginal;
        public Panel Panel3;
        public ComboBox CheckAct2Marg;
        public Label Label4;
        public ComboBox CheckAct1Marg;
        public Label Label5;
        /// <summary>
        /// Shows the participant position as "current/total" and is rewritten by both participant
        /// buttons. It starts at "1/1".
        /// </summary>
        public Label LabelParticipants;
        public Button ButtonNextParticipant;
        public Button ButtonPrevParticipant;
        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls. No chart data exists until a combo selection or a participant
        /// button fires a handler.
        /// </summary>
        public FrmDataComparison()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cancelling the close and hiding keeps this instance alive with its selections and
        /// MainForm, so it can be shown again. The Close button and Esc (the form's CancelButton)
        /// both end up here.
        /// </summary>
        private void FrmTradeOffAnalysis_FormClosing(object sender, FormClosingEventArgs e)
        {
            // MdiFormClosing means the parent window is closing. In that case the whole
            // application exits instead of hiding this child.
            if (e.CloseReason != CloseReason.MdiFormClosing)
            {
                e.Cancel = true;
                Hide();
            }
            else
                Application.Exit();
        }

        /// <summary>
        /// Close triggers FormClosing, which hides the form rather than disposing it unless the
        /// parent is closing.
        /// </summary>
        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Wired to CheckCriterion, CheckAction1 and CheckAction2, so changing any of the three
        /// redraws the chart. Unselected combos pass -1, which FixCompareChart uses to do nothing
        /// until both actions are chosen.
        /// </summary>
        private void CheckCriterion_SelectedIndexChanged(object sender, EventArgs e)
        {
            FixCompareChart(CheckCriterion.SelectedIndex, CheckAction1.SelectedIndex, CheckAction2.SelectedIndex);
        }

        /// <summary>
        /// Rebuilds both series of ChartDistribution for one criterion. The two Id arguments only
        /// act as "is selected" guards. The actual array indices come from matching the combo
        /// items' text against ActionName. The criterion's type picks between two sets of codes.
        /// The "Discrete" codes write values without normalizing. The other codes divide each value
        /// by the total, so the points sum to about 1. CriterionId is used directly as an array
        /// index, so it must be a valid criterion.
        /// </summary>
        public void FixCompareChart(int CriterionId, int Action1Id, int Action2Id)
        {
            if (Action1Id != -1 && Action2Id != -1)
            {
                // Both default to 0, so a combo text that matches no ActionName silently falls
                // back to the first action.
                int Action1IdActual = 0; int Action2IdActual = 0;

                // Read again here because FixCompareChart is public and can run before Load, for
                // example from outside the form.
                MainForm = (FrmMain)this.MdiParent; 

                // Scans every action and compares both names on each step. If two actions share a
                // name, the later index wins.
                for (int ia = 0; ia < MainForm.VariablesClass.ActionFinalStructureArray.Length; ia++)
                {
                    if (MainForm.VariablesClass.ActionFinalStructureArray[ia].ActionName == CheckAction1.SelectedItem.ToString())
                        Action1IdActual = ia;
                    if (MainForm.VariablesClass.ActionFinalStructureArray[ia].ActionName == CheckAction2.SelectedItem.ToString())
                        Action2IdActual = ia;
                }
                    
                // Both series are cleared before either is rebound, so a failure part-way leaves
                // the second series empty rather than stale.
                ChartDistribution.Series[0].Points.Clear();
                ChartDistribution.Series[1].Points.Clear();

                // First action follows

                String Eq = MainForm.VariablesClass.ActionFinalStructureArray[Action1IdActual].FinalSegmentProbabilityWithSegments[CriterionId];
                // The code is the first three characters. An Eq shorter than three characters
                // throws here.
                String FunctionName = Eq.Substring(0, 3);
                // Drops the first five characters and the last one. For a 10-character Eq the
                // length is 10 − 3 − 3 = 4, so Parameters is characters 5 to 8. Everything after
                // the code is assumed to be two separator characters, then the parameters, then
                // one closing character.
                String Parameters = Eq.Substring(FunctionName.Length + 2, Eq.Length - FunctionName.Length - 3);
                
                // Empty defaults mean an unrecognised code binds no points instead of failing.
                String[] Criteria = new String[0];
                double[] Parameter = new double[0];

                // Scratch locals shared by both action passes. Each branch reassigns the ones it
                // reads before using them.
                int i0;
                double Function = 0;
                double Functioni;
                int i;
                double FunctionF;
                double FunctiontF;
                int i1;
                String Aux;
                double FunctionA;
                double FunctionB2;
                double FunctionB4;
                int i2;
                double FunctionB;
                double FunctionM;
                String[] RDDist;
                String[] RDG;
                String Aux2;
                String Aux3;
                String Aux4;
                String Aux5;
                String[] TempString = new String[0];
                double[] TempDouble = new double[0];
                double Acc;
                String TempString2;
                double Xi;
                int j1;
                string TempDoubleString = "";

                // An exact string compare: any type other than "Discrete" takes the second branch,
                // which normalizes at the end.
                if (MainForm.VariablesClass.CriterionType[CriterionId] == "Discrete")
                {
                    
                    // The parameters are already one value per segment, separated by ';'. They are
                    // parsed with the current culture's number format and used as-is.
                    if (FunctionName == "dsc")
                    {
                        // Split is called again on every step but returns the same pieces each
                        // time, so the array length and the indices stay in step.
                        Parameter = new double[Parameters.Split(';').Length];
                        for (int i0a = 0; i0a < Parameters.Split(';').Length; i0a++)
                        {
                            Parameter[i0a] = Convert.ToDouble(Parameters.Split(';')[i0a]);
                        }
                        // The segment names become the X labels on the chart.
                        Criteria = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentNameSpecial;
                    }
                    else if (FunctionName == "bin")
                    {
                        // i0 is the segment count minus 1, so Parameter gets one entry per segment
                        // and i0 plays the role of n in the binomial formula.
                        i0 = Convert.ToInt32(MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionId]) - 1;
                        // For this code Parameters holds a single number, p, not a ';' list.
                        Function = Convert.ToDouble(Parameters);
                        Parameter = new double[i0 + 1];
                        Functioni = 1;
                        // Functioni ends as i0!. An empty loop (i0 = 0) leaves it at 1, which is
                        // 0!.
                        for (i = 1; i <= i0; i++)
                        {
                            Functioni = Math.Abs(Functioni * i);
                        }
                        // For each segment k, FunctionF becomes k! and FunctiontF becomes (i0 −
                        // k)!, so FunctionB is the binomial coefficient C(i0, k). The value is
                        // C(i0,k)·p^k·(1−p)^(i0−k) rounded to 3 places. For example, with 3
                        // segments (i0 = 2) and p = 0.5 the values are 0.25, 0.5, 0.25.
                        for (i1 = 0; i1 <= i0; i1++)
                        {
                            FunctionF = 1;
                            FunctiontF = 1;
                            for (i = 1; i <= i1; i++)
                            {
                                FunctionF = Math.Abs(FunctionF * i);
                            }
                            for (i = 1; i <= i0 - i1; i++)
                            {
                                FunctiontF = Math.Abs(FunctiontF * i);
                            }
                            if (Functioni == 0) Functioni = 1;
                            if (FunctionF == 0) FunctionF = 1;
                            if (FunctiontF == 0) FunctiontF = 1;
                            FunctionB = Functioni / (FunctionF * FunctiontF);
                            Parameter[i1] = Math.Round(FunctionB * Math.Pow(Function, i1) * Math.Pow(1 - Function, (i0 - i1)), 3);
                        }
                        Criteria = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentNameSpecial;
                    }
                    else if (FunctionName == "bnb")
                    {
                        // Takes two ';' parameters, a then b. Gamma here is the method below,
                        // which works on whole numbers. With 2 segments (i0 = 1) and a = b = 1 the
                        // numerators are 2, the denominators 4, and each segment gets 0.5.
                        i0 = Convert.ToInt32(MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionId]) - 1;
                        FunctionA = Convert.ToDouble(Parameters.Split(';')[0]);
                        FunctionB = (Convert.ToDouble(Parameters.Split(';')[1]));
                        Parameter = new double[i0 + 1];
                        for (i1 = 0; i1 <= i0; i1++)
                        {
                            // Every Gamma argument is a sum of segment counts and the parameters,
                            // so non-integer a or b are cut down by Gamma's loop.
                            Parameter[i1] = Math.Round((Gamma(i1 + FunctionA) * Gamma(i0 - i1 + FunctionB) * Gamma(FunctionA + FunctionB) * Gamma(i0 + 2)) / ((i0 + 1) * Gamma(FunctionA + FunctionB + i0) * Gamma(FunctionA) * Gamma(FunctionB) * Gamma(i1 + 1) * Gamma((i0 - i1) + 1)), 3);
                        }
                        Criteria = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentNameSpecial;
                    }
                    else if (FunctionName == "gmp")
                    {
                        // Takes two ';' parameters, a then b. Each segment k gets Gamma(k+b)·a^k /
                        // (Gamma(b)·(1+a)^(b+k)·Gamma(k+1)). For a = b = 1 this gives 0.5 for k =
                        // 0 and 0.25 for k = 1. Nothing rescales it, so with few segments the
                        // points sum to less than 1.
                        i0 = Convert.ToInt32(MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionId]) - 1;
                        FunctionA = Convert.ToDouble((Parameters.Split(';')[0]));
                        FunctionB = Convert.ToDouble((Parameters.Split(';')[1]));
                        Parameter = new double[i0 + 1];
                        for (i1 = 0; i1 <= i0; i1++)
                        {
                            Parameter[i1] = Math.Round((Gamma(i1 + FunctionB) * Math.Pow(FunctionA, i1)) / (Gamma(FunctionB) * Math.Pow(1 + FunctionA, FunctionB + i1) * Gamma(i1 + 1)), 3);
                        }
                        Criteria = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentNameSpecial;
                    }
                    else if (FunctionName == "dsu")
                    {
                        // a and b are 1-based segment bounds. Entries a−1 through b−1 get
                        // 1/(b−a+1) and all others stay 0. With 5 segments, a = 2 and b = 4, the
                        // result is 0, 0.333, 0.333, 0.333, 0. b must not exceed the segment
                        // count, or the write goes past the end of Parameter.
                        i0 = Convert.ToInt32(MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionId]) - 1;
                        FunctionA = Convert.ToDouble(Parameters.Split(';')[0]);
                        FunctionB = Convert.ToDouble((Parameters.Split(';')[1]));
                        Parameter = new double[i0 + 1];
                        // Convert.ToInt32 rounds a − 1 to the nearest whole number, so a
                        // non-integer a shifts the first filled index by rounding, not by
                        // truncating.
                        for (i1 = Convert.ToInt32(FunctionA - 1); i1 <= FunctionB - 1; i1++)
                        {
                            Parameter[i1] = Math.Round(1 / (FunctionB - FunctionA + 1), 3);
                        }
                        Criteria = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentNameSpecial;
                    }
                }
                else
                {
                    // For a non-discrete criterion, the per-segment probabilities sit between the
                    // first '[' and the next ']' of Eq. They are re-keyed by closeness to the
                    // criterion's best value, sorted, and segments at the same distance are
                    // merged.
                    if (FunctionName == "dsc")
                    {
                        Aux = "";
                        RDG = new String[MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentName.Length];
                        RDDist = new String[MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentName.Length];

                        for (i2 = 0; i2 < MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentName.Length; i2++)
                        {
                            // Each key is the negated absolute distance between the segment name,
                            // read as a number, and the best value, so nearer segments get larger
                            // keys. With best 10 and segments 4, 8, 10 the keys are "-6", "-2",
                            // "0". Segment names must parse as numbers.
                            RDG[i2] = (-Math.Abs(Convert.ToSingle(MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentName[i2]) - MainForm.VariablesClass.CriterionBestvalue[CriterionId])).ToString();
                        }

                        Aux2 = "";
                        Aux3 = "";
                        Aux4 = "";
                        Aux5 = "";
                        for (i2 = 0; i2 < RDG.Length; i2++)
                        {
                            // The bracketed list must hold at least as many ';' entries as there
                            // are segments. Entry i2 stays paired with segment i2.
                            RDDist[i2] = Eq.Split('[')[1].Split(']')[0].Split(';')[i2];
                        }

                        // Sorts the keys into ascending numeric order and carries each probability
                        // along with its key. After a swap, j1-- re-checks the same position
                        // against the new RDG[i2], so when the inner loop ends RDG[i2] holds the
                        // smallest remaining key. For example, "-2", "-6", "0" becomes "-6", "-2",
                        // "0".
                        for (i2 = 0; i2 < RDG.Length; i2++)
                        {
                            for (j1 = i2 + 1; j1 < RDG.Length; j1++)
                            {
                                if (Convert.ToSingle(RDG[i2]) > Convert.ToSingle(RDG[j1]))
                                {
                                    Aux3 = RDG[i2];
                                    Aux4 = RDG[j1];
                                    Aux2 = RDDist[i2];
                                    Aux5 = RDDist[j1];
                                    RDG[i2] = Aux4;
                                    RDG[j1] = Aux3;
                                    RDDist[i2] = Aux5;
                                    RDDist[j1] = Aux2;
                                    j1--;
                                }
                            }
                        }
                        TempDouble = new Double[0];
                        TempString = new String[0];
                        Xi = 0;
                        TempString2 = "";
                        // After sorting, equal keys sit next to each other. Each match adds its
                        // probability to Xi and moves i2 forward, so the outer loop skips entries
                        // already merged. Keys "-6", "-2", "-2", "0" with 0.1, 0.2, 0.3, 0.4
                        // become 0.1, 0.5, 0.4. Keys are compared as strings, so only identical
                        // text merges.
                        for (i2 = 0; i2 < RDG.Length; i2++)
                        {
                            // Probabilities go through float here, so the doubles written later
                            // can carry float rounding digits such as 0.100000001490116.
                            Xi = Convert.ToSingle(RDDist[i2]);
                            TempString2 = (RDG[i2]);
                            for (j1 = (i2 + 1); j1 < RDG.Length; j1++)
                            {
                                if (RDG[i2] == RDG[j1])
                                {
                                    Xi = (Xi + Convert.ToSingle(RDDist[j1]));
                                    i2 = (i2 + 1);
                                }
                            }
                            Array.Resize(ref TempString, (TempString.Length + 1));
                            TempString[(TempString.Length - 1)] = TempString2;
                            Array.Resize(ref TempDouble, (TempDouble.Length + 1));
                            TempDouble[(TempDouble.Length - 1)] = (Xi);
                        }
                        TempDoubleString = "";
                        // Joins the merged values with ';' so they can be re-parsed by the same
                        // Split-and-convert pattern the "dsc" discrete branch uses.
                        for (i2 = 0; i2 < TempString.Length; i2++)
                        {
                            TempDoubleString += TempDouble[i2] + ";";
                        }


                        // Strips the trailing ';'. With no segments the string is empty and
                        // Remove(-1, 1) throws, so at least one segment is required.
                        Parameters = TempDoubleString.Remove(TempDoubleString.Length - 1, 1);
                        Parameter = new double[Parameters.Split(';').Length];
                        for (i2 = 0; i2 < Parameters.Split(';').Length; i2++)
                        {
                            Parameter[i2] = Convert.ToDouble(Parameters.Split(';')[i2]);
                        }
                        Criteria = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentNameSpecial;
                    }
                    else if (FunctionName == "nrm")
                    {
                        // Takes two ';' parameters. The first is used as the variance and the
                        // second as the mean of a normal density, evaluated at the segment index k
                        // = 0..i0 rather than at the segment value. With 3 segments and both
                        // parameters 1, the raw values 0.242, 0.399, 0.242 normalize to 0.274,
                        // 0.452, 0.274.
                        i0 = Convert.ToInt32((MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionId])) - 1;
                        FunctionA = Convert.ToDouble(Parameters.Split(';')[0]);
                        FunctionB = Convert.ToDouble((Parameters.Split(';')[1]));
                        Parameter = new double[i0 + 1];
                        for (i1 = 0; i1 <= i0; i1++)
                        {
                            Parameter[i1] = Math.Round((1 / (Math.Sqrt(FunctionA) * Math.Sqrt(2 * Math.PI)) * Math.Pow(Math.E, -Math.Pow((i1 - FunctionB), 2) / (2 * FunctionA))), 3);
                        }
                        Criteria = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentNameSpecial;
                    }
                    else if (FunctionName == "gam")
                    {
                        // Evaluated at x = k + 1. As written, the expression is
                        // ((x^(B−1)·e^(−x/A)) / A^B) · Gamma(B). Gamma(B) and A^B are the same for
                        // every segment, so the normalization at the end removes them and only
                        // x^(B−1)·e^(−x/A) sets the shape.
                        i0 = Convert.ToInt32((MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionId])) - 1;
                        FunctionA = Convert.ToDouble(Parameters.Split(';')[0]);
                        FunctionB = Convert.ToDouble((Parameters.Split(';')[1]));
                        Parameter = new double[i0 + 1];
                        for (i1 = 0; i1 <= i0; i1++)
                        {
                            Parameter[i1] = Math.Round(((Math.Pow((i1 + 1), FunctionB - 1) * Math.Pow(Math.E, (-(i1 + 1) / FunctionA))) / Math.Pow(FunctionA, FunctionB) * Gamma(FunctionB)), 3);
                        }
                        Criteria = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentNameSpecial;
                    }
                    else if (FunctionName == "bet")
                    {
                        // Evaluated at x = (k+1)/(i0+1), so the last segment always sits at x = 1.
                        // With 3 segments and both parameters 2, the raw values 1.333, 1.333, 0
                        // normalize to 0.5, 0.5, 0.
                        i0 = Convert.ToInt32((MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionId])) - 1;
                        FunctionB = Convert.ToDouble((Parameters.Split(';')[0]));
                        FunctionB2 = Convert.ToDouble((Parameters.Split(';')[1]));
                        Parameter = new double[i0 + 1];
                        for (i1 = 0; i1 <= i0; i1++)
                        {
                            FunctionB4 = Convert.ToDouble(i1 + 1) / Convert.ToDouble(i0 + 1);
                            Parameter[i1] = Math.Round((Gamma(FunctionB + FunctionB2) * (Math.Pow(FunctionB4, FunctionB - 1) * Math.Pow(1 - FunctionB4, FunctionB2 - 1))) / (Gamma(FunctionB) * Gamma(FunctionB2)), 3);
                        }
                        Criteria = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentNameSpecial;
                    }
                    else if (FunctionName == "uni")

                    {
                        // Same fill rule and bounds as "dsu", followed by normalization. With 3
                        // segments, a = 1 and b = 3, each entry is 0.333, and dividing by the sum
                        // of 0.999 rounds back to 0.333.
                        i0 = Convert.ToInt32((MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionId])) - 1;
                        FunctionA = Convert.ToDouble(Parameters.Split(';')[0]);
                        FunctionB = Convert.ToDouble((Parameters.Split(';')[1]));
                        Parameter = new double[i0 + 1];
                        for (i1 = Convert.ToInt32(FunctionA - 1); i1 <= FunctionB - 1; i1++)
                        {
                            Parameter[i1] = Math.Round(1 / (FunctionB - FunctionA + 1), 3);
                        }
                        Criteria = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentNameSpecial;

                    }
                    else if (FunctionName == "tri")
                    {
                        // Three ';' parameters in the order a, b, mode m, all compared with the
                        // segment index k. With 5 segments, a = 0, b = 4 and m = 2, the values are
                        // 0, 0.25, 0.5, 0.25, 0. The peak branch uses exact equality, so it is
                        // reached only when m is a whole number inside the index range.
                        i0 = Convert.ToInt32((MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionId])) - 1;
                        FunctionA = Convert.ToDouble(Parameters.Split(';')[0]);
                        FunctionB = Convert.ToDouble((Parameters.Split(';')[1]));
                        FunctionM = Convert.ToDouble((Parameters.Split(';')[2]));
                        Parameter = new double[i0 + 1];
                        for (i1 = 0; i1 <= i0; i1++)
                        {
                            // The tests are exclusive, so only segments from a to b are written,
                            // each by one test.
                            if (i1 >= FunctionA && i1 < FunctionM) Parameter[i1] = Math.Round((2 * (i1 - FunctionA)) / ((FunctionB - FunctionA) * (FunctionM - FunctionA)), 3);
                            else if (i1 == FunctionM) Parameter[i1] = Math.Round(2 / (FunctionB - FunctionA), 3);
                            else if (i1 > FunctionM && i1 <= FunctionB) Parameter[i1] = Math.Round((2 * (FunctionB - i1)) / ((FunctionB - FunctionA) * (FunctionB - FunctionM)), 3);
                        }
                        Criteria = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentNameSpecial;
                    }
                    else if (FunctionName == "err")
                    {
                        // Three ';' parameters. The exponential term e^(−(|k−a|/b)^(2/m)) sets the
                        // shape, and the other factors are constant across segments, so
                        // normalization cancels them. Each value is rounded to 3 places before
                        // normalizing. For example, with a = b = 1, m = 2 and 3 segments, the
                        // values 0.046, 0.125, 0.046 become 0.212, 0.576, 0.212. Small raw values
                        // therefore lose precision.
                        i0 = Convert.ToInt32((MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionId])) - 1;
                        FunctionA = Convert.ToDouble(Parameters.Split(';')[0]);
                        FunctionB = Convert.ToDouble((Parameters.Split(';')[1]));
                        FunctionM = Convert.ToDouble((Parameters.Split(';')[2]));
                        Parameter = new double[i0 + 1];
                        for (i1 = 0; i1 <= i0; i1++)
                        {
                            FunctionB4 = Convert.ToDouble(i1 + 1) / Convert.ToDouble(i0 + 1);
                            Parameter[i1] = Math.Round((Math.Pow(Math.E, -Math.Pow(Math.Abs(i1 - FunctionA) / FunctionB, 2 / FunctionM))) / 2 / (FunctionB * Math.Pow(2, (FunctionM / 2 + 1))) * Gamma(FunctionM / 2 + 1), 3);
                        }
                        Criteria = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentNameSpecial;

                    }

                    // Rescales every non-discrete result so its entries sum to about 1, each
                    // rounded to 3 places. If every entry rounded to 0, Acc is 0 and every entry
                    // becomes NaN.
                    Acc = 0;
                    for (i2 = 0; i2 < Parameter.Length; i2++)
                    {
                        Acc += Parameter[i2];
                    }
                    for (i2 = 0; i2 < Parameter.Length; i2++)
                    {
                        Parameter[i2] = Math.Round(Parameter[i2] / Acc, 3);
                    }
                }

                // Alpha 64 gives a mostly transparent pale fill behind the value labels, which the
                // designer turns on through IsValueShownAsLabel.
                ChartDistribution.Series[0].LabelBackColor = Color.FromArgb(64, 255, 255, 200);
                // Criteria supplies the string X labels and Parameter the Y values for the first
                // action's series.
                ChartDistribution.Series[0].Points.DataBindXY(Criteria, Parameter);

                // 2nd action follows

                Eq = MainForm.VariablesClass.ActionFinalStructureArray[Action2IdActual].FinalSegmentProbabilityWithSegments[CriterionId];
                FunctionName = Eq.Substring(0, 3);
                Parameters = Eq.Substring(FunctionName.Length + 2, Eq.Length - FunctionName.Length - 3);

                // Resetting here keeps the first action's arrays from being bound to the second
                // series when the second code is not recognised.
                Criteria = new String[0];
                Parameter = new double[0];

                if (MainForm.VariablesClass.CriterionType[CriterionId] == "Discrete")
                {

                    // Same direct parse as the first pass, except i0 serves as the loop counter
                    // here.
                    if (FunctionName == "dsc")
                    {
                        Parameter = new double[Parameters.Split(';').Length];
                        for (i0 = 0; i0 < Parameters.Split(';').Length; i0++)
                        {
                            Parameter[i0] = Convert.ToDouble((Parameters.Split(';')[i0]));
                        }
                        Criteria = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentNameSpecial;
                    }
                    else if (FunctionName == "bin")
                    {
                        // Same binomial construction as the first pass, with i0 as the segment
                        // count minus 1 and p taken from the whole of Parameters.
                        i0 = Convert.ToInt32(MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionId]) - 1;
                        Function = Convert.ToDouble(Parameters);
                        Parameter = new double[i0 + 1];
                        Functioni = 1;
                        for (i = 1; i <= i0; i++)
                        {
                            Functioni = Math.Abs(Functioni * i);
                        }
                        for (i1 = 0; i1 <= i0; i1++)
                        {
                            FunctionF = 1;
                            FunctiontF = 1;
                            for (i = 1; i <= i1; i++)
                            {
                                FunctionF = Math.Abs(FunctionF * i);
                            }
                            for (i = 1; i <= i0 - i1; i++)
                            {
                                FunctiontF = Math.Abs(FunctiontF * i);
                            }
                            if (Functioni == 0) Functioni = 1;
                            if (FunctionF == 0) FunctionF = 1;
                            if (FunctiontF == 0) FunctiontF = 1;
                            FunctionB = Functioni / (FunctionF * FunctiontF);
                            Parameter[i1] = Math.Round(FunctionB * Math.Pow(Function, i1) * Math.Pow(1 - Function, (i0 - i1)), 3);
                        }
                        Criteria = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentNameSpecial;
                    }
                    else if (FunctionName == "bnb")
                    {
                        // Same Gamma-ratio formula and parameter order (a, b) as the first pass's
                        // "bnb" branch.
                        i0 = Convert.ToInt32(MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionId]) - 1;
                        FunctionA = Convert.ToDouble(Parameters.Split(';')[0]);
                        FunctionB = Convert.ToDouble(Parameters.Split(';')[1]);
                        Parameter = new double[i0 + 1];
                        for (i1 = 0; i1 <= i0; i1++)
                        {
                            Parameter[i1] = Math.Round((Gamma(i1 + FunctionA) * Gamma(i0 - i1 + FunctionB) * Gamma(FunctionA + FunctionB) * Gamma(i0 + 2)) / ((i0 + 1) * Gamma(FunctionA + FunctionB + i0) * Gamma(FunctionA) * Gamma(FunctionB) * Gamma(i1 + 1) * Gamma((i0 - i1) + 1)), 3);
                        }
                        Criteria = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentNameSpecial;
                    }
                    else if (FunctionName == "gmp")
                    {
                        // Same formula and parameter order (a, b) as the first pass's "gmp"
                        // branch. The values are not normalized.
                        i0 = Convert.ToInt32(MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionId]) - 1;
                        FunctionA = Convert.ToDouble(Parameters.Split(';')[0]);
                        FunctionB = Convert.ToDouble(Parameters.Split(';')[1]);
                        Parameter = new double[i0 + 1];
                        for (i1 = 0; i1 <= i0; i1++)
                        {
                            Parameter[i1] = Math.Round((Gamma(i1 + FunctionB) * Math.Pow(FunctionA, i1)) / (Gamma(FunctionB) * Math.Pow(1 + FunctionA, FunctionB + i1) * Gamma(i1 + 1)), 3);
                        }
                        Criteria = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentNameSpecial;
                    }
                    else if (FunctionName == "dsu")
                    {
                        // Same 1-based a..b fill as before. b must not exceed the segment count.
                        i0 = Convert.ToInt32(MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionId]) - 1;
                        FunctionA = Convert.ToDouble(Parameters.Split(';')[0]);
                        FunctionB = Convert.ToDouble(Parameters.Split(';')[1]);
                        Parameter = new double[i0 + 1];
                        for (i1 = Convert.ToInt32(FunctionA - 1); i1 <= FunctionB - 1; i1++)
                        {
                            Parameter[i1] = Math.Round(1 / (FunctionB - FunctionA + 1), 3);
                        }
                        Criteria = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentNameSpecial;

                    }
                }
                else
                {
                    // Same distance-to-best re-keying, sort and merge as the first pass, now
                    // applied to the second action's bracketed probabilities.
                    if (FunctionName == "dsc")
                    {
                        Aux = "";
                        RDG = new String[MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentName.Length];
                        RDDist = new String[MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentName.Length];

                        for (i2 = 0; i2 < MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentName.Length; i2++)
                        {
                            RDG[i2] = (-Math.Abs(Convert.ToSingle(MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentName[i2]) - MainForm.VariablesClass.CriterionBestvalue[CriterionId])).ToString();
                        }

                        Aux2 = "";
                        Aux3 = "";
                        Aux4 = "";
                        Aux5 = "";
                        for (i2 = 0; i2 < RDG.Length; i2++)
                        {
                            // Pairs the second action's probabilities with segments by position,
                            // so the bracketed list must have at least as many ';' entries as
                            // there are segments.
                            RDDist[i2] = Eq.Split('[')[1].Split(']')[0].Split(';')[i2];
                        }

                        // Ascending selection-style sort with the j1-- re-check, carrying
                        // probabilities with their keys.
                        for (i2 = 0; i2 < RDG.Length; i2++)
                        {
                            for (j1 = i2 + 1; j1 < RDG.Length; j1++)
                            {
                                if (Convert.ToSingle(RDG[i2]) > Convert.ToSingle(RDG[j1]))
                                {
                                    Aux3 = RDG[i2];
                                    Aux4 = RDG[j1];
                                    Aux2 = RDDist[i2];
                                    Aux5 = RDDist[j1];
                                    RDG[i2] = Aux4;
                                    RDG[j1] = Aux3;
                                    RDDist[i2] = Aux5;
                                    RDDist[j1] = Aux2;
                                    j1--;
                                }
                            }
                        }
                        TempDouble = new Double[0];
                        TempString = new String[0];
                        Xi = 0;
                        TempString2 = "";
                        // Merges adjacent equal keys by adding their probabilities and skipping
                        // the merged entries.
                        for (i2 = 0; i2 < RDG.Length; i2++)
                        {
                            Xi = Convert.ToSingle(RDDist[i2]);
                            TempString2 = (RDG[i2]);
                            for (j1 = (i2 + 1); j1 < RDG.Length; j1++)
                            {
                                if (RDG[i2] == RDG[j1])
                                {
                                    Xi = (Xi + Convert.ToSingle(RDDist[j1]));
                                    i2 = (i2 + 1);
                                }
                            }
                            Array.Resize(ref TempString, (TempString.Length + 1));
                            TempString[(TempString.Length - 1)] = TempString2;
                            Array.Resize(ref TempDouble, (TempDouble.Length + 1));
                            TempDouble[(TempDouble.Length - 1)] = (Xi);
                        }
                        TempDoubleString = "";
                        for (i2 = 0; i2 < TempString.Length; i2++)
                        {
                            TempDoubleString += TempDouble[i2] + ";";
                        }

                        // Needs at least one segment, as in the first pass, or Remove(-1, 1)
                        // throws.
                        Parameters = TempDoubleString.Remove(TempDoubleString.Length - 1, 1);
                        Parameter = new double[Parameters.Split(';').Length];
                        for (i2 = 0; i2 < Parameters.Split(';').Length; i2++)
                        {
                            Parameter[i2] = Convert.ToDouble(Parameters.Split(';')[i2]);
                        }
                        Criteria = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentNameSpecial;
                    }
                    else if (FunctionName == "nrm")
                    {
                        // Normal density over segment indices, the first parameter used as
                        // variance and the second as mean, then normalized.
                        i0 = Convert.ToInt32((MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionId])) - 1;
                        FunctionA = Convert.ToDouble(Parameters.Split(';')[0]);
                        FunctionB = Convert.ToDouble((Parameters.Split(';')[1]));
                        Parameter = new double[i0 + 1];
                        for (i1 = 0; i1 <= i0; i1++)
                        {
                            Parameter[i1] = Math.Round((1 / (Math.Sqrt(FunctionA) * Math.Sqrt(2 * Math.PI)) * Math.Pow(Math.E, -Math.Pow((i1 - FunctionB), 2) / (2 * FunctionA))), 3);
                        }
                        Criteria = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentNameSpecial;
                    }
                    else if (FunctionName == "gam")
                    {
                        // The constant factors cancel at normalization, leaving x^(B−1)·e^(−x/A)
                        // at x = k + 1.
                        i0 = Convert.ToInt32((MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionId])) - 1;
                        FunctionA = Convert.ToDouble(Parameters.Split(';')[0]);
                        FunctionB = Convert.ToDouble((Parameters.Split(';')[1]));
                        Parameter = new double[i0 + 1];
                        for (i1 = 0; i1 <= i0; i1++)
                        {
                            Parameter[i1] = Math.Round(((Math.Pow((i1 + 1), FunctionB - 1) * Math.Pow(Math.E, (-(i1 + 1) / FunctionA))) / Math.Pow(FunctionA, FunctionB) * Gamma(FunctionB)), 3);
                        }
                        Criteria = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentNameSpecial;
                    }
                    else if (FunctionName == "bet")
                    {
                        // Beta-shaped values at x = (k+1)/(i0+1), then normalized.
                        i0 = Convert.ToInt32((MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionId])) - 1;
                        FunctionB = Convert.ToDouble((Parameters.Split(';')[0]));
                        FunctionB2 = Convert.ToDouble((Parameters.Split(';')[1]));
                        Parameter = new double[i0 + 1];
                        for (i1 = 0; i1 <= i0; i1++)
                        {
                            FunctionB4 = Convert.ToDouble(i1 + 1) / Convert.ToDouble(i0 + 1);
                            Parameter[i1] = Math.Round((Gamma(FunctionB + FunctionB2) * (Math.Pow(FunctionB4, FunctionB - 1) * Math.Pow(1 - FunctionB4, FunctionB2 - 1))) / (Gamma(FunctionB) * Gamma(FunctionB2)), 3);
                        }
                        Criteria = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentNameSpecial;
                    }
                    else if (FunctionName == "uni")

                    {
                        // Uniform over 1-based segments a..b, then normalized.
                        i0 = Convert.ToInt32((MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionId])) - 1;
                        FunctionA = Convert.ToDouble(Parameters.Split(';')[0]);
                        FunctionB = Convert.ToDouble((Parameters.Split(';')[1]));
                        Parameter = new double[i0 + 1];
                        for (i1 = Convert.ToInt32(FunctionA - 1); i1 <= FunctionB - 1; i1++)
                        {
                            Parameter[i1] = Math.Round(1 / (FunctionB - FunctionA + 1), 3);
                        }
                        Criteria = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentNameSpecial;

                    }
                    else if (FunctionName == "tri")
                    {
                        // Same a, b, mode parameter order and index-based comparisons as the first
                        // pass's "tri" branch.
                        i0 = Convert.ToInt32((MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionId])) - 1;
                        FunctionA = Convert.ToDouble(Parameters.Split(';')[0]);
                        FunctionB = Convert.ToDouble((Parameters.Split(';')[1]));
                        FunctionM = Convert.ToDouble((Parameters.Split(';')[2]));
                        Parameter = new double[i0 + 1];
                        for (i1 = 0; i1 <= i0; i1++)
                        {
                            if (i1 >= FunctionA && i1 < FunctionM) Parameter[i1] = Math.Round((2 * (i1 - FunctionA)) / ((FunctionB - FunctionA) * (FunctionM - FunctionA)), 3);
                            else if (i1 == FunctionM) Parameter[i1] = Math.Round(2 / (FunctionB - FunctionA), 3);
                            else if (i1 > FunctionM && i1 <= FunctionB) Parameter[i1] = Math.Round((2 * (FunctionB - i1)) / ((FunctionB - FunctionA) * (FunctionB - FunctionM)), 3);
                        }
                        Criteria = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentNameSpecial;
                    }
                    else if (FunctionName == "err")
                    {
                        // Three ';' parameters taken in the same order as the first pass's "err"
                        // branch. Each value is rounded to 3 places before the shared
                        // normalization below.
                        i0 = Convert.ToInt32((MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionId])) - 1;
                        FunctionA = Convert.ToDouble(Parameters.Split(';')[0]);
                        FunctionB = Convert.ToDouble((Parameters.Split(';')[1]));
                        FunctionM = Convert.ToDouble((Parameters.Split(';')[2]));
                        Parameter = new double[i0 + 1];
                        for (i1 = 0; i1 <= i0; i1++)
                        {
                            FunctionB4 = Convert.ToDouble(i1 + 1) / Convert.ToDouble(i0 + 1);
                            Parameter[i1] = Math.Round((Math.Pow(Math.E, Math.Pow(-Math.Abs(i1 - FunctionA) / FunctionB, 2 / FunctionM))) / 2 / (FunctionB * Math.Pow(2, (FunctionM / 2 + 1))) * Gamma(FunctionM / 2 + 1), 3);
                        }
                        Criteria = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentNameSpecial;
                    }

                    // Same sum-and-divide normalization as the first pass. It gives NaN entries if
                    // every raw value rounded to 0.
                    Acc = 0;
                    for (i2 = 0; i2 < Parameter.Length; i2++)
                    {
                        Acc += Parameter[i2];
                    }
                    for (i2 = 0; i2 < Parameter.Length; i2++)
                    {
                        Parameter[i2] = Math.Round(Parameter[i2] / Acc, 3);
                    }
                }

                // Same translucent label background as the first series, applied to the second
                // action.
                ChartDistribution.Series[1].LabelBackColor = Color.FromArgb(64, 255, 255, 200);
                // Binds the second action's values against the same segment-name labels.
                ChartDistribution.Series[1].Points.DataBindXY(Criteria, Parameter);

                // Pumps pending window messages so the chart repaints right away. This can also
                // run other queued handlers before FixCompareChart returns.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Multiplies the integers from 1 up to the largest whole number not above x − 1. For whole
        /// x ≥ 1 that is (x−1)!, so x = 5 gives 24. Any x ≤ 2 gives 1, and x = 2.5 also gives 1
        /// because only i = 1 fits. Results past 170! overflow double to infinity.
        /// </summary>
        private double Gamma(double FactorialValue)
        {

            double ValorFatorial = 1;

            for (int i = 1; i <= FactorialValue - 1; i++)
            {
                ValorFatorial = Math.Abs(ValorFatorial * i);
            }
            return ValorFatorial;
        }

        private void FrmTradeOffAnalysis_Load(object sender, EventArgs e)
        {
            // The null cast succeeds, but a parent that is not an FrmMain throws here. With no
            // parent, MainForm is null and the participant handlers fail when they use it.
            MainForm = (FrmMain)this.MdiParent; 
        }

        /// <summary>
        /// Wired to both marginal combo boxes. CheckAct1Marg.SelectedItem is read without a -1
        /// check, so action 1 must be chosen before this runs. Which decision-model form supplies
        /// the data depends on the checked algorithm radio. If none of the three is checked,
        /// nothing changes.
        /// </summary>
        private void CheckAct1Marg_SelectedIndexChanged(object sender, EventArgs e)
        {
            double[] Marginal;
            String[] Labels; 
            
            int ActionId1 = 0, ActionId2 = 0, CriteriaCount;

            // Every branch below uses the same algorithm and differs only in which decision-model
            // form it reads ActionFinalStructureWithUtilitiesArray and uUtilities from.
            if (ClassForms.AlgorithmSelectionForm.RadioStochasticUta.Checked == true)
            {
                // Finds the action indices by ActionName. An unmatched name leaves the index at 0,
                // and a later duplicate name overrides an earlier one.
                for (int i = 0; i < ClassForms.DecisionModelStochasticUtaForm.ActionFinalStructureWithUtilitiesArray.Length; i++)
                {
                    if (ClassForms.DecisionModelStochasticUtaForm.ActionFinalStructureWithUtilitiesArray[i].ActionName == CheckAct1Marg.SelectedItem.ToString())
                        ActionId1 = i;

                    if (CheckAct2Marg.SelectedIndex != -1)
                    {
                        if (ClassForms.DecisionModelStochasticUtaForm.ActionFinalStructureWithUtilitiesArray[i].ActionName == CheckAct2Marg.SelectedItem.ToString())
                            ActionId2 = i;
                    }
                }

                // Both series are cleared, so the second stays empty unless an action 2 is also
                // selected.
                ChartMarginal.Series[0].Points.Clear();
                ChartMarginal.Series[1].Points.Clear();
                
                // CriteriaCount is the offset of the current criterion's first segment in the flat
                // uUtilities and possibility arrays. It grows by each criterion's segment count.
                CriteriaCount = 0;

                Marginal = new double[MainForm.VariablesClass.CriterionName.Length]; ;
                Labels = MainForm.VariablesClass.CriterionName;

                for (int Cr = 0; Cr < MainForm.VariablesClass.CriterionName.Length; Cr++)
                {
                    // j starts at 1, so the first segment of every criterion is skipped. With
                    // segment counts 3 and 2, criterion 0 reads indices 1 and 2, and criterion 1
                    // reads index 4.
                    for (int j = 1; j < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[Cr]; j++)
                    {
                        // Only the text after the '=' in each uUtilities entry is parsed as the
                        // utility. For example, utilities 0.2 and 0.5 with possibilities 0.3 and
                        // 0.7 sum to 0.06 + 0.35 = 0.41.
                        Marginal[Cr] += (Convert.ToDouble(ClassForms.DecisionModelStochasticUtaForm.uUtilities[CriteriaCount + j].Split('=')[1]) * Convert.ToDouble(ClassForms.DecisionModelStochasticUtaForm.ActionFinalStructureWithUtilitiesArray[ActionId1].ActionFunctionSegmentPosibility[CriteriaCount + j]));
                    }

                    Marginal[Cr] = Math.Round(Marginal[Cr], 3);

                    // Advances the offset past this criterion's segments so the next criterion
                    // reads its own block.
                    CriteriaCount += MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[Cr];
                }

                // Binds one bar per criterion name for the first action.
                ChartMarginal.Series[0].Points.DataBindXY(Labels, Marginal);

                // The second action is computed the same way, with the offset reset to 0, but only
                // when its combo has a selection.
                if (CheckAct2Marg.SelectedIndex != -1)
                {
                    CriteriaCount = 0;

                    Marginal = new double[MainForm.VariablesClass.CriterionName.Length]; ;
                    Labels = MainForm.VariablesClass.CriterionName;

                    for (int Cr = 0; Cr < MainForm.VariablesClass.CriterionName.Length; Cr++)
                    {
                        for (int j = 1; j < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[Cr]; j++)
                        {
                            Marginal[Cr] += (Convert.ToDouble(ClassForms.DecisionModelStochasticUtaForm.uUtilities[CriteriaCount + j].Split('=')[1]) * Convert.ToDouble(ClassForms.DecisionModelStochasticUtaForm.ActionFinalStructureWithUtilitiesArray[ActionId2].ActionFunctionSegmentPosibility[CriteriaCount + j]));
                        }

                        Marginal[Cr] = Math.Round(Marginal[Cr], 3);

                        CriteriaCount += MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[Cr];
                    }

                    ChartMarginal.Series[1].Points.DataBindXY(Labels, Marginal);
                }
            }
            else if (ClassForms.AlgorithmSelectionForm.RadioUtaGms.Checked == true)
            {
                for (int i = 0; i < ClassForms.DecisionModelUtaGmsForm.ActionFinalStructureWithUtilitiesArray.Length; i++)
                {
                    if (ClassForms.DecisionModelUtaGmsForm.ActionFinalStructureWithUtilitiesArray[i].ActionName == CheckAct1Marg.SelectedItem.ToString())
                        ActionId1 = i;

                    if (CheckAct2Marg.SelectedIndex != -1)
                    {
                        if (ClassForms.DecisionModelUtaGmsForm.ActionFinalStructureWithUtilitiesArray[i].ActionName == CheckAct2Marg.SelectedItem.ToString())
                            ActionId2 = i;
                    }
                }

                ChartMarginal.Series[0].Points.Clear();
                ChartMarginal.Series[1].Points.Clear();

                CriteriaCount = 0;

                Marginal = new double[MainForm.VariablesClass.CriterionName.Length]; ;
                Labels = MainForm.VariablesClass.CriterionName;

                for (int Cr = 0; Cr < MainForm.VariablesClass.CriterionName.Length; Cr++)
                {
                    // The same skip of each criterion's first segment and the same flat offset
                    // apply to this form's arrays.
                    for (int j = 1; j < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[Cr]; j++)
                    {
                        Marginal[Cr] += (Convert.ToDouble(ClassForms.DecisionModelUtaGmsForm.uUtilities[CriteriaCount + j].Split('=')[1]) * Convert.ToDouble(ClassForms.DecisionModelUtaGmsForm.ActionFinalStructureWithUtilitiesArray[ActionId1].ActionFunctionSegmentPosibility[CriteriaCount + j]));
                    }

                    Marginal[Cr] = Math.Round(Marginal[Cr], 3);

                    CriteriaCount += MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[Cr];
                }

                ChartMarginal.Series[0].Points.DataBindXY(Labels, Marginal);

                if (CheckAct2Marg.SelectedIndex != -1)
                {
                    CriteriaCount = 0;

                    Marginal = new double[MainForm.VariablesClass.CriterionName.Length]; ;
                    Labels = MainForm.VariablesClass.CriterionName;

                    for (int Cr = 0; Cr < MainForm.VariablesClass.CriterionName.Length; Cr++)
                    {
                        for (int j = 1; j < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[Cr]; j++)
                        {
                            Marginal[Cr] += (Convert.ToDouble(ClassForms.DecisionModelUtaGmsForm.uUtilities[CriteriaCount + j].Split('=')[1]) * Convert.ToDouble(ClassForms.DecisionModelUtaGmsForm.ActionFinalStructureWithUtilitiesArray[ActionId2].ActionFunctionSegmentPosibility[CriteriaCount + j]));
                        }

                        Marginal[Cr] = Math.Round(Marginal[Cr], 3);

                        CriteriaCount += MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[Cr];
                    }

                    ChartMarginal.Series[1].Points.DataBindXY(Labels, Marginal);
                }
            }
            else if (ClassForms.AlgorithmSelectionForm.RadioExtremeRanking.Checked == true)
            {
                for (int i = 0; i < ClassForms.DecisionModelExtremeRankingForm.ActionFinalStructureWithUtilitiesArray.Length; i++)
                {
                    if (ClassForms.DecisionModelExtremeRankingForm.ActionFinalStructureWithUtilitiesArray[i].ActionName == CheckAct1Marg.SelectedItem.ToString())
                        ActionId1 = i;

                    if (CheckAct2Marg.SelectedIndex != -1)
                    {
                        if (ClassForms.DecisionModelExtremeRankingForm.ActionFinalStructureWithUtilitiesArray[i].ActionName == CheckAct2Marg.SelectedItem.ToString())
                            ActionId2 = i;
                    }
                }

                ChartMarginal.Series[0].Points.Clear();
                ChartMarginal.Series[1].Points.Clear();

                CriteriaCount = 0;

                Marginal = new double[MainForm.VariablesClass.CriterionName.Length]; ;
                Labels = MainForm.VariablesClass.CriterionName;

                for (int Cr = 0; Cr < MainForm.VariablesClass.CriterionName.Length; Cr++)
                {
                    // Utility times possibility is summed over segments 1 to count−1 of each
                    // criterion, using this form's arrays.
                    for (int j = 1; j < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[Cr]; j++)
                    {
                        Marginal[Cr] += (Convert.ToDouble(ClassForms.DecisionModelExtremeRankingForm.uUtilities[CriteriaCount + j].Split('=')[1]) * Convert.ToDouble(ClassForms.DecisionModelExtremeRankingForm.ActionFinalStructureWithUtilitiesArray[ActionId1].ActionFunctionSegmentPosibility[CriteriaCount + j]));
                    }

                    Marginal[Cr] = Math.Round(Marginal[Cr], 3);

                    CriteriaCount += MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[Cr];
                }

                ChartMarginal.Series[0].Points.DataBindXY(Labels, Marginal);

                if (CheckAct2Marg.SelectedIndex != -1)
                {
                    CriteriaCount = 0;

                    Marginal = new double[MainForm.VariablesClass.CriterionName.Length]; ;
                    Labels = MainForm.VariablesClass.CriterionName;

                    for (int Cr = 0; Cr < MainForm.VariablesClass.CriterionName.Length; Cr++)
                    {
                        for (int j = 1; j < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[Cr]; j++)
                        {
                            Marginal[Cr] += (Convert.ToDouble(ClassForms.DecisionModelExtremeRankingForm.uUtilities[CriteriaCount + j].Split('=')[1]) * Convert.ToDouble(ClassForms.DecisionModelExtremeRankingForm.ActionFinalStructureWithUtilitiesArray[ActionId2].ActionFunctionSegmentPosibility[CriteriaCount + j]));
                        }

                        Marginal[Cr] = Math.Round(Marginal[Cr], 3);

                        CriteriaCount += MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[Cr];
                    }

                    ChartMarginal.Series[1].Points.DataBindXY(Labels, Marginal);
                }
            }
        }

        /// <summary>
        /// Uses a new dialog rather than the SaveFileDialog field. It drops the last four
        /// characters of the chosen name and writes two JPEGs from it. For example, "Image.jpg"
        /// produces "Image_regression.jpg" from the distribution chart and "Image_marginalA.jpg"
        /// from the marginal chart. The chosen name must end in a four-character extension such as
        /// ".jpg".
        /// </summary>
        private void ButtonSaveRanking_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "JPG File (*.jpg)|*.jpg";
            saveFileDialog.DefaultExt = ".jpg";
            saveFileDialog.FileName = "Image";
            DialogResult DialogResult = saveFileDialog.ShowDialog();

            // Lets the form repaint after the dialog closes, before the charts are rendered to
            // files.
            Application.DoEvents();

            if (DialogResult == DialogResult.OK)
            {
                ChartDistribution.SaveImage(saveFileDialog.FileName.Remove(saveFileDialog.FileName.Length - 4, 4) + "_regression.jpg", ImageFormat.Jpeg);
                ChartMarginal.SaveImage(saveFileDialog.FileName.Remove(saveFileDialog.FileName.Length - 4, 4) + "_marginalA.jpg", ImageFormat.Jpeg);
            }
        }

        /// <summary>
        /// CurrentDataComparison is 1-based and runs from 1 to NumberOfParticipants. Participant
        /// n's actions sit at index n − 1 of ActionFinalStructureArrayArray. For example, moving
        /// from 2 of 3 to 3 of 3 loads the array at index 2.
        /// </summary>
        private void ButtonNextParticipant_Click(object sender, EventArgs e)
        {

            if (MainForm.CurrentDataComparison < MainForm.NumberOfParticipants)
            {
                MainForm.CurrentDataComparison = MainForm.CurrentDataComparison + 1;

                LabelParticipants.Text = MainForm.CurrentDataComparison + "/" + MainForm.NumberOfParticipants;

                // Replaces the parent's shared ActionFinalStructureArray, so every reader of
                // VariablesClass now sees this participant's actions.
                MainForm.VariablesClass.ActionFinalStructureArray = (ClassSolverVariables.ActionFinalStructure[])ClassForms.ListOfActionsForm.ActionFinalStructureArrayArray.GetValue((MainForm.CurrentDataComparison - 1));

                // Redraws only the distribution chart with the current selections. The marginal
                // chart is left as it was.
                FixCompareChart(CheckCriterion.SelectedIndex, CheckAction1.SelectedIndex, CheckAction2.SelectedIndex);
            }
        }

        private void ButtonPrevParticipant_Click(object sender, EventArgs e)
        {

            // Stops at participant 1 and otherwise mirrors the next-participant step.
            if (MainForm.CurrentDataComparison > 1)
            {
                MainForm.CurrentDataComparison = MainForm.CurrentDataComparison - 1;

                LabelParticipants.Text = MainForm.CurrentDataComparison + "/" + MainForm.NumberOfParticipants;

                // Loads the previous participant's array into the parent's shared state, using the
                // same 1-based-to-index shift.
                MainForm.VariablesClass.ActionFinalStructureArray = (ClassSolverVariables.ActionFinalStructure[])ClassForms.ListOfActionsForm.ActionFinalStructureArrayArray.GetValue((MainForm.CurrentDataComparison - 1));

                FixCompareChart(CheckCriterion.SelectedIndex, CheckAction1.SelectedIndex, CheckAction2.SelectedIndex);
            }
        }

        /// <summary>
        /// Wired to Label3's Click in InitializeComponent and takes no action.
        /// </summary>
        private void Label3_Click(object sender, EventArgs e)
        {

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the container when disposing. base.Dispose then releases the controls added
            // through Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two tabs, each holding a chart and a docked picker panel. The three distribution
        /// combos share one SelectedIndexChanged handler, and both marginal combos share another.
        /// The Suspend/BeginInit calls at the top pair with the Resume/EndInit calls at the end, so
        /// layout and chart setup run once after every property is set. Close is the CancelButton,
        /// so Esc also goes through the hiding FormClosing handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.PanelBottomBg = new System.Windows.Forms.Panel();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.PanelMiddleBg = new System.Windows.Forms.Panel();
            this.TabControlProfile = new System.Windows.Forms.TabControl();
            this.TabCompare = new System.Windows.Forms.TabPage();
            this.ChartDistribution = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.Panel2 = new System.Windows.Forms.Panel();
            this.CheckCriterion = new System.Windows.Forms.ComboBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.PanelCriteria = new System.Windows.Forms.Panel();
            this.LabelParticipants = new System.Windows.Forms.Label();
            this.CheckAction2 = new System.Windows.Forms.ComboBox();
            this.ButtonNextParticipant = new System.Windows.Forms.Button();
            this.ButtonPrevParticipant = new System.Windows.Forms.Button();
            this.Label3 = new System.Windows.Forms.Label();
            this.CheckAction1 = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.TabMarginal = new System.Windows.Forms.TabPage();
            this.ChartMarginal = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.Panel3 = new System.Windows.Forms.Panel();
            this.CheckAct2Marg = new System.Windows.Forms.ComboBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.CheckAct1Marg = new System.Windows.Forms.ComboBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.PanelBottomBg.SuspendLayout();
            this.PanelMiddleBg.SuspendLayout();
            this.TabControlProfile.SuspendLayout();
            this.TabCompare.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartDistribution)).BeginInit();
            this.Panel2.SuspendLayout();
            this.PanelCriteria.SuspendLayout();
            this.TabMarginal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartMarginal)).BeginInit();
            this.Panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelBottomBg
            // 
            this.PanelBottomBg.BackColor = System.Drawing.Color.White;
            this.PanelBottomBg.Controls.Add(this.ButtonClose);
            this.PanelBottomBg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBottomBg.Location = new System.Drawing.Point(0, 433);
            this.PanelBottomBg.Name = "PanelBottomBg";
            this.PanelBottomBg.Padding = new System.Windows.Forms.Padding(5);
            this.PanelBottomBg.Size = new System.Drawing.Size(682, 40);
            this.PanelBottomBg.TabIndex = 14;
            // 
            // ButtonClose
            // 
            this.ButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.ButtonClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.ButtonClose.ForeColor = System.Drawing.Color.Black;
            this.ButtonClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ButtonClose.Location = new System.Drawing.Point(590, 5);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(87, 30);
            this.ButtonClose.TabIndex = 10;
            this.ButtonClose.Text = "Close";
            this.ButtonClose.UseVisualStyleBackColor = false;
            this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // SaveFileDialog
            // 
            this.SaveFileDialog.FileName = "Action Graph";
            this.SaveFileDialog.Filter = "JPG Format (*.jpg)|*.jpg";
            // 
            // PanelMiddleBg
            // 
            this.PanelMiddleBg.BackColor = System.Drawing.Color.White;
            this.PanelMiddleBg.Controls.Add(this.TabControlProfile);
            this.PanelMiddleBg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMiddleBg.Location = new System.Drawing.Point(0, 0);
            this.PanelMiddleBg.Name = "PanelMiddleBg";
            this.PanelMiddleBg.Padding = new System.Windows.Forms.Padding(2);
            this.PanelMiddleBg.Size = new System.Drawing.Size(682, 433);
            this.PanelMiddleBg.TabIndex = 13;
            // 
            // TabControlProfile
            // 
            this.TabControlProfile.Controls.Add(this.TabCompare);
            this.TabControlProfile.Controls.Add(this.TabMarginal);
            this.TabControlProfile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControlProfile.Font = new System.Drawing.Font("Arial", 9F);
            this.TabControlProfile.Location = new System.Drawing.Point(2, 2);
            this.TabControlProfile.Margin = new System.Windows.Forms.Padding(9, 5, 9, 9);
            this.TabControlProfile.Name = "TabControlProfile";
            this.TabControlProfile.Padding = new System.Drawing.Point(8, 4);
            this.TabControlProfile.SelectedIndex = 0;
            this.TabControlProfile.Size = new System.Drawing.Size(678, 429);
            this.TabControlProfile.TabIndex = 1;
            // 
            // TabCompare
            // 
            this.TabCompare.Controls.Add(this.ChartDistribution);
            this.TabCompare.Controls.Add(this.Panel2);
            this.TabCompare.Controls.Add(this.PanelCriteria);
            this.TabCompare.Location = new System.Drawing.Point(4, 28);
            this.TabCompare.Name = "TabCompare";
            this.TabCompare.Padding = new System.Windows.Forms.Padding(3);
            this.TabCompare.Size = new System.Drawing.Size(670, 397);
            this.TabCompare.TabIndex = 0;
            this.TabCompare.Text = "Action Distribution on Criterion";
            this.TabCompare.UseVisualStyleBackColor = true;
            // 
            // ChartDistribution
            // 
            this.ChartDistribution.BackColor = System.Drawing.Color.Gainsboro;
            this.ChartDistribution.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            this.ChartDistribution.BorderlineColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            this.ChartDistribution.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            this.ChartDistribution.BorderlineWidth = 2;
            this.ChartDistribution.BorderSkin.SkinStyle = System.Windows.Forms.DataVisualization.Charting.BorderSkinStyle.Emboss;
            chartArea1.Area3DStyle.Inclination = 5;
            chartArea1.Area3DStyle.IsClustered = true;
            chartArea1.Area3DStyle.IsRightAngleAxes = false;
            chartArea1.Area3DStyle.Rotation = 10;
            chartArea1.Area3DStyle.WallWidth = 5;
            chartArea1.AxisX.Interval = 1D;
            chartArea1.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisX.IntervalOffset = 1D;
            chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8F);
            chartArea1.AxisX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.AxisX.Title = "Segment";
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea1.AxisY.IsInterlaced = true;
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8F);
            chartArea1.AxisY.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.AxisY.Maximum = 1D;
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.AxisY.Title = "Value";
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(165)))), ((int)(((byte)(191)))), ((int)(((byte)(228)))));
            chartArea1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea1.BackSecondaryColor = System.Drawing.Color.Transparent;
            chartArea1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.Name = "ChaCriLin";
            chartArea1.ShadowColor = System.Drawing.Color.Transparent;
            this.ChartDistribution.ChartAreas.Add(chartArea1);
            this.ChartDistribution.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChartDistribution.Location = new System.Drawing.Point(3, 3);
            this.ChartDistribution.Name = "ChartDistribution";
            series1.BorderColor = System.Drawing.Color.Teal;
            series1.ChartArea = "ChaCriLin";
            series1.Color = System.Drawing.Color.MediumTurquoise;
            series1.IsValueShownAsLabel = true;
            series1.MarkerSize = 6;
            series1.Name = "Act1";
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.String;
            series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series2.BorderColor = System.Drawing.Color.Teal;
            series2.ChartArea = "ChaCriLin";
            series2.Color = System.Drawing.Color.Khaki;
            series2.IsValueShownAsLabel = true;
            series2.MarkerSize = 6;
            series2.Name = "Act2";
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.String;
            series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.ChartDistribution.Series.Add(series1);
            this.ChartDistribution.Series.Add(series2);
            this.ChartDistribution.Size = new System.Drawing.Size(664, 284);
            this.ChartDistribution.TabIndex = 15;
            // 
            // Panel2
            // 
            this.Panel2.Controls.Add(this.CheckCriterion);
            this.Panel2.Controls.Add(this.Label2);
            this.Panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel2.Location = new System.Drawing.Point(3, 287);
            this.Panel2.Name = "Panel2";
            this.Panel2.Size = new System.Drawing.Size(664, 37);
            this.Panel2.TabIndex = 14;
            // 
            // CheckCriterion
            // 
            this.CheckCriterion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CheckCriterion.FormattingEnabled = true;
            this.CheckCriterion.Location = new System.Drawing.Point(72, 6);
            this.CheckCriterion.Name = "CheckCriterion";
            this.CheckCriterion.Size = new System.Drawing.Size(180, 25);
            this.CheckCriterion.TabIndex = 1;
            this.CheckCriterion.SelectedIndexChanged += new System.EventHandler(this.CheckCriterion_SelectedIndexChanged);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(5, 10);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(67, 17);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "Criterion:";
            // 
            // PanelCriteria
            // 
            this.PanelCriteria.Controls.Add(this.LabelParticipants);
            this.PanelCriteria.Controls.Add(this.CheckAction2);
            this.PanelCriteria.Controls.Add(this.ButtonNextParticipant);
            this.PanelCriteria.Controls.Add(this.ButtonPrevParticipant);
            this.PanelCriteria.Controls.Add(this.Label3);
            this.PanelCriteria.Controls.Add(this.CheckAction1);
            this.PanelCriteria.Controls.Add(this.Label1);
            this.PanelCriteria.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelCriteria.Location = new System.Drawing.Point(3, 324);
            this.PanelCriteria.Name = "PanelCriteria";
            this.PanelCriteria.Size = new System.Drawing.Size(664, 70);
            this.PanelCriteria.TabIndex = 13;
            // 
            // LabelParticipants
            // 
            this.LabelParticipants.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.LabelParticipants.ForeColor = System.Drawing.Color.SlateGray;
            this.LabelParticipants.Location = new System.Drawing.Point(547, 34);
            this.LabelParticipants.Name = "LabelParticipants";
            this.LabelParticipants.Size = new System.Drawing.Size(67, 30);
            this.LabelParticipants.TabIndex = 16;
            this.LabelParticipants.Text = "1/1";
            this.LabelParticipants.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CheckAction2
            // 
            this.CheckAction2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CheckAction2.FormattingEnabled = true;
            this.CheckAction2.Location = new System.Drawing.Point(72, 37);
            this.CheckAction2.Name = "CheckAction2";
            this.CheckAction2.Size = new System.Drawing.Size(180, 25);
            this.CheckAction2.TabIndex = 3;
            this.CheckAction2.SelectedIndexChanged += new System.EventHandler(this.CheckCriterion_SelectedIndexChanged);
            // 
            // ButtonNextParticipant
            // 
            this.ButtonNextParticipant.BackColor = System.Drawing.Color.Transparent;
            this.ButtonNextParticipant.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonNextParticipant.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ButtonNextParticipant.ForeColor = System.Drawing.Color.Black;
            this.ButtonNextParticipant.Location = new System.Drawing.Point(621, 34);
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
            this.ButtonPrevParticipant.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ButtonPrevParticipant.ForeColor = System.Drawing.Color.Black;
            this.ButtonPrevParticipant.Location = new System.Drawing.Point(500, 34);
            this.ButtonPrevParticipant.Name = "ButtonPrevParticipant";
            this.ButtonPrevParticipant.Size = new System.Drawing.Size(40, 30);
            this.ButtonPrevParticipant.TabIndex = 14;
            this.ButtonPrevParticipant.Text = "<<";
            this.ButtonPrevParticipant.UseVisualStyleBackColor = false;
            this.ButtonPrevParticipant.Click += new System.EventHandler(this.ButtonPrevParticipant_Click);
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(5, 41);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(64, 17);
            this.Label3.TabIndex = 2;
            this.Label3.Text = "Action 2:";
            this.Label3.Click += new System.EventHandler(this.Label3_Click);
            // 
            // CheckAction1
            // 
            this.CheckAction1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CheckAction1.FormattingEnabled = true;
            this.CheckAction1.Location = new System.Drawing.Point(72, 6);
            this.CheckAction1.Name = "CheckAction1";
            this.CheckAction1.Size = new System.Drawing.Size(180, 25);
            this.CheckAction1.TabIndex = 1;
            this.CheckAction1.SelectedIndexChanged += new System.EventHandler(this.CheckCriterion_SelectedIndexChanged);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(5, 10);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(64, 17);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Action 1:";
            // 
            // TabMarginal
            // 
            this.TabMarginal.Controls.Add(this.ChartMarginal);
            this.TabMarginal.Controls.Add(this.Panel3);
            this.TabMarginal.Location = new System.Drawing.Point(4, 28);
            this.TabMarginal.Name = "TabMarginal";
            this.TabMarginal.Padding = new System.Windows.Forms.Padding(3);
            this.TabMarginal.Size = new System.Drawing.Size(670, 397);
            this.TabMarginal.TabIndex = 2;
            this.TabMarginal.Text = "Marginal Utilities";
            this.TabMarginal.UseVisualStyleBackColor = true;
            // 
            // ChartMarginal
            // 
            this.ChartMarginal.BackColor = System.Drawing.Color.Gainsboro;
            this.ChartMarginal.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            this.ChartMarginal.BorderlineColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            this.ChartMarginal.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            this.ChartMarginal.BorderlineWidth = 2;
            this.ChartMarginal.BorderSkin.SkinStyle = System.Windows.Forms.DataVisualization.Charting.BorderSkinStyle.Emboss;
            chartArea2.Area3DStyle.Inclination = 5;
            chartArea2.Area3DStyle.IsClustered = true;
            chartArea2.Area3DStyle.IsRightAngleAxes = false;
            chartArea2.Area3DStyle.Rotation = 10;
            chartArea2.Area3DStyle.WallWidth = 5;
            chartArea2.AxisX.Interval = 1D;
            chartArea2.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea2.AxisX.IntervalOffset = 1D;
            chartArea2.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8F);
            chartArea2.AxisX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea2.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea2.AxisX.Title = "Criterion";
            chartArea2.AxisX.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea2.AxisY.IsInterlaced = true;
            chartArea2.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8F);
            chartArea2.AxisY.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea2.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea2.AxisY.Title = "Utility";
            chartArea2.AxisY.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(165)))), ((int)(((byte)(191)))), ((int)(((byte)(228)))));
            chartArea2.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea2.BackSecondaryColor = System.Drawing.Color.Transparent;
            chartArea2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea2.Name = "ChaCriLin";
            chartArea2.ShadowColor = System.Drawing.Color.Transparent;
            this.ChartMarginal.ChartAreas.Add(chartArea2);
            this.ChartMarginal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChartMarginal.Location = new System.Drawing.Point(3, 3);
            this.ChartMarginal.Name = "ChartMarginal";
            series3.BorderColor = System.Drawing.Color.Teal;
            series3.ChartArea = "ChaCriLin";
            series3.Color = System.Drawing.Color.Thistle;
            series3.IsValueShownAsLabel = true;
            series3.MarkerSize = 6;
            series3.Name = "Act1";
            series3.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.String;
            series3.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series4.BorderColor = System.Drawing.Color.Teal;
            series4.ChartArea = "ChaCriLin";
            series4.Color = System.Drawing.Color.PaleTurquoise;
            series4.IsValueShownAsLabel = true;
            series4.MarkerSize = 6;
            series4.Name = "Act2";
            series4.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.String;
            series4.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.ChartMarginal.Series.Add(series3);
            this.ChartMarginal.Series.Add(series4);
            this.ChartMarginal.Size = new System.Drawing.Size(664, 321);
            this.ChartMarginal.TabIndex = 17;
            // 
            // Panel3
            // 
            this.Panel3.Controls.Add(this.CheckAct2Marg);
            this.Panel3.Controls.Add(this.Label4);
            this.Panel3.Controls.Add(this.CheckAct1Marg);
            this.Panel3.Controls.Add(this.Label5);
            this.Panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel3.Location = new System.Drawing.Point(3, 324);
            this.Panel3.Name = "Panel3";
            this.Panel3.Size = new System.Drawing.Size(664, 70);
            this.Panel3.TabIndex = 16;
            // 
            // CheckAct2Marg
            // 
            this.CheckAct2Marg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CheckAct2Marg.FormattingEnabled = true;
            this.CheckAct2Marg.Location = new System.Drawing.Point(72, 37);
            this.CheckAct2Marg.Name = "CheckAct2Marg";
            this.CheckAct2Marg.Size = new System.Drawing.Size(180, 25);
            this.CheckAct2Marg.TabIndex = 3;
            this.CheckAct2Marg.SelectedIndexChanged += new System.EventHandler(this.CheckAct1Marg_SelectedIndexChanged);
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(5, 41);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(64, 17);
            this.Label4.TabIndex = 2;
            this.Label4.Text = "Action 2:";
            // 
            // CheckAct1Marg
            // 
            this.CheckAct1Marg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CheckAct1Marg.FormattingEnabled = true;
            this.CheckAct1Marg.Location = new System.Drawing.Point(72, 6);
            this.CheckAct1Marg.Name = "CheckAct1Marg";
            this.CheckAct1Marg.Size = new System.Drawing.Size(180, 25);
            this.CheckAct1Marg.TabIndex = 1;
            this.CheckAct1Marg.SelectedIndexChanged += new System.EventHandler(this.CheckAct1Marg_SelectedIndexChanged);
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(5, 10);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(64, 17);
            this.Label5.TabIndex = 0;
            this.Label5.Text = "Action 1:";
            // 
            // FrmDataComparison
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.CancelButton = this.ButtonClose;
            this.ClientSize = new System.Drawing.Size(682, 473);
            this.Controls.Add(this.PanelMiddleBg);
            this.Controls.Add(this.PanelBottomBg);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDataComparison";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Data Comparison";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTradeOffAnalysis_FormClosing);
            this.Load += new System.EventHandler(this.FrmTradeOffAnalysis_Load);
            this.PanelBottomBg.ResumeLayout(false);
            this.PanelMiddleBg.ResumeLayout(false);
            this.TabControlProfile.ResumeLayout(false);
            this.TabCompare.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChartDistribution)).EndInit();
            this.Panel2.ResumeLayout(false);
            this.Panel2.PerformLayout();
            this.PanelCriteria.ResumeLayout(false);
            this.PanelCriteria.PerformLayout();
            this.TabMarginal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChartMarginal)).EndInit();
            this.Panel3.ResumeLayout(false);
            this.Panel3.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
