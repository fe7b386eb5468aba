/*
 * Runs a post-optimal analysis on an LP that has already been solved. It first snapshots the
 * solver's optimal basis, matrix and right-hand side, then, depending on which mode flag is set,
 * either re-solves the table many times with a changed objective or asks the solver for a
 * Manas-Nedoma enumeration. Every re-solve rebuilds the shared fields SimplexTableRowsArray,
 * _objective and _objective_names, puts a new ClassSimplexSolver in sSolver, and reads the optimal
 * basic values back as "name=value" strings in sUtilities. Those strings feed the per-criterion
 * utility points in uUtilities and uUtilitiesNormal. Each run adds rows to the results list and to
 * both utility lists, and each mode ends with an Average row. A finished solve must come first,
 * because the method reads sSolver's BASIS_BU, MATRIX, RIGHT_HARD_SIDE and cols, plus _objective
 * and SimplexTableRowsArray, before it replaces sSolver.
 */
#region

using System;
using System.Collections;
using System.Windows.Forms;

#endregion

namespace StochasticUta
{
    public partial class FrmDecisionModelStochasticUta : Form
    {
        #region METHODS

        //POST SOLVING
        private void PostSolve()
        {
            // Post-optimal analysis runs only when DoPostSolve is set. Exactly one branch runs,
            // and the first flag that is true wins, in the order MaxUta, MaxMinUta, ManasNedoma,
            // MaxW, MaxMinW.
            if (DoPostSolve)
            {
                // These are snapshots of the optimal tableau: basis, matrix and right-hand side.
                // sSolver is replaced by a new solver on every re-solve, so all later runs rebuild
                // their table from these copies and not from the previous run's result.
                var BASIS_BU = new int[0];
                // The empty array created on the line above is discarded at once. Clone gives this
                // method its own basis array, so the snapshot basis is still there after sSolver
                // is reassigned inside the loops below. Every re-solve in the four LP-based
                // branches starts from this same array, extended by one slot for the added row.
                BASIS_BU = (int[]) sSolver.BASIS_BU.Clone();
                // MATRIX supplies RowCount, ColumnCount and a two-index indexer. The restore loops
                // copy exactly that rectangle back into the first rows of the table before each
                // run. Cells to the right of ColumnCount are never touched by those loops, so the
                // zero column appended before each branch's loop keeps its value.
                var MATRIX = sSolver.MATRIX.Clone();
                // Its Length decides how many leading rows get their _rhs reset before each run.
                // The appended row's _rhs is set separately, from temp_objective and Kappavalue,
                // inside each run.
                var right_hand_side = (double[]) sSolver.RIGHT_HARD_SIDE.Clone();

                if (MaxUta)
                {
                    // Application.DoEvents processes pending window messages, so both status
                    // labels repaint before the first solve starts. Without it, the new text could
                    // stay unpainted until the method returns.
                    MainForm.StatusPostOptAnalysis.Text = "POST OPTIMAL ANALYSIS: MAXIMUM UTA";
                    MainForm.StatusLabel.Text = "SYSTEM STATUS: POST SOLVING ...";
                    Application.DoEvents();

                    // One extra row is appended to the table. It becomes the near-optimality
                    // constraint that every re-solve in this branch shares.
                    Array.Resize(ref SimplexTableRowsArray, SimplexTableRowsArray.Length + 1);
                    // The bound Length - 1 leaves out the slot that was just added, whose _row is
                    // created afresh inside each run. The target width sSolver.cols + 1 comes from
                    // the snapshot solver, because sSolver has not been replaced yet at this
                    // point. No later run resizes these rows again, so they keep that width for
                    // the whole branch.
                    for (var i = 0; i < SimplexTableRowsArray.Length - 1; i++)
                    {
                        // Each existing row gains one column, zeroed, so that the slack of the new
                        // row has a place in every row and all rows keep the same width.
                        Array.Resize(ref SimplexTableRowsArray[i]._row, sSolver.cols + 1);
                        SimplexTableRowsArray[i]._row[SimplexTableRowsArray[i]._row.Length - 1] = 0.0;
                    }
                        
                    // _objective and _objective_names are rebuilt on each run, so the original
                    // cost vector and its names are kept here. Their tail entries are copied back
                    // into every run.
                    var temp_objectiveFunction = (double[])_objective.Clone();
                    // temp_objReducedCost holds names, not costs. The tail copy reads it at the
                    // same index as temp_objectiveFunction, so the two snapshots must have
                    // matching lengths for the copy to pair each cost with its name.
                    var temp_objReducedCost = (string[])_objective_names.Clone();
                    // totalW sums the basic values of every run, indexed by column, and is divided
                    // by the run count for the Average row. The extra slot leaves room for the
                    // appended slack column.
                    var totalW = new double[_objective.Length + 1];
                    // One LP is solved per entry of CriteriaThreshold. Run c maximises the
                    // variables whose names start with "w" + (c + 1).
                    for (var c = 0; c < MainForm.CriteriaThreshold.Length; c++)
                    {
                        // The first rows are restored from the snapshot before each run, so no run
                        // depends on the table state left by the one before it.
                        for (var j = 0; j < MATRIX.RowCount; j++)
                            for (var k = 0; k < MATRIX.ColumnCount; k++)
                                SimplexTableRowsArray[j]._row[k] = MATRIX[j, k];
                        // Only the first right_hand_side.Length rows are reset. The clamp further
                        // down changes the list handed to the solver, not these _rhs fields, so
                        // the values restored here stay unclamped in the table.
                        for (var i = 0; i < right_hand_side.Length; i++)
                            SimplexTableRowsArray[i]._rhs = right_hand_side[i];

                        // Both arrays start empty in each run and grow one slot at a time through
                        // Array.Resize, which allocates a new array and copies the old entries.
                        // Their final order is segment columns, then the action pair columns, then
                        // the copied tail, then the slack. Basis indexes, totalW slots and
                        // sUtilities positions all refer to this order.
                        _objective = new double[0];
                        _objective_names = new string[0];

                        // The added row starts empty and grows in step with _objective while
                        // segment and action columns are added. The tail copy grows only
                        // _objective, and the padding loop further down closes that gap before the
                        // slack is set.
                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row = new double[0];
                        // The added row's right-hand side is temp_objective scaled by Kappavalue
                        // percent. For example, temp_objective 0.2 with Kappavalue 10 gives 0.2 *
                        // 0.1 = 0.02. The 100f keeps the division fractional.
                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._rhs = temp_objective*(Kappavalue/100f);


                        // One column is added per segment variable, with a zero coefficient in the
                        // added row. The cost is 1 only for this run's "w" + (c + 1) variables and
                        // 0 for the rest.
                        for (var i = 0; i < UtilityTransformationStructureArray[0].ActionFunctionSegmentName.Length; i++)
                        {
                            // Segment columns get 0 in the added row, so the segment variables
                            // themselves take no part in that constraint. Only the action pairs
                            // and the slack carry non-zero coefficients there.
                            Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 0.0;

                            Array.Resize(ref _objective_names, _objective_names.Length + 1);
                            _objective_names[_objective_names.Length - 1] =
                                UtilityTransformationStructureArray[0].ActionFunctionSegmentName[i];

                            Array.Resize(ref _objective, _objective.Length + 1);
                            // The prefix for run c is "w" followed by c + 1, so c = 0 tests "w1"
                            // and c = 2 tests "w3". Names that do not match keep a zero cost, so
                            // only the matching variables are pushed up in this run.
                            if (
                                UtilityTransformationStructureArray[0].ActionFunctionSegmentName[i].StartsWith(
                                    "w" + (c + 1)))
                                _objective[_objective.Length - 1] = 1.0;
                            else
                                _objective[_objective.Length - 1] = 0.0;
                        }

                        // Each ranked action gets a pair of columns, named s{i+1}p and s{i+1}n,
                        // with coefficient 1 in the added row and zero cost. Actions whose
                        // ActionRank is "null" get no columns, and the result table headers skip
                        // them the same way.
                        for (var i = 0; i < UtilityTransformationStructureArray.Length; i++)
                        {
                            // The test compares against the four-letter text "null", so an
                            // ActionRank that is a null reference counts as ranked and does get
                            // columns. The same test appears in every branch and in the header
                            // loops, which keeps the LP columns and the list headers aligned.
                            if (UtilityTransformationStructureArray[i].ActionRank != "null")
                            {
                                // Both columns of the pair get coefficient 1 in the added row.
                                // Once the slack's 1 is added, the row reads: sum of every s{i}p
                                // and s{i}n plus slack equals the scaled right-hand side. For
                                // example, two ranked actions give four ones plus the slack's one.
                                Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                                    SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                    SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 1.0;

                                Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                                    SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                    SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 1.0;

                                Array.Resize(ref _objective_names, _objective_names.Length + 1);
                                // Names use the action's position i + 1 in
                                // UtilityTransformationStructureArray, not a running count of
                                // ranked actions, so unranked actions leave gaps. For example,
                                // with action 2 unranked the names run s1p, s1n, s3p, s3n.
                                _objective_names[_objective_names.Length - 1] = "s" + (i + 1) + "p";

                                Array.Resize(ref _objective, _objective.Length + 1);
                                // Pair columns have zero cost, so they never enter this run's
                                // objective directly and act only through the table rows that
                                // contain them.
                                _objective[_objective.Length - 1] = 0.0;

                                Array.Resize(ref _objective_names, _objective_names.Length + 1);
                                _objective_names[_objective_names.Length - 1] = "s" + (i + 1) + "n";

                                Array.Resize(ref _objective, _objective.Length + 1);
                                _objective[_objective.Length - 1] = 0.0;
                            }
                        }

                        // Here start equals the number of columns built so far. The remaining
                        // original columns are copied with their original costs, except those
                        // whose cost is -BigM, which are dropped.
                        const int index = 3;
                        // For example, 5 segment names and 3 ranked actions give start = 5 + 6 =
                        // 11, so copying begins at temp_objectiveFunction[11]. The copy therefore
                        // treats the first start entries of the snapshot vector as the same
                        // segment and action columns that were just rebuilt.
                        var start = _objective.Length;
                        // If temp_objectiveFunction is no longer than start, this loop does
                        // nothing.
                        for (var i = 0; i < temp_objectiveFunction.Length - start; i++)
                            if (temp_objectiveFunction[start + i] != -BigM)
                            {
                                Array.Resize(ref _objective_names, _objective_names.Length + 1);
                                _objective_names[_objective_names.Length - 1] = temp_objReducedCost[start + i];

                                Array.Resize(ref _objective, _objective.Length + 1);
                                _objective[_objective.Length - 1] = temp_objectiveFunction[start + i];
                            }

                        // The last column, named "ss" + index + "f", is the slack of the added row
                        // and has zero cost.
                        Array.Resize(ref _objective_names, _objective_names.Length + 1);
                        // index is a fixed 3 that only forms this name, so every run gives its
                        // slack the same name and the names list always ends with that text.
                        _objective_names[_objective_names.Length - 1] = "ss" + index + "f";
                        Array.Resize(ref _objective, _objective.Length + 1);
                        _objective[_objective.Length - 1] = 0.0;


                        // The added row is padded with zeros up to the objective length, so its
                        // width matches _objective.
                        for (var i = SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length;
                            i < _objective.Length;
                            i++)
                        {
                            Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);

                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 0.0;
                        }

                        // The slack gets coefficient 1 in its own row, which lets it serve as that
                        // row's starting basic variable.
                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 1.0;

                        // The start basis is the snapshot basis extended by one entry, the last
                        // column, which is the new slack that is basic in the added row.
                        var basis = new int[0];
                        // Array.Resize on the next line allocates a new array because the length
                        // changes, so BASIS_BU itself keeps its length. Each run therefore gets
                        // the snapshot basis plus exactly one extra entry, never one more per run.
                        basis = BASIS_BU;
                        Array.Resize(ref basis, basis.Length + 1);
                        // Row 0's width was fixed to the snapshot column count plus one before the
                        // loop, so this index is the same in every run. It is the column appended
                        // to the first rows. For example, a snapshot solver with 20 columns gives
                        // index 20.
                        basis[basis.Length - 1] = SimplexTableRowsArray[0]._row.Length - 1;

                        // A new solver for each run means nothing from the previous lp_solve
                        // carries over; only the values assigned below reach it. sSolver is also
                        // what the Average code reads after the loop, so at that point it refers
                        // to the last run's solver.
                        sSolver = new ClassSimplexSolver(true);
                        // TotalGamma and criteriaGamma receive the same two thresholds that the
                        // Manas-Nedoma branch passes to solve_manas_nedoma.
                        sSolver.TotalGamma = GlobalPreferenceThreshold;
                        sSolver.criteriaGamma = CriteriaPreferenceThreshold;
                        // rows and cols are taken from the rebuilt table. Every row must have the
                        // width of row 0 for set_matrix_row to line up.
                        sSolver.rows = SimplexTableRowsArray.Length;
                        // cols comes from row 0, not from _objective.Length, and both _variables
                        // and the slack set-up below are derived from it.
                        sSolver.cols = SimplexTableRowsArray[0]._row.Length;
                        sSolver._variables = sSolver.cols;
                        // _bounds is the row count. With the appended row, that is one more row
                        // than SimplexTableRowsArray had before this branch started.
                        sSolver._bounds = sSolver.rows;
                        // BigM is handed over so that the solver uses the same value the tail
                        // filter compared against.
                        sSolver.BigM = BigM;
                        sSolver.make_lp(sSolver.rows, sSolver.cols);
                        sSolver.set_variables(sSolver._variables);
                        sSolver.set_slack_variables(sSolver._variables, sSolver.rows);
                        sSolver.set_basis(basis);
                        // The first argument is cols minus rows. For example, 24 columns and 9
                        // rows give set_x_axis_header(15, 9).
                        sSolver.set_x_axis_header(sSolver.cols - sSolver.rows, sSolver.rows);

                        // varObjectiveFunction is the same array object as _objective, not a copy.
                        // The loop below reassigns only the local variable to each row, so
                        // _objective itself stays as built.
                        var varObjectiveFunction = _objective;
                        sSolver.set_objective_function(varObjectiveFunction);


                        // realRhs holds boxed doubles in table-row order, and it becomes a
                        // double[] only after the clamp has run.
                        var realRhs = new ArrayList();
                        for (var i = 0; i < SimplexTableRowsArray.Length; i++)
                        {
                            // For the first rows this is the value restored from the snapshot. For
                            // the last row it is the scaled bound set earlier in this run.
                            realRhs.Add(Convert.ToDouble(SimplexTableRowsArray[i]._rhs));
                            varObjectiveFunction = SimplexTableRowsArray[i]._row;
                            // realRhs.Count - 1 equals i here, because exactly one value is added
                            // per pass, so table row i becomes solver matrix row i.
                            sSolver.set_matrix_row(realRhs.Count - 1, varObjectiveFunction);
                        }

                        // Any right-hand side below 1e-6, including zero and negative values, is
                        // raised to 1e-6 before it is passed to the solver.
                        for (var i = 0; i < realRhs.Count; i++)
                            if ((double) realRhs[i]<1.0E-06)
                                realRhs[i] = 1.0E-06;

                        sSolver.set_right_hand_side((double[]) realRhs.ToArray(typeof (double)));
                        sSolver.set_iterations(0);
                        // The starting objective value is computed from the freshly loaded table,
                        // before lp_solve.
                        sSolver.set_objective(sSolver.calculate_objective());
                        sSolver.set_marginal_net_incomes(sSolver.MARGINAL_NET_INCOMES);
                        sSolver.BASIS_INIT = sSolver.BASIS;

                        Application.DoEvents();
                        // DoEvents lets the status text and any rows added by the previous run
                        // repaint before this solve. BASIS and RIGHT_HARD_SIDE are read only after
                        // lp_solve and Save_Optimal_lp have both returned.
                        sSolver.lp_solve();
                        sSolver.Save_Optimal_lp();

                        // Basis and right-hand side are copied because sSolver is replaced on the
                        // next run.
                        var varBASIS = (int[]) sSolver.BASIS.Clone();
                        var varRHS = (double[]) sSolver.RIGHT_HARD_SIDE.Clone();

                        // Every variable starts as "=0". Only basic variables are overwritten with
                        // their right-hand-side value; non-basic ones stay zero.
                        sUtilities = new string[_objective.Length];
                        for (var i = 0; i < sUtilities.Length; i++)
                            sUtilities[i] = _objective_names[i] + "=0";

                        for (var i = 0; i < varBASIS.Length; i++)
                        {
                            // The raw, unnormalised basic values are summed into totalW, so the
                            // Average row averages raw values.
                            totalW[varBASIS[i]] += varRHS[i];
                            // Position i of the basis pairs with position i of the right-hand
                            // side. For example, basis 4, 0 with right-hand side 0.3, 0.1 writes
                            // name4=0.3 and name0=0.1. Every basis index must fall inside the
                            // rebuilt column list, since it indexes _objective_names and totalW
                            // directly.
                            sUtilities[varBASIS[i]] = _objective_names[varBASIS[i]] + "=" + varRHS[i];
                        }

                        var countA = 0;
                        double denominator = 0;

                        // The weight variables are taken to be the first countA entries, those
                        // whose names start with "w". The next step relies on that order.
                        for (var i = 0; i < sUtilities.Length; i++)
                            if (sUtilities[i].StartsWith("w"))
                                countA += 1;

                        // The weights are normalised to sum to 1. For example, 0.2 and 0.3 become
                        // 0.4 and 0.6. A zero sum gives NaN or infinity.
                        for (var i = 0; i < countA; i++)
                            denominator += Convert.ToDouble(sUtilities[i].Split('=')[1]);
                        // Each normalised weight is written back as text with three decimals. For
                        // example, 0.1234 over a sum of 0.5 becomes "0.247". Later steps in this
                        // run parse these rounded strings, so the utility points below are built
                        // from three-decimal weights.
                        for (var i = 0; i < countA; i++)
                            sUtilities[i] = sUtilities[i].Split('=')[0] + "=" +
                                            string.Format("{0:0.000}",
                                                Math.Round(Convert.ToDouble(sUtilities[i].Split('=')[1])/denominator, 3));


                        // One result row is added per run, labelled max_b[c+1], holding every
                        // variable rounded to three decimals.
                        var sHtmlValues = new ListViewItem("max_b[" + (c + 1) + "]");
                        // SubItems are added in sUtilities order, so cell j + 1 of this row holds
                        // variable j. Weight cells show the normalised value, every other cell
                        // shows the raw basic value, and non-basic variables show 0.000.
                        for (var i = 0; i < sUtilities.Length; i++)
                            sHtmlValues.SubItems.Add(string.Format("{0:0.000}",
                                Math.Round(Convert.ToDouble(sUtilities[i].Split('=')[1]), 3)));

                        // The result columns are rebuilt only after the loop. Clearing a
                        // ListView's columns leaves its items in place, so these rows survive and
                        // appear under the rebuilt headers.
                        ClassForms.ResultsForm.ListResults.Items.Add(sHtmlValues);

                        // The optimum of this run replaces _Optimal_objective, so after the loop
                        // it holds the last run's value.
                        _Optimal_objective = sSolver.calculate_objective();

                        var K = 0;
                        var KP = 0;
                        var NWLevel = 0;
                        var isegment = 0;
                        var asFinalActionFunctionSegmentName = "";
                        // uUtilities and uUtilitiesNormal are fields reset in every run. After the
                        // branch they hold the averaged points, because those are written last.
                        uUtilities = new string[0];
                        uUtilitiesNormal = new string[0];
                        // This builds the marginal utility points per criterion from the segment
                        // increments. K walks all points, including the first. KP and NWLevel walk
                        // only the increments, that is, points after the first.
                        for (var p1 = 0; p1 < MainForm.VariablesClass.CriterionName.Length; p1++) // For each criterion
                        {
                            // The running values reset for every criterion, so each criterion's
                            // first point is 0 whatever the criteria before it produced.
                            double utility = 0;
                            double normalizedUtility = 0;
                            // weight is used only by the predefined override below. With
                            // CheckPredefined unchecked it is computed but has no effect on the
                            // stored points.
                            double weight = 0;
                            // A criterion with n segments has n - 1 increments, and their sum is
                            // its weight. For example, increments 0.1 and 0.2 give weight 0.3.
                            for (isegment = 1;
                                isegment < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[p1];
                                isegment++)
                            {
                                // NWLevel is not reset between criteria, so each criterion reads
                                // the next block of entries. For example, segment counts 3 and 2
                                // make criterion 1 read entries 0 and 1 and criterion 2 read entry
                                // 2.
                                weight = weight +
                                         Convert.ToDouble(sUtilities[NWLevel].Split(new[] {'='})[1]);
                                NWLevel++;
                            }

                            // K indexes the point names in
                            // ActionFinalStructureWithUtilitiesArray[0] and advances on every
                            // point, so that list needs one name per point. For example, segment
                            // counts 3 and 2 use names 0 to 4.
                            for (isegment = 0;
                                isegment < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[p1];
                                isegment++)
                            {
                                // The first point stays 0, and each later point adds one
                                // increment. For example, 0.1 and 0.2 give the points 0, 0.1 and
                                // 0.3.
                                if (isegment > 0)
                                {
                                    // KP moves over the same entries as NWLevel, so utility and
                                    // normalizedUtility add the very values that formed weight.
                                    // The two sums stay equal unless the predefined override
                                    // replaces utility.
                                    utility += Convert.ToDouble(sUtilities[KP].Split('=')[1]);
                                    normalizedUtility += Convert.ToDouble(sUtilities[KP].Split('=')[1]);
                                }

                                // Each point adds one slot to both lists, so both end with one
                                // entry per point across all criteria, in criterion order.
                                Array.Resize(ref uUtilitiesNormal, uUtilitiesNormal.Length + 1);
                                asFinalActionFunctionSegmentName =
                                    ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[K];
                                // The normalised list always gets the cumulative sum, written with
                                // up to ten decimals. The display code rounds it again to three.
                                uUtilitiesNormal[uUtilitiesNormal.Length - 1] = asFinalActionFunctionSegmentName +
                                                                                "=" +
                                                                                Math.Round(normalizedUtility, 10);

                                // For a predefined criterion, the utility is its predefined value
                                // times the criterion weight. The normalised list still keeps the
                                // cumulative sum.
                                if (CheckPredefined.Checked)
                                    if (
                                        MainForm.VariablesClass.CriterionSegmentStructureArray[p1]
                                            .IsCriterionFunctionPredefined)
                                        utility = MainForm.VariablesClass.CriterionSegmentStructureArray[p1]
                                                      .CriterionSegmentValueSpecial[isegment]*weight;

                                // For a predefined criterion the override runs at every point, so
                                // the stored value is always the predefined value times weight.
                                // The running sum it replaced is still added to at the next point,
                                // but it is overwritten again before it is stored.
                                Array.Resize(ref uUtilities, uUtilities.Length + 1);
                                asFinalActionFunctionSegmentName =
                                    ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[K];
                                uUtilities[uUtilities.Length - 1] = asFinalActionFunctionSegmentName + "=" +
                                                                    Math.Round(utility, 10);
                                // After criteria with 3 and 2 points, K has reached 5 and KP 3,
                                // one less per criterion because the first point adds no
                                // increment.
                                K++;

                                if (isegment > 0) KP++;
                            }
                        }

                        // Columns are rebuilt on every run while rows accumulate, so the headers
                        // always come from the last run.
                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Clear();
                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add("Solution", 110);

                        // Point headers are added with text only, so they take the ListView's
                        // default width, unlike the fixed 110 of the Solution column.
                        for (var i = 0; i < uUtilities.Length; i++)
                            ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add(
                                uUtilities[i].Split('=')[0]);

                        // Items.Add with a string creates the row with that label as its first
                        // cell. The loop below then appends to the last item, which is this new
                        // row.
                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Add("max_b[" + (c + 1) + "]");
                        for (var i = 0; i < uUtilities.Length; i++)
                            ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[
                                ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Count - 1].SubItems.Add(
                                string.Format("{0:0.000}",
                                    Math.Round(Convert.ToDouble(uUtilities[i].Split('=')[1]), 3)));

                        // The normalised list is rebuilt the same way from uUtilitiesNormal, so
                        // both lists show the same point names. Their values differ only where the
                        // predefined override applied.
                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Clear();
                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add("Solution",
                            110);

                        for (var i = 0; i < uUtilitiesNormal.Length; i++)
                            ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add(
                                uUtilitiesNormal[i].Split('=')[0]);

                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Add("max_b[" +
                                                                                             (c + 1) + "]");
                        for (var i = 0; i < uUtilitiesNormal.Length; i++)
                            ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[
                                ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count - 1].
                                SubItems.Add(
                                    string.Format("{0:0.000}",
                                        Math.Round(Convert.ToDouble(uUtilitiesNormal[i].Split('=')[1]), 3)));
                    }

                    // Each value becomes the mean of totalW over the runs. For example, totals 0.6
                    // over 3 runs give 0.2.
                    for (var j = 0; j < sUtilities.Length; j++)
                        sUtilities[j] = sUtilities[j].Split('=')[0] + "=" +
                                        totalW[j]/MainForm.CriteriaThreshold.Length;

                        
                    // The same per-criterion point construction is repeated on the averaged
                    // values.
                    var K0 = 0;
                    var KP0 = 0;
                    var NWLevel0 = 0;
                    var isegment0 = 0;
                    var asFinalActionFunctionSegmentName0 = "";
                    uUtilities = new string[0];
                    uUtilitiesNormal = new string[0];

                    for (var p1 = 0; p1 < MainForm.VariablesClass.CriterionName.Length; p1++) // For each criterion
                    {
                        double utility = 0;
                        double normalizedUtility = 0;
                        double weight = 0;
                        for (isegment0 = 1;
                            isegment0 < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[p1];
                            isegment0++)
                        {
                            weight += Convert.ToDouble(sUtilities[NWLevel0].Split(new[] {'='})[1]);
                            NWLevel0++;
                        }

                        for (isegment0 = 0;
                            isegment0 < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[p1];
                            isegment0++)
                        {
                            if (isegment0 > 0)
                            {
                                utility += Convert.ToDouble(sUtilities[KP0].Split('=')[1]);
                                normalizedUtility += Convert.ToDouble(sUtilities[KP0].Split('=')[1]);
                            }

                            Array.Resize(ref uUtilitiesNormal, uUtilitiesNormal.Length + 1);
                            asFinalActionFunctionSegmentName0 =
                                ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[K0];
                            uUtilitiesNormal[uUtilitiesNormal.Length - 1] = asFinalActionFunctionSegmentName0 +
                                                                            "=" +
                                                                            Math.Round(normalizedUtility, 10);

                            if (CheckPredefined.Checked)
                                if (
                                    MainForm.VariablesClass.CriterionSegmentStructureArray[p1]
                                        .IsCriterionFunctionPredefined)
                                    utility = MainForm.VariablesClass.CriterionSegmentStructureArray[p1]
                                                  .CriterionSegmentValueSpecial[isegment0]*weight;

                            Array.Resize(ref uUtilities, uUtilities.Length + 1);
                            asFinalActionFunctionSegmentName0 =
                                ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[K0];
                            uUtilities[uUtilities.Length - 1] = asFinalActionFunctionSegmentName0 +
                                                                "=" +
                                                                Math.Round(utility, 10);

                            K0++;

                            if (isegment0 > 0) KP0++;
                        }
                    }

                    // Headers are rebuilt once more from the averaged points, and the Average row
                    // goes below all the per-run rows already in the list.
                    ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Clear();
                    ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add("Solution", 110);
                    for (var i = 0; i < uUtilities.Length; i++)
                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add(
                            uUtilities[i].Split('=')[0]);

                    // The Average row of the utility tables is built from the averaged values.
                    ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Add("Average");
                    for (var i = 0; i < uUtilities.Length; i++)
                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[
                            ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Count - 1].SubItems.Add(
                            string.Format("{0:0.000}",
                                Math.Round(Convert.ToDouble(uUtilities[i].Split('=')[1]), 3)));


                    // ListUtilitiesNormal gets the same treatment, so both utility lists end with
                    // an Average row built from the same averaged sUtilities.
                    ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Clear();
                    ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add("Solution",
                        110);

                    for (var i = 0; i < uUtilitiesNormal.Length; i++)
                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add(
                            uUtilitiesNormal[i].Split('=')[0]);

                    ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Add("Average");
                    for (var i = 0; i < uUtilitiesNormal.Length; i++)
                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[
                            ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count - 1].SubItems.Add(
                            string.Format("{0:0.000}",
                                Math.Round(Convert.ToDouble(uUtilitiesNormal[i].Split('=')[1]), 3)));


                    // The result table columns are rebuilt as "Solution", then one per segment,
                    // then the s{i}p/s{i}n pair per ranked action. This is the same order as the
                    // LP columns.
                    ClassForms.ResultsForm.ListResults.Columns.Clear();
                    // The Solution column is 110 wide, and every variable column is 60 wide and
                    // centred.
                    ClassForms.ResultsForm.ListResults.Columns.Add("Solution", 110);

                    for (var i = 0; i < UtilityTransformationStructureArray[0].ActionFunctionSegmentName.Length; i++)
                        ClassForms.ResultsForm.ListResults.Columns.Add(
                            UtilityTransformationStructureArray[0].ActionFunctionSegmentName[i], 60,
                            HorizontalAlignment.Center);

                    for (var i = 0; i < UtilityTransformationStructureArray.Length; i++)
                        if (UtilityTransformationStructureArray[i].ActionRank != "null")
                        {
                            ClassForms.ResultsForm.ListResults.Columns.Add("s" + (i + 1) + "p", 60,
                                HorizontalAlignment.Center);
                            ClassForms.ResultsForm.ListResults.Columns.Add("s" + (i + 1) + "n", 60,
                                HorizontalAlignment.Center);
                        }

                    // The row is filled with placeholder subitems, one per solver column, so that
                    // SubItems[j + 1] exists before it is overwritten.
                    var lvi = new ListViewItem("Average");
                    // The placeholder count comes from the last run's solver, because sSolver
                    // still refers to it after the loop.
                    for (var i = 0; i < sSolver.cols; i++)
                        lvi.SubItems.Add("0");

                    // The row is added before its cells are filled, so the fill loop reaches it as
                    // the last item in the list.
                    ClassForms.ResultsForm.ListResults.Items.Add(lvi);

                    // SubItems[0] is the label, so variable j goes in SubItems[j + 1].
                    for (var j = 0; j < sUtilities.Length; j++)
                        ClassForms.ResultsForm.ListResults.Items[ClassForms.ResultsForm.ListResults.Items.Count - 1]
                            .SubItems[j + 1].Text = string.Format("{0:0.000}",
                            Math.Round(Convert.ToDouble(sUtilities[j].Split('=')[1]), 3));
                }
                else if (MaxMinUta)
                {
                    // The status labels name this mode, and DoEvents lets them repaint before the
                    // first solve of either pass.
                    MainForm.StatusPostOptAnalysis.Text = "POST OPTIMAL ANALYSIS: MAX-MIN UTA";
                    MainForm.StatusLabel.Text = "SYSTEM STATUS: POST SOLVING ...";
                    Application.DoEvents();

                    // MaxMinUta repeats MaxUta's maximising pass, then runs a minimising pass, so
                    // each criterion yields two runs.
                    Array.Resize(ref SimplexTableRowsArray, SimplexTableRowsArray.Length + 1);
                    for (var i = 0; i < SimplexTableRowsArray.Length - 1; i++)
                    {
                        // The rows are widened once for both passes. Neither pass resizes them
                        // again, so their width stays at the snapshot column count plus one.
                        Array.Resize(ref SimplexTableRowsArray[i]._row, sSolver.cols + 1);
                        SimplexTableRowsArray[i]._row[SimplexTableRowsArray[i]._row.Length - 1] = 0.0;
                    }
                        
                    // The cost and name snapshots are taken before any run and are read by both
                    // passes. The minimising pass therefore copies the same tail as the maximising
                    // one, even though _objective is rebuilt in between.
                    var temp_objectiveFunction = (double[])_objective.Clone();
                    var temp_objReducedCost = (string[])_objective_names.Clone();
                    // One totalW collects basic values from both passes. Its size is set once,
                    // from the snapshot column count plus one.
                    var totalW = new double[_objective.Length + 1];
                    // The maximising pass runs once per CriteriaThreshold entry, as in the MaxUta
                    // branch, and labels its rows max_b[c + 1].
                    for (var c = 0; c < MainForm.CriteriaThreshold.Length; c++)
                    {
                        for (var j = 0; j < MATRIX.RowCount; j++)
                            for (var k = 0; k < MATRIX.ColumnCount; k++)
                                SimplexTableRowsArray[j]._row[k] = MATRIX[j, k];
                        for (var i = 0; i < right_hand_side.Length; i++)
                            SimplexTableRowsArray[i]._rhs = right_hand_side[i];

                        _objective = new double[0];
                        _objective_names = new string[0];

                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row = new double[0];
                        // This method never assigns temp_objective or Kappavalue, so the bound is
                        // identical in every run of both passes.
                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._rhs = temp_objective*(Kappavalue/100f);


                        // Columns are rebuilt in the same order as in MaxUta, so a given basis
                        // index names the same variable in every run of this branch.
                        for (var i = 0; i < UtilityTransformationStructureArray[0].ActionFunctionSegmentName.Length; i++)
                        {
                            Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 0.0;

                            Array.Resize(ref _objective_names, _objective_names.Length + 1);
                            _objective_names[_objective_names.Length - 1] =
                                UtilityTransformationStructureArray[0].ActionFunctionSegmentName[i];

                            Array.Resize(ref _objective, _objective.Length + 1);
                            // In this pass the matching columns get cost +1. The second pass puts
                            // -1 on the same columns.
                            if (
                                UtilityTransformationStructureArray[0].ActionFunctionSegmentName[i].StartsWith(
                                    "w" + (c + 1)))
                                _objective[_objective.Length - 1] = 1.0;
                            else
                                _objective[_objective.Length - 1] = 0.0;
                        }

                        for (var i = 0; i < UtilityTransformationStructureArray.Length; i++)
                        {
                            if (UtilityTransformationStructureArray[i].ActionRank != "null")
                            {
                                Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                                    SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                    SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 1.0;

                                Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                                    SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                    SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 1.0;

                                Array.Resize(ref _objective_names, _objective_names.Length + 1);
                                _objective_names[_objective_names.Length - 1] = "s" + (i + 1) + "p";

                                Array.Resize(ref _objective, _objective.Length + 1);
                                _objective[_objective.Length - 1] = 0.0;

                                Array.Resize(ref _objective_names, _objective_names.Length + 1);
                                _objective_names[_objective_names.Length - 1] = "s" + (i + 1) + "n";

                                Array.Resize(ref _objective, _objective.Length + 1);
                                _objective[_objective.Length - 1] = 0.0;
                            }
                        }

                        const int index = 3;
                        // start equals the segment count plus twice the ranked-action count. It is
                        // the same in every run, since the columns before it are rebuilt
                        // identically each time.
                        var start = _objective.Length;
                        for (var i = 0; i < temp_objectiveFunction.Length - start; i++)
                            if (temp_objectiveFunction[start + i] != -BigM)
                            {
                                Array.Resize(ref _objective_names, _objective_names.Length + 1);
                                _objective_names[_objective_names.Length - 1] = temp_objReducedCost[start + i];

                                Array.Resize(ref _objective, _objective.Length + 1);
                                _objective[_objective.Length - 1] = temp_objectiveFunction[start + i];
                            }

                        Array.Resize(ref _objective_names, _objective_names.Length + 1);
                        _objective_names[_objective_names.Length - 1] = "ss" + index + "f";
                        Array.Resize(ref _objective, _objective.Length + 1);
                        _objective[_objective.Length - 1] = 0.0;


                        for (var i = SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length;
                            i < _objective.Length;
                            i++)
                        {
                            Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);

                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 0.0;
                        }

                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 1.0;

                        var basis = new int[0];
                        basis = BASIS_BU;
                        Array.Resize(ref basis, basis.Length + 1);
                        // basis is rebuilt from BASIS_BU in every run, so the optimum of one run
                        // never becomes the start basis of the next.
                        basis[basis.Length - 1] = SimplexTableRowsArray[0]._row.Length - 1;

                        sSolver = new ClassSimplexSolver(true);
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
                        sSolver.set_basis(basis);
                        sSolver.set_x_axis_header(sSolver.cols - sSolver.rows, sSolver.rows);

                        var varObjectiveFunction = _objective;
                        sSolver.set_objective_function(varObjectiveFunction);


                        var realRhs = new ArrayList();
                        for (var i = 0; i < SimplexTableRowsArray.Length; i++)
                        {
                            realRhs.Add(Convert.ToDouble(SimplexTableRowsArray[i]._rhs));
                            varObjectiveFunction = SimplexTableRowsArray[i]._row;
                            sSolver.set_matrix_row(realRhs.Count - 1, varObjectiveFunction);
                        }

                        // The clamp also applies to the added row. For example, a Kappavalue of 0
                        // makes its bound 0, which is sent to the solver as 1e-06.
                        for (var i = 0; i < realRhs.Count; i++)
                            if ((double) realRhs[i] < 1.0E-06)
                                realRhs[i] = 1.0E-06;

                        sSolver.set_right_hand_side((double[]) realRhs.ToArray(typeof (double)));
                        sSolver.set_iterations(0);
                        sSolver.set_objective(sSolver.calculate_objective());
                        sSolver.set_marginal_net_incomes(sSolver.MARGINAL_NET_INCOMES);
                        sSolver.BASIS_INIT = sSolver.BASIS;

                        Application.DoEvents();
                        // Each run solves from the snapshot basis plus the slack, not from the
                        // previous run's optimum.
                        sSolver.lp_solve();
                        sSolver.Save_Optimal_lp();
                        var varBASIS = (int[]) sSolver.BASIS.Clone();
                        var varRHS = (double[]) sSolver.RIGHT_HARD_SIDE.Clone();
                        sUtilities = new string[_objective.Length];
                        for (var i = 0; i < sUtilities.Length; i++)
                            sUtilities[i] = _objective_names[i] + "=0";

                        for (var i = 0; i < varBASIS.Length; i++)
                        {
                            // totalW keeps growing across both passes, so after this branch each
                            // slot holds the sum of 2 × CriteriaThreshold.Length solutions.
                            totalW[varBASIS[i]] = totalW[varBASIS[i]] + varRHS[i];
                            sUtilities[varBASIS[i]] = _objective_names[varBASIS[i]] + "=" + varRHS[i];
                        }

                        var countA = 0;
                        double denominator = 0;

                        for (var i = 0; i < sUtilities.Length; i++)
                            if (sUtilities[i].StartsWith("w")) countA = countA + 1;
                        for (var i = 0; i < countA; i++)
                            denominator = denominator + Convert.ToDouble(sUtilities[i].Split(new[] {'='})[1]);
                        // Each row is normalised on its own, so its weights sum to roughly 1 after
                        // rounding. For example, three weights of 0.333 sum to 0.999.
                        for (var i = 0; i < countA; i++)
                            sUtilities[i] = sUtilities[i].Split(new[] {'='})[0] + "=" + string.Format("{0:0.000}",
                                Math.Round(Convert.ToDouble(sUtilities[i].Split(new[] {'='})[1])/denominator, 3));

                        // Rows of this pass carry the max_b label, so criterion c gives a max_b[c
                        // + 1] row here and a min_b[c + 1] row in the second pass.
                        var sHtmlValues = new ListViewItem("max_b[" + (c + 1) + "]");
                        for (var i = 0; i < sUtilities.Length; i++)
                            sHtmlValues.SubItems.Add(string.Format("{0:0.000}",
                                Math.Round(Convert.ToDouble(sUtilities[i].Split(new[] {'='})[1]), 3)));

                        ClassForms.ResultsForm.ListResults.Items.Add(sHtmlValues);


                        // The value is overwritten in every run of both passes, so after the
                        // branch it holds the value from the last minimising run.
                        _Optimal_objective = sSolver.calculate_objective();


                        var K = 0;
                        var KP = 0;
                        var NWLevel = 0;
                        var isegment = 0;
                        var asFinalActionFunctionSegmentName = "";
                        uUtilities = new string[0];
                        uUtilitiesNormal = new string[0];
                        // Point construction matches MaxUta's: weights from the increments,
                        // cumulative points, and the predefined override.
                        for (var p1 = 0; p1 < MainForm.VariablesClass.CriterionName.Length; p1++) // For each criterion
                        {
                            double utility = 0;
                            double normalizedUtility = 0;
                            double weight = 0;
                            for (isegment = 1;
                                isegment < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[p1];
                                isegment++)
                            {
                                weight = weight +
                                         Convert.ToDouble(sUtilities[NWLevel].Split(new[] {'='})[1]);
                                NWLevel++;
                            }

                            for (isegment = 0;
                                isegment < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[p1];
                                isegment++)
                            {
                                if (isegment > 0)
                                {
                                    utility += Convert.ToDouble(sUtilities[KP].Split(new[] {'='})[1]);
                                    normalizedUtility += Convert.ToDouble(sUtilities[KP].Split(new[] {'='})[1]);
                                }

                                Array.Resize(ref uUtilitiesNormal, uUtilitiesNormal.Length + 1);
                                asFinalActionFunctionSegmentName =
                                    ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[K];
                                uUtilitiesNormal[uUtilitiesNormal.Length - 1] = asFinalActionFunctionSegmentName +
                                                                                "=" +
                                                                                Math.Round(normalizedUtility, 10);

                                if (CheckPredefined.Checked)
                                    if (
                                        MainForm.VariablesClass.CriterionSegmentStructureArray[p1]
                                            .IsCriterionFunctionPredefined)
                                        utility = MainForm.VariablesClass.CriterionSegmentStructureArray[p1]
                                                      .CriterionSegmentValueSpecial[isegment]*weight;

                                Array.Resize(ref uUtilities, uUtilities.Length + 1);
                                asFinalActionFunctionSegmentName =
                                    ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[K];
                                uUtilities[uUtilities.Length - 1] = asFinalActionFunctionSegmentName + "=" +
                                                                    Math.Round(utility, 10);

                                K++;

                                if (isegment > 0) KP++;
                            }
                        }

                        // Headers are replaced in every run, so the utility lists end up with the
                        // headers of the final averaged pass.
                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Clear();
                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add("Solution", 110);

                        for (var i = 0; i < uUtilities.Length; i++)
                            ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add(
                                uUtilities[i].Split('=')[0]);

                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Add("max_b[" +
                                                                                       (c + 1) + "]");
                        for (var i = 0; i < uUtilities.Length; i++)
                            ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[
                                ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Count - 1].SubItems.Add(
                                string.Format("{0:0.000}",
                                    Math.Round(Convert.ToDouble(uUtilities[i].Split('=')[1]), 3)));


                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Clear();
                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add("Solution",
                            110);
                        for (var i = 0; i < uUtilitiesNormal.Length; i++)
                            ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add(
                                uUtilitiesNormal[i].Split('=')[0]);

                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Add("max_b[" +
                                                                                             (c + 1) + "]");
                        for (var i = 0; i < uUtilitiesNormal.Length; i++)
                            ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[
                                ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count - 1].
                                SubItems.Add(
                                    string.Format("{0:0.000}",
                                        Math.Round(Convert.ToDouble(uUtilitiesNormal[i].Split('=')[1]), 3)));
                    }

                    // This is the minimising pass. It matches the first pass except that the "w" +
                    // (c + 1) costs are -1 and the rows are labelled min_b.
                    for (var c = 0; c < MainForm.CriteriaThreshold.Length; c++)
                    {
                        // At this point the last table row still holds the previous run's
                        // constraint. It is replaced a few steps later, after the first rows are
                        // reset from the snapshot.
                        for (var j = 0; j < MATRIX.RowCount; j++)
                            for (var k = 0; k < MATRIX.ColumnCount; k++)
                                SimplexTableRowsArray[j]._row[k] = MATRIX[j, k];
                        for (var i = 0; i < right_hand_side.Length; i++)
                            SimplexTableRowsArray[i]._rhs = right_hand_side[i];

                        _objective = new double[0];
                        _objective_names = new string[0];

                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row = new double[0];
                        // The bound and the restored rows are the same as in the first pass, so
                        // the two passes share the same constraints and differ only in the sign of
                        // the weight costs.
                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._rhs = temp_objective*(Kappavalue/100f);

                        for (var i = 0; i < UtilityTransformationStructureArray[0].ActionFunctionSegmentName.Length; i++)
                        {
                            Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 0.0;

                            Array.Resize(ref _objective_names, _objective_names.Length + 1);
                            _objective_names[_objective_names.Length - 1] =
                                UtilityTransformationStructureArray[0].ActionFunctionSegmentName[i];

                            Array.Resize(ref _objective, _objective.Length + 1);
                            // A cost of -1 turns the same maximising solver into a minimisation of
                            // this criterion's weights.
                            if (
                                UtilityTransformationStructureArray[0].ActionFunctionSegmentName[i].StartsWith(
                                    "w" + (c + 1)))
                                _objective[_objective.Length - 1] = -1.0;
                            else
                                _objective[_objective.Length - 1] = 0.0;
                        }

                        for (var i = 0; i < UtilityTransformationStructureArray.Length; i++)
                        {
                            if (UtilityTransformationStructureArray[i].ActionRank != "null")
                            {
                                Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                                    SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                    SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 1.0;

                                Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                                    SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                    SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 1.0;

                                Array.Resize(ref _objective_names, _objective_names.Length + 1);
                                _objective_names[_objective_names.Length - 1] = "s" + (i + 1) + "p";

                                Array.Resize(ref _objective, _objective.Length + 1);
                                _objective[_objective.Length - 1] = 0.0;

                                Array.Resize(ref _objective_names, _objective_names.Length + 1);
                                _objective_names[_objective_names.Length - 1] = "s" + (i + 1) + "n";

                                Array.Resize(ref _objective, _objective.Length + 1);
                                _objective[_objective.Length - 1] = 0.0;
                            }
                        }

                        const int index = 3;
                        var start = _objective.Length;
                        for (var i = 0; i < temp_objectiveFunction.Length - start; i++)
                            if (temp_objectiveFunction[start + i] != -BigM)
                            {
                                Array.Resize(ref _objective_names, _objective_names.Length + 1);
                                _objective_names[_objective_names.Length - 1] = temp_objReducedCost[start + i];

                                Array.Resize(ref _objective, _objective.Length + 1);
                                _objective[_objective.Length - 1] = temp_objectiveFunction[start + i];
                            }

                        Array.Resize(ref _objective_names, _objective_names.Length + 1);
                        _objective_names[_objective_names.Length - 1] = "ss" + index + "f";
                        Array.Resize(ref _objective, _objective.Length + 1);
                        _objective[_objective.Length - 1] = 0.0;


                        for (var i = SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length;
                            i < _objective.Length;
                            i++)
                        {
                            Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);

                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 0.0;
                        }

                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 1.0;

                        var basis = new int[0];
                        basis = BASIS_BU;
                        Array.Resize(ref basis, basis.Length + 1);
                        basis[basis.Length - 1] = SimplexTableRowsArray[0]._row.Length - 1;

                        // The minimising runs also use a fresh solver, and the first pass's
                        // solvers are no longer referenced once sSolver is reassigned.
                        sSolver = new ClassSimplexSolver(true);
                        sSolver.TotalGamma = GlobalPreferenceThreshold;
                        // This pass sets criteriaGamma from CriteriaPreferenceThreshold.
                        sSolver.criteriaGamma = CriteriaPreferenceThreshold;
                        sSolver.rows = SimplexTableRowsArray.Length;
                        sSolver.cols = SimplexTableRowsArray[0]._row.Length;
                        sSolver._variables = sSolver.cols;
                        sSolver._bounds = sSolver.rows;
                        sSolver.BigM = BigM;
                        sSolver.make_lp(sSolver.rows, sSolver.cols);
                        sSolver.set_variables(sSolver._variables);
                        sSolver.set_slack_variables(sSolver._variables, sSolver.rows);
                        sSolver.set_basis(basis);
                        sSolver.set_x_axis_header(sSolver.cols - sSolver.rows, sSolver.rows);

                        var varObjectiveFunction = _objective;
                        sSolver.set_objective_function(varObjectiveFunction);

                        var realRhs = new ArrayList();
                        for (var i = 0; i < SimplexTableRowsArray.Length; i++)
                        {
                            realRhs.Add(Convert.ToDouble(SimplexTableRowsArray[i]._rhs));
                            varObjectiveFunction = SimplexTableRowsArray[i]._row;
                            sSolver.set_matrix_row(realRhs.Count - 1, varObjectiveFunction);
                        }

                        for (var i = 0; i < realRhs.Count; i++)
                            if ((double) realRhs[i] < 1.0E-06)
                                realRhs[i] = 1.0E-06;

                        sSolver.set_right_hand_side((double[]) realRhs.ToArray(typeof (double)));
                        sSolver.set_iterations(0);
                        sSolver.set_objective(sSolver.calculate_objective());
                        sSolver.set_marginal_net_incomes(sSolver.MARGINAL_NET_INCOMES);
                        sSolver.BASIS_INIT = sSolver.BASIS;

                        Application.DoEvents();
                        sSolver.lp_solve();
                        sSolver.Save_Optimal_lp();
                        var varBASIS = (int[]) sSolver.BASIS.Clone();
                        var varRHS = (double[]) sSolver.RIGHT_HARD_SIDE.Clone();
                        sUtilities = new string[_objective.Length];
                        for (var i = 0; i < sUtilities.Length; i++)
                            sUtilities[i] = _objective_names[i] + "=0";

                        for (var i = 0; i < varBASIS.Length; i++)
                        {
                            // Values from this pass go into the same totalW slots as the first
                            // pass, indexed by column position. A slot therefore stands for one
                            // variable across both passes, since both passes rebuild the columns
                            // in the same order.
                            totalW[varBASIS[i]] = totalW[varBASIS[i]] + varRHS[i];
                            sUtilities[varBASIS[i]] = _objective_names[varBASIS[i]] + "=" + varRHS[i];
                        }

                        var countA = 0;
                        double denominator = 0;

                        for (var i = 0; i < sUtilities.Length; i++)
                            if (sUtilities[i].StartsWith("w")) countA = countA + 1;
                        for (var i = 0; i < countA; i++)
                            denominator = denominator + Convert.ToDouble(sUtilities[i].Split(new[] {'='})[1]);
                        for (var i = 0; i < countA; i++)
                            sUtilities[i] = sUtilities[i].Split(new[] {'='})[0] + "=" +
                                            string.Format("{0:0.000}",
                                                Math.Round(Convert.ToDouble(sUtilities[i].Split(new[] {'='})[1])/
                                                           denominator, 3));

                        // The min_b label pairs this row with the max_b row of the same criterion
                        // number, and it is placed after all max_b rows.
                        var sHtmlValues = new ListViewItem("min_b[" + (c + 1) + "]");
                        for (var i = 0; i < sUtilities.Length; i++)
                            sHtmlValues.SubItems.Add(string.Format("{0:0.000}",
                                Math.Round(Convert.ToDouble(sUtilities[i].Split(new[] {'='})[1]), 3)));

                        ClassForms.ResultsForm.ListResults.Items.Add(sHtmlValues);

                        _Optimal_objective = sSolver.calculate_objective();

                        var K = 0;
                        var KP = 0;
                        var NWLevel = 0;
                        var isegment = 0;
                        var asFinalActionFunctionSegmentName = "";
                        uUtilities = new string[0];
                        uUtilitiesNormal = new string[0];
                        for (var p1 = 0; p1 < MainForm.VariablesClass.CriterionName.Length; p1++) // For each criterion
                        {
                            double utility = 0;
                            double normalizedUtility = 0;
                            double weight = 0;
                            for (isegment = 1;
                                isegment < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[p1];
                                isegment++)
                            {
                                weight = weight +
                                         Convert.ToDouble(sUtilities[NWLevel].Split(new[] {'='})[1]);
                                NWLevel++;
                            }

                            for (isegment = 0;
                                isegment < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[p1];
                                isegment++)
                            {
                                if (isegment > 0)
                                {
                                    utility += Convert.ToDouble(sUtilities[KP].Split(new[] {'='})[1]);
                                    normalizedUtility += Convert.ToDouble(sUtilities[KP].Split(new[] {'='})[1]);
                                }

                                Array.Resize(ref uUtilitiesNormal, uUtilitiesNormal.Length + 1);
                                asFinalActionFunctionSegmentName =
                                    ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[K];
                                uUtilitiesNormal[uUtilitiesNormal.Length - 1] = asFinalActionFunctionSegmentName +
                                                                                "=" +
                                                                                Math.Round(normalizedUtility, 10);

                                if (CheckPredefined.Checked)
                                    if (
                                        MainForm.VariablesClass.CriterionSegmentStructureArray[p1]
                                            .IsCriterionFunctionPredefined)
                                        utility = MainForm.VariablesClass.CriterionSegmentStructureArray[p1]
                                                      .CriterionSegmentValueSpecial[isegment]*weight;

                                Array.Resize(ref uUtilities, uUtilities.Length + 1);
                                asFinalActionFunctionSegmentName =
                                    ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[K];
                                uUtilities[uUtilities.Length - 1] = asFinalActionFunctionSegmentName + "=" +
                                                                    Math.Round(utility, 10);

                                K++;

                                if (isegment > 0) KP++;
                            }
                        }

                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Clear();
                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add("Solution", 110);
                        for (var i = 0; i < uUtilities.Length; i++)
                            ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add(
                                uUtilities[i].Split('=')[0]);

                        // Rows this branch adds to the utility list follow the max_b rows. With
                        // three criteria they run max_b[1] to max_b[3], then min_b[1] to min_b[3],
                        // then Average.
                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Add("min_b[" + (c + 1) + "]");
                        for (var i = 0; i < uUtilities.Length; i++)
                            ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[
                                ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Count - 1].SubItems.Add(
                                string.Format("{0:0.000}",
                                    Math.Round(Convert.ToDouble(uUtilities[i].Split('=')[1]), 3)));

                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Clear();
                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add("Solution", 110);
                        for (var i = 0; i < uUtilitiesNormal.Length; i++)
                            ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add(
                                uUtilitiesNormal[i].Split('=')[0]);

                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Add("min_b[" + (c + 1) + "]");
                        for (var i = 0; i < uUtilitiesNormal.Length; i++)
                            ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[
                                ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count - 1].
                                SubItems.Add(
                                    string.Format("{0:0.000}",
                                        Math.Round(Convert.ToDouble(uUtilitiesNormal[i].Split('=')[1]), 3)));
                    }

