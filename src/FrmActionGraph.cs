/*
 * Draws a column chart of one action's probability for each segment of a criterion picked in the
 * drop-down list. The caller fills the public fields before the form is shown. On load the title
 * and list are filled and the first criterion is selected, which raises the selection handler.
 * That handler picks the discrete or continuous builder from the criterion's type. Each builder
 * reads the action's distribution string for that criterion, computes one value per segment,
 * rescales the values to sum to one and binds them to the single series. Any exception in a
 * builder becomes an error message box.
 */
#region  Using Directives
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
#endregion
namespace StochasticUta
{
    #region Partial Class
    /// <summary>
    /// Represents the child window Form with column graph that shows the criterion segments, with their probabilities, for one selected action. 
    /// </summary>
    public partial class FrmActionGraph : Form
    {
        #region  MyMembers
        /// <summary>
        /// Represents and Initial directory string variable.
        /// </summary>
        public string initialDirectory;
        /// <summary>
        /// Represents the instance of the main Tallos Form.
        /// </summary>
        public FrmMain MainForm = null;
        /// <summary>
        /// Represents an array with the name of the criteria.
        /// </summary>
        public string[] CriterionName = new string[0];
        /// <summary>
        /// Represents the structure that has all the data for one selected final action.
        /// </summary>
        public ClassSolverVariables.ActionFinalStructure ActionFinalStructure;
        /// <summary>
        /// Represents the instance of the class variables.
        /// </summary>
        public ClassSolverVariables VariablesClass = new ClassSolverVariables();
        #endregion
        #region  Public Event Handler
        /// <summary>
        /// Closes the form. The designer also sets this button as the form's CancelButton with
        /// DialogResult Cancel, so Esc closes the form too.
        /// </summary>
        public void ButtonClose_Click(Object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Represents event that is firing in case the user presses the button for saving the final ranking column graph or histogram.
        /// </summary>
        /// <param name="ev">Represents the event arguments.</param>
        public void ButtonSaveRanking_Click(Object sender, EventArgs ev)
        {
            // The dialog's filter offers only JPG, and its default file name is set in the
            // designer; cancelling the dialog leaves nothing written.
            DialogResult rs = SaveFileDialog.ShowDialog();
            if (rs == DialogResult.OK)
            {
                // Saves whatever the chart currently shows, so the saved image is the criterion
                // last selected in the list.
                ChartColumns.SaveImage(SaveFileDialog.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
        }
        #endregion
        #region  MyEvents

        /// <summary>
        /// Represents event that is firing when the form loads; fills the title and the criteria combobox.
        /// </summary>
        /// <param name="sender">Represents the object that raised the event.</param>
        /// <param name="e">Represents the event arguments.</param>
        private void FrmActionGraph_Load(object sender, System.EventArgs e)
        {
            // ActionFinalStructure must be assigned before the form loads, since its action name
            // becomes the chart title.
            ChartColumns.Titles[0].Text = string.Format("Action Name: {0}", ActionFinalStructure.ActionName);
            CheckCriterion.Items.Clear();
            // List positions follow CriterionName order, and the selection handler uses each
            // position as the criterion index into the type and distribution arrays, so those
            // arrays must share that order.
            for (int i = 0; i < CriterionName.Length; i++)
            {
                CheckCriterion.Items.Add(CriterionName[i]);
            }
            // Selecting index 0 raises SelectedIndexChanged, so the first criterion is drawn as
            // soon as the form opens. This needs at least one criterion name; with an empty list,
            // setting index 0 throws, and Load has no catch.
            CheckCriterion.SelectedIndex = 0;
        }

        /// <summary>
        /// Represents event that is firing in case the user selects a combobox field, representing a final action.
        /// </summary>
        /// <param name="sender">Represents which object the used selects.</param>
        /// <param name="e">Represents the event arguments.</param>
        private void CheckCriterion_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The type is read from this form's own VariablesClass, while the continuous builder
            // reads MainForm.VariablesClass, so both must hold matching criteria. A type other
            // than "Discrete" or "Continuous" leaves the chart as it was.
            if (VariablesClass.CriterionType[CheckCriterion.SelectedIndex] == "Discrete")
            {
                FixActionGraphDiscrete(CheckCriterion.SelectedIndex);
            }
            else if
                (VariablesClass.CriterionType[CheckCriterion.SelectedIndex] == "Continuous")
            {
                FixActionGraphContinuous(CheckCriterion.SelectedIndex);
            }
        }

        #endregion

        #region MyProcedures and Functions
        /// <summary>
        /// Represents procedure that correctly constructs the column graph for one action for the case of discrete criteria.
        /// </summary>
        /// <param name="CriterionId">Represents the id of the criterion that we want to construct the column graph.</param> 
        public void FixActionGraphDiscrete(int CriterionId)
        {
            // Everything that can fail sits inside this try, including a missing string, a bad
            // number format, a parameter count that is too short and an out-of-range index. On
            // failure the catch shows a message and the series keeps its earlier points.
            try
            {
                string strValueYDistribution;
                double[] dblDistributionArray = new double[0];
                string[] strSegments = new string[0];

                //extract probabilities for the current criterion
                strValueYDistribution = ActionFinalStructure.FinalSegmentProbabilityWithSegments[CriterionId];

                // The string's first three characters name the distribution. The values start
                // after two more characters, and the final character is dropped. For a
                // 12-character string, the name is characters 0 to 2 and the values are characters
                // 5 to 10.
                string strDistributionName = strValueYDistribution.Substring(0, 3);
                //distribution values seperated by ';'
                string strDistributionValues = strValueYDistribution.Substring(strDistributionName.Length + 2, strValueYDistribution.Length - strDistributionName.Length - 2 - 1);


                //dependsto witch distibution name we have we must create the equivalent probability
                if (strDistributionName == "dsc")
                {
                    dblDistributionArray = new double[strDistributionValues.Split(';').Length];
                    for (int i = 0; i < strDistributionValues.Split(';').Length; i = i + 1)
                    {
                        dblDistributionArray[i] = System.Convert.ToDouble(strDistributionValues.Split(';')[i]);
                    }
                    strSegments =
                    VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentName;
                }
                else if (strDistributionName == "bin")
                {
                    int s;
                    double q;
                    double NumSeg;
                    double Combination;
                    double BinomialDominator;
                    double X_s;
                    // With N segments, s = N - 1, so indexes run 0..s and the array gets one slot
                    // per segment. The single parameter q is the success probability.
                    s = VariablesClass.CriterionNumberOfSegments[CriterionId] - 1;
                    q = Double.Parse(strDistributionValues);
                    dblDistributionArray = new double[s + 1];
                    NumSeg = 1;
                    for (int i = 1; i <= s; i++)
                    {
                        // NumSeg ends as s!. Combination and BinomialDominator below become r! and
                        // (s-r)!, and every product starts at 1, so empty loops give 1.
                        NumSeg = System.Math.Abs(NumSeg * i);
                    }
                    for (int r = 0; r <= s; r++)
                    {
                        Combination = 1;
                        BinomialDominator = 1;
                        for (int i = 1; i <= r; i++)
                        {
                            Combination = System.Math.Abs(Combination * i);
                        }
                        for (int i = 1; i <= s - r; i++)
                        {
                            BinomialDominator = System.Math.Abs(BinomialDominator * i);
                        }
                        if (NumSeg == 0) { NumSeg = 1; }
                        if (Combination == 0) { Combination = 1; }
                        if (BinomialDominator == 0) { BinomialDominator = 1; }
                        // X_s is the binomial coefficient C(s, r). For s = 2 and q = 0.5 the
                        // values for r = 0, 1, 2 are 1·0.25, 2·0.25 and 1·0.25, which gives 0.25,
                        // 0.5 and 0.25.
                        X_s = NumSeg / (Combination * BinomialDominator);
                        dblDistributionArray[r] = Math.Round(X_s * Math.Pow(q, r) * Math.Pow(1 - q, s - r), 3);
                    }
                    strSegments =
                    VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentName;
                }
                else if (strDistributionName == "bnb")
                {
                    int n;
                    double alpha;
                    double beta;
                    // Beta-binomial over n + 1 segments, with parameters alpha then beta read from
                    // the first two ';' fields.
                    n = VariablesClass.CriterionNumberOfSegments[CriterionId] - 1;
                    alpha = Double.Parse((strDistributionValues).Split(';')[0]);
                    beta = Double.Parse((strDistributionValues).Split(';')[1]);
                    dblDistributionArray = new double[n + 1];
                    for (int r = 0; r <= n; r++)
                    {
                        // Gamma(n + 2)/(n + 1) equals n!, so the expression is C(n, r)·B(r+alpha,
                        // n-r+beta)/B(alpha, beta), built with the factorial-based Gamma helper.
                        // For alpha = beta = 1 and n = 2, every r gives 12/36 or 6/18, so the
                        // chart is flat at 0.333.
                        dblDistributionArray[r] = Math.Round((Gamma(r + alpha) * Gamma(n - r + beta) * Gamma(alpha + beta) * Gamma(n + 2)) / ((n + 1) * Gamma(alpha + beta + n) * Gamma(alpha) * Gamma(beta) * Gamma(r + 1) * Gamma(n - r + 1)), 3);
                    }
                    strSegments =
                    VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentName;
                }
                else if (strDistributionName == "gmp")
                {
                    int n;
                    double alpha;
                    double q;
                    // Parameters are read as alpha first and q second. Each segment i gets
                    // Gamma(i+q)·alpha^i / (Gamma(q)·(1+alpha)^(q+i)·i!).
                    n = VariablesClass.CriterionNumberOfSegments[CriterionId] - 1;
                    alpha = Double.Parse((strDistributionValues).Split(';')[0]);
                    q = Double.Parse((strDistributionValues).Split(';')[1]);
                    dblDistributionArray = new double[n + 1];
                    for (int i = 0; i <= n; i++)
                    {
                        // Worked case with alpha = 1, q = 1 and n = 2. The raw values are 0.5,
                        // 0.25 and 0.125, which sum to 0.875, and the rescaling below turns them
                        // into 0.571, 0.286 and 0.143.
                        dblDistributionArray[i] = Math.Round(((Gamma(i + q) * Math.Pow(alpha, i))) / (Gamma(q) * Math.Pow(1 + alpha, q + i) * Gamma(i + 1)), 3);
                    }
                    strSegments =
                    VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentName;
                }
                else if (strDistributionName == "dsu")
                {
                    int n;
                    double alpha;
                    double beta;
                    n = VariablesClass.CriterionNumberOfSegments[CriterionId] - 1;
                    alpha = Double.Parse((strDistributionValues).Split(';')[0]);
                    beta = Double.Parse((strDistributionValues).Split(';')[1]);
                    dblDistributionArray = new double[n + 1];
                    // Only indexes alpha-1 through beta-1 are set, and the rest stay 0.
                    // Convert.ToInt32 rounds alpha-1 to the nearest whole number. A beta larger
                    // than the segment count indexes past the array, and the catch handles that
                    // exception.
                    for (int i = System.Convert.ToInt32(alpha - 1); i <= beta - 1; i++)
                    {
                        // Example with alpha = 2 and beta = 4 on 5 segments: indexes 1, 2 and 3
                        // each get 0.333. Rescaling divides by their sum, 0.999, and they stay
                        // 0.333.
                        dblDistributionArray[i] =
                        Math.Round(1 / (beta - alpha + 1), 3);
                    }
                    strSegments =
                    VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentName;
                }
                // Rescaling divides each value by the sum and rounds to 3 decimals, so rounded
                // results can add up to slightly more or less than 1. If every value is 0, the
                // double division gives NaN rather than an exception. An unrecognised distribution
                // name leaves both arrays empty.
                double SumDistributionArray = 0;
                for (int i = 0; i < dblDistributionArray.Length; i++)
                {
                    SumDistributionArray = SumDistributionArray + dblDistributionArray[i];
                }
                for (int i = 0; i < dblDistributionArray.Length; i++)
                {
                    dblDistributionArray[i] = Math.Round((dblDistributionArray[i] / SumDistributionArray), 3);
                }
                ChartColumns.Series[0].LabelBackColor = Color.FromArgb(64, 255, 255, 200);
                // Segment names become the X labels and the rescaled probabilities the Y values.
                // The designer fixes the Y axis to the range 0 to 1 and shows each value as a
                // label.
                ChartColumns.Series[0].Points.DataBindXY(strSegments, dblDistributionArray);
            }

            catch (Exception)
            {
                // The same message is shown for every kind of failure, whatever the exception was.
                MessageBox.Show(this,
                "YOU HAVE NOT PROVIDE VALUES FOR THIS CRITERION", "TALOS",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Represents the implementation of the function Gamma based on the Factorial.
        /// </summary>
        /// <param name="FactorialValue">Represents the factorial value to calculate the Gamma value.</param>
        /// <returns>Returns the Gamma value.</returns>
        private double Gamma(double FactorialValue)
        {
            double ResultFactorial = 1;
            // Only whole numbers 1 up to FactorialValue - 1 are multiplied. So Gamma(5) = 1·2·3·4
            // = 24, and any argument of 2 or less returns 1 because the loop multiplies nothing or
            // only 1.
            for (int i = 1; i <= (FactorialValue - 1); i++)
            {
                ResultFactorial = System.Math.Abs(ResultFactorial * i);
            }
            return ResultFactorial;
        }
        /// <summary>
        /// Represents procedure that correctly constructs the column graph for one action for the case of continuous criteria.
        /// </summary>
        /// <param name="CriterionId">Represents the id of the criterion that we want to construct the column graph.</param> 
        public void FixActionGraphContinuous(int CriterionId)
        {
            // The parsing and error handling match the discrete builder, but the segment counts
            // and names here come from MainForm.VariablesClass. MainForm must therefore be set, or
            // the null reference ends in the error message.
            try
            {
                string strValueYDistribution;
                string[] strSegments = new string[0];
                double[] dblDistributionArray = new double[0];

                //extract probabilities for the current criterion
                strValueYDistribution = ActionFinalStructure.FinalSegmentProbabilityWithSegments[CriterionId];

                // The layout is the same as in the discrete builder: a three-character name, two
                // skipped characters, the values, and a dropped final character.
                string strDistributionName = strValueYDistribution.Substring(0, 3);
                //distribution values seperated by ';'
                string strDistributionValues = strValueYDistribution.Substring(strDistributionName.Length + 2, strValueYDistribution.Length - strDistributionName.Length - 2 - 1);


                //dependsto witch distibution name we have we must create the equivalent probability
                if (strDistributionName == "dsc")
                {
                    dblDistributionArray = new double[strDistributionValues.Split(';').Length];
                    for (int i = 0; i < strDistributionValues.Split(';').Length; i = i + 1)
                    {
                        dblDistributionArray[i] = System.Convert.ToDouble(strDistributionValues.Split(';')[i]);
                    }
                    strSegments =
                    VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentName;
                }
                else if (strDistributionName == "nrm")
                {
                    int s;
                    double variance;
                    double mean;
                    // The first field is read as the variance and the second as the mean. The
                    // normal density is evaluated at each whole segment index i.
                    s = MainForm.VariablesClass.CriterionNumberOfSegments[CriterionId] - 1;
                    variance = Double.Parse((strDistributionValues).Split(';')[0]);
                    mean = Double.Parse((strDistributionValues).Split(';')[1]);
                    dblDistributionArray = new double[s + 1];
                    for (int i = 0; i <= s; i++)
                    {
                        // With variance 1, mean 2 and 5 segments, the raw values are 0.054, 0.242,
                        // 0.399, 0.242 and 0.054. They sum to 0.991 and rescale to 0.054, 0.244,
                        // 0.403, 0.244 and 0.054.
                        dblDistributionArray[i] =
                        Math.Round(1 / (Math.Sqrt(variance) * Math.Sqrt(2 * Math.PI)) * Math.Pow(Math.E, -Math.Pow(i - mean, 2) / (2 * variance)), 3);
                    }
                    strSegments = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentName;
                }
                else if (strDistributionName == "gam")
                {
                    int s;
                    double alpha;
                    double m;
                    s = MainForm.VariablesClass.CriterionNumberOfSegments[CriterionId] - 1;
                    // alpha and m are read in that order. The expression is evaluated at positions
                    // i + 1, that is 1..s+1, and not at i.
                    alpha = Double.Parse((strDistributionValues).Split(';')[0]);
                    m = Double.Parse((strDistributionValues).Split(';')[1]);
                    dblDistributionArray = new double[s + 1];
                    for (int i = 0; i <= s; i++)
                    {
                        dblDistributionArray[i] =
                        Math.Round((((Math.Pow(i + 1, m - 1) * Math.Pow(Math.E, -(i + 1) / alpha)) / (Math.Pow(alpha, m))) * Gamma(m)), 3);
                    }
                    strSegments =
                    MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentName;
                }
                else if (strDistributionName == "bet")
                {
                    int s;
                    double p;
                    double q;
                    s = MainForm.VariablesClass.CriterionNumberOfSegments[CriterionId] - 1;
                    p = Double.Parse((strDistributionValues).Split(';')[0]);
                    q = Double.Parse((strDistributionValues).Split(';')[1]);
                    dblDistributionArray = new double[s + 1];
                    for (int i = 0; i <= s; i++)
                    {
                        double Xi;
                        // Xi spreads the segments evenly over the interval up to 1. With s = 3 it
                        // takes the values 0.25, 0.5, 0.75 and 1, and the last one is exactly 1.
                        Xi = System.Convert.ToDouble(i + 1) / System.Convert.ToDouble(s + 1);
                        // Gamma here is the factorial-based helper, so p and q contribute through
                        // whole-number factorials. Xi = 1 makes the factor (1 - Xi) zero.
                        dblDistributionArray[i] = Math.Round((Gamma(p + q) * Math.Pow(Xi, p - 1) * Math.Pow(1 - Xi, q - 1)) / (Gamma(p) * Gamma(q)), 3);
                    }
                    strSegments =
                    MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentName;
                }
                else if (strDistributionName == "uni")
                {
                    int s;
                    double alpha;
                    double beta;
                    s = MainForm.VariablesClass.CriterionNumberOfSegments[CriterionId] - 1;
                    alpha = Double.Parse((strDistributionValues).Split(';')[0]);
                    beta = Double.Parse((strDistributionValues).Split(';')[1]);
                    dblDistributionArray = new double[s + 1];
                    // This works the same way as the discrete "dsu" case: indexes from rounded
                    // alpha-1 to beta-1 get 1/(beta-alpha+1), and the others stay 0.
                    for (int i = System.Convert.ToInt32(alpha - 1); i <= beta - 1; i++)
                    {
                        dblDistributionArray[i] =
                        Math.Round(1 / (beta - alpha + 1), 3);
                    }
                    strSegments =
                    MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentName;
                }
                else if (strDistributionName == "tri")
                {
                    int s;
                    double a;
                    double b;
                    double c;
                    // Fields are read in the order a (lower end), b (upper end), c (peak). Indexes
                    // outside a..b stay 0. With a = 0, b = 4 and c = 2, indexes 0 to 4 get 0,
                    // 0.25, 0.5, 0.25 and 0.
                    s = MainForm.VariablesClass.CriterionNumberOfSegments[CriterionId] - 1;
                    a = Double.Parse((strDistributionValues).Split(';')[0]);
                    b = Double.Parse((strDistributionValues).Split(';')[1]);
                    c = Double.Parse((strDistributionValues).Split(';')[2]);
                    dblDistributionArray = new double[s + 1];
                    for (int i = 0; i <= s; i++)
                    {
                        // The three checks are exclusive, so indexes from a up to c get the rising
                        // side, c gets the peak, and indexes above c up to b get the falling side.
                        if (i >= a && i < c)
                            dblDistributionArray[i] = Math.Round(2 * (i - a) / ((b - a) * (c - a)), 3);
                        else if (i == c)
                            dblDistributionArray[i] = Math.Round(2 / (b - a), 3);
                        else if (i > c && i <= b)
                            dblDistributionArray[i] = Math.Round(2 * (b - i) / ((b - a) * (b - c)), 3);
                    }
                    strSegments =
                    MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentName;
                }
                else if (strDistributionName == "err")
                {
                    int s;
                    double alpha;
                    double beta;
                    double k;
                    // Fields are read as alpha, beta, then k. The expression is evaluated at each
                    // segment index i, with its distance from alpha scaled by beta and raised to
                    // the power 2/k.
                    s = MainForm.VariablesClass.CriterionNumberOfSegments[CriterionId] - 1;
                    alpha = Double.Parse((strDistributionValues).Split(';')[0]);
                    beta = Double.Parse((strDistributionValues).Split(';')[1]);
                    k = Double.Parse((strDistributionValues).Split(';')[2]);
                    dblDistributionArray = new double[s + 1];
                    for (int i = 0; i <= s; i++)
                    {
                        double X_i;
                        X_i = System.Convert.ToDouble(i + 1) / System.Convert.ToDouble(s + 1);
                        dblDistributionArray[i] =
                        Math.Round((Math.Pow(Math.E, -(Math.Pow(Math.Abs(i - alpha) / beta, 2 / k))) / (2 * (beta * Math.Pow(2, k / 2 + 1))) * Gamma(k / 2 + 1)), 3);
                    }
                    strSegments = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentName;
                }
                // The sum and rescaling work as in the discrete builder, so all-zero input gives
                // NaN, and rounding can leave a total slightly off 1.
                double SumDistributionArray = 0;
                for (int i = 0; i < dblDistributionArray.Length; i++)
                {
                    SumDistributionArray = SumDistributionArray + dblDistributionArray[i];
                }
                for (int i = 0; i < dblDistributionArray.Length; i++)
                {
                    dblDistributionArray[i] = Math.Round((dblDistributionArray[i] / SumDistributionArray), 3);
                }
                ChartColumns.Series[0].LabelBackColor = Color.FromArgb(64, 255, 255, 200);
                // Binding replaces the series' earlier points, so switching criteria redraws the
                // chart rather than adding to it.
                ChartColumns.Series[0].Points.DataBindXY(strSegments, dblDistributionArray);

            }
            catch (Exception)
            {
                // This catch covers every exception in this builder, including a null MainForm and
                // a short parameter list.
                MessageBox.Show(this,
                "YOU HAVE NOT PROVIDE VALUES FOR THIS CRITERION", "TALOS",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion


    }
    #endregion


}
