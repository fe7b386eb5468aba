/*
 * Edits a criterion's per-segment values in a working copy and writes them to program state only
 * on Accept. Load copies or creates the array and fills the list, with the row index equal to the
 * segment index. Selecting a row loads its value into NumValue behind the LoadingValue guard. Each
 * edit passes through SetSegmentValue, which updates the array, the list cell and the chart
 * together. Before showing the dialog, the caller must set NumberOfSegments, CriterionSegment,
 * CriterionId and MainForm.
 */
using System;
using System.Windows.Forms;

namespace StochasticUta
{
    /// <summary>
    /// Dialog defining the value function of a criterion (FrmListOfCriteria's context menu). The
    /// caller sets the fields, titles CrtFunction and binds its first series before ShowDialog.
    /// The user picks a segment in the list and sets its value, between 0 and 1, in the box under
    /// it; the chart follows. Accept writes the values into the criterion's
    /// CriterionSegmentValueSpecial and returns OK; Close returns Cancel and writes nothing.
    /// </summary>
    public class FrmCriterionFunction : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel PanelMiddleBg;
        public System.Windows.Forms.DataVisualization.Charting.Chart CrtFunction;
        private System.Windows.Forms.GroupBox GroupBox1;
        private System.Windows.Forms.ListView ListSegments;
        private System.Windows.Forms.ColumnHeader ColumnHeader1;
        private System.Windows.Forms.ColumnHeader ColumnHeader2;
        private System.Windows.Forms.Panel PanelValue;
        private System.Windows.Forms.NumericUpDown NumValue;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.Panel PanelBottomBg;
        private System.Windows.Forms.Button ButtonClose;
        private System.Windows.Forms.Panel Panel1;
        private System.Windows.Forms.Button ButtonNext;

        /// <summary>
        /// Index of the criterion in MainForm.VariablesClass.CriterionSegmentStructureArray.
        /// </summary>
        public int CriterionId;

        /// <summary>
        /// "Discrete" or "Continuous", as the criteria list shows it.
        /// </summary>
        public string CriterionType;

        /// <summary>
        /// Number of rows listed and values copied on Accept; CriterionSegment, a non-null incoming
        /// value array and the stored array must each hold at least this many elements.
        /// </summary>
        public int NumberOfSegments;

        /// <summary>
        /// Segment labels, one per list row, also used as the chart's X values.
        /// </summary>
        public string[] CriterionSegment;

        /// <summary>
        /// The values shown and edited, one per segment. On a defined function the caller hands
        /// over the stored array itself, so the form replaces it with a copy when it opens.
        /// </summary>
        public double[] CriterionCriterionSegmentValue;

        /// <summary>
        /// Read only on Accept, to reach the stored array of the criterion.
        /// </summary>
        public FrmMain MainForm;

        /// <summary>
        /// True while NumValue is set from the selected segment, so that the change is not taken
        /// for an edit.
        /// </summary>
        private bool LoadingValue = false;

        public FrmCriterionFunction()
        {
            InitializeComponent();
        }

        private void FrmCriterionFunction_Load(object sender, EventArgs e)
        {
            // Edits go to a copy, so that Close leaves the stored values as they were.
            if (CriterionCriterionSegmentValue == null)
                CriterionCriterionSegmentValue = new double[NumberOfSegments];
            else
                CriterionCriterionSegmentValue = (double[])CriterionCriterionSegmentValue.Clone();
            // Items are added in segment order, so an item's Index is its segment index, which the
            // handlers below rely on.
            ListSegments.Items.Clear();
            for (int i = 0; i < NumberOfSegments; i++)
            {
                ListViewItem item = new ListViewItem(CriterionSegment[i]);
                // Three decimals, as in NumValue; for example 0.25 shows as "0.250".
                item.SubItems.Add(CriterionCriterionSegmentValue[i].ToString("0.000"));
                ListSegments.Items.Add(item);
            }
            // With zero segments nothing is selected, and the call below disables NumValue.
            if (ListSegments.Items.Count > 0)
                ListSegments.Items[0].Selected = true;
            // Called directly too, as the list may not raise the event before it is shown.
            ListSegments_SelectedIndexChanged(ListSegments, EventArgs.Empty);
        }

