/*
 * Shows marginal utility results in three tabs: a line chart for one criterion at a time and two
 * lists of values that other code fills. The chart is redrawn only when the combo box's selected
 * index changes, so replacing UtilityFunctionSegmentStructureArray while the same criterion stays
 * picked leaves the old curve on screen until another criterion is chosen. Closing by the user
 * only hides the window, so the lists, the array and the chart keep their contents for the next
 * show.
 */
using System;
using System.Windows.Forms;

namespace StochasticUta
{
    /// <summary>
    /// Result window of the marginal utility functions. The solvers rebuild the columns and rows of
    /// ListUtilities and ListUtilitiesNormal; FixMarginalUtilityFunctionForm of both decision
    /// models hands over UtilityFunctionSegmentStructureArray and fills CheckCriterion, and picking
    /// a criterion there draws its function (segment names against UtilityValue) on the chart.
    /// </summary>
    public class FrmMarginalUtilityFunction : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel PanelMiddleBg;
        private System.Windows.Forms.TabControl TabControlUtilities;
        private System.Windows.Forms.TabPage TabGraph;
        private System.Windows.Forms.DataVisualization.Charting.Chart ChartUtility;
        private System.Windows.Forms.Panel PanelCriteria;
        /// <summary>
        /// Public so that other code can fill its items; its SelectedIndex is used directly as the
        /// index into UtilityFunctionSegmentStructureArray.
        /// </summary>
        public System.Windows.Forms.ComboBox CheckCriterion;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.TabPage TabUtilities;
        public System.Windows.Forms.ListView ListUtilities;
        private System.Windows.Forms.ColumnHeader ColumnHeader1;
        private System.Windows.Forms.TabPage TabUtilitiesNormal;
        public System.Windows.Forms.ListView ListUtilitiesNormal;
        private System.Windows.Forms.ColumnHeader ColumnHeader2;

        /// <summary>
        /// One entry per criterion, in the order of CheckCriterion's items. Starts empty so a
        /// selection before the first solve draws nothing.
        /// </summary>
        public ClassSolverVariables.UtilityFunctionSegmentStructure[] UtilityFunctionSegmentStructureArray = new ClassSolverVariables.UtilityFunctionSegmentStructure[0];

        public FrmMarginalUtilityFunction()
        {
            InitializeComponent();
        }

