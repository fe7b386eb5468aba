/*
 * Shows the criteria weights as a pie chart and a 3D bar chart on two tabs of a fixed dialog.
 * InitializeComponent gives each chart one empty series, reachable through the public chart
 * fields. Closing normally hides the form rather than disposing it, so the same instance can be
 * shown again.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace StochasticUta
{
    /// <summary>
    /// Form showing graphs of the criteria weights
    /// </summary>
    public class FrmWeightsOfTheCriteria : Form
    {
        public TabPage TabPie;
        public Chart ChartPie;
        public TabControl TabControlWei;
        public TabPage TabBar;
        public Chart ChartBar;
        public Panel PanelMiddleBg;
        public SaveFileDialog SaveFileDialog;
        public Button ButtonClose;
        public Panel PanelBottomBg;

        private System.ComponentModel.IContainer components = null;

        public FrmWeightsOfTheCriteria()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hide or exit form application
        /// </summary>
        private void FrmWeightsOfTheCriteria_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close other than the MDI parent closing, including the Close button and Esc
            // through CancelButton, is cancelled and becomes a hide, so the charts keep their
            // data.
            if (e.CloseReason != CloseReason.MdiFormClosing)
            {
                e.Cancel = true;
                Hide();
            }
            else
                Application.Exit();
        }

        /// <summary>
        /// Hide Weights of the criteria graphs
        /// </summary>
        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Button to save the image
        /// </summary>
        private void ButtonSaveRanking_Click(object sender, EventArgs e)
        {
            // Index 0 is the pie tab and 1 the bar tab, following the order they are added to
            // TabControlWei; any other index saves nothing.
            if (TabControlWei.SelectedIndex == 0)
            {
                SaveFileDialog diag2 = new SaveFileDialog();
                diag2.Filter = "JPG File (*.jpg)|*.jpg";
                diag2.DefaultExt = ".jpg";
                diag2.FileName = "Image.jpg";
                DialogResult result = diag2.ShowDialog();
                // Processes pending window messages after the dialog closes and before the chart
                // is rendered to the file.
                Application.DoEvents();
                if (result == DialogResult.OK)
                {
                    ChartPie.SaveImage(diag2.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
            }
            else if (TabControlWei.SelectedIndex == 1)
            {
                SaveFileDialog diag2 = new SaveFileDialog();
                diag2.Filter = "JPG File (*.jpg)|*.jpg";
                diag2.DefaultExt = ".jpg";
                diag2.FileName = "Image.jpg";
                DialogResult result = diag2.ShowDialog();
                Application.DoEvents();
                if (result == DialogResult.OK)
                {
                    ChartBar.SaveImage(diag2.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Series find their chart area and legend by name ("Default", "ChaCriLin", "Legend2"), so
        /// renaming only one side breaks the link. The bar chart's Y axis is fixed to 0 to 100 in
        /// steps of 20 and titled as a weight percentage.
        /// </summary>
        private void InitializeComponent()
        {
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            ChartArea chartArea2 = new ChartArea();
            Series series2 = new Series();
            TabPie = new TabPage();
            ChartPie = new Chart();
            TabControlWei = new TabControl();
            TabBar = new TabPage();
            ChartBar = new Chart();
            PanelMiddleBg = new Panel();
            SaveFileDialog = new SaveFileDialog();
            ButtonClose = new Button();
            PanelBottomBg = new Panel();
            TabPie.SuspendLayout();
            ChartPie.BeginInit();
            TabControlWei.SuspendLayout();
            TabBar.SuspendLayout();
            ChartBar.BeginInit();
            PanelMiddleBg.SuspendLayout();
            PanelBottomBg.SuspendLayout();
            SuspendLayout();
            // 
            // TabPie
            // 
            TabPie.Controls.Add(ChartPie);
            TabPie.Location = new System.Drawing.Point(4, 28);
            TabPie.Name = "TabPie";
            TabPie.Padding = new Padding(3);
            TabPie.Size = new System.Drawing.Size(553, 341);
            TabPie.TabIndex = 0;
            TabPie.Text = "Pie Chart";
            TabPie.UseVisualStyleBackColor = true;
            // 
            // ChartPie
            // 
            ChartPie.BackColor = System.Drawing.Color.Gainsboro;
            ChartPie.BackGradientStyle = GradientStyle.TopBottom;
            ChartPie.BackSecondaryColor = System.Drawing.Color.White;
            ChartPie.BorderlineColor = System.Drawing.Color.FromArgb(26, 59, 105);
            ChartPie.BorderlineDashStyle = ChartDashStyle.Solid;
            ChartPie.BorderlineWidth = 2;
            ChartPie.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            chartArea1.Area3DStyle.Inclination = 15;
            chartArea1.Area3DStyle.IsClustered = true;
            chartArea1.Area3DStyle.IsRightAngleAxes = false;
            chartArea1.Area3DStyle.Perspective = 10;
            chartArea1.Area3DStyle.Rotation = 10;
            chartArea1.Area3DStyle.WallWidth = 0;
            chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8F);
            chartArea1.AxisX.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea1.AxisX2.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8F);
            chartArea1.AxisY.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea1.AxisY2.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea1.BackColor = System.Drawing.Color.Transparent;
            chartArea1.BackSecondaryColor = System.Drawing.Color.White;
            chartArea1.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.BorderWidth = 0;
            chartArea1.Name = "Default";
            chartArea1.ShadowColor = System.Drawing.Color.Empty;
            ChartPie.ChartAreas.Add(chartArea1);
            ChartPie.Dock = DockStyle.Fill;
            legend1.BackColor = System.Drawing.Color.White;
            legend1.BorderColor = System.Drawing.Color.Black;
            legend1.BorderWidth = 0;
            legend1.Font = new System.Drawing.Font("Arial", 9F);
            legend1.IsTextAutoFit = false;
            legend1.Name = "Legend2";
            legend1.ShadowOffset = 3;
            ChartPie.Legends.Add(legend1);
            ChartPie.Location = new System.Drawing.Point(3, 3);
            ChartPie.Name = "ChartPie";
            series1.BorderColor = System.Drawing.Color.FromArgb(180, 26, 59, 105);
            series1.ChartArea = "Default";
            series1.ChartType = SeriesChartType.Pie;
            series1.CustomProperties = "PieDrawingStyle=SoftEdge";
            series1.EmptyPointStyle.IsValueShownAsLabel = true;
            series1.Font = new System.Drawing.Font("Arial", 9F);
            series1.IsValueShownAsLabel = true;
            series1.LabelBackColor = System.Drawing.Color.FromArgb(64, 255, 255, 200);
            series1.Legend = "Legend2";
            series1.Name = "Default";
            series1.ShadowOffset = 5;
            series1.XValueType = ChartValueType.String;
            series1.YValuesPerPoint = 6;
            series1.YValueType = ChartValueType.Double;
            ChartPie.Series.Add(series1);
            ChartPie.Size = new System.Drawing.Size(547, 335);
            ChartPie.TabIndex = 10;
            // 
            // TabControlWei
            // 
            TabControlWei.Controls.Add(TabPie);
            TabControlWei.Controls.Add(TabBar);
            TabControlWei.Dock = DockStyle.Fill;
            TabControlWei.Font = new System.Drawing.Font("Arial", 9F);
            TabControlWei.Location = new System.Drawing.Point(2, 2);
            TabControlWei.Margin = new Padding(9, 5, 9, 9);
            TabControlWei.Name = "TabControlWei";
            TabControlWei.Padding = new System.Drawing.Point(8, 4);
            TabControlWei.SelectedIndex = 0;
            TabControlWei.Size = new System.Drawing.Size(561, 373);
            TabControlWei.SizeMode = TabSizeMode.Fixed;
            TabControlWei.TabIndex = 1;
            // 
            // TabBar
            // 
            TabBar.Controls.Add(ChartBar);
            TabBar.Location = new System.Drawing.Point(4, 28);
            TabBar.Name = "TabBar";
            TabBar.Padding = new Padding(3);
            TabBar.Size = new System.Drawing.Size(553, 341);
            TabBar.TabIndex = 1;
            TabBar.Text = "Bar Chart";
            TabBar.UseVisualStyleBackColor = true;
            // 
            // ChartBar
            // 
            ChartBar.BackColor = System.Drawing.Color.Gainsboro;
            ChartBar.BackGradientStyle = GradientStyle.TopBottom;
            ChartBar.BackSecondaryColor = System.Drawing.Color.White;
            ChartBar.BorderlineColor = System.Drawing.Color.FromArgb(26, 59, 105);
            ChartBar.BorderlineDashStyle = ChartDashStyle.Solid;
            ChartBar.BorderlineWidth = 2;
            ChartBar.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            chartArea2.Area3DStyle.Enable3D = true;
            chartArea2.Area3DStyle.Inclination = 5;
            chartArea2.Area3DStyle.IsClustered = true;
            chartArea2.Area3DStyle.Rotation = 10;
            chartArea2.Area3DStyle.WallWidth = 5;
            chartArea2.AxisX.Interval = 1D;
            chartArea2.AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chartArea2.AxisX.IntervalOffset = 1D;
            chartArea2.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8F);
            chartArea2.AxisX.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea2.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea2.AxisX.Title = "Criterion";
            chartArea2.AxisX.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea2.AxisX2.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea2.AxisY.ArrowStyle = AxisArrowStyle.SharpTriangle;
            chartArea2.AxisY.Interval = 20D;
            chartArea2.AxisY.IsInterlaced = true;
            chartArea2.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8F);
            chartArea2.AxisY.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea2.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea2.AxisY.Maximum = 100D;
            chartArea2.AxisY.Minimum = 0D;
            chartArea2.AxisY.Title = "Weight %";
            chartArea2.AxisY.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea2.AxisY2.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea2.BackColor = System.Drawing.Color.FromArgb(64, 165, 191, 228);
            chartArea2.BackGradientStyle = GradientStyle.TopBottom;
            chartArea2.BackSecondaryColor = System.Drawing.Color.Transparent;
            chartArea2.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea2.IsSameFontSizeForAllAxes = true;
            chartArea2.Name = "ChaCriLin";
            chartArea2.ShadowColor = System.Drawing.Color.Transparent;
            ChartBar.ChartAreas.Add(chartArea2);
            ChartBar.Dock = DockStyle.Fill;
            ChartBar.Location = new System.Drawing.Point(3, 3);
            ChartBar.Name = "ChartBar";
            series2.ChartArea = "ChaCriLin";
            series2.ChartType = SeriesChartType.Bar;
            series2.CustomProperties = "DrawingStyle=Cylinder";
            series2.Font = new System.Drawing.Font("Arial", 9F);
            series2.IsValueShownAsLabel = true;
            series2.LabelBackColor = System.Drawing.Color.FromArgb(64, 255, 255, 200);
            series2.Name = "tmpSer1";
            series2.ShadowColor = System.Drawing.Color.Empty;
            series2.XValueType = ChartValueType.String;
            series2.YValueType = ChartValueType.Double;
            ChartBar.Series.Add(series2);
            ChartBar.Size = new System.Drawing.Size(547, 335);
            ChartBar.TabIndex = 8;
            // 
            // PanelMiddleBg
            // 
            PanelMiddleBg.BackColor = System.Drawing.Color.White;
            PanelMiddleBg.Controls.Add(TabControlWei);
            PanelMiddleBg.Dock = DockStyle.Fill;
            PanelMiddleBg.Location = new System.Drawing.Point(0, 0);
            PanelMiddleBg.Name = "PanelMiddleBg";
            PanelMiddleBg.Padding = new Padding(2);
            PanelMiddleBg.Size = new System.Drawing.Size(565, 377);
            PanelMiddleBg.TabIndex = 9;
            // 
            // SaveFileDialog
            // 
            SaveFileDialog.FileName = "Action Graph";
            SaveFileDialog.Filter = "JPG Format (*.jpg)|*.jpg";
            // 
            // ButtonClose
            // 
            ButtonClose.BackColor = System.Drawing.Color.Transparent;
            ButtonClose.Cursor = Cursors.Hand;
            ButtonClose.DialogResult = DialogResult.Cancel;
            ButtonClose.Dock = DockStyle.Right;
            ButtonClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            ButtonClose.ForeColor = System.Drawing.Color.Black;
            ButtonClose.ImeMode = ImeMode.NoControl;
            ButtonClose.Location = new System.Drawing.Point(473, 5);
            ButtonClose.Name = "ButtonClose";
            ButtonClose.Size = new System.Drawing.Size(87, 30);
            ButtonClose.TabIndex = 10;
            ButtonClose.Text = "Close";
            ButtonClose.UseVisualStyleBackColor = false;
            ButtonClose.Click += ButtonClose_Click;
            // 
            // PanelBottomBg
            // 
            PanelBottomBg.BackColor = System.Drawing.Color.White;
            PanelBottomBg.Controls.Add(ButtonClose);
            PanelBottomBg.Dock = DockStyle.Bottom;
            PanelBottomBg.Location = new System.Drawing.Point(0, 377);
            PanelBottomBg.Name = "PanelBottomBg";
            PanelBottomBg.Padding = new Padding(5);
            PanelBottomBg.Size = new System.Drawing.Size(565, 40);
            PanelBottomBg.TabIndex = 10;
            //
            // Form Weights of the Criteria
            //
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.DarkSeaGreen;
            CancelButton = ButtonClose;
            ClientSize = new System.Drawing.Size(565, 417);
            Controls.Add(PanelMiddleBg);
            Controls.Add(PanelBottomBg);
            Font = new System.Drawing.Font("Arial", 9F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmWeightsOfTheCriteria";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Weights of the Criteria";
            FormClosing += FrmWeightsOfTheCriteria_FormClosing;
            TabPie.ResumeLayout(false);
            ChartPie.EndInit();
            TabControlWei.ResumeLayout(false);
            TabBar.ResumeLayout(false);
            ChartBar.EndInit();
            PanelMiddleBg.ResumeLayout(false);
            PanelBottomBg.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