                    // totalW holds both passes, so it is divided by twice the criteria count. For
                    // example, 4 runs summing 1.2 give 0.3.
                    for (var i = 0; i < sUtilities.Length; i++)
                        sUtilities[i] = sUtilities[i].Split('=')[0] + "=" +
                                        totalW[i]/(MainForm.CriteriaThreshold.Length*2);

                    // The averaged values feed the same point construction. For example, with 2
                    // criteria each pass made two runs, so each total was divided by 4.
                    var K0 = 0;
                    var KP0 = 0;
                    var NWLevel0 = 0;
                    var isegment0 = 0;
                    var asFinalActionFunctionSegmentName0 = "";
                    uUtilities = new string[0];
                    uUtilitiesNormal = new string[0];
                    for (var p1 = 0; p1 < MainForm.VariablesClass.CriterionName.Length; p1++) // For each criterion
                    {
                        double utility = 0;
                        double normalizedUtility = 0;
                        double weight = 0;
                        for (isegment0 = 1;
                            isegment0 < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[p1];
                            isegment0++)
                        {
                            weight = weight +
                                     Convert.ToDouble(sUtilities[NWLevel0].Split(new[] {'='})[1]);
                            NWLevel0++;
                        }

                        for (isegment0 = 0;
                            isegment0 < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[p1];
                            isegment0++)
                        {
                            if (isegment0 > 0)
                            {
                                utility += Convert.ToDouble(sUtilities[KP0].Split(new[] {'='})[1]);
                                normalizedUtility += Convert.ToDouble(sUtilities[KP0].Split(new[] {'='})[1]);
                            }

                            Array.Resize(ref uUtilitiesNormal, uUtilitiesNormal.Length + 1);
                            asFinalActionFunctionSegmentName0 =
                                ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[K0];
                            uUtilitiesNormal[uUtilitiesNormal.Length - 1] = asFinalActionFunctionSegmentName0 + "=" +
                                                                            Math.Round(normalizedUtility, 10);

                            if (CheckPredefined.Checked)
                                if (
                                    MainForm.VariablesClass.CriterionSegmentStructureArray[p1]
                                        .IsCriterionFunctionPredefined)
                                    utility = MainForm.VariablesClass.CriterionSegmentStructureArray[p1]
                                                  .CriterionSegmentValueSpecial[isegment0]*weight;

                            Array.Resize(ref uUtilities, uUtilities.Length + 1);
                            asFinalActionFunctionSegmentName0 =
                                ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[K0];
                            uUtilities[uUtilities.Length - 1] = asFinalActionFunctionSegmentName0 + "=" +
                                                                Math.Round(utility, 10);

                            K0++;

                            if (isegment0 > 0) KP0++;
                        }
                    }

                    ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Clear();
                    ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add("Solution", 110);
                    for (var i = 0; i < uUtilities.Length; i++)
                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add(
                            uUtilities[i].Split('=')[0]);

                    ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Add("Average");
                    for (var i = 0; i < uUtilities.Length; i++)
                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[
                            ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Count - 1].SubItems.Add(
                            string.Format("{0:0.000}",
                                Math.Round(Convert.ToDouble(uUtilities[i].Split('=')[1]), 3)));


                    ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Clear();
                    ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add("Solution",
                        110);
                    for (var i = 0; i < uUtilitiesNormal.Length; i++)
                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add(
                            uUtilitiesNormal[i].Split('=')[0]);

                    ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Add("Average");
                    for (var i = 0; i < uUtilitiesNormal.Length; i++)
                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[
                            ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count - 1].SubItems.Add(
                            string.Format("{0:0.000}",
                                Math.Round(Convert.ToDouble(uUtilitiesNormal[i].Split('=')[1]), 3)));


