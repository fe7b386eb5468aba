/*
 * Shows index analysis results in a fixed dialog with three tabs: a two-area chart on the
 * stability tab, and two-column Index/Value lists on the Spearman and Kendall tabs. Nothing in the
 * form fills the chart or the lists; it displays and exports whatever they hold. The save handler
 * picks the export by the selected tab, writing the chart as a JPEG image or either list as
 * tab-separated text. Closing hides the form instead of destroying it, unless the MDI parent is
 * closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace StochasticUta
{
    public class FrmIndexAnalysis : Form
    {
        public FrmIndexAnalysis()
        {
            InitializeComponent();
        }

        #region  EVENT PROCEDURES

        /// <summary>
        /// Any close other than the MDI parent's, including the Close button and Escape, is
        /// cancelled and the form hidden. The same instance then keeps its chart and list contents
        /// for the next Show. When the parent closes, the whole application exits.
        /// </summary>
        private void FrmIndexAnalysis_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.MdiFormClosing)
            {
                e.Cancel = true;
                Hide();
            }
            else
                Application.Exit();
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            // Goes through FormClosing, so this hides the form rather than disposing it.
            // ButtonClose is also the form's CancelButton, so Escape takes the same path.
            this.Close();
        }

        private void ButtonSaveRanking_Click(object sender, EventArgs e)
        {
            int i;
            int j;
            int iLoopTo;


            // Tab indices follow the order the pages are added: 0 is the stability chart, 1 is
            // Spearman and 2 is Kendall. Any other index saves nothing.
            if (TabControlIndexes.SelectedIndex == 0)
            {
                SaveFileDialog SFD = new SaveFileDialog();
                SFD.Filter = "JPG File (*.jpg)|*.jpg" ;
                SFD.DefaultExt = ".xls";
                SFD.FileName = "Image.jpg";
                DialogResult OK = SFD.ShowDialog();
                // Processes pending window messages, such as repaints left by the closed dialog,
                // before the save starts.
                Application.DoEvents();
                if (OK == DialogResult.OK)
                {
                    ChartCol.SaveImage(SFD.FileName, ImageFormat.Jpeg);
                }
            }

            if (TabControlIndexes.SelectedIndex ==1 )
            {
                SaveFileDialog SFD = new SaveFileDialog();
                SFD.Filter = "Excel File (*.xls)|*.xls";
                SFD.DefaultExt = ".xls";
                SFD.FileName = "Spearman.xls";
                DialogResult OK = SFD.ShowDialog();
                Application.DoEvents();
                if (OK == DialogResult.OK)
                {
                    // Writes plain text under an .xls name, overwriting any existing file. Every
                    // field, headers included, is followed by a tab. With columns Index and Value,
                    // the first line is Index, tab, Value, tab, CRLF.
                    var tmpStream = new StreamWriter(SFD.FileName);
                    using (tmpStream)
                    {
                        iLoopTo = lvSpearman.Columns.Count;
                        for (i = 0; i < iLoopTo; i++)
                            tmpStream.Write(lvSpearman.Columns[i].Text + "\t");
                        tmpStream.Write("\r\n");
                        iLoopTo = lvSpearman.Items.Count;
                        for (i = 0; i < iLoopTo; i++)
                        {
                            // Each row is written with as many subitems as it holds, so a row with
                            // fewer subitems yields a shorter line.
                            for (j = 0; j < lvSpearman.Items[i].SubItems.Count; j++)
                                tmpStream.Write(lvSpearman.Items[i].SubItems[j].Text + "\t");
                            tmpStream.Write("\r\n");
                        }
                    }
                }
            }
            else if (TabControlIndexes.SelectedIndex == 2)
            {
                SaveFileDialog SFD = new SaveFileDialog();
                SFD.Filter = "Excel File (*.xls)|*.xls";
                SFD.DefaultExt = ".xls";
                SFD.FileName = "Kendall.xls";
                DialogResult OK = SFD.ShowDialog();
                Application.DoEvents();
                if (OK == DialogResult.OK)
                {
                    // Same layout as the Spearman export, taken from the Kendall list.
                    var tmpStream = new StreamWriter(SFD.FileName);
                    using (tmpStream)
                    {
                        iLoopTo = ListKendallIndex.Columns.Count;
                        for (i = 0; i < iLoopTo; i++)
                            tmpStream.Write(ListKendallIndex.Columns[i].Text + "\t");
                        tmpStream.Write("\r\n");
                        iLoopTo = ListKendallIndex.Items.Count;
                        for (i = 0; i < iLoopTo; i++)
                        {
                            for (j = 0; j < ListKendallIndex.Items[i].SubItems.Count; j++)
                                tmpStream.Write(ListKendallIndex.Items[i].SubItems[j].Text + "\t");
                            tmpStream.Write("\r\n");
                        }
                    }
                }
            }
        }

        #endregion

        #region  FORM CONTROLS

        /// <summary>
        /// Releases the designer component container before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        public Button ButtonClose;
        public Panel PanelMiddleBg;
        public SaveFileDialog SaveFileDialog;
        public Panel PanelBottomBg;
        public TabControl TabControlIndexes;
        public TabPage TabStabilityIndex;
        public Panel Panel2;
        /// <summary>
        /// Holds two chart areas, each with one series of string X values and double Y values.
        /// Points are labelled with their values on a fixed Y axis from 0 to 100 percent.
        /// </summary>
        public System.Windows.Forms.DataVisualization.Charting.Chart ChartCol;
        public TabPage TabSpearman;   
        public ListView lvSpearman;
        public ColumnHeader ColumnHeader1;
        private ColumnHeader ColumnHeader5;
        private TabPage TextKendall;
        public ListView ListKendallIndex;
        public ColumnHeader ColumnHeader3;
        private ColumnHeader ColumnHeader6;
 


        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            ButtonClose = new Button();
            PanelMiddleBg = new Panel();
            TabControlIndexes = new TabControl();
            TabStabilityIndex = new TabPage();
            Panel2 = new Panel();
            ChartCol = new System.Windows.Forms.DataVisualization.Charting.Chart();
            TabSpearman = new TabPage();
            lvSpearman = new ListView();
            ColumnHeader1 = new ColumnHeader();
            ColumnHeader5 = new ColumnHeader();
            TextKendall = new TabPage();
            ListKendallIndex = new ListView();
            ColumnHeader3 = new ColumnHeader();
            ColumnHeader6 = new ColumnHeader();
            SaveFileDialog = new SaveFileDialog();
            PanelBottomBg = new Panel();
            PanelMiddleBg.SuspendLayout();
            TabControlIndexes.SuspendLayout();
            TabStabilityIndex.SuspendLayout();
            Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ChartCol).BeginInit();
            TabSpearman.SuspendLayout();
            TextKendall.SuspendLayout();
            PanelBottomBg.SuspendLayout();
            SuspendLayout();
            // 
            // ButtonClose
            // 
            ButtonClose.BackColor = System.Drawing.Color.Transparent;
            ButtonClose.Cursor = Cursors.Hand;
            ButtonClose.DialogResult = DialogResult.Cancel;
            ButtonClose.Dock = DockStyle.Right;
            ButtonClose.Font = new Font("Arial", 9.0F, FontStyle.Bold);
            ButtonClose.ForeColor = System.Drawing.Color.Black;
            ButtonClose.ImeMode = ImeMode.NoControl;
            ButtonClose.Location = new Point(473, 5);
            ButtonClose.Name = "ButtonClose";
            ButtonClose.Size = new Size(87, 30);
            ButtonClose.TabIndex = 10;
            ButtonClose.Text = "Close";
            ButtonClose.UseVisualStyleBackColor = false;
            ButtonClose.Click += new EventHandler(ButtonClose_Click);
            // 
            // PanelMiddleBg
            // 
            PanelMiddleBg.BackColor = System.Drawing.Color.White;
            PanelMiddleBg.Controls.Add(TabControlIndexes);
            PanelMiddleBg.Dock = DockStyle.Fill;
            PanelMiddleBg.Location = new Point(0, 0);
            PanelMiddleBg.Name = "PanelMiddleBg";
            PanelMiddleBg.Padding = new Padding(2);
            PanelMiddleBg.Size = new Size(565, 377);
            PanelMiddleBg.TabIndex = 13;
            // 
            // TabControlIndexes
            // 
            TabControlIndexes.Controls.Add(TabStabilityIndex);
            TabControlIndexes.Controls.Add(TabSpearman);
            TabControlIndexes.Controls.Add(TextKendall);
            TabControlIndexes.Dock = DockStyle.Fill;
            TabControlIndexes.Font = new Font("Arial", 9.0F);
            TabControlIndexes.Location = new Point(2, 2);
            TabControlIndexes.Margin = new Padding(9, 5, 9, 9);
            TabControlIndexes.Name = "TabControlIndexes";
            TabControlIndexes.Padding = new Point(8, 4);
            TabControlIndexes.SelectedIndex = 0;
            TabControlIndexes.Size = new Size(561, 373);
            TabControlIndexes.SizeMode = TabSizeMode.Fixed;
            TabControlIndexes.TabIndex = 2;
            // 
            // TabStabilityIndex
            // 
            TabStabilityIndex.Controls.Add(Panel2);
            TabStabilityIndex.Location = new Point(4, 28);
            TabStabilityIndex.Name = "TabStabilityIndex";
            TabStabilityIndex.Padding = new Padding(3);
            TabStabilityIndex.Size = new Size(553, 341);
            TabStabilityIndex.TabIndex = 0;
            TabStabilityIndex.Text = "Stability Index";
            TabStabilityIndex.UseVisualStyleBackColor = true;
            // 
            // Panel2
            // 
            Panel2.BackColor = System.Drawing.Color.White;
            Panel2.Controls.Add(ChartCol);
            Panel2.Dock = DockStyle.Fill;
            Panel2.Location = new Point(3, 3);
            Panel2.Name = "Panel2";
            Panel2.Size = new Size(547, 335);
            Panel2.TabIndex = 14;
            // 
            // ChartCol
            // 
            ChartCol.BackColor = System.Drawing.Color.Gainsboro;
            ChartCol.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            ChartCol.BackSecondaryColor = System.Drawing.Color.White;
            ChartCol.BorderlineColor = System.Drawing.Color.FromArgb(26, 59, 105);
            ChartCol.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            ChartCol.BorderlineWidth = 2;
            ChartCol.BorderSkin.SkinStyle = System.Windows.Forms.DataVisualization.Charting.BorderSkinStyle.Emboss;
            chartArea1.Area3DStyle.Inclination = 5;
            chartArea1.Area3DStyle.IsClustered = true;
            chartArea1.Area3DStyle.Rotation = 10;
            chartArea1.Area3DStyle.WallWidth = 5;
            chartArea1.AxisX.LabelStyle.Font = new Font("Trebuchet MS", 8F);
            chartArea1.AxisX.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX.Title = "Index";
            chartArea1.AxisX.TitleFont = new Font("Arial", 9F);
            chartArea1.AxisX2.TitleFont = new Font("Arial", 9F);
            chartArea1.AxisY.Interval = 20D;
            chartArea1.AxisY.IsInterlaced = true;
            chartArea1.AxisY.LabelStyle.Font = new Font("Trebuchet MS", 8F);
            chartArea1.AxisY.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY.Maximum = 100D;
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.AxisY.Title = "Value %";
            chartArea1.AxisY.TitleFont = new Font("Arial", 9F);
            chartArea1.AxisY2.TitleFont = new Font("Arial", 9F);
            chartArea1.BackColor = System.Drawing.Color.FromArgb(64, 165, 191, 228);
            chartArea1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea1.BackSecondaryColor = System.Drawing.Color.Transparent;
            chartArea1.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.IsSameFontSizeForAllAxes = true;
            chartArea1.Name = "ChaCriLin";
            chartArea1.ShadowColor = System.Drawing.Color.Transparent;
            chartArea2.Area3DStyle.Inclination = 5;
            chartArea2.Area3DStyle.IsClustered = true;
            chartArea2.Area3DStyle.IsRightAngleAxes = false;
            chartArea2.Area3DStyle.Rotation = 10;
            chartArea2.Area3DStyle.WallWidth = 5;
            chartArea2.AxisX.Interval = 1D;
            chartArea2.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea2.AxisX.IntervalOffset = 1D;
            chartArea2.AxisX.LabelStyle.Font = new Font("Trebuchet MS", 8F);
            chartArea2.AxisX.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea2.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea2.AxisX.Title = "Index";
            chartArea2.AxisX.TitleFont = new Font("Arial", 9F);
            chartArea2.AxisY.Interval = 20D;
            chartArea2.AxisY.IsInterlaced = true;
            chartArea2.AxisY.LabelStyle.Font = new Font("Trebuchet MS", 8F);
            chartArea2.AxisY.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea2.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea2.AxisY.Maximum = 100D;
            chartArea2.AxisY.Minimum = 0D;
            chartArea2.AxisY.Title = "Value %";
            chartArea2.AxisY.TitleFont = new Font("Arial", 9F);
            chartArea2.BackColor = System.Drawing.Color.FromArgb(64, 165, 191, 228);
            chartArea2.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea2.BackSecondaryColor = System.Drawing.Color.Transparent;
            chartArea2.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea2.Name = "ChaCriLin2";
            chartArea2.ShadowColor = System.Drawing.Color.Transparent;
            ChartCol.ChartAreas.Add(chartArea1);
            ChartCol.ChartAreas.Add(chartArea2);
            ChartCol.Dock = DockStyle.Fill;
            ChartCol.Location = new Point(0, 0);
            ChartCol.Name = "ChartCol";
            series1.BorderColor = System.Drawing.Color.Teal;
            series1.ChartArea = "ChaCriLin";
            series1.Font = new Font("Arial", 9F);
            series1.IsValueShownAsLabel = true;
            series1.LabelBackColor = System.Drawing.Color.FromArgb(64, 255, 255, 200);
            series1.Name = "tmpSer1";
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.String;
            series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series2.BorderColor = System.Drawing.Color.Teal;
            series2.ChartArea = "ChaCriLin2";
            series2.Font = new Font("Arial Narrow", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            series2.IsValueShownAsLabel = true;
            series2.LabelBackColor = System.Drawing.Color.FromArgb(64, 255, 255, 200);
            series2.Name = "tmpSer2";
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.String;
            series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            ChartCol.Series.Add(series1);
            ChartCol.Series.Add(series2);
            ChartCol.Size = new Size(547, 335);
            ChartCol.TabIndex = 10;
            // 
            // TabSpearman
            // 
            TabSpearman.Controls.Add(lvSpearman);
            TabSpearman.Location = new Point(4, 28);
            TabSpearman.Name = "TabSpearman";
            TabSpearman.Padding = new Padding(3);
            TabSpearman.Size = new Size(553, 341);
            TabSpearman.TabIndex = 1;
            TabSpearman.Text = "Spearman";
            TabSpearman.UseVisualStyleBackColor = true;
            // 
            // lvSpearman
            // 
            lvSpearman.Columns.AddRange(new ColumnHeader[] { ColumnHeader1, ColumnHeader5 });
            lvSpearman.Dock = DockStyle.Fill;
            lvSpearman.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lvSpearman.FullRowSelect = true;
            lvSpearman.GridLines = true;
            lvSpearman.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            lvSpearman.Location = new Point(3, 3);
            lvSpearman.Name = "lvSpearman";
            lvSpearman.Size = new Size(547, 335);
            lvSpearman.TabIndex = 14;
            lvSpearman.UseCompatibleStateImageBehavior = false;
            lvSpearman.View = View.Details;
            // 
            // ColumnHeader1
            // 
            ColumnHeader1.Text = "Index";
            ColumnHeader1.Width = 120;
            // 
            // ColumnHeader5
            // 
            ColumnHeader5.Text = "Value";
            ColumnHeader5.TextAlign = HorizontalAlignment.Center;
            ColumnHeader5.Width = 120;
            // 
            // TextKendall
            // 
            TextKendall.Controls.Add(ListKendallIndex);
            TextKendall.Location = new Point(4, 28);
            TextKendall.Name = "TextKendall";
            TextKendall.Padding = new Padding(3);
            TextKendall.Size = new Size(553, 341);
            TextKendall.TabIndex = 2;
            TextKendall.Text = "Kendall";
            TextKendall.UseVisualStyleBackColor = true;
            // 
            // ListKendallIndex
            // 
            ListKendallIndex.Columns.AddRange(new ColumnHeader[] { ColumnHeader3, ColumnHeader6 });
            ListKendallIndex.Dock = DockStyle.Fill;
            ListKendallIndex.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            ListKendallIndex.FullRowSelect = true;
            ListKendallIndex.GridLines = true;
            ListKendallIndex.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            ListKendallIndex.Location = new Point(3, 3);
            ListKendallIndex.Name = "ListKendallIndex";
            ListKendallIndex.Size = new Size(547, 335);
            ListKendallIndex.TabIndex = 14;
            ListKendallIndex.UseCompatibleStateImageBehavior = false;
            ListKendallIndex.View = View.Details;
            // 
            // ColumnHeader3
            // 
            ColumnHeader3.Text = "Index";
            ColumnHeader3.Width = 120;
            // 
            // ColumnHeader6
            // 
            ColumnHeader6.Text = "Value";
            ColumnHeader6.TextAlign = HorizontalAlignment.Center;
            ColumnHeader6.Width = 120;
            // 
            // SaveFileDialog
            // 
            SaveFileDialog.FileName = "Action Graph";
            SaveFileDialog.Filter = "JPG Format (*.jpg)|*.jpg";
            // 
            // PanelBottomBg
            // 
            PanelBottomBg.BackColor = System.Drawing.Color.White;
            PanelBottomBg.Controls.Add(ButtonClose);
            PanelBottomBg.Dock = DockStyle.Bottom;
            PanelBottomBg.Location = new Point(0, 377);
            PanelBottomBg.Name = "PanelBottomBg";
            PanelBottomBg.Padding = new Padding(5);
            PanelBottomBg.Size = new Size(565, 40);
            PanelBottomBg.TabIndex = 14;
            // 
            // FrmIndexAnalysis
            // 
            AutoScaleDimensions = new SizeF(8F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.DarkSeaGreen;
            CancelButton = ButtonClose;
            ClientSize = new Size(565, 417);
            Controls.Add(PanelMiddleBg);
            Controls.Add(PanelBottomBg);
            Font = new Font("Arial", 9F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmIndexAnalysis";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Index Analysis";
            FormClosing += new FormClosingEventHandler(FrmIndexAnalysis_FormClosing);
            PanelMiddleBg.ResumeLayout(false);
            TabControlIndexes.ResumeLayout(false);
            TabStabilityIndex.ResumeLayout(false);
            Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ChartCol).EndInit();
            TabSpearman.ResumeLayout(false);
            TextKendall.ResumeLayout(false);
            PanelBottomBg.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion

    }
}
