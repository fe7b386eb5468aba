/*
 * A hide-on-close window with two tabs of stock charts, weights and segment utilities. It computes
 * no data: outside code adds the points to its public charts. Closing hides it unless the MDI
 * parent is closing, so the points stay for the next showing.
 */
using System;
using System.Windows.Forms;

namespace StochasticUta
{
    /// <summary>
    /// Result window of the ranges of the solutions: FixVarianceActionGraphForm adds one point a
    /// criterion to ChartWeightsRange and one a segment utility to ChartUtilitiesRange, each with
    /// four Y values (highest, lowest, -1, value of the last solution row), drawn as stock bars:
    /// the bar spans lowest to highest and the right tick marks the value; the -1 tick falls
    /// below the axis.
    /// </summary>
    public class FrmVarianceActionGraph : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel PanelMiddleBg;
        private System.Windows.Forms.TabControl TabControlRange;
        private System.Windows.Forms.TabPage TabWeights;
        /// <summary>
        /// Public so outside code can add points; each point added must carry four Y values.
        /// </summary>
        public System.Windows.Forms.DataVisualization.Charting.Chart ChartWeightsRange;
        private System.Windows.Forms.TabPage TabUtilities;
        public System.Windows.Forms.DataVisualization.Charting.Chart ChartUtilitiesRange;

        public FrmVarianceActionGraph()
        {
            InitializeComponent();
        }

        private void FrmVarianceActionGraph_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Only the main window closing closes it; otherwise it is hidden and kept for reuse.
            if (e.CloseReason != System.Windows.Forms.CloseReason.MdiFormClosing)
            {
                // Cancelling keeps the form from being disposed, so the charts stay usable after
                // Hide.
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
        /// Both series are set to four Y values a point, and both Y axes are fixed to start at 0.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.PanelMiddleBg = new System.Windows.Forms.Panel();
            this.TabControlRange = new System.Windows.Forms.TabControl();
            this.TabWeights = new System.Windows.Forms.TabPage();
            this.ChartWeightsRange = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.TabUtilities = new System.Windows.Forms.TabPage();
            this.ChartUtilitiesRange = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.PanelMiddleBg.SuspendLayout();
            this.TabControlRange.SuspendLayout();
            this.TabWeights.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartWeightsRange)).BeginInit();
            this.TabUtilities.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartUtilitiesRange)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelMiddleBg
            // 
            this.PanelMiddleBg.BackColor = System.Drawing.Color.White;
            this.PanelMiddleBg.Controls.Add(this.TabControlRange);
            this.PanelMiddleBg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMiddleBg.Location = new System.Drawing.Point(0, 0);
            this.PanelMiddleBg.Name = "PanelMiddleBg";
            this.PanelMiddleBg.Padding = new System.Windows.Forms.Padding(2);
            this.PanelMiddleBg.Size = new System.Drawing.Size(565, 417);
            this.PanelMiddleBg.TabIndex = 9;
            // 
            // TabControlRange
            // 
            this.TabControlRange.Controls.Add(this.TabWeights);
            this.TabControlRange.Controls.Add(this.TabUtilities);
            this.TabControlRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControlRange.Font = new System.Drawing.Font("Arial", 9F);
            this.TabControlRange.Location = new System.Drawing.Point(2, 2);
            this.TabControlRange.Name = "TabControlRange";
            this.TabControlRange.Padding = new System.Drawing.Point(8, 4);
            this.TabControlRange.SelectedIndex = 0;
            this.TabControlRange.Size = new System.Drawing.Size(561, 413);
            this.TabControlRange.TabIndex = 1;
            // 
            // TabWeights
            // 
            this.TabWeights.Controls.Add(this.ChartWeightsRange);
            this.TabWeights.Location = new System.Drawing.Point(4, 28);
            this.TabWeights.Name = "TabWeights";
            this.TabWeights.Padding = new System.Windows.Forms.Padding(3);
            this.TabWeights.Size = new System.Drawing.Size(553, 381);
            this.TabWeights.TabIndex = 0;
            this.TabWeights.Text = "Weights Range";
            this.TabWeights.UseVisualStyleBackColor = true;
            // 
            // ChartWeightsRange
            // 
            chartArea1.AxisX.Title = "Criterion";
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.AxisY.Title = "Weight";
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea1.Name = "Default";
            this.ChartWeightsRange.ChartAreas.Add(chartArea1);
            this.ChartWeightsRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChartWeightsRange.Location = new System.Drawing.Point(3, 3);
            this.ChartWeightsRange.Name = "ChartWeightsRange";
            series1.ChartArea = "Default";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Stock;
            series1.Name = "Weights";
            series1.YValuesPerPoint = 4;
            this.ChartWeightsRange.Series.Add(series1);
            this.ChartWeightsRange.Size = new System.Drawing.Size(547, 375);
            this.ChartWeightsRange.TabIndex = 2;
            // 
            // TabUtilities
            // 
            this.TabUtilities.Controls.Add(this.ChartUtilitiesRange);
            this.TabUtilities.Location = new System.Drawing.Point(4, 28);
            this.TabUtilities.Name = "TabUtilities";
            this.TabUtilities.Padding = new System.Windows.Forms.Padding(3);
            this.TabUtilities.Size = new System.Drawing.Size(553, 381);
            this.TabUtilities.TabIndex = 1;
            this.TabUtilities.Text = "Utilities Range";
            this.TabUtilities.UseVisualStyleBackColor = true;
            // 
            // ChartUtilitiesRange
            // 
            chartArea2.AxisX.Title = "Segment";
            chartArea2.AxisX.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea2.AxisY.Minimum = 0D;
            chartArea2.AxisY.Title = "Utility";
            chartArea2.AxisY.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea2.Name = "Default";
            this.ChartUtilitiesRange.ChartAreas.Add(chartArea2);
            this.ChartUtilitiesRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChartUtilitiesRange.Location = new System.Drawing.Point(3, 3);
            this.ChartUtilitiesRange.Name = "ChartUtilitiesRange";
            series2.ChartArea = "Default";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Stock;
            series2.Name = "Utilities";
            series2.YValuesPerPoint = 4;
            this.ChartUtilitiesRange.Series.Add(series2);
            this.ChartUtilitiesRange.Size = new System.Drawing.Size(547, 375);
            this.ChartUtilitiesRange.TabIndex = 3;
            // 
            // FrmVarianceActionGraph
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
            this.Name = "FrmVarianceActionGraph";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Range of the Solutions";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmVarianceActionGraph_FormClosing);
            this.PanelMiddleBg.ResumeLayout(false);
            this.TabControlRange.ResumeLayout(false);
            this.TabWeights.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChartWeightsRange)).EndInit();
            this.TabUtilities.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChartUtilitiesRange)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