                    // Result headers are rebuilt after both passes, in the LP column order that
                    // every run shares.
                    ClassForms.ResultsForm.ListResults.Columns.Clear();
                    ClassForms.ResultsForm.ListResults.Columns.Add("Solution",
                        110);
                    for (var i = 0; i < UtilityTransformationStructureArray[0].ActionFunctionSegmentName.Length; i++)
                        ClassForms.ResultsForm.ListResults.Columns.Add(
                            UtilityTransformationStructureArray[0].ActionFunctionSegmentName[i], 60,
                            HorizontalAlignment.Center);
                    for (var i = 0; i < UtilityTransformationStructureArray.Length; i++)
                        if (UtilityTransformationStructureArray[i].ActionRank != "null")
                        {
                            ClassForms.ResultsForm.ListResults.Columns.Add("s" + (i + 1) + "p", 60,
                                HorizontalAlignment.Center);
                            ClassForms.ResultsForm.ListResults.Columns.Add("s" + (i + 1) + "n", 60,
                                HorizontalAlignment.Center);
                        }


                    // Placeholders here read "0.000", so any cell not overwritten below keeps that
                    // text.
                    var lvi = new ListViewItem("Average");
                    for (var i = 0; i < sSolver.cols; i++)
                        lvi.SubItems.Add("0.000");

