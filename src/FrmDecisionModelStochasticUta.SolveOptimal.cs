/*
 * Builds a linear program from the ranked actions, solves it with ClassSimplexSolver, and writes
 * the results to the results and marginal utility forms. SolveOptimal first builds the objective
 * coefficients and names (_objective, _objective_names) and the constraint rows
 * (SimplexTableRowsArray) one column at a time. Whenever a column is added, every row must be
 * widened to match, so all rows stay as wide as the objective. The solver is then loaded in a
 * fixed order (size, variables, slacks, basis, header, objective, rows, right-hand side, then
 * starting objective and marginal values) before lp_solve runs. The solved basis becomes
 * "name=value" strings in sUtilities. These feed the cumulative per-criterion values in uUtilities
 * and uUtilitiesNormal that fill the list views.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace StochasticUta
{
    public partial class FrmDecisionModelStochasticUta : Form
    {
        #region solveNormal

        /// <summary>
        /// Reads UtilityTransformationStructureArray, MainForm.VariablesClass, Deltavalue, BigM and
        /// the thresholds. Fills the shared fields sSolver, _objective, _objective_names,
        /// SimplexTableRowsArray, sUtilities, uUtilities, uUtilitiesNormal, temp_objective and
        /// _Optimal_objective. An action whose ActionRank is the string "null" gets no error
        /// columns and takes part in no pair row. The first action's segment names fix the leading
        /// columns.
        /// </summary>
        private void SolveOptimal()
        {
            MainForm.StatusLabel.Text = @"SYSTEM STATUS: CREATING LINEAR PROGRAM";
            // Lets the status label repaint before the long build, since the whole method runs on
            // the UI thread.
            Application.DoEvents();

            // Both arrays start empty and grow together, so index i of _objective is always the
            // coefficient of the column named _objective_names[i]; a fresh solver instance is made
            // for every call.
            _objective = new double[0];
            _objective_names = new string[0];
            sSolver = new ClassSimplexSolver(true);

            int e;

            // Adds one leading column per segment of the first action, each with objective
            // coefficient 0, so these values are constrained only by the rows below.
            for (e = 0; e < UtilityTransformationStructureArray[0].ActionFunctionSegmentName.Length; e++)
            {
                Array.Resize(ref _objective_names, _objective_names.Length + 1);
                _objective_names[_objective_names.Length - 1] = UtilityTransformationStructureArray[0]
                    .ActionFunctionSegmentName[e];
                Array.Resize(ref _objective, _objective.Length + 1);
                _objective[_objective.Length - 1] = 0;
            }

            // Each ranked action adds an error pair named from its 1-based position, so the third
            // action gives s3p and s3n. Both carry -1 in the objective, so any nonzero error value
            // lowers it.
            for (e = 0; e < UtilityTransformationStructureArray.Length; e++)
            {
                if (UtilityTransformationStructureArray[e].ActionRank != "null")
                {
                    Array.Resize(ref _objective_names, _objective_names.Length + 1);
                    _objective_names[_objective_names.Length - 1] = $@"s{e + 1}p";
                    Array.Resize(ref _objective, _objective.Length + 1);
                    _objective[_objective.Length - 1] = -1;

                    Array.Resize(ref _objective_names, _objective_names.Length + 1);
                    _objective_names[_objective_names.Length - 1] = $@"s{e + 1}n";
                    Array.Resize(ref _objective, _objective.Length + 1);
                    _objective[_objective.Length - 1] = -1;
                }
            }

            // count records how many pair rows have been built, including the current one; it
            // decides where each row's error entries fall.
            SimplexTableRowsArray = new SimplexTableRows[0];
            var count = 0;
            int translations;

            // Walks adjacent actions in array order, so n actions give at most n-1 pair rows; a
            // pair is skipped when either rank is the string "null".
            for (translations = 0;
                translations < UtilityTransformationStructureArray.Length - 1;
                translations++)
            {
                // Keeps the window responsive while rows are built.
                Application.DoEvents();
                string action_One, action_Two;

                action_One = UtilityTransformationStructureArray[translations].ActionRank;
                action_Two = UtilityTransformationStructureArray[translations + 1].ActionRank;

                if (action_One != "null" && action_Two != "null")
                {
                    Array.Resize(ref SimplexTableRowsArray, SimplexTableRowsArray.Length + 1);
                    // The new row starts empty and is extended entry by entry, so the order of
                    // appends below must follow the column order in _objective_names.
                    SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row = new double[0];

                    double q = 0;
                    count++;

                    for (e = 0;
                        e < UtilityTransformationStructureArray[translations].ActionFunctionSegmentPosibility
                            .Length;
                        e++)
                    {
                        // Entry e is the first action's segment value minus the second's, each
                        // converted to float, rounded to 5 decimals; for 0.75 and 0.5 it stores
                        // 0.25.
                        q = Math.Round(Convert.ToSingle(UtilityTransformationStructureArray[translations]
                                           .ActionFunctionSegmentPosibility[e]) -
                                       Convert.ToSingle(UtilityTransformationStructureArray[translations + 1]
                                           .ActionFunctionSegmentPosibility[e]), 5);
                        Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] =
                            Convert.ToDouble(q);
                    }

                    // Puts two zeros for each earlier pair row, so the four error entries start at
                    // segment count + 2·(count-1); for the first pair row count is 1 and they
                    // start right after the segments.
                    for (e = 0; e < count - 1; e++)
                    {
                        Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] =
                            0;
                        Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] =
                            0;
                    }

                    // Ranks are parsed as numbers. A smaller rank on the first action builds a
                    // preference row, an equal rank builds an indifference row, and any other
                    // order gets neither branch.
                    if (Convert.ToDouble(UtilityTransformationStructureArray[translations].ActionRank) <
                        Convert.ToDouble(UtilityTransformationStructureArray[translations + 1].ActionRank))
                    {
                        // PREFERENCE
                        Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                        // Error entries are -1, +1, +1, -1 for the first action's p and n and then
                        // the second action's p and n, so the row reads: segment differences - s_a
                        // p + s_a n + s_b p - s_b n.
                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] =
                            -1;
                        Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] =
                            1;

                        Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] =
                            1;
                        Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] =
                            -1;

                        // Pads with zeros up to the current objective width, covering the
                        // remaining error columns and every slack or artificial column added by
                        // earlier pair rows.
                        for (var t = SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length;
                            t < _objective.Length;
                            t++)
                        {
                            Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 0;
                        }

                        // Right-hand side is Deltavalue rounded to 4 decimals; with the -1 surplus
                        // and the artificial column below, the row asks the error-adjusted
                        // difference to reach at least that amount.
                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._rhs =
                            Math.Round(Deltavalue, 4);

                        // Two columns are about to be added, so every earlier row first gets two
                        // zeros to keep its width equal to the objective's.
                        for (var t = 0;
                            t < SimplexTableRowsArray.Length - 1;
                            t++)
                        {
                            Array.Resize(ref SimplexTableRowsArray[t]._row,
                                SimplexTableRowsArray[t]._row.Length + 1);
                            SimplexTableRowsArray[t]._row[SimplexTableRowsArray[t]._row.Length - 1] = 0;
                            Array.Resize(ref SimplexTableRowsArray[t]._row,
                                SimplexTableRowsArray[t]._row.Length + 1);
                            SimplexTableRowsArray[t]._row[SimplexTableRowsArray[t]._row.Length - 1] = 0;
                        }

                        // Surplus column: -1 in this row and 0 in the objective, named ss1; every
                        // preference row reuses that name, so names are not unique.
                        Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] =
                            -1;
                        Array.Resize(ref _objective_names, _objective_names.Length + 1);
                        _objective_names[_objective_names.Length - 1] = $@"ss{1}";
                        Array.Resize(ref _objective, _objective.Length + 1);
                        _objective[_objective.Length - 1] = 0;

                        // Artificial column: +1 in this row and -BigM in the objective, so any
                        // value it keeps after solving costs BigM per unit.
                        Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] =
                            1;
                        Array.Resize(ref _objective_names, _objective_names.Length + 1);
                        _objective_names[_objective_names.Length - 1] = $@"ss{1}f";
                        Array.Resize(ref _objective, _objective.Length + 1);
                        _objective[_objective.Length - 1] = -BigM;
                    }
                    else if (Convert.ToDouble(UtilityTransformationStructureArray[translations].ActionRank) ==
                             Convert.ToDouble(UtilityTransformationStructureArray[translations + 1].ActionRank))
                    {
                        // Indifference
                        Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                        // Same -1, +1, +1, -1 error pattern as the preference branch, on the same
                        // four error columns.
                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] =
                            -1;
                        Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] =
                            1;

                        Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] =
                            1;

                        Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] =
                            -1;

                        // Pads the row to the current objective width, as in the preference
                        // branch.
                        for (var t = SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length;
                            t < _objective.Length;
                            t++)
                        {
                            Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 0;
                        }

                        // Right-hand side 0 makes the row an equality between the two actions'
                        // error-adjusted values; it is raised to 1e-06 further down.
                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._rhs = 0;

                        // Only one column follows here, so earlier rows get a single zero.
                        for (var t = 0;
                            t < SimplexTableRowsArray.Length - 1;
                            t++)
                        {
                            Array.Resize(ref SimplexTableRowsArray[t]._row,
                                SimplexTableRowsArray[t]._row.Length + 1);
                            SimplexTableRowsArray[t]._row[SimplexTableRowsArray[t]._row.Length - 1] = 0;
                        }

                        // Only an artificial column named ss2f with -BigM is added, with no
                        // surplus column, so the row stays an equality.
                        Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] =
                            1;
                        Array.Resize(ref _objective_names, _objective_names.Length + 1);
                        _objective_names[_objective_names.Length - 1] = $@"ss{2}f";
                        Array.Resize(ref _objective, _objective.Length + 1);
                        _objective[_objective.Length - 1] = -BigM;
                    }
                }
            }

            // Utility initial
            Array.Resize(ref SimplexTableRowsArray, SimplexTableRowsArray.Length + 1);
            // Takes its width from row 0, which by now matches the objective width. Right-hand
            // side 1 and a 1 under each segment column require the segment values to sum to 1.
            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row =
                new double[SimplexTableRowsArray[0]._row.Length];
            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._rhs = 1;

            for (e = 0;
                e < UtilityTransformationStructureArray[0].ActionFunctionSegmentName.Length;
                e++)
            {
                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[e] = 1;
            }

            // Widens every earlier row by one zero for the artificial column of this last row.
            for (translations = 0;
                translations < SimplexTableRowsArray.Length - 1;
                translations++)
            {
                Array.Resize(ref SimplexTableRowsArray[translations]._row,
                    SimplexTableRowsArray[translations]._row.Length + 1);
                SimplexTableRowsArray[translations]._row[
                    SimplexTableRowsArray[translations]._row.Length - 1] = 0;
            }

            // Artificial column for the sum row, again named ss2f with -BigM in the objective.
            Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 1;
            Array.Resize(ref _objective_names, _objective_names.Length + 1);
            _objective_names[_objective_names.Length - 1] = $@"ss{2}f";
            Array.Resize(ref _objective, _objective.Length + 1);
            _objective[_objective.Length - 1] = -BigM;

            // Picks each row's starting basic column as the index of its largest entry; <= sends
            // ties to the later column. Each row's own artificial 1 is its last nonzero, so it is
            // chosen unless a segment difference exceeds 1. For example, a row ending 0.25, -1, 1,
            // 1, -1, -1, 1, 0 picks the final 1.
            var initial_Base = new int[0];
            for (var t = 0; t < SimplexTableRowsArray.Length; t++)
            {
                var aux = 0;
                // Starting at double.MinValue makes the first entry always replace it, even when
                // every entry is negative.
                double aux_value = double.MinValue;
                Array.Resize(ref initial_Base, initial_Base.Length + 1);

                for (var h = 0; h < SimplexTableRowsArray[t]._row.Length; h++)
                {
                    if (aux_value <= SimplexTableRowsArray[t]._row[h])
                    {
                        aux_value = SimplexTableRowsArray[t]._row[h];
                        aux = h;
                    }
                }

                initial_Base[initial_Base.Length - 1] = aux;
            }

            // Column count equals the objective length and row count includes the sum row;
            // _variables and _bounds mirror these two sizes.
            sSolver.TotalGamma = GlobalPreferenceThreshold;
            sSolver.criteriaGamma = CriteriaPreferenceThreshold;
            sSolver.rows = SimplexTableRowsArray.Length;
            sSolver.cols = SimplexTableRowsArray[0]._row.Length;
            sSolver._variables = sSolver.cols;
            sSolver._bounds = sSolver.rows;
            sSolver.BigM = BigM;

            // Table size, variables, slacks, basis and header are set in this order before the
            // objective and rows are loaded.
            sSolver.make_lp(sSolver.rows, sSolver.cols);
            sSolver.set_variables(sSolver._variables);
            sSolver.set_slack_variables(sSolver._variables, sSolver.rows);
            sSolver.set_basis(initial_Base);
            sSolver.set_x_axis_header(sSolver.cols - sSolver.rows, sSolver.rows);

            // _temp_row is the same array as _objective, not a copy.
            var _temp_row = _objective;
            sSolver.set_objective_function(_temp_row);

            var RightHandSideList = new ArrayList();

            // Right-hand sides are collected in row order, so list index t matches the row index
            // given to set_matrix_row.
            for (var shot = 0; shot < SimplexTableRowsArray.Length; shot++)
            {
                RightHandSideList.Add(Convert.ToDouble(SimplexTableRowsArray[shot]._rhs));
                _temp_row = SimplexTableRowsArray[shot]._row;

                sSolver.set_matrix_row(RightHandSideList.Count - 1, _temp_row);
            }

            // Any right-hand side below 1e-06, including each indifference row's 0, is raised to
            // 1e-06.
            for (var t = 0; t < RightHandSideList.Count; t++)
            {
                if ((double) RightHandSideList[t] < 1e-06)
                    RightHandSideList[t] = 1e-06;
            }

            // Every stored item is a double, so ToArray(typeof(double)) yields the double[] the
            // solver takes.
            sSolver.set_right_hand_side(
                (double[]) RightHandSideList.ToArray(typeof(double)));

            // Resets the iteration count and computes the objective and marginal values for the
            // starting basis before solving.
            sSolver.set_iterations(0);
            sSolver.set_objective(sSolver.calculate_objective());
            sSolver.set_marginal_net_incomes(sSolver.MARGINAL_NET_INCOMES);

            sSolver.BASIS_INIT = sSolver.BASIS;

            MainForm.StatusLabel.Text = @"SYSTEM STATUS: SOLVING OPTIMAL";
            Application.DoEvents();

            // The solved objective is rounded to 3 decimals into temp_objective; the solver's own
            // value stays unrounded.
            sSolver.lp_solve();
            temp_objective = Math.Round(sSolver.get_objective(), 3);
            sSolver.Save_Optimal_lp();

            // Clones give arrays that later solver calls cannot change. Position e of _base is the
            // column whose solved value is _solution[e].
            var _base = (int[]) sSolver.BASIS.Clone();
            var _solution = (double[]) sSolver.RIGHT_HARD_SIDE.Clone();

            // Every column starts as "name=0", and only basic columns are overwritten; basis entry
            // 2 with value 0.4 gives "<name of column 2>=0.4".
            sUtilities = new string[_objective.Length];
            for (e = 0; e < sUtilities.Length; e++)
            {
                sUtilities[e] = _objective_names[e] + @"=0";
            }

            for (e = 0; e < _base.Length; e++)
            {
                sUtilities[_base[e]] = _objective_names[_base[e]] + @"=" +
                                       _solution[e];
            }

            var countU = 0;
            var acumuladoTemp = 0.0;

            // Counts entries whose name starts with "w"; the next loops then treat the first
            // countU entries as those values.
            for (e = 0; e < sUtilities.Length; e++)
            {
                if (sUtilities[e].StartsWith("w"))
                    countU++;
            }

            // Sums the first countU values, and the following loop divides each by that sum,
            // rounded to 3 decimals, so 0.2 and 0.3 become 0.400 and 0.600.
            for (e = 0; e < countU; e++)
            {
                acumuladoTemp += Convert.ToDouble(sUtilities[e].Split('=')[1]);
            }

            for (e = 0; e < countU; e++)
            {
                sUtilities[e] = sUtilities[e].Split('=')[0] + @"=" +
                                string.Format("{0:0.000}",
                                    Math.Round(Convert.ToDouble(sUtilities[e].Split('=')[1]) / acumuladoTemp, 3));
            }

            // Rebuilds the results list: a Solution column, one column per segment, then the p and
            // n columns of each ranked action in objective order.
            ClassForms.ResultsForm.ListResults.Items.Clear();
            ClassForms.ResultsForm.ListResults.Columns.Clear();
            ClassForms.ResultsForm.ListResults.Columns.Add("Solution", 110);

            for (e = 0; e < UtilityTransformationStructureArray[0].ActionFunctionSegmentName.Length; e++)
            {
                ClassForms.ResultsForm.ListResults.Columns.Add(
                    UtilityTransformationStructureArray[0].ActionFunctionSegmentName[e], 60,
                    HorizontalAlignment.Center);
            }

            for (e = 0; e < UtilityTransformationStructureArray.Length; e++)
            {
                if (UtilityTransformationStructureArray[e].ActionRank != "null")
                {
                    ClassForms.ResultsForm.ListResults.Columns.Add($@"s{e + 1}p", 60, HorizontalAlignment.Center);
                    ClassForms.ResultsForm.ListResults.Columns.Add($@"s{e + 1}n", 60, HorizontalAlignment.Center);
                }
            }

            var row = new ListViewItem("Optimal");
            ClassForms.ResultsForm.ListResults.Items.Add(row);

            // Adds one subitem per sUtilities entry, in column order, each rounded to 3 decimals.
            for (e = 0; e < sUtilities.Length; e++)
            {
                ClassForms.ResultsForm.ListResults.Items[ClassForms.ResultsForm.ListResults.Items.Count - 1]
                    .SubItems.Add(string.Format("{0:0.000}",
                        Math.Round(Convert.ToDouble(sUtilities[e].Split('=')[1]), 3)));
            }

            // Kappavalue is shown with two decimals, Deltavalue as stored.
            ClassForms.ResultsForm.TextProcessOfResolution.Text =
                @"Near Optimal Solution Threshold (%): " + $@"{Kappavalue:0.00}";
            ClassForms.ResultsForm.TextProcessOfResolution.Text += "\r\nDelta value: " + Deltavalue;

            // Utilities
            var h_Name = 0;
            // k and k_Indif each advance by points-1 per criterion, so they stay equal. k feeds
            // the criterion total sumU and k_Indif feeds the running sum, while h_Name advances
            // once per point.
            var k_Indif = 0;
            var k = 0;
            var utilitiesArray = "";
            uUtilities = new string[0];
            uUtilitiesNormal = new string[0];

            // Each criterion's point values are cumulative: point 0 is 0 and point n adds the nth
            // solved value. Three points with values 0.1 and 0.2 give 0, 0.1 and 0.3, and sumU is
            // 0.3.
            for (var m = 0;
                m < MainForm.VariablesClass.CriterionName.Length;
                m++)
            {
                var summ = 0.0;
                var summNormal = 0.0;
                var sumU = 0.0;

                int n;
                // Sums the criterion's points-1 values starting at k, leaving k at the next
                // criterion's first value.
                for (n = 1;
                    n < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[m];
                    n++)
                {
                    sumU = sumU + Convert.ToDouble(sUtilities[k].Split('=')[1]);
                    k++;
                }

                n = 0;
                while (n < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[m])
                {
                    if (n != 0)
                    {
                        summ = summ + Convert.ToDouble(sUtilities[k_Indif].Split('=')[1]);
                        summNormal = summNormal + Convert.ToDouble(sUtilities[k_Indif].Split('=')[1]);
                    }

                    Array.Resize(ref uUtilitiesNormal, uUtilitiesNormal.Length + 1);
                    // Names come from ActionFinalStructureWithUtilitiesArray[0], one per point, in
                    // the same h_Name order for both arrays.
                    utilitiesArray = ActionFinalStructureWithUtilitiesArray[0]
                        .ActionFunctionSegmentName[h_Name];

                    uUtilitiesNormal[uUtilitiesNormal.Length - 1] = utilitiesArray + @"=" +
                                                                  Math.Round(summNormal, 10);

                    // For a predefined criterion with CheckPredefined checked, uUtilities takes
                    // CriterionSegmentValueSpecial[n] times sumU instead of the running sum.
                    // uUtilitiesNormal keeps the running sum, so values 0, 0.5, 1 with sumU 0.3
                    // give 0, 0.15, 0.3 here.
                    if (CheckPredefined.Checked &&
                        MainForm.VariablesClass.CriterionSegmentStructureArray[m].IsCriterionFunctionPredefined)
                    {
                        summ = MainForm.VariablesClass.CriterionSegmentStructureArray[m]
                            .CriterionSegmentValueSpecial[n] * sumU;
                    }

                    Array.Resize(ref uUtilities, uUtilities.Length + 1);
                    utilitiesArray = ActionFinalStructureWithUtilitiesArray[0]
                        .ActionFunctionSegmentName[h_Name];

                    uUtilities[uUtilities.Length - 1] = utilitiesArray + @"=" + Math.Round(summ, 10);

                    h_Name++;

                    if (n != 0) k_Indif++;
                    n++;
                }
            }

            // Builds a Solution column plus one column per uUtilities name, then a single Optimal
            // row with each value rounded to 3 decimals.
            ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Clear();
            ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Clear();
            ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add("Solution", 110);

            for (translations = 0;
                translations < uUtilities.Length;
                translations++)
            {
                ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add(
                    uUtilities[translations].Split('=')[0]);
            }

            for (e = 1;
                e < ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Count;
                e++)
            {
                // Centres every column except the first Solution column.
                ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns[e].TextAlign =
                    HorizontalAlignment.Center;
            }

            ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Add("Optimal");
            for (e = 0;
                e < uUtilities.Length;
                e++)
            {
                ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[
                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Count - 1]
                    .SubItems.Add(string.Format("{0:0.000}",
                        Math.Round(Convert.ToDouble(uUtilities[e].Split('=')[1]), 3)));
            }

            // Gives uUtilitiesNormal the same layout in its own list view.
            ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Clear();
            ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Clear();
            ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add("Solution", 110);

            for (translations = 0;
                translations < uUtilitiesNormal.Length;
                translations++)
            {
                ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add(
                    uUtilitiesNormal[translations].Split('=')[0]);
            }

            for (e = 1;
                e < ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Count;
                e++)
            {
                ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns[e].TextAlign =
                    HorizontalAlignment.Center;
            }

            ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Add("Optimal");
            for (e = 0;
                e < uUtilitiesNormal.Length;
                e++)
            {
                ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[
                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count - 1]
                    .SubItems.Add(string.Format("{0:0.000}",
                        Math.Round(Convert.ToDouble(uUtilitiesNormal[e].Split('=')[1]), 3)));
            }

            // Recomputed by the solver after solving and kept unrounded, unlike temp_objective.
            _Optimal_objective = sSolver.calculate_objective();

            // Centres every results column except the first Solution column.
            for (e = 1; e < ClassForms.ResultsForm.ListResults.Columns.Count; e++)
            {
                ClassForms.ResultsForm.ListResults.Columns[e].TextAlign = HorizontalAlignment.Center;
            }
        }

        #endregion
    }
}
