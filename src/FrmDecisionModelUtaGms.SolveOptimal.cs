/*
 * Builds a simplex table from consecutive pairs of ranked reference actions, then solves it twice
 * for every pair of actions: once maximizing U(a)-U(b) and once maximizing U(b)-U(a). Each
 * solution is written into the results view and the marginal utility views. The constraint rows in
 * SimplexTableRowsArray are built once and shared by all solves. Only the objective vector and
 * starting basis are rebuilt for each solve, and the single sSolver is reconfigured every time.
 * Basis values are summed per column in sumUtilitites, and the average rows computed after the
 * loop read that sum and the text already written into the views.
 */
using System;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace StochasticUta
{
    public partial class FrmDecisionModelUtaGms : Form
    {
        #region SOLVING SIMPLEX OPTIMAL
        /// <summary>
        /// Pairs ranks from ReferenceActionStructureArray2 with segment values from
        /// UtilityTransformationStructureArray by the same index, so both must list the same
        /// actions in the same order. At least one ranked pair must produce a row, because the
        /// completion row is sized from row 0.
        /// </summary>
        private void SolveOptimal()
        {
            MainForm.StatusLabel.Text = "SYSTEM STATUS: CREATING LINEAR PROGRAM";
            // DoEvents processes pending window messages so the status label repaints before the
            // long build and solve runs on the UI thread.
            Application.DoEvents();
            // One solver instance serves every solve below; make_lp is called on it again before
            // each solve.
            sSolver = new ClassSimplexSolver(true);
            SimplexTableRowsArray = new SimplexTableRows[0];
            // equality counts the equal-rank pairs met so far. It shifts the surplus column of
            // later strict rows left, so those columns stay consecutive.
            int equality = 0;

            // Walks consecutive reference action pairs (t, t+1). A pair where either rank is the
            // string "null" adds no row.
            for (int t = 0; t < MainForm.VariablesClass.ReferenceActionStructureArray2.Length - 1; t++)
            {
                if (MainForm.VariablesClass.ReferenceActionStructureArray2[t].ActionRank != "null" &&
                    MainForm.VariablesClass.ReferenceActionStructureArray2[t + 1].ActionRank != "null")
                {
                    Array.Resize(ref SimplexTableRowsArray, SimplexTableRowsArray.Length + 1);
                    SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row = new double[0];
                    double tempValue = 0;
                    // Column j holds segment j of action t minus segment j of action t+1, so the
                    // row is the segment-wise difference of the two actions.
                    for (int j = 0; j < UtilityTransformationStructureArray[t].ActionFunctionSegmentPosibility.Length; j++)
                    {
                        // Values are read as float and the difference is rounded to 5 decimals,
                        // which drops float noise from the subtraction; a difference held as
                        // 0.20000001 becomes 0.2.
                        tempValue = Math.Round(
                                        (Convert.ToSingle(UtilityTransformationStructureArray[t].ActionFunctionSegmentPosibility[j]) -
                                         Convert.ToSingle(UtilityTransformationStructureArray[t + 1].ActionFunctionSegmentPosibility[j])), 5);

                        Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                                     SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] =
                            Convert.ToDouble(tempValue);
                    }

                    if (Convert.ToDouble(MainForm.VariablesClass.ReferenceActionStructureArray2[t].ActionRank) <
                        Convert.ToDouble(MainForm.VariablesClass.ReferenceActionStructureArray2[t + 1].ActionRank)) //STRICT
                    {
                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._rhs = Deltavalue;

                        // Grows the row by t+1-equality columns and puts -1 in the last one,
                        // giving this strict row its own surplus column. With 4 segments, pair 0
                        // strict, pair 1 equal and pair 2 strict: pair 0 gets length 5 with -1 at
                        // column 4, and pair 2 gets length 4+3-1=6 with -1 at column 5.
                        Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                                     SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + t + 1 - equality);
                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = -1;
                            //ADD S1-S2 = DELTA
                    }
                    else if (Convert.ToDouble(MainForm.VariablesClass.ReferenceActionStructureArray2[t].ActionRank) ==
                             Convert.ToDouble(MainForm.VariablesClass.ReferenceActionStructureArray2[t + 1].ActionRank)) //EQUALITY
                    {
                        // Equal ranks give an equality row with right-hand side 0 and no surplus
                        // column.
                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._rhs = 0;
                        equality++;
                    }
                }
            }

            #region OBJECTIVE
            // Appends the completion row, which requires the segment columns to sum to 1. It is
            // sized from row 0, and only the segment entries are set, so every other entry stays
            // 0.
            Array.Resize(ref SimplexTableRowsArray, SimplexTableRowsArray.Length + 1);
            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row = new double[SimplexTableRowsArray[0]._row.Length];
                //Add constraints for model completion
            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._rhs = 1; //RHS VALUE


            // Uses the segment count of the first action, which assumes every action has the same
            // segments in the same column order.
            for (int i = 0; i < UtilityTransformationStructureArray[0].ActionFunctionSegmentName.Length; i++)
            {
                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[i] = 1; //CONSTRAINTSET 1
            }

            // Pads every row with zeros to the length of the widest row, the one holding the
            // highest strict-preference column.
            int colCountTemp = 0;
            for (int i = 0; i < SimplexTableRowsArray.Length; i++)
            {
                colCountTemp = Math.Max(colCountTemp, SimplexTableRowsArray[i]._row.Length);
            }
            for (int i = 0; i < SimplexTableRowsArray.Length; i++)
            {
                int colCountTemp2 = SimplexTableRowsArray[i]._row.Length;
                for (int j = colCountTemp2; j < colCountTemp; j++)
                {
                    Array.Resize(ref SimplexTableRowsArray[i]._row, SimplexTableRowsArray[i]._row.Length + 1);
                }
            }

            // After padding to width W, row i grows by i+1 and gets a 1 at column W+i. Together
            // the rows form an identity block with one artificial column per row, named _ss1
            // onward in the objective. With W=6 and 3 rows, the 1s land at columns 6, 7 and 8, and
            // the row widths become 7, 8 and 9.
            for (int i = 0; i < SimplexTableRowsArray.Length; i++)
            {
                Array.Resize(ref SimplexTableRowsArray[i]._row,
                             SimplexTableRowsArray[i]._row.Length + (i + 1));
                SimplexTableRowsArray[i]._row[SimplexTableRowsArray[i]._row.Length - 1] = 1;
            }

            // Pads every row to the last row's width W+R, so all rows share the column count later
            // passed as sSolver.cols.
            colCountTemp = SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length;
            for (int i = 0; i < SimplexTableRowsArray.Length; i++)
            {
                int colCountTemp2 = SimplexTableRowsArray[i]._row.Length;
                for (int j = colCountTemp2; j < colCountTemp; j++)
                {
                    Array.Resize(ref SimplexTableRowsArray[i]._row, SimplexTableRowsArray[i]._row.Length + 1);
                }
            }

            #endregion OBJECTIVE

            #region RESULTS LIST COLUMNS

            // Empties the results view and both marginal utility views before any solve writes
            // rows, since the averages at the end read every item in them.
            ClassForms.ResultsForm.ListResults.Items.Clear();
            ClassForms.ResultsForm.ListResults.Columns.Clear();
            ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Clear();
            ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Clear();
            ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Clear();
            ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Clear();
            // Results columns run Solution, one per segment, then one per strict pair. The cells
            // each solve adds below follow this same order.
            ClassForms.ResultsForm.ListResults.Columns.Add("Solution", 110, HorizontalAlignment.Left);
            for (int j = 0; j < UtilityTransformationStructureArray[0].ActionFunctionSegmentName.Length; j++)
            {
                ClassForms.ResultsForm.ListResults.Columns.Add(UtilityTransformationStructureArray[0].ActionFunctionSegmentName[j], 60,
                                                               HorizontalAlignment.Center);
            }

            // Tests "null" on UtilityTransformationStructureArray but compares ranks from
            // ReferenceActionStructureArray2. The s columns match the strict rows only while both
            // arrays agree on which ranks are "null".
            for (int i = 0; i < UtilityTransformationStructureArray.Length - 1; i++)
            {
                if (UtilityTransformationStructureArray[i].ActionRank != "null" &&
                    UtilityTransformationStructureArray[i + 1].ActionRank != "null")
                {
                    if (Convert.ToDouble(MainForm.VariablesClass.ReferenceActionStructureArray2[i].ActionRank) <
                        Convert.ToDouble(MainForm.VariablesClass.ReferenceActionStructureArray2[i + 1].ActionRank))
                    {
                        ClassForms.ResultsForm.ListResults.Columns.Add(string.Format("s{0}", (i + 1)), 60, HorizontalAlignment.Center);
                    }
                }
            }

            #endregion RESULTS LIST COLUMNS

            // Running per-column sum of basis values across every solve, indexed by matrix column.
            // Its width is the full table width, so artificial columns are summed too.
            double[] sumUtilitites = new double[SimplexTableRowsArray[0]._row.Length];

            #region BEGIN ACTION LOOP

            // Each pair (j, i) with j < i is solved twice, once per direction, so n actions give
            // n(n-1) result rows; 3 actions give 6.
            for (int j = 0; j < UtilityTransformationStructureArray.Length; j++)
            {
                MainForm.StatusLabel.Text = "SYSTEM STATUS: SOLVING OPTIMAL";
                Application.DoEvents();

                ListViewItem resultListItem = new ListViewItem();
                for (int i = j + 1; i < UtilityTransformationStructureArray.Length; i++)
                {
                    // OBJECTIVE DEFITIONS START
                    _objective = new double[0];
                    _objective_names = new string[0];

                    // Segment coefficients are segment value of j minus segment value of i,
                    // matching the max[U(j)-U(i)] label written below.
                    for (int k = 0; k < UtilityTransformationStructureArray[j].ActionFunctionSegmentPosibility.Length; k++)
                    {
                        double temp = Math.Round((Convert.ToSingle(UtilityTransformationStructureArray[j].ActionFunctionSegmentPosibility[k]) -
                                                  Convert.ToSingle(UtilityTransformationStructureArray[i].ActionFunctionSegmentPosibility[k])),
                                                 5);
                        Array.Resize(ref _objective, _objective.Length + 1);
                        _objective[_objective.Length - 1] = temp;
                        Array.Resize(ref _objective_names, _objective_names.Length + 1);
                        _objective_names[_objective_names.Length - 1] = UtilityTransformationStructureArray[j].ActionFunctionSegmentName[k];
                    }

                    // Surplus columns get cost 0. They are added with the same test and in the
                    // same order used to create them, so the names line up with the matrix
                    // columns.
                    for (int k = 0; k < MainForm.VariablesClass.ReferenceActionStructureArray2.Length - 1; k++)
                    {
                        if (MainForm.VariablesClass.ReferenceActionStructureArray2[k].ActionRank != "null" &&
                            MainForm.VariablesClass.ReferenceActionStructureArray2[k + 1].ActionRank != "null")
                        {
                            if (Convert.ToDouble(MainForm.VariablesClass.ReferenceActionStructureArray2[k].ActionRank) <
                                Convert.ToDouble(MainForm.VariablesClass.ReferenceActionStructureArray2[k + 1].ActionRank))
                            {
                                Array.Resize(ref _objective, _objective.Length + 1);
                                _objective[_objective.Length - 1] = 0;
                                Array.Resize(ref _objective_names, _objective_names.Length + 1);
                                _objective_names[_objective_names.Length - 1] = "s" + (k + 1);
                            }
                        }
                    }

                    // Each artificial column costs -BigM, which penalizes artificial variables in
                    // the maximization. After this step the objective length equals the table
                    // width.
                    for (int k = 0; k < SimplexTableRowsArray.Length; k++)
                    {
                        Array.Resize(ref _objective, _objective.Length + 1);
                        _objective[_objective.Length - 1] = -BigM;
                        Array.Resize(ref _objective_names, _objective_names.Length + 1);
                        _objective_names[_objective_names.Length - 1] = "_ss" + (k + 1);
                    }
                    // OBJECTIVE DEFITIONS END

                    int[] initialBassis = new int[0];

                    #region MAKE INITIAL BASSIS

                    // For each row, picks the column of its largest entry. The <= lets later
                    // columns win ties, so a row whose maximum is the 1 in its artificial column
                    // picks that column over an earlier 1; row [0.3, 1, 0, -1, 1, 0] picks column
                    // 4. A segment coefficient above 1 would win instead.
                    for (int k = 0; k < SimplexTableRowsArray.Length; k++)
                    {
                        int t = 0;
                        double temp = double.MinValue;
                        Array.Resize(ref initialBassis, initialBassis.Length + 1);
                        for (int r = 0; r < SimplexTableRowsArray[k]._row.Length; r++)
                        {
                            if (temp <= SimplexTableRowsArray[k]._row[r])
                            {
                                temp = SimplexTableRowsArray[k]._row[r];
                                t = r;
                            }
                        }
                        initialBassis[initialBassis.Length - 1] = t;
                    }

                    #endregion MAKE INITIAL BASSIS

                    #region SIMPLEX SOLVER MAIN

                    // Solver sizes come from the shared table: rows is the constraint count and
                    // cols is the full width including artificial columns. They are set before
                    // make_lp, which takes them as arguments.
                    sSolver.TotalGamma = GlobalPreferenceThreshold;
                    sSolver.criteriaGamma = CriteriaPreferenceThreshold;
                    sSolver.rows = SimplexTableRowsArray.Length;
                    sSolver.cols = SimplexTableRowsArray[0]._row.Length;
                    sSolver._variables = sSolver.cols;
                    sSolver._bounds = sSolver.rows;
                    sSolver.BigM = BigM;
                    sSolver.make_lp(sSolver.rows, sSolver.cols);
                    sSolver.set_variables(sSolver._variables);
                    sSolver.set_slack_variables(sSolver._variables, sSolver.rows);
                    sSolver.set_basis(initialBassis);
                    // cols - rows is the count of segment and surplus columns, since the
                    // artificial block adds exactly one column per row.
                    sSolver.set_x_axis_header((sSolver.cols - sSolver.rows), sSolver.rows);
                    // objctv refers to the same array as _objective, not a copy, and is then
                    // pointed at each table row in turn.
                    double[] objctv = _objective;
                    sSolver.set_objective_function(objctv);
                    ArrayList RH_sides = new ArrayList();

                    // Passes each row by index and collects right-hand sides in the same order, so
                    // index k in RH_sides belongs to row k.
                    for (int k = 0; k < SimplexTableRowsArray.Length; k++)
                    {
                        RH_sides.Add(Convert.ToDouble(SimplexTableRowsArray[k]._rhs));
                        objctv = SimplexTableRowsArray[k]._row;
                        sSolver.set_matrix_row((RH_sides.Count - 1), objctv);
                    }

                    // Right-hand sides below 1e-6, such as the 0 of equality rows, are raised to
                    // 1e-6. A Deltavalue below that is raised too.
                    for (int k = 0; k < RH_sides.Count; k++)
                    {
                        if ((double)RH_sides[k] < 0.000001) RH_sides[k] = 0.000001;
                    }

                    sSolver.set_right_hand_side((double[])RH_sides.ToArray(typeof(double)));
                    sSolver.set_iterations(0);
                    sSolver.set_objective(sSolver.calculate_objective());
                    sSolver.set_marginal_net_incomes(sSolver.MARGINAL_NET_INCOMES);
                    // The basis set from initialBassis is recorded as BASIS_INIT before lp_solve
                    // runs.
                    sSolver.BASIS_INIT = sSolver.BASIS;
                    MainForm.StatusLabel.Text = "SYSTEM STATUS: SOLVING OPTIMAL";
                    Application.DoEvents();
                    sSolver.lp_solve();
                    // The objective is rounded to 3 decimals here and shown as the last cell of
                    // the results row.
                    temp_objective = Math.Round(sSolver.get_objective(), 3);
                    sSolver.Save_Optimal_lp();
                    // Clone makes separate arrays, so these values are unaffected by any later
                    // change to the solver's arrays.
                    int[] optimalBasis = (int[])sSolver.BASIS.Clone();
                    double[] optimalRightHardSide = (double[])sSolver.RIGHT_HARD_SIDE.Clone();

                    #endregion SIMPLEX SOLVER MAIN

                    #region CREATE UTILITIES

                    // Every variable starts at 0. Each basic variable then takes the right-hand
                    // side of the row it is basic in. Entries keep a name=value text form and are
                    // parsed back with Split('=').
                    sUtilities = new string[_objective.Length];
                    for (int k = 0; k < sUtilities.Length; k++)
                    {
                        sUtilities[k] = _objective_names[k] + "=0";
                    }

                    for (int k = 0; k < optimalBasis.Length; k++)
                    {
                        // sumUtilitites collects raw basis values, before the normalization below.
                        sumUtilitites[optimalBasis[k]] += optimalRightHardSide[k];
                        sUtilities[optimalBasis[k]] = _objective_names[optimalBasis[k]] + "=" + optimalRightHardSide[k];
                    }

                    int r2 = 0;
                    double sum = 0;

                    // r2 counts names starting with "w". The next loops treat the first r2 entries
                    // as those names, which holds only while segment names start with "w" and come
                    // first.
                    for (int k = 0; k < sUtilities.Length; k++)
                    {
                        if (sUtilities[k].StartsWith("w")) r2 += 1;
                    }

                    // Rescales the segment values to sum to 1 and stores them as 3-decimal text.
                    // Raw 0.1 and 0.3 sum to 0.4 and become 0.250 and 0.750. A sum of 0 makes the
                    // double division yield NaN.
                    for (int k = 0; k < r2; k++)
                    {
                        sum += Convert.ToDouble(sUtilities[k].Split('=')[1]);
                    }

                    for (int k = 0; k < r2; k++)
                    {
                        sUtilities[k] = sUtilities[k].Split('=')[0] + "=" + string.Format("{0:0.000}", Math.Round(Convert.ToDouble(sUtilities[k].Split('=')[1]) / sum, 3));
                    }

                    // The label names the direction maximized, with action j first.
                    resultListItem = new ListViewItem(string.Format("max[U({0})-U({1})]", UtilityTransformationStructureArray[j].ActionName, UtilityTransformationStructureArray[i].ActionName));
                    ClassForms.ResultsForm.ListResults.Items.Add(resultListItem);
                    for (int k = 0; k < sUtilities.Length; k++)
                    {
                        // Adds a cell for each segment and surplus entry. Artificial names start
                        // with "_" and get no cell, which keeps the cells aligned with the results
                        // columns.
                        if (sUtilities[k].StartsWith("w") || sUtilities[k].StartsWith("s"))
                            ClassForms.ResultsForm.ListResults.Items[ClassForms.ResultsForm.ListResults.Items.Count - 1].SubItems.Add(
                                string.Format("{0:0.000}", Math.Round(Convert.ToDouble(sUtilities[k].Split('=')[1]), 3)));
                    }

                    // The objective goes in the last cell, at subitem index Columns.Count, where
                    // the tau average reads it.
                    ClassForms.ResultsForm.ListResults.Items[ClassForms.ResultsForm.ListResults.Items.Count - 1].SubItems.Add(
                                Math.Round(temp_objective, 3).ToString());

                    #endregion CREATE UTILITIES

                    #region CREATE MARGINAL UTILITY FUNCTIONS

                    // Builds piecewise marginal utility points from the normalized segment values.
                    // For a criterion with m points, the first point is 0 and each next point adds
                    // the next value, consuming m-1 entries of sUtilities. Values 0.250 and 0.750
                    // with m=3 give 0, 0.25 and 1.
                    int uti = 0;
                    int actionsegnumber = 0;
                    int actionsegnumber2 = 0;
                    int partint3 = 0;
                    string partstr3 = "";
                    uUtilities = new string[0];
                    uUtilitiesNormal = new string[0];
                    // uti walks point names across all criteria. actionsegnumber2 walks sUtilities
                    // and advances only after a non-first point.
                    for (int k = 0; k < MainForm.VariablesClass.CriterionName.Length; k++)
                    {
                        double smpositive = 0;
                        double resultcriterionsum = 0; //added for normalization
                        actionsegnumber += 1;

                        double sum5 = 0;
                        for (int n = 1; n < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[k]; n++)
                        {
                            sum5 += Convert.ToDouble(sUtilities[partint3].Split('=')[1]);
                            partint3 += 1;
                        }
                        for (int f = 0; f < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[k]; f++)
                        {
                            if (f != 0)
                            {
                                
                                smpositive += Convert.ToDouble(sUtilities[actionsegnumber2].Split('=')[1]);
                                resultcriterionsum += Convert.ToDouble(sUtilities[actionsegnumber2].Split('=')[1]);
                               
                            }


                            // uUtilitiesNormal and uUtilities receive the same running sum,
                            // because smpositive and resultcriterionsum are always increased by
                            // the same value.
                            Array.Resize(ref uUtilitiesNormal, uUtilitiesNormal.Length + 1);
                            // Point names come from the first entry of
                            // ActionFinalStructureWithUtilitiesArray, indexed by uti across all
                            // criteria.
                            partstr3 = ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[uti];
                            uUtilitiesNormal[uUtilitiesNormal.Length - 1] = partstr3 + "=" +
                                                                            Math.Round(resultcriterionsum, 10);


                            Array.Resize(ref uUtilities, uUtilities.Length + 1);
                            partstr3 = ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[uti];
                            uUtilities[uUtilities.Length - 1] = partstr3 + "=" + Math.Round(smpositive, 10);

                            actionsegnumber += 1;
                            uti += 1;
                            if (f != 0) actionsegnumber2 += 1;
                        }
                    }

                    // Columns are cleared and rebuilt from the point names on every solve. Items
                    // are kept, so each solve adds one row under these columns.
                    ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Clear();

                    ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add("Solution", 110);
                    for (int l = 0; l < uUtilities.Length; l++)
                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add(uUtilities[l].Split('=')[0], 60, HorizontalAlignment.Center);
                    // The item reuses the results row label, which links the two views row by row.
                    ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Add(resultListItem.Text);
                    for (int l = 0; l < uUtilities.Length; l++)
                    {
                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Count -
                                                                                   1].SubItems.Add(
                                                                                                   string.Format(
                                                                                                                 "{0:0.000}",
                                                                                                                 Math.Round(
                                                                                                                            Convert.ToDouble(uUtilities[l].Split('=')[1]),
                                                                                                                            3)));
                    }

                    ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Clear();

                    ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add("Solution", 110);
                    for (int l = 0; l < uUtilitiesNormal.Length; l++)
                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add(uUtilities[l].Split('=')[0]);
                    ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Add(resultListItem.Text);
                    for (int l = 0; l < uUtilitiesNormal.Length; l++)
                    {
                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[
                            ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count -
                            1].SubItems.Add(
                                            string.Format(
                                                          "{0:0.000}",
                                                          Math.Round(
                                                                     Convert.ToDouble(uUtilitiesNormal[l].Split('=')[1]),
                                                                     3)));
                    }
                    #endregion CREATE MARGINAL UTILITY FUNCTIONS
                    #region OBJECTIVE DEFITIONS START
                    _objective = new double[0];
                    _objective_names = new string[0];

                    for (int k = 0; k < UtilityTransformationStructureArray[j].ActionFunctionSegmentPosibility.Length; k++)
                    {
                        // Second solve of the pair: the segment coefficients are negated (i minus
                        // j), so the same constraints now give the largest U(i)-U(j). The rest of
                        // the objective is built as before.
                        double temp = Math.Round(
                                        (-Convert.ToSingle(UtilityTransformationStructureArray[j].ActionFunctionSegmentPosibility[k]) +
                                         Convert.ToSingle(UtilityTransformationStructureArray[i].ActionFunctionSegmentPosibility[k])), 5);
                        Array.Resize(ref _objective, _objective.Length + 1);
                        _objective[_objective.Length - 1] = temp;
                        Array.Resize(ref _objective_names, _objective_names.Length + 1);
                        _objective_names[_objective_names.Length - 1] = UtilityTransformationStructureArray[j].ActionFunctionSegmentName[k];
                    }

                    for (int k = 0; k < MainForm.VariablesClass.ReferenceActionStructureArray2.Length - 1; k++)
                    {
                        if (MainForm.VariablesClass.ReferenceActionStructureArray2[k].ActionRank != "null" &&
                            MainForm.VariablesClass.ReferenceActionStructureArray2[k + 1].ActionRank != "null")
                        {
                            if (Convert.ToDouble(MainForm.VariablesClass.ReferenceActionStructureArray2[k].ActionRank) <
                                    Convert.ToDouble(MainForm.VariablesClass.ReferenceActionStructureArray2[k + 1].ActionRank))
                            {
                                Array.Resize(ref _objective, _objective.Length + 1);
                                _objective[_objective.Length - 1] = 0;
                                Array.Resize(ref _objective_names, _objective_names.Length + 1);
                                _objective_names[_objective_names.Length - 1] = "s" + (k + 1);
                            }
                        }
                    }

                    for (int k = 0; k < SimplexTableRowsArray.Length; k++)
                    {
                        Array.Resize(ref _objective, _objective.Length + 1);
                        _objective[_objective.Length - 1] = -BigM;
                        Array.Resize(ref _objective_names, _objective_names.Length + 1);
                        _objective_names[_objective_names.Length - 1] = "_ss" + (k + 1);
                    }
                    #endregion OBJECTIVE DEFITIONS END

                    initialBassis = new int[0];

                    #region MAKE INITIAL BASSIS

                    // Depends only on the shared table, so this basis equals the one used in the
                    // first solve of the pair.
                    for (int k = 0; k < SimplexTableRowsArray.Length; k++)
                    {
                        int t = 0;
                        double temp = double.MinValue;
                        Array.Resize(ref initialBassis, initialBassis.Length + 1);
                        for (int r = 0; r < SimplexTableRowsArray[k]._row.Length; r++)
                        {
                            if (temp <= SimplexTableRowsArray[k]._row[r])
                            {
                                temp = SimplexTableRowsArray[k]._row[r];
                                t = r;
                            }
                        }
                        initialBassis[initialBassis.Length - 1] = t;
                    }

                    #endregion MAKE INITIAL BASSIS

                    #region SIMPLEX SOLVER MAIN

                    // Same solver setup as the first solve, now with the reversed objective.
                    sSolver.TotalGamma = GlobalPreferenceThreshold;
                    sSolver.criteriaGamma = CriteriaPreferenceThreshold;
                    sSolver.rows = SimplexTableRowsArray.Length;
                    sSolver.cols = SimplexTableRowsArray[0]._row.Length;
                    sSolver._variables = sSolver.cols;
                    sSolver._bounds = sSolver.rows;
                    sSolver.BigM = BigM;
                    sSolver.make_lp(sSolver.rows, sSolver.cols);
                    sSolver.set_variables(sSolver._variables);
                    sSolver.set_slack_variables(sSolver._variables, sSolver.rows);
                    sSolver.set_basis(initialBassis);
                    sSolver.set_x_axis_header((sSolver.cols - sSolver.rows), sSolver.rows);

                    objctv = _objective;
                    sSolver.set_objective_function(objctv);
                    RH_sides = new ArrayList();

                    for (int k = 0; k < SimplexTableRowsArray.Length; k++)
                    {
                        RH_sides.Add(Convert.ToDouble(SimplexTableRowsArray[k]._rhs));
                        objctv = SimplexTableRowsArray[k]._row;
                        sSolver.set_matrix_row((RH_sides.Count - 1), objctv);
                    }

                    for (int k = 0; k < RH_sides.Count; k++)
                    {
                        // Same clamp as in the first solve: right-hand sides below 1e-6 are raised
                        // to 1e-6.
                        if ((double)RH_sides[k] < 0.000001) RH_sides[k] = 0.000001;
                    }

                    sSolver.set_right_hand_side((double[])RH_sides.ToArray(typeof(double)));
                    sSolver.set_iterations(0);
                    sSolver.set_objective(sSolver.calculate_objective());
                    sSolver.set_marginal_net_incomes(sSolver.MARGINAL_NET_INCOMES);
                    sSolver.BASIS_INIT = sSolver.BASIS;
                    MainForm.StatusLabel.Text = "SYSTEM STATUS: SOLVING OPTIMAL";
                    Application.DoEvents();
                    sSolver.lp_solve();
                    temp_objective = Math.Round(sSolver.get_objective(), 3);
                    sSolver.Save_Optimal_lp();
                    // Reassigned to fresh clones of the reversed solve's results.
                    optimalBasis = (int[])sSolver.BASIS.Clone();
                    optimalRightHardSide = (double[])sSolver.RIGHT_HARD_SIDE.Clone();

                    #endregion SIMPLEX SOLVER MAIN

                    #region CREATE UTILITIES

                    sUtilities = new string[_objective.Length];
                    for (int k = 0; k < sUtilities.Length; k++)
                    {
                        sUtilities[k] = _objective_names[k] + "=0";
                    }

                    for (int k = 0; k < optimalBasis.Length; k++)
                    {
                        // The reversed solve also feeds sumUtilitites, so both directions count
                        // toward the averages.
                        sumUtilitites[optimalBasis[k]] += optimalRightHardSide[k];
                        sUtilities[optimalBasis[k]] = _objective_names[optimalBasis[k]] + "=" + optimalRightHardSide[k];
                    }

                    r2 = 0;
                    sum = 0;

                    for (int k = 0; k < sUtilities.Length; k++)
                    {
                        if (sUtilities[k].StartsWith("w")) r2 += 1;
                    }

                    for (int k = 0; k < r2; k++)
                    {
                        sum += Convert.ToDouble(sUtilities[k].Split('=')[1]);
                    }

                    for (int k = 0; k < r2; k++)
                    {
                        sUtilities[k] = sUtilities[k].Split('=')[0] + "=" + string.Format("{0:0.000}", Math.Round(Convert.ToDouble(sUtilities[k].Split('=')[1]) / sum, 3));
                    }



                    // The format puts {1} before {0}, so the label reads max[U(i)-U(j)] for this
                    // reversed objective.
                    resultListItem = new ListViewItem(string.Format("max[U({1})-U({0})]", UtilityTransformationStructureArray[j].ActionName, UtilityTransformationStructureArray[i].ActionName));
                    ClassForms.ResultsForm.ListResults.Items.Add(resultListItem);
                    for (int k = 0; k < sUtilities.Length; k++)
                    {
                        if (sUtilities[k].StartsWith("w") || sUtilities[k].StartsWith("s"))
                            ClassForms.ResultsForm.ListResults.Items[ClassForms.ResultsForm.ListResults.Items.Count - 1].SubItems.Add(
                                string.Format("{0:0.000}", Math.Round(Convert.ToDouble(sUtilities[k].Split('=')[1]), 3)));
                    }

                    ClassForms.ResultsForm.ListResults.Items[ClassForms.ResultsForm.ListResults.Items.Count - 1].SubItems.Add(
                                Math.Round(temp_objective, 3).ToString());

                    #endregion CREATE UTILITIES

                    #region CREATE MARGINAL UTILITY FUNCTIONS

                    // Marginal utility points for the reversed solve, computed exactly as for the
                    // first.
                    uti = 0;
                    actionsegnumber = 0;
                    actionsegnumber2 = 0;
                    partint3 = 0;
                    partstr3 = "";
                    uUtilities = new string[0];
                    uUtilitiesNormal = new string[0];
                    for (int k = 0; k < MainForm.VariablesClass.CriterionName.Length; k++)
                    {
                        double smpositive = 0;
                        double resultcriterionsum = 0; //added for normalization
                        actionsegnumber += 1;

                        double sum5 = 0;
                        for (int n = 1; n < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[k]; n++)
                        {
                            sum5 += Convert.ToDouble(sUtilities[partint3].Split('=')[1]);
                            partint3 += 1;
                        }
                        for (int f = 0; f < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[k]; f++)
                        {
                            if (f != 0)
                            {
                                smpositive += Convert.ToDouble(sUtilities[actionsegnumber2].Split('=')[1]);
                                resultcriterionsum += Convert.ToDouble(sUtilities[actionsegnumber2].Split('=')[1]);
                            }


                            Array.Resize(ref uUtilitiesNormal, uUtilitiesNormal.Length + 1);
                            partstr3 = ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[uti];
                            uUtilitiesNormal[uUtilitiesNormal.Length - 1] = partstr3 + "=" +
                                                                            Math.Round(resultcriterionsum, 10);


                            Array.Resize(ref uUtilities, uUtilities.Length + 1);
                            partstr3 = ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[uti];
                            uUtilities[uUtilities.Length - 1] = partstr3 + "=" + Math.Round(smpositive, 10);

                            actionsegnumber += 1;
                            uti += 1;
                            if (f != 0) actionsegnumber2 += 1;
                        }
                    }

                    // Rebuilding the columns again leaves the same headers, because each solve
                    // yields the same point names.
                    ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Clear();

                    ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add("Solution", 110);
                    for (int l = 0; l < uUtilities.Length; l++)
                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add(uUtilities[l].Split('=')[0], 60, HorizontalAlignment.Center);
                    ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Add(resultListItem.Text);
                    for (int l = 0; l < uUtilities.Length; l++)
                    {
                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Count -
                                                                                   1].SubItems.Add(
                                                                                                   string.Format(
                                                                                                                 "{0:0.000}",
                                                                                                                 Math.Round(
                                                                                                                            Convert.ToDouble(uUtilities[l].Split('=')[1]),
                                                                                                                            3)));
                    }

                    ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Clear();

                    ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add("Solution", 110);
                    for (int l = 0; l < uUtilitiesNormal.Length; l++)
                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add(uUtilities[l].Split('=')[0]);
                    ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Add(resultListItem.Text);
                    for (int l = 0; l < uUtilitiesNormal.Length; l++)
                    {
                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[
                            ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count -
                            1].SubItems.Add(
                                            string.Format(
                                                          "{0:0.000}",
                                                          Math.Round(
                                                                     Convert.ToDouble(uUtilitiesNormal[l].Split('=')[1]),
                                                                     3)));
                    }
                    #endregion CREATE MARGINAL UTILITY FUNCTIONS
                }
            }

            #endregion BEGIN ACTION LOOP

            #region AVERAGE UTILITIES

            for (int i = 0; i < sUtilities.Length; i++)
            {
                // Keeps the names from the last solve and replaces each value with its column sum
                // divided by the number of results rows, which equals the number of solves. These
                // averages use raw basis values, not the per-solve normalized ones.
                sUtilities[i] = sUtilities[i].Split('=')[0] + "=" + sumUtilitites[i] / ClassForms.ResultsForm.ListResults.Items.Count;
            }

            // Adds a "0" placeholder per segment and surplus entry, then overwrites each one.
            // Index j of sUtilities maps to subitem j+1 because subitem 0 is the label and the w
            // and s entries come first in sUtilities.
            ListViewItem avgListItem = new ListViewItem("Average");
            for (int k = 0; k < sUtilities.Length; k++)
            {
                if (sUtilities[k].StartsWith("w") || sUtilities[k].StartsWith("s")) avgListItem.SubItems.Add("0");
            }
            ClassForms.ResultsForm.ListResults.Items.Add(avgListItem);
            for (int j = 0; j < sUtilities.Length; j++)
            {
                if (sUtilities[j].StartsWith("w") || sUtilities[j].StartsWith("s"))
                    ClassForms.ResultsForm.ListResults.Items[ClassForms.ResultsForm.ListResults.Items.Count - 1].SubItems[j + 1].Text =
                        string.Format("{0:0.000}", Math.Round(Convert.ToDouble(sUtilities[j].Split('=')[1]), 3));
            }

            double tau = 0;
            // tau averages the objective cell over the solve rows, leaving out the Average row.
            // Reading that cell by column count works only when each row's objective cell sits
            // directly after the header columns.
            for (int j = 0; j < ClassForms.ResultsForm.ListResults.Items.Count - 1; j++)
            {
                tau += Convert.ToDouble(ClassForms.ResultsForm.ListResults.Items[j].SubItems[ClassForms.ResultsForm.ListResults.Columns.Count].Text);
            }

            // Appends the averaged objective after the placeholders, in the objective column of
            // the Average row.
            ClassForms.ResultsForm.ListResults.Items[ClassForms.ResultsForm.ListResults.Items.Count - 1].SubItems.Add(
                                Math.Round(tau / (ClassForms.ResultsForm.ListResults.Items.Count - 1), 3).ToString());

            // Averages each normalized marginal utility column over the solve rows by parsing back
            // the 3-decimal text written earlier, so it averages rounded values. The Average item
            // is added only after the loop, so it is not counted.
            avgListItem = new ListViewItem("Average");
            double tau2 = 0;
            for (int j = 1; j < ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Count; j++)
            {
                tau2 = 0;
                for (int i = 0; i < ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count; i++)
                {
                    tau2 += Convert.ToDouble(ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[i].SubItems[j].Text);
                }
                avgListItem.SubItems.Add(string.Format(
                                                 "{0:0.000}",
                                                 Math.Round(tau2 / ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count, 3)));
            }

            ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Add(avgListItem);

            // Same column averaging for ListUtilities. Its values match the normalized view, since
            // both lists got the same running sums.
            avgListItem = new ListViewItem("Average");
            tau2 = 0;
            for (int j = 1; j < ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Count; j++)
            {
                tau2 = 0;
                for (int i = 0; i < ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Count; i++)
                {
                    tau2 += Convert.ToDouble(ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[i].SubItems[j].Text);
                }
                avgListItem.SubItems.Add(
                                         string.Format(
                                                       "{0:0.000}",
                                                       Math.Round(tau2 / ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Count, 3)));
            }

            ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Add(avgListItem);
            #endregion AVERAGE UTILITIES

            #region PROCESS OF RESOLUTION
            // Shows the Deltavalue used as the right-hand side of the strict rows.
            ClassForms.ResultsForm.TextProcessOfResolution.Text = "Delta value: " + Deltavalue;
            #endregion PROCESS OF RESOLUTION
        }
        #endregion SOLVING SIMPLEX OPTIMAL
    }

}