                    ClassForms.ResultsForm.ListResults.Items.Add(lvi);


                    // These are averages of raw basic values, not of the normalised weights shown
                    // in the per-run rows, so the weight cells of this row need not sum to 1.
                    for (var i = 0; i < sUtilities.Length; i++)
                        ClassForms.ResultsForm.ListResults.Items[ClassForms.ResultsForm.ListResults.Items.Count - 1]
                            .SubItems[i + 1].Text = string.Format("{0:0.000}",
                            Math.Round(Convert.ToDouble(sUtilities[i].Split('=')[1]), 3));
                }
                else if (ManasNedoma)
                {
                    // This branch neither adds a table row nor re-solves the table itself. It
                    // works with the solver left by the main solve and never reads the snapshots
                    // taken above.
                    MainForm.StatusPostOptAnalysis.Text = "POST OPTIMAL ANALYSIS: MANAS-NEDOMA";
                    MainForm.StatusLabel.Text = "SYSTEM STATUS: POST SOLVING ...";
                    Application.DoEvents();

                    // The Manas-Nedoma enumeration runs inside the solver, which fills
                    // MANAS_NEDOMA_SORT and MANAS_NEDOMA_VALUES.
                    sSolver.solve_manas_nedoma(GlobalPreferenceThreshold, CriteriaPreferenceThreshold, Kappavalue);

                    // The headers are built before any solution row, because the weight count
                    // below is read from these headers.
                    ClassForms.ResultsForm.ListResults.Columns.Clear();
                    ClassForms.ResultsForm.ListResults.Columns.Add("Solution", 110);


                    for (var i = 0; i < UtilityTransformationStructureArray[0].ActionFunctionSegmentName.Length; i++)
                        ClassForms.ResultsForm.ListResults.Columns.Add(
                            UtilityTransformationStructureArray[0].ActionFunctionSegmentName[i], 60,
                            HorizontalAlignment.Center);
                    for (var i = 0; i < UtilityTransformationStructureArray.Length; i++)
                        if (UtilityTransformationStructureArray[i].ActionRank != "null")
                        {
                            ClassForms.ResultsForm.ListResults.Columns.Add("s" + (i + 1) + "p", 60,
                                HorizontalAlignment.Center);
                            ClassForms.ResultsForm.ListResults.Columns.Add("s" + (i + 1) + "n", 60,
                                HorizontalAlignment.Center);
                        }


                    // Entries start at index 1, so entry 0 never becomes a row.
                    for (var h = 1; h < sSolver.MANAS_NEDOMA_SORT.Count; h++)
                    {
                        // The label "Sol#" + h is only provisional, and a row judged a duplicate
                        // below is never added to the list.
                        var MANAS_NEDOMAli = new ListViewItem("Sol#" + h);
                        // For each solution, the sort entry gives the column index of each value
                        // in MANAS_NEDOMA_VALUES[h].
                        var vIndexOfOriginalValues = (int[]) (sSolver.MANAS_NEDOMA_SORT[h]);
                        // One placeholder per solver column means cells 1 to cols exist before the
                        // indexed writes. Columns that receive no value keep "0.000".
                        for (var i = 0; i < sSolver.cols; i++)
                            MANAS_NEDOMAli.SubItems.Add("0.000");

                        // An extra "NULL" subitem follows the solver columns.
                        MANAS_NEDOMAli.SubItems.Add("NULL");

                        // For example, sort entry 2, 0 with values 0.5, 0.25 writes "0.500" into
                        // SubItems[3] and "0.250" into SubItems[1], because each index is shifted
                        // one place past the label cell.
                        for (var i = 0; i < vIndexOfOriginalValues.Length; i++)
                        {
                            // Values are rounded to three decimals before formatting, so the text
                            // and the later comparisons work at the same precision.
                            var vO = Math.Round(((double[]) (sSolver.MANAS_NEDOMA_VALUES[h]))[i], 3);
                            // Values whose column index is at or beyond sSolver.cols have no table
                            // column and are skipped.
                            if (vIndexOfOriginalValues[i] < sSolver.cols)
                                MANAS_NEDOMAli.SubItems[vIndexOfOriginalValues[i] + 1].Text = string.Format("{0:0.000}",
                                    vO);
                        }

                        // denominator and countA are local to this candidate and start fresh for
                        // each h.
                        var denominator = 0.0;
                        var countA = 0;

                        // Normalisation covers subitems 1 to countA, where countA is the number
                        // of headers starting with "w".
                        for (var i = 1; i < ClassForms.ResultsForm.ListResults.Columns.Count; i++)
                            if (ClassForms.ResultsForm.ListResults.Columns[i].Text.StartsWith("w")) countA = countA + 1;
                        for (var i = 1; i <= countA; i++)
                            denominator = denominator + Convert.ToDouble(MANAS_NEDOMAli.SubItems[i].Text);
                        // For example, weights 0.100, 0.100 and 0.200 sum to 0.4 and become 0.250,
                        // 0.250 and 0.500.
                        for (var i = 1; i <= countA; i++)
                            MANAS_NEDOMAli.SubItems[i].Text = string.Format("{0:0.000}",
                                Math.Round(Convert.ToDouble(MANAS_NEDOMAli.SubItems[i].Text)/denominator, 3));


                        // countA is recounted from 1 with every header that contains "w", so the
                        // duplicate test below covers subitems 1 to countA - 1.
                        countA = 1;
                        for (var i = 0; i < ClassForms.ResultsForm.ListResults.Columns.Count; i++)
                            if (ClassForms.ResultsForm.ListResults.Columns[i].Text.Contains("w")) countA = countA + 1;

                        // isTheSame starts false for every candidate. The candidate itself is not
                        // among the compared rows, because it has not been added yet.
                        var isTheSame = false;
                        // Rows are compared after rounding to three decimals, starting from item
                        // 1. A solution equal to an existing row on every compared column is not
                        // added.
                        for (var A = 1; A < ClassForms.ResultsForm.ListResults.Items.Count; A++)
                        {
                            // matchedColumns restarts for each existing row, and the outer loop
                            // goes through every row without stopping at the first match.
                            var matchedColumns = 0;
                            for (var j = 1; j < countA; j++)
                            {
                                var x = Math.Round(Convert.ToDouble(MANAS_NEDOMAli.SubItems[j].Text), 3);
                                var y =
                                    Math.Round(
                                        Convert.ToDouble(ClassForms.ResultsForm.ListResults.Items[A].SubItems[j].Text),
                                        3);
                                // Both values are parsed from three-decimal text and rounded
                                // again, so == matches whenever the two cells show the same value.
                                if (x == y) matchedColumns = matchedColumns + 1;
                            }

                            // For example, with countA = 4, cells 1 to 3 are compared, and all
                            // three must match for the candidate to count as a duplicate.
                            if (matchedColumns == countA - 1) isTheSame = true;
                        }

                        // A rejected candidate is dropped, and no utility rows are written for it.
                        if (!isTheSame)
                        {
                            // Accepted solutions are renumbered from the current row count, so
                            // labels stay consecutive even when duplicates are skipped.
                            MANAS_NEDOMAli.Text = "Sol#" + ClassForms.ResultsForm.ListResults.Items.Count;
                            // The row is added before the utilities are built, because sUtilities
                            // below is read back from the last list item.
                            ClassForms.ResultsForm.ListResults.Items.Add(MANAS_NEDOMAli);

                            // Entry i takes cell i + 1, which is variable i, so the values line up
                            // with variable positions. The point construction uses those values by
                            // position.
                            sUtilities = new string[ClassForms.ResultsForm.ListResults.Columns.Count];
                            // The name part comes from the column header object. Only the value
                            // after "=" is read later.
                            for (var i = 0; i < ClassForms.ResultsForm.ListResults.Columns.Count; i++)
                                sUtilities[i] = ClassForms.ResultsForm.ListResults.Columns[i] + "=" +
                                                Convert.ToDouble(
                                                    ClassForms.ResultsForm.ListResults.Items[
                                                        ClassForms.ResultsForm.ListResults.Items.Count - 1]
                                                        .SubItems[i + 1].Text);


                            // The point construction runs once per accepted solution and reads the
                            // normalised weights from that solution's row.
                            var K = 0;
                            var KP = 0;
                            var NWLevel = 0;
                            var isegment = 0;
                            var asFinalActionFunctionSegmentName = "";
                            uUtilities = new string[0];
                            uUtilitiesNormal = new string[0];
                            for (var p1 = 0;
                                p1 < MainForm.VariablesClass.CriterionName.Length;
                                p1++) // For each criterion
                            {
                                double utility = 0;
                                double normalizedUtility = 0;
                                double weight = 0;
                                for (isegment = 1;
                                    isegment < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[p1];
                                    isegment++)
                                {
                                    weight = weight +
                                             Convert.ToDouble(sUtilities[NWLevel].Split(new[] {'='})[1]);
                                    NWLevel++;
                                }

                                for (isegment = 0;
                                    isegment < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[p1];
                                    isegment++)
                                {
                                    if (isegment > 0)
                                    {
                                        utility += Convert.ToDouble(sUtilities[KP].Split(new[] {'='})[1]);
                                        normalizedUtility += Convert.ToDouble(sUtilities[KP].Split(new[] {'='})[1]);
                                    }

                                    Array.Resize(ref uUtilitiesNormal, uUtilitiesNormal.Length + 1);
                                    asFinalActionFunctionSegmentName =
                                        ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[K];
                                    uUtilitiesNormal[uUtilitiesNormal.Length - 1] =
                                        asFinalActionFunctionSegmentName + "=" +
                                        Math.Round(normalizedUtility, 10);

                                    if (CheckPredefined.Checked)
                                        if (
                                            MainForm.VariablesClass.CriterionSegmentStructureArray[p1]
                                                .IsCriterionFunctionPredefined)
                                            utility = MainForm.VariablesClass.CriterionSegmentStructureArray[p1]
                                                          .CriterionSegmentValueSpecial[isegment]*weight;

                                    Array.Resize(ref uUtilities, uUtilities.Length + 1);
                                    asFinalActionFunctionSegmentName =
                                        ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[K];
                                    uUtilities[uUtilities.Length - 1] = asFinalActionFunctionSegmentName + "=" +
                                                                        Math.Round(utility, 10);


                                    K++;

                                    if (isegment > 0) KP++;
                                }
                            }

                            ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Clear();
                            ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add("Solution", 110);

                            for (var i = 0; i < uUtilities.Length; i++)
                                ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add(
                                    uUtilities[i].Split('=')[0]);


                            // The utility row takes the accepted solution's final label, so it
                            // matches the results row.
                            ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Add(MANAS_NEDOMAli.Text);
                            for (var i = 0; i < uUtilities.Length; i++)
                                ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[
                                    ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Count - 1].SubItems.Add(
                                    string.Format("{0:0.000}",
                                        Math.Round(Convert.ToDouble(uUtilities[i].Split('=')[1]), 3)));


                            ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Clear();
                            ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add("Solution",
                                110);
                            for (var i = 0; i < uUtilitiesNormal.Length; i++)
                                ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add(
                                    uUtilitiesNormal[i].Split('=')[0]);


                            ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Add(MANAS_NEDOMAli.Text);
                            for (var i = 0; i < uUtilitiesNormal.Length; i++)
                                ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[
                                    ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count - 1].
                                    SubItems.Add(
                                        string.Format("{0:0.000}",
                                            Math.Round(Convert.ToDouble(uUtilitiesNormal[i].Split('=')[1]), 3)));

                            // DoEvents after each accepted solution lets the lists repaint as rows
                            // arrive, which keeps the window updating while many solutions are
                            // processed.
                            Application.DoEvents();
                        }
                    }


                    // An Average row is appended after all solutions and filled column by column.
                    var lvi = new ListViewItem("Average");
                    // Placeholders read "0.00" here. The loop below writes cells 1 to
                    // Columns.Count, so only cells beyond that keep this text.
                    for (var i = 0; i < sSolver.cols; i++)
                        lvi.SubItems.Add("0.00");

                    ClassForms.ResultsForm.ListResults.Items.Add(lvi);
                    for (var j = 0; j < ClassForms.ResultsForm.ListResults.Columns.Count; j++)
                    {
                        // tw and computeAverage reset for every column, so each column's mean uses
                        // only its own cells.
                        var tw = 0.0;
                        var computeAverage = 0.0;

                        // tw is recomputed on every pass, so it ends as the mean over all rows
                        // before Average. If there are no such rows, it stays 0.
                        for (var i = 0; i < ClassForms.ResultsForm.ListResults.Items.Count - 1; i++)
                        {
                            // For example, three solution rows showing 0.200, 0.400 and 0.600 give
                            // computeAverage 1.2 and tw 0.4. The means come from the displayed
                            // three-decimal text of rows that were already normalised, not from
                            // raw solver values.
                            computeAverage += Convert.ToDouble(ClassForms.ResultsForm.ListResults.Items[i].SubItems[j + 1].Text);
                            tw = computeAverage/(ClassForms.ResultsForm.ListResults.Items.Count - 1);
                        }

                        // The mean is rounded to three decimals and written into the Average row,
                        // which is the last item.
                        ClassForms.ResultsForm.ListResults.Items[ClassForms.ResultsForm.ListResults.Items.Count - 1]
                            .SubItems[j + 1].Text = string.Format("{0:0.000}", Math.Round(tw, 3));
                    }

                    // The averaged row feeds the Average marginal utility tables below.
                    sUtilities = new string[ClassForms.ResultsForm.ListResults.Columns.Count];
                    for (var i = 0; i < ClassForms.ResultsForm.ListResults.Columns.Count; i++)
                        sUtilities[i] = ClassForms.ResultsForm.ListResults.Columns[i] + "=" +
                                        Convert.ToDouble(
                                            ClassForms.ResultsForm.ListResults.Items[
                                                ClassForms.ResultsForm.ListResults.Items.Count - 1].SubItems[i + 1]
                                                .Text);

                    // The averaged point construction mirrors the per-solution one, with its own
                    // counters starting at zero. For example, rows whose weights sum to 1.0 and
                    // 0.999 give averaged weights summing to 0.9995.
                    var Kl = 0;
                    var KPl = 0;
                    var NWLevell = 0;
                    var isegmentl = 0;
                    var asFinalActionFunctionSegmentNamel = "";
                    uUtilities = new string[0];
                    uUtilitiesNormal = new string[0];
                    for (var p1 = 0; p1 < MainForm.VariablesClass.CriterionName.Length; p1++) // For each criterion
                    {
                        double utility = 0;
                        double normalizedUtility = 0;
                        double weight = 0;
                        for (isegmentl = 1;
                            isegmentl < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[p1];
                            isegmentl++)
                        {
                            weight = weight +
                                     Convert.ToDouble(sUtilities[NWLevell].Split(new[] {'='})[1]);
                            NWLevell++;
                        }

                        for (isegmentl = 0;
                            isegmentl < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[p1];
                            isegmentl++)
                        {
                            if (isegmentl > 0)
                            {
                                utility += Convert.ToDouble(sUtilities[KPl].Split(new[] {'='})[1]);
                                normalizedUtility += Convert.ToDouble(sUtilities[KPl].Split(new[] {'='})[1]);
                            }

                            Array.Resize(ref uUtilitiesNormal, uUtilitiesNormal.Length + 1);
                            asFinalActionFunctionSegmentNamel =
                                ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[Kl];
                            uUtilitiesNormal[uUtilitiesNormal.Length - 1] =
                                asFinalActionFunctionSegmentNamel + "=" +
                                Math.Round(normalizedUtility, 10);

                            if (CheckPredefined.Checked)
                                if (
                                    MainForm.VariablesClass.CriterionSegmentStructureArray[p1]
                                        .IsCriterionFunctionPredefined)
                                    utility = MainForm.VariablesClass.CriterionSegmentStructureArray[p1]
                                                  .CriterionSegmentValueSpecial[isegmentl]*weight;

                            Array.Resize(ref uUtilities, uUtilities.Length + 1);
                            asFinalActionFunctionSegmentNamel =
                                ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[Kl];
                            uUtilities[uUtilities.Length - 1] = asFinalActionFunctionSegmentNamel + "=" +
                                                                Math.Round(utility, 10);

                            Kl++;

                            if (isegmentl > 0) KPl++;
                        }
                    }


                    ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Clear();
                    ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add("Solution", 110);
                    for (var i = 0; i < uUtilities.Length; i++)
                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add(
                            uUtilities[i].Split('=')[0]);

                    ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Add("Average");
                    for (var i = 0; i < uUtilities.Length; i++)
                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[
                            ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Count - 1].SubItems.Add(
                            string.Format("{0:0.000}",
                                Math.Round(Convert.ToDouble(uUtilities[i].Split('=')[1]), 3)));

                    ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Clear();
                    ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add("Solution",
                        110);
                    for (var i = 0; i < uUtilitiesNormal.Length; i++)
                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add(
                            uUtilitiesNormal[i].Split('=')[0]);

                    ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Add("Average");
                    for (var i = 0; i < uUtilitiesNormal.Length; i++)
                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[
                            ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count - 1].SubItems.Add(
                            string.Format("{0:0.000}",
                                Math.Round(Convert.ToDouble(uUtilitiesNormal[i].Split('=')[1]), 3)));
                }
                else if (MaxW)
                {
                    // MaxW runs one LP per segment variable rather than per criterion, so a table
                    // with 8 segment names needs 8 solves.
                    MainForm.StatusPostOptAnalysis.Text = "POST OPTIMAL ANALYSIS: MAXIMUM W";
                    MainForm.StatusLabel.Text = "SYSTEM STATUS: POST SOLVING ...";
                    Application.DoEvents();

                    // The table gains one row, and each existing row one column, exactly once
                    // before the loop, as in the criterion-based branches.
                    Array.Resize(ref SimplexTableRowsArray, SimplexTableRowsArray.Length + 1);
                    for (var i = 0; i < SimplexTableRowsArray.Length - 1; i++)
                    {
                        Array.Resize(ref SimplexTableRowsArray[i]._row, sSolver.cols + 1);
                        SimplexTableRowsArray[i]._row[SimplexTableRowsArray[i]._row.Length - 1] = 0.0;
                    }

                    // These snapshots are taken once, before the runs, and every run rebuilds
                    // _objective and _objective_names from them.
                    var temp_objectiveFunction = (double[]) _objective.Clone();
                    var temp_objReducedCost = (string[]) _objective_names.Clone();
                    // totalW collects one solution per segment variable, and the Average later
                    // divides by that count.
                    var totalW = new double[_objective.Length + 1];
                    // MaxW solves one LP per segment variable i and maximises only that variable.
                    for (var i = 0; i < UtilityTransformationStructureArray[0].ActionFunctionSegmentName.Length; i++)
                    {
                        for (var j = 0; j < MATRIX.RowCount; j++)
                            for (var k = 0; k < MATRIX.ColumnCount; k++)
                                SimplexTableRowsArray[j]._row[k] = MATRIX[j, k];
                        for (var j = 0; j < right_hand_side.Length; j++)
                            SimplexTableRowsArray[j]._rhs = right_hand_side[j];
                        // The outer index i picks the maximised column. The inner loops use j, so
                        // i stays fixed for the whole run.
                        _objective = new double[0];
                        _objective_names = new string[0];

                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row = new double[0];
                        // The bound does not depend on i, so every run in this branch shares the
                        // same constraint row.
                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._rhs = temp_objective*(Kappavalue/100f);
                        for (var j = 0; j < UtilityTransformationStructureArray[0].ActionFunctionSegmentName.Length; j++)
                        {
                            Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 0.0;

                            Array.Resize(ref _objective_names, _objective_names.Length + 1);
                            _objective_names[_objective_names.Length - 1] =
                                UtilityTransformationStructureArray[0].ActionFunctionSegmentName[j];

                            Array.Resize(ref _objective, _objective.Length + 1);
                            // All segment costs start at 0 here, unlike the criterion-based
                            // branches, which set costs by name prefix while adding the columns.
                            _objective[_objective.Length - 1] = 0.0;
                        }

                        // Every cost was zeroed above, so only variable i has cost 1.
                        _objective[i] = 1.0;
                        // Segment columns are added first, so index i in _objective is segment
                        // name i. For example, i = 2 gives costs 0, 0, 1, 0 and so on across the
                        // segment block.
                        for (var j = 0; j < UtilityTransformationStructureArray.Length; j++)
                        {
                            if (UtilityTransformationStructureArray[j].ActionRank != "null")
                            {
                                Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                                    SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                    SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 1.0;

                                Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                                    SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                    SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 1.0;

                                Array.Resize(ref _objective_names, _objective_names.Length + 1);
                                _objective_names[_objective_names.Length - 1] = "s" + (j + 1) + "p";

                                Array.Resize(ref _objective, _objective.Length + 1);
                                _objective[_objective.Length - 1] = 0.0;

                                Array.Resize(ref _objective_names, _objective_names.Length + 1);
                                _objective_names[_objective_names.Length - 1] = "s" + (j + 1) + "n";

                                Array.Resize(ref _objective, _objective.Length + 1);
                                _objective[_objective.Length - 1] = 0.0;
                            }
                        }

                        const int index = 3;
                        var start = _objective.Length;
                        for (var j = 0; j < temp_objectiveFunction.Length - start; j++)
                            if (temp_objectiveFunction[start + j] != -BigM)
                            {
                                Array.Resize(ref _objective_names, _objective_names.Length + 1);
                                _objective_names[_objective_names.Length - 1] = temp_objReducedCost[start + j];

                                Array.Resize(ref _objective, _objective.Length + 1);
                                _objective[_objective.Length - 1] = temp_objectiveFunction[start + j];
                            }

                        Array.Resize(ref _objective_names, _objective_names.Length + 1);
                        _objective_names[_objective_names.Length - 1] = "ss" + index + "f";
                        Array.Resize(ref _objective, _objective.Length + 1);
                        _objective[_objective.Length - 1] = 0.0;


                        for (var j = SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length;
                            j < _objective.Length;
                            j++)
                        {
                            Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);

                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 0.0;
                        }

                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 1.0;

                        var basis = new int[0];
                        basis = BASIS_BU;
                        Array.Resize(ref basis, basis.Length + 1);
                        basis[basis.Length - 1] = SimplexTableRowsArray[0]._row.Length - 1;

                        sSolver = new ClassSimplexSolver(true);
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
                        sSolver.set_basis(basis);
                        sSolver.set_x_axis_header(sSolver.cols - sSolver.rows, sSolver.rows);

                        var varObjectiveFunction = _objective;
                        sSolver.set_objective_function(varObjectiveFunction);

                        var realRhs = new ArrayList();
                        for (var j = 0; j < SimplexTableRowsArray.Length; j++)
                        {
                            realRhs.Add(Convert.ToDouble(SimplexTableRowsArray[j]._rhs));
                            varObjectiveFunction = SimplexTableRowsArray[j]._row;
                            sSolver.set_matrix_row(realRhs.Count - 1, varObjectiveFunction);
                        }

                        for (var j = 0; j < realRhs.Count; j++)
                            if ((double) realRhs[j] < 1.0E-06)
                                realRhs[j] = 1.0E-06;

                        sSolver.set_right_hand_side((double[]) realRhs.ToArray(typeof (double)));
                        sSolver.set_iterations(0);
                        sSolver.set_objective(sSolver.calculate_objective());
                        sSolver.set_marginal_net_incomes(sSolver.MARGINAL_NET_INCOMES);
                        sSolver.BASIS_INIT = sSolver.BASIS;

                        Application.DoEvents();
                        // Each of these solves starts from the snapshot basis plus the slack,
                        // whichever variable is being maximised.
                        sSolver.lp_solve();
                        sSolver.Save_Optimal_lp();
                        var varBASIS = (int[]) sSolver.BASIS.Clone();
                        var varRHS = (double[]) sSolver.RIGHT_HARD_SIDE.Clone();
                        sUtilities = new string[_objective.Length];
                        for (var j = 0; j < sUtilities.Length; j++)
                            sUtilities[j] = _objective_names[j] + "=0";

                        for (var j = 0; j < varBASIS.Length; j++)
                        {
                            // Each run adds its basic values into totalW at their column
                            // positions. Non-basic variables add nothing, which counts as zero in
                            // the average.
                            totalW[varBASIS[j]] = totalW[varBASIS[j]] + varRHS[j];
                            sUtilities[varBASIS[j]] = _objective_names[varBASIS[j]] + "=" + varRHS[j];
                        }

                        var countA = 0;
                        double denominator = 0;

                        for (var j = 0; j < sUtilities.Length; j++)
                            if (sUtilities[j].StartsWith("w")) countA = countA + 1;
                        for (var j = 0; j < countA; j++)
                            denominator = denominator + Convert.ToDouble(sUtilities[j].Split(new[] {'='})[1]);
                        for (var j = 0; j < countA; j++)
                            sUtilities[j] = sUtilities[j].Split(new[] {'='})[0] + "=" + string.Format("{0:0.000}",
                                Math.Round(Convert.ToDouble(sUtilities[j].Split(new[] {'='})[1])/denominator, 3));

                        // Rows are labelled max_ followed by the variable's own name, not a
                        // criterion number.
                        var sHtmlValues = new ListViewItem("max_" +
                                                           UtilityTransformationStructureArray[0].ActionFunctionSegmentName[
                                                               i]);
                        for (var j = 0; j < sUtilities.Length; j++)
                            sHtmlValues.SubItems.Add(string.Format("{0:0.000}",
                                Math.Round(Convert.ToDouble(sUtilities[j].Split(new[] {'='})[1]), 3)));

                        // One row is added per segment variable, in segment-name order.
                        ClassForms.ResultsForm.ListResults.Items.Add(sHtmlValues);


                        // After the loop this holds the objective of the run that maximised the
                        // last segment variable.
                        _Optimal_objective = sSolver.calculate_objective();


                        var K = 0;
                        var KP = 0;
                        var NWLevel = 0;
                        var isegment = 0;
                        var asFinalActionFunctionSegmentName = "";
                        uUtilities = new string[0];
                        uUtilitiesNormal = new string[0];
                        // Points are built from this run's normalised weights, with the same
                        // counters and override as in the criterion-based branches.
                        for (var p1 = 0; p1 < MainForm.VariablesClass.CriterionName.Length; p1++) // For each criterion
                        {
                            double utility = 0;
                            double normalizedUtility = 0;
                            double weight = 0;
                            for (isegment = 1;
                                isegment < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[p1];
                                isegment++)
                            {
                                weight = weight +
                                         Convert.ToDouble(sUtilities[NWLevel].Split(new[] {'='})[1]);
                                NWLevel++;
                            }

                            for (isegment = 0;
                                isegment < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[p1];
                                isegment++)
                            {
                                if (isegment > 0)
                                {
                                    utility += Convert.ToDouble(sUtilities[KP].Split(new[] {'='})[1]);
                                    normalizedUtility += Convert.ToDouble(sUtilities[KP].Split(new[] {'='})[1]);
                                }

                                Array.Resize(ref uUtilitiesNormal, uUtilitiesNormal.Length + 1);
                                asFinalActionFunctionSegmentName =
                                    ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[K];
                                uUtilitiesNormal[uUtilitiesNormal.Length - 1] = asFinalActionFunctionSegmentName +
                                                                                "=" +
                                                                                Math.Round(normalizedUtility, 10);

                                if (CheckPredefined.Checked)
                                    if (
                                        MainForm.VariablesClass.CriterionSegmentStructureArray[p1]
                                            .IsCriterionFunctionPredefined)
                                        utility = MainForm.VariablesClass.CriterionSegmentStructureArray[p1]
                                                      .CriterionSegmentValueSpecial[isegment]*weight;

                                Array.Resize(ref uUtilities, uUtilities.Length + 1);
                                asFinalActionFunctionSegmentName =
                                    ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[K];
                                uUtilities[uUtilities.Length - 1] = asFinalActionFunctionSegmentName + "=" +
                                                                    Math.Round(utility, 10);

                                K++;

                                if (isegment > 0) KP++;
                            }
                        }

                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Clear();
                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add("Solution", 110);
                        for (var j = 0; j < uUtilities.Length; j++)
                            ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add(
                                uUtilities[j].Split('=')[0]);

                        // The utility rows take the same max_ label as the results row, so rows in
                        // the three lists can be matched by label.
                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Add("max_" +
                                                                                       UtilityTransformationStructureArray[0].ActionFunctionSegmentName[i]);
                        for (var j = 0; j < uUtilities.Length; j++)
                            ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[
                                ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Count - 1].SubItems.Add(
                                string.Format("{0:0.000}",
                                    Math.Round(Convert.ToDouble(uUtilities[j].Split('=')[1]), 3)));

                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Clear();
                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add("Solution",
                            110);
                        for (var j = 0; j < uUtilitiesNormal.Length; j++)
                            ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add(
                                uUtilitiesNormal[j].Split('=')[0]);

                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Add("max_" +
                                                                                             UtilityTransformationStructureArray[0].ActionFunctionSegmentName[i]);
                        for (var j = 0; j < uUtilitiesNormal.Length; j++)
                            ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[
                                ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count - 1].
                                SubItems.Add(
                                    string.Format("{0:0.000}",
                                        Math.Round(Convert.ToDouble(uUtilitiesNormal[j].Split('=')[1]), 3)));
                    }