        private void ListSegments_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no row selected, the box is disabled so it cannot edit a segment.
            if (ListSegments.SelectedItems.Count == 0)
            {
                NumValue.Enabled = false;
                return;
            }
            int segment = ListSegments.SelectedItems[0].Index;
            LoadingValue = true;
            // NumValue accepts only 0 to 1, so the shown value is clamped: a stored 1.2 shows as
            // 1.000, but LoadingValue keeps the array at 1.2 until the user edits that segment.
            NumValue.Value = (decimal)Math.Min(1.0, Math.Max(0.0, CriterionCriterionSegmentValue[segment]));
            LoadingValue = false;
            NumValue.Enabled = true;
        }

        /// <summary>
        /// Every change of the box is stored at once, so the working copy always matches what is
        /// shown.
        /// </summary>
        private void NumValue_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingValue || ListSegments.SelectedItems.Count == 0)
                return;
            SetSegmentValue(ListSegments.SelectedItems[0].Index, (double)NumValue.Value);
        }

        /// <summary>
        /// Stores the value of one segment and shows it in the list and on the chart.
        /// </summary>
        private void SetSegmentValue(int segment, double value)
        {
            // Only the working copy changes here; the stored array is written on Accept.
            CriterionCriterionSegmentValue[segment] = value;
            ListSegments.Items[segment].SubItems[1].Text = value.ToString("0.000");
            // The whole series is rebound on each edit, with the labels as X and the working copy
            // as Y.
            CrtFunction.Series[0].Points.DataBindXY(CriterionSegment, CriterionCriterionSegmentValue);
        }

        private void ButtonNext_Click(object sender, EventArgs e)
        {
            // Reading Value takes in a number still being typed in the box (Enter reaches the
            // Accept button without the box losing focus).
            if (NumValue.Enabled && ListSegments.SelectedItems.Count > 0)
                SetSegmentValue(ListSegments.SelectedItems[0].Index, (double)NumValue.Value);
            // Written element by element: for a discrete criterion the stored array is also its
            // CriterionSegmentValue, which must keep seeing the same values.
            double[] storedValues = MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentValueSpecial;
            for (int i = 0; i < NumberOfSegments; i++)
                storedValues[i] = CriterionCriterionSegmentValue[i];
            // ButtonNext has no DialogResult of its own, so setting it here is what closes the
            // modal dialog with OK.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            // ButtonClose's DialogResult is Cancel, so the working copy is dropped and the stored
            // values stay unchanged.
            this.Close();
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
        /// NumValue has a maximum of 1 and three decimals, and the chart's Y axis is fixed from 0
        /// to 1; Enter maps to ButtonNext and Escape to ButtonClose.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.PanelMiddleBg = new System.Windows.Forms.Panel();
            this.CrtFunction = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.ListSegments = new System.Windows.Forms.ListView();
            this.ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.PanelValue = new System.Windows.Forms.Panel();
            this.NumValue = new System.Windows.Forms.NumericUpDown();
            this.Label1 = new System.Windows.Forms.Label();
            this.PanelBottomBg = new System.Windows.Forms.Panel();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.ButtonNext = new System.Windows.Forms.Button();
            this.PanelMiddleBg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CrtFunction)).BeginInit();
            this.GroupBox1.SuspendLayout();
            this.PanelValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumValue)).BeginInit();
            this.PanelBottomBg.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelMiddleBg
            // 
            this.PanelMiddleBg.BackColor = System.Drawing.Color.White;
            this.PanelMiddleBg.Controls.Add(this.CrtFunction);
            this.PanelMiddleBg.Controls.Add(this.GroupBox1);
            this.PanelMiddleBg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMiddleBg.Location = new System.Drawing.Point(0, 0);
            this.PanelMiddleBg.Name = "PanelMiddleBg";
            this.PanelMiddleBg.Padding = new System.Windows.Forms.Padding(2);
            this.PanelMiddleBg.Size = new System.Drawing.Size(640, 377);
            this.PanelMiddleBg.TabIndex = 7;
            // 
            // CrtFunction
            // 
            chartArea1.AxisX.Title = "Segment";
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea1.AxisY.Maximum = 1D;
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.AxisY.Title = "Value";
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea1.Name = "Default";
            this.CrtFunction.ChartAreas.Add(chartArea1);
            this.CrtFunction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CrtFunction.Location = new System.Drawing.Point(2, 2);
            this.CrtFunction.Name = "CrtFunction";
            series1.ChartArea = "Default";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.IsValueShownAsLabel = true;
            series1.Name = "Value";
            this.CrtFunction.Series.Add(series1);
            this.CrtFunction.Size = new System.Drawing.Size(416, 373);
            this.CrtFunction.TabIndex = 2;
            title1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            title1.Name = "Title1";
            title1.Text = "Criterion Name";
            this.CrtFunction.Titles.Add(title1);
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.ListSegments);
            this.GroupBox1.Controls.Add(this.PanelValue);
            this.GroupBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.GroupBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.GroupBox1.ForeColor = System.Drawing.Color.SlateGray;
            this.GroupBox1.Location = new System.Drawing.Point(418, 2);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Padding = new System.Windows.Forms.Padding(9, 5, 9, 9);
            this.GroupBox1.Size = new System.Drawing.Size(220, 373);
            this.GroupBox1.TabIndex = 1;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Values of the Segments";
            // 
            // ListSegments
            // 
            this.ListSegments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeader1,
            this.ColumnHeader2});
            this.ListSegments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListSegments.Font = new System.Drawing.Font("Arial", 9F);
            this.ListSegments.ForeColor = System.Drawing.Color.Black;
            this.ListSegments.FullRowSelect = true;
            this.ListSegments.GridLines = true;
            this.ListSegments.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ListSegments.HideSelection = false;
            this.ListSegments.Location = new System.Drawing.Point(9, 23);
            this.ListSegments.MultiSelect = false;
            this.ListSegments.Name = "ListSegments";
            this.ListSegments.Size = new System.Drawing.Size(202, 306);
            this.ListSegments.TabIndex = 0;
            this.ListSegments.UseCompatibleStateImageBehavior = false;
            this.ListSegments.View = System.Windows.Forms.View.Details;
            this.ListSegments.SelectedIndexChanged += new System.EventHandler(this.ListSegments_SelectedIndexChanged);
            // 
            // ColumnHeader1
            // 
            this.ColumnHeader1.Text = "Segment";
            this.ColumnHeader1.Width = 110;
            // 
            // ColumnHeader2
            // 
            this.ColumnHeader2.Text = "Value";
            this.ColumnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ColumnHeader2.Width = 70;
            // 
            // PanelValue
            // 
            this.PanelValue.Controls.Add(this.NumValue);
            this.PanelValue.Controls.Add(this.Label1);
            this.PanelValue.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelValue.Location = new System.Drawing.Point(9, 329);
            this.PanelValue.Name = "PanelValue";
            this.PanelValue.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.PanelValue.Size = new System.Drawing.Size(202, 35);
            this.PanelValue.TabIndex = 1;
            // 
            // NumValue
            // 
            this.NumValue.DecimalPlaces = 3;
            this.NumValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NumValue.Font = new System.Drawing.Font("Arial", 9F);
            this.NumValue.ForeColor = System.Drawing.Color.Black;
            this.NumValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.NumValue.Location = new System.Drawing.Point(50, 6);
            this.NumValue.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumValue.Name = "NumValue";
            this.NumValue.Size = new System.Drawing.Size(152, 25);
            this.NumValue.TabIndex = 1;
            this.NumValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumValue.ValueChanged += new System.EventHandler(this.NumValue_ValueChanged);
            // 
            // Label1
            // 
            this.Label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.Label1.Font = new System.Drawing.Font("Arial", 9F);
            this.Label1.ForeColor = System.Drawing.Color.Black;
            this.Label1.Location = new System.Drawing.Point(0, 6);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(50, 29);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Value:";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PanelBottomBg
            // 
            this.PanelBottomBg.BackColor = System.Drawing.Color.White;
            this.PanelBottomBg.Controls.Add(this.ButtonClose);
            this.PanelBottomBg.Controls.Add(this.Panel1);
            this.PanelBottomBg.Controls.Add(this.ButtonNext);
            this.PanelBottomBg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBottomBg.Location = new System.Drawing.Point(0, 377);
            this.PanelBottomBg.Name = "PanelBottomBg";
            this.PanelBottomBg.Padding = new System.Windows.Forms.Padding(5);
            this.PanelBottomBg.Size = new System.Drawing.Size(640, 40);
            this.PanelBottomBg.TabIndex = 8;
            // 
            // ButtonClose
            // 
            this.ButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.ButtonClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.ButtonClose.ForeColor = System.Drawing.Color.Black;
            this.ButtonClose.Location = new System.Drawing.Point(425, 5);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(87, 30);
            this.ButtonClose.TabIndex = 10;
            this.ButtonClose.Text = "Close";
            this.ButtonClose.UseVisualStyleBackColor = false;
            this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // Panel1
            // 
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.Panel1.Location = new System.Drawing.Point(512, 5);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(6, 30);
            this.Panel1.TabIndex = 11;
            // 
            // ButtonNext
            // 
            this.ButtonNext.BackColor = System.Drawing.Color.Transparent;
            this.ButtonNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonNext.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonNext.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.ButtonNext.ForeColor = System.Drawing.Color.Black;
            this.ButtonNext.Location = new System.Drawing.Point(518, 5);
            this.ButtonNext.Name = "ButtonNext";
            this.ButtonNext.Size = new System.Drawing.Size(117, 30);
            this.ButtonNext.TabIndex = 12;
            this.ButtonNext.Text = "Accept";
            this.ButtonNext.UseVisualStyleBackColor = false;
            this.ButtonNext.Click += new System.EventHandler(this.ButtonNext_Click);
            // 
            // FrmCriterionFunction
            // 
            this.AcceptButton = this.ButtonNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.CancelButton = this.ButtonClose;
            this.ClientSize = new System.Drawing.Size(640, 417);
            this.Controls.Add(this.PanelMiddleBg);
            this.Controls.Add(this.PanelBottomBg);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCriterionFunction";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Value Function of the Criterion";
            this.Load += new System.EventHandler(this.FrmCriterionFunction_Load);
            this.PanelMiddleBg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CrtFunction)).EndInit();
            this.GroupBox1.ResumeLayout(false);
            this.PanelValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NumValue)).EndInit();
            this.PanelBottomBg.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
