using System.Diagnostics;

namespace StochasticUta
{
	
	public partial class FrmActionGraph : System.Windows.Forms.Form
	{
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// Required by the Windows Form Designer
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.PanelMiddleBg = new System.Windows.Forms.Panel();
            this.PanelGraphAreaBg = new System.Windows.Forms.Panel();
            this.ChartColumns = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.PanelCriteria = new System.Windows.Forms.Panel();
            this.CheckCriterion = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.PanelBottomBg = new System.Windows.Forms.Panel();
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.PanelMiddleBg.SuspendLayout();
            this.PanelGraphAreaBg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartColumns)).BeginInit();
            this.PanelCriteria.SuspendLayout();
            this.PanelBottomBg.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelMiddleBg
            // 
            this.PanelMiddleBg.BackColor = System.Drawing.Color.White;
            this.PanelMiddleBg.Controls.Add(this.PanelGraphAreaBg);
            this.PanelMiddleBg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMiddleBg.Location = new System.Drawing.Point(0, 0);
            this.PanelMiddleBg.Name = "PanelMiddleBg";
            this.PanelMiddleBg.Padding = new System.Windows.Forms.Padding(2);
            this.PanelMiddleBg.Size = new System.Drawing.Size(448, 319);
            this.PanelMiddleBg.TabIndex = 7;
            // 
            // PanelGraphAreaBg
            // 
            this.PanelGraphAreaBg.AutoScroll = true;
            this.PanelGraphAreaBg.BackColor = System.Drawing.Color.White;
            this.PanelGraphAreaBg.Controls.Add(this.ChartColumns);
            this.PanelGraphAreaBg.Controls.Add(this.PanelCriteria);
            this.PanelGraphAreaBg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelGraphAreaBg.Location = new System.Drawing.Point(2, 2);
            this.PanelGraphAreaBg.Name = "PanelGraphAreaBg";
            this.PanelGraphAreaBg.Size = new System.Drawing.Size(444, 315);
            this.PanelGraphAreaBg.TabIndex = 4;
            // 
            // ChartColumns
            // 
            this.ChartColumns.BackColor = System.Drawing.Color.Gainsboro;
            this.ChartColumns.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            this.ChartColumns.BorderlineColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            this.ChartColumns.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            this.ChartColumns.BorderlineWidth = 2;
            this.ChartColumns.BorderSkin.SkinStyle = System.Windows.Forms.DataVisualization.Charting.BorderSkinStyle.Emboss;
            chartArea2.Area3DStyle.Inclination = 5;
            chartArea2.Area3DStyle.IsClustered = true;
            chartArea2.Area3DStyle.IsRightAngleAxes = false;
            chartArea2.Area3DStyle.Rotation = 10;
            chartArea2.Area3DStyle.WallWidth = 5;
            chartArea2.AxisX.Interval = 1D;
            chartArea2.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea2.AxisX.IntervalOffset = 1D;
            chartArea2.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8F);
            chartArea2.AxisX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea2.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea2.AxisX.Title = "Segment";
            chartArea2.AxisX.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea2.AxisY.Interval = 0.2D;
            chartArea2.AxisY.IsInterlaced = true;
            chartArea2.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8F);
            chartArea2.AxisY.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea2.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea2.AxisY.Maximum = 1D;
            chartArea2.AxisY.Minimum = 0D;
            chartArea2.AxisY.Title = "Value";
            chartArea2.AxisY.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(165)))), ((int)(((byte)(191)))), ((int)(((byte)(228)))));
            chartArea2.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea2.BackSecondaryColor = System.Drawing.Color.Transparent;
            chartArea2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea2.Name = "ChaCriLin";
            chartArea2.ShadowColor = System.Drawing.Color.Transparent;
            this.ChartColumns.ChartAreas.Add(chartArea2);
            this.ChartColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChartColumns.Location = new System.Drawing.Point(0, 0);
            this.ChartColumns.Name = "ChartColumns";
            series2.BorderColor = System.Drawing.Color.Teal;
            series2.ChartArea = "ChaCriLin";
            series2.Color = System.Drawing.Color.MediumTurquoise;
            series2.IsValueShownAsLabel = true;
            series2.MarkerSize = 6;
            series2.Name = "tmpSer1";
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.String;
            series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.ChartColumns.Series.Add(series2);
            this.ChartColumns.Size = new System.Drawing.Size(444, 280);
            this.ChartColumns.TabIndex = 13;
            title2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            title2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            title2.Name = "Title1";
            title2.Text = "Title";
            this.ChartColumns.Titles.Add(title2);
            // 
            // PanelCriteria
            // 
            this.PanelCriteria.Controls.Add(this.CheckCriterion);
            this.PanelCriteria.Controls.Add(this.Label1);
            this.PanelCriteria.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelCriteria.Location = new System.Drawing.Point(0, 280);
            this.PanelCriteria.Name = "PanelCriteria";
            this.PanelCriteria.Size = new System.Drawing.Size(444, 35);
            this.PanelCriteria.TabIndex = 14;
            // 
            // CheckCriterion
            // 
            this.CheckCriterion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CheckCriterion.Font = new System.Drawing.Font("Arial", 9F);
            this.CheckCriterion.FormattingEnabled = true;
            this.CheckCriterion.Location = new System.Drawing.Point(119, 7);
            this.CheckCriterion.Name = "CheckCriterion";
            this.CheckCriterion.Size = new System.Drawing.Size(256, 25);
            this.CheckCriterion.TabIndex = 1;
            this.CheckCriterion.SelectedIndexChanged += new System.EventHandler(this.CheckCriterion_SelectedIndexChanged);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Arial", 9F);
            this.Label1.Location = new System.Drawing.Point(52, 11);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(67, 17);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Criterion:";
            // 
            // ButtonClose
            // 
            this.ButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.ButtonClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.ButtonClose.ForeColor = System.Drawing.Color.Black;
            this.ButtonClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ButtonClose.Location = new System.Drawing.Point(356, 5);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(87, 30);
            this.ButtonClose.TabIndex = 10;
            this.ButtonClose.Text = "Close";
            this.ButtonClose.UseVisualStyleBackColor = false;
            this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // PanelBottomBg
            // 
            this.PanelBottomBg.BackColor = System.Drawing.Color.White;
            this.PanelBottomBg.Controls.Add(this.ButtonClose);
            this.PanelBottomBg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBottomBg.Location = new System.Drawing.Point(0, 319);
            this.PanelBottomBg.Name = "PanelBottomBg";
            this.PanelBottomBg.Padding = new System.Windows.Forms.Padding(5);
            this.PanelBottomBg.Size = new System.Drawing.Size(448, 40);
            this.PanelBottomBg.TabIndex = 8;
            // 
            // SaveFileDialog
            // 
            this.SaveFileDialog.FileName = "Image";
            this.SaveFileDialog.Filter = "JPG Format (*.jpg)|*.jpg";
            // 
            // FrmActionGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.CancelButton = this.ButtonClose;
            this.ClientSize = new System.Drawing.Size(448, 359);
            this.Controls.Add(this.PanelMiddleBg);
            this.Controls.Add(this.PanelBottomBg);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmActionGraph";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Action Graph";
            this.Load += new System.EventHandler(this.FrmActionGraph_Load);
            this.PanelMiddleBg.ResumeLayout(false);
            this.PanelGraphAreaBg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChartColumns)).EndInit();
            this.PanelCriteria.ResumeLayout(false);
            this.PanelCriteria.PerformLayout();
            this.PanelBottomBg.ResumeLayout(false);
            this.ResumeLayout(false);

         }
        #region Constructor

        public FrmActionGraph()
        {
            InitializeComponent();
        }
        #endregion
        #region MyMembers
        public System.Windows.Forms.Panel PanelMiddleBg;
        public System.Windows.Forms.Panel PanelGraphAreaBg;
        public System.Windows.Forms.Panel PanelCriteria;
        public System.Windows.Forms.ComboBox CheckCriterion;
        public System.Windows.Forms.Label Label1;
        public System.Windows.Forms.Button ButtonClose;
        public System.Windows.Forms.Panel PanelBottomBg;
        public System.Windows.Forms.DataVisualization.Charting.Chart ChartColumns;
        public System.Windows.Forms.SaveFileDialog SaveFileDialog;

        #endregion
    }
}
