namespace StochasticUta
{
    public class FrmOptionsPanel : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Button ButtonClose;
        public System.Windows.Forms.Panel PanelMiddleBg;
        public System.Windows.Forms.Panel Panel1;
        public System.Windows.Forms.SaveFileDialog SaveFileDialog;
        public System.Windows.Forms.Button ButtonNext;
        public System.Windows.Forms.Panel PanelBottomBg;
        public System.Windows.Forms.RadioButton RadioMaxUta;
        public System.Windows.Forms.RadioButton RadioManasNedoma;
        public System.Windows.Forms.RadioButton RadioMaxW;
        public System.Windows.Forms.RadioButton RadioMaxMinUta;
        public System.Windows.Forms.Label Label6;
        public System.Windows.Forms.NumericUpDown NumGlobalThreshold;
        public System.Windows.Forms.Label Label8;
        public System.Windows.Forms.Label Label9;
        public System.Windows.Forms.NumericUpDown NumCriteriaThreshold;
        public System.Windows.Forms.NumericUpDown NumDeltavalue;
        public System.Windows.Forms.Label Label1;
        public System.Windows.Forms.CheckBox CheckPostSolve;
        public System.Windows.Forms.RadioButton RadioMaxMinW;
        public System.Windows.Forms.NumericUpDown NumNearThreshold;

        public FrmOptionsPanel()
        {
            InitializeComponent();
        }
        
