/*
 * Solves linear programs with a dense tableau simplex that uses Big-M artificial columns, then
 * moves from the optimum to neighbouring bases and records each basis and its values. The tableau
 * lives in shared fields: MATRIX, RIGHT_HARD_SIDE, BASIS (the label basic in each row),
 * xAXIS_HEADER, OBJECTIVE_FUNCTION and MARGINAL_NET_INCOMES; every pivot, builder and check reads
 * or rewrites them in place. A caller builds the model with make_lp and the set_ methods, runs
 * lp_solve, and keeps the result with Save_Optimal_lp. solve_manas_nedoma restores that state,
 * appends one extra row and column, and loops: generate adjacent bases into the GAMMA and W
 * queues, then pivot to one of them through a replaced objective. Counters go to the static
 * ClassVariables, and Application.DoEvents runs between steps so the window keeps processing
 * messages.
 */
using MathNet.Numerics.LinearAlgebra;
using System;
using System.Collections;
using System.Linq;
using System.Threading;
using System.Windows.Forms;


namespace StochasticUta
{
    /// <summary>
    /// In the set-up paths shown, xAXIS_HEADER[j] equals j, so a label stored in BASIS doubles as a
    /// column index into MATRIX, OBJECTIVE_FUNCTION and MARGINAL_NET_INCOMES. The methods below use
    /// label and index interchangeably, and any change that breaks that identity affects pricing,
    /// pivoting and Big-M removal together.
    /// </summary>
    public class ClassSimplexSolver
    {
        public enum constraint_type { LE = 1, GE = 2, EQ = 3 };
        int[] VARIABLES;
        int[] SLACK_VARIABLES;
        /// <summary>
        /// One entry per row: the label of the variable basic in that row, so its length follows
        /// rows. exec_change_basis and remove_if_big_m rewrite it in place.
        /// </summary>
        public int[] BASIS;
        public System.Collections.ArrayList BASIS_ARRAY;
        /// <summary>
        /// Per-row objective coefficients of a basis. exec_iteration and step_3 fill it from a
        /// target objective, and exec_marginal_net_incomes_rev uses it instead of costs looked up
        /// through BASIS.
        /// </summary>
        public double[] BASIS_CONSTRAINTS;
        public System.Collections.ArrayList BASIS_CONSTRAINTS_ARRAY;
        /// <summary>
        /// Its length is the column count that the pricing and pivot loops iterate over.
        /// </summary>
        int[] xAXIS_HEADER;
        public Matrix MATRIX;
        public System.Collections.ArrayList MATRIX_ARRAY;
        /// <summary>
        /// Value of the basic variable of each row; a pivot updates it from the column of MATRIX as
        /// it stood before that pivot.
        /// </summary>
        public double[] RIGHT_HARD_SIDE;
        public System.Collections.ArrayList RIGHT_HAND_SIDE_ARRAY;
        public double[] OBJECTIVE_FUNCTION;
        /// <summary>
        /// Reduced cost of each column: its objective coefficient minus the basic costs dotted with
        /// the column. A positive entry on a nonbasic column keeps lp_solve pivoting.
        /// </summary>
        public double[] MARGINAL_NET_INCOMES;

        double OBJECTIVE_value;
        double[] VARIABLES_VALUES;

        /// <summary>
        /// Logs appended by calc_r_array: basis order as visited, the right-hand side at that
        /// moment, and the basis again; lp_solve_manas_nedoma creates them fresh.
        /// </summary>
        public ArrayList MANAS_NEDOMA_SORT;
        public ArrayList MANAS_NEDOMA_VALUES;
        public ArrayList BASIS_ARRAY_TOT;

        int ITERATIONS;
        int ITERATIONS_MAN;
        int ITERATIONS_REA;
        int ITERATIONS_REV;
        int ITERATIONS_TOT;
        int ITERATIONS_SUB;
        public int STEP;

        /// <summary>
        /// Mirrored into ClassVariables.Solutions by set_Total_Solutions.
        /// </summary>
        public int Total_Solutions;

        public double Total_RAM;

        public int _variables;
        public int _bounds;

        /// <summary>
        /// Live tableau size. make_lp does not write these fields because its parameters share
        /// their names, so callers must set them; add_column, add_row and remove_if_big_m keep them
        /// in step with the arrays.
        /// </summary>
        public int rows;
        public int cols;

        /// <summary>
        /// When this is null, get_thread_priority only stores the mapped value in prio.
        /// </summary>
        Thread Current_thread = null;
        ThreadPriority prio = ThreadPriority.Normal;

        public bool solving;

        public double[] REV_MARGINAL_NET_INCOMES;
        public double REV_MARGINAL_NET_INCOMES_VAL;
        public double[] KAPPA_VALUES;
        public double CONSESSION_MAN;
        /// <summary>
        /// Candidate bases produced by the latest calc_g_array; each is the current basis with one
        /// row's label swapped.
        /// </summary>
        public ArrayList GAMMA_ARRAY;
        public ArrayList THETA_ARRAY;
        /// <summary>
        /// Entering column and leaving row of each candidate, in the same order as the candidates
        /// appended to W_ARRAY. exec_sub_step and step_2 read index 0 of all three lists and remove
        /// it together, so they must stay aligned.
        /// </summary>
        public ArrayList GAMMA_IN_ARRAY;
        public ArrayList GAMMA_OU_ARRAY;
        /// <summary>
        /// Queue of bases still to visit; W_ARRAY_TOT keeps every basis ever queued so that
        /// calc_g_array does not queue it twice.
        /// </summary>
        public ArrayList W_ARRAY;
        public ArrayList W_ARRAY_TOT;
        public ArrayList R_ARRAY;
        /// <summary>
        /// Each entry is {position within the sweep, value of extraVariable} for a visited basis
        /// that contains extraVariable; the basis sits at the same index of N_ARRAY_BASIS. Bases
        /// without it go to K_ARRAY.
        /// </summary>
        public ArrayList N_ARRAY;
        public ArrayList N_ARRAY_BASIS;
        public ArrayList K_ARRAY;
        public ArrayList RESULTS_ARRAY_VALUES;
        public ArrayList RESULTS_ARRAY_NAMES;

        /// <summary>
        /// Leaving row and entering column of the previous pivot. As fields they carry into the
        /// next lp_solve call, so that call's first pivot can already count as a repeat.
        /// </summary>
        int prev_basis_var_down = -1;
        int prev_matrix_var_up = -1;

        /// <summary>
        /// Artificial columns get the cost -BigM. calculate_objective and remove_if_big_m recognise
        /// them only by exact equality with -BigM.
        /// </summary>
        public double BigM;
        public int theadPriority = 2;

        private int[] VARIABLES_BU;
        private int[] SLACK_VARIABLES_BU;
        public int[] BASIS_INIT;
        /// <summary>
        /// Copies of the tableau made by Save_Optimal_lp and restored by reset(false).
        /// </summary>
        public int[] BASIS_BU;
        private double[] BASIS_CONSTRAINTS_BU;
        private int[] xAXIS_HEADER_BU;
        private Matrix MATRIX_BU;
        private double[] RIGHT_HARD_SIDE_BU;
        private double[] OBJECTIVE_FUNCTION_BU;
        private double[] MARGINAL_NET_INCOMES_BU;

        private double OBJECTIVE_value_BU;
        private double[] VARIABLES_VALUES_BU;

        private int ITERATIONS_BU;

        private int _variables_BU;
        private int _bounds_BU;

        public int rows_BU;
        public int cols_BU;

        private double BigM_BU;

        /// <summary>
        /// Label of the last column, set by lp_solve_manas_nedoma. It is -1 before then, so no
        /// basis matches it.
        /// </summary>
        int extraVariable = -1;
        
        /// <summary>
        /// Writes the flag into the static ClassVariables.SolvingOptimal, which lp_solve reads to
        /// count every iteration as a solution and clears when it returns. Every new instance
        /// overwrites the flag.
        /// </summary>
        public ClassSimplexSolver(bool Optimal)
        {
            ClassVariables.SolvingOptimal = Optimal;
        }

        public void initialize_Optimal(object bs, double globalThres, double criteriaThres, int thPrio)
        {
        }

        /// <summary>
        /// Appends a Big-M artificial column and a row built from the negated reduced costs, with a
        /// right-hand side equal to the objective scaled by the threshold. For example, objective
        /// 100 and threshold 0.95 give 95. The reduced costs are read before add_column grows the
        /// arrays, and add_row makes the new column basic in the new row.
        /// </summary>
        public void initialize_post_solve(double nearOptimalSolutionThresholdTmp)
        {
            // One slot longer than the old column count. After add_column, add_row copies only its
            // first cols - 1 entries and writes the 1 under the new column itself.
            double[] newOBJECTIVE_FUNCTION = new double[cols + 1];
            for (int i = 0; i < cols; i++)
                newOBJECTIVE_FUNCTION[i] = -this.MARGINAL_NET_INCOMES[i];
            double OBJECTIVE_value_NEW = (OBJECTIVE_value * nearOptimalSolutionThresholdTmp);
            add_column();
            add_row(newOBJECTIVE_FUNCTION, Math.Abs(OBJECTIVE_value_NEW));
        }

