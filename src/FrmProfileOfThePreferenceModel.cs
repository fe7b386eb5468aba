/*
 * A result window with five tabs of charts, closed only when its MDI parent closes and otherwise
 * hidden, so one instance and its chart points last between showings. Outside code fills the
 * public charts and the action list. The action tab is the one chart drawn here: each change of
 * the picked action recomputes its columns from the decision model form reached through ClassForms
 * and the solver variables of that form's main window.
 */
using System;
using System.Windows.Forms;

namespace StochasticUta
{
    /// <summary>
    /// Result window of the profile of the Stochastic UTA preference model, filled by
    /// FixProfileOfThePreferenceModel: ChartRegression (rank against global utility, with errors
    /// in Series[0] and without in Series[1]), ChartMarginalB (share of each criterion in the
    /// utility of each reference action), ChartMarginalC (contribution of each criterion to it),
    /// ChartExtrapolation (utilities of the actions outside the reference set, LabelMess shown
    /// when there are none) and CheckRefAction, the ranked reference actions, whose picked action
    /// FixMarginalAChart draws on ChartMarginalA.
    /// </summary>
    public class FrmProfileOfThePreferenceModel : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel PanelMiddleBg;
        private System.Windows.Forms.TabControl TabControlProfile;
        private System.Windows.Forms.TabPage TabRegression;
        /// <summary>
        /// Public so outside code can fill its series; Series[0] is the line series and Series[1]
        /// the point series, in the order InitializeComponent adds them.
        /// </summary>
        public System.Windows.Forms.DataVisualization.Charting.Chart ChartRegression;
        private System.Windows.Forms.TabPage TabMarginalA;
        public System.Windows.Forms.DataVisualization.Charting.Chart ChartMarginalA;
        private System.Windows.Forms.Panel PanelAction;
        /// <summary>
        /// A drop-down list whose item text is matched against action names; its selected index
        /// drives FixMarginalAChart.
        /// </summary>
        public System.Windows.Forms.ComboBox CheckRefAction;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.TabPage TabMarginalB;
        public System.Windows.Forms.DataVisualization.Charting.Chart ChartMarginalB;
        private System.Windows.Forms.TabPage TabMarginalC;
        public System.Windows.Forms.DataVisualization.Charting.Chart ChartMarginalC;
        private System.Windows.Forms.TabPage TabExtrapolation;
        public System.Windows.Forms.DataVisualization.Charting.Chart ChartExtrapolation;
        /// <summary>
        /// Starts hidden and docked above ChartExtrapolation.
        /// </summary>
        public System.Windows.Forms.Label LabelMess;

        public FrmProfileOfThePreferenceModel()
        {
            InitializeComponent();
        }

