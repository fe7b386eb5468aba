/*
 * Narrows the ranges of per-criterion weights fitted to a ranked list of comparisons, using
 * pairwise priorities that the user states between criteria. BtnLoad_Click reads the file named in
 * glbstructs.fileuta and solves a linear program with ClassSimplexSolver. It then re-solves once
 * per criterion to maximize that weight and once to minimize it, both times holding the first
 * optimum. The 2·n weight vectors found go into PMVertices, and their per-criterion min, max and
 * mean go into mincr, maxcr and midcr. The pair navigator writes each pair's priority code and
 * threshold into comparearray and thresholdscomp. Accept and Solve adds those as extra rows and
 * re-solves, filling the new* arrays only when its optimum equals the first one. calcrates, the
 * list views and the parallel or star charts all read these shared arrays, which Load fills.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace StochasticUta {
    public partial class FrmPriorities : Form {
        /// <summary>
        /// Per-criterion minimum, maximum and mean weight over all vertices of the first solve;
        /// mincr starts at 1 and maxcr at 0 before the vertex loops so the first vertex sets both.
        /// </summary>
        private double[] mincr;
        private double[] maxcr;
        private double[] midcr;
        /// <summary>
        /// Same three statistics once the priority rows are added; they change only after a
        /// priority solve whose optimum matches checkoptimal, and they are zero after the first
        /// load because Array.Resize on a null array creates a zero-filled one.
        /// </summary>
        private double[] newmincr;
        private double[] newmaxcr;
        private double[] newmidcr;
        /// <summary>
        /// Copies of the first solve's min and max, taken at the end of uta_solution_initial.
        /// </summary>
        private double[] newmincr_u;
        private double[] newmaxcr_u;
        private double stepfrosimulation;
        private int criterionselected;
        private double stepforsimulation;
        private double minvaluastart;
        private double maxvaluefinish;
        /// <summary>
        /// Solver for the first fit and its vertex runs; uta_solve_priority reuses this field for
        /// the fit that includes priorities.
        /// </summary>
        private ClassSimplexSolver sSolver;
        private double simvalue;
        /// <summary>
        /// Fresh solver for each vertex run of the priority solve.
        /// </summary>
        private ClassSimplexSolver sSolver_m;
        private int[] changecr;
        /// <summary>
        /// The pair shown in the Set Priorities box; the navigator keeps currentf &lt; currents,
        /// both within 0..ncrit-1.
        /// </summary>
        private int currentf;
        private int currents;
        /// <summary>
        /// Number of pairs with priority code 1 or 2, set by checknewconditions; it sizes
        /// prioritycriterion and the extra rows and columns of the priority program.
        /// </summary>
        private int noofnewc;
        /// <summary>
        /// Percentages of total range width kept (rate1) and removed (rate2) by the priorities.
        /// </summary>
        private double rate1;
        private double rate2;
        /// <summary>
        /// Index computed by calcrates from PMVertices; initasi holds its value from Load.
        /// </summary>
        private double indexrob;
        private double initasi;
        /// <summary>
        /// Objective value of the first fit; the priority fit must reach it within 1e-5 before new
        /// ranges are computed.
        /// </summary>
        private double checkoptimal;
        /// <summary>
        /// Constraint rows handed one by one to the solver; every solve rebuilds them.
        /// </summary>
        private SimplexRows[] SimplexRowsArray;
        /// <summary>
        /// One entry per priority row; first_cr names the criterion whose weight must exceed
        /// second_cr's.
        /// </summary>
        private prioritycr[] prioritycriterion;
        /// <summary>
        /// 2·ncrit weight vectors: index k &lt; ncrit comes from maximizing weight k and index
        /// ncrit+k from minimizing it. A successful priority solve overwrites them, so Save and
        /// calcrates use the latest one.
        /// </summary>
        private pmvertices[] PMVertices;
        private int currentcrit = 0;
        private int ncrit = 0;
        private int stepodfeedbacks = 0;
        private double[] _objective = new double[0];
        private int NoOfChanges = 0;
        /// <summary>
        /// Code for each pair i&lt;j, upper triangle only: -1 closed to a choice, 0 neutral, 1 the
        /// first criterion preferred, 2 the second preferred. The fixed 20x20 size caps the
        /// criteria at 20.
        /// </summary>
        private int[,] comparearray = new int[20, 20];
        /// <summary>
        /// Stored at both [i,j] and [j,i] so uta_solve_priority can look a threshold up as
        /// (first_cr, second_cr) in either order.
        /// </summary>
        private double[,] thresholdscomp = new double[20, 20];
        /// <summary>
        /// Becomes 1 after the first successful priority solve; from then on, switching diagrams
        /// also draws the new ranges.
        /// </summary>
        private int statusfeed = 0;
        /// <summary>
        /// True only for the calcrates call inside BtnLoad_Click, which then fixes the rates at 0
        /// and 100 and records initasi.
        /// </summary>
        private bool flag1 = true;
        /// <summary>
        /// Cleared by uta_solve_priority when the optimum differs; BtnAcceptSolve_Click then sets
        /// it back and skips the update.
        /// </summary>
        private bool flag2 = true;

        public FrmPriorities() {
            InitializeComponent();
        }

        private void FrmFeedback1_Load(object sender, EventArgs e) {
        }


        /// <summary>
        /// Rebuilds the criteria list with one row per criterion: its name, the first min, mean and
        /// max, the new min, mean and max, then the first range width max−min and the new width.
        /// For min 0.1 and max 0.35 the width cell reads 0.25. Items are removed from the end so
        /// the indices of the items left stay valid.
        /// </summary>
        private void populateList() {
            int k;

            k = LsVCriteria.Items.Count;
            while (k > 0) {
                LsVCriteria.Items.RemoveAt(k - 1);
                k--;
            }

            k = 0;
            // glbstructs.ncriti is set to the criterion count by uta_solution_initial, which must
            // run first.
            while (k < glbstructs.ncriti) {
                LsVCriteria.Items.Add(glbstructs.criterianame[k]);
                LsVCriteria.Items[k].SubItems.Add(Convert.ToString(mincr[k]));
                LsVCriteria.Items[k].SubItems.Add(Convert.ToString(midcr[k]));
                LsVCriteria.Items[k].SubItems.Add(Convert.ToString(maxcr[k]));
                LsVCriteria.Items[k].SubItems.Add(Convert.ToString(newmincr[k]));
                LsVCriteria.Items[k].SubItems.Add(Convert.ToString(newmidcr[k]));
                LsVCriteria.Items[k].SubItems.Add(Convert.ToString(newmaxcr[k]));
                LsVCriteria.Items[k].SubItems.Add(Convert.ToString(maxcr[k]-mincr[k]));
                LsVCriteria.Items[k].SubItems.Add(Convert.ToString(newmaxcr[k] - newmincr[k]));
                k++;
            }
        }

        /// <summary>
        /// Decides from the first ranges alone which pairs can take a priority. A pair is open (0)
        /// only when max_j ≥ min_i + 0.01 and max_i ≥ min_j + 0.01; otherwise it is -1. With i in
        /// [0.1, 0.3] and j in [0.25, 0.5], temp1 = −0.4 and temp2 = −0.05, so the pair is open;
        /// with j in [0.3, 0.5], temp2 = 0 and it is closed. Every pair's code is overwritten, so a
        /// reload discards earlier choices, while thresholdscomp keeps its values.
        /// </summary>
        private void compareweights() {
            double temp1;
            double temp2;

            temp1 = 0;
            temp2 = 0;
            for (int i = 0; i < ncrit; i++)
                for (int j = i + 1; j < ncrit; j++) {
                    temp1 = mincr[i] - maxcr[j];
                    temp2 = mincr[j] - maxcr[i];
                    if ((temp1 <= (-0.01)) && (temp2 <= (-0.01))) {
                        comparearray[i, j] = 0;
                    }
                    else {
                        comparearray[i, j] = (-1);
                    }
                }
        }
        /// <summary>
        /// Fills the pair table in the same i&lt;j order that the Next button walks, numbered from
        /// 1, so row k is the k-th step. Code -1 shows N.A. and 0 a blank; 1 shows P and any other
        /// code ~P, these two followed by their threshold. The table has n(n−1)/2 rows, 6 for 4
        /// criteria.
        /// </summary>
        private void populate_compare() {
            int counting=0;
            
            LsvCompare.Items.Clear();
            for (int i = 0; i < ncrit; i++)
                for (int j = i + 1; j < ncrit; j++) {
                    counting = counting + 1;
                    LsvCompare.Items.Add(Convert.ToString(counting));
                    LsvCompare.Items[counting-1].SubItems.Add(glbstructs.criterianame[i]);
                    LsvCompare.Items[counting-1].SubItems.Add(glbstructs.criterianame[j]);
                    if (comparearray[i, j] == (-1)) {
                        LsvCompare.Items[counting-1].SubItems.Add("N.A.");  
                    }
                    else {
                        if (comparearray[i, j] == 0) {
                            LsvCompare.Items[counting-1].SubItems.Add("  ");  
                        }
                        else {
                            if (comparearray[i, j] == 1) {
                                LsvCompare.Items[counting-1].SubItems.Add(" P ");
                                LsvCompare.Items[counting - 1].SubItems.Add(Convert.ToString(thresholdscomp[i,j]));
                            }
                            else {
                                LsvCompare.Items[counting-1].SubItems.Add("~P ");
                                LsvCompare.Items[counting - 1].SubItems.Add(Convert.ToString(thresholdscomp[i, j]));
                            }
                        }
                    }
                    
                }
        }
        /// <summary>
        /// Clears the picture box and draws the parallel diagram of the first ranges. Each
        /// criterion gets a pale full-height axis, a dark bar from mincr to maxcr, the bounds 0 and
        /// 1, its rounded min and max, and its name below. A blue line with black circles then
        /// joins the means. Drawing goes through CreateGraphics, so it is not kept when the control
        /// repaints.
        /// </summary>
        private void create_Chart() {
            Pen myPen = new Pen(Color.Cyan, 3);
            Pen myPen4 = new Pen(Color.DarkBlue, 20);

            Pen myPen9 = new Pen(Color.Blue, 3);
            Pen myPen44 = new Pen(Color.LightSteelBlue, 20);


            Pen myPen1 = new Pen(Color.Green, 3);
            Pen myPen2 = new Pen(Color.Black, 5);
            Pen myPen3 = new Pen(Color.Red, 20);
            
            Pen myPen5 = new Pen(Color.Red, 3);

            Pen myPen7 = new Pen(Color.DarkOliveGreen, 20);
            Pen myPen8 = new Pen(Color.DarkOliveGreen, 3);
            Graphics myGraph = PCBgraph.CreateGraphics();

            // Axes are displayInterval pixels apart: with 4 criteria 480/3 = 160, so axes sit at x
            // 75, 235, 395 and 555. The integer division by ncrit−1 needs at least two criteria.
            int displayInterval = Convert.ToInt16(480/(ncrit-1));
            PCBgraph.Refresh();

            for (int i = 0; i < ncrit; i++) {
                myGraph.DrawLine(myPen44, 75 + i * displayInterval, 525, 75 + i * displayInterval, 25);
                // A weight w maps to y = 525 − round(500·w), giving 0 at 525, 1 at 25 and 0.25 at
                // 400; Convert.ToInt16 rounds halves to even.
                int t1 = Convert.ToInt16(mincr[i] * 500);
                int t2 = Convert.ToInt16(maxcr[i] * 500);
                myGraph.DrawLine(myPen4, 75 + i * displayInterval, 525 - t1, 75 + i * displayInterval, 525 - t2);
                myGraph.DrawString("0", new Font("tahoma", 7, FontStyle.Bold), Brushes.Black, (float)75 + i * displayInterval, (float)535);
                myGraph.DrawString("1", new Font("tahoma", 7, FontStyle.Bold), Brushes.Black, (float)68 + i * displayInterval, (float)10);
                myGraph.DrawString(Convert.ToString(Math.Round(mincr[i], 4)), new Font("tahoma", 7, FontStyle.Bold), Brushes.Black, (float)88 + i * displayInterval, (float)(525-t1));
                myGraph.DrawString(Convert.ToString(Math.Round(maxcr[i], 4)), new Font("tahoma", 7, FontStyle.Bold), Brushes.Black, (float)88 + i * displayInterval, (float)(515 - t2));
                myGraph.DrawString(glbstructs.criterianame[i], new Font("tahoma", 8, FontStyle.Bold), Brushes.Black, (float)50 + i* displayInterval, (float)600);
            }

            for (int i = 0; i < ncrit - 1; i++) {
                int t1 = Convert.ToInt16(midcr[i] * 500);
                int t2 = Convert.ToInt16(midcr[i + 1] * 500);
                myGraph.DrawLine(myPen9, 75 + i * displayInterval, 525 - t1, 75 + (i + 1) * displayInterval, 525 - t2);
                // Circles 9 pixels wide are shifted by 5 so they centre on each mean point.
                myGraph.DrawEllipse(myPen2, 75 + i * displayInterval - 5, 525 - t1 - 5, 9, 9);
                myGraph.DrawEllipse(myPen2, 75 + (i + 1) * displayInterval - 5, 525 - t2 - 5, 9, 9);
            }
        }

        /// <summary>
        /// Builds and solves the first program, then finds the weight ranges. Reading the file also
        /// sets glbstructs.ncriti and glbstructs.noofalts, which the rest of the form uses as the
        /// criterion count and row count. With cr criteria and tmax comparison rows the program has
        /// tmax+1 rows and cr+4·tmax+3 columns: cr weights, 2·tmax+2 error columns, tmax surplus
        /// columns and tmax+1 artificial columns. For cr=3 and tmax=4 that gives 5 rows and 22
        /// columns: errors at 3..12, surpluses at 13..16 and artificials at 17..21.
        /// </summary>
        private void uta_solution_initial() {
            double mtilde = 1000000000.0;
            string filename;
            int cr;
            int tmax = 0;
            int r;
            int rbasis;
            int decvar;
            double[,] ma = new double[20, 20];

            filename = glbstructs.fileuta;


            StreamReader sr = File.OpenText(filename);
            try {
                string input;
                input = sr.ReadLine();
                // The count line is one more than the number of comparison rows; tmax rows of cr
                // values follow, one value per line.
                tmax = Convert.ToInt16(sr.ReadLine()) - 1;
                glbstructs.ncriti = Convert.ToInt16(sr.ReadLine());
                cr = glbstructs.ncriti;

                // ma is fixed at 20x20, so the file may hold at most 20 comparison rows and 20
                // criteria.
                // The file holds next minus this (worse minus better) in reference order; each row
                // is used as better minus worse.
                for (r = 0; r < tmax; r++) {
                    for (decvar = 0; decvar < cr; decvar++)
                        ma[r, decvar] = -Convert.ToDouble(sr.ReadLine());
                }
            }
            finally {
                if (sr != null) sr.Dispose();
            }

            // Array.Resize keeps existing values when the form loads again with the same criterion
            // count. The new* arrays are not reset here, so after a reload they still show the
            // last priority solve.
            System.Array.Resize(ref mincr, cr);
            System.Array.Resize(ref maxcr, cr);
            System.Array.Resize(ref midcr, cr);
            System.Array.Resize(ref newmincr, cr);
            System.Array.Resize(ref newmaxcr, cr);
            System.Array.Resize(ref newmincr_u, cr);
            System.Array.Resize(ref newmaxcr_u, cr);
            System.Array.Resize(ref newmidcr, cr);

            System.Array.Resize(ref changecr, cr);
            glbstructs.ncriti = cr;
            glbstructs.noofalts = tmax;

            _objective = new double[glbstructs.ncriti + 4 * glbstructs.noofalts + 3];

            System.Array.Resize(ref PMVertices, 2 * cr);
            for (rbasis = 0; rbasis < 2 * cr; rbasis++)
                System.Array.Resize(ref PMVertices[rbasis].verticepm, cr);

            for (decvar = 0; decvar < glbstructs.ncriti; decvar++)
                _objective[decvar] = 0.0;

            // Each error column costs -1 in the objective.
            for (decvar = glbstructs.ncriti; decvar < glbstructs.ncriti + 2 * glbstructs.noofalts + 2; decvar++)
                _objective[decvar] = (-1.0);

            for (decvar = glbstructs.ncriti + 2 * glbstructs.noofalts + 2; decvar < glbstructs.ncriti + 3 * glbstructs.noofalts + 2; decvar++) {
                _objective[decvar] = 0.0;
            }

            // Artificial columns carry -mtilde, 10^9 times the cost of an error column, so any
            // solution that leaves an artificial above zero scores far worse than one that uses
            // errors instead.
            for (decvar = glbstructs.ncriti + 3 * glbstructs.noofalts + 2; decvar < glbstructs.ncriti + 4 * glbstructs.noofalts + 3; decvar++)
                _objective[decvar] = (-mtilde);

            /* Marginal Net Incomes are all positive so we are interested for a solution with all 
            * the weights equal to zero, this is found by adding a big number mtilde for the artitifical variables.
            * The Simplex will try to minimize the sum of artificial variables.
            */

            sSolver = new ClassSimplexSolver(true);
            // One row per comparison, plus the normalization row at index tmax.
            SimplexRowsArray = new SimplexRows[tmax + 1];
            for (r = 0; r < tmax + 1; r++) {
                System.Array.Resize(ref SimplexRowsArray[r]._row, (glbstructs.ncriti + 4 * (glbstructs.noofalts) + 3));
            }

            //Feed with the comparisons...
            for (r = 0; r < tmax; r++) {
                for (decvar = 0; decvar < cr; decvar++)
                    SimplexRowsArray[r]._row[decvar] = ma[r, decvar];

                // Row r uses the error pair at offsets 2r and 2r+1 with signs + and −, and the
                // next pair at 2r+2 and 2r+3 with − and +. Neighbouring rows therefore share a
                // pair, and rows 0..tmax-1 touch tmax+1 pairs, which is why there are 2·tmax+2
                // error columns. For r=1 and cr=3 the entries land in columns 5, 6, 7 and 8.
                SimplexRowsArray[r]._row[glbstructs.ncriti + 2 * r] = 1;
                SimplexRowsArray[r]._row[glbstructs.ncriti + 2 * r + 1] = -1;
                SimplexRowsArray[r]._row[glbstructs.ncriti + 2 * r + 2] = -1;
                SimplexRowsArray[r]._row[glbstructs.ncriti + 2 * r + 3] = 1;
                // Because the surplus is subtracted, the row requires the weighted difference plus
                // errors to be at least 0.0001, keeping the better side strictly ahead.
                SimplexRowsArray[r]._rhs = Math.Round(0.0001, 4);

                // Surplus r sits at cr+2·tmax+2+r and artificial r at cr+3·tmax+2+r; the
                // artificial gives each row a +1 unit column for the starting basis.
                SimplexRowsArray[r]._row[cr + 2 * tmax + 2 + r] = -1;		//Add artificial variable
                SimplexRowsArray[r]._row[glbstructs.ncriti + 3 * (glbstructs.noofalts) + 2 + r] = 1;		//Add artificial variable
            }

            //Feed with the normalization condition...
            for (decvar = 0; decvar < cr; decvar++)
                SimplexRowsArray[tmax]._row[decvar] = 1;	//u1+..+ul

            for (decvar = cr; decvar < glbstructs.ncriti + 4 * (glbstructs.noofalts) + 2; decvar++)
                SimplexRowsArray[tmax]._row[decvar] = 0;

            // The normalization row's artificial is the last column, cr+4·tmax+2, so it closes the
            // same contiguous artificial block; with the rhs of 1 the weights must sum to 1.
            SimplexRowsArray[tmax]._row[glbstructs.ncriti + 4 * (tmax) + 2] = 1;
            SimplexRowsArray[tmax]._rhs = 1;


            sSolver.rows = SimplexRowsArray.Length;
            // The column count is read from row 1, so the program needs at least one comparison
            // row besides the normalization row; all rows have the same length.
            sSolver.cols = SimplexRowsArray[1]._row.Length;

            sSolver._variables = sSolver.cols;
            sSolver._bounds = sSolver.rows;

            sSolver.BigM = mtilde;
            sSolver.make_lp(sSolver.rows, sSolver.cols);

            sSolver.set_variables(sSolver._variables);
            sSolver.set_slack_variables(sSolver._variables, sSolver.rows);
            // The starting basis is the tmax+1 artificial columns, one per row, each a unit column
            // in its own row.
            int[] B = new int[tmax + 1];
            for (r = 0; r < tmax + 1; r++) {
                B[r] = glbstructs.ncriti + 3 * (glbstructs.noofalts) + 2 + r;
            }
            sSolver.set_basis(B);	//Fix an initial basis

            sSolver.set_x_axis_header(sSolver.cols - sSolver.rows, sSolver.rows);

            double[] iniobjective = _objective;
            sSolver.set_objective_function(iniobjective);

            System.Collections.ArrayList iniMatrix = new System.Collections.ArrayList();
            for (r = 0; r < SimplexRowsArray.Length; r++)
            {
                iniMatrix.Add(Convert.ToDouble(SimplexRowsArray[r]._rhs));
                double[] iniArray = SimplexRowsArray[r]._row;
                sSolver.set_matrix_row(iniMatrix.Count - 1, iniArray);
            }
            for (r = 0; r < iniMatrix.Count; r++) {
                // Right-hand sides below 1e-6, zero and negatives included, are raised to 1e-6
                // before they reach the solver. Here they are 0.0001 and 1, so none change, but
                // the vertex runs pass xstart through the same clamp.
                if ((double)iniMatrix[r] < 0.000001) iniMatrix[r] = 0.000001;
            }


            sSolver.set_right_hand_side((double[])iniMatrix.ToArray(typeof(double)));

            sSolver.set_iterations(0);
            sSolver.set_objective(sSolver.calculate_objective());

            sSolver.set_marginal_net_incomes(sSolver.MARGINAL_NET_INCOMES);
            sSolver.BASIS_INIT = sSolver.BASIS;
            sSolver.lp_solve();

            sSolver.Save_Optimal_lp();

            // xstart is the optimal objective value; checkoptimal keeps it so uta_solve_priority
            // can tell whether the priorities change the fit.
            double xstart = sSolver.calculate_objective();
            checkoptimal = xstart;
            int[] irc = (int[])sSolver.BASIS.Clone();
            double[] lhs = (double[])sSolver.RIGHT_HARD_SIDE.Clone();

            /* NOW Determine vertices of Monotone model 
         * first we should change the initial simplex table radically
         *  both the RHS to reflect the new values and the last constraint u1+.. +uk = the optimal value
         * second remove the artificial constraint
         * 
         */
            int xcount = 0;
            // Adds row tmax+1 and column cr+4·tmax+3 for the optimum row and its artificial;
            // Array.Resize keeps existing coefficients and zero-fills the new cells.
            System.Array.Resize(ref SimplexRowsArray, tmax + 2);
            for (r = 0; r < tmax + 2; r++) {
                System.Array.Resize(ref SimplexRowsArray[r]._row, cr + 4 * tmax + 4);
            }
            System.Array.Resize(ref _objective, (cr + 4 * (glbstructs.noofalts) + 4));

            for (decvar = 0; decvar < glbstructs.ncriti; decvar++) {
                // 1 and 0 are the ends of the weight range, so the first vertex sets both min and
                // max.
                mincr[decvar] = 1; maxcr[decvar] = 0; midcr[decvar] = 0;
            }
            // first max
            do {
                // Max pass: one fresh solver per criterion xcount, maximizing that weight.
                sSolver = new ClassSimplexSolver(true);

                //Condition for optimum ASI
                for (decvar = 0; decvar < glbstructs.ncriti; decvar++)
                    SimplexRowsArray[tmax + 1]._row[decvar] = 0;

                // Optimum row: all error columns with coefficient 1, plus the new artificial, must
                // equal xstart after the clamp, which ties every vertex to the fit found above.
                for (decvar = glbstructs.ncriti; decvar < glbstructs.ncriti + 2 * glbstructs.noofalts + 2; decvar++)
                    SimplexRowsArray[tmax + 1]._row[decvar] = 1;

                SimplexRowsArray[tmax + 1]._row[glbstructs.ncriti + 4 * glbstructs.noofalts + 3] = 1;
                SimplexRowsArray[tmax + 1]._rhs = xstart;


                for (decvar = 0; decvar < glbstructs.ncriti; decvar++) {
                    // Objective is +1 on weight xcount only; errors and surpluses score 0.
                    if (decvar == xcount) { _objective[decvar] = 1; } else { _objective[decvar] = 0.0; };
                }
                for (decvar = glbstructs.ncriti; decvar < glbstructs.ncriti + 2 * (glbstructs.noofalts) + 2; decvar++)
                    _objective[decvar] = 0.0;
                for (decvar = glbstructs.ncriti + 2 * (glbstructs.noofalts) + 2; decvar < glbstructs.ncriti + 3 * (tmax) + 2; decvar++)
                    _objective[decvar] = 0.0;
                // -mtilde covers all tmax+2 artificial columns, including the new one at
                // cr+4·tmax+3.
                for (decvar = glbstructs.ncriti + 3 * glbstructs.noofalts + 2; decvar < glbstructs.ncriti + 4 * (glbstructs.noofalts) + 4; decvar++)
                    _objective[decvar] = (-mtilde);

                sSolver.rows = SimplexRowsArray.Length;
                sSolver.cols = SimplexRowsArray[1]._row.Length;

                sSolver._variables = sSolver.cols;
                sSolver._bounds = sSolver.rows;

                sSolver.BigM = mtilde;
                sSolver.make_lp(sSolver.rows, sSolver.cols);

                sSolver.set_variables(sSolver._variables);
                sSolver.set_slack_variables(sSolver._variables, sSolver.rows);
                // The basis is again the artificial block, now tmax+2 columns for tmax+2 rows.
                int[] B1 = new int[tmax + 2];
                for (r = 0; r < tmax + 2; r++) {
                    B1[r] = glbstructs.ncriti + 3 * (glbstructs.noofalts) + 2 + r;
                }

                sSolver.set_basis(B1);
                sSolver.set_x_axis_header(sSolver.cols - sSolver.rows, sSolver.rows);

                iniobjective = _objective;
                sSolver.set_objective_function(iniobjective);

                iniMatrix = new System.Collections.ArrayList();
                for (r = 0; r < SimplexRowsArray.Length; r++)
                {
                    iniMatrix.Add(Convert.ToDouble(SimplexRowsArray[r]._rhs));
                    double[] iniArray = SimplexRowsArray[r]._row;
                    sSolver.set_matrix_row(iniMatrix.Count - 1, iniArray);
                }
                for (r = 0; r < iniMatrix.Count; r++) {
                    if ((double)iniMatrix[r] < 0.000001) iniMatrix[r] = 0.000001;
                }
                sSolver.set_right_hand_side((double[])iniMatrix.ToArray(typeof(double)));

                sSolver.set_iterations(0);
                sSolver.set_objective(sSolver.calculate_objective());

                sSolver.set_marginal_net_incomes(sSolver.MARGINAL_NET_INCOMES);
                sSolver.BASIS_INIT = sSolver.BASIS;
                sSolver.lp_solve();

                sSolver.Save_Optimal_lp();

                int[] irctemp = (int[])sSolver.BASIS.Clone();
                double[] lhsatemp = (double[])sSolver.RIGHT_HARD_SIDE.Clone();
                double[] lhs1 = new double[glbstructs.ncriti];

                // Only basic columns have values in RIGHT_HARD_SIDE; a weight whose column is not
                // basic keeps the 0 that new double[] gives it. If basis entry k points at column
                // 2 with value 0.4, lhs1[2] becomes 0.4.
                for (decvar = 0; decvar < B1.Length; decvar++) {
                    if (irctemp[decvar] < glbstructs.ncriti) {
                        lhs1[irctemp[decvar]] = lhsatemp[decvar];
                    }
                }
                // Folds this vertex into the running min, max and sum, and stores it as
                // PMVertices[xcount].
                for (decvar = 0; decvar < cr; decvar++) {
                    if (mincr[decvar] > lhs1[decvar]) { mincr[decvar] = lhs1[decvar]; }
                    if (maxcr[decvar] < lhs1[decvar]) { maxcr[decvar] = lhs1[decvar]; }
                    midcr[decvar] = midcr[decvar] + lhs1[decvar];
                    PMVertices[xcount].verticepm[decvar] = lhs1[decvar];

                }
                xcount = xcount + 1; ;
            } while (xcount < cr);
            
            //nowmin
            xcount = 0;
            // Min pass: the same program with objective -1 on weight xcount; its vertices go to
            // PMVertices[cr+xcount].
            do {
                sSolver = new ClassSimplexSolver(true);

                //Condition for optimum ASI
                for (decvar = 0; decvar < glbstructs.ncriti; decvar++)
                    SimplexRowsArray[tmax + 1]._row[decvar] = 0;

                for (decvar = glbstructs.ncriti; decvar < glbstructs.ncriti + 2 * glbstructs.noofalts + 2; decvar++)
                    SimplexRowsArray[tmax + 1]._row[decvar] = 1;

                SimplexRowsArray[tmax + 1]._row[glbstructs.ncriti + 4 * glbstructs.noofalts + 3] = 1;
                SimplexRowsArray[tmax + 1]._rhs = xstart;


                for (decvar = 0; decvar < glbstructs.ncriti; decvar++) {
                    if (decvar == xcount) { _objective[decvar] = -1; } else { _objective[decvar] = 0.0; };
                }
                for (decvar = glbstructs.ncriti; decvar < glbstructs.ncriti + 2 * (glbstructs.noofalts) + 2; decvar++)
                    _objective[decvar] = 0.0;
                for (decvar = glbstructs.ncriti + 2 * (glbstructs.noofalts) + 2; decvar < glbstructs.ncriti + 3 * (tmax) + 2; decvar++)
                    _objective[decvar] = 0.0;
                for (decvar = glbstructs.ncriti + 3 * glbstructs.noofalts + 2; decvar < glbstructs.ncriti + 4 * (glbstructs.noofalts) + 4; decvar++)
                    _objective[decvar] = (-mtilde);

                sSolver.rows = SimplexRowsArray.Length;
                sSolver.cols = SimplexRowsArray[1]._row.Length;

                sSolver._variables = sSolver.cols;
                sSolver._bounds = sSolver.rows;

                sSolver.BigM = mtilde;
                sSolver.make_lp(sSolver.rows, sSolver.cols);

                sSolver.set_variables(sSolver._variables);
                sSolver.set_slack_variables(sSolver._variables, sSolver.rows);
                int[] B1 = new int[tmax + 2];
                for (r = 0; r < tmax + 2; r++) {
                    B1[r] = glbstructs.ncriti + 3 * (glbstructs.noofalts) + 2 + r;
                }

                sSolver.set_basis(B1);
                sSolver.set_x_axis_header(sSolver.cols - sSolver.rows, sSolver.rows);

                iniobjective = _objective;
                sSolver.set_objective_function(iniobjective);

                iniMatrix = new System.Collections.ArrayList();
                for (r = 0; r < SimplexRowsArray.Length; r++)
                {
                    iniMatrix.Add(Convert.ToDouble(SimplexRowsArray[r]._rhs));
                    double[] iniArray = SimplexRowsArray[r]._row;
                    sSolver.set_matrix_row(iniMatrix.Count - 1, iniArray);
                }
                for (r = 0; r < iniMatrix.Count; r++) {
                    if ((double)iniMatrix[r] < 0.000001) iniMatrix[r] = 0.000001;
                }
                sSolver.set_right_hand_side((double[])iniMatrix.ToArray(typeof(double)));

                sSolver.set_iterations(0);
                sSolver.set_objective(sSolver.calculate_objective());

                sSolver.set_marginal_net_incomes(sSolver.MARGINAL_NET_INCOMES);
                sSolver.BASIS_INIT = sSolver.BASIS;
                sSolver.lp_solve();

                sSolver.Save_Optimal_lp();

                int[] irctemp = (int[])sSolver.BASIS.Clone();
                double[] lhsatemp = (double[])sSolver.RIGHT_HARD_SIDE.Clone();
                double[] lhs1 = new double[glbstructs.ncriti];

                for (decvar = 0; decvar < B1.Length; decvar++) {
                    if (irctemp[decvar] < glbstructs.ncriti) {
                        lhs1[irctemp[decvar]] = lhsatemp[decvar];
                    }
                }
                for (decvar = 0; decvar < cr; decvar++) {
                    if (mincr[decvar] > lhs1[decvar]) { mincr[decvar] = lhs1[decvar]; }
                    if (maxcr[decvar] < lhs1[decvar]) { maxcr[decvar] = lhs1[decvar]; }
                    midcr[decvar] = midcr[decvar] + lhs1[decvar];
                    PMVertices[cr + xcount].verticepm[decvar] = lhs1[decvar];

                }
                xcount = xcount + 1; ;
            } while (xcount < cr);
            // Each weight has been summed over 2·ncriti vertices, so this gives the mean. With 3
            // criteria and values 0.2, 0.4, 0.3, 0.1, 0.2 and 0.3 for one weight, the sum 1.5 over
            // 6 gives 0.25.
            for (decvar = 0; decvar < glbstructs.ncriti; decvar++) {
                midcr[decvar] = midcr[decvar] / (2 * glbstructs.ncriti);
                newmincr_u[decvar] = mincr[decvar];
                newmaxcr_u[decvar] = maxcr[decvar];
            }
        }


        /// <summary>
        /// Runs the first solve, then fills the list, the parallel chart and the pair table, resets
        /// the navigator to pair (0,1), and computes the rates with flag1 set so the starting index
        /// is kept in initasi.
        /// </summary>
        private void BtnLoad_Click(object sender, EventArgs e) {
            uta_solution_initial();
            ncrit = glbstructs.ncriti;
            populateList();
            create_Chart();
            compareweights();
            populate_compare();
            currentf = 0;
            currents = 1;
            flag1 = true;
            calcrates();
            flag1 = false;
            LblCrit1.Text = glbstructs.criterianame[currentf];
            LblCrit2.Text = glbstructs.criterianame[currents];
            // Setting Checked raises RdbNeutral_CheckedChanged only when the state changes, and
            // that handler writes 0 into comparearray[0,1].
            RdbNeutral.Checked = true;
            LblIndexvalue.Text = Convert.ToString(Math.Round(indexrob,4));
            
        }

        private void FrmFeedback2_Load(object sender, EventArgs e) {
        }

        /// <summary>
        /// Steps backward through pairs (i,j), i&lt;j, in the order (0,1), (0,2), …, (0,n-1),
        /// (1,2), …, wrapping from (0,1) to (n-2,n-1). With n=4, (1,2) goes to (0,3) and (0,1) to
        /// (2,3).
        /// </summary>
        private void BtnPrevious_Click(object sender, EventArgs e) {
            if (currents > currentf + 1) {
                currents = currents - 1;
            }
            else {
                if (currentf > 0) {
                    currentf = currentf - 1;
                    currents = ncrit - 1;
                }
                else {
                    currentf = ncrit - 2;
                    currents = ncrit - 1;
                }

            }
            LblCrit1.Text = glbstructs.criterianame[currentf];
            LblCrit2.Text = glbstructs.criterianame[currents];
            // Code -1 disables the radio buttons and the threshold box; otherwise the stored code
            // is shown again. Setting a radio's Checked runs its handler, which writes the same
            // code back.
            if (comparearray[currentf, currents] == (-1)) {
                RdbNeutral.Enabled = false;
                RdbPref.Enabled = false;
                RdbNonPref.Enabled = false;
                CmbThreshold.Text = "";
                CmbThreshold.Enabled = false;
            }
            else {
                RdbNeutral.Enabled = true;
                RdbPref.Enabled = true;
                RdbNonPref.Enabled = true;
                CmbThreshold.Enabled = true;
                if (comparearray[currentf, currents] == 0) {
                    RdbNeutral.Checked = true;
                    CmbThreshold.Text = "";
                }
                else {
                    if (comparearray[currentf, currents] == 1) {
                        RdbPref.Checked = true;
                    }
                    else {
                        RdbNonPref.Checked = true;
                    }
                    CmbThreshold.Text = Convert.ToString(thresholdscomp[currentf, currents]);
                }
            }
        }

        /// <summary>
        /// Steps forward in the same order as the pair table; with n=4, (0,3) goes to (1,2) and
        /// (2,3) wraps to (0,1).
        /// </summary>
        private void BtnNext_Click(object sender, EventArgs e) {
            if (currents < ncrit - 1) {
                currents = currents + 1;
            }
            else {
                if (currentf < ncrit - 2) {
                    currentf = currentf + 1;
                    currents = currentf + 1;
                }
                else {
                    currentf = 0;
                    currents = 1;
                }

            }
            LblCrit1.Text = glbstructs.criterianame[currentf];
            LblCrit2.Text = glbstructs.criterianame[currents];
            if (comparearray[currentf, currents] == (-1)) {
                RdbNeutral.Enabled = false;
                RdbPref.Enabled = false;
                RdbNonPref.Enabled = false;
                CmbThreshold.Text = "";
                CmbThreshold.Enabled = false;
            }
            else {
                RdbNeutral.Enabled = true;
                RdbPref.Enabled = true;
                RdbNonPref.Enabled = true;
                CmbThreshold.Enabled = true;
                if (comparearray[currentf, currents] == 0) {
                    RdbNeutral.Checked = true;
                    CmbThreshold.Text = "";
                }
                else {
                    if (comparearray[currentf, currents] == 1) {
                        RdbPref.Checked = true;
                    }
                    else {
                        RdbNonPref.Checked = true;
                    }
                    CmbThreshold.Text = Convert.ToString(thresholdscomp[currentf, currents]);
                }
            }
        }

        /// <summary>
        /// Code 1: the criterion in LblCrit1 must weigh more; uta_solve_priority turns it into the
        /// row w[currentf] − w[currents] ≥ threshold.
        /// </summary>
        private void RdbPref_CheckedChanged(object sender, EventArgs e) {
            if (RdbPref.Checked) {
                comparearray[currentf, currents] = 1;
            }
        }

        /// <summary>
        /// Code 2 reverses the pair, so the row becomes w[currents] − w[currentf] ≥ threshold.
        /// </summary>
        private void RdbNonPref_CheckedChanged(object sender, EventArgs e) {
            if (RdbNonPref.Checked) {
                comparearray[currentf, currents] = 2;
            }
        }

        /// <summary>
        /// Code 0 adds no row, because checknewconditions counts only codes above 0.
        /// </summary>
        private void RdbNeutral_CheckedChanged(object sender, EventArgs e) {
            if (RdbNeutral.Checked) {
                comparearray[currentf, currents] = 0;
            }
        }

        /// <summary>
        /// checknewconditions must run first because uta_solve_priority sizes its arrays from
        /// noofnewc. When the optimum differs, the message has already been shown, so only flag2 is
        /// restored and the list, rates and charts keep the last good result.
        /// </summary>
        private void BtnAcceptSolve_Click(object sender, EventArgs e) {
            checknewconditions();
            populate_compare();
           
            uta_solve_priority();
            if (!flag2) {
                flag2 = true; 
            }
            else {
                newpolulation_update();
                calcrates();
                LblIndexvalue.Text = Convert.ToString(Math.Round(indexrob, 4));
                statusfeed = 1;
                // create_Chart redraws the parallel diagram and createstepgraph overlays the new
                // ranges, whichever diagram radio is selected.
                create_Chart();
                createstepgraph();
                LblIndexvalue.Text = Convert.ToString(Math.Round(indexrob, 4));
            }
        }

        /// <summary>
        /// Overlays the new ranges on the axes drawn by create_Chart without clearing them. It
        /// draws light green bars from newmincr to newmaxcr and prints their values left of each
        /// axis, at x offset 25 where create_Chart prints right at 88. A dark olive line then joins
        /// the new means. It uses the same 500-pixel scale and needs at least two criteria.
        /// </summary>
        private void createstepgraph() {
            Pen myPen9 = new Pen(Color.Blue, 3);
            Pen myPen44 = new Pen(Color.DarkCyan, 20);


            Pen myPen1 = new Pen(Color.Green, 3);
            Pen myPen2 = new Pen(Color.Black, 5);
            Pen myPen3 = new Pen(Color.Red, 20);


            Pen myPen7 = new Pen(Color.LightGreen, 20);
            Pen myPen8 = new Pen(Color.DarkOliveGreen, 3);
            Graphics myGraph = PCBgraph.CreateGraphics();
            int displayInterval = Convert.ToInt16(480/(ncrit-1));

            for (int i = 0; i < ncrit; i++) {
                int t1 = Convert.ToInt16(newmincr[i] * 500);
                int t2 = Convert.ToInt16(newmaxcr[i] * 500);
                myGraph.DrawLine(myPen7, 75 + i * displayInterval, 525 - t1, 75 + i * displayInterval, 525 - t2);
                myGraph.DrawString(Convert.ToString(Math.Round(newmincr[i], 4)), new Font("tahoma", 7, FontStyle.Bold), Brushes.DarkGreen, (float)25 + i * displayInterval, (float)(525-t1));
                myGraph.DrawString(Convert.ToString(Math.Round(newmaxcr[i], 4)), new Font("tahoma", 7, FontStyle.Bold), Brushes.DarkGreen, (float)25 + i * displayInterval, (float)(515 - t2));
            }

            for (int i = 0; i < ncrit - 1; i++) {
                int t1 = Convert.ToInt16(newmidcr[i] * 500);
                int t2 = Convert.ToInt16(newmidcr[i + 1] * 500);
                myGraph.DrawLine(myPen8, 75 + i * displayInterval, 525 - t1, 75 + (i + 1) * displayInterval, 525 - t2);
            }
        }

        /// <summary>
        /// Same rows as populateList, but the loop bound is ncrit rather than glbstructs.ncriti;
        /// both hold the criterion count read from the same file.
        /// </summary>
        private void newpolulation_update() {
            int k;

            k = LsVCriteria.Items.Count;
            while (k>0) {
                LsVCriteria.Items.RemoveAt(k - 1);
                k--;
            }

            k = 0;
            while (k < ncrit) {
                LsVCriteria.Items.Add(glbstructs.criterianame[k]);
                LsVCriteria.Items[k].SubItems.Add(Convert.ToString(mincr[k]));
                LsVCriteria.Items[k].SubItems.Add(Convert.ToString(midcr[k]));
                LsVCriteria.Items[k].SubItems.Add(Convert.ToString(maxcr[k]));
                LsVCriteria.Items[k].SubItems.Add(Convert.ToString(newmincr[k]));
                LsVCriteria.Items[k].SubItems.Add(Convert.ToString(newmidcr[k]));
                LsVCriteria.Items[k].SubItems.Add(Convert.ToString(newmaxcr[k]));
                LsVCriteria.Items[k].SubItems.Add(Convert.ToString(maxcr[k] - mincr[k]));
                LsVCriteria.Items[k].SubItems.Add(Convert.ToString(newmaxcr[k] - newmincr[k]));
                k++;
            }
        }


        /// <summary>
        /// Rebuilds the first program from the same file and adds one row per stated priority, each
        /// with its own surplus and artificial column. It repeats the max and min vertex runs only
        /// if its optimum equals checkoptimal within 1e-5. Column layout: weights 0..start1-1,
        /// errors start1..end1-1, surpluses end1..ending-1, comparison and normalization
        /// artificials ending..ending2-1, priority surpluses ending2..ending3-1, and priority
        /// artificials ending3..length1-1.
        /// </summary>
        private void uta_solve_priority() {
            double mtilde = 1000000000.0;
            string filename;
            int cr;
            int tmax;
            int r;
            int rbasis;

            int decvar;
            double[,] ma = new double[20, 20];
            //first reading the priorities


            //Reading...
            filename = glbstructs.fileuta;


            StreamReader sr = File.OpenText(filename);
            try {
                string input;
                input = sr.ReadLine();
                tmax = Convert.ToInt16(sr.ReadLine()) - 1;
                cr = Convert.ToInt16(sr.ReadLine());

                for (r = 0; r < tmax; r++) {
                    for (decvar = 0; decvar < cr; decvar++)
                        ma[r, decvar] = -Convert.ToDouble(sr.ReadLine());
                }
            }
            finally {
                if (sr != null) sr.Dispose();
            }

            glbstructs.ncriti = cr;
            glbstructs.noofalts = tmax;

            // Example: cr=4, tmax=5 and noofnewc=2 give length1=31, cols1=8 rows, start1=4,
            // end1=16, ending=21, ending2=27 and ending3=29, so the priority artificials are
            // columns 29 and 30.
            int length1 = cr + 4 * tmax + 3 + 2 * noofnewc;
            int cols1 = tmax + 1 + noofnewc;
            int start1 = cr;
            int end1 = cr + 2 * (tmax + 1);
            int ending = end1 + tmax;
            int ending2 = ending + tmax + 1;
            int ending3 = ending2 + noofnewc;
            _objective = new double[length1];

            for (decvar = 0; decvar < start1; decvar++)
                _objective[decvar] = 0.0;

            for (decvar = start1; decvar < end1; decvar++)
                _objective[decvar] = -1;

            for (decvar = end1; decvar < ending; decvar++)
                _objective[decvar] = 0.0;

            for (decvar = ending; decvar < ending2; decvar++) {
                _objective[decvar] = (-mtilde);
            }
            for (decvar = ending2; decvar < ending3; decvar++) {
                _objective[decvar] = 0.0;
            }
            for (decvar = ending3; decvar < length1; decvar++) {
                _objective[decvar] = (-mtilde);
            }
            /* Marginal Net Incomes are all positive so we are interested for a solution with all 
            * the weights equal to zero, this is found by adding a big number mtilde for the artitifical variables.
            * The Simplex will try to minimize the sum of artificial variables.
            */

            sSolver = new ClassSimplexSolver(true);
            SimplexRowsArray = new SimplexRows[cols1];
            for (r = 0; r < cols1; r++) {
                System.Array.Resize(ref SimplexRowsArray[r]._row, length1);
            }
            System.Array.Resize(ref PMVertices, 2 * cr);
            for (rbasis = 0; rbasis < 2 * cr; rbasis++)
                System.Array.Resize(ref PMVertices[rbasis].verticepm, cr);
            // Filled in the same i<j order that checknewconditions counted, so its noofnewc
            // entries line up with rows tmax+1 onward.
            prioritycriterion = new prioritycr[noofnewc];

            int count=0;
            for (int i = 0; i < cr; i++)
                for (int j = i + 1; j < cr; j++) {
                    if (comparearray[i, j] == 1) {
                        prioritycriterion[count].first_cr = i;
                        prioritycriterion[count].second_cr = j;
                        count = count + 1;
                    }
                    if (comparearray[i, j] == 2) {
                        prioritycriterion[count].first_cr = j;
                        prioritycriterion[count].second_cr = i;
                        count = count + 1;
                    }
                }

           
            //Feed with the comparisons...
            for (r = 0; r < tmax; r++) {
                for (decvar = 0; decvar < cr; decvar++)
                    SimplexRowsArray[r]._row[decvar] = ma[r, decvar];

                SimplexRowsArray[r]._row[start1 + 2 * r] = 1;
                SimplexRowsArray[r]._row[start1 + 2 * r + 1] = -1;
                SimplexRowsArray[r]._row[start1 + 2 * r + 2] = -1;
                SimplexRowsArray[r]._row[start1 + 2 * r + 3] = 1;
                SimplexRowsArray[r]._rhs = Math.Round(0.0001, 4);

                SimplexRowsArray[r]._row[end1 + r] = -1;		//Add artificial variable
                SimplexRowsArray[r]._row[ending + r] = 1;		//Add artificial variable
            }

            //Feed with the normalization condition...
            for (decvar = 0; decvar < cr; decvar++)
                SimplexRowsArray[tmax]._row[decvar] = 1;	//u1+..+ul

            // The loop stops just before ending2-1, the normalization row's artificial, which the
            // next line sets to 1.
            for (decvar = cr; decvar < ending2 - 1; decvar++)
                SimplexRowsArray[tmax]._row[decvar] = 0;

            SimplexRowsArray[tmax]._row[ending2 - 1] = 1;
            SimplexRowsArray[tmax]._rhs = 1;

            //Feeding preferences
            for (r = 0; r < noofnewc; r++) {
                SimplexRowsArray[tmax+1+r]._row[prioritycriterion[r].first_cr] = 1;
                SimplexRowsArray[tmax+1+r]._row[prioritycriterion[r].second_cr] = -1;
                SimplexRowsArray[tmax+1+r]._row[ending2 + r] = -1;
                SimplexRowsArray[tmax+1+r]._row[ending3 + r] = 1;
                // A threshold of 0 is replaced by 0.0001, the margin the comparison rows use, so a
                // stated priority always asks for a strict difference.
                if (thresholdscomp[prioritycriterion[r].first_cr, prioritycriterion[r].second_cr] == 0 ) {
                    SimplexRowsArray[tmax + 1 + r]._rhs = 0.0001;
                }
                else {
                    SimplexRowsArray[tmax + 1 + r]._rhs = thresholdscomp[prioritycriterion[r].first_cr, prioritycriterion[r].second_cr];
                }
                                
            }

            sSolver.rows = SimplexRowsArray.Length;
            sSolver.cols = SimplexRowsArray[1]._row.Length;

            sSolver._variables = sSolver.cols;
            sSolver._bounds = sSolver.rows;

            sSolver.BigM = mtilde;
            sSolver.make_lp(sSolver.rows, sSolver.cols);

            sSolver.set_variables(sSolver._variables);
            sSolver.set_slack_variables(sSolver._variables, sSolver.rows);
            // Starting basis: the tmax+1 comparison and normalization artificials, then the
            // noofnewc priority artificials, one per row in row order.
            int[] B = new int[cols1];
            for (r = 0; r < tmax + 1; r++) {
                B[r] = ending + r;
            }
            for (r = 0; r < noofnewc; r++) {
                B[tmax + 1 + r] = ending3 + r;
            }
            sSolver.set_basis(B);	//Fix an initial basis

            sSolver.set_x_axis_header(sSolver.cols - sSolver.rows, sSolver.rows);

            double[] iniobjective = _objective;
            sSolver.set_objective_function(iniobjective);

            System.Collections.ArrayList iniMatrix = new System.Collections.ArrayList();
            for (r = 0; r < SimplexRowsArray.Length; r++)
            {
                iniMatrix.Add(Convert.ToDouble(SimplexRowsArray[r]._rhs));
                double[] iniArray = SimplexRowsArray[r]._row;
                sSolver.set_matrix_row(iniMatrix.Count - 1, iniArray);
            }
            for (r = 0; r < iniMatrix.Count; r++) {
                if ((double)iniMatrix[r] < 0.000001) iniMatrix[r] = 0.000001;
            }


            sSolver.set_right_hand_side((double[])iniMatrix.ToArray(typeof(double)));

            sSolver.set_iterations(0);
            sSolver.set_objective(sSolver.calculate_objective());

            sSolver.set_marginal_net_incomes(sSolver.MARGINAL_NET_INCOMES);
            sSolver.BASIS_INIT = sSolver.BASIS;
            sSolver.lp_solve();

            sSolver.Save_Optimal_lp();

            double xstart = sSolver.calculate_objective();
            // Priorities that change the objective value show a message and clear flag2, leaving
            // the new* arrays and PMVertices as they were. Example: checkoptimal 0 and xstart
            // −0.02 differ by 0.02 ≥ 1e-5, so no ranges are recomputed.
            if (Math.Abs(xstart - checkoptimal) >= (0.00001)) {
                MessageBox.Show("non Optimal solution");
                flag2 = false;
            }
            else {
                int[] irc = (int[])sSolver.BASIS.Clone();
                double[] lhs = (double[])sSolver.RIGHT_HARD_SIDE.Clone();

                /* NOW Determine vertices of Monotone model 
             * first we should change the initial simplex table radically
             *  both the RHS to reflect the new values and the last constraint u1+.. +uk = the optimal value
             * second remove the artificial constraint
             * 
             */
                int xcount = 0;
                // Adds row cols1 for the optimum condition and column length1 for its artificial.
                System.Array.Resize(ref SimplexRowsArray, cols1 + 1);
                for (r = 0; r < cols1 + 1; r++) {
                    System.Array.Resize(ref SimplexRowsArray[r]._row, length1 + 1);
                }
                System.Array.Resize(ref _objective, length1 + 1);

                // 1 and 0 are the ends of the weight range, so the first priority vertex sets both
                // bounds.
                for (decvar = 0; decvar < glbstructs.ncriti; decvar++) {
                    newmincr[decvar] = 1; newmaxcr[decvar] = 0; newmidcr[decvar] = 0;
                }
                // first max
                do {
                    // Max pass on the priority program, with a new solver per criterion.
                    sSolver_m = new ClassSimplexSolver(true);

                    //Condition for optimum ASI
                    for (decvar = 0; decvar < glbstructs.ncriti; decvar++)
                        SimplexRowsArray[cols1]._row[decvar] = 0;

                    for (decvar = start1; decvar < end1; decvar++)
                        SimplexRowsArray[cols1]._row[decvar] = 1;

                    // Optimum row: the error columns plus the artificial in column length1 must
                    // equal xstart, the value both solves share.
                    SimplexRowsArray[cols1]._row[length1] = 1;
                    SimplexRowsArray[cols1]._rhs = xstart;

                    for (decvar = 0; decvar < cr; decvar++) {
                        if (decvar == xcount) { _objective[decvar] = 1; } else { _objective[decvar] = 0.0; };
                    }
                    for (decvar = start1; decvar < end1; decvar++)
                        _objective[decvar] = 0.0;
                    for (decvar = end1; decvar < length1; decvar++)
                        _objective[decvar] = 0.0;
                    for (decvar = end1; decvar < length1; decvar++)
                        _objective[decvar] = 0.0;
                    for (decvar = ending; decvar < ending2; decvar++)
                        _objective[decvar] = (-mtilde);
                    for (decvar = ending2; decvar < ending3; decvar++)
                        _objective[decvar] = 0.0;
                    for (decvar = ending3; decvar < length1; decvar++)
                        _objective[decvar] = (-mtilde);
                    // The new artificial at length1 gets the same -mtilde cost as the others;
                    // priority surpluses stay at 0.
                    _objective[length1] = (-mtilde);

                    sSolver_m.rows = SimplexRowsArray.Length;
                    sSolver_m.cols = SimplexRowsArray[1]._row.Length;

                    sSolver_m._variables = sSolver_m.cols;
                    sSolver_m._bounds = sSolver_m.rows;

                    sSolver_m.BigM = mtilde;
                    sSolver_m.make_lp(sSolver_m.rows, sSolver_m.cols);

                    sSolver_m.set_variables(sSolver_m._variables);
                    sSolver_m.set_slack_variables(sSolver_m._variables, sSolver_m.rows);
                    int[] B1 = new int[cols1 + 1];
                    for (r = 0; r < tmax + 1; r++) {
                        B1[r] = ending + r;
                    }
                    for (r = 0; r < noofnewc; r++) {
                        B1[tmax + 1 + r] = ending3 + r;
                    }
                    // The basis lists each row's artificial in row order (comparison and
                    // normalization, then priority, then length1 for the optimum row): cols1+1
                    // entries for cols1+1 rows.
                    B1[cols1] = length1;

                    sSolver_m.set_basis(B1);
                    sSolver_m.set_x_axis_header(sSolver_m.cols - sSolver_m.rows, sSolver_m.rows);

                    iniobjective = _objective;
                    sSolver_m.set_objective_function(iniobjective);

                    iniMatrix = new System.Collections.ArrayList();
                    for (r = 0; r < SimplexRowsArray.Length; r++)
                    {
                        iniMatrix.Add(Convert.ToDouble(SimplexRowsArray[r]._rhs));
                        double[] iniArray = SimplexRowsArray[r]._row;
                        sSolver_m.set_matrix_row(iniMatrix.Count - 1, iniArray);
                    }
                    for (r = 0; r < iniMatrix.Count; r++) {
                        if ((double)iniMatrix[r] < 0.000001) iniMatrix[r] = 0.000001;
                    }
                    sSolver_m.set_right_hand_side((double[])iniMatrix.ToArray(typeof(double)));

                    sSolver_m.set_iterations(0);
                    sSolver_m.set_objective(sSolver.calculate_objective());

                    sSolver_m.set_marginal_net_incomes(sSolver.MARGINAL_NET_INCOMES);
                    sSolver_m.BASIS_INIT = sSolver_m.BASIS;
                    sSolver_m.lp_solve();

                    sSolver_m.Save_Optimal_lp();

                    int[] irctemp = (int[])sSolver_m.BASIS.Clone();
                    double[] lhsatemp = (double[])sSolver_m.RIGHT_HARD_SIDE.Clone();
                    double[] lhs1 = new double[glbstructs.ncriti];


                    // Reads basic weight columns only; weights that are not basic stay 0.
                    for (decvar = 0; decvar < B1.Length; decvar++) {
                        if (irctemp[decvar] < glbstructs.ncriti) {
                            lhs1[irctemp[decvar]] = lhsatemp[decvar];
                        }
                    }
                    for (decvar = 0; decvar < cr; decvar++) {
                        if (newmincr[decvar] > lhs1[decvar]) { newmincr[decvar] = lhs1[decvar]; }
                        if (newmaxcr[decvar] < lhs1[decvar]) { newmaxcr[decvar] = lhs1[decvar]; }
                        newmidcr[decvar] = newmidcr[decvar] + lhs1[decvar];
                        // Overwrites the first solve's vertices, so Save and calcrates use the
                        // priority vertices from here on.
                        PMVertices[xcount].verticepm[decvar] = lhs1[decvar];

                    }
                    xcount = xcount + 1; 
                } while (xcount < cr);

                //nowmin
                xcount = 0;
                // Min pass: objective −1 on weight xcount, with vertices stored at
                // PMVertices[cr+xcount].
                do {
                    sSolver_m = new ClassSimplexSolver(true);

                    //Condition for optimum ASI
                    for (decvar = 0; decvar < glbstructs.ncriti; decvar++)
                        SimplexRowsArray[cols1]._row[decvar] = 0;

                    for (decvar = start1; decvar < end1; decvar++)
                        SimplexRowsArray[cols1]._row[decvar] = 1;

                    SimplexRowsArray[cols1]._row[length1] = 1;
                    SimplexRowsArray[cols1]._rhs = xstart;


                    for (decvar = 0; decvar < cr; decvar++) {
                        if (decvar == xcount) { _objective[decvar] = -1; } else { _objective[decvar] = 0.0; };
                    }
                    for (decvar = start1; decvar < end1; decvar++)
                        _objective[decvar] = 0.0;
                    for (decvar = end1; decvar < length1; decvar++)
                        _objective[decvar] = 0.0;
                    for (decvar = ending; decvar < ending2; decvar++)
                        _objective[decvar] = (-mtilde);
                    for (decvar = ending2; decvar < ending3; decvar++)
                        _objective[decvar] = 0.0;
                    for (decvar = ending3; decvar < length1; decvar++)
                        _objective[decvar] = (-mtilde);
                    _objective[length1] = (-mtilde);

                    sSolver_m.rows = SimplexRowsArray.Length;
                    sSolver_m.cols = SimplexRowsArray[1]._row.Length;

                    sSolver_m._variables = sSolver_m.cols;
                    sSolver_m._bounds = sSolver_m.rows;

                    sSolver_m.BigM = mtilde;
                    sSolver_m.make_lp(sSolver_m.rows, sSolver_m.cols);

                    sSolver_m.set_variables(sSolver_m._variables);
                    sSolver_m.set_slack_variables(sSolver_m._variables, sSolver_m.rows);
                    int[] B1 = new int[cols1 + 1];
                    for (r = 0; r < tmax + 1; r++) {
                        B1[r] = ending + r;
                    }
                    for (r = 0; r < noofnewc; r++) {
                        B1[tmax + 1 + r] = ending3 + r;
                    }
                    B1[cols1] = length1;

                    sSolver_m.set_basis(B1);
                    sSolver_m.set_x_axis_header(sSolver_m.cols - sSolver_m.rows, sSolver_m.rows);

                    iniobjective = _objective;
                    sSolver_m.set_objective_function(iniobjective);

                    iniMatrix = new System.Collections.ArrayList();
                    for (r = 0; r < SimplexRowsArray.Length; r++)
                    {
                        iniMatrix.Add(Convert.ToDouble(SimplexRowsArray[r]._rhs));
                        double[] iniArray = SimplexRowsArray[r]._row;
                        sSolver_m.set_matrix_row(iniMatrix.Count - 1, iniArray);
                    }
                    for (r = 0; r < iniMatrix.Count; r++) {
                        if ((double)iniMatrix[r] < 0.000001) iniMatrix[r] = 0.000001;
                    }
                    sSolver_m.set_right_hand_side((double[])iniMatrix.ToArray(typeof(double)));

                    sSolver_m.set_iterations(0);
                    sSolver_m.set_objective(sSolver.calculate_objective());

                    sSolver_m.set_marginal_net_incomes(sSolver.MARGINAL_NET_INCOMES);
                    sSolver_m.BASIS_INIT = sSolver_m.BASIS;
                    sSolver_m.lp_solve();

                    sSolver_m.Save_Optimal_lp();

                    int[] irctemp = (int[])sSolver_m.BASIS.Clone();
                    double[] lhsatemp = (double[])sSolver_m.RIGHT_HARD_SIDE.Clone();
                    double[] lhs1 = new double[glbstructs.ncriti];


                    for (decvar = 0; decvar < B1.Length; decvar++) {
                        if (irctemp[decvar] < glbstructs.ncriti) {
                            lhs1[irctemp[decvar]] = lhsatemp[decvar];
                        }
                    }
                    for (decvar = 0; decvar < cr; decvar++) {
                        if (newmincr[decvar] > lhs1[decvar]) { newmincr[decvar] = lhs1[decvar]; }
                        if (newmaxcr[decvar] < lhs1[decvar]) { newmaxcr[decvar] = lhs1[decvar]; }
                        newmidcr[decvar] = newmidcr[decvar] + lhs1[decvar];
                        PMVertices[cr + xcount].verticepm[decvar] = lhs1[decvar];

                    }
                    xcount = xcount + 1; 
                } while (xcount < cr);
                // Each new weight has been summed over 2·ncriti vertices, so this gives its mean.
                for (decvar = 0; decvar < glbstructs.ncriti; decvar++) {
                    newmidcr[decvar] = newmidcr[decvar] / (2 * glbstructs.ncriti);
                }

            }
        }

        /// <summary>
        /// Counts pairs with code 1 or 2; neutral (0) and closed (−1) pairs add no rows. With codes
        /// 1, 0, 2 and −1 set, noofnewc is 2.
        /// </summary>
        private void checknewconditions() {
            noofnewc = 0;
            for (int i = 0; i < ncrit; i++)
                for (int j = i + 1; j < ncrit; j++) {
                    if (comparearray[i, j] > 0) {
                        noofnewc = noofnewc + 1;
                    }
                }
        }

        /// <summary>
        /// The file itself is written by SFdialF2_FileOk once the user confirms a name.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e) {
            SFdialF2.ShowDialog();
        }

        /// <summary>
        /// The file holds 2*ncrit blocks: an index line, then that vertex's ncrit weights on one
        /// line. Max-vertices come first, then min-vertices.
        /// </summary>
        private void SFdialF2_FileOk(object sender, System.ComponentModel.CancelEventArgs e) {
            string fileName;

            fileName = SFdialF2.FileName;

            StreamWriter sw = File.CreateText(fileName);
            try {
                for (int i = 0; i < 2*ncrit; i++) {
                    sw.WriteLine(i);
                    for (int j = 0; j < ncrit; j++) {
                        sw.Write(Convert.ToString(PMVertices[i].verticepm[j]) + "   ");
                    }
                    sw.WriteLine();
                }
            }
            finally {
                if (sw != null) sw.Dispose();
            }
        }

        /// <summary>
        /// Star diagram of the first ranges: ncrit spokes of 300 pixels from (420,320), spoke i at
        /// angle i·2π/ncrit counter-clockwise from the right, since screen y grows downward.
        /// Between each spoke and the next, the last wrapping to the first, a quadrilateral joins
        /// min_i, max_i, max_j and min_j. The min and max values are labelled, and a blue polygon
        /// links the means.
        /// </summary>
        private void graphnet() {
            Pen myPen1 = new Pen(Color.Blue, 3);
            Pen myPen2 = new Pen(Color.DarkCyan, 20);
            Pen myPen3 = new Pen(Color.Green, 3);
            Pen myPen4 = new Pen(Color.Black, 5);
            Pen myPen5 = new Pen(Color.Red, 2);
            Pen myPen7 = new Pen(Color.DarkOliveGreen, 20);
            Pen myPen8 = new Pen(Color.DarkOliveGreen, 3);
            SolidBrush myBrush1 = new SolidBrush(Color.LightSalmon);

            Graphics myGraph = PCBgraph.CreateGraphics();
            // Resizes the picture box, and the Refresh below clears it before drawing.
            PCBgraph.Height = 692;
            PCBgraph.Width = 650;
            // With ncrit=4 the angle is π/2, so spoke 1 ends at (420,20), straight up.
            double angle = (2*Math.PI)/(ncrit);
            PCBgraph.Refresh();
            for (int i = 0; i < ncrit; i++) {
                myGraph.DrawLine(myPen1, 420, 320, (int)Convert.ToInt16(420 + Math.Cos(i * angle) * 300), (int)Convert.ToInt16(320 - Math.Sin(i * angle) * 300));
                myGraph.DrawString(glbstructs.criterianame[i], new Font("tahoma", 7, FontStyle.Bold), Brushes.Black, (float)(420 + Convert.ToInt16(310 * Math.Cos(i * angle))), (float)(Convert.ToInt16(320 - Math.Sin(i * angle) * 320)));

            }

            for (int i = 0; i < ncrit; i++) {
                // A weight w sits at distance 300·w along its spoke; w=0.5 on spoke 0 lands at
                // (570,320).
                int x1 = Convert.ToInt16(420 + mincr[i] * 300 * Math.Cos(i * angle));
                int y1 = Convert.ToInt16(320 - mincr[i] * 300 * Math.Sin(i * angle));

                int x2 = Convert.ToInt16(420 + maxcr[i] * 300 * Math.Cos(i * angle));
                int y2 = Convert.ToInt16(320 - maxcr[i] * 300 * Math.Sin(i * angle));
                int j = i + 1;
                if (j == ncrit) {
                    j = 0;
                }

                int x3 = Convert.ToInt16(420 + mincr[j] * 300 * Math.Cos(j * angle));
                int y3 = Convert.ToInt16(320 - mincr[j] * 300 * Math.Sin(j * angle));

                int x4 = Convert.ToInt16(420 + maxcr[j] * 300 * Math.Cos(j * angle));
                int y4 = Convert.ToInt16(320 - maxcr[j] * 300 * Math.Sin(j * angle));


                PointF point1 = new PointF(x1, y1);
                PointF point2 = new PointF(x2, y2);
                // Points are ordered min_i, max_i, max_j, min_j so the outline runs around the
                // band without crossing itself.
                PointF point3 = new PointF(x4, y4);
                PointF point4 = new PointF(x3, y3);

                PointF[] curvePoints = {
                                     point1,
                                     point2,
                                     point3,
                                     point4};
                
                myGraph.DrawPolygon(myPen4, curvePoints);
                myGraph.FillPolygon(myBrush1, curvePoints);

            }
            PointF[] curvePoints1 = new PointF[ncrit];
            for (int i = 0; i < ncrit; i++) {
                myGraph.DrawString(Convert.ToString(Math.Round(mincr[i], 3)), new Font("tahoma", 6, FontStyle.Bold), Brushes.Black, (float)(420 + Convert.ToInt16(300 * Math.Cos(i * angle) * mincr[i]) - 30), (float)(Convert.ToInt16(320 - Math.Sin(i * angle) * 300 * mincr[i] - 25)));
                myGraph.DrawString(Convert.ToString(Math.Round(maxcr[i], 3)), new Font("tahoma", 6, FontStyle.Bold), Brushes.Black, (float)(420 + Convert.ToInt16(300 * Math.Cos(i * angle) * maxcr[i]) - 30), (float)(Convert.ToInt16(320 - Math.Sin(i * angle) * 300 * maxcr[i] - 25)));
                PointF temp = new PointF((float)(Convert.ToInt16(420 + 300 * midcr[i] * Math.Cos(i * angle))), (float)(Convert.ToInt16(320 - 300 * midcr[i] * Math.Sin(i * angle))));
                curvePoints1[i] = temp;
            }
            myGraph.DrawPolygon(myPen1, curvePoints1);

        }

        /// <summary>
        /// Overlays the new ranges on the current star diagram without clearing it: the spokes
        /// again, then linen quadrilaterals from newmincr to newmaxcr, with their values printed in
        /// green.
        /// </summary>
        private void graphnetfeed()
        {
            Pen myPen1 = new Pen(Color.Blue, 3);
            Pen myPen2 = new Pen(Color.DarkCyan, 20);
            Pen myPen3 = new Pen(Color.Green, 3);
            Pen myPen4 = new Pen(Color.Black, 5);
            Pen myPen5 = new Pen(Color.Red, 20);
            Pen myPen7 = new Pen(Color.DarkOliveGreen, 20);
            Pen myPen8 = new Pen(Color.DarkOliveGreen, 3);
            SolidBrush myBrush1 = new SolidBrush(Color.Linen);

            Graphics myGraph = PCBgraph.CreateGraphics();
            double angle = (2 * Math.PI) / (ncrit);
            
            for (int i = 0; i < ncrit; i++)
            {
                myGraph.DrawLine(myPen1, 420, 320, (int)Convert.ToInt16(420 + Math.Cos(i * angle) * 300), (int)Convert.ToInt16(320 - Math.Sin(i * angle) * 300));
            }

            for (int i = 0; i < ncrit; i++)
            {
                int x1 = Convert.ToInt16(420 + newmincr[i] * 300 * Math.Cos(i * angle));
                int y1 = Convert.ToInt16(320 - newmincr[i] * 300 * Math.Sin(i * angle));

                int x2 = Convert.ToInt16(420 + newmaxcr[i] * 300 * Math.Cos(i * angle));
                int y2 = Convert.ToInt16(320 - newmaxcr[i] * 300 * Math.Sin(i * angle));
                int j = i + 1;
                if (j == ncrit)
                {
                    j = 0;
                }

                int x3 = Convert.ToInt16(420 + newmincr[j] * 300 * Math.Cos(j * angle));
                int y3 = Convert.ToInt16(320 - newmincr[j] * 300 * Math.Sin(j * angle));

                int x4 = Convert.ToInt16(420 + newmaxcr[j] * 300 * Math.Cos(j * angle));
                int y4 = Convert.ToInt16(320 - newmaxcr[j] * 300 * Math.Sin(j * angle));


                PointF point1 = new PointF(x1, y1);
                PointF point2 = new PointF(x2, y2);
                PointF point3 = new PointF(x4, y4);
                PointF point4 = new PointF(x3, y3);

                PointF[] curvePoints = {
                                     point1,
                                     point2,
                                     point3,
                                     point4};

                myGraph.DrawPolygon(myPen4, curvePoints);
                myGraph.FillPolygon(myBrush1, curvePoints);

            }
            PointF[] curvePoints1 = new PointF[ncrit];
            for (int i = 0; i < ncrit; i++)
            {
                myGraph.DrawString(Convert.ToString(Math.Round(newmincr[i], 3)), new Font("tahoma", 7, FontStyle.Bold), Brushes.Green,
                    (float)(420 + Convert.ToInt16(300 * Math.Cos(i * angle) * newmincr[i]) - 20),
                    (float)(Convert.ToInt16(320 - Math.Sin(i * angle) * 300 * newmincr[i])-10));
                myGraph.DrawString(Convert.ToString(Math.Round(newmaxcr[i], 3)), new Font("tahoma", 7, FontStyle.Bold), Brushes.Green, 
                    (float)(420 + Convert.ToInt16(300 * Math.Cos(i * angle) * newmaxcr[i]) - 20), 
                    (float)(Convert.ToInt16(320 - Math.Sin(i * angle) * 300 * newmaxcr[i]) - 10));
                PointF temp = new PointF((float)(Convert.ToInt16(420 + 300 * newmidcr[i] * Math.Cos(i * angle))), (float)(Convert.ToInt16(320 - 300 * newmidcr[i] * Math.Sin(i * angle))));
                curvePoints1[i] = temp;
            }

        }
        /// <summary>
        /// Computes and shows the width statistics and the index. tSi is the mean range width
        /// max−min over the criteria and tSdi the square root of the mean squared width, each
        /// computed for the first and the new ranges.
        /// </summary>
        private void calcrates() {
            double tsi;
            double tsinew;
            tsi = 0;
            tsinew = 0;
            for (int i = 0; i < ncrit; i++) {
                tsi = tsi + (maxcr[i] - mincr[i]);
                tsinew = tsinew + (newmaxcr[i] - newmincr[i]);
            }
            double tSi = tsi / ncrit;
            double tSinew = tsinew / ncrit;
            double tSdi = 0;
            double tSdinew = 0;
            for (int i = 0; i < ncrit; i++) {
                tSdi = tSdi + Math.Pow((maxcr[i] - mincr[i]), 2);
                tSdinew = tSdinew + Math.Pow((newmaxcr[i] - newmincr[i]), 2);
            }
            tSdi = Math.Sqrt(tSdi / ncrit);
            tSdinew = Math.Sqrt(tSdinew / ncrit);
            // At load the new ranges do not exist yet, so the rates are fixed at 0 and 100 instead
            // of being computed.
            if (flag1) {
                rate1 = 0;
                rate2 = 100;
            }
            else {
                // rate1 is the new total width as a percentage of the first, and rate2 its
                // complement. With total widths 0.8 and 0.6, rate1 is 75 and rate2 25. A first
                // total of 0 gives Infinity or NaN, because double division does not throw.
                rate1 = (tsinew / tsi) * 100;
                rate2 = ((tsi - tsinew) / tsi) * 100;
            }
            LblSinit.Text = Convert.ToString(Math.Round(tSi,4));
            LblSdinit.Text = Convert.ToString(Math.Round(tSdi,4));
            LblSnew.Text = Convert.ToString(Math.Round(tSinew,4));
            LblSdnew.Text = Convert.ToString(Math.Round(tSdinew,4));
            LblValuer1.Text = Convert.ToString(Math.Round(rate1,3));
            LblValuer2.Text = Convert.ToString(Math.Round(rate2,3));
            // tsinew is reused as the accumulator for the index.
            tsinew = 0;
            double rv = 2 * glbstructs.ncriti;
            for (int i = 0; i < glbstructs.ncriti; i++) {
                double sum2 = 0; double sum1 = 0;

                // For criterion i, sums the values and squares of weight i over all rv = 2·ncriti
                // vertices in PMVertices, so after a successful priority solve the index describes
                // the new vertices.
                for (int j = 0; j < rv; j++) { sum2 = sum2 + Math.Pow(PMVertices[j].verticepm[i], 2); sum1 = sum1 + PMVertices[j].verticepm[i]; }
                // rv·sum2 − sum1² equals rv² times the population variance, so its root is rv·σ;
                // Math.Abs keeps the root defined when rounding makes the difference slightly
                // negative. Dividing by rv·√(n−1)/n gives n·σ/√(n−1).
                double adsf= Math.Abs(rv * sum2 - Math.Pow(sum1, 2));
                tsinew = tsinew + Math.Sqrt(adsf) / (rv * Math.Sqrt(glbstructs.ncriti - 1) / glbstructs.ncriti);

            }
            // The index is therefore 1 − Σσ/√(n−1). Example: n=2, with weight 0 at 0.3, 0.7, 0.3,
            // 0.7 and weight 1 at 0.7, 0.3, 0.7, 0.3, gives adsf 0.64 and 0.4 per criterion, a sum
            // of 0.8, and an index of 1 − 0.5·0.8 = 0.6. Identical vertices give 1.
            indexrob = 1 - (1.0 / glbstructs.ncriti) * (tsinew);
            LblIndexvalue.Text = Convert.ToString(Math.Round(indexrob, 4));
            // Only the load call records initasi; later calls show it unchanged.
            if (flag1) {
                initasi = indexrob;
            }
            LblASIinit.Text = Convert.ToString(Math.Round(initasi,4));
        }

        /// <summary>
        /// Both diagram radios sit on the form, so moving from one to the other raises both
        /// handlers and the chosen diagram is drawn twice; once statusfeed is 1, each draw adds the
        /// overlay of new ranges.
        /// </summary>
        private void RdbPar_CheckedChanged(object sender, EventArgs e) {
            if (RdbPar.Checked) {
                create_Chart();
                if (statusfeed == 1) createstepgraph();
            }
            else {
                graphnet();
                if (statusfeed == 1) graphnetfeed();


            }
        }

        private void RdbStar_CheckedChanged(object sender, EventArgs e) {
            if (RdbStar.Checked) {
                graphnet();
                if (statusfeed == 1) graphnetfeed();
            }
            else {
                create_Chart();
                if (statusfeed == 1) createstepgraph();

            }
        }

        private void Lblrate2_Click(object sender, EventArgs e) {

        }

        private void label10_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// Stores the threshold for the shown pair in both orders, matching thresholdscomp's
        /// symmetric lookup.
        /// </summary>
        private void CmbThreshold_SelectedIndexChanged(object sender, EventArgs e) {
            thresholdscomp[currentf, currents] = Convert.ToDouble(CmbThreshold.Text);
            thresholdscomp[currents, currentf] = Convert.ToDouble(CmbThreshold.Text);
        }

        /// <summary>
        /// A user close only hides the form, so its fields, solver results and pair choices survive
        /// until it is shown again; only when the MDI parent closes does the application exit.
        /// </summary>
        private void FrmPriorities_FormClosing(object sender, FormClosingEventArgs e) {
            if (e.CloseReason == CloseReason.MdiFormClosing) {
                Application.Exit();
            }
            else {
                e.Cancel = true;
                Hide();
            }
        }

        /// <summary>
        /// One constraint row: coefficients in column order and its right-hand side.
        /// </summary>
        private struct SimplexRows {
            public double[] _row;
            public double _rhs;
            public int basis;
        }

        /// <summary>
        /// One vertex: a weight per criterion.
        /// </summary>
        private struct pmvertices {
            public double[] verticepm;
        }

        /// <summary>
        /// One priority row: weight first_cr must exceed weight second_cr.
        /// </summary>
        private struct prioritycr {
            public int first_cr;
            public int second_cr;
            public int status;
        }
    }
}