                    // The average divides by the number of segment variables, which is the number
                    // of runs.
                    for (var i = 0; i < sUtilities.Length; i++)
                        sUtilities[i] = sUtilities[i].Split('=')[0] + "=" +
                                        totalW[i]/UtilityTransformationStructureArray[0].ActionFunctionSegmentName.Length;

                        
                    // For example, 6 segment variables whose runs put 0.1, 0.2 and 0.3 into one
                    // column, with zero in the other runs, give 0.6 / 6 = 0.1 for that column.
                    var K0 = 0;
                    var KP0 = 0;
                    var NWLevel0 = 0;
                    var isegment0 = 0;
                    var asFinalActionFunctionSegmentName0 = "";
                    uUtilities = new string[0];
                    uUtilitiesNormal = new string[0];
                    for (var p1 = 0; p1 < MainForm.VariablesClass.CriterionName.Length; p1++) // For each criterion
                    {
                        double utility = 0;
                        double normalizedUtility = 0;
                        double weight = 0;
                        for (isegment0 = 1;
                            isegment0 < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[p1];
                            isegment0++)
                        {
                            weight = weight +
                                     Convert.ToDouble(sUtilities[NWLevel0].Split(new[] {'='})[1]);
                            NWLevel0++;
                        }

                        for (isegment0 = 0;
                            isegment0 < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[p1];
                            isegment0++)
                        {
                            if (isegment0 > 0)
                            {
                                utility += Convert.ToDouble(sUtilities[KP0].Split(new[] {'='})[1]);
                                normalizedUtility += Convert.ToDouble(sUtilities[KP0].Split(new[] {'='})[1]);
                            }

                            Array.Resize(ref uUtilitiesNormal, uUtilitiesNormal.Length + 1);
                            asFinalActionFunctionSegmentName0 =
                                ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[K0];
                            uUtilitiesNormal[uUtilitiesNormal.Length - 1] = asFinalActionFunctionSegmentName0 + "=" +
                                                                            Math.Round(normalizedUtility, 10);

                            if (CheckPredefined.Checked)
                                if (
                                    MainForm.VariablesClass.CriterionSegmentStructureArray[p1]
                                        .IsCriterionFunctionPredefined)
                                    utility = MainForm.VariablesClass.CriterionSegmentStructureArray[p1]
                                                  .CriterionSegmentValueSpecial[isegment0]*weight;

                            Array.Resize(ref uUtilities, uUtilities.Length + 1);
                            asFinalActionFunctionSegmentName0 =
                                ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[K0];
                            uUtilities[uUtilities.Length - 1] = asFinalActionFunctionSegmentName0 + "=" +
                                                                Math.Round(utility, 10);

                            K0++;

                            if (isegment0 > 0) KP0++;
                        }
                    }

                    ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Clear();
                    ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add("Solution", 110);
                    for (var i = 0; i < uUtilities.Length; i++)
                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add(
                            uUtilities[i].Split('=')[0]);

