/*
 * Holds the inputs of a SMAA step as public fields and lists the actions in a one-column view. No
 * code in this window reads those fields, so they only carry values between the code that sets
 * them and the code that reads them. Closing by the user hides the window rather than disposing
 * it, so the values and the list stay set for the next opening.
 */
using System;
using System.Windows.Forms;

namespace StochasticUta
{
    /// <summary>
    /// SMAA step window. FrmAlgorithmSelection copies the actions into ListActions2 and the four
    /// thresholds into the fields below, and the simplex solver sets inefficient_solution when an
    /// LP cycles while MainForm.SolveSmaa is on. No SMAA computation exists, so the window only
    /// holds these values and shows the actions.
    /// </summary>
    public class FrmProblemSolvingSmaa : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel PanelMiddleBg;
        private System.Windows.Forms.GroupBox GroupBox1;
        public System.Windows.Forms.ListView ListActions2;
        private System.Windows.Forms.ColumnHeader ColumnHeader1;

        public string ChartTitle = "";

        /// <summary>
        /// Defaults are those of the decision models and of FrmAlgorithmSelection's controls.
        /// </summary>
        public double GlobalPreferenceThreshold = 2;

        public double CriteriaPreferenceThreshold = 2;

        /// <summary>
        /// Declared float, unlike the two double thresholds, so assigning a double value to it
        /// needs an explicit cast.
        /// </summary>
        public float Kappavalue = 1.0f;

        public float Deltavalue = .02f;

        /// <summary>
        /// Starts false and is never reset by this class, so once set it stays true for the
        /// window's lifetime unless other code clears it.
        /// </summary>
        public bool inefficient_solution = false;

        public FrmProblemSolvingSmaa()
        {
            InitializeComponent();
        }

        private void FrmProblemSolvingSmaa_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Only the main window closing closes it; otherwise it is hidden and kept for reuse.
            if (e.CloseReason != System.Windows.Forms.CloseReason.MdiFormClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// HideSelection is false on ListActions2, so selected actions stay highlighted when focus
        /// moves to another control.
        /// </summary>
        private void InitializeComponent()
        {
            this.PanelMiddleBg = new System.Windows.Forms.Panel();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.ListActions2 = new System.Windows.Forms.ListView();
            this.ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.PanelMiddleBg.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelMiddleBg
            // 
            this.PanelMiddleBg.BackColor = System.Drawing.Color.White;
            this.PanelMiddleBg.Controls.Add(this.GroupBox1);
            this.PanelMiddleBg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMiddleBg.Location = new System.Drawing.Point(0, 0);
            this.PanelMiddleBg.Name = "PanelMiddleBg";
            this.PanelMiddleBg.Padding = new System.Windows.Forms.Padding(2);
            this.PanelMiddleBg.Size = new System.Drawing.Size(565, 417);
            this.PanelMiddleBg.TabIndex = 9;
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.ListActions2);
            this.GroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.GroupBox1.ForeColor = System.Drawing.Color.SlateGray;
            this.GroupBox1.Location = new System.Drawing.Point(2, 2);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Padding = new System.Windows.Forms.Padding(9, 5, 9, 9);
            this.GroupBox1.Size = new System.Drawing.Size(561, 413);
            this.GroupBox1.TabIndex = 1;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Actions";
            // 
            // ListActions2
            // 
            this.ListActions2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeader1});
            this.ListActions2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListActions2.Font = new System.Drawing.Font("Arial", 9F);
            this.ListActions2.ForeColor = System.Drawing.Color.Black;
            this.ListActions2.FullRowSelect = true;
            this.ListActions2.GridLines = true;
            this.ListActions2.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ListActions2.HideSelection = false;
            this.ListActions2.Location = new System.Drawing.Point(9, 23);
            this.ListActions2.Name = "ListActions2";
            this.ListActions2.Size = new System.Drawing.Size(543, 381);
            this.ListActions2.TabIndex = 2;
            this.ListActions2.UseCompatibleStateImageBehavior = false;
            this.ListActions2.View = System.Windows.Forms.View.Details;
            // 
            // ColumnHeader1
            // 
            this.ColumnHeader1.Text = "Action Name";
            this.ColumnHeader1.Width = 250;
            // 
            // FrmProblemSolvingSmaa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.ClientSize = new System.Drawing.Size(565, 417);
            this.Controls.Add(this.PanelMiddleBg);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmProblemSolvingSmaa";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Problem Solving - SMAA";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmProblemSolvingSmaa_FormClosing);
            this.PanelMiddleBg.ResumeLayout(false);
            this.GroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