        private void FrmProfileOfThePreferenceModel_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Only the main window closing closes it; otherwise it is hidden and kept for reuse.
            if (e.CloseReason != System.Windows.Forms.CloseReason.MdiFormClosing)
            {
                // Cancelling stops the close from disposing the form, so later calls on this
                // instance still find live controls.
                e.Cancel = true;
                this.Hide();
            }
        }

        private void CheckRefAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex becomes -1 when the list is cleared or nothing is picked;
            // FixMarginalAChart then only empties the chart.
            FixMarginalAChart(this.CheckRefAction.SelectedIndex);
        }

        /// <summary>
        /// Draws on ChartMarginalA the marginal utility of each criterion for the reference action
        /// at <paramref name="index"/> in CheckRefAction: for each criterion, the sum over its
        /// segments of the normalised segment utility times the action's probability on that
        /// segment, rounded to 3 decimals (the same sums ChartMarginalC stacks for every action).
        /// The action is found by name in the Stochastic UTA decision model's solved actions; an
        /// index outside the list, or a name not found, leaves the chart empty.
        /// </summary>
        public void FixMarginalAChart(int index)
        {
            // Clearing first means every early return, and a name that matches no action, leaves
            // an empty chart rather than the previous action's bars.
            this.ChartMarginalA.Series[0].Points.Clear();
            if (index < 0 || index >= this.CheckRefAction.Items.Count)
                return;
            FrmDecisionModelStochasticUta decisionModel = ClassForms.DecisionModelStochasticUtaForm;
            ClassSolverVariables variables = decisionModel.MainForm.VariablesClass;
            string actionName = this.CheckRefAction.Items[index].ToString();
            // Only the first action with a matching name is drawn, because the loop returns after
            // it.
            foreach (FrmDecisionModelStochasticUta.ActionFinalStructureWithUtilities action in decisionModel.ActionFinalStructureWithUtilitiesArray)
            {
                if (action.ActionName != actionName)
                    continue;
                string[] criterionNames = new string[variables.CriterionName.Length];
                double[] marginalUtilities = new double[variables.CriterionName.Length];
                // Segments of all criteria share one flat index; criterion c starts after the
                // segments of the criteria before it.
                int offset = 0;
                for (int c = 0; c < variables.CriterionName.Length; c++)
                {
                    criterionNames[c] = variables.CriterionName[c];
                    for (int s = 0; s < variables.CriterionNumberOfSegmentsSpecial[c]; s++)
                    {
                        // Each utility entry is text split at '=', and the second piece is parsed
                        // with the current culture; both arrays need at least offset + s + 1
                        // entries. Example: a criterion with segment utilities 0.1 and 0.3 and
                        // probabilities 0.5 and 0.5 sums to 0.05 + 0.15 = 0.2.
                        marginalUtilities[c] += Convert.ToDouble(decisionModel.uUtilitiesNormal[offset + s].Split('=')[1]) * Convert.ToDouble(action.ActionFunctionSegmentPosibility[offset + s]);
                    }
                    // Rounding follows the summing, so the shown labels have three decimals and no
                    // error builds up across segments.
                    marginalUtilities[c] = Math.Round(marginalUtilities[c], 3);
                    // Example: with criteria of 3 and 2 segments, the second criterion reads flat
                    // indexes 3 and 4.
                    offset += variables.CriterionNumberOfSegmentsSpecial[c];
                }
                // DataBindXY replaces the cleared points, one column for each criterion, labelled
                // by name.
                this.ChartMarginalA.Series[0].Points.DataBindXY(criterionNames, marginalUtilities);
                return;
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
        /// Chart setup sits between BeginInit and EndInit, and the ChartMarginalA and
        /// ChartExtrapolation Y axes are fixed to start at 0.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea5 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.PanelMiddleBg = new System.Windows.Forms.Panel();
            this.TabControlProfile = new System.Windows.Forms.TabControl();
            this.TabRegression = new System.Windows.Forms.TabPage();
            this.ChartRegression = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.TabMarginalA = new System.Windows.Forms.TabPage();
            this.ChartMarginalA = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.PanelAction = new System.Windows.Forms.Panel();
            this.CheckRefAction = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.TabMarginalB = new System.Windows.Forms.TabPage();
            this.ChartMarginalB = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.TabMarginalC = new System.Windows.Forms.TabPage();
            this.ChartMarginalC = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.TabExtrapolation = new System.Windows.Forms.TabPage();
            this.ChartExtrapolation = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.LabelMess = new System.Windows.Forms.Label();
            this.PanelMiddleBg.SuspendLayout();
            this.TabControlProfile.SuspendLayout();
            this.TabRegression.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartRegression)).BeginInit();
            this.TabMarginalA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartMarginalA)).BeginInit();
            this.PanelAction.SuspendLayout();
            this.TabMarginalB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartMarginalB)).BeginInit();
            this.TabMarginalC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartMarginalC)).BeginInit();
            this.TabExtrapolation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartExtrapolation)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelMiddleBg
            // 
            this.PanelMiddleBg.BackColor = System.Drawing.Color.White;
            this.PanelMiddleBg.Controls.Add(this.TabControlProfile);
            this.PanelMiddleBg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMiddleBg.Location = new System.Drawing.Point(0, 0);
            this.PanelMiddleBg.Name = "PanelMiddleBg";
            this.PanelMiddleBg.Padding = new System.Windows.Forms.Padding(2);
            this.PanelMiddleBg.Size = new System.Drawing.Size(682, 473);
            this.PanelMiddleBg.TabIndex = 9;
            // 
            // TabControlProfile
            // 
            this.TabControlProfile.Controls.Add(this.TabRegression);
            this.TabControlProfile.Controls.Add(this.TabMarginalA);
            this.TabControlProfile.Controls.Add(this.TabMarginalB);
            this.TabControlProfile.Controls.Add(this.TabMarginalC);
            this.TabControlProfile.Controls.Add(this.TabExtrapolation);
            this.TabControlProfile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControlProfile.Font = new System.Drawing.Font("Arial", 9F);
            this.TabControlProfile.Location = new System.Drawing.Point(2, 2);
            this.TabControlProfile.Name = "TabControlProfile";
            this.TabControlProfile.Padding = new System.Drawing.Point(8, 4);
            this.TabControlProfile.SelectedIndex = 0;
            this.TabControlProfile.Size = new System.Drawing.Size(678, 469);
            this.TabControlProfile.TabIndex = 1;
            // 
            // TabRegression
            // 
            this.TabRegression.Controls.Add(this.ChartRegression);
            this.TabRegression.Location = new System.Drawing.Point(4, 28);
            this.TabRegression.Name = "TabRegression";
            this.TabRegression.Padding = new System.Windows.Forms.Padding(3);
            this.TabRegression.Size = new System.Drawing.Size(670, 437);
            this.TabRegression.TabIndex = 0;
            this.TabRegression.Text = "Ranking and Utilities";
            this.TabRegression.UseVisualStyleBackColor = true;
            // 
            // ChartRegression
            // 
            chartArea1.AxisX.Title = "Global Utility";
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea1.AxisY.Title = "Rank";
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea1.Name = "Default";
            this.ChartRegression.ChartAreas.Add(chartArea1);
            this.ChartRegression.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Font = new System.Drawing.Font("Arial", 9F);
            legend1.Name = "Default";
            this.ChartRegression.Legends.Add(legend1);
            this.ChartRegression.Location = new System.Drawing.Point(3, 3);
            this.ChartRegression.Name = "ChartRegression";
            series1.ChartArea = "Default";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Legend = "Default";
            series1.Name = "Global Utility with Errors";
            series2.ChartArea = "Default";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series2.Legend = "Default";
            series2.Name = "Global Utility";
            this.ChartRegression.Series.Add(series1);
            this.ChartRegression.Series.Add(series2);
            this.ChartRegression.Size = new System.Drawing.Size(664, 431);
            this.ChartRegression.TabIndex = 2;
            // 
            // TabMarginalA
            // 
            this.TabMarginalA.Controls.Add(this.ChartMarginalA);
            this.TabMarginalA.Controls.Add(this.PanelAction);
            this.TabMarginalA.Location = new System.Drawing.Point(4, 28);
            this.TabMarginalA.Name = "TabMarginalA";
            this.TabMarginalA.Padding = new System.Windows.Forms.Padding(3);
            this.TabMarginalA.Size = new System.Drawing.Size(670, 437);
            this.TabMarginalA.TabIndex = 1;
            this.TabMarginalA.Text = "Marginal Utilities of an Action";
            this.TabMarginalA.UseVisualStyleBackColor = true;
            // 
            // ChartMarginalA
            // 
            chartArea2.AxisX.Title = "Criterion";
            chartArea2.AxisX.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea2.AxisY.Minimum = 0D;
            chartArea2.AxisY.Title = "Marginal Utility";
            chartArea2.AxisY.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea2.Name = "Default";
            this.ChartMarginalA.ChartAreas.Add(chartArea2);
            this.ChartMarginalA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChartMarginalA.Location = new System.Drawing.Point(3, 3);
            this.ChartMarginalA.Name = "ChartMarginalA";
            series3.ChartArea = "Default";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            series3.IsValueShownAsLabel = true;
            series3.Name = "Marginal Utility";
            this.ChartMarginalA.Series.Add(series3);
            this.ChartMarginalA.Size = new System.Drawing.Size(664, 396);
            this.ChartMarginalA.TabIndex = 3;
            // 
            // PanelAction
            // 
            this.PanelAction.Controls.Add(this.CheckRefAction);
            this.PanelAction.Controls.Add(this.Label1);
            this.PanelAction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelAction.Location = new System.Drawing.Point(3, 399);
            this.PanelAction.Name = "PanelAction";
            this.PanelAction.Size = new System.Drawing.Size(664, 35);
            this.PanelAction.TabIndex = 4;
            // 
            // CheckRefAction
            // 
            this.CheckRefAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CheckRefAction.Font = new System.Drawing.Font("Arial", 9F);
            this.CheckRefAction.FormattingEnabled = true;
            this.CheckRefAction.Location = new System.Drawing.Point(72, 6);
            this.CheckRefAction.Name = "CheckRefAction";
            this.CheckRefAction.Size = new System.Drawing.Size(256, 25);
            this.CheckRefAction.TabIndex = 1;
            this.CheckRefAction.SelectedIndexChanged += new System.EventHandler(this.CheckRefAction_SelectedIndexChanged);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Arial", 9F);
            this.Label1.Location = new System.Drawing.Point(5, 10);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(50, 17);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Action:";
            // 
            // TabMarginalB
            // 
            this.TabMarginalB.Controls.Add(this.ChartMarginalB);
            this.TabMarginalB.Location = new System.Drawing.Point(4, 28);
            this.TabMarginalB.Name = "TabMarginalB";
            this.TabMarginalB.Padding = new System.Windows.Forms.Padding(3);
            this.TabMarginalB.Size = new System.Drawing.Size(670, 437);
            this.TabMarginalB.TabIndex = 2;
            this.TabMarginalB.Text = "Shares of the Criteria";
            this.TabMarginalB.UseVisualStyleBackColor = true;
            // 
            // ChartMarginalB
            // 
            chartArea3.AxisX.Title = "Reference Action";
            chartArea3.AxisX.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea3.AxisY.Title = "Share of the Global Utility";
            chartArea3.AxisY.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea3.Name = "Default";
            this.ChartMarginalB.ChartAreas.Add(chartArea3);
            this.ChartMarginalB.Dock = System.Windows.Forms.DockStyle.Fill;
            legend2.Font = new System.Drawing.Font("Arial", 9F);
            legend2.Name = "Default";
            this.ChartMarginalB.Legends.Add(legend2);
            this.ChartMarginalB.Location = new System.Drawing.Point(3, 3);
            this.ChartMarginalB.Name = "ChartMarginalB";
            series4.ChartArea = "Default";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn;
            series4.Legend = "Default";
            series4.Name = "Criterion";
            this.ChartMarginalB.Series.Add(series4);
            this.ChartMarginalB.Size = new System.Drawing.Size(664, 431);
            this.ChartMarginalB.TabIndex = 5;
            // 
            // TabMarginalC
            // 
            this.TabMarginalC.Controls.Add(this.ChartMarginalC);
            this.TabMarginalC.Location = new System.Drawing.Point(4, 28);
            this.TabMarginalC.Name = "TabMarginalC";
            this.TabMarginalC.Padding = new System.Windows.Forms.Padding(3);
            this.TabMarginalC.Size = new System.Drawing.Size(670, 437);
            this.TabMarginalC.TabIndex = 3;
            this.TabMarginalC.Text = "Contributions of the Criteria";
            this.TabMarginalC.UseVisualStyleBackColor = true;
            // 
            // ChartMarginalC
            // 
            chartArea4.AxisX.Title = "Reference Action";
            chartArea4.AxisX.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea4.AxisY.Title = "Global Utility";
            chartArea4.AxisY.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea4.Name = "Default";
            this.ChartMarginalC.ChartAreas.Add(chartArea4);
            this.ChartMarginalC.Dock = System.Windows.Forms.DockStyle.Fill;
            legend3.Font = new System.Drawing.Font("Arial", 9F);
            legend3.Name = "Default";
            this.ChartMarginalC.Legends.Add(legend3);
            this.ChartMarginalC.Location = new System.Drawing.Point(3, 3);
            this.ChartMarginalC.Name = "ChartMarginalC";
            series5.ChartArea = "Default";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn;
            series5.Legend = "Default";
            series5.Name = "Criterion";
            this.ChartMarginalC.Series.Add(series5);
            this.ChartMarginalC.Size = new System.Drawing.Size(664, 431);
            this.ChartMarginalC.TabIndex = 6;
            // 
            // TabExtrapolation
            // 
            this.TabExtrapolation.Controls.Add(this.ChartExtrapolation);
            this.TabExtrapolation.Controls.Add(this.LabelMess);
            this.TabExtrapolation.Location = new System.Drawing.Point(4, 28);
            this.TabExtrapolation.Name = "TabExtrapolation";
            this.TabExtrapolation.Padding = new System.Windows.Forms.Padding(3);
            this.TabExtrapolation.Size = new System.Drawing.Size(670, 437);
            this.TabExtrapolation.TabIndex = 4;
            this.TabExtrapolation.Text = "Extrapolation";
            this.TabExtrapolation.UseVisualStyleBackColor = true;
            // 
            // ChartExtrapolation
            // 
            chartArea5.AxisX.Title = "Action";
            chartArea5.AxisX.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea5.AxisY.Minimum = 0D;
            chartArea5.AxisY.Title = "Global Utility";
            chartArea5.AxisY.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea5.Name = "Default";
            this.ChartExtrapolation.ChartAreas.Add(chartArea5);
            this.ChartExtrapolation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChartExtrapolation.Location = new System.Drawing.Point(3, 28);
            this.ChartExtrapolation.Name = "ChartExtrapolation";
            series6.ChartArea = "Default";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            series6.IsValueShownAsLabel = true;
            series6.Name = "Global Utility";
            this.ChartExtrapolation.Series.Add(series6);
            this.ChartExtrapolation.Size = new System.Drawing.Size(664, 406);
            this.ChartExtrapolation.TabIndex = 7;
            // 
            // LabelMess
            // 
            this.LabelMess.Dock = System.Windows.Forms.DockStyle.Top;
            this.LabelMess.Font = new System.Drawing.Font("Arial", 9F);
            this.LabelMess.ForeColor = System.Drawing.Color.Black;
            this.LabelMess.Location = new System.Drawing.Point(3, 3);
            this.LabelMess.Name = "LabelMess";
            this.LabelMess.Size = new System.Drawing.Size(664, 25);
            this.LabelMess.TabIndex = 8;
            this.LabelMess.Text = "Every action belongs to the reference set: there is no action to extrapolate.";
            this.LabelMess.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelMess.Visible = false;
            // 
            // FrmProfileOfThePreferenceModel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.ClientSize = new System.Drawing.Size(682, 473);
            this.Controls.Add(this.PanelMiddleBg);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmProfileOfThePreferenceModel";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Profile of the Preference Model";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmProfileOfThePreferenceModel_FormClosing);
            this.PanelMiddleBg.ResumeLayout(false);
            this.TabControlProfile.ResumeLayout(false);
            this.TabRegression.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChartRegression)).EndInit();
            this.TabMarginalA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChartMarginalA)).EndInit();
            this.PanelAction.ResumeLayout(false);
            this.PanelAction.PerformLayout();
            this.TabMarginalB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChartMarginalB)).EndInit();
            this.TabMarginalC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChartMarginalC)).EndInit();
            this.TabExtrapolation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChartExtrapolation)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