                    // The Average row goes below all max_ rows in the utility list, built from the
                    // averaged values.
                    ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Add("Average");
                    for (var i = 0; i < uUtilities.Length; i++)
                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[
                            ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Count - 1].SubItems.Add(
                            string.Format("{0:0.000}",
                                Math.Round(Convert.ToDouble(uUtilities[i].Split('=')[1]), 3)));


                    ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Clear();
                    ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add("Solution",
                        110);
                    for (var i = 0; i < uUtilitiesNormal.Length; i++)
                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add(
                            uUtilitiesNormal[i].Split('=')[0]);

                    ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Add("Average");
                    for (var i = 0; i < uUtilitiesNormal.Length; i++)
                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[
                            ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count - 1].SubItems.Add(
                            string.Format("{0:0.000}",
                                Math.Round(Convert.ToDouble(uUtilitiesNormal[i].Split('=')[1]), 3)));


                    // Result headers are rebuilt once, after all runs, in the shared LP column
                    // order.
                    ClassForms.ResultsForm.ListResults.Columns.Clear();
                    ClassForms.ResultsForm.ListResults.Columns.Add("Solution",
                        110);
                    for (var i = 0; i < UtilityTransformationStructureArray[0].ActionFunctionSegmentName.Length; i++)
                        ClassForms.ResultsForm.ListResults.Columns.Add(
                            UtilityTransformationStructureArray[0].ActionFunctionSegmentName[i], 60,
                            HorizontalAlignment.Center);
                    for (var i = 0; i < UtilityTransformationStructureArray.Length; i++)
                        if (UtilityTransformationStructureArray[i].ActionRank != "null")
                        {
                            ClassForms.ResultsForm.ListResults.Columns.Add("s" + (i + 1) + "p", 60,
                                HorizontalAlignment.Center);
                            ClassForms.ResultsForm.ListResults.Columns.Add("s" + (i + 1) + "n", 60,
                                HorizontalAlignment.Center);
                        }