        public void initialize_post_solve_without_basis()
        {
        }

        /// <summary>
        /// Allocates zeroed arrays. VARIABLES gets cols - rows entries, which is the structural
        /// count when each row carries one slack column.
        /// </summary>
        public void make_lp(int rows, int cols)
        {
            this.VARIABLES = this.make_variables(cols - rows);
            this.BASIS_CONSTRAINTS = this.make_basis_constraints(rows);
            this.BASIS = this.make_basis(rows);
            this.xAXIS_HEADER = this.make_x_axis_header(cols);
            this.MATRIX = this.make_matrix(rows, cols);
            this.RIGHT_HARD_SIDE = this.make_right_hand_side(rows);
            this.OBJECTIVE_FUNCTION = this.make_objective_function(cols);
            this.MARGINAL_NET_INCOMES = this.make_marginal_net_incomes(cols);
        }

        int[] make_variables(int rows)
        {
            return new int[rows];
        }
        double[] make_variables_constraints(int rows)
        {
            return new double[rows];
        }

        double[] make_basis_constraints(int rows)
        {
            return new double[rows];
        }
        int[] make_basis(int rows)
        {
            return new int[rows];
        }
        int[] make_x_axis_header(int cols)
        {
            return new int[cols];
        }
        Matrix make_matrix(int rows, int cols)
        {
            return new Matrix(rows, cols);
        }
        double[] make_right_hand_side(int rows)
        {
            return new double[rows];
        }
        double[] make_objective_function(int cols)
        {
            return new double[cols];
        }
        double[] make_marginal_net_incomes(int cols)
        {
            return new double[cols];
        }
        double[] make_variables_VALUES(int _length)
        {
            return new double[_length];
        }

        /// <summary>
        /// Stores the arrays themselves, not copies, so later in-place writes to them also show in
        /// the results lists.
        /// </summary>
        public void set_arrays(int[] results_names, double[] results_VALUES)
        {
            RESULTS_ARRAY_NAMES.Add(results_names);
            RESULTS_ARRAY_VALUES.Add(results_VALUES);
        }

        /// <summary>
        /// Also publishes the count to ClassVariables.Solutions and samples
        /// ClassVariables.CurrentRAM into Total_RAM on each call.
        /// </summary>
        public void set_Total_Solutions(int _sols)
        {
            Total_Solutions = _sols;
            ClassVariables.Solutions = _sols;
            Total_RAM = ClassVariables.CurrentRAM;
        }

        public void set_Total_iterations(int _iters)
        {
            ITERATIONS_TOT = _iters;
        }
        public void set_sub_iterations(int _iters)
        {
            ITERATIONS_SUB = _iters;
        }
        public void set_iterations(int _iter)
        {
            ITERATIONS = _iter;
        }
        /// <summary>
        /// Each of these three setters also bumps the global ClassVariables.Solutions by one per
        /// call, whatever value is passed.
        /// </summary>
        public void set_iterations_rev(int _iter)
        {
            ITERATIONS_REV = _iter; ClassVariables.Solutions++;
        }

        public void set_iterations_man(int _iter)
        {
            ITERATIONS_MAN = _iter; ClassVariables.Solutions++;
        }

        public void set_iterations_rea(int _iter)
        {
            ITERATIONS_REA = _iter; ClassVariables.Solutions++;
        }

        public void set_objective(double _obj)
        {
            OBJECTIVE_value = _obj;
        }
        public void set_marginal_net_incomes_Item(int rowIdx, double _value)
        {
            MARGINAL_NET_INCOMES[rowIdx] = _value;
        }
        public void set_marginal_net_incomes(double[] _VALUES)
        {
            for (int i = 0; i < _VALUES.Length; i++)
                MARGINAL_NET_INCOMES[i] = _VALUES[i];
        }
        public void set_objective_function_Item(int rowIdx, double _value)
        {
            OBJECTIVE_FUNCTION[rowIdx] = _value;
        }
        public void set_objective_function(double[] _VALUES)
        {
            for (int i = 0; i < _VALUES.Length; i++)
                OBJECTIVE_FUNCTION[i] = _VALUES[i];
        }
        public void set_right_hand_side_Item(int rowIdx, double _value)
        {
            RIGHT_HARD_SIDE[rowIdx] = _value;
        }
        public void set_right_hand_side(double[] _VALUES)
        {
            for (int i = 0; i < _VALUES.Length; i++)
                RIGHT_HARD_SIDE[i] = _VALUES[i];
        }
        void set_matrix_Item(int rowIdx, int colIdx, double _value)
        {
            MATRIX[rowIdx, colIdx] = _value;
        }

        /// <summary>
        /// _row may be shorter than the column count; entries past its length keep their old value.
        /// </summary>
        public void set_matrix_row(int rowIdx, double[] _row)
        {
            for (int i = 0; i < _row.Length; i++)
                MATRIX[rowIdx, i] = _row[i];
        }

        /// <summary>
        /// Writes header[i] = i for every i below _vars + _bounds; both loops assign the same way.
        /// The header must be at least that long.
        /// </summary>
        public void set_x_axis_header(int _vars, int _bounds) 
        {
            for (int i = 0; i < _vars; i++)
                xAXIS_HEADER[i] = i;
            for (int i = _vars; i < (_bounds + _vars); i++)
                xAXIS_HEADER[i] = i;
        }

        void set_x_axis_header_Item(int rowIdx, int _value)
        {
            xAXIS_HEADER[rowIdx] = _value;
        }

        void set_basis_Item(int rowIdx, int _value)
        {
            BASIS[rowIdx] = _value;
        }

        public void set_basis(int[] _VALUES)
        {
            for (int i = 0; i < _VALUES.Length; i++)
                BASIS[i] = _VALUES[i];
        }

        /// <summary>
        /// Labels structural variables 0 to _rows - 1.
        /// </summary>
        public void set_variables(int _rows)
        {
            VARIABLES = new int[_rows];
            for (int i = 0; i < _rows; i++)
                VARIABLES[i] = i;
        }
        /// <summary>
        /// Slack labels follow the structural ones; for example _cols = 3 and _rows = 2 give {3,
        /// 4}.
        /// </summary>
        public void set_slack_variables(int _cols, int _rows)
        {
            SLACK_VARIABLES = new int[_rows];
            for (int i = _cols; i < (_cols + _rows); i++)
                SLACK_VARIABLES[i - _cols] = i;
        }

        public double get_objective()
        {
            return OBJECTIVE_value;
        }

        public int[] get_basis()
        {
            return BASIS;
        }

        /// <summary>
        /// Maps 0 or less to Lowest, 4 or more to Highest, and 1 to 3 through the enum's numeric
        /// values (1 BelowNormal, 2 Normal, 3 AboveNormal). The result is stored in prio and
        /// applied to Current_thread when that is set.
        /// </summary>
        ThreadPriority get_thread_priority(int priority)
        {
            if (priority <= 0)
                prio = ThreadPriority.Lowest;
            else
            {
                if (priority >= 4)
                    prio = ThreadPriority.Highest;
                else
                    prio = (ThreadPriority)(Enum.ToObject(typeof(ThreadPriority), priority));
            }
            if (Current_thread != null)
                Current_thread.Priority = prio;
            return prio;
        }
        public int get_iterations()
        {
            return ITERATIONS;
        }

        /// <summary>
        /// Returns the column whose header label matches the basis entry of row basis_Item, or -1
        /// if none does.
        /// </summary>
        public int get_basis_Item(int basis_Item)
        {
            for (int i = 0; i < xAXIS_HEADER.Length; i++)
                if (BASIS[basis_Item] == xAXIS_HEADER[i])
                    return i;

            return -1;
        }

