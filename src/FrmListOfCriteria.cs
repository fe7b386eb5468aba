/*
 * Runs the criteria step of the solver. Each criterion typed into the input fields becomes one row
 * of ListCriteria, and the row's seven text columns are the master copy of that criterion: name,
 * unit, type, monotonicity, segment list, {min}{best}{max}, and a Y/N value-function string. After
 * every add, edit, removal or dialog change, FixCriteriaArrays reparses all rows into parallel
 * arrays on MainForm.VariablesClass, indexed by row position. CriteriaThreshold and the min, best
 * and max arrays are also kept one slot per row by direct resizing on add and by RemoveThreshold
 * on removal. Every change is pushed to ClassForms.ListOfActionsForm, whose columns and per-action
 * data follow the same criterion order.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using StochasticUta.Properties;

#endregion


namespace StochasticUta
{
    public partial class FrmListOfCriteria : Form
    {

    #region Variables

        /// <summary>
        /// Owning main window, set from MdiParent in the Load handler. It is null until the form
        /// has loaded, and nearly every handler below reads or writes solver state through it.
        /// </summary>
        public FrmMain MainForm;
        /// <summary>
        /// True while TextRangeFrom already holds a '.', so its KeyPress handler can refuse a
        /// second one. It is recomputed from the whole text on every text change.
        /// </summary>
        private bool ContainsDotFrom = false;
        /// <summary>
        /// Same role as ContainsDotFrom, for TextRangeTo.
        /// </summary>
        private bool ContainsDotTo = false;

    #endregion


    #region Constructor

        public FrmListOfCriteria()
        {
            // Builds the controls. The range panel starts hidden, and Discrete and Increasing
            // start checked, which matches what ClearItems restores.
            InitializeComponent();
        }

    #endregion


    #region Methods


    #region Form Events

        //***********************************************************************
        // FrmListOfCriteria_Load() -                                        EVENT
        //***********************************************************************
        // Load the Criteria window Form (FrmListOfCriteria).
        //-------------------------------------------------------------------- INPUT
        // -> (object sender, EventArgs e) - Form LOAD Parameters.
        //------------------------------------------------------------------ GLOBALS
        // [W] MainForm
        //------------------------------------------------------------------ RETURN
        // Nothing.
        //***********************************************************************
        private void FrmListOfCriteria_Load(object sender, EventArgs e)
        {
            // The cast means the form must be opened as an MDI child of FrmMain. A parent of
            // another type throws here, and no parent at all leaves MainForm null, so later
            // handlers hit a null reference on first use.
            MainForm = (FrmMain)MdiParent;
        }

        //***********************************************************************
        // FrmListOfCriteria_FormClosing() -                                 EVENT
        //***********************************************************************
        // Closing the Criteria window Form (FrmListOfCriteria).
        //-------------------------------------------------------------------- INPUT
        // -> (object sender, FormClosingEventArgs e) - Form CLOSING Parameters.
        //------------------------------------------------------------------ GLOBALS
        // Nothing.
        //------------------------------------------------------------------ RETURN
        // Nothing.
        //***********************************************************************
        private void FrmListOfCriteria_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close goes through only when the MDI parent is shutting down; every other close is
            // cancelled. The instance, its rows and the arrays built from them therefore survive,
            // and moving between steps uses Hide and Show instead.
            if (e.CloseReason != CloseReason.MdiFormClosing)
            {
                e.Cancel = true;
            }
        }

    #endregion


    #region Text Boxes Events - KeyPress - TextChange

        //***********************************************************************
        // TextCriterionName_KeyPress() -                                    EVENT
        //***********************************************************************
        // Validate Key Press of the Criterion name.
        //-------------------------------------------------------------------- INPUT
        // (object sender, KeyPressEventArgs e) - Keyboard Key Press Parameters.
        //------------------------------------------------------------------ GLOBALS
        // Nothing.
        //------------------------------------------------------------------ RETURN
        // -> void.
        //***********************************************************************
        private void TextCriterionName_KeyPress(object sender, KeyPressEventArgs ex)
        {
            // The key is upper-cased through a one-character string and turned back into its
            // numeric code.
            int asc = Convert.ToInt32(Convert.ToChar(Convert.ToString(ex.KeyChar).ToUpper()));

            // A code outside 0 to 127 is refused by marking the key handled. Only ASCII letters,
            // digits, symbols and control keys such as Backspace (8) reach the box; for example
            // 'é' is dropped.
            if ((asc >= 0 && asc <= 127) == false)
                ex.Handled = true;
        }

        //***********************************************************************
        // TextMeasuramentUnit_KeyPress() -                                  EVENT
        //***********************************************************************
        // Validate Key Press of the Measurament Unit.
        //-------------------------------------------------------------------- INPUT
        // (object sender, KeyPressEventArgs e) - Keyboard Key Press Parameters.
        //------------------------------------------------------------------ GLOBALS
        // Nothing.
        //------------------------------------------------------------------ RETURN
        // -> void.
        //***********************************************************************
        private void TextMeasuramentUnit_KeyPress(object sender, KeyPressEventArgs ex)
        {
            // Same upper-case round trip as for the criterion name.
            int asc = Convert.ToInt32(Convert.ToChar(Convert.ToString(ex.KeyChar).ToUpper()));

            // The unit is held to the same ASCII-only rule as the name.
            if ((asc >= 0 && asc <= 127) == false)
                ex.Handled = true;
        }

        //***********************************************************************
        // TextNumberOfSegments_KeyPress() -                                 EVENT
        //***********************************************************************
        // Validate Key Press of the Number Of Segments.
        //-------------------------------------------------------------------- INPUT
        // (object sender, KeyPressEventArgs e) - Keyboard Key Press Parameters.
        //------------------------------------------------------------------ GLOBALS
        // Nothing.
        //------------------------------------------------------------------ RETURN
        // -> void.
        //***********************************************************************
        private void TextNumberOfSegments_KeyPress(object sender, KeyPressEventArgs ex)
        {
            // Raw character code of the key, with no case change.
            int asc = Convert.ToInt32(ex.KeyChar);

            // Only digits '0' to '9' (48 to 57), Backspace (8) and Delete (127) are accepted.
            // Typed input is therefore an unsigned whole number for the Convert calls elsewhere;
            // minus signs and decimal separators are refused.
            if (((asc >= 48 && asc <= 57) || asc == 127 || asc == 8) == false)
                ex.Handled = true;
        }

        //***********************************************************************
        // TextRangeFrom_KeyPress() -                                        EVENT
        //***********************************************************************
        // Validate Key Press of the Range.
        //-------------------------------------------------------------------- INPUT
        // (object sender, KeyPressEventArgs e) - Keyboard Key Press Parameters.
        //------------------------------------------------------------------ GLOBALS
        // Nothing.
        //------------------------------------------------------------------ RETURN
        // -> void.
        //***********************************************************************
        private void TextRangeFrom_KeyPress(object sender, KeyPressEventArgs ex)
        {
            // Raw key code for the lower range bound.
            int asc = Convert.ToInt32(ex.KeyChar);

            // Besides digits, Backspace and Delete, a bound also accepts '.' (46) and ',' (44) as
            // decimal marks. No minus key is accepted, so only non-negative bounds can be typed.
            if (((asc >= 48 && asc <= 57) || asc == 127 || asc == 8 || asc == 46 || asc == 44) == false)
                ex.Handled = true;

            // Once ContainsDotFrom is set, a second '.' is refused; after "1.5", another '.' is
            // dropped. Commas are not tracked by the flag.
            if (asc == 46 || asc == 46)
                if (ContainsDotFrom == true)
                    ex.Handled = true;
        }

        //***********************************************************************
        // TextRangeTo_KeyPress() -                                          EVENT
        //***********************************************************************
        // Validate Key Press of the Range.
        //-------------------------------------------------------------------- INPUT
        // (object sender, KeyPressEventArgs e) - Keyboard Key Press Parameters.
        //------------------------------------------------------------------ GLOBALS
        // Nothing.
        //------------------------------------------------------------------ RETURN
        // -> void.
        //***********************************************************************
        private void TextRangeTo_KeyPress(object sender, KeyPressEventArgs ex)
        {
            // Raw key code for the upper range bound.
            int asc = Convert.ToInt32(ex.KeyChar);

            // Same character set as the lower bound.
            if (((asc >= 48 && asc <= 57) || asc == 127 || asc == 8 || asc == 46 || asc == 44) == false)
                ex.Handled = true;

            // Once ContainsDotTo is set, a second '.' is refused, as for the lower bound.
            if (asc == 46 || asc == 46)
                if (ContainsDotTo == true)
                    ex.Handled = true;
        }

        //***********************************************************************
        // TextCriterionName_TextChanged() -                                 EVENT
        //***********************************************************************
        // OnWindowsFormTextBoxChanged.
        //-------------------------------------------------------------------- INPUT
        // (object sender, EventArgs e) - Text Change Parameters.
        //------------------------------------------------------------------ GLOBALS
        // Nothing.
        //------------------------------------------------------------------ RETURN
        // -> void.
        //***********************************************************************
        private void TextCriterionName_TextChanged(object sender, EventArgs e)
        {
            // Each edit of a criterion field re-evaluates the status label. Nothing is stored
            // until Add is pressed.
            CheckIfCriterionHasCompleted();
        }


        //***********************************************************************
        // TextMeasuramentUnit_TextChanged() -                               EVENT
        //***********************************************************************
        // OnWindowsFormTextBoxChanged.
        //-------------------------------------------------------------------- INPUT
        // (object sender, EventArgs e) - Text Change Parameters.
        //------------------------------------------------------------------ GLOBALS
        // Nothing.
        //------------------------------------------------------------------ RETURN
        // -> void.
        //***********************************************************************
        private void TextMeasuramentUnit_TextChanged(object sender, EventArgs e)
        {
            // Refreshes the status label after a unit edit.
            CheckIfCriterionHasCompleted();
        }

        //***********************************************************************
        // TextNumberOfSegments_TextChanged() -                              EVENT
        //***********************************************************************
        // OnWindowsFormTextBoxChanged.
        //-------------------------------------------------------------------- INPUT
        // (object sender, EventArgs e) - Text Change Parameters.
        //------------------------------------------------------------------ GLOBALS
        // Nothing.
        //------------------------------------------------------------------ RETURN
        // -> void.
        //***********************************************************************
        private void TextNumberOfSegments_TextChanged(object sender, EventArgs e)
        {
            // Refreshes the status label, since the segment count decides whether the criterion
            // can count as complete.
            CheckIfCriterionHasCompleted();
        }

        //***********************************************************************
        // TextRangeFrom_TextChanged() -                                     EVENT
        //***********************************************************************
        // OnWindowsFormTextBoxChanged.
        //-------------------------------------------------------------------- INPUT
        // (object sender, EventArgs e) - Text Change Parameters.
        //------------------------------------------------------------------ GLOBALS
        // Nothing.
        //------------------------------------------------------------------ RETURN
        // -> void.
        //***********************************************************************
        private void TextRangeFrom_TextChanged(object sender, EventArgs e)
        {
            // The flag follows the current text. Deleting the dot, or clearing the box, lets the
            // next '.' through again.
            if (TextRangeFrom.Text.Contains("."))
                ContainsDotFrom = true;
            else
                ContainsDotFrom = false;

            CheckIfCriterionHasCompleted();
        }

        //***********************************************************************
        // TextRangeTo_TextChanged() -                                       EVENT
        //***********************************************************************
        // OnWindowsFormTextBoxChanged.
        //-------------------------------------------------------------------- INPUT
        // (object sender, EventArgs e) - Text Change Parameters.
        //------------------------------------------------------------------ GLOBALS
        // Nothing.
        //------------------------------------------------------------------ RETURN
        // -> void.
        //***********************************************************************
        private void TextRangeTo_TextChanged(object sender, EventArgs e)
        {
            // Mirror of the lower-bound logic, for the upper bound.
            if (TextRangeTo.Text.Contains("."))
                ContainsDotTo = true;
            else
                ContainsDotTo = false;

            CheckIfCriterionHasCompleted();
        }

    #endregion


    #region Buttons Events

        //***********************************************************************
        // ButtonAddCriterion_Click() -                                      EVENT
        //***********************************************************************
        // When ADDING a criterion.
        //-------------------------------------------------------------------- INPUT
        // (object sender, EventArgs e) - Button Click.
        //------------------------------------------------------------------ GLOBALS
        // [R] ClassForms.ListOfActionsForm
        // [W] MainForm
        //------------------------------------------------------------------ RETURN
        // Nothing.
        //***********************************************************************
        private void ButtonAddCriterion_Click(object sender, EventArgs e)
        {
            // An exception from the conversions below, such as a segment count or bound whose text
            // does not parse, ends in the message box of the catch block.
            try
            {
                // Checks run in the order name, unit, segment count. The first empty field gets a
                // warning and focus, and the method returns with nothing changed.
                if (TextCriterionName.Text == "")
                {
                    MessageBox.Show(this, "THE FIELD [NAME] IS EMPTY", "TALOS", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    TextCriterionName.Focus();
                    return;
                }


                if (TextMeasuramentUnit.Text == "")
                {
                    MessageBox.Show(this, "THE FIELD [MEASURAMENT UNIT] IS EMPTY", "TALOS", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    TextMeasuramentUnit.Focus();
                    return;
                }


                if (TextNumberOfSegments.Text == "")
                {
                    MessageBox.Show(this, "THE FIELD [NUMBER OF SEGMENTS] IS EMPTY", "TALOS", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    TextNumberOfSegments.Focus();
                    return;
                }

                // Either criterion type needs at least 3 segments. A smaller value is replaced by
                // "3", and the user must press Add again.
                if (TextNumberOfSegments.Text != "")
                {
                    if (Convert.ToDouble(TextNumberOfSegments.Text) < 3)
                    {
                        MessageBox.Show(MainForm, "NUMBER OF SEGMENTS MUST BE GREATER THAN 2", "TALOS", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        TextNumberOfSegments.Text = "3";
                        return;
                    }
                }

                // For a discrete row, column 4 holds the count followed by placeholder names sg1
                // to sgN. Column 5 holds {1}{best}{N} as 1-based positions, and column 6 starts as
                // N with one zero per segment.
                if (RadioTypeDiscrete.Checked == true)
                {
                    ListViewItem CrLvItem = new ListViewItem();

                    CrLvItem.Text = TextCriterionName.Text;
                    CrLvItem.SubItems.Add(TextMeasuramentUnit.Text);
                    CrLvItem.SubItems.Add("Discrete");

                    string GainCost = string.Empty;

                    if (RadioDecreasing.Checked == true)
                        GainCost = "Decreasing";
                    else
                        GainCost = "Increasing";

                    CrLvItem.SubItems.Add(GainCost);
                    CrLvItem.ToolTipText = "Double click to Edit Segments names";
                    // Column 4 begins with the count itself, which FixCriteriaArrays and
                    // EditCriterion read back as the digits before the first '{'. For 3 segments
                    // this builds "3{sg1}{sg2}{sg3}".
                    string Segments = TextNumberOfSegments.Text;

                    for (int i = 0; i < Convert.ToInt32(TextNumberOfSegments.Text); i++)
                    {
                        Segments += "{" + string.Format("sg{0}", i + 1) + "}";
                        Application.DoEvents();
                    }

                    CrLvItem.SubItems.Add(Segments);

                    string ValueStructure = string.Empty;
                    // Column 5 is {min}{best}{max}. With 3 segments, Decreasing gives "{1}{1}{3}",
                    // with the best at the first position, and Increasing gives "{1}{3}{3}", with
                    // the best at the last.
                    if (RadioDecreasing.Checked == true)
                        ValueStructure = "{1}{1}{" + TextNumberOfSegments.Text + "}";
                    else
                        ValueStructure = "{1}{" + TextNumberOfSegments.Text + "}{" + TextNumberOfSegments.Text + "}";

                    CrLvItem.SubItems.Add(ValueStructure);
                    // Column 6 begins with the predefined flag. N means no value function has been
                    // accepted yet through DefineCriterionFunctionToolStripMenuItem_Click.
                    CrLvItem.SubItems.Add("N");

                    // Builds the zero list in place on the last sub-item. For 3 segments, "N"
                    // becomes "N{", then "N{0 0 0 "; the trailing space is cut and "}" closes it
                    // as "N{0 0 0}".
                    CrLvItem.SubItems[CrLvItem.SubItems.Count - 1].Text = CrLvItem.SubItems[CrLvItem.SubItems.Count - 1].Text + "{";
                    for (int i = 0; i < Convert.ToInt16(TextNumberOfSegments.Text); i++)
                        CrLvItem.SubItems[CrLvItem.SubItems.Count - 1].Text = CrLvItem.SubItems[CrLvItem.SubItems.Count - 1].Text + (0) + " ";
                    CrLvItem.SubItems[CrLvItem.SubItems.Count - 1].Text = CrLvItem.SubItems[CrLvItem.SubItems.Count - 1].Text.Remove(CrLvItem.SubItems[CrLvItem.SubItems.Count - 1].Text.Length - 1, 1);
                    CrLvItem.SubItems[CrLvItem.SubItems.Count - 1].Text = CrLvItem.SubItems[CrLvItem.SubItems.Count - 1].Text + "}";

                    // The row is appended, so its index equals the previous row count and matches
                    // the slot appended to each array below.
                    ListCriteria.Items.Add(CrLvItem);

                    // Placeholder "-1" entries keep the min, best and max arrays at one slot per
                    // row. FixCriteriaArrays, called right after, replaces all three arrays with
                    // values parsed from column 5.
                    Array.Resize(ref MainForm.VariablesClass.CriterionMinValue, MainForm.VariablesClass.CriterionMinValue.Length + 1);
                    MainForm.VariablesClass.CriterionMinValue[MainForm.VariablesClass.CriterionMinValue.Length - 1] = "-1";

                    Array.Resize(ref MainForm.VariablesClass.CriterionBestvalue, MainForm.VariablesClass.CriterionBestvalue.Length + 1);
                    MainForm.VariablesClass.CriterionBestvalue[MainForm.VariablesClass.CriterionBestvalue.Length - 1] = -1;

                    Array.Resize(ref MainForm.VariablesClass.CriterionMaxValue, MainForm.VariablesClass.CriterionMaxValue.Length + 1);
                    MainForm.VariablesClass.CriterionMaxValue[MainForm.VariablesClass.CriterionMaxValue.Length - 1] = "-1";


                    // FixCriteriaArrays never rebuilds CriteriaThreshold, so this resize is what
                    // gives the new criterion its threshold slot, starting at 0.
                    Array.Resize(ref MainForm.CriteriaThreshold, MainForm.CriteriaThreshold.Length + 1);
                    MainForm.CriteriaThreshold[MainForm.CriteriaThreshold.Length - 1] = 0;


                    // Rebuilds every VariablesClass criterion array from the rows. The true
                    // argument then empties the input fields for the next criterion.
                    FixCriteriaArrays(true);
                    // Gives the actions form a matching column and drop-down entry for the new
                    // criterion.
                    FixActionsListColumnsAndCheck();
                }
                else if (RadioTypeContinuous.Checked == true)
                {
                    // A continuous criterion also needs both range bounds. Focus goes to the lower
                    // bound if it is empty, then to the upper bound if that is empty, so with both
                    // empty the upper bound ends up focused.
                    if (TextRangeFrom.Text == "" || TextRangeTo.Text == "")
                    {
                        MessageBox.Show(this, "YOU MUST FILL THE CRITERION RANGE [FROM] - [TO]", "TALOS", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

                        if (TextRangeFrom.Text == "")
                            TextRangeFrom.Focus();
                        if (TextRangeTo.Text == "")
                            TextRangeTo.Focus();

                        return;
                    }

                    ListViewItem CrLvItem = new ListViewItem();

                    CrLvItem.Text = TextCriterionName.Text;
                    CrLvItem.SubItems.Add(TextMeasuramentUnit.Text);
                    CrLvItem.SubItems.Add("Continuous");

                    string GainCost = string.Empty;
                    if (RadioDecreasing.Checked == true)
                        GainCost = "Decreasing";
                    else
                        GainCost = "Increasing";


                    CrLvItem.SubItems.Add(GainCost);

                    // Round-trips the count through an integer, so text like "05" becomes "5". The
                    // count prefix of column 4 then has a single form.
                    TextNumberOfSegments.Text = Convert.ToInt32(TextNumberOfSegments.Text).ToString();
                    string Segments = TextNumberOfSegments.Text;
                    float Mini;
                    float Maxi;
                    float valueOfRange;
                    float valueForEachRangeSegment;

                    Mini = Convert.ToSingle(TextRangeFrom.Text);
                    Maxi = Convert.ToSingle(TextRangeTo.Text);
                    // The breakpoints split the range into count - 1 equal steps, so the first
                    // breakpoint is the lower bound and the last is the upper bound. From 0 to 10
                    // with 3 segments the step is 10 / 2 = 5.
                    valueOfRange = Maxi - Mini;
                    valueForEachRangeSegment = valueOfRange / (Convert.ToInt32(TextNumberOfSegments.Text) - 1);

                    // Each breakpoint is rounded to 3 decimals and becomes a segment name. The
                    // example above gives "3{0}{5}{10}"; FixCriteriaArrays later measures these
                    // numeric names against the best value.
                    for (int i = 0; i < Convert.ToInt32(TextNumberOfSegments.Text); i++)
                    {
                        Segments += "{" + string.Format("{0}", Math.Round(Mini + valueForEachRangeSegment * i, 3)) + "}";
                        Application.DoEvents();
                    }

                    CrLvItem.SubItems.Add(Segments);

                    string ValueStructure = string.Empty;
                    // Column 5 keeps the typed bound text. Decreasing puts the best at the lower
                    // bound, as in "{0}{0}{10}", and Increasing puts it at the upper bound, as in
                    // "{0}{10}{10}".
                    if (RadioDecreasing.Checked == true)
                        ValueStructure = "{" + TextRangeFrom.Text + "}" + "{" + TextRangeFrom.Text + "}" + "{" + TextRangeTo.Text + "}";
                    else

                        ValueStructure = "{" + TextRangeFrom.Text + "}" + "{" + TextRangeTo.Text + "}" + "{" + TextRangeTo.Text + "}";

                    CrLvItem.SubItems.Add(ValueStructure);

                    // Same all-zero N{...} value string as for a discrete criterion.
                    CrLvItem.SubItems.Add("N");
                    CrLvItem.SubItems[CrLvItem.SubItems.Count - 1].Text = CrLvItem.SubItems[CrLvItem.SubItems.Count - 1].Text + "{";
                    for (int i = 0; i < Convert.ToInt16(TextNumberOfSegments.Text); i++)
                        CrLvItem.SubItems[CrLvItem.SubItems.Count - 1].Text = CrLvItem.SubItems[CrLvItem.SubItems.Count - 1].Text + (0) + " ";
                    CrLvItem.SubItems[CrLvItem.SubItems.Count - 1].Text = CrLvItem.SubItems[CrLvItem.SubItems.Count - 1].Text.Remove(CrLvItem.SubItems[CrLvItem.SubItems.Count - 1].Text.Length - 1, 1);
                    CrLvItem.SubItems[CrLvItem.SubItems.Count - 1].Text = CrLvItem.SubItems[CrLvItem.SubItems.Count - 1].Text + "}";

                    ListCriteria.Items.Add(CrLvItem);

                    // The slots receive the typed bounds, with the upper bound in the best slot.
                    // FixCriteriaArrays, run right after, reparses all three from column 5, whose
                    // best follows the monotonicity.
                    Array.Resize(ref MainForm.VariablesClass.CriterionMinValue, MainForm.VariablesClass.CriterionMinValue.Length + 1);
                    MainForm.VariablesClass.CriterionMinValue[MainForm.VariablesClass.CriterionMinValue.Length - 1] = TextRangeFrom.Text;

                    Array.Resize(ref MainForm.VariablesClass.CriterionBestvalue, MainForm.VariablesClass.CriterionBestvalue.Length + 1);
                    MainForm.VariablesClass.CriterionBestvalue[MainForm.VariablesClass.CriterionBestvalue.Length - 1] = Convert.ToSingle(TextRangeTo.Text);

                    Array.Resize(ref MainForm.VariablesClass.CriterionMaxValue, MainForm.VariablesClass.CriterionMaxValue.Length + 1);
                    MainForm.VariablesClass.CriterionMaxValue[MainForm.VariablesClass.CriterionMaxValue.Length - 1] = TextRangeTo.Text;

                    // The new threshold slot starts at 0, as for a discrete criterion.
                    Array.Resize(ref MainForm.CriteriaThreshold, MainForm.CriteriaThreshold.Length + 1);
                    MainForm.CriteriaThreshold[MainForm.CriteriaThreshold.Length - 1] = 0;


                    FixCriteriaArrays(true);
                    FixActionsListColumnsAndCheck();
                }
            }
            catch (Exception ex)
            {
                // Only the exception text is shown. Any change made before the throw is kept;
                // nothing is rolled back.
                MessageBox.Show(this, "EXCEPTION: " + ex.Message, "TALOS", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        //***********************************************************************
        // ButtonClear_Click() -                                             EVENT
        //***********************************************************************
        // OnWindowsFormButtonClick.
        //-------------------------------------------------------------------- INPUT
        // (object sender, EventArgs e) - Button Click.
        //------------------------------------------------------------------ GLOBALS
        // Nothing.
        //------------------------------------------------------------------ RETURN
        // Nothing.
        //***********************************************************************
        private void ButtonClear_Click(object sender, EventArgs e)
        {
            // Only the input fields are cleared. Existing rows and the solver arrays are left
            // untouched.
            if (MessageBox.Show(this, "DO YOU WANT TO CLEAR ALL THE FIELDS?", "TALOS", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                ClearItems();
        }

        //***********************************************************************
        // DefineToolStripMenuItem_Click() -                                 EVENT
        //***********************************************************************
        // When clicking on Define context menu about choosing best value.
        //-------------------------------------------------------------------- INPUT
        // (object sender, EventArgs e) - Button Click.
        //------------------------------------------------------------------ GLOBALS
        // [W] MainForm
        //------------------------------------------------------------------ RETURN
        // Nothing.
        //***********************************************************************
        private void DefineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acts on the first selected row, the only one because the list allows a single
            // selection. ListCriteria_SelectedIndexChanged shows this menu item only for
            // continuous rows.
            if (ListCriteria.SelectedItems.Count > 0)
            {
                int selectedItem = ListCriteria.SelectedItems[0].Index;
                FrmBestValueOfTheCriterion BestValue = new FrmBestValueOfTheCriterion();
                // Min and max are stored as text and parsed here. The dialog gets the current best
                // as text to edit.
                BestValue.MaxValue = Convert.ToSingle(MainForm.VariablesClass.CriterionMaxValue[selectedItem]);
                BestValue.MinValue = Convert.ToSingle(MainForm.VariablesClass.CriterionMinValue[selectedItem]);
                BestValue.TextValue.Text = MainForm.VariablesClass.CriterionBestvalue[selectedItem].ToString();
                BestValue.TextCriterionName.Text = ListCriteria.SelectedItems[0].Text;
                DialogResult dr = BestValue.ShowDialog();

                if (dr == DialogResult.OK)
                {
                    // The dialog text is parsed as the new best. A non-numeric value throws out of
                    // this handler, which has no catch.
                    MainForm.VariablesClass.CriterionBestvalue[selectedItem] = Convert.ToSingle(BestValue.TextValue.Text);

                    // Column 5 is rewritten from the parsed numbers; min 0, best 7 and max 10 give
                    // "{0}{7}{10}". This column, not the array, is what FixCriteriaArrays reads
                    // back.
                    ListCriteria.SelectedItems[0].SubItems[5].Text = "{" + Convert.ToSingle(MainForm.VariablesClass.CriterionMinValue[selectedItem]) + "}" + "{" + Convert.ToSingle(MainForm.VariablesClass.CriterionBestvalue[selectedItem]) + "}" + "{" + Convert.ToSingle(MainForm.VariablesClass.CriterionMaxValue[selectedItem]) + "}";

                    MainForm.StatusLabel.Text = "SYSTEM STATUS: FIXING SEGMENTS";

                    // FixCriteriaArrays derives the special segment list of a continuous criterion
                    // from the best value, so any defined value function is dropped here. The flag
                    // is cleared and column 6 is reset to one zero per segment, e.g. "N{0 0 0}".
                    MainForm.VariablesClass.CriterionSegmentStructureArray[selectedItem].IsCriterionFunctionPredefined = false;
                    string CrSegmentValue = "N{";
                    for (int i = 0; i < MainForm.VariablesClass.CriterionNumberOfSegments[selectedItem]; i++)
                        CrSegmentValue = CrSegmentValue + 0 + " ";
                    CrSegmentValue = CrSegmentValue.Remove(CrSegmentValue.Length - 1, 1);
                    CrSegmentValue = CrSegmentValue + "}";

                    ListCriteria.SelectedItems[0].SubItems[6].Text = CrSegmentValue;

                    // Reparses all rows with the new columns 5 and 6. The false argument keeps
                    // whatever is in the input fields.
                    FixCriteriaArrays(false);
                    MainForm.StatusLabel.Text = "SYSTEM STATUS: IDLE ...";
                }
            }
        }

        //***********************************************************************
        // ButtonRemoveCriterion_Click() -                                   EVENT
        //***********************************************************************
        // On pressing the Remove Criterion button
        //-------------------------------------------------------------------- INPUT
        // (object sender, EventArgs e) - Button Click.
        //------------------------------------------------------------------ GLOBALS
        // Nothing.
        //------------------------------------------------------------------ RETURN
        // Nothing.
        //***********************************************************************
        private void ButtonRemoveCriterion_Click(object sender, EventArgs e)
        {
            try
            {
                // A selected row is required; without one only an information message is shown.
                if (ListCriteria.SelectedItems.Count > 0)
                {
                    if (MessageBox.Show(this, "DO YOU WANT TO DELETE THE SELECTED CRITERION?", "TALOS", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Both cleanups read the selected row's index, so they must run before the
                        // row is removed. FixActions drops the criterion's entry and cell from
                        // every action, and RemoveThreshold drops its min, best, max and threshold
                        // slots.
                        FixActions();
                        RemoveThreshold(ListCriteria.SelectedItems[0]);

                        // With MultiSelect off, this loop removes the single selected row.
                        foreach (ListViewItem Item in ListCriteria.SelectedItems)
                            Item.Remove();

                        // Rebuilds the arrays, so later rows shift down one index, and clears the
                        // input fields.
                        FixCriteriaArrays(true);
                    }
                }
                else
                    MessageBox.Show(this, "YOU HAVE TO SELECT A CRITERION TO DELETE", "TALOS", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                // Runs whether or not a criterion was removed, rebuilding the actions form's
                // criterion columns and drop-down from the current rows.
                FixActionsListColumnsAndCheck();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(this, "EXCEPTION: " + ex.Message, "TALOS", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        //***********************************************************************
        // ButtonEditCriterion_Click() -                                     EVENT
        //***********************************************************************
        // On pressing the Edit Criterion button.
        //-------------------------------------------------------------------- INPUT
        // (object sender, EventArgs e) - Button Click.
        //------------------------------------------------------------------ GLOBALS
        // Nothing.
        //------------------------------------------------------------------ RETURN
        // Nothing.
        //***********************************************************************
        private void ButtonEditCriterion_Click(object sender, EventArgs e)
        {
            try
            {
                // EditCriterion moves the row's data into the input fields and deletes the row.
                // The actions form's columns are then rebuilt for the shorter list.
                EditCriterion();
                FixActionsListColumnsAndCheck();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "EXCEPTION: " + ex.Message, "TALOS", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        //***********************************************************************
        // ButtonReset_Click() -                                             EVENT
        //***********************************************************************
        // On pressing the Reset Toolbox button.
        //-------------------------------------------------------------------- INPUT
        // (object sender, EventArgs e) - Button Click.
        //------------------------------------------------------------------ GLOBALS
        // [W] ClassForms.ListOfCriteriaForm
        //------------------------------------------------------------------ RETURN
        // Nothing.
        //***********************************************************************
        private void ButtonReset_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "DO YOU WANT TO RESET THE SOLVER?", "TALOS", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // ResetSolver wipes criteria, actions, solver variables and menu state. The form
                // held in ClassForms.ListOfCriteriaForm is then shown again as the starting step.
                ResetSolver();
                ClassForms.ListOfCriteriaForm.Show();
            }
        }

        //***********************************************************************
        // ButtonNext_Click() -                                              EVENT
        //***********************************************************************
        // When starting the process for the Actions.
        //-------------------------------------------------------------------- INPUT
        // (object sender, EventArgs e) - Button Click.
        //------------------------------------------------------------------ GLOBALS
        // [W] ClassForms.ListOfActionsForm
        // [W] MainForm
        //------------------------------------------------------------------ RETURN
        // Nothing.
        //***********************************************************************
        private void ButtonNext_Click(object sender, EventArgs e)
        {
            // At least one criterion must exist before the actions step opens.
            if (ListCriteria.Items.Count == 0)
                MessageBox.Show(this, "YOU MUST ADD AT LEAST ONE CRITERION", "TALOS", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            else
            {
                // Rebuilds the arrays and clears the input fields, so a half-typed criterion that
                // was never added is discarded.
                FixCriteriaArrays(true);
                FixActionsListColumnsAndCheck();
            
                // Per-action data is refilled only when actions already exist, which brings it in
                // line with the current criteria.
                if (ClassForms.ListOfActionsForm.ListActions.Items.Count > 0)
                    ClassForms.ListOfActionsForm.FillActionFinalStructureArray(true);

                // Index 0 of CheckCriteria is the "[Select a criterion]" entry added by
                // FixActionsListColumnsAndCheck.
                ClassForms.ListOfActionsForm.CheckCriteria.SelectedIndex = 0;
                ClassForms.ListOfActionsForm.CheckDistributionType.SelectedIndex = 0;
                // The form is hidden rather than closed, since its FormClosing handler would
                // cancel a close.
                this.Hide();
                ClassForms.ListOfActionsForm.Show();
            }
        }

        //***********************************************************************
        // DefineCriterionFunctionToolStripMenuItem_Click() -                EVENT
        //***********************************************************************
        // When clicking context menu define utility function.
        //-------------------------------------------------------------------- INPUT
        // (object sender, EventArgs e) - Button Click.
        //------------------------------------------------------------------ GLOBALS
        // [W] MainForm
        //------------------------------------------------------------------ RETURN
        // Nothing.
        //***********************************************************************
        private void DefineCriterionFunctionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The selected row's index is also its index in every VariablesClass array read below.
            if (ListCriteria.SelectedItems.Count > 0)
            {
                int CriterionId = ListCriteria.SelectedItems[0].Index;
                FrmCriterionFunction CriterionFunctionForm = new FrmCriterionFunction();
                CriterionFunctionForm.Owner = this;
                CriterionFunctionForm.CrtFunction.Titles[0].Text = "Criterion Name: " + ListCriteria.SelectedItems[0].Text;
                CriterionFunctionForm.CriterionId = CriterionId;

                CriterionFunctionForm.CriterionType = ListCriteria.SelectedItems[0].SubItems[2].Text;
                // The dialog gets the special segment count and names. For a continuous criterion
                // these come from the distance-from-best ordering in FixCriteriaArrays and may be
                // fewer than the row's segments.
                CriterionFunctionForm.NumberOfSegments = MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionId];
                CriterionFunctionForm.CriterionSegment = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentNameSpecial;

                //Clear graph
                CriterionFunctionForm.CrtFunction.Series[0].Points.Clear();
                // The Y values go into a new array sized to the special count. The X labels are a
                // clone of the special names, so the chart binding does not hold the stored names
                // array.
                double[] ArrayDouble = new double[CriterionFunctionForm.NumberOfSegments];
                string[] ArrayString = (string[])CriterionFunctionForm.CriterionSegment.Clone();

                // With no defined function, a linear default from 0 to 1 is written into the
                // stored special values and drawn on the chart. With 4 segments the step is 1/3:
                // the stored values are 0, 0.333, 0.667 and 1, and the charted values are 0, 0.33,
                // 0.67 and 1.
                if (MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].IsCriterionFunctionPredefined == false)
                {
                    for (int i2 = 0; i2 < CriterionFunctionForm.NumberOfSegments; i2++)
                    {
                        MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentValueSpecial[i2] = Math.Round(1.0f / ((float)CriterionFunctionForm.NumberOfSegments - 1.0f) * ((float)i2), 3);
                        //FIX it to 2 decimals to avoid bugs
                        ArrayDouble[i2] = Math.Round(1.0f / ((float)CriterionFunctionForm.NumberOfSegments - 1.0f) * ((float)i2), 2);
                    }
                }
                else
                    ArrayDouble = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentValueSpecial;

                // In the defined case ArrayDouble is the stored special value array itself, not a
                // copy, so the dialog and the chart both refer to it. In the default case it is
                // the 2-decimal chart copy.
                CriterionFunctionForm.CriterionCriterionSegmentValue = ArrayDouble;
                // Binds the segment names as X values and the values as the single Y series.
                CriterionFunctionForm.CrtFunction.Series[0].Points.DataBindXY(ArrayString, new System.Collections.IEnumerable[] { ArrayDouble });

                // The dialog gets its own reference to the main window, taken from MdiParent just
                // as MainForm is.
                CriterionFunctionForm.MainForm = (FrmMain)MdiParent;

                DialogResult dr = CriterionFunctionForm.ShowDialog();

                // OK marks the function as defined and writes column 6 as Y followed by whatever
                // CriterionSegmentValueSpecial holds after the dialog, e.g. "Y{0 0.4 1}".
                // FixCriteriaArrays parses this string back on its next run.
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].IsCriterionFunctionPredefined = true;
                    string CrSegmentValue = "Y{";
                    for (int i2 = 0; i2 < CriterionFunctionForm.NumberOfSegments; i2++)
                    {
                        double ValueToStore = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentValueSpecial[i2];
                        CrSegmentValue = CrSegmentValue + ValueToStore + " ";
                    }
                    CrSegmentValue = CrSegmentValue.Remove(CrSegmentValue.Length - 1, 1);
                    CrSegmentValue = CrSegmentValue + "}";

                    ListCriteria.SelectedItems[0].SubItems[6].Text = CrSegmentValue;
                }
                else if (dr == System.Windows.Forms.DialogResult.Cancel)
                {
                    // Cancel keeps the stored values in column 6 but marks them as not defined
                    // with an N prefix. Any other dialog result leaves the row unchanged.
                    MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].IsCriterionFunctionPredefined = false;
                    string CrSegmentValue = "N{";
                    for (int i2 = 0; i2 < CriterionFunctionForm.NumberOfSegments; i2++)
                    {
                        double ValueToStore = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentValueSpecial[i2];
                        CrSegmentValue = CrSegmentValue + ValueToStore + " ";
                    }
                    CrSegmentValue = CrSegmentValue.Remove(CrSegmentValue.Length - 1, 1);
                    CrSegmentValue = CrSegmentValue + "}";

                    ListCriteria.SelectedItems[0].SubItems[6].Text = CrSegmentValue;
                }
            }
        }

        //***********************************************************************
        // DefineThresholdToolStripMenuItem_Click() -                        EVENT
        //***********************************************************************
        // When clicking context menu define threshold.
        //-------------------------------------------------------------------- INPUT
        // (object sender, EventArgs e) - Button Click.
        //------------------------------------------------------------------ GLOBALS
        // [W] MainForm
        //------------------------------------------------------------------ RETURN
        // Nothing.
        //***********************************************************************
        private void DefineThresholdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The threshold is edited by row index in MainForm.CriteriaThreshold, which Add and
            // RemoveThreshold keep at one slot per row.
            if (ListCriteria.SelectedItems.Count > 0)
            {
                int selectedItem = ListCriteria.SelectedItems[0].Index;
                FrmCriterionTheshold Threshold = new FrmCriterionTheshold();
                Threshold.TextValue.Text = MainForm.CriteriaThreshold[selectedItem].ToString();
                Threshold.TextCriterionName.Text = ListCriteria.SelectedItems[0].Text;

                // On OK the text is parsed as a float. A non-numeric value throws out of this
                // handler, which has no catch.
                if (Threshold.ShowDialog() == DialogResult.OK)
                    MainForm.CriteriaThreshold[selectedItem] = Convert.ToSingle(Threshold.TextValue.Text);
            }
        }

    #endregion


    #region ListView Events

        //***********************************************************************
        // ListCriteria_DoubleClick() -                                      EVENT
        //***********************************************************************
        // When double clicking a Criterion.
        //-------------------------------------------------------------------- INPUT
        // (object sender, EventArgs e) - ListBox Double Click.
        //------------------------------------------------------------------ GLOBALS
        // [W] MainForm
        //------------------------------------------------------------------ RETURN
        // Nothing.
        //***********************************************************************
        private void ListCriteria_DoubleClick(object sender, EventArgs e)
        {
            // Opens the segment-name editor for the selected row, filled from CriterionSegmentName
            // in the typed order.
            if (ListCriteria.SelectedItems.Count > 0)
            {
                FrmSegmentsOfTheCriterion SegmentForm = new FrmSegmentsOfTheCriterion();
                // The count is read before the dialog opens and becomes the prefix of the rebuilt
                // column 4.
                int temp_NumberOfSegments = MainForm.VariablesClass.CriterionNumberOfSegments[ListCriteria.SelectedItems[0].Index];

                for (int i = 0; i < MainForm.VariablesClass.CriterionSegmentStructureArray[ListCriteria.SelectedItems[0].Index].CriterionSegmentName.Length; i++)
                {
                    SegmentForm.lvCriterionSegmentStructureArray.Items.Add(string.Format("{0}", MainForm.VariablesClass.CriterionSegmentStructureArray[ListCriteria.SelectedItems[0].Index].CriterionSegmentName[i]));

                    // Only discrete names get the edit tooltip.
                    if (ListCriteria.SelectedItems[0].SubItems[2].Text == "Discrete")
                        SegmentForm.lvCriterionSegmentStructureArray.Items[i].ToolTipText = "Double click to Edit";

                    Application.DoEvents();
                }

                // For continuous rows the names are numeric breakpoints. The dialog's Panel1 and
                // ButtonNext are hidden, and OpenTheWindow is set to false.
                if (ListCriteria.SelectedItems[0].SubItems[2].Text == "Continuous")
                {
                    SegmentForm.Panel1.Visible = false;
                    SegmentForm.ButtonNext.Visible = false;
                    SegmentForm.OpenTheWindow = false;
                }
                else
                    SegmentForm.OpenTheWindow = true;

                SegmentForm.LabelCrName.Text = ListCriteria.SelectedItems[0].Text;

                SegmentForm.lvCriterionSegmentStructureArray.Columns[0].Width = 200;

                DialogResult dr = SegmentForm.ShowDialog();
                string newSegmentName = string.Empty;

                // On OK each name goes back into CriterionSegmentName, and column 4 is rebuilt as
                // the count plus braced names; 3 with a, b and c gives "3{a}{b}{c}".
                // FixCriteriaArrays splits this text at braces, so the names are expected to
                // contain none.
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (ListViewItem item in SegmentForm.lvCriterionSegmentStructureArray.Items)
                    {
                        MainForm.VariablesClass.CriterionSegmentStructureArray[ListCriteria.SelectedItems[0].Index].CriterionSegmentName[item.Index] = item.Text;
                        newSegmentName = newSegmentName + "{" + string.Format("{0}", item.Text) + "}";
                        Application.DoEvents();
                    }
                    ListCriteria.SelectedItems[0].SubItems[4].Text = temp_NumberOfSegments + newSegmentName;

                    // Reparses the rows so the special names follow the new names. The true
                    // argument also clears the input fields.
                    FixCriteriaArrays(true);
                }

            }
        }

        //***********************************************************************
        // ListCriteria_SelectedIndexChanged() -                             EVENT
        //***********************************************************************
        // Only when the List of Criteria has been changed.
        //-------------------------------------------------------------------- INPUT
        // (object sender, EventArgs e) - ListBox Value Change.
        //------------------------------------------------------------------ GLOBALS
        // Nothing.
        //------------------------------------------------------------------ RETURN
        // Nothing.
        //***********************************************************************
        private void ListCriteria_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items 0 and 1 are "Define Best Value" and its separator, shown only for continuous
            // criteria. Items 2 and 3, the value function and the threshold, are shown for any
            // selected row.
            if (ListCriteria.SelectedItems.Count == 0)
            {
                ContextMenuStripCriteria.Items[0].Visible = false;
                ContextMenuStripCriteria.Items[1].Visible = false;
                ContextMenuStripCriteria.Items[2].Visible = false;
                ContextMenuStripCriteria.Items[3].Visible = false;
            }
            else
            {
                // The type comes from the text of column 2, which Add writes as exactly "Discrete"
                // or "Continuous".
                if (ListCriteria.SelectedItems[0].SubItems[2].Text == "Continuous")
                {
                    ContextMenuStripCriteria.Items[0].Visible = true;
                    ContextMenuStripCriteria.Items[1].Visible = true;
                    ContextMenuStripCriteria.Items[2].Visible = true;
                    ContextMenuStripCriteria.Items[3].Visible = true;
                }
                else
                {
                    ContextMenuStripCriteria.Items[0].Visible = false;
                    ContextMenuStripCriteria.Items[1].Visible = false;
                    ContextMenuStripCriteria.Items[2].Visible = true;
                    ContextMenuStripCriteria.Items[3].Visible = true;
                }
            }
        }
    
    #endregion


    #region RadioButton Events

        //***********************************************************************
        // RadioTypeContinuous_CheckedChanged()  -                           EVENT
        //***********************************************************************
        // When changing selection in any radio button in Type.
        //-------------------------------------------------------------------- INPUT
        // (object sender, EventArgs e) - On CheckedChanged.
        //------------------------------------------------------------------ GLOBALS
        // Nothing.
        //------------------------------------------------------------------ RETURN
        // Nothing.
        //***********************************************************************
        private void RadioTypeContinuous_CheckedChanged(object sender, EventArgs e)
        {
            // This handler is wired to both type radios, so it runs for the button being unchecked
            // and for the one being checked.
            if (RadioTypeDiscrete.Checked == true)
            {
                // Hiding the panel keeps any range text; Add ignores that text for discrete
                // criteria.
                PanelRange.Visible = false;
            }
            else
            {
                // Switching to continuous always starts with empty bounds. EditCriterion relies on
                // this by setting the radio before it fills the bounds.
                TextRangeFrom.Text = string.Empty;
                TextRangeTo.Text = string.Empty;
                PanelRange.Visible = true;
            }

            // The completeness rules differ by type, so the label is refreshed.
            CheckIfCriterionHasCompleted();
        }

    #endregion


    #region Coding Functions

        //***********************************************************************
        // FixCriteriaArrays() -                                            METHOD
        //***********************************************************************
        // Fix the criteria arrays.
        //-------------------------------------------------------------------- INPUT
        // (bool ClearItemsVar) - Flag to clear criterion items.
        //------------------------------------------------------------------ GLOBALS
        // [W] MainForm
        //------------------------------------------------------------------ RETURN
        // Nothing.
        //***********************************************************************
        public void FixCriteriaArrays(bool ClearItemsVar)
        {
            // Every per-criterion array is allocated fresh at the row count. All earlier contents
            // are discarded, including value-function values not written into column 6, and each
            // segment structure entry starts with default fields.
            MainForm.VariablesClass.NumberOfCriteria = ListCriteria.Items.Count;
            MainForm.VariablesClass.CriterionName = new string[ListCriteria.Items.Count];
            MainForm.VariablesClass.CriterionMeasuramentUnit = new string[ListCriteria.Items.Count];
            MainForm.VariablesClass.CriterionType = new string[ListCriteria.Items.Count];
            MainForm.VariablesClass.CriterionMonotonicity = new string[ListCriteria.Items.Count];
            MainForm.VariablesClass.CriterionNumberOfSegments = new int[ListCriteria.Items.Count];
            MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial = new int[ListCriteria.Items.Count];
            MainForm.VariablesClass.CriterionSegmentStructureArray = new ClassSolverVariables.CriterionSegmentStructure[ListCriteria.Items.Count];
            MainForm.VariablesClass.CriterionMinValue = new string[ListCriteria.Items.Count];
            MainForm.VariablesClass.CriterionBestvalue = new float[ListCriteria.Items.Count];
            MainForm.VariablesClass.CriterionMaxValue = new string[ListCriteria.Items.Count];

            //Fill arrays with items from listview
            foreach (ListViewItem item in ListCriteria.Items)
            {
                // Columns 0 to 3 are copied as text into name, unit, type and monotonicity.
                MainForm.VariablesClass.CriterionName[item.Index] = item.SubItems[0].Text;
                MainForm.VariablesClass.CriterionMeasuramentUnit[item.Index] = item.SubItems[1].Text;
                MainForm.VariablesClass.CriterionType[item.Index] = item.SubItems[2].Text;
                MainForm.VariablesClass.CriterionMonotonicity[item.Index] = item.SubItems[3].Text;

                // The segment count is the digits before the first '{' in column 4; setting i to
                // the length ends the loop. "3{sg1}{sg2}{sg3}" gives "3".
                string tempNoOfSegment = string.Empty;
                for (int i = 0; i < item.SubItems[4].Text.Length; i++)
                {
                    if (item.SubItems[4].Text[i] != '{')
                        tempNoOfSegment = tempNoOfSegment + item.SubItems[4].Text[i];
                    else
                        i = item.SubItems[4].Text.Length;
                }
                // The name, special name and value arrays are sized to the count. The function
                // flag starts false and is set from column 6 at the end.
                MainForm.VariablesClass.CriterionNumberOfSegments[item.Index] = Convert.ToInt32(tempNoOfSegment);
                MainForm.VariablesClass.CriterionSegmentStructureArray[item.Index].CriterionSegmentName = new string[Convert.ToInt32(tempNoOfSegment)];
                MainForm.VariablesClass.CriterionSegmentStructureArray[item.Index].CriterionSegmentNameSpecial = new string[Convert.ToInt32(tempNoOfSegment)];
                MainForm.VariablesClass.CriterionSegmentStructureArray[item.Index].CriterionSegmentValue = new double[Convert.ToInt32(tempNoOfSegment)];
                MainForm.VariablesClass.CriterionSegmentStructureArray[item.Index].IsCriterionFunctionPredefined = false;


                String CrSegmentName = string.Empty;
                int CrSegmentCounter = 0;

                // temp only bounds the loop. Characters are read from the full column 4 text
                // starting at index 0, and the count digits are passed over because they are not
                // '{'.
                string temp = item.SubItems[4].Text.Remove(0, tempNoOfSegment.Length);
                for (int i = 0; i < temp.Length; i++)
                {
                    // At a '{' the inner loop reads up to and including the closing '}'. "{sg1}"
                    // yields "sg1}", and the brace is trimmed when the name is stored.
                    if (item.SubItems[4].Text[i] == '{')
                        do
                        {
                            i++;
                            CrSegmentName = CrSegmentName + item.SubItems[4].Text[i];
                        } while (item.SubItems[4].Text[i] != '}');

                    if (CrSegmentName.Length > 0)
                    {
                        // Decreasing criteria fill the special names from the back, so sg1, sg2,
                        // sg3 become sg3, sg2, sg1. CriterionSegmentName keeps the typed order.
                        if (MainForm.VariablesClass.CriterionMonotonicity[item.Index] == "Decreasing")
                            MainForm.VariablesClass.CriterionSegmentStructureArray[item.Index].CriterionSegmentNameSpecial[MainForm.VariablesClass.CriterionNumberOfSegments[item.Index] - CrSegmentCounter - 1] = CrSegmentName.Remove(CrSegmentName.Length - 1, 1);
                        else
                            MainForm.VariablesClass.CriterionSegmentStructureArray[item.Index].CriterionSegmentNameSpecial[CrSegmentCounter] = CrSegmentName.Remove(CrSegmentName.Length - 1, 1);

                        MainForm.VariablesClass.CriterionSegmentStructureArray[item.Index].CriterionSegmentName[CrSegmentCounter] = CrSegmentName.Remove(CrSegmentName.Length - 1, 1);
                        CrSegmentCounter++;
                    }
                    // Reset, so characters outside a braced group never add a name.
                    CrSegmentName = string.Empty;
                }

                CrSegmentName = string.Empty;
                CrSegmentCounter = 0;

                // Column 5 is read as three braced groups in a single pass: min, best, max. The
                // outer loop's own increment then moves past the end.
                temp = item.SubItems[5].Text;

                for (int i = 0; i < temp.Length; i++)
                {
                    // The first group is the minimum, kept as text; "{0}{5}{10}" gives "0".
                    if (item.SubItems[5].Text[i] == '{')
                    {
                        do
                        {
                            i++;
                            CrSegmentName = CrSegmentName + item.SubItems[5].Text[i];
                        } while (item.SubItems[5].Text[i] != '}');

                        if (CrSegmentName.Length > 0)
                        {
                            CrSegmentCounter++;
                            MainForm.VariablesClass.CriterionMinValue[item.Index] = CrSegmentName.Remove(CrSegmentName.Length - 1, 1);
                        }
                    }
                    CrSegmentName = string.Empty;
                    // Steps onto the '{' of the second group, the best value.
                    i++;
                    if (item.SubItems[5].Text[i] == '{')
                    {
                        do
                        {
                            i++;
                            CrSegmentName = CrSegmentName + item.SubItems[5].Text[i];
                        } while (item.SubItems[5].Text[i] != '}');
                    }

                    // The best value is parsed as a float; the example gives 5.
                    MainForm.VariablesClass.CriterionBestvalue[item.Index] = Convert.ToSingle(CrSegmentName.Remove(CrSegmentName.Length - 1, 1));

                    // For a continuous criterion, the special names are reordered by their
                    // distance from the best value, from farthest to nearest.
                    if (MainForm.VariablesClass.CriterionType[item.Index] == "Continuous")
                    {
                        string[] TempSegments1 = (string[])MainForm.VariablesClass.CriterionSegmentStructureArray[item.Index].CriterionSegmentNameSpecial.Clone();
                        string[] TempSegments2 = (string[])MainForm.VariablesClass.CriterionSegmentStructureArray[item.Index].CriterionSegmentNameSpecial.Clone();

                        // Each breakpoint becomes its negative distance from the best, as text. An
                        // ascending sort then puts the farthest first and the best itself (0)
                        // last.
                        for (int i2 = 0; i2 < TempSegments1.Length; i2++)
                            TempSegments1[i2] = (-Math.Abs(Convert.ToSingle(TempSegments1[i2]) - MainForm.VariablesClass.CriterionBestvalue[item.Index])).ToString();

                        String temp1;
                        String temp2;
                        String temp1Second;
                        String temp2Second;
                        // Exchange sort on the distances. The names in TempSegments2 are swapped
                        // in step, so each name stays paired with its distance.
                        for (int i2 = 0; i2 < TempSegments1.Length; i2++)
                        {
                            for (int j = i2 + 1; j < TempSegments1.Length; j++)
                            {
                                if (Convert.ToSingle(TempSegments1[i2]) > Convert.ToSingle(TempSegments1[j]))
                                {
                                    temp1 = TempSegments1[i2];
                                    temp2 = TempSegments1[j];

                                    TempSegments1[i2] = temp2;
                                    TempSegments1[j] = temp1;

                                    temp1Second = TempSegments2[i2];
                                    temp2Second = TempSegments2[j];

                                    TempSegments2[i2] = temp2Second;
                                    TempSegments2[j] = temp1Second;
                                }
                            }
                        }

                        // Runs of equal distances collapse to one entry. The inner loop advances
                        // i2 past each equal neighbour, so the name kept is the last one of the
                        // run.
                        string[] SegmentNamePositive = new String[0];
                        string[] SegmentValuePositive = new String[0];
                        string tempPositive = string.Empty;

                        // With breakpoints 0, 5, 10 and best 5, the distances are -5, 0, -5. The
                        // sort gives -5, -5, 0 with names 0, 10, 5, and collapsing keeps 10 and 5,
                        // so the special list has 2 entries. With best 10, the list stays 0, 5,
                        // 10.
                        for (int i2 = 0; i2 < TempSegments1.Length; i2++)
                        {
                            tempPositive = TempSegments1[i2];
                            for (int i3 = i2 + 1; i3 < TempSegments1.Length; i3++)
                            {
                                if (TempSegments1[i2] == TempSegments1[i3])
                                {
                                    i2++;
                                }
                            }

                            Array.Resize(ref SegmentNamePositive, SegmentNamePositive.Length + 1);
                            SegmentNamePositive[SegmentNamePositive.Length - 1] = tempPositive;

                            Array.Resize(ref SegmentValuePositive, SegmentValuePositive.Length + 1);
                            SegmentValuePositive[SegmentValuePositive.Length - 1] = TempSegments2[i2];
                        }

                        // The special count and names become the collapsed list. The special
                        // values are a fresh zero array of that length.
                        MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[item.Index] = SegmentValuePositive.Length;
                        MainForm.VariablesClass.CriterionSegmentStructureArray[item.Index].CriterionSegmentNameSpecial = SegmentValuePositive;
                        MainForm.VariablesClass.CriterionSegmentStructureArray[item.Index].CriterionSegmentValueSpecial = new double[SegmentValuePositive.Length];
                    }
                    else
                    {
                        // For a discrete criterion the special count equals the full count. The
                        // special values are the same array object as CriterionSegmentValue, so a
                        // write to one shows in the other.
                        MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[item.Index] = MainForm.VariablesClass.CriterionNumberOfSegments[item.Index];
                        MainForm.VariablesClass.CriterionSegmentStructureArray[item.Index].CriterionSegmentValueSpecial = MainForm.VariablesClass.CriterionSegmentStructureArray[item.Index].CriterionSegmentValue;
                    }

                    CrSegmentName = string.Empty;
                    // Steps onto the third group, the maximum, which is kept as text.
                    i++;
                    if (item.SubItems[5].Text[i] == '{')
                    {
                        do
                        {
                            i++;
                            CrSegmentName = CrSegmentName + item.SubItems[5].Text[i];
                        } while (item.SubItems[5].Text[i] != '}');

                        if (CrSegmentName.Length > 0)
                        {
                            CrSegmentCounter++;
                            MainForm.VariablesClass.CriterionMaxValue[item.Index] = CrSegmentName.Remove(CrSegmentName.Length - 1, 1);
                        }
                    }
                    CrSegmentName = string.Empty;
                }

                // Column 6 begins with Y or N, telling whether the value function is defined; the
                // flag is set from that letter.
                string TempCriterionSegmentValue = item.SubItems[6].Text;

                if (TempCriterionSegmentValue[0] == 'Y')
                    MainForm.VariablesClass.CriterionSegmentStructureArray[item.Index].IsCriterionFunctionPredefined = true;
                else if (TempCriterionSegmentValue[0] == 'N')
                    MainForm.VariablesClass.CriterionSegmentStructureArray[item.Index].IsCriterionFunctionPredefined = false;

                if (MainForm.VariablesClass.CriterionSegmentStructureArray[item.Index].IsCriterionFunctionPredefined == true)
                {
                    // Drops "Y{" and the closing "}" and splits on spaces. "Y{0 0.5 1}" gives 0,
                    // 0.5 and 1, written at the same positions into both the full and the special
                    // value arrays.
                    string[] TempArray = TempCriterionSegmentValue.Remove(0, 2).Remove(TempCriterionSegmentValue.Remove(0, 2).Length - 1, 1).Split(char.Parse(" "));

                    for (int j = 0; j < TempArray.Length; j++)
                    {
                        MainForm.VariablesClass.CriterionSegmentStructureArray[item.Index].CriterionSegmentValue[j] = Convert.ToDouble(TempArray[j]);
                        MainForm.VariablesClass.CriterionSegmentStructureArray[item.Index].CriterionSegmentValueSpecial[j] = Convert.ToDouble(TempArray[j]);
                    }
                }
            }

            // The Add, Remove, Next and segment-name paths pass true to empty the input fields.
            // The best-value and edit paths pass false to keep them.
            if (ClearItemsVar == true)
                ClearItems();
        }

        //***********************************************************************
        // CheckIfCriterionHasCompleted() -                                  METHOD
        //***********************************************************************
        // Method to check if a Criterion has completed.
        //-------------------------------------------------------------------- INPUT
        // Nothing.
        //------------------------------------------------------------------ GLOBALS
        // Nothing.
        //------------------------------------------------------------------ RETURN
        // Nothing.
        //***********************************************************************
        private void CheckIfCriterionHasCompleted()
        {
            // A discrete criterion needs a count above 2 plus a name and a unit; the label is
            // SeaGreen when complete and Tomato otherwise. The label only informs the user, and
            // Add repeats its own checks.
            if (RadioTypeDiscrete.Checked == true)
            {
                if (TextNumberOfSegments.Text != "")
                {
                    if (Convert.ToInt32(TextNumberOfSegments.Text) > 2)
                        if (TextCriterionName.Text == "" || TextMeasuramentUnit.Text == "" || TextNumberOfSegments.Text == "")
                        {
                            LabelCrStatus.Text = "Incomplete criterion!";
                            LabelCrStatus.ForeColor = System.Drawing.Color.Tomato;
                        }
                        else
                        {
                            LabelCrStatus.Text = "Complete criterion!";
                            LabelCrStatus.ForeColor = System.Drawing.Color.SeaGreen;
                        }
                    else
                    {
                        LabelCrStatus.Text = "Incomplete criterion!";
                        LabelCrStatus.ForeColor = System.Drawing.Color.Tomato;
                    }
                }
                else
                {
                    LabelCrStatus.Text = "Incomplete criterion!";
                    LabelCrStatus.ForeColor = System.Drawing.Color.Tomato;
                }
            }
            else
            {
                // A continuous criterion also needs both bounds. The label accepts a count above
                // 1, while Add itself requires at least 3.
                if (TextRangeFrom.Text != "" && TextRangeTo.Text != "")
                {
                    if (TextNumberOfSegments.Text != "")
                    {
                        if (Convert.ToInt32(TextNumberOfSegments.Text) > 1)
                            if (TextCriterionName.Text == "" || TextMeasuramentUnit.Text == "" || TextNumberOfSegments.Text == "")
                            {
                                LabelCrStatus.Text = "Incomplete criterion!";
                                LabelCrStatus.ForeColor = System.Drawing.Color.Tomato;
                            }
                            else
                            {
                                LabelCrStatus.Text = "Complete criterion!";
                                LabelCrStatus.ForeColor = System.Drawing.Color.SeaGreen;
                            }
                        else
                        {
                            LabelCrStatus.Text = "Incomplete criterion!";
                            LabelCrStatus.ForeColor = System.Drawing.Color.Tomato;
                        }
                    }
                    else
                    {
                        LabelCrStatus.Text = "Incomplete criterion!";
                        LabelCrStatus.ForeColor = System.Drawing.Color.Tomato;
                    }
                }
                else
                {
                    LabelCrStatus.Text = "Incomplete criterion!";
                    LabelCrStatus.ForeColor = System.Drawing.Color.Tomato;
                }
            }
        }

        //***********************************************************************
        // ClearItems() -                                                   METHOD
        //***********************************************************************
        // Method to clear variables.
        //-------------------------------------------------------------------- INPUT
        // Nothing.
        //------------------------------------------------------------------ GLOBALS
        // Nothing.
        //------------------------------------------------------------------ RETURN
        // Nothing.
        //***********************************************************************
        public void ClearItems()
        {
            // Resets only the input fields. Setting Discrete runs the radio handler when the type
            // actually changes, which hides the range panel but leaves the range text in place.
            TextCriterionName.Text = string.Empty;
            TextMeasuramentUnit.Text = string.Empty;
            TextNumberOfSegments.Text = string.Empty;
            RadioIncreasing.Checked = true;
            RadioTypeDiscrete.Checked = true;
        }

        //***********************************************************************
        // FixActionsListColumnsAndCheck() -                                 METHOD
        //***********************************************************************
        // Fix the action columns.
        //-------------------------------------------------------------------- INPUT
        // Nothing.
        //------------------------------------------------------------------ GLOBALS
        // [W] ClassForms.ListOfActionsForm
        //------------------------------------------------------------------ RETURN
        // Nothing.
        //***********************************************************************
        private void FixActionsListColumnsAndCheck()
        {
            // Rebuilds the actions form's criterion drop-down with a placeholder at index 0, then
            // one entry per row in row order.
            ClassForms.ListOfActionsForm.CheckCriteria.Items.Clear();
            ClassForms.ListOfActionsForm.CheckCriteria.Items.Add("[Select a criterion]");

            // Removes every column except column 0, working from the end so the indexes stay
            // valid. Afterwards column k + 1 belongs to criterion k, the layout FixActions relies
            // on when it removes sub-items.
            for (int i = ClassForms.ListOfActionsForm.ListActions.Columns.Count - 1; i > 0; i--)
                ClassForms.ListOfActionsForm.ListActions.Columns.Remove(ClassForms.ListOfActionsForm.ListActions.Columns[i]);

            foreach (ListViewItem Item in ListCriteria.Items)
            {
                // The header is the criterion name in brackets, e.g. "[ Cost ]".
                ClassForms.ListOfActionsForm.ListActions.Columns.Add(string.Format("[ {0} ]", Item.Text));
                ClassForms.ListOfActionsForm.ListActions.Columns[ClassForms.ListOfActionsForm.ListActions.Columns.Count - 1].Width = 120;
                ClassForms.ListOfActionsForm.ListActions.Columns[ClassForms.ListOfActionsForm.ListActions.Columns.Count - 1].TextAlign = HorizontalAlignment.Center;
                ClassForms.ListOfActionsForm.CheckCriteria.Items.Add(Item.Text);
            }
        }

        //***********************************************************************
        // SetListOfActionsFormItemsToStartValues() -                        METHOD
        //***********************************************************************
        // Clear and set values to thestart of the Actions Form.
        //-------------------------------------------------------------------- INPUT
        // Nothing.
        //------------------------------------------------------------------ GLOBALS
        // [W] ClassForms.ListOfActionsForm
        //------------------------------------------------------------------ RETURN
        // Nothing.
        //***********************************************************************
        public void SetListOfActionsFormItemsToStartValues()
        {
            // Puts the actions form's inputs back to their start state. SelectedIndex 0 needs at
            // least one item in each drop-down; FixActionsListColumnsAndCheck provides the
            // placeholder for CheckCriteria.
            ClassForms.ListOfActionsForm.TextActionName.Text = string.Empty;
            ClassForms.ListOfActionsForm.CheckCriteria.Enabled = false;
            ClassForms.ListOfActionsForm.CheckCriteria.SelectedIndex = 0;
            ClassForms.ListOfActionsForm.CheckDistributionType.SelectedIndex = 0;
            ClassForms.ListOfActionsForm.ButtonEdit.Enabled = false;
            ClassForms.ListOfActionsForm.ButtonAcceptValue.Enabled = false;
            ClassForms.ListOfActionsForm.TextValue.Text = string.Empty;
        }

        //***********************************************************************
        // RemoveThreshold() -                                              METHOD
        //***********************************************************************
        // Method to remove threshold.
        //-------------------------------------------------------------------- INPUT
        // (ListViewItem SelectedItem) - Current selection.
        //------------------------------------------------------------------ GLOBALS
        // [W] MainForm
        //------------------------------------------------------------------ RETURN
        // Nothing.
        //***********************************************************************
        private void RemoveThreshold(ListViewItem SelectedItem)
        {
            // Each of the four per-criterion arrays is copied, emptied and rebuilt without the
            // selected index; thresholds [1, 2, 3] with row 1 selected become [1, 3]. The item
            // must still be in the list so that its Index is the old position.
            string[] TempParameter_0 = (string[])MainForm.VariablesClass.CriterionMinValue.Clone();
            MainForm.VariablesClass.CriterionMinValue = new string[0];
            for (int i = 0; i < TempParameter_0.Length; i++)
                if (i != SelectedItem.Index)
                {
                    Array.Resize(ref MainForm.VariablesClass.CriterionMinValue, MainForm.VariablesClass.CriterionMinValue.Length + 1);
                    MainForm.VariablesClass.CriterionMinValue[MainForm.VariablesClass.CriterionMinValue.Length - 1] = TempParameter_0[i];
                }

            // Best values, with the same removal.
            float[] TempParameter_1 = (float[])MainForm.VariablesClass.CriterionBestvalue.Clone();
            MainForm.VariablesClass.CriterionBestvalue = new float[0];
            for (int i = 0; i < TempParameter_1.Length; i++)
                if (i != SelectedItem.Index)
                {
                    Array.Resize(ref MainForm.VariablesClass.CriterionBestvalue, MainForm.VariablesClass.CriterionBestvalue.Length + 1);
                    MainForm.VariablesClass.CriterionBestvalue[MainForm.VariablesClass.CriterionBestvalue.Length - 1] = TempParameter_1[i];
                }

            // Max values, with the same removal.
            string[] TempParameter_2 = (string[])MainForm.VariablesClass.CriterionMaxValue.Clone();
            MainForm.VariablesClass.CriterionMaxValue = new string[0];
            for (int i = 0; i < TempParameter_2.Length; i++)
                if (i != SelectedItem.Index)
                {
                    Array.Resize(ref MainForm.VariablesClass.CriterionMaxValue, MainForm.VariablesClass.CriterionMaxValue.Length + 1);
                    MainForm.VariablesClass.CriterionMaxValue[MainForm.VariablesClass.CriterionMaxValue.Length - 1] = TempParameter_2[i];
                }

            // Thresholds, which FixCriteriaArrays never rebuilds. This is the only place a removed
            // criterion's threshold slot goes away.
            float[] TempParameter_3 = (float[])MainForm.CriteriaThreshold.Clone();
            MainForm.CriteriaThreshold = new float[0];
            for (int i = 0; i < TempParameter_3.Length; i++)
                if (i != SelectedItem.Index)
                {
                    Array.Resize(ref MainForm.CriteriaThreshold, MainForm.CriteriaThreshold.Length + 1);
                    MainForm.CriteriaThreshold[MainForm.CriteriaThreshold.Length - 1] = TempParameter_3[i];
                }
        }

        //***********************************************************************
        // FixActions() -                                                   METHOD
        //***********************************************************************
        // Method to fix actions.
        //-------------------------------------------------------------------- INPUT
        // Nothing.
        //------------------------------------------------------------------ GLOBALS
        // [R] ClassForms.ListOfActionsForm
        // [W] MainForm
        //------------------------------------------------------------------ RETURN
        // Nothing.
        //***********************************************************************
        private void FixActions()
        {
            // The tables are first sized to the criteria, so a criterion added since the actions
            // step was last reached has a slot to remove.
            ClassForms.ListOfActionsForm.FillActionFinalStructureArray(true);

            // For each participant, that participant's action array from
            // ActionFinalStructureArrayArray is made current on VariablesClass. After the loop,
            // VariablesClass holds the last participant's array.
            for (int i = 0; i < MainForm.NumberOfParticipants; i++)
            {
                MainForm.VariablesClass.ActionFinalStructureArray = (ClassSolverVariables.ActionFinalStructure[])ClassForms.ListOfActionsForm.ActionFinalStructureArrayArray.GetValue(i);

                // A participant with no action array is skipped.
                if (MainForm.VariablesClass.ActionFinalStructureArray != null)
                {
                    // The removed criterion's entry is set to null in each action, then the other
                    // entries are copied into an array one shorter; [a, b, c] with index 1 becomes
                    // [a, c].
                    for (int i2 = 0; i2 < MainForm.VariablesClass.ActionFinalStructureArray.Length; i2++)
                        MainForm.VariablesClass.ActionFinalStructureArray[i2].FinalSegmentProbabilityWithSegments[ListCriteria.SelectedItems[0].Index] = null;


                    for (int i2 = 0; i2 < MainForm.VariablesClass.ActionFinalStructureArray.Length; i2++)
                    {
                        MainForm.VariablesClass.ActionFinalStructureArray[i2].FinalSegmentProbabilityWithSegments2 = new string[MainForm.VariablesClass.ActionFinalStructureArray[i2].FinalSegmentProbabilityWithSegments.Length - 1];

                        int count = 0;

                        for (int j = 0; j < MainForm.VariablesClass.ActionFinalStructureArray[i2].FinalSegmentProbabilityWithSegments.Length; j++)
                        {
                            if (MainForm.VariablesClass.ActionFinalStructureArray[i2].FinalSegmentProbabilityWithSegments[j] != null)
                            {
                                MainForm.VariablesClass.ActionFinalStructureArray[i2].FinalSegmentProbabilityWithSegments2[count] = MainForm.VariablesClass.ActionFinalStructureArray[i2].FinalSegmentProbabilityWithSegments[j];
                                count++;
                            }
                        }

                        // The compacted copy replaces the original array for that action.
                        MainForm.VariablesClass.ActionFinalStructureArray[i2].FinalSegmentProbabilityWithSegments = (string[])MainForm.VariablesClass.ActionFinalStructureArray[i2].FinalSegmentProbabilityWithSegments2.Clone();
                    }
                }
            }

            // Sub-item 0 of each action row is the action name, so the criterion's cell sits at
            // index + 1. Rows with fewer sub-items are left alone.
            foreach (ListViewItem item in ClassForms.ListOfActionsForm.ListActions.Items)
            {
                if (ListCriteria.SelectedItems[0].Index + 1 < item.SubItems.Count)
                    item.SubItems.Remove(item.SubItems[ListCriteria.SelectedItems[0].Index + 1]);
            }
        }

        //***********************************************************************
        // EditCriterion() -                                                METHOD
        //***********************************************************************
        // Method to edit a criterion.
        //-------------------------------------------------------------------- INPUT
        // Nothing.
        //------------------------------------------------------------------ GLOBALS
        // [R] ClassForms.ListOfActionsForm
        // [W] MainForm
        //------------------------------------------------------------------ RETURN
        // Nothing.
        //***********************************************************************
        private void EditCriterion()
        {
            // Editing lifts the row into the input fields and deletes it. Pressing Add later
            // appends it as the last criterion, with a threshold of 0.
            if (ListCriteria.SelectedItems.Count > 0)
            {
                TextCriterionName.Text = ListCriteria.SelectedItems[0].Text;
                TextMeasuramentUnit.Text = ListCriteria.SelectedItems[0].SubItems[1].Text;

                string tempNoOfSegment = string.Empty;

                // Reads the count digits before the first '{' in column 4, as FixCriteriaArrays
                // does.
                for (int i = 0; i < ListCriteria.SelectedItems[0].SubItems[4].Text.Length; i++)
                {
                    if (ListCriteria.SelectedItems[0].SubItems[4].Text[i] != '{')
                        tempNoOfSegment = tempNoOfSegment + ListCriteria.SelectedItems[0].SubItems[4].Text[i];
                    else
                        i = ListCriteria.SelectedItems[0].SubItems[4].Text.Length;
                }
                TextNumberOfSegments.Text = tempNoOfSegment;

                // The radios are set before the range text because switching to Continuous runs
                // RadioTypeContinuous_CheckedChanged, which empties both range boxes.
                if (ListCriteria.SelectedItems[0].SubItems[2].Text == "Discrete")
                    RadioTypeDiscrete.Checked = true;
                else
                    RadioTypeContinuous.Checked = true;

                if (ListCriteria.SelectedItems[0].SubItems[3].Text == "Increasing")
                    RadioIncreasing.Checked = true;
                else
                    RadioDecreasing.Checked = true;

                // The range boxes get the stored min and max text. For a discrete row these are
                // the 1-based positions from column 5, and the boxes stay hidden.
                TextRangeFrom.Text = MainForm.VariablesClass.CriterionMinValue[ListCriteria.SelectedItems[0].Index];
                TextRangeTo.Text = MainForm.VariablesClass.CriterionMaxValue[ListCriteria.SelectedItems[0].Index];

                // Both cleanups use the selected row's index, so they run before the row is
                // removed.
                RemoveThreshold(ListCriteria.SelectedItems[0]);
                FixActions();

                ListCriteria.Items.Remove(ListCriteria.SelectedItems[0]);

                // False keeps the fields just filled from the row.
                FixCriteriaArrays(false);
                TextCriterionName.Focus();
                // Refills the actions form's per-action data after this criterion's data was
                // removed.
                ClassForms.ListOfActionsForm.FillActionFinalStructureArray(true);
            }
            else
                MessageBox.Show(this, "YOU HAVE TO SELECT A CRITERION TO EDIT", "TALOS", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        //***********************************************************************
        // ResetSolver() -                                                  METHOD
        //***********************************************************************
        // Method to reset a solver.
        //-------------------------------------------------------------------- INPUT
        // Nothing.
        //------------------------------------------------------------------ GLOBALS
        // [W] ClassForms.ListOfActionsForm
        // [W] ClassForms.DecisionModelUtaGmsForm
        // [W] ClassForms.MulticriteriaEvaluationTableForm
        // [W] MainForm
        //------------------------------------------------------------------ RETURN
        // Nothing.
        //***********************************************************************
        public void ResetSolver()
        {
            // The input fields go back to their start values.
            TextCriterionName.Text = string.Empty;
            TextMeasuramentUnit.Text = string.Empty;
            RadioTypeDiscrete.Checked = true;
            RadioIncreasing.Checked = true;

            TextNumberOfSegments.Text = string.Empty;

            PanelRange.Visible = false;

            // All participant counters and the participant count return to 1. NumberOfParticipants
            // must be 1 before the participant table is recreated further down.
            MainForm.CurrentParticipant = 1;
            MainForm.CurrentParticipantStochasticUTARanking = 1;
            MainForm.CurrentParticipantUtaGmsRanking = 1;
            MainForm.CurrentParticipantExtremeRanking = 1;
            MainForm.CurrentParticipantStochasticUTADecisionModel = 1;
            MainForm.CurrentParticipantUtaGmsDecisionModel = 1;
            MainForm.CurrentDataComparison = 1;
            MainForm.NumberOfParticipants = 1;
            // Thresholds are emptied along with the row list.
            MainForm.CriteriaThreshold = new float[0];
            ListCriteria.Items.Clear();

            MainForm.StatuslProjectTitle.Text = "PROJECT TITLE: NONE";
            MainForm.StatusLabel.Text = "SYSTEM STATUS: IDLE ...";
            MainForm.StatusPostOptAnalysis.Text = "POST OPTIMAL ANALYSIS: NONE";

            // Any FrmSolverForLp window, whether owned or an MDI child, is hidden; windows are
            // matched by their Name.
            foreach (Form frm in MainForm.OwnedForms)
                if (frm.Name == "FrmSolverForLp")
                    frm.Hide();

            foreach (Form frm in MainForm.MdiChildren)
                if (frm.Name == "FrmSolverForLp")
                    frm.Hide();

            MainForm.InitializeRankingProcedureStochasticUtaForm();

            // The actions form's rows and action name are cleared.
            ClassForms.ListOfActionsForm.ListActions.Items.Clear();
            ClassForms.ListOfActionsForm.TextActionName.Text = string.Empty;

            ClassForms.DecisionModelUtaGmsForm.ButtonSolved.Visible = false;
            ClassForms.DecisionModelUtaGmsForm.uUtilities = new string[] { };
            ClassForms.DecisionModelUtaGmsForm.sUtilities = new string[] { };

            // Fresh solver variable objects replace the old ones. The current action array starts
            // empty and is stored as participant 0's entry in a one-slot table.
            MainForm.VariablesClass = new ClassSolverVariables();
            MainForm.TempVariablesClass = new ClassSolverVariables();
            MainForm.VariablesClass.ActionFinalStructureArray = new ClassSolverVariables.ActionFinalStructure[0];
            ClassForms.ListOfActionsForm.ActionFinalStructureArrayArray = Array.CreateInstance(typeof(ClassSolverVariables.ActionFinalStructure[]), MainForm.NumberOfParticipants);
            ClassForms.ListOfActionsForm.ActionFinalStructureArrayArray.SetValue(MainForm.VariablesClass.ActionFinalStructureArray, 0);

            // Commands for closing, saving, the multicriteria table and each result view are
            // disabled, and the evaluation table form is hidden.
            MainForm.MenuClose.Enabled = false;
            MainForm.MenuSave.Enabled = false;
            MainForm.ToolSave.Enabled = false;
            MainForm.MenuMulticriteriaTable.Enabled = false;
            MainForm.ToolMulticriteriaTable.Enabled = false;
            ClassForms.MulticriteriaEvaluationTableForm.Hide();
            MainForm.MenuSaveResults.Enabled = false;
            MainForm.MenuRes.Enabled = false;
            MainForm.ToolResultsForm.Enabled = false;

            MainForm.MenuCrWeights.Enabled = false;
            MainForm.ToolCrWeights.Enabled = false;

            MainForm.MenuUtilities.Enabled = false;
            MainForm.ToolUtilities.Enabled = false;
            MainForm.MenuValuesOfTheActions.Enabled = false;
            MainForm.ToolUtaRank.Enabled = false;
            MainForm.MenuDeviation.Enabled = false;
            MainForm.ToolVariance.Enabled = false;
            MainForm.MenuDataComparison.Enabled = false;
            MainForm.ToolDataComparison.Enabled = false;
            MainForm.MenuRobustness.Enabled = false;
            MainForm.ToolRobustness.Enabled = false;

            // Decision-model settings return to fixed values: Kappavalue 1, Deltavalue 0.02, both
            // preference thresholds 2, DoPostSolve off, and each flag from MaxUta through
            // ManasNedoma set to false.
            ClassForms.DecisionModelUtaGmsForm.Kappavalue = 1f;
            ClassForms.DecisionModelUtaGmsForm.Deltavalue = 0.02f;
            ClassForms.DecisionModelUtaGmsForm.GlobalPreferenceThreshold = 2;
            ClassForms.DecisionModelUtaGmsForm.CriteriaPreferenceThreshold = 2;
            ClassForms.DecisionModelUtaGmsForm.DoPostSolve = false;

            ClassForms.DecisionModelUtaGmsForm.MaxUta = false;
            ClassForms.DecisionModelUtaGmsForm.MaxMinUta = false;
            ClassForms.DecisionModelUtaGmsForm.MaxW = false;
            ClassForms.DecisionModelUtaGmsForm.MaxMinW = false;
            ClassForms.DecisionModelUtaGmsForm.ManasNedoma = false;

        }

        #endregion


    #endregion

    }
}
