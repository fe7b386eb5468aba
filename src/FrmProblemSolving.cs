/*
 * Shows the final ranking and lets the user step back to the decision model that produced it.
 * Apart from navigation, the window has no logic of its own: other code fills ListActions and must
 * set DecisionModel before Previous is clicked. Closing by the user only hides the window, so the
 * ranking stays for the next show.
 */
using System;
using System.Windows.Forms;

namespace StochasticUta
{
    /// <summary>
    /// Last step of Stochastic UTA and of UTA-GMS: ListActions shows each action with its global
    /// utility; the decision model's FixResults fills it and sorts it by utility, highest first,
    /// with a ListViewColumnSorter. Previous goes back to that decision model.
    /// </summary>
    public class FrmProblemSolving : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set by ClassForms when the window is created; the simplex solver reads
        /// MainForm.SolveSmaa through the UTA-GMS one.
        /// </summary>
        public FrmMain MainForm;

        /// <summary>
        /// The decision model that Previous goes back to.
        /// </summary>
        public Form DecisionModel;
        private System.Windows.Forms.Panel PanelMiddleBg;
        private System.Windows.Forms.GroupBox GroupBox1;
        public System.Windows.Forms.ListView ListActions;
        private System.Windows.Forms.ColumnHeader ColumnHeader1;
        private System.Windows.Forms.ColumnHeader ColumnHeader2;
        private System.Windows.Forms.Panel PanelBottomBg;
        public System.Windows.Forms.Button ButtonPrevious;

        public FrmProblemSolving()
        {
            InitializeComponent();
        }

        private void FrmProblemSolving_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Only the main window closing closes it; otherwise it is hidden and kept for reuse.
            if (e.CloseReason != System.Windows.Forms.CloseReason.MdiFormClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        /// <summary>
        /// DecisionModel must be set, and its AcceptButton must be a Button; otherwise the cast or
        /// the Focus call throws.
        /// </summary>
        private void ButtonPrevious_Click(object sender, EventArgs e)
        {
            // Focus is set on the decision model's Next button before it is shown, as the decision
            // model does for this form's Previous button.
            ((Button)DecisionModel.AcceptButton).Focus();
            // Hiding this window before showing the other keeps only one of the two step windows
            // visible at a time.
            this.Hide();
            DecisionModel.Show();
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
        /// The header of ListActions is not clickable, so the order chosen by the code that fills
        /// it stays. The user cannot re-sort it, and only one row can be selected at a time.
        /// </summary>
        private void InitializeComponent()
        {
            this.PanelMiddleBg = new System.Windows.Forms.Panel();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.ListActions = new System.Windows.Forms.ListView();
            this.ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.PanelBottomBg = new System.Windows.Forms.Panel();
            this.ButtonPrevious = new System.Windows.Forms.Button();
            this.PanelMiddleBg.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.PanelBottomBg.SuspendLayout();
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
            this.PanelMiddleBg.Size = new System.Drawing.Size(565, 377);
            this.PanelMiddleBg.TabIndex = 9;
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.ListActions);
            this.GroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.GroupBox1.ForeColor = System.Drawing.Color.SlateGray;
            this.GroupBox1.Location = new System.Drawing.Point(2, 2);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Padding = new System.Windows.Forms.Padding(9, 5, 9, 9);
            this.GroupBox1.Size = new System.Drawing.Size(561, 373);
            this.GroupBox1.TabIndex = 1;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Ranking of the Actions";
            // 
            // ListActions
            // 
            this.ListActions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeader1,
            this.ColumnHeader2});
            this.ListActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListActions.Font = new System.Drawing.Font("Arial", 9F);
            this.ListActions.ForeColor = System.Drawing.Color.Black;
            this.ListActions.FullRowSelect = true;
            this.ListActions.GridLines = true;
            this.ListActions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ListActions.Location = new System.Drawing.Point(9, 23);
            this.ListActions.MultiSelect = false;
            this.ListActions.Name = "ListActions";
            this.ListActions.Size = new System.Drawing.Size(543, 341);
            this.ListActions.TabIndex = 2;
            this.ListActions.UseCompatibleStateImageBehavior = false;
            this.ListActions.View = System.Windows.Forms.View.Details;
            // 
            // ColumnHeader1
            // 
            this.ColumnHeader1.Text = "Action Name";
            this.ColumnHeader1.Width = 250;
            // 
            // ColumnHeader2
            // 
            this.ColumnHeader2.Text = "Global Utility";
            this.ColumnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ColumnHeader2.Width = 120;
            // 
            // PanelBottomBg
            // 
            this.PanelBottomBg.BackColor = System.Drawing.Color.White;
            this.PanelBottomBg.Controls.Add(this.ButtonPrevious);
            this.PanelBottomBg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBottomBg.Location = new System.Drawing.Point(0, 377);
            this.PanelBottomBg.Name = "PanelBottomBg";
            this.PanelBottomBg.Padding = new System.Windows.Forms.Padding(5);
            this.PanelBottomBg.Size = new System.Drawing.Size(565, 40);
            this.PanelBottomBg.TabIndex = 10;
            // 
            // ButtonPrevious
            // 
            this.ButtonPrevious.BackColor = System.Drawing.Color.Orange;
            this.ButtonPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonPrevious.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonPrevious.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ButtonPrevious.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.ButtonPrevious.ForeColor = System.Drawing.Color.Black;
            this.ButtonPrevious.Location = new System.Drawing.Point(443, 5);
            this.ButtonPrevious.Name = "ButtonPrevious";
            this.ButtonPrevious.Size = new System.Drawing.Size(117, 30);
            this.ButtonPrevious.TabIndex = 0;
            this.ButtonPrevious.Text = "<< Previous";
            this.ButtonPrevious.UseVisualStyleBackColor = false;
            this.ButtonPrevious.Click += new System.EventHandler(this.ButtonPrevious_Click);
            // 
            // FrmProblemSolving
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.ClientSize = new System.Drawing.Size(565, 417);
            this.Controls.Add(this.PanelMiddleBg);
            this.Controls.Add(this.PanelBottomBg);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmProblemSolving";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Problem Solving";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmProblemSolving_FormClosing);
            this.PanelMiddleBg.ResumeLayout(false);
            this.GroupBox1.ResumeLayout(false);
            this.PanelBottomBg.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