        private void ButtonClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		private void CheckPostSolve_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckPostSolve.Checked == true)
            {
                RadioManasNedoma.Enabled = true;
                RadioMaxMinUta.Enabled = true;
                RadioMaxUta.Enabled = true;
                RadioMaxW.Enabled = true;
                RadioMaxMinW.Enabled = true;
                RadioMaxUta.Checked = true;

            }
            else
            {
                RadioManasNedoma.Enabled = false;
                RadioManasNedoma.Checked = false;
                RadioMaxMinUta.Enabled = false;
                RadioMaxMinUta.Checked = false;
                RadioMaxUta.Enabled = false;
                RadioMaxUta.Checked = false;
                RadioMaxW.Enabled = false;
                RadioMaxW.Checked = false;
                RadioMaxMinW.Enabled = false;
                RadioMaxMinW.Checked = false;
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
        private void InitializeComponent()
        {
            this.ButtonClose = new System.Windows.Forms.Button();
            this.PanelMiddleBg = new System.Windows.Forms.Panel();
            this.RadioMaxMinW = new System.Windows.Forms.RadioButton();
            this.CheckPostSolve = new System.Windows.Forms.CheckBox();
            this.NumDeltavalue = new System.Windows.Forms.NumericUpDown();
            this.Label1 = new System.Windows.Forms.Label();
            this.RadioMaxUta = new System.Windows.Forms.RadioButton();
            this.RadioManasNedoma = new System.Windows.Forms.RadioButton();
            this.RadioMaxW = new System.Windows.Forms.RadioButton();
            this.RadioMaxMinUta = new System.Windows.Forms.RadioButton();
            this.Label6 = new System.Windows.Forms.Label();
            this.NumGlobalThreshold = new System.Windows.Forms.NumericUpDown();
            this.Label8 = new System.Windows.Forms.Label();
            this.Label9 = new System.Windows.Forms.Label();
            this.NumNearThreshold = new System.Windows.Forms.NumericUpDown();
            this.NumCriteriaThreshold = new System.Windows.Forms.NumericUpDown();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.ButtonNext = new System.Windows.Forms.Button();
            this.PanelBottomBg = new System.Windows.Forms.Panel();
            this.PanelMiddleBg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumDeltavalue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumGlobalThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumNearThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumCriteriaThreshold)).BeginInit();
            this.PanelBottomBg.SuspendLayout();
            this.SuspendLayout();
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
            this.ButtonClose.Location = new System.Drawing.Point(213, 5);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(87, 30);
            this.ButtonClose.TabIndex = 10;
            this.ButtonClose.Text = "Close";
            this.ButtonClose.UseVisualStyleBackColor = false;
            this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // PanelMiddleBg
            // 
            this.PanelMiddleBg.BackColor = System.Drawing.Color.White;
            this.PanelMiddleBg.Controls.Add(this.RadioMaxMinW);
            this.PanelMiddleBg.Controls.Add(this.CheckPostSolve);
            this.PanelMiddleBg.Controls.Add(this.NumDeltavalue);
            this.PanelMiddleBg.Controls.Add(this.Label1);
            this.PanelMiddleBg.Controls.Add(this.RadioMaxUta);
            this.PanelMiddleBg.Controls.Add(this.RadioManasNedoma);
            this.PanelMiddleBg.Controls.Add(this.RadioMaxW);
            this.PanelMiddleBg.Controls.Add(this.RadioMaxMinUta);
            this.PanelMiddleBg.Controls.Add(this.Label6);
            this.PanelMiddleBg.Controls.Add(this.NumGlobalThreshold);
            this.PanelMiddleBg.Controls.Add(this.Label8);
            this.PanelMiddleBg.Controls.Add(this.Label9);
            this.PanelMiddleBg.Controls.Add(this.NumNearThreshold);
            this.PanelMiddleBg.Controls.Add(this.NumCriteriaThreshold);
            this.PanelMiddleBg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMiddleBg.Location = new System.Drawing.Point(0, 0);
            this.PanelMiddleBg.Name = "PanelMiddleBg";
            this.PanelMiddleBg.Padding = new System.Windows.Forms.Padding(2);
            this.PanelMiddleBg.Size = new System.Drawing.Size(428, 192);
            this.PanelMiddleBg.TabIndex = 15;
            // 
            // RadioMaxMinW
            // 
            this.RadioMaxMinW.AutoSize = true;
            this.RadioMaxMinW.Enabled = false;
            this.RadioMaxMinW.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.RadioMaxMinW.ForeColor = System.Drawing.Color.Teal;
            this.RadioMaxMinW.Location = new System.Drawing.Point(146, 163);
            this.RadioMaxMinW.Name = "RadioMaxMinW";
            this.RadioMaxMinW.Size = new System.Drawing.Size(106, 22);
            this.RadioMaxMinW.TabIndex = 72;
            this.RadioMaxMinW.TabStop = true;
            this.RadioMaxMinW.Text = "Max-Min W";
            this.RadioMaxMinW.UseVisualStyleBackColor = true;
            // 
            // CheckPostSolve
            // 
            this.CheckPostSolve.AutoSize = true;
            this.CheckPostSolve.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.CheckPostSolve.ForeColor = System.Drawing.Color.Chocolate;
            this.CheckPostSolve.Location = new System.Drawing.Point(15, 138);
            this.CheckPostSolve.Name = "CheckPostSolve";
            this.CheckPostSolve.Size = new System.Drawing.Size(107, 22);
            this.CheckPostSolve.TabIndex = 71;
            this.CheckPostSolve.Text = "Post Solve";
            this.CheckPostSolve.UseVisualStyleBackColor = true;
            this.CheckPostSolve.CheckedChanged += new System.EventHandler(this.CheckPostSolve_CheckedChanged);
            // 
            // NumDeltavalue
            // 
            this.NumDeltavalue.DecimalPlaces = 3;
            this.NumDeltavalue.Font = new System.Drawing.Font("Arial", 9F);
            this.NumDeltavalue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.NumDeltavalue.Location = new System.Drawing.Point(280, 102);
            this.NumDeltavalue.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this.NumDeltavalue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.NumDeltavalue.Name = "NumDeltavalue";
            this.NumDeltavalue.Size = new System.Drawing.Size(128, 25);
            this.NumDeltavalue.TabIndex = 70;
            this.NumDeltavalue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumDeltavalue.Value = new decimal(new int[] {
            2,
            0,
            0,
            131072});
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1.ForeColor = System.Drawing.Color.Black;
            this.Label1.Location = new System.Drawing.Point(8, 105);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(160, 17);
            this.Label1.TabIndex = 69;
            this.Label1.Text = "Delta Value (0.00-0.10):";
            // 
            // RadioMaxUta
            // 
            this.RadioMaxUta.AutoSize = true;
            this.RadioMaxUta.Enabled = false;
            this.RadioMaxUta.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.RadioMaxUta.ForeColor = System.Drawing.Color.Teal;
            this.RadioMaxUta.Location = new System.Drawing.Point(146, 138);
            this.RadioMaxUta.Name = "RadioMaxUta";
            this.RadioMaxUta.Size = new System.Drawing.Size(128, 22);
            this.RadioMaxUta.TabIndex = 68;
            this.RadioMaxUta.TabStop = true;
            this.RadioMaxUta.Text = "Maximum UTA";
            this.RadioMaxUta.UseVisualStyleBackColor = true;
            // 
            // RadioManasNedoma
            // 
            this.RadioManasNedoma.AutoSize = true;
            this.RadioManasNedoma.Enabled = false;
            this.RadioManasNedoma.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.RadioManasNedoma.ForeColor = System.Drawing.Color.Teal;
            this.RadioManasNedoma.Location = new System.Drawing.Point(285, 163);
            this.RadioManasNedoma.Name = "RadioManasNedoma";
            this.RadioManasNedoma.Size = new System.Drawing.Size(138, 22);
            this.RadioManasNedoma.TabIndex = 67;
            this.RadioManasNedoma.TabStop = true;
            this.RadioManasNedoma.Text = "Manas-Nedoma";
            this.RadioManasNedoma.UseVisualStyleBackColor = true;
            // 
            // RadioMaxW
            // 
            this.RadioMaxW.AutoSize = true;
            this.RadioMaxW.Enabled = false;
            this.RadioMaxW.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.RadioMaxW.ForeColor = System.Drawing.Color.Teal;
            this.RadioMaxW.Location = new System.Drawing.Point(15, 163);
            this.RadioMaxW.Name = "RadioMaxW";
            this.RadioMaxW.Size = new System.Drawing.Size(112, 22);
            this.RadioMaxW.TabIndex = 66;
            this.RadioMaxW.TabStop = true;
            this.RadioMaxW.Text = "Maximum W";
            this.RadioMaxW.UseVisualStyleBackColor = true;
            // 
            // RadioMaxMinUta
            // 
            this.RadioMaxMinUta.AutoSize = true;
            this.RadioMaxMinUta.Enabled = false;
            this.RadioMaxMinUta.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.RadioMaxMinUta.ForeColor = System.Drawing.Color.Teal;
            this.RadioMaxMinUta.Location = new System.Drawing.Point(285, 138);
            this.RadioMaxMinUta.Name = "RadioMaxMinUta";
            this.RadioMaxMinUta.Size = new System.Drawing.Size(122, 22);
            this.RadioMaxMinUta.TabIndex = 65;
            this.RadioMaxMinUta.TabStop = true;
            this.RadioMaxMinUta.Text = "Max-Min UTA";
            this.RadioMaxMinUta.UseVisualStyleBackColor = true;
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Font = new System.Drawing.Font("Arial", 9F);
            this.Label6.Location = new System.Drawing.Point(8, 13);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(198, 17);
            this.Label6.TabIndex = 61;
            this.Label6.Text = "Global Preference Threshold:";
            // 
            // NumGlobalThreshold
            // 
            this.NumGlobalThreshold.DecimalPlaces = 2;
            this.NumGlobalThreshold.Font = new System.Drawing.Font("Arial", 9F);
            this.NumGlobalThreshold.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NumGlobalThreshold.Location = new System.Drawing.Point(280, 9);
            this.NumGlobalThreshold.Name = "NumGlobalThreshold";
            this.NumGlobalThreshold.Size = new System.Drawing.Size(128, 25);
            this.NumGlobalThreshold.TabIndex = 57;
            this.NumGlobalThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumGlobalThreshold.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Font = new System.Drawing.Font("Arial", 9F);
            this.Label8.Location = new System.Drawing.Point(8, 41);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(212, 17);
            this.Label8.TabIndex = 62;
            this.Label8.Text = "Criterion Preference Threshold:";
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Font = new System.Drawing.Font("Arial", 9F);
            this.Label9.Location = new System.Drawing.Point(8, 71);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(250, 17);
            this.Label9.TabIndex = 63;
            this.Label9.Text = "Near Optimal Solution Threshold (%):";
            // 
            // NumNearThreshold
            // 
            this.NumNearThreshold.DecimalPlaces = 2;
            this.NumNearThreshold.Font = new System.Drawing.Font("Arial", 9F);
            this.NumNearThreshold.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NumNearThreshold.Location = new System.Drawing.Point(280, 68);
            this.NumNearThreshold.Name = "NumNearThreshold";
            this.NumNearThreshold.Size = new System.Drawing.Size(128, 25);
            this.NumNearThreshold.TabIndex = 59;
            this.NumNearThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumNearThreshold.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // NumCriteriaThreshold
            // 
            this.NumCriteriaThreshold.DecimalPlaces = 2;
            this.NumCriteriaThreshold.Font = new System.Drawing.Font("Arial", 9F);
            this.NumCriteriaThreshold.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NumCriteriaThreshold.Location = new System.Drawing.Point(280, 38);
            this.NumCriteriaThreshold.Name = "NumCriteriaThreshold";
            this.NumCriteriaThreshold.Size = new System.Drawing.Size(128, 25);
            this.NumCriteriaThreshold.TabIndex = 58;
            this.NumCriteriaThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumCriteriaThreshold.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // Panel1
            // 
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.Panel1.Location = new System.Drawing.Point(300, 5);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(6, 30);
            this.Panel1.TabIndex = 11;
            // 
            // SaveFileDialog
            // 
            this.SaveFileDialog.FileName = "Action Graph";
            this.SaveFileDialog.Filter = "JPG Format (*.jpg)|*.jpg";
            // 
            // ButtonNext
            // 
            this.ButtonNext.BackColor = System.Drawing.Color.Transparent;
            this.ButtonNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonNext.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonNext.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonNext.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.ButtonNext.ForeColor = System.Drawing.Color.Black;
            this.ButtonNext.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ButtonNext.Location = new System.Drawing.Point(306, 5);
            this.ButtonNext.Name = "ButtonNext";
            this.ButtonNext.Size = new System.Drawing.Size(117, 30);
            this.ButtonNext.TabIndex = 12;
            this.ButtonNext.Text = "Accept";
            this.ButtonNext.UseVisualStyleBackColor = false;
            // 
            // PanelBottomBg
            // 
            this.PanelBottomBg.BackColor = System.Drawing.Color.White;
            this.PanelBottomBg.Controls.Add(this.ButtonClose);
            this.PanelBottomBg.Controls.Add(this.Panel1);
            this.PanelBottomBg.Controls.Add(this.ButtonNext);
            this.PanelBottomBg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBottomBg.Location = new System.Drawing.Point(0, 192);
            this.PanelBottomBg.Name = "PanelBottomBg";
            this.PanelBottomBg.Padding = new System.Windows.Forms.Padding(5);
            this.PanelBottomBg.Size = new System.Drawing.Size(428, 40);
            this.PanelBottomBg.TabIndex = 16;
            // 
            // FrmOptionsPanel
            // 
            this.AcceptButton = this.ButtonNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.CancelButton = this.ButtonClose;
            this.ClientSize = new System.Drawing.Size(428, 232);
            this.Controls.Add(this.PanelMiddleBg);
            this.Controls.Add(this.PanelBottomBg);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOptionsPanel";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options Panel";
            this.PanelMiddleBg.ResumeLayout(false);
            this.PanelMiddleBg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumDeltavalue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumGlobalThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumNearThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumCriteriaThreshold)).EndInit();
            this.PanelBottomBg.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