        /// <summary>
        /// An entry matches when its elements, counted over every pair with obj, reach its own
        /// length; with distinct labels this means every element also occurs in obj, in any order.
        /// For example, {3,1} matches obj {1,3}. obj must be at least as long as the entry, and
        /// repeated labels can inflate the count.
        /// </summary>
        public int get_w_array_idx(ArrayList list, object obj)
        {
            int counter = 0, entryLength = 0;
            for (int i = 0; i < list.Count; i++)
            {
                entryLength = ((int[])list[i]).Length;
                counter = 0;
                for (int j = 0; j < entryLength; j++)
                    for (int k = 0; k < entryLength; k++)
                        if (((int[])list[i])[j] == ((int[])obj)[k])
                            counter++;
                if (counter == entryLength)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Appends an artificial column: cost -BigM, zero coefficients, header label equal to its
        /// index. It increments cols and _variables first, so cols - 1 is the new slot.
        /// </summary>
        public void add_column()
        {
            cols++; _variables++;

            Array.Resize(ref this.OBJECTIVE_FUNCTION, cols);
            this.OBJECTIVE_FUNCTION[cols - 1] = -BigM;

            Array.Resize(ref this.MARGINAL_NET_INCOMES, cols);
            this.MARGINAL_NET_INCOMES[cols - 1] = 0.0;

            // MathNet matrices are fixed in size, so a wider one is built and the old entries are
            // copied over. The new last column is also written as zero.
            Matrix tempMatrix = new Matrix(rows, cols);
            double[] _col = new double[rows];

            Array.Resize(ref this.xAXIS_HEADER, cols);
            this.xAXIS_HEADER[cols - 1] = cols - 1;

            for (int i = 0; i < MATRIX.RowCount; i++)
            {
                tempMatrix[i, cols - 1] = 0.0;
                for (int j = 0; j < MATRIX.ColumnCount; j++)
                    tempMatrix[i, j] = MATRIX[i, j];
            }
            MATRIX = tempMatrix;
        }

        /// <summary>
        /// Same as add_column() except that the new column's cost is _value.
        /// </summary>
        public void add_column(double _value)
        {
            cols++; _variables++;

            Array.Resize(ref this.OBJECTIVE_FUNCTION, cols);
            this.OBJECTIVE_FUNCTION[cols - 1] = _value;

            Array.Resize(ref this.MARGINAL_NET_INCOMES, cols);
            this.MARGINAL_NET_INCOMES[cols - 1] = 0.0;

            Matrix tempMatrix = new Matrix(rows, cols);
            double[] _col = new double[rows];

            Array.Resize(ref this.xAXIS_HEADER, cols);
            this.xAXIS_HEADER[cols - 1] = cols - 1;

            for (int i = 0; i < MATRIX.RowCount; i++)
            {
                tempMatrix[i, cols - 1] = 0.0;
                for (int j = 0; j < MATRIX.ColumnCount; j++)
                    tempMatrix[i, j] = MATRIX[i, j];
            }
            MATRIX = tempMatrix;
        }

        /// <summary>
        /// Appends a column with cost 0 whose coefficients come from _VALUES; _VALUES needs at
        /// least one entry per row.
        /// </summary>
        public void add_column(double[] _VALUES)
        {
            cols++; _variables++;

            Array.Resize(ref this.OBJECTIVE_FUNCTION, cols);
            this.OBJECTIVE_FUNCTION[cols - 1] = 0.0;

            Array.Resize(ref this.MARGINAL_NET_INCOMES, cols);
            this.MARGINAL_NET_INCOMES[cols - 1] = 0.0;

            Matrix tempMatrix = new Matrix(rows, cols);
            double[] _col = new double[rows];

            Array.Resize(ref this.xAXIS_HEADER, cols);
            this.xAXIS_HEADER[cols - 1] = cols - 1;

            for (int i = 0; i < MATRIX.RowCount; i++)
            {
                tempMatrix[i, cols - 1] = _VALUES[i];
                for (int j = 0; j < MATRIX.ColumnCount; j++)
                    tempMatrix[i, j] = MATRIX[i, j];
            }
            MATRIX = tempMatrix;
        }

        /// <summary>
        /// Appends a constraint row, with a unit entry in the last column, whose basic variable is
        /// that last column. _row needs at least cols - 1 entries. add_column should run first so
        /// that the unit entry and the basis entry sit on a fresh column.
        /// </summary>
        public void add_row(double[] _row, double _value)
        {
            rows++; _bounds++;

            Matrix tempMatrix = new Matrix(rows, cols);

            Array.Resize(ref this.BASIS, rows);
            // Besides BASIS and the right-hand side, the slack list and BASIS_CONSTRAINTS each
            // grow by one so that the per-row arrays stay as long as rows.
            this.BASIS[rows - 1] = cols - 1;

            Array.Resize(ref this.RIGHT_HARD_SIDE, rows);
            this.RIGHT_HARD_SIDE[rows - 1] = _value;

            Array.Resize(ref this.SLACK_VARIABLES, this.SLACK_VARIABLES.Length + 1);
            this.SLACK_VARIABLES[this.SLACK_VARIABLES.Length - 1] = cols - 1;

            Array.Resize(ref this.BASIS_CONSTRAINTS, this.BASIS_CONSTRAINTS.Length + 1);
            this.BASIS_CONSTRAINTS[this.BASIS_CONSTRAINTS.Length - 1] = 0.0;

            for (int i = 0; i < MATRIX.RowCount; i++)
                for (int j = 0; j < MATRIX.ColumnCount; j++)
                    tempMatrix[i, j] = MATRIX[i, j];

            // Stops one short of the last column, which receives the unit coefficient below.
            for (int i = 0; i < tempMatrix.ColumnCount - 1; i++)
                tempMatrix[tempMatrix.RowCount - 1, i] = _row[i];

            tempMatrix[tempMatrix.RowCount - 1, tempMatrix.ColumnCount - 1] = 1.0;

            MATRIX = tempMatrix;
        }
        /// <summary>
        /// Like add_row, but copies all cols entries of _row, including the last, and does not
        /// force a 1 there.
        /// </summary>
        public void add_row_initial(double[] _row, double _value)
        {
            rows++; _bounds++;

            Matrix tempMatrix = new Matrix(rows, cols);

            Array.Resize(ref this.BASIS, rows);
            this.BASIS[rows - 1] = cols - 1;

            Array.Resize(ref this.RIGHT_HARD_SIDE, rows);
            this.RIGHT_HARD_SIDE[rows - 1] = _value;

            Array.Resize(ref this.SLACK_VARIABLES, this.SLACK_VARIABLES.Length + 1);
            this.SLACK_VARIABLES[this.SLACK_VARIABLES.Length - 1] = cols - 1;

            Array.Resize(ref this.BASIS_CONSTRAINTS, this.BASIS_CONSTRAINTS.Length + 1);
            this.BASIS_CONSTRAINTS[this.BASIS_CONSTRAINTS.Length - 1] = 0.0;

            for (int i = 0; i < MATRIX.RowCount; i++)
                for (int j = 0; j < MATRIX.ColumnCount; j++)
                    tempMatrix[i, j] = MATRIX[i, j];

            for (int i = 0; i < tempMatrix.ColumnCount; i++)
                tempMatrix[tempMatrix.RowCount - 1, i] = _row[i];
            
            MATRIX = tempMatrix;
        }

        /// <summary>
        /// Replaces the search and result lists with empty ones, forces a garbage collection and
        /// pumps pending window messages. MANAS_NEDOMA_SORT, MANAS_NEDOMA_VALUES and
        /// BASIS_ARRAY_TOT are not reset here.
        /// </summary>
        public void clear_memory()
        {
            this.REV_MARGINAL_NET_INCOMES = new double[0];
            this.KAPPA_VALUES = new double[0];
            this.GAMMA_ARRAY = new System.Collections.ArrayList();
            this.THETA_ARRAY = new System.Collections.ArrayList();
            this.GAMMA_IN_ARRAY = new System.Collections.ArrayList();
            this.GAMMA_OU_ARRAY = new System.Collections.ArrayList();            
            this.W_ARRAY = new System.Collections.ArrayList();
            this.W_ARRAY_TOT = new System.Collections.ArrayList();
            this.R_ARRAY = new System.Collections.ArrayList();
            this.BASIS_ARRAY = new System.Collections.ArrayList();
            this.N_ARRAY = new System.Collections.ArrayList();
            this.N_ARRAY_BASIS = new System.Collections.ArrayList();
            this.K_ARRAY = new System.Collections.ArrayList();
            this.RESULTS_ARRAY_VALUES = new System.Collections.ArrayList();
            this.RESULTS_ARRAY_NAMES = new System.Collections.ArrayList();
            BASIS_CONSTRAINTS_ARRAY = new ArrayList();
            MATRIX_ARRAY = new ArrayList();
            RIGHT_HAND_SIDE_ARRAY = new ArrayList();

            GC.Collect();
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Minimum ratio test for one column: the smallest right-hand side divided by a positive
        /// coefficient. If no coefficient is positive it returns double.MaxValue.
        /// </summary>
        double exec_calculation(int col)
        {
            double temp_min = double.MaxValue;
            for (int i = 0; i < BASIS_CONSTRAINTS.Length; i++)
            {
                if (MATRIX[i, col] > 0)
                    if (temp_min > (RIGHT_HARD_SIDE[i] / MATRIX[i, col]))
                        temp_min = (RIGHT_HARD_SIDE[i] / MATRIX[i, col]);
            }
            return temp_min;
        }

        /// <summary>
        /// Dot product of a column with the costs of the basic variables, looked up through BASIS
        /// row by row.
        /// </summary>
        double exec_matrix_col_multiplation(int rows, double[] col1)
        {
            double value = 0.0;
            for (int i = 0; i < rows; i++)
                value += col1[i] * this.OBJECTIVE_FUNCTION[this.BASIS[i]];
            return value;
        }

        /// <summary>
        /// Plain dot product of the first rows entries of two arrays.
        /// </summary>
        double exec_matrix_col_multiplation(int rows, double[] col1, double[] col2)
        {
            double value = 0.0;
            for (int i = 0; i < rows; i++)
                value += col1[i] * col2[i];

            return value;
        }

        /// <summary>
        /// For example, a column with cost 5, coefficients {1, 2} and basic costs {3, 0} gets 5 - 3
        /// = 2; a positive value marks it as worth entering.
        /// </summary>
        void exec_marginal_net_incomes()
        {
            double[] tmp;
            for (int i = 0; i < this.xAXIS_HEADER.Length; i++)
            {
                tmp = this.MATRIX.GetColumnVector(i).CopyToArray();
                this.MARGINAL_NET_INCOMES[i] = this.OBJECTIVE_FUNCTION[i] - exec_matrix_col_multiplation(rows, tmp);
            }
        }

        /// <summary>
        /// Picks the nonbasic column with the largest reduced cost, keeping the earliest on ties.
        /// For example, {0, 3, 5, 5} with no basic columns gives 2. Column 0 is the starting
        /// candidate, so 0 is returned when no later column beats its value.
        /// </summary>
        int exec_matrix_var_up()
        {
            int matrix_var_up = 0;
            double temp_min = this.MARGINAL_NET_INCOMES[0];
            for (int i = 0; i < this.MARGINAL_NET_INCOMES.Length; i++)
            {
                if (this.MARGINAL_NET_INCOMES[i] <= temp_min)
                    continue;
                if (check_if_in_base(this.xAXIS_HEADER[i]))
                    continue;
                matrix_var_up = i;
                temp_min = this.MARGINAL_NET_INCOMES[i];
            }
            return matrix_var_up;
        }

        /// <summary>
        /// Writes into the caller's array the negated reduced costs, priced with BASIS_CONSTRAINTS
        /// instead of costs looked up through BASIS.
        /// </summary>
        double[] exec_marginal_net_incomes_rev(double[] _VALUES)
        {
            double[] tmp;
            for (int i = 0; i < this.cols; i++)
            {
                tmp = this.MATRIX.GetColumnVector(i).CopyToArray();
                _VALUES[i] = -(this.OBJECTIVE_FUNCTION[i] - exec_matrix_col_multiplation(rows, this.BASIS_CONSTRAINTS, tmp));
            }

            return _VALUES;
        }

        /// <summary>
        /// Ratio test choosing the leaving row: right-hand side over a positive coefficient of the
        /// entering column, smallest wins, earliest on ties. For example, rhs {4, 6} and column {2,
        /// 3} tie at 2 and row 0 leaves. If no coefficient is positive, it returns row 0.
        /// </summary>
        int exec_basis_var_down(int _matrix_up)
        {
            int _return = 0;
            double[] _tmp = new double[rows];
            double _tmp_double = 0;

            for (int i = 0; i < rows; i++)
                if (this.MATRIX[i, _matrix_up] > 0)
                    _tmp[i] = (this.RIGHT_HARD_SIDE[i] / this.MATRIX[i, _matrix_up]);
                else _tmp[i] = double.MaxValue;

            _tmp_double = double.MaxValue;

            for (int i = 0; i < rows; i++)
                if (_tmp[i] < _tmp_double)
                {
                    _return = i;
                    _tmp_double = _tmp[i];
                }
            return _return;
        }

        /// <summary>
        /// Same ratio test as above, on a given matrix and right-hand side.
        /// </summary>
        int exec_basis_var_down(int _matrix_up, Matrix _matrix, double[] _rhs)
        {
            int _return = 0;
            double[] _tmp = new double[rows];
            double _tmp_double = 0;

            for (int i = 0; i < rows; i++)
                if (_matrix[i, _matrix_up] > 0)
                    _tmp[i] = (_rhs[i] / _matrix[i, _matrix_up]);
                else _tmp[i] = double.MaxValue;

            _tmp_double = double.MaxValue;

            for (int i = 0; i < rows; i++)
                if (_tmp[i] < _tmp_double)
                {
                    _return = i;
                    _tmp_double = _tmp[i];
                }
            return _return;
        }

        /// <summary>
        /// Pivots the tableau on row _basis_var_down and column _matrix_var_up, and records the
        /// entering label in BASIS. The result is built in a clone so that every row update reads
        /// the unpivoted MATRIX.
        /// </summary>
        void exec_change_basis(int _basis_var_down, int _matrix_var_up)
        {
            int i = _basis_var_down, j;
            int k = _matrix_var_up, m = 0;

            int _tmp = this.BASIS[_basis_var_down];
            Matrix _tmp_matrix = this.MATRIX.Clone();

            this.BASIS[_basis_var_down] = this.xAXIS_HEADER[_matrix_var_up];

            // Divides the pivot row by the pivot, rounded to three decimals. For example, row {2,
            // 4, 6} with pivot 2 becomes {1, 2, 3}.
            for (m = 0; m < this.xAXIS_HEADER.Length; m++)
                _tmp_matrix[i, m] = this.MATRIX[i, m] / Math.Round(this.MATRIX[i, k], 3);

            // Subtracts the scaled pivot row from every other row so the entering column becomes
            // zero there, then rounds to three decimals. Continuing the example, row {3, 1, 0}
            // becomes {0, -5, -9}.
            for (int n = 0; n < rows; n++)
                if (n != i)
                    for (m = 0; m < this.xAXIS_HEADER.Length; m++)
                        _tmp_matrix[n, m] = Math.Round((_tmp_matrix[i, m] * (-this.MATRIX[n, k])) + this.MATRIX[n, m], 3);

            this.MATRIX = _tmp_matrix.Clone();
        }

        /// <summary>
        /// Pivot on a caller's matrix without rounding. It updates the given basis and its costs
        /// through ref and returns the new matrix, leaving MATRIX untouched.
        /// </summary>
        Matrix exec_change_basis(int _basis_var_down, ref int[] _basis, ref double[] _basis_constr, int _matrix_var_up, Matrix _matrix)
        {
            int i = _basis_var_down, j;
            int k = _matrix_var_up, m = 0;

            int _tmp = _basis[_basis_var_down];
            double _tmp_constr = _basis_constr[_basis_var_down];
            Matrix _tmp_matrix = _matrix.Clone();

            _basis[_basis_var_down] = this.xAXIS_HEADER[_matrix_var_up];
            _basis_constr[_basis_var_down] = this.OBJECTIVE_FUNCTION[_matrix_var_up];

            for (m = 0; m < this.cols; m++)
                _tmp_matrix[i, m] = _tmp_matrix[i, m] / (_matrix[i, k]);

            for (int n = 0; n < rows; n++)
                if (n != i)
                    for (m = 0; m < this.cols; m++)
                        _tmp_matrix[n, m] = (_tmp_matrix[i, m] * (-_matrix[n, k])) + _matrix[n, m];

            return _tmp_matrix;
        }

        /// <summary>
        /// Updates the right-hand side for a pivot, using column j of MATRIX as it was before the
        /// pivot, so it must run before exec_change_basis. For example, rhs {4, 6}, column {2, 3}
        /// and pivot row 0 give {2, 0}.
        /// </summary>
        void exec_change_rhs(int _basis_var_down, int _matrix_var_up)
        {
            int i = _basis_var_down;
            int j = _matrix_var_up; ;

            double _tmp = this.RIGHT_HARD_SIDE[i] / this.MATRIX[i, j];
            this.RIGHT_HARD_SIDE[i] = _tmp;
            // The pivot row's value is clamped to 1, while the other rows are reduced with the
            // unclamped ratio held in _tmp.
            if (this.RIGHT_HARD_SIDE[i] > 1)
                this.RIGHT_HARD_SIDE[i] = 1;
            for (int k = 0; k < rows; k++)
                if (k != i)
                    this.RIGHT_HARD_SIDE[k] = this.RIGHT_HARD_SIDE[k] - (this.MATRIX[k, j] * _tmp);
        }

        /// <summary>
        /// Same update on a caller's arrays without clamping; _rhs is changed in place and also
        /// returned.
        /// </summary>
        double[] exec_change_rhs(int _basis_var_down, double[] _rhs, int _matrix_var_up, Matrix _matrix)
        {
            int i = _basis_var_down;
            int j = _matrix_var_up;

            double _tmp = _rhs[i] / _matrix[i, j];

            _rhs[i] = _tmp;

            for (int k = 0; k < rows; k++)
                if (k != i)
                    _rhs[k] = _rhs[k] - (_matrix[k, j] * _tmp);

            return _rhs;
        }

        /// <summary>
        /// Takes one queued basis from W_ARRAY and pivots the tableau towards it by giving its
        /// labels cost 0 and every other column -1000000, then running lp_solve. It returns false
        /// only when lp_solve reports a stall (1); it returns true with an empty queue or after a
        /// normal solve. The chosen entry is removed in either case.
        /// </summary>
        bool exec_iteration()
        {
            if (W_ARRAY.Count > 0)
            {
                OBJECTIVE_FUNCTION = new double[cols];
                int[] count = new int[W_ARRAY.Count];
                int val = 0, id_Item = 0, temp_min = int.MaxValue, result;
                // count[i] is the number of current basic labels missing from candidate i; for
                // example BASIS {0,3,5} against {0,3,6} gives 1. The scan stops at the first
                // candidate one label away, leaving later counts at 0.
                for (int i = 0; i < W_ARRAY.Count; i++)
                {
                    val = BASIS.Length;
                    for (int j = 0; j < ((int[])W_ARRAY[i]).Length; j++)
                        for (int k = 0; k < BASIS.Length; k++)
                            if (((int[])W_ARRAY[i])[j] == BASIS[k])
                                val--;
                    count[i] = val;
                    if (val == 1)
                        i = W_ARRAY.Count;
                }
                id_Item = 0; temp_min = int.MaxValue;
                // Takes the smallest count, breaking to the first candidate whose count is 1.
                // Otherwise the later of equal counts wins, because the comparison is <=.
                for (int i = 0; i < count.Length; i++)
                {
                    if (count[i] <= temp_min)
                    {
                        id_Item = i;
                        temp_min = count[i];
                        if (temp_min == 1)
                            i = count.Length;
                    }
                }

                // With these costs, lp_solve drives the labels of the chosen basis in and the
                // others out.
                for (int i = 0; i < OBJECTIVE_FUNCTION.Length; i++)
                    OBJECTIVE_FUNCTION[i] = -1000000.0;

                for (int i = 0; i < ((int[])W_ARRAY[id_Item]).Length; i++)
                    OBJECTIVE_FUNCTION[((int[])W_ARRAY[id_Item])[i]] = 0.0;
               
                // Reads the chosen basis position by position, so it must have at least as many
                // labels as there are rows.
                for (int i = 0; i < BASIS_CONSTRAINTS.Length; i++)
                    BASIS_CONSTRAINTS[i] = OBJECTIVE_FUNCTION[((int[])W_ARRAY[id_Item])[i]];

                // Removing the entry after solving keeps id_Item valid during the solve.
                result = lp_solve();
                W_ARRAY.RemoveAt(id_Item);
                if (result == 0)
                    return true; // ok
                else
                {
                    if (result == 1) return false; // not ok
                    else return true;
                }
            }
            else return true;
        }

       /// <summary>
       /// Sweep counter shared by exec_sub_step and step_2 and reported through set_iterations_rea.
       /// It keeps counting across calls.
       /// </summary>
       int _iters = 0;
        /// <summary>
        /// Visits every queued candidate without pivoting MATRIX. For each one it computes the
        /// right-hand side after the recorded pivot, logs the basis and values, and files it under
        /// N_ARRAY or K_ARRAY. The loop is do-while, so W_ARRAY and both GAMMA lists must hold at
        /// least one aligned entry on entry. BASIS is changed per candidate and restored at the
        /// end.
        /// </summary>
        void exec_sub_step()
        {
            int[] _BASIS = (int[])BASIS.Clone();
            int _count = 0;

            do
            {
                _iters++;
                set_iterations_rea(_iters);
                _count++;
                // Value of the entering variable: leaving row's right-hand side divided by the
                // pivot. Other rows drop by their entering-column coefficient times this value;
                // for example, rhs {4, 6}, column {2, 3} and leaving row 0 give {2, 0}.
                double _value = RIGHT_HARD_SIDE[(int)GAMMA_OU_ARRAY[0]] / MATRIX[(int)GAMMA_OU_ARRAY[0], (int)GAMMA_IN_ARRAY[0]];
                double[] _rhs = (double[])RIGHT_HARD_SIDE.Clone();
                for (int i = 0; i < _rhs.Length; i++)
                {
                    if (i == (int)GAMMA_OU_ARRAY[0])
                        _rhs[i] = _value;
                    else
                        _rhs[i] = RIGHT_HARD_SIDE[i] - (MATRIX[i, (int)GAMMA_IN_ARRAY[0]] * _value);
                }
                // The queued array itself goes to set_arrays, so the results list holds the same
                // object that W_ARRAY held.
                int[] _basis = (int[])W_ARRAY[0];
                double[] _vals = (double[])_rhs.Clone();

                double _tmp_val = 0.0;
                BASIS = (int[])_basis.Clone();
                set_arrays(_basis, _vals);

                // Looks for extraVariable in the candidate and takes its value from the same
                // position.
                bool get = false;
                for (int i = 0; i < _basis.Length; i++)
                {
                    if (_basis[i] == extraVariable)
                    {
                        get = true;
                        _tmp_val = _vals[i];
                        i = _basis.Length;
                    }
                }

                // Once step_3 has fallen back to K_ARRAY (k_checked), bases containing
                // extraVariable are no longer added to N_ARRAY here, and they do not go to K_ARRAY
                // either.
                if (get)
                {
                    if (!k_checked)
                    {
                        N_ARRAY.Add(new double[] { _count, _tmp_val });
                        N_ARRAY_BASIS.Add((int[])_basis.Clone());
                    }
                }

              else K_ARRAY.Add((int[])_basis.Clone());

                // Logs the candidate and its right-hand side, then rebuilds VARIABLES_VALUES with
                // the values at their labels; the labels must be below cols.
                calc_r_array();
                VARIABLES_VALUES = new double[cols];
                for (int i = 0; i < _rhs.Length; i++)
                    VARIABLES_VALUES[BASIS[i]] = _rhs[i];

                set_Total_iterations(0);
                set_Total_Solutions(Total_Solutions + 1);
                Application.DoEvents();

                // The three queues advance together, which keeps the candidate, its entering
                // column and its leaving row paired.
                W_ARRAY.RemoveAt(0);
                GAMMA_IN_ARRAY.RemoveAt(0);
                GAMMA_OU_ARRAY.RemoveAt(0);
            }
            while (W_ARRAY.Count > 0);

            // Restores the basis from before the sweep, so the tableau fields again describe the
            // basis the sweep started from.
            BASIS = (int[])_BASIS.Clone();
        }

        /// <summary>
        /// Objective of the current basis, skipping basic artificials whose cost equals -BigM. For
        /// example, basic costs {3, -BigM} with values {2, 5} give 6.
        /// </summary>
        public double calculate_objective()
        {
            double _ret = 0;
            for (int i = 0; i < rows; i++)
                if (this.OBJECTIVE_FUNCTION[this.BASIS[i]] != -BigM)
                    _ret += this.OBJECTIVE_FUNCTION[this.BASIS[i]] * RIGHT_HARD_SIDE[i];
            return _ret;
        }

        /// <summary>
        /// For each nonbasic column with a non-negative reverse reduced cost, the value is
        /// REV_MARGINAL_NET_INCOMES_VAL minus that cost times the column's minimum ratio; for
        /// example, 10 - 2 * 3 = 4. Other columns get NaN. A column with no positive coefficient
        /// multiplies by double.MaxValue. The result replaces KAPPA_VALUES and its length follows
        /// the old array.
        /// </summary>
        private double[] calculate_kappa_VALUES()
        {
            double[] _KAPPA_VALUES = new double[KAPPA_VALUES.Length];

            for (int i = 0; i < _KAPPA_VALUES.Length; i++)
            {
                if ((this.REV_MARGINAL_NET_INCOMES[i] >= 0) && (!check_if_in_base(this.xAXIS_HEADER[i])))
                {
                    _KAPPA_VALUES[i] = REV_MARGINAL_NET_INCOMES_VAL - (REV_MARGINAL_NET_INCOMES[i] * exec_calculation(i));
                }
                else
                {
                    _KAPPA_VALUES[i] = Double.NaN;
                }
            }
            KAPPA_VALUES = _KAPPA_VALUES;

            return _KAPPA_VALUES;
        }
        private double calculate_rev_marginal_net_income_val(int _value)
        {
            return this.KAPPA_VALUES[_value];
        }
        /// <summary>
        /// Requires the MANAS_NEDOMA_SORT, MANAS_NEDOMA_VALUES and BASIS_ARRAY_TOT lists to exist,
        /// which lp_solve_manas_nedoma ensures. R_ARRAY gets a sorted copy, so comparisons against
        /// it ignore row order.
        /// </summary>
        private void calc_r_array()
        {
            int[] tmp = (int[])BASIS.Clone();
            Array.Sort(tmp);
            R_ARRAY.Add(tmp);
            MANAS_NEDOMA_SORT.Add(BASIS.Clone());
            MANAS_NEDOMA_VALUES.Add(RIGHT_HARD_SIDE.Clone());
            BASIS_ARRAY_TOT.Add(BASIS.Clone());
        }

        /// <summary>
        /// For every nonbasic column with a positive coefficient, the candidate is the current
        /// basis with the ratio-test row's label replaced by that column's label. For example,
        /// BASIS {0,3,5} with column 4 leaving row 1 gives {0,4,5}. Candidates already in
        /// W_ARRAY_TOT are skipped, and GAMMA_ARRAY is rebuilt on each call.
        /// </summary>
        private void calc_g_array()
        {
            int[] temp; int in_base = 0;
            GAMMA_ARRAY = new ArrayList();

            for (int i = 0; i < MATRIX.ColumnCount; i++)
            {
                if ((!check_if_in_base(this.xAXIS_HEADER[i])) && (check_if_has_positive_Item((double[])MATRIX.GetColumnVector(i))))
                {
                    temp = (int[])BASIS.Clone();
                    in_base = exec_basis_var_down(i, MATRIX, RIGHT_HARD_SIDE);
                    temp[in_base] = this.xAXIS_HEADER[i];
                    // The check sorts its argument, so a clone is passed and temp keeps its row
                    // order in GAMMA_ARRAY.
                    if (!check_if_inserted(W_ARRAY_TOT, (int[])temp.Clone()))
                        GAMMA_ARRAY.Add(temp);
                }
            }

        }
        /// <summary>
        /// Queues every candidate. check_if_inserted sorts the array it is given, and the candidate
        /// is passed without a copy, so the same array object just appended to W_ARRAY is reordered
        /// ascending. The copies kept in W_ARRAY_TOT are therefore sorted, which the positional
        /// comparison in check_if_inserted needs.
        /// </summary>
        private void calc_w_array()
        {
            ArrayList tmp = (ArrayList)W_ARRAY.Clone();
            int[] temp = (int[])BASIS.Clone();
            for (int i = 0; i < GAMMA_ARRAY.Count; i++)
            {
                W_ARRAY.Add((int[])GAMMA_ARRAY[i]);
                if (!check_if_inserted(W_ARRAY_TOT, (int[])GAMMA_ARRAY[i]))
                    W_ARRAY_TOT.Add((int[])GAMMA_ARRAY[i]);
            }
        }

        /// <summary>
        /// Like calc_r_array() but only appends the sorted basis to R_ARRAY.
        /// </summary>
        public void calc_r_array(int wi)
        {
            int[] tmp = (int[])BASIS.Clone();
            Array.Sort(tmp);
            R_ARRAY.Add(tmp);
        }
        /// <summary>
        /// Same candidate generation as calc_g_array(), but it also records each candidate's
        /// entering column and leaving row, in step with GAMMA_ARRAY, for the right-hand-side
        /// updates in exec_sub_step and step_2. It appends to the GAMMA_IN and GAMMA_OU lists
        /// without clearing them.
        /// </summary>
        public void calc_g_array(int wi)
        {
            int[] temp; int in_base = 0, out_base = 0;
            GAMMA_ARRAY = new ArrayList();

            for (int i = 0; i < MATRIX.ColumnCount; i++)
            {
                if ((!check_if_in_base(this.xAXIS_HEADER[i])) && (check_if_has_positive_Item((double[])MATRIX.GetColumnVector(i))))
                {
                    temp = (int[])BASIS.Clone();
                    in_base = exec_basis_var_down(i, MATRIX, RIGHT_HARD_SIDE);
                    temp[in_base] = this.xAXIS_HEADER[i];
                    if (!check_if_inserted(W_ARRAY_TOT, (int[])temp.Clone()))
                    {
                        GAMMA_IN_ARRAY.Add(i);
                        GAMMA_OU_ARRAY.Add(in_base);
                        GAMMA_ARRAY.Add(temp);
                    }
                }
            }
        }

        /// <summary>
        /// Same queueing as calc_w_array(), with the same in-place sorting of the queued arrays.
        /// </summary>
        public void calc_w_array(int wi)
        {
            ArrayList tmp = (ArrayList)W_ARRAY.Clone();
            int[] temp = (int[])BASIS.Clone();
            for (int i = 0; i < GAMMA_ARRAY.Count; i++)
            {
                W_ARRAY.Add((int[])GAMMA_ARRAY[i]);
                if (!check_if_inserted(W_ARRAY_TOT, (int[])GAMMA_ARRAY[i]))
                    W_ARRAY_TOT.Add((int[])GAMMA_ARRAY[i]);
            }
        }

        /// <summary>
        /// Generates and queues the neighbours of the current basis and logs the current basis and
        /// values. It returns -1 when W, N and K are all empty, 1 when only N or K still hold
        /// bases, and 0 when W has work, in which case the basis is also pushed to BASIS_ARRAY.
        /// </summary>
        private int step_1()
        {
            calc_g_array(0);
            calc_w_array(0);

            // Copies are logged because later pivots change BASIS and RIGHT_HARD_SIDE in place.
            set_arrays((int[])BASIS.Clone(), (double[])RIGHT_HARD_SIDE.Clone());

            bool cond = check_if_completed_W_R();

            if (!cond) /* W - R empty */
                return -1;
            else
            {
                cond = check_if_completed();
                if (!cond)
                    return 1;
                else
                {
                    BASIS_ARRAY.Add((int[])BASIS.Clone());
                    return 0;  /* W not empty */
                }
            }
        }

        private void step_2()
        {
            exec_sub_step();
        }

        /// <summary>
        /// Same sweep as exec_sub_step, except that N_ARRAY is filled regardless of k_checked and
        /// the current matrix and right-hand side are first stored as a new group.
        /// </summary>
        private void step_2(int fr)
        {
            int[] _BASIS = (int[])BASIS.Clone();
            int _count = 0;

            // Adds a placeholder and then replaces it with a list holding MATRIX. The right-hand
            // side goes to the same index of RIGHT_HAND_SIDE_ARRAY, so both lists must be the same
            // length. Both are stored by reference, not copied.
            MATRIX_ARRAY.Add(MATRIX_ARRAY.Count-1);
			MATRIX_ARRAY[MATRIX_ARRAY.Count-1] = new ArrayList();
			((ArrayList)MATRIX_ARRAY[MATRIX_ARRAY.Count-1]).Add(MATRIX);
            
			RIGHT_HAND_SIDE_ARRAY.Add(MATRIX_ARRAY.Count-1);
			RIGHT_HAND_SIDE_ARRAY[MATRIX_ARRAY.Count-1] = new ArrayList();
			((ArrayList)RIGHT_HAND_SIDE_ARRAY[MATRIX_ARRAY.Count-1]).Add(RIGHT_HARD_SIDE);
            
            do
            {
                _iters++;
                set_iterations_rea(_iters);
                _count++;
                double _value = RIGHT_HARD_SIDE[(int)GAMMA_OU_ARRAY[0]] / MATRIX[(int)GAMMA_OU_ARRAY[0], (int)GAMMA_IN_ARRAY[0]];
                double[] _rhs = (double[])RIGHT_HARD_SIDE.Clone();
                for (int i = 0; i < _rhs.Length; i++){
                  if (i == (int)GAMMA_OU_ARRAY[0])
                    _rhs[i] = _value;
                  else
                    _rhs[i] = RIGHT_HARD_SIDE[i] - (MATRIX[i, (int)GAMMA_IN_ARRAY[0]] * _value);
                }
                int[] _basis = (int[])W_ARRAY[0];
                double[] _vals = (double[])_rhs.Clone();

                double _tmp_val = 0.0;
                BASIS = (int[])_basis.Clone();
                set_arrays(_basis, _vals);

                bool get = false;
                for (int i = 0; i < _basis.Length; i++)
                {
                    if (_basis[i] == extraVariable)
                    {
                        get = true;
                        _tmp_val = _vals[i];
                        i = _basis.Length;
                    }
                }

                if (get)
                {
                    N_ARRAY.Add(new double[] { _count, _tmp_val });
                    N_ARRAY_BASIS.Add((int[])_basis.Clone());
                }

                else K_ARRAY.Add((int[])_basis.Clone());

                calc_r_array();
                VARIABLES_VALUES = new double[cols];
                for (int i = 0; i < _rhs.Length; i++)
                    VARIABLES_VALUES[BASIS[i]] = _rhs[i];

                set_Total_iterations(0);
                set_Total_Solutions(Total_Solutions + 1);
                Application.DoEvents();

                W_ARRAY.RemoveAt(0);
                GAMMA_IN_ARRAY.RemoveAt(0);
                GAMMA_OU_ARRAY.RemoveAt(0);
            }
            while (W_ARRAY.Count > 0);

            BASIS = (int[])_BASIS.Clone();
        }
        /// <summary>
        /// Picks the next basis to move to: from N_ARRAY the entry with the largest extraVariable
        /// value (the first of equal values), otherwise the head of K_ARRAY, which also sets
        /// k_checked. It then pivots there the same way exec_iteration does. It returns false only
        /// when both lists are empty.
        /// </summary>
        private bool step_3()
        {

            int[] _basis = new int[0];
            
            if ((N_ARRAY.Count == 0) && (K_ARRAY.Count == 0))
                return false;

            // For example, entries {1, 0.4} and {2, 0.9} select the second entry; the basis and
            // its record are removed together so the two lists stay aligned.
            if (N_ARRAY.Count != 0)
            {
                int k = 0; double temp_max = double.MinValue;
                for (int i = 0; i < N_ARRAY.Count; i++)
                {
                    if (((double[])N_ARRAY[i])[1] > temp_max)
                    {
                        k = i; temp_max = ((double[])N_ARRAY[i])[1];
                    }
                }
                _basis = (int[])N_ARRAY_BASIS[k];
                N_ARRAY_BASIS.RemoveAt(k);
                N_ARRAY.RemoveAt(k);
            }
            else
            {
                k_checked = true;
                _basis = (int[])K_ARRAY[0];
                K_ARRAY.RemoveAt(0);
            }

            // The chosen labels cost 0 and every other column costs -1000000, so lp_solve pivots
            // them into the basis; the stall result of lp_solve is ignored here.
            OBJECTIVE_FUNCTION = new double[cols];
            for (int i = 0; i < OBJECTIVE_FUNCTION.Length; i++)
                  OBJECTIVE_FUNCTION[i] = -1000000.0;

            for (int i = 0; i < _basis.Length; i++)
                OBJECTIVE_FUNCTION[_basis[i]] = 0.0;

            for (int i = 0; i < BASIS_CONSTRAINTS.Length; i++)
                BASIS_CONSTRAINTS[i] = OBJECTIVE_FUNCTION[_basis[i]];

            lp_solve();

            return true;
        }
        /// <summary>
        /// N_ARRAY-only variant with the opposite return convention: true when there was nothing to
        /// pick, false after solving towards the best entry.
        /// </summary>
        private bool step_3(int ft)
        {
            int[] _basis = new int[0];

            if (N_ARRAY.Count == 0)
                    return true;

            if (N_ARRAY.Count != 0)
            {
                int k = 0; double temp_max = double.MinValue;
                for (int i = 0; i < N_ARRAY.Count; i++)
                {
                    if (((double[])N_ARRAY[i])[1] > temp_max)
                    {
                        k = i; temp_max = ((double[])N_ARRAY[i])[1];
                    }
                }
                _basis = (int[])N_ARRAY_BASIS[k];
                N_ARRAY_BASIS.RemoveAt(k);
                N_ARRAY.RemoveAt(k);
            }
            else
                return true;

            OBJECTIVE_FUNCTION = new double[cols];
            for (int i = 0; i < OBJECTIVE_FUNCTION.Length; i++)
                OBJECTIVE_FUNCTION[i] = -1000000.0;
            
            for (int i = 0; i < _basis.Length; i++)
                OBJECTIVE_FUNCTION[_basis[i]] = 0.0;

            for (int i = 0; i < BASIS_CONSTRAINTS.Length; i++)
                BASIS_CONSTRAINTS[i] = OBJECTIVE_FUNCTION[_basis[i]];

            lp_solve();

            return false;
        }

        /// <summary>
        /// Keeps references to the arrays and matrix, not copies. Later in-place writes, such as
        /// set_basis or exec_change_rhs, also change the saved state, while Array.Resize and new
        /// Matrix instances leave it intact.
        /// </summary>
        public void Save_Optimal_lp()
        {
            VARIABLES_BU = VARIABLES;
            SLACK_VARIABLES_BU = SLACK_VARIABLES;
            BASIS_BU = BASIS;
            BASIS_CONSTRAINTS_BU = BASIS_CONSTRAINTS;
            xAXIS_HEADER_BU = xAXIS_HEADER;
            MATRIX_BU = MATRIX;
            RIGHT_HARD_SIDE_BU = RIGHT_HARD_SIDE;
            OBJECTIVE_FUNCTION_BU = OBJECTIVE_FUNCTION;
            MARGINAL_NET_INCOMES_BU = MARGINAL_NET_INCOMES;
            OBJECTIVE_value_BU = OBJECTIVE_value;
            VARIABLES_VALUES_BU = VARIABLES_VALUES;
            ITERATIONS_BU = ITERATIONS;
            _variables_BU = _variables;
            _bounds_BU = _bounds;
            rows_BU = rows;
            cols_BU = cols;
            BigM_BU = BigM;
        }

        /// <summary>
        /// complete empties the model. Otherwise the saved references are put back, so the live
        /// fields share arrays with the backup until something resizes or rebuilds them.
        /// </summary>
        public void reset(bool complete)
        {
            if (complete)
            {
                VARIABLES = new int[0];
                SLACK_VARIABLES = new int[0];
                BASIS = new int[0];
                BASIS_CONSTRAINTS = new double[0];
                xAXIS_HEADER = new int[0];
                MATRIX = new Matrix(0, 0);
                RIGHT_HARD_SIDE = new double[0];
                OBJECTIVE_FUNCTION = new double[0];
                MARGINAL_NET_INCOMES = new double[0];
                OBJECTIVE_value = 0;
                VARIABLES_VALUES = new double[0];
                ITERATIONS = 0;
                _variables = 0;
                _bounds = 0;
                rows = 0;
                cols = 0;
                BigM = 0;
            }
            else
            {
                VARIABLES = VARIABLES_BU;
                SLACK_VARIABLES = SLACK_VARIABLES_BU;
                BASIS = BASIS_BU;
                BASIS_CONSTRAINTS = BASIS_CONSTRAINTS_BU;
                xAXIS_HEADER = xAXIS_HEADER_BU;
                MATRIX = MATRIX_BU;
                RIGHT_HARD_SIDE = RIGHT_HARD_SIDE_BU;
                OBJECTIVE_FUNCTION = OBJECTIVE_FUNCTION_BU;
                MARGINAL_NET_INCOMES = MARGINAL_NET_INCOMES_BU;
                OBJECTIVE_value = OBJECTIVE_value_BU;
                VARIABLES_VALUES = VARIABLES_VALUES_BU;
                ITERATIONS = ITERATIONS_BU;
                _variables = _variables_BU;
                _bounds = _bounds_BU;
                rows = rows_BU;
                cols = cols_BU;
                BigM = BigM_BU;
            }
        }

        /// <summary>
        /// True while some nonbasic column has a positive reduced cost; it tests the basis by index
        /// i, which matches the label while the header stays identity-mapped.
        /// </summary>
        public bool check_marginal_net_incomes()
        {
            for (int i = 0; i < MARGINAL_NET_INCOMES.Length; i++)
                if ((MARGINAL_NET_INCOMES[i] > 0) && (!check_if_in_base(i)))
                    return true;
            return false;
        }

        public bool check_if_in_base(int _value)
        {
            for (int i = 0; i < BASIS.Length; i++)
                if (BASIS[i] == _value)
                    return true;

            return false;
        }

        /// <summary>
        /// True when two positions i and j swap values between the lists, which marks a pair of
        /// pivots that undo each other. For example, up {2,5} and down {5,2} match at i = 0, j = 1.
        /// The lists are indexed across each other, so they must be the same length.
        /// </summary>
        public bool check_if_loop(ArrayList matrix_var_up, ArrayList basis_var_down)
        {
            for (int i = 0; i < matrix_var_up.Count; i++)
                for (int j = 0; j < basis_var_down.Count; j++)
                    if ((int)matrix_var_up[i] == (int)basis_var_down[j])
                        if ((int)matrix_var_up[j] == (int)basis_var_down[i])
                            return true;
            return false;
        }

        /// <summary>
        /// True while W_ARRAY still holds bases to visit.
        /// </summary>
        public bool check_if_completed()
        {
            if (W_ARRAY.Count == 0)
                return false;
            return true;
        }

        /// <summary>
        /// True while any of the W, N or K queues holds a basis.
        /// </summary>
        public bool check_if_completed_W_R()
        {
            if ((W_ARRAY.Count != 0) || (N_ARRAY.Count != 0) || (K_ARRAY.Count != 0))
                return true;
            return false;
        }

        /// <summary>
        /// Sorts the given array descending in place and tests its first element, so the caller's
        /// array is reordered. The array needs at least one element.
        /// </summary>
        public bool check_if_has_positive_Item(double[] _VALUES)
        {
            Array.Sort(_VALUES);
            Array.Reverse(_VALUES);
            if (_VALUES[0] > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Sorts basis in place and compares it position by position with each stored entry, newest
        /// first. This is a set match only because the stored entries are sorted, and basis must be
        /// at least as long as each entry.
        /// </summary>
        public bool check_if_inserted(ArrayList r_list, int[] basis)
        {
            Array.Sort(basis);
            int _count = 0;

            for (int i = (r_list.Count - 1); i >= 0; i--)
            {
                _count = 0;
                for (int j = 0; j < ((int[])r_list[i]).Length; j++)
                    if (((int[])r_list[i])[j] == basis[j])
                        _count++;
                if (_count == ((int[])r_list[i]).Length)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same sorted positional match as check_if_inserted, scanning from the oldest entry.
        /// </summary>
        public bool check_if_exists(ArrayList list, int[] Item)
        {
            Array.Sort(Item);
            int counter = 0, entryLength = 0;
            for (int i = 0; i < list.Count; i++)
            {
                entryLength = ((int[])list[i]).Length;
                counter = 0;                
                for (int j = 0; j < entryLength; j++)
                    if (((int[])list[i])[j] == Item[j])
                            counter++;                
                if (counter == entryLength)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// When the label that just left the basis is an artificial (cost exactly -BigM), deletes
        /// that column from MATRIX, the objective and the reduced costs and decrements cols, so a
        /// removed artificial cannot be priced back in. basis_Item is used as a column index, which
        /// relies on labels matching indices.
        /// </summary>
        private void remove_if_big_m(int basis_Item)
        {
            if (this.OBJECTIVE_FUNCTION[basis_Item] == -BigM)
            {
                Matrix tempMatrix = new Matrix(MATRIX.RowCount, MATRIX.ColumnCount - 1);
                double[] tempObjValues = new double[OBJECTIVE_FUNCTION.Length - 1];
                int[] tempXAxisValues = new int[xAXIS_HEADER.Length - 1];
                double[] tempMarginalValues = new double[MARGINAL_NET_INCOMES.Length - 1];

                int p = 0, q = 0;

                for (int i = 0; i < MATRIX.RowCount; i++)
                {
                    q = 0;
                    for (int j = 0; j < MATRIX.ColumnCount; j++)
                    {
                        if (j != basis_Item)
                        {
                            tempMatrix[i, q] = MATRIX[i, j];
                            q++;
                        }
                    }
                }

                // Shifts basic labels above the removed one down by one; for example, with column
                // 5 removed, label 6 becomes 5.
                for (int i = 0; i < BASIS.Length; i++)
                {
                    if (BASIS[i] > basis_Item)
                        BASIS[i] = BASIS[i] - 1;
                }

                q = 0;
                for (int i = 0; i < OBJECTIVE_FUNCTION.Length; i++)
                {
                    if (i != basis_Item)
                    {
                        tempObjValues[q] = OBJECTIVE_FUNCTION[i];
                        q++;
                    }
                }

                // Keeps the first cols - 1 labels, which stay equal to their indices once the
                // columns have been shifted.
                for (int i = 0; i < OBJECTIVE_FUNCTION.Length - 1; i++)
                    tempXAxisValues[i] = xAXIS_HEADER[i];

                q = 0;
                for (int i = 0; i < MARGINAL_NET_INCOMES.Length; i++)
                {
                    if (i != basis_Item)
                    {
                        tempMarginalValues[q] = MARGINAL_NET_INCOMES[i];
                        q++;
                    }
                }

                MATRIX = tempMatrix.Clone();
                OBJECTIVE_FUNCTION = (double[])tempObjValues.Clone();
                xAXIS_HEADER = (int[])tempXAxisValues.Clone();
                MARGINAL_NET_INCOMES = (double[])tempMarginalValues.Clone();

                // The row count is unchanged; only columns are removed.
                cols--;
            }
        }

        /// <summary>
        /// Primal simplex loop: price, choose the entering column and the leaving row, update the
        /// right-hand side and then the matrix, recompute the objective and reduced costs, and drop
        /// a leaving artificial. The body runs once before the optimality test, so each call makes
        /// at least one pivot. It returns 1 when the leaving row repeats too often, otherwise 0
        /// once no nonbasic column has a positive reduced cost.
        /// </summary>
        public int lp_solve()
        {
            int _iterations = 0;
            int matrix_var_up = 0, basis_var_down = 0, basis_Item = 0;
            int tmp_counter = 0;
            // Reduced costs must be current before the first pricing step.
            exec_marginal_net_incomes();
            do
            {
                _iterations++;
                set_iterations(_iterations);
                set_Total_iterations(ITERATIONS_TOT + 1);
                if (ClassVariables.SolvingOptimal == true)
                    set_Total_Solutions(Total_Solutions + 1);

                matrix_var_up = exec_matrix_var_up();
                Application.DoEvents();
                basis_var_down = exec_basis_var_down(matrix_var_up);
                Application.DoEvents();
                // Counts consecutive iterations that leave from the same row.
                if (prev_basis_var_down == basis_var_down)
                    tmp_counter++;
                else
                    tmp_counter = 0;

                // More than 1000 such repeats abandons the solve; in SMAA mode the solving form is
                // also flagged.
                if (tmp_counter > 1000)
                {
                    if (ClassForms.ProblemSolvingUtaGmsForm.MainForm.SolveSmaa)
                        ClassForms.ProblemSolvingSmaaForm.inefficient_solution = true;
                    
                    return 1;
                }

                prev_matrix_var_up = matrix_var_up;
                prev_basis_var_down = basis_var_down;

                // Read before the pivot overwrites this basis slot, so remove_if_big_m sees the
                // label that left.
                basis_Item = this.BASIS[basis_var_down];

                // The right-hand side update reads MATRIX before exec_change_basis replaces it, so
                // these two calls cannot be swapped.
                exec_change_rhs(basis_var_down, matrix_var_up);
                Application.DoEvents();
                exec_change_basis(basis_var_down, matrix_var_up);
                Application.DoEvents();
                OBJECTIVE_value = calculate_objective();
                Application.DoEvents();
                exec_marginal_net_incomes();
                Application.DoEvents();
                // Runs after the reduced costs are recomputed, removing the same position from the
                // freshly computed array.
                remove_if_big_m(basis_Item);
                Application.DoEvents();
            }
            while (check_marginal_net_incomes());
                solving = false;
            ClassVariables.SolvingOptimal = false;
            return 0;
        }

        /// <summary>
        /// Walks bases next to the current one. Each round logs the basis, generates and queues
        /// neighbours, pivots to one queued basis and refreshes VARIABLES_VALUES. It returns false
        /// as soon as a pivot stalls, and true when the queue runs dry.
        /// </summary>
        private bool lp_solve_manas_nedoma()
        {
            int _iterations = 0;

            _iterations++;
            set_iterations_man(_iterations);

            // VARIABLES_VALUES arrives zeroed from post_solve_manas_nedoma, so the += amounts to
            // storing each basic value at its label.
            for (int i = 0; i < RIGHT_HARD_SIDE.Length; i++)
                VARIABLES_VALUES[BASIS[i]] += RIGHT_HARD_SIDE[i];

            set_Total_iterations(0);
            set_Total_Solutions(Total_Solutions + 1);

            MANAS_NEDOMA_SORT = new ArrayList();
            MANAS_NEDOMA_VALUES = new ArrayList();
            BASIS_ARRAY_TOT = new ArrayList();
            // The last column is the one appended by initialize_post_solve; exec_sub_step and
            // step_2 later look for this label in each basis.
            extraVariable = xAXIS_HEADER[xAXIS_HEADER.Length - 1];

            do
            {
                _iterations++;
                set_iterations_man(_iterations);
                calc_r_array();
                calc_g_array();
                calc_w_array();

                // calc_g_array skips bases already queued and exec_iteration removes the one it
                // visits, so the queue can empty and end the loop.
                bool ok = exec_iteration();

                if (!ok)
                    return false;

                VARIABLES_VALUES = new double[cols];
                for (int i = 0; i < RIGHT_HARD_SIDE.Length; i++)
                    VARIABLES_VALUES[BASIS[i]] = RIGHT_HARD_SIDE[i];

                set_Total_iterations(0);
                set_Total_Solutions(Total_Solutions + 1);
            } while(check_if_completed());
            return true;
        }

        /// <summary>
        /// nearOptimalSol is a percentage; for example, 95 becomes the factor 0.95.
        /// </summary>
        public bool solve_manas_nedoma(double globalThres, double criteriaThres, double nearOptimalSol)
        {
            NearOptimalSolutionsThreshold = nearOptimalSol / 100;
            bool result = post_solve_manas_nedoma(globalThres, criteriaThres);
            return result;
        }

        /// <summary>
        /// Needs an earlier Save_Optimal_lp: it clears the lists, restores the saved tableau,
        /// appends the extra row and column, then starts the walk.
        /// </summary>
        private bool post_solve_manas_nedoma(double globalThres, double criteriaThres)
        {
            this.clear_memory();

            set_Total_iterations(0);
            set_Total_Solutions(0);            
            // Restoring must come before initialize_post_solve, which builds on the restored
            // reduced costs and objective value.
            this.reset(false);
            this.initialize_post_solve(NearOptimalSolutionsThreshold);
           

            double[] empty = new double[0];
            VARIABLES_VALUES = make_variables_VALUES(cols);
            // The restored objective times the factor; for example, 100 and 0.95 give 95, the same
            // amount used as the new row's right-hand side before its absolute value is taken.
            CONSESSION_MAN = (OBJECTIVE_value * NearOptimalSolutionsThreshold);
            GAMMA_ARRAY = new ArrayList();
            W_ARRAY = new ArrayList();
            W_ARRAY_TOT = new ArrayList();
            R_ARRAY = new ArrayList();

            bool result = lp_solve_manas_nedoma();
                
            return result;
        }

        // Stochastic Parameters
        public double[] pGlobal;
        public double[][] pCriterion;
        public double TotalGamma;
        public double criteriaGamma;
        public double[] criteriaGammaArray;
        /// <summary>
        /// Fraction set by solve_manas_nedoma and passed to initialize_post_solve.
        /// </summary>
        public double NearOptimalSolutionsThreshold;
        public double globalSatisfaction;
        public double[] criteriaSatisfaction;
        public double globalDemanding;
        public double[] criteriaDemanding;
        public double StabilityIndex;
        public double predictionIndex;

        /// <summary>
        /// Set by step_3 when it takes a basis from K_ARRAY; from then on exec_sub_step adds no
        /// more entries to N_ARRAY. No method in this class sets it back to false.
        /// </summary>
        bool k_checked = false;
    }
}