                    // Placeholders read "0" here. Cells up to sUtilities.Length are overwritten
                    // below.
                    var lvi = new ListViewItem("Average");
                    for (var i = 0; i < sSolver.cols; i++)
                        lvi.SubItems.Add("0");

                    ClassForms.ResultsForm.ListResults.Items.Add(lvi);


                    // These are averages of raw basic values, so the weight cells of this row need
                    // not sum to 1.
                    for (var i = 0; i < sUtilities.Length; i++)
                        ClassForms.ResultsForm.ListResults.Items[ClassForms.ResultsForm.ListResults.Items.Count - 1]
                            .SubItems[i + 1].Text = string.Format("{0:0.000}",
                            Math.Round(Convert.ToDouble(sUtilities[i].Split('=')[1]), 3));
                }
                else if (MaxMinW)
                {
                    // The status labels name this mode before the two passes start.
                    MainForm.StatusPostOptAnalysis.Text = "POST OPTIMAL ANALYSIS: MAX-MIN W";
                    MainForm.StatusLabel.Text = "SYSTEM STATUS: POST SOLVING ...";
                    Application.DoEvents();

                    // As in MaxW, the table is widened once here and both passes reuse that width.
                    Array.Resize(ref SimplexTableRowsArray, SimplexTableRowsArray.Length + 1);
                    for (var i = 0; i < SimplexTableRowsArray.Length - 1; i++)
                    {
                        Array.Resize(ref SimplexTableRowsArray[i]._row, sSolver.cols + 1);
                        SimplexTableRowsArray[i]._row[SimplexTableRowsArray[i]._row.Length - 1] = 0.0;
                    }

                    // MaxMinW runs a maximising pass and then a minimising pass over every segment
                    // variable.
                    var temp_objectiveFunction = (double[]) _objective.Clone();
                    var temp_objReducedCost = (string[]) _objective_names.Clone();
                    // totalW is shared by the maximising and minimising passes and is averaged
                    // over both at the end.
                    var totalW = new double[_objective.Length + 1];
                    // The maximising pass gives each segment variable its own run, labelled max_
                    // followed by its name.
                    for (var i = 0; i < UtilityTransformationStructureArray[0].ActionFunctionSegmentName.Length; i++)
                    {
                        for (var j = 0; j < MATRIX.RowCount; j++)
                            for (var k = 0; k < MATRIX.ColumnCount; k++)
                                SimplexTableRowsArray[j]._row[k] = MATRIX[j, k];
                        for (var j = 0; j < right_hand_side.Length; j++)
                            SimplexTableRowsArray[j]._rhs = right_hand_side[j];
                        _objective = new double[0];
                        _objective_names = new string[0];

                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row = new double[0];
                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._rhs = temp_objective*(Kappavalue/100f);
                        for (var j = 0; j < UtilityTransformationStructureArray[0].ActionFunctionSegmentName.Length; j++)
                        {
                            Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 0.0;

                            Array.Resize(ref _objective_names, _objective_names.Length + 1);
                            _objective_names[_objective_names.Length - 1] =
                                UtilityTransformationStructureArray[0].ActionFunctionSegmentName[j];

                            Array.Resize(ref _objective, _objective.Length + 1);
                            _objective[_objective.Length - 1] = 0.0;
                        }

                        // This pass puts cost +1 on column i, and the second pass puts -1 on the
                        // same index.
                        _objective[i] = 1.0;
                        for (var j = 0; j < UtilityTransformationStructureArray.Length; j++)
                        {
                            if (UtilityTransformationStructureArray[j].ActionRank != "null")
                            {
                                Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                                    SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                    SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 1.0;

                                Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                                    SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                    SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 1.0;

                                Array.Resize(ref _objective_names, _objective_names.Length + 1);
                                _objective_names[_objective_names.Length - 1] = "s" + (j + 1) + "p";

                                Array.Resize(ref _objective, _objective.Length + 1);
                                _objective[_objective.Length - 1] = 0.0;

                                Array.Resize(ref _objective_names, _objective_names.Length + 1);
                                _objective_names[_objective_names.Length - 1] = "s" + (j + 1) + "n";

                                Array.Resize(ref _objective, _objective.Length + 1);
                                _objective[_objective.Length - 1] = 0.0;
                            }
                        }

                        const int index = 3;
                        var start = _objective.Length;
                        for (var j = 0; j < temp_objectiveFunction.Length - start; j++)
                            if (temp_objectiveFunction[start + j] != -BigM)
                            {
                                Array.Resize(ref _objective_names, _objective_names.Length + 1);
                                _objective_names[_objective_names.Length - 1] = temp_objReducedCost[start + j];

                                Array.Resize(ref _objective, _objective.Length + 1);
                                _objective[_objective.Length - 1] = temp_objectiveFunction[start + j];
                            }

                        Array.Resize(ref _objective_names, _objective_names.Length + 1);
                        _objective_names[_objective_names.Length - 1] = "ss" + index + "f";
                        Array.Resize(ref _objective, _objective.Length + 1);
                        _objective[_objective.Length - 1] = 0.0;


                        for (var j = SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length;
                            j < _objective.Length;
                            j++)
                        {
                            Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);

                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 0.0;
                        }

                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 1.0;

                        var basis = new int[0];
                        basis = BASIS_BU;
                        Array.Resize(ref basis, basis.Length + 1);
                        basis[basis.Length - 1] = SimplexTableRowsArray[0]._row.Length - 1;

                        sSolver = new ClassSimplexSolver(true);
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
                        sSolver.set_basis(basis);
                        sSolver.set_x_axis_header(sSolver.cols - sSolver.rows, sSolver.rows);

                        var varObjectiveFunction = _objective;
                        sSolver.set_objective_function(varObjectiveFunction);

                        var realRhs = new ArrayList();
                        for (var j = 0; j < SimplexTableRowsArray.Length; j++)
                        {
                            realRhs.Add(Convert.ToDouble(SimplexTableRowsArray[j]._rhs));
                            varObjectiveFunction = SimplexTableRowsArray[j]._row;
                            sSolver.set_matrix_row(realRhs.Count - 1, varObjectiveFunction);
                        }

                        for (var j = 0; j < realRhs.Count; j++)
                            if ((double) realRhs[j] < 1.0E-06)
                                realRhs[j] = 1.0E-06;

                        sSolver.set_right_hand_side((double[]) realRhs.ToArray(typeof (double)));
                        sSolver.set_iterations(0);
                        sSolver.set_objective(sSolver.calculate_objective());
                        sSolver.set_marginal_net_incomes(sSolver.MARGINAL_NET_INCOMES);
                        sSolver.BASIS_INIT = sSolver.BASIS;

                        Application.DoEvents();
                        sSolver.lp_solve();
                        sSolver.Save_Optimal_lp();
                        var varBASIS = (int[]) sSolver.BASIS.Clone();
                        var varRHS = (double[]) sSolver.RIGHT_HARD_SIDE.Clone();
                        sUtilities = new string[_objective.Length];
                        for (var j = 0; j < sUtilities.Length; j++)
                            sUtilities[j] = _objective_names[j] + "=0";

                        for (var j = 0; j < varBASIS.Length; j++)
                        {
                            totalW[varBASIS[j]] = totalW[varBASIS[j]] + varRHS[j];
                            sUtilities[varBASIS[j]] = _objective_names[varBASIS[j]] + "=" + varRHS[j];
                        }

                        var countA = 0;
                        double denominator = 0;

                        for (var j = 0; j < sUtilities.Length; j++)
                            if (sUtilities[j].StartsWith("w")) countA = countA + 1;
                        for (var j = 0; j < countA; j++)
                            denominator = denominator + Convert.ToDouble(sUtilities[j].Split(new[] {'='})[1]);
                        for (var j = 0; j < countA; j++)
                            sUtilities[j] = sUtilities[j].Split(new[] {'='})[0] + "=" +
                                            string.Format("{0:0.000}",
                                                Math.Round(Convert.ToDouble(sUtilities[j].Split(new[] {'='})[1])/
                                                           denominator, 3));

                        // Rows of this pass are labelled max_, and the minimising rows appear
                        // after all of them.
                        var sHtmlValues = new ListViewItem("max_" +
                                                           UtilityTransformationStructureArray[0].ActionFunctionSegmentName[
                                                               i]);
                        for (var j = 0; j < sUtilities.Length; j++)
                            sHtmlValues.SubItems.Add(string.Format("{0:0.000}",
                                Math.Round(Convert.ToDouble(sUtilities[j].Split(new[] {'='})[1]), 3)));

                        ClassForms.ResultsForm.ListResults.Items.Add(sHtmlValues);


                        // The value is overwritten in every run of both passes, so after the
                        // branch it reflects the last minimising run.
                        _Optimal_objective = sSolver.calculate_objective();

                        var K = 0;
                        var KP = 0;
                        var NWLevel = 0;
                        var isegment = 0;
                        var asFinalActionFunctionSegmentName = "";
                        uUtilities = new string[0];
                        uUtilitiesNormal = new string[0];
                        for (var p1 = 0; p1 < MainForm.VariablesClass.CriterionName.Length; p1++) // For each criterion
                        {
                            double utility = 0;
                            double normalizedUtility = 0;
                            double weight = 0;
                            for (isegment = 1;
                                isegment < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[p1];
                                isegment++)
                            {
                                weight = weight +
                                         Convert.ToDouble(sUtilities[NWLevel].Split(new[] {'='})[1]);
                                NWLevel++;
                            }

                            for (isegment = 0;
                                isegment < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[p1];
                                isegment++)
                            {
                                if (isegment > 0)
                                {
                                    utility += Convert.ToDouble(sUtilities[KP].Split(new[] {'='})[1]);
                                    normalizedUtility += Convert.ToDouble(sUtilities[KP].Split(new[] {'='})[1]);
                                }

                                Array.Resize(ref uUtilitiesNormal, uUtilitiesNormal.Length + 1);
                                asFinalActionFunctionSegmentName =
                                    ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[K];
                                uUtilitiesNormal[uUtilitiesNormal.Length - 1] = asFinalActionFunctionSegmentName +
                                                                                "=" +
                                                                                Math.Round(normalizedUtility, 10);

                                if (CheckPredefined.Checked)
                                    if (
                                        MainForm.VariablesClass.CriterionSegmentStructureArray[p1]
                                            .IsCriterionFunctionPredefined)
                                        utility = MainForm.VariablesClass.CriterionSegmentStructureArray[p1]
                                                      .CriterionSegmentValueSpecial[isegment]*weight;

                                Array.Resize(ref uUtilities, uUtilities.Length + 1);
                                asFinalActionFunctionSegmentName =
                                    ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[K];
                                uUtilities[uUtilities.Length - 1] = asFinalActionFunctionSegmentName + "=" +
                                                                    Math.Round(utility, 10);


                                K++;

                                if (isegment > 0) KP++;
                            }
                        }

                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Clear();
                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add("Solution", 110);
                        for (var j = 0; j < uUtilities.Length; j++)
                            ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add(
                                uUtilities[j].Split('=')[0]);

                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Add("max_" +
                                                                                       UtilityTransformationStructureArray[0].ActionFunctionSegmentName[i]);
                        for (var j = 0; j < uUtilities.Length; j++)
                            ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[
                                ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Count - 1].SubItems.Add(
                                string.Format("{0:0.000}",
                                    Math.Round(Convert.ToDouble(uUtilities[j].Split('=')[1]), 3)));

                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Clear();
                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add("Solution",
                            110);
                        for (var j = 0; j < uUtilitiesNormal.Length; j++)
                            ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add(
                                uUtilitiesNormal[j].Split('=')[0]);

                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Add("max_" +
                                                                                             UtilityTransformationStructureArray[0].ActionFunctionSegmentName[i]);
                        for (var j = 0; j < uUtilitiesNormal.Length; j++)
                            ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[
                                ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count - 1].
                                SubItems.Add(
                                    string.Format("{0:0.000}",
                                        Math.Round(Convert.ToDouble(uUtilitiesNormal[j].Split('=')[1]), 3)));
                    }

                    // This is the minimising pass. Variable i gets cost -1 and the rows are
                    // labelled min_.
                    for (var i = 0; i < UtilityTransformationStructureArray[0].ActionFunctionSegmentName.Length; i++)
                    {
                        // As in the first pass, the first rows return to the snapshot and the
                        // added row is rebuilt, so no maximising result carries into these runs.
                        for (var j = 0; j < MATRIX.RowCount; j++)
                            for (var k = 0; k < MATRIX.ColumnCount; k++)
                                SimplexTableRowsArray[j]._row[k] = MATRIX[j, k];
                        for (var j = 0; j < right_hand_side.Length; j++)
                            SimplexTableRowsArray[j]._rhs = right_hand_side[j];
                        _objective = new double[0];
                        _objective_names = new string[0];

                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row = new double[0];
                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._rhs = temp_objective*(Kappavalue/100f);
                        for (var j = 0; j < UtilityTransformationStructureArray[0].ActionFunctionSegmentName.Length; j++)
                        {
                            Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 0.0;

                            Array.Resize(ref _objective_names, _objective_names.Length + 1);
                            _objective_names[_objective_names.Length - 1] =
                                UtilityTransformationStructureArray[0].ActionFunctionSegmentName[j];

                            Array.Resize(ref _objective, _objective.Length + 1);
                            _objective[_objective.Length - 1] = 0.0;
                        }

                        // For example, i = 0 gives -1 on the first segment column and 0 on the
                        // other segment columns.
                        _objective[i] = -1.0;
                        for (var j = 0; j < UtilityTransformationStructureArray.Length; j++)
                        {
                            if (UtilityTransformationStructureArray[j].ActionRank != "null")
                            {
                                Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                                    SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                    SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 1.0;

                                Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                                    SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                    SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 1.0;

                                Array.Resize(ref _objective_names, _objective_names.Length + 1);
                                _objective_names[_objective_names.Length - 1] = "s" + (j + 1) + "p";

                                Array.Resize(ref _objective, _objective.Length + 1);
                                _objective[_objective.Length - 1] = 0.0;

                                Array.Resize(ref _objective_names, _objective_names.Length + 1);
                                _objective_names[_objective_names.Length - 1] = "s" + (j + 1) + "n";

                                Array.Resize(ref _objective, _objective.Length + 1);
                                _objective[_objective.Length - 1] = 0.0;
                            }
                        }

                        const int index = 3;
                        var start = _objective.Length;
                        for (var j = 0; j < temp_objectiveFunction.Length - start; j++)
                            if (temp_objectiveFunction[start + j] != -BigM)
                            {
                                Array.Resize(ref _objective_names, _objective_names.Length + 1);
                                _objective_names[_objective_names.Length - 1] = temp_objReducedCost[start + j];

                                Array.Resize(ref _objective, _objective.Length + 1);
                                _objective[_objective.Length - 1] = temp_objectiveFunction[start + j];
                            }

                        Array.Resize(ref _objective_names, _objective_names.Length + 1);
                        _objective_names[_objective_names.Length - 1] = "ss" + index + "f";
                        Array.Resize(ref _objective, _objective.Length + 1);
                        _objective[_objective.Length - 1] = 0.0;


                        for (var j = SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length;
                            j < _objective.Length;
                            j++)
                        {
                            Array.Resize(ref SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row,
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length + 1);

                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                                SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 0.0;
                        }

                        SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row[
                            SimplexTableRowsArray[SimplexTableRowsArray.Length - 1]._row.Length - 1] = 1.0;

                        var basis = new int[0];
                        basis = BASIS_BU;
                        Array.Resize(ref basis, basis.Length + 1);
                        basis[basis.Length - 1] = SimplexTableRowsArray[0]._row.Length - 1;

                        sSolver = new ClassSimplexSolver(true);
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
                        sSolver.set_basis(basis);
                        sSolver.set_x_axis_header(sSolver.cols - sSolver.rows, sSolver.rows);

                        var varObjectiveFunction = _objective;
                        sSolver.set_objective_function(varObjectiveFunction);

                        var realRhs = new ArrayList();
                        for (var j = 0; j < SimplexTableRowsArray.Length; j++)
                        {
                            realRhs.Add(Convert.ToDouble(SimplexTableRowsArray[j]._rhs));
                            varObjectiveFunction = SimplexTableRowsArray[j]._row;
                            sSolver.set_matrix_row(realRhs.Count - 1, varObjectiveFunction);
                        }

                        for (var j = 0; j < realRhs.Count; j++)
                            if ((double) realRhs[j] < 1.0E-06)
                                realRhs[j] = 1.0E-06;

                        sSolver.set_right_hand_side((double[]) realRhs.ToArray(typeof (double)));
                        sSolver.set_iterations(0);
                        sSolver.set_objective(sSolver.calculate_objective());
                        sSolver.set_marginal_net_incomes(sSolver.MARGINAL_NET_INCOMES);
                        sSolver.BASIS_INIT = sSolver.BASIS;

                        Application.DoEvents();
                        sSolver.lp_solve();
                        sSolver.Save_Optimal_lp();
                        var varBASIS = (int[]) sSolver.BASIS.Clone();
                        var varRHS = (double[]) sSolver.RIGHT_HARD_SIDE.Clone();
                        sUtilities = new string[_objective.Length];
                        for (var j = 0; j < sUtilities.Length; j++)
                            sUtilities[j] = _objective_names[j] + "=0";

                        for (var j = 0; j < varBASIS.Length; j++)
                        {
                            // Minimising results are added into the same totalW slots as the
                            // maximising ones, so each slot ends with the sum of both runs for
                            // that variable.
                            totalW[varBASIS[j]] = totalW[varBASIS[j]] + varRHS[j];
                            sUtilities[varBASIS[j]] = _objective_names[varBASIS[j]] + "=" + varRHS[j];
                        }

                        var countA = 0;
                        double denominator = 0;

                        for (var j = 0; j < sUtilities.Length; j++)
                            if (sUtilities[j].StartsWith("w")) countA = countA + 1;
                        for (var j = 0; j < countA; j++)
                            denominator = denominator + Convert.ToDouble(sUtilities[j].Split(new[] {'='})[1]);
                        for (var j = 0; j < countA; j++)
                            sUtilities[j] = sUtilities[j].Split(new[] {'='})[0] + "=" +
                                            string.Format("{0:0.000}",
                                                Math.Round(Convert.ToDouble(sUtilities[j].Split(new[] {'='})[1])/
                                                           denominator, 3));

                        // min_ rows follow all max_ rows, so each segment name appears once in
                        // each block, in the same order.
                        var sHtmlValues = new ListViewItem("min_" +
                                                           UtilityTransformationStructureArray[0].ActionFunctionSegmentName[
                                                               i]);
                        for (var j = 0; j < sUtilities.Length; j++)
                            sHtmlValues.SubItems.Add(string.Format("{0:0.000}",
                                Math.Round(Convert.ToDouble(sUtilities[j].Split(new[] {'='})[1]), 3)));

                        ClassForms.ResultsForm.ListResults.Items.Add(sHtmlValues);


                        // After the branch this holds the objective of the last minimising run.
                        _Optimal_objective = sSolver.calculate_objective();


                        var K = 0;
                        var KP = 0;
                        var NWLevel = 0;
                        var isegment = 0;
                        var asFinalActionFunctionSegmentName = "";
                        uUtilities = new string[0];
                        uUtilitiesNormal = new string[0];
                        for (var p1 = 0; p1 < MainForm.VariablesClass.CriterionName.Length; p1++) // For each criterion
                        {
                            double utility = 0;
                            double normalizedUtility = 0;
                            double weight = 0;
                            for (isegment = 1;
                                isegment < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[p1];
                                isegment++)
                            {
                                weight = weight +
                                         Convert.ToDouble(sUtilities[NWLevel].Split(new[] {'='})[1]);
                                NWLevel++;
                            }

                            for (isegment = 0;
                                isegment < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[p1];
                                isegment++)
                            {
                                if (isegment > 0)
                                {
                                    utility += Convert.ToDouble(sUtilities[KP].Split(new[] {'='})[1]);
                                    normalizedUtility += Convert.ToDouble(sUtilities[KP].Split(new[] {'='})[1]);
                                }

                                Array.Resize(ref uUtilitiesNormal, uUtilitiesNormal.Length + 1);
                                asFinalActionFunctionSegmentName =
                                    ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[K];
                                uUtilitiesNormal[uUtilitiesNormal.Length - 1] = asFinalActionFunctionSegmentName +
                                                                                "=" +
                                                                                Math.Round(normalizedUtility, 10);

                                if (CheckPredefined.Checked)
                                    if (
                                        MainForm.VariablesClass.CriterionSegmentStructureArray[p1]
                                            .IsCriterionFunctionPredefined)
                                        utility = MainForm.VariablesClass.CriterionSegmentStructureArray[p1]
                                                      .CriterionSegmentValueSpecial[isegment]*weight;

                                Array.Resize(ref uUtilities, uUtilities.Length + 1);
                                asFinalActionFunctionSegmentName =
                                    ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[K];
                                uUtilities[uUtilities.Length - 1] = asFinalActionFunctionSegmentName + "=" +
                                                                    Math.Round(utility, 10);

                                K++;

                                if (isegment > 0) KP++;
                            }
                        }

                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Clear();
                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add("Solution", 110);
                        for (var j = 0; j < uUtilities.Length; j++)
                            ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add(
                                uUtilities[j].Split('=')[0]);

                        // Utility rows use the same min_ label as the results row for this run.
                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Add("min_" +
                                                                                       UtilityTransformationStructureArray[0].ActionFunctionSegmentName[i]);
                        for (var j = 0; j < uUtilities.Length; j++)
                            ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[
                                ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Count - 1].SubItems.Add(
                                string.Format("{0:0.000}",
                                    Math.Round(Convert.ToDouble(uUtilities[j].Split('=')[1]), 3)));

                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Clear();
                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add("Solution",
                            110);
                        for (var j = 0; j < uUtilitiesNormal.Length; j++)
                            ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add(
                                uUtilitiesNormal[j].Split('=')[0]);

                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Add("min_" +
                                                                                             UtilityTransformationStructureArray[0].ActionFunctionSegmentName[i]);
                        for (var j = 0; j < uUtilitiesNormal.Length; j++)
                            ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[
                                ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count - 1].
                                SubItems.Add(
                                    string.Format("{0:0.000}",
                                        Math.Round(Convert.ToDouble(uUtilitiesNormal[j].Split('=')[1]), 3)));
                    }

                    // Both passes were summed into totalW, so it is divided by twice the number of
                    // segment variables.
                    for (var i = 0; i < sUtilities.Length; i++)
                        sUtilities[i] = sUtilities[i].Split('=')[0] + "=" +
                                        totalW[i]/
                                        (UtilityTransformationStructureArray[0].ActionFunctionSegmentName.Length*2);

                    // For example, 5 segment variables give 10 runs, so a column total of 2.0
                    // averages to 0.2.
                    var K0 = 0;
                    var KP0 = 0;
                    var NWLevel0 = 0;
                    var isegment0 = 0;
                    var asFinalActionFunctionSegmentName0 = "";
                    uUtilities = new string[0];
                    uUtilitiesNormal = new string[0];
                    for (var p1 = 0; p1 < MainForm.VariablesClass.CriterionName.Length; p1++) // For each criterion
                    {
                        double utility = 0;
                        double normalizedUtility = 0;
                        double weight = 0;
                        for (isegment0 = 1;
                            isegment0 < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[p1];
                            isegment0++)
                        {
                            weight = weight +
                                     Convert.ToDouble(sUtilities[NWLevel0].Split(new[] {'='})[1]);
                            NWLevel0++;
                        }

                        for (isegment0 = 0;
                            isegment0 < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[p1];
                            isegment0++)
                        {
                            if (isegment0 > 0)
                            {
                                utility += Convert.ToDouble(sUtilities[KP0].Split(new[] {'='})[1]);
                                normalizedUtility += Convert.ToDouble(sUtilities[KP0].Split(new[] {'='})[1]);
                            }

                            Array.Resize(ref uUtilitiesNormal, uUtilitiesNormal.Length + 1);
                            asFinalActionFunctionSegmentName0 =
                                ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[K0];
                            uUtilitiesNormal[uUtilitiesNormal.Length - 1] = asFinalActionFunctionSegmentName0 + "=" +
                                                                            Math.Round(normalizedUtility, 10);

                            if (CheckPredefined.Checked)
                                if (
                                    MainForm.VariablesClass.CriterionSegmentStructureArray[p1]
                                        .IsCriterionFunctionPredefined)
                                    utility = MainForm.VariablesClass.CriterionSegmentStructureArray[p1]
                                                  .CriterionSegmentValueSpecial[isegment0]*weight;

                            Array.Resize(ref uUtilities, uUtilities.Length + 1);
                            asFinalActionFunctionSegmentName0 =
                                ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[K0];
                            uUtilities[uUtilities.Length - 1] = asFinalActionFunctionSegmentName0 + "=" +
                                                                Math.Round(utility, 10);

                            K0++;

                            if (isegment0 > 0) KP0++;
                        }
                    }

                    ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Clear();
                    ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add("Solution", 110);
                    for (var i = 0; i < uUtilities.Length; i++)
                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Add(
                            uUtilities[i].Split('=')[0]);

                    // The Average row is appended below both blocks of per-run utility rows.
                    ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Add("Average");
                    for (var i = 0; i < uUtilities.Length; i++)
                        ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[
                            ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items.Count - 1].SubItems.Add(
                            string.Format("{0:0.000}",
                                Math.Round(Convert.ToDouble(uUtilities[i].Split('=')[1]), 3)));


                    ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Clear();
                    ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add("Solution",
                        110);
                    for (var i = 0; i < uUtilitiesNormal.Length; i++)
                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Add(
                            uUtilitiesNormal[i].Split('=')[0]);

                    ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Add("Average");
                    for (var i = 0; i < uUtilitiesNormal.Length; i++)
                        ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[
                            ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count - 1].SubItems.Add(
                            string.Format("{0:0.000}",
                                Math.Round(Convert.ToDouble(uUtilitiesNormal[i].Split('=')[1]), 3)));


                    // Result headers are rebuilt after both passes, in the shared LP column order.
                    ClassForms.ResultsForm.ListResults.Columns.Clear();
                    ClassForms.ResultsForm.ListResults.Columns.Add("Solution",
                        110);
                    for (var i = 0; i < UtilityTransformationStructureArray[0].ActionFunctionSegmentName.Length; i++)
                        ClassForms.ResultsForm.ListResults.Columns.Add(
                            UtilityTransformationStructureArray[0].ActionFunctionSegmentName[i], 60,
                            HorizontalAlignment.Center);
                    for (var i = 0; i < UtilityTransformationStructureArray.Length; i++)
                        if (UtilityTransformationStructureArray[i].ActionRank != "null")
                        {
                            ClassForms.ResultsForm.ListResults.Columns.Add("s" + (i + 1) + "p", 60,
                                HorizontalAlignment.Center);
                            ClassForms.ResultsForm.ListResults.Columns.Add("s" + (i + 1) + "n", 60,
                                HorizontalAlignment.Center);
                        }


                    // Placeholders read "0.000" here. Cells up to sUtilities.Length are
                    // overwritten just below.
                    var lvi = new ListViewItem("Average");
                    for (var i = 0; i < sSolver.cols; i++)
                        lvi.SubItems.Add("0.000");

                    ClassForms.ResultsForm.ListResults.Items.Add(lvi);


                    // These are averages of raw basic values over both passes, so the weight cells
                    // of this row need not sum to 1.
                    for (var i = 0; i < sUtilities.Length; i++)
                        ClassForms.ResultsForm.ListResults.Items[ClassForms.ResultsForm.ListResults.Items.Count - 1]
                            .SubItems[i + 1].Text = string.Format("{0:0.000}",
                            Math.Round(Convert.ToDouble(sUtilities[i].Split('=')[1]), 3));
                }

                // Column 0 is "Solution", and every later column is centred.
                for (var j = 1; j < ClassForms.ResultsForm.ListResults.Columns.Count; j++)
                    ClassForms.ResultsForm.ListResults.Columns[j].TextAlign = HorizontalAlignment.Center;

                // Only the results list and ListUtilities are centred here. ListUtilitiesNormal
                // keeps the alignment its columns were created with.
                for (var j = 1; j < ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns.Count; j++)
                    ClassForms.MarginalUtilityFunctionForm.ListUtilities.Columns[j].TextAlign =
                        HorizontalAlignment.Center;
            }
        }
        #endregion
    }
}