        private void FrmMarginalUtilityFunction_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Only the main window closing closes it; otherwise it is hidden and kept for reuse.
            if (e.CloseReason != System.Windows.Forms.CloseReason.MdiFormClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        /// <summary>
        /// Draws the marginal utility function of the picked criterion: its segment names on X and
        /// their utility values on Y. A criterion without an entry in the array leaves the chart
        /// empty.
        /// </summary>
        private void CheckCriterion_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chart is cleared first, so that each early return below leaves an empty chart
            // rather than the previous criterion's curve.
            this.ChartUtility.Series[0].Points.Clear();
            int criterion = this.CheckCriterion.SelectedIndex;
            // SelectedIndex is -1 when nothing is picked, for example after the items are cleared.
            // With five criteria in the combo and an array of three entries, picking index 3 or 4
            // returns here and draws nothing.
            if (criterion < 0 || this.UtilityFunctionSegmentStructureArray == null || criterion >= this.UtilityFunctionSegmentStructureArray.Length)
                return;
            ClassSolverVariables.UtilityFunctionSegmentStructure function = this.UtilityFunctionSegmentStructureArray[criterion];
            // DataBindXY needs both arrays, so an entry with either array left null is skipped.
            if (function.CriterionSegmentName == null || function.UtilityValue == null)
                return;
            // The two arrays are paired by position: the i-th segment name becomes the X label of
            // the i-th utility value. The series is a line with each value shown as a label, and
            // the Y axis is fixed to start at 0.
            this.ChartUtility.Series[0].Points.DataBindXY(function.CriterionSegmentName, function.UtilityValue);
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
        /// Builds the chart above a bottom panel holding the criterion combo in the first tab.
        /// Before any solve, each list view starts with a single Solution column, 110 pixels wide.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.PanelMiddleBg = new System.Windows.Forms.Panel();
            this.TabControlUtilities = new System.Windows.Forms.TabControl();
            this.TabGraph = new System.Windows.Forms.TabPage();
            this.ChartUtility = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.PanelCriteria = new System.Windows.Forms.Panel();
            this.CheckCriterion = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.TabUtilities = new System.Windows.Forms.TabPage();
            this.ListUtilities = new System.Windows.Forms.ListView();
            this.ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.TabUtilitiesNormal = new System.Windows.Forms.TabPage();
            this.ListUtilitiesNormal = new System.Windows.Forms.ListView();
            this.ColumnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.PanelMiddleBg.SuspendLayout();
            this.TabControlUtilities.SuspendLayout();
            this.TabGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartUtility)).BeginInit();
            this.PanelCriteria.SuspendLayout();
            this.TabUtilities.SuspendLayout();
            this.TabUtilitiesNormal.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelMiddleBg
            // 
            this.PanelMiddleBg.BackColor = System.Drawing.Color.White;
            this.PanelMiddleBg.Controls.Add(this.TabControlUtilities);
            this.PanelMiddleBg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMiddleBg.Location = new System.Drawing.Point(0, 0);
            this.PanelMiddleBg.Name = "PanelMiddleBg";
            this.PanelMiddleBg.Padding = new System.Windows.Forms.Padding(2);
            this.PanelMiddleBg.Size = new System.Drawing.Size(565, 417);
            this.PanelMiddleBg.TabIndex = 9;
            // 
            // TabControlUtilities
            // 
            this.TabControlUtilities.Controls.Add(this.TabGraph);
            this.TabControlUtilities.Controls.Add(this.TabUtilities);
            this.TabControlUtilities.Controls.Add(this.TabUtilitiesNormal);
            this.TabControlUtilities.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControlUtilities.Font = new System.Drawing.Font("Arial", 9F);
            this.TabControlUtilities.Location = new System.Drawing.Point(2, 2);
            this.TabControlUtilities.Name = "TabControlUtilities";
            this.TabControlUtilities.Padding = new System.Drawing.Point(8, 4);
            this.TabControlUtilities.SelectedIndex = 0;
            this.TabControlUtilities.Size = new System.Drawing.Size(561, 413);
            this.TabControlUtilities.TabIndex = 1;
            // 
            // TabGraph
            // 
            this.TabGraph.Controls.Add(this.ChartUtility);
            this.TabGraph.Controls.Add(this.PanelCriteria);
            this.TabGraph.Location = new System.Drawing.Point(4, 28);
            this.TabGraph.Name = "TabGraph";
            this.TabGraph.Padding = new System.Windows.Forms.Padding(3);
            this.TabGraph.Size = new System.Drawing.Size(553, 381);
            this.TabGraph.TabIndex = 0;
            this.TabGraph.Text = "Marginal Utility Function";
            this.TabGraph.UseVisualStyleBackColor = true;
            // 
            // ChartUtility
            // 
            chartArea1.AxisX.Title = "Segment";
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.AxisY.Title = "Utility";
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea1.Name = "Default";
            this.ChartUtility.ChartAreas.Add(chartArea1);
            this.ChartUtility.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChartUtility.Location = new System.Drawing.Point(3, 3);
            this.ChartUtility.Name = "ChartUtility";
            series1.ChartArea = "Default";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.IsValueShownAsLabel = true;
            series1.Name = "Utility";
            this.ChartUtility.Series.Add(series1);
            this.ChartUtility.Size = new System.Drawing.Size(547, 340);
            this.ChartUtility.TabIndex = 2;
            // 
            // PanelCriteria
            // 
            this.PanelCriteria.Controls.Add(this.CheckCriterion);
            this.PanelCriteria.Controls.Add(this.Label1);
            this.PanelCriteria.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelCriteria.Location = new System.Drawing.Point(3, 343);
            this.PanelCriteria.Name = "PanelCriteria";
            this.PanelCriteria.Size = new System.Drawing.Size(547, 35);
            this.PanelCriteria.TabIndex = 3;
            // 
            // CheckCriterion
            // 
            this.CheckCriterion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CheckCriterion.Font = new System.Drawing.Font("Arial", 9F);
            this.CheckCriterion.FormattingEnabled = true;
            this.CheckCriterion.Location = new System.Drawing.Point(72, 6);
            this.CheckCriterion.Name = "CheckCriterion";
            this.CheckCriterion.Size = new System.Drawing.Size(256, 25);
            this.CheckCriterion.TabIndex = 1;
            this.CheckCriterion.SelectedIndexChanged += new System.EventHandler(this.CheckCriterion_SelectedIndexChanged);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Arial", 9F);
            this.Label1.Location = new System.Drawing.Point(5, 10);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(67, 17);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Criterion:";
            // 
            // TabUtilities
            // 
            this.TabUtilities.Controls.Add(this.ListUtilities);
            this.TabUtilities.Location = new System.Drawing.Point(4, 28);
            this.TabUtilities.Name = "TabUtilities";
            this.TabUtilities.Padding = new System.Windows.Forms.Padding(3);
            this.TabUtilities.Size = new System.Drawing.Size(553, 381);
            this.TabUtilities.TabIndex = 1;
            this.TabUtilities.Text = "Utilities";
            this.TabUtilities.UseVisualStyleBackColor = true;
            // 
            // ListUtilities
            // 
            this.ListUtilities.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeader1});
            this.ListUtilities.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListUtilities.Font = new System.Drawing.Font("Arial", 9F);
            this.ListUtilities.FullRowSelect = true;
            this.ListUtilities.GridLines = true;
            this.ListUtilities.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ListUtilities.Location = new System.Drawing.Point(3, 3);
            this.ListUtilities.Name = "ListUtilities";
            this.ListUtilities.Size = new System.Drawing.Size(547, 375);
            this.ListUtilities.TabIndex = 4;
            this.ListUtilities.UseCompatibleStateImageBehavior = false;
            this.ListUtilities.View = System.Windows.Forms.View.Details;
            // 
            // ColumnHeader1
            // 
            this.ColumnHeader1.Text = "Solution";
            this.ColumnHeader1.Width = 110;
            // 
            // TabUtilitiesNormal
            // 
            this.TabUtilitiesNormal.Controls.Add(this.ListUtilitiesNormal);
            this.TabUtilitiesNormal.Location = new System.Drawing.Point(4, 28);
            this.TabUtilitiesNormal.Name = "TabUtilitiesNormal";
            this.TabUtilitiesNormal.Padding = new System.Windows.Forms.Padding(3);
            this.TabUtilitiesNormal.Size = new System.Drawing.Size(553, 381);
            this.TabUtilitiesNormal.TabIndex = 2;
            this.TabUtilitiesNormal.Text = "Normalized Utilities";
            this.TabUtilitiesNormal.UseVisualStyleBackColor = true;
            // 
            // ListUtilitiesNormal
            // 
            this.ListUtilitiesNormal.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeader2});
            this.ListUtilitiesNormal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListUtilitiesNormal.Font = new System.Drawing.Font("Arial", 9F);
            this.ListUtilitiesNormal.FullRowSelect = true;
            this.ListUtilitiesNormal.GridLines = true;
            this.ListUtilitiesNormal.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ListUtilitiesNormal.Location = new System.Drawing.Point(3, 3);
            this.ListUtilitiesNormal.Name = "ListUtilitiesNormal";
            this.ListUtilitiesNormal.Size = new System.Drawing.Size(547, 375);
            this.ListUtilitiesNormal.TabIndex = 5;
            this.ListUtilitiesNormal.UseCompatibleStateImageBehavior = false;
            this.ListUtilitiesNormal.View = System.Windows.Forms.View.Details;
            // 
            // ColumnHeader2
            // 
            this.ColumnHeader2.Text = "Solution";
            this.ColumnHeader2.Width = 110;
            // 
            // FrmMarginalUtilityFunction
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
            this.Name = "FrmMarginalUtilityFunction";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Marginal Utility Functions";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMarginalUtilityFunction_FormClosing);
            this.PanelMiddleBg.ResumeLayout(false);
            this.TabControlUtilities.ResumeLayout(false);
            this.TabGraph.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChartUtility)).EndInit();
            this.PanelCriteria.ResumeLayout(false);
            this.PanelCriteria.PerformLayout();
            this.TabUtilities.ResumeLayout(false);
            this.TabUtilitiesNormal.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
