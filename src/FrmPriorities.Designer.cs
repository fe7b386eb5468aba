namespace StochasticUta {
    partial class FrmPriorities {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.BtnLoad = new System.Windows.Forms.Button();
            this.PCBgraph = new System.Windows.Forms.PictureBox();
            this.BtnNext = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnAcceptSolve = new System.Windows.Forms.Button();
            this.LsVCriteria = new System.Windows.Forms.ListView();
            this.CriteriaN = new System.Windows.Forms.ColumnHeader();
            this.MinV = new System.Windows.Forms.ColumnHeader();
            this.MidV = new System.Windows.Forms.ColumnHeader();
            this.MaxV = new System.Windows.Forms.ColumnHeader();
            this.NewMinV = new System.Windows.Forms.ColumnHeader();
            this.NewBc = new System.Windows.Forms.ColumnHeader();
            this.NewMaxV = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.BtnPrevious = new System.Windows.Forms.Button();
            this.LsvCompare = new System.Windows.Forms.ListView();
            this.PairNo = new System.Windows.Forms.ColumnHeader();
            this.Criterion1 = new System.Windows.Forms.ColumnHeader();
            this.Criterion2 = new System.Windows.Forms.ColumnHeader();
            this.Prefet = new System.Windows.Forms.ColumnHeader();
            this.Thresho = new System.Windows.Forms.ColumnHeader();
            this.LblCrit1 = new System.Windows.Forms.Label();
            this.LblCrit2 = new System.Windows.Forms.Label();
            this.RdbPref = new System.Windows.Forms.RadioButton();
            this.RdbNonPref = new System.Windows.Forms.RadioButton();
            this.RdbNeutral = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CmbThreshold = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.BtnSave = new System.Windows.Forms.Button();
            this.SFdialF2 = new System.Windows.Forms.SaveFileDialog();
            this.RdbPar = new System.Windows.Forms.RadioButton();
            this.RdbStar = new System.Windows.Forms.RadioButton();
            this.label14 = new System.Windows.Forms.Label();
            this.LblSdnew = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.LblSnew = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.LblSdinit = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.LblSinit = new System.Windows.Forms.Label();
            this.LblASIinit = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.LblIndexvalue = new System.Windows.Forms.Label();
            this.LblIndex = new System.Windows.Forms.Label();
            this.Lblrate2 = new System.Windows.Forms.Label();
            this.LblValuer2 = new System.Windows.Forms.Label();
            this.Lblrate1 = new System.Windows.Forms.Label();
            this.LblValuer1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.PCBgraph)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnLoad
            // 
            this.BtnLoad.Location = new System.Drawing.Point(714, 413);
            this.BtnLoad.Name = "BtnLoad";
            this.BtnLoad.Size = new System.Drawing.Size(117, 50);
            this.BtnLoad.TabIndex = 26;
            this.BtnLoad.Text = "Initial";
            this.BtnLoad.UseVisualStyleBackColor = true;
            this.BtnLoad.Click += new System.EventHandler(this.BtnLoad_Click);
            // 
            // PCBgraph
            // 
            this.PCBgraph.BackColor = System.Drawing.Color.MintCream;
            this.PCBgraph.Location = new System.Drawing.Point(12, 12);
            this.PCBgraph.Name = "PCBgraph";
            this.PCBgraph.Size = new System.Drawing.Size(692, 660);
            this.PCBgraph.TabIndex = 25;
            this.PCBgraph.TabStop = false;
            // 
            // BtnNext
            // 
            this.BtnNext.Location = new System.Drawing.Point(206, 11);
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.Size = new System.Drawing.Size(84, 44);
            this.BtnNext.TabIndex = 22;
            this.BtnNext.Text = "Next";
            this.BtnNext.UseVisualStyleBackColor = true;
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(836, 469);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(85, 50);
            this.BtnCancel.TabIndex = 21;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // BtnAcceptSolve
            // 
            this.BtnAcceptSolve.Location = new System.Drawing.Point(713, 469);
            this.BtnAcceptSolve.Name = "BtnAcceptSolve";
            this.BtnAcceptSolve.Size = new System.Drawing.Size(117, 50);
            this.BtnAcceptSolve.TabIndex = 20;
            this.BtnAcceptSolve.Text = "Accept and Solve";
            this.BtnAcceptSolve.UseVisualStyleBackColor = true;
            this.BtnAcceptSolve.Click += new System.EventHandler(this.BtnAcceptSolve_Click);
            // 
            // LsVCriteria
            // 
            this.LsVCriteria.BackColor = System.Drawing.Color.MintCream;
            this.LsVCriteria.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.CriteriaN,
            this.MinV,
            this.MidV,
            this.MaxV,
            this.NewMinV,
            this.NewBc,
            this.NewMaxV,
            this.columnHeader1,
            this.columnHeader2});
            this.LsVCriteria.GridLines = true;
            this.LsVCriteria.Location = new System.Drawing.Point(713, 12);
            this.LsVCriteria.Name = "LsVCriteria";
            this.LsVCriteria.Size = new System.Drawing.Size(602, 197);
            this.LsVCriteria.TabIndex = 14;
            this.LsVCriteria.UseCompatibleStateImageBehavior = false;
            this.LsVCriteria.View = System.Windows.Forms.View.Details;
            // 
            // CriteriaN
            // 
            this.CriteriaN.Text = "Criteria";
            this.CriteriaN.Width = 100;
            // 
            // MinV
            // 
            this.MinV.Text = "Min()";
            this.MinV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MinV.Width = 80;
            // 
            // MidV
            // 
            this.MidV.Text = "BC";
            this.MidV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MidV.Width = 80;
            // 
            // MaxV
            // 
            this.MaxV.Text = "MaxV";
            this.MaxV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MaxV.Width = 80;
            // 
            // NewMinV
            // 
            this.NewMinV.Text = "New Min";
            this.NewMinV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NewMinV.Width = 80;
            // 
            // NewBc
            // 
            this.NewBc.Text = "New BC";
            // 
            // NewMaxV
            // 
            this.NewMaxV.Text = "New Max";
            this.NewMaxV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NewMaxV.Width = 80;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "μi";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "New μi";
            // 
            // BtnPrevious
            // 
            this.BtnPrevious.Location = new System.Drawing.Point(103, 11);
            this.BtnPrevious.Name = "BtnPrevious";
            this.BtnPrevious.Size = new System.Drawing.Size(84, 44);
            this.BtnPrevious.TabIndex = 23;
            this.BtnPrevious.Text = "Previous";
            this.BtnPrevious.UseVisualStyleBackColor = true;
            this.BtnPrevious.Click += new System.EventHandler(this.BtnPrevious_Click);
            // 
            // LsvCompare
            // 
            this.LsvCompare.BackColor = System.Drawing.Color.MintCream;
            this.LsvCompare.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.PairNo,
            this.Criterion1,
            this.Criterion2,
            this.Prefet,
            this.Thresho});
            this.LsvCompare.GridLines = true;
            this.LsvCompare.Location = new System.Drawing.Point(1086, 215);
            this.LsvCompare.Name = "LsvCompare";
            this.LsvCompare.Size = new System.Drawing.Size(229, 268);
            this.LsvCompare.TabIndex = 28;
            this.LsvCompare.UseCompatibleStateImageBehavior = false;
            this.LsvCompare.View = System.Windows.Forms.View.Details;
            // 
            // PairNo
            // 
            this.PairNo.Text = "No";
            this.PairNo.Width = 30;
            // 
            // Criterion1
            // 
            this.Criterion1.Text = "Crit. 1";
            this.Criterion1.Width = 80;
            // 
            // Criterion2
            // 
            this.Criterion2.Text = "Crit. 2";
            this.Criterion2.Width = 92;
            // 
            // Prefet
            // 
            this.Prefet.Text = "Pref/nce";
            this.Prefet.Width = 67;
            // 
            // Thresho
            // 
            this.Thresho.Text = "Threshols";
            this.Thresho.Width = 69;
            // 
            // LblCrit1
            // 
            this.LblCrit1.BackColor = System.Drawing.Color.Olive;
            this.LblCrit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.LblCrit1.ForeColor = System.Drawing.Color.White;
            this.LblCrit1.Location = new System.Drawing.Point(39, 86);
            this.LblCrit1.Name = "LblCrit1";
            this.LblCrit1.Size = new System.Drawing.Size(78, 23);
            this.LblCrit1.TabIndex = 29;
            // 
            // LblCrit2
            // 
            this.LblCrit2.BackColor = System.Drawing.Color.Olive;
            this.LblCrit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.LblCrit2.ForeColor = System.Drawing.Color.White;
            this.LblCrit2.Location = new System.Drawing.Point(290, 86);
            this.LblCrit2.Name = "LblCrit2";
            this.LblCrit2.Size = new System.Drawing.Size(70, 23);
            this.LblCrit2.TabIndex = 30;
            // 
            // RdbPref
            // 
            this.RdbPref.AutoSize = true;
            this.RdbPref.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.RdbPref.Location = new System.Drawing.Point(145, 61);
            this.RdbPref.Name = "RdbPref";
            this.RdbPref.Size = new System.Drawing.Size(136, 22);
            this.RdbPref.TabIndex = 31;
            this.RdbPref.TabStop = true;
            this.RdbPref.Text = "Preference >>";
            this.RdbPref.UseVisualStyleBackColor = true;
            this.RdbPref.CheckedChanged += new System.EventHandler(this.RdbPref_CheckedChanged);
            // 
            // RdbNonPref
            // 
            this.RdbNonPref.AutoSize = true;
            this.RdbNonPref.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.RdbNonPref.Location = new System.Drawing.Point(145, 88);
            this.RdbNonPref.Name = "RdbNonPref";
            this.RdbNonPref.Size = new System.Drawing.Size(136, 22);
            this.RdbNonPref.TabIndex = 32;
            this.RdbNonPref.TabStop = true;
            this.RdbNonPref.Text = "Preference <<";
            this.RdbNonPref.UseVisualStyleBackColor = true;
            this.RdbNonPref.CheckedChanged += new System.EventHandler(this.RdbNonPref_CheckedChanged);
            // 
            // RdbNeutral
            // 
            this.RdbNeutral.AutoSize = true;
            this.RdbNeutral.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.RdbNeutral.Location = new System.Drawing.Point(145, 116);
            this.RdbNeutral.Name = "RdbNeutral";
            this.RdbNeutral.Size = new System.Drawing.Size(83, 22);
            this.RdbNeutral.TabIndex = 33;
            this.RdbNeutral.TabStop = true;
            this.RdbNeutral.Text = "Neutral";
            this.RdbNeutral.UseVisualStyleBackColor = true;
            this.RdbNeutral.CheckedChanged += new System.EventHandler(this.RdbNeutral_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Azure;
            this.groupBox1.Controls.Add(this.CmbThreshold);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.RdbNeutral);
            this.groupBox1.Controls.Add(this.RdbNonPref);
            this.groupBox1.Controls.Add(this.RdbPref);
            this.groupBox1.Controls.Add(this.LblCrit2);
            this.groupBox1.Controls.Add(this.LblCrit1);
            this.groupBox1.Controls.Add(this.BtnPrevious);
            this.groupBox1.Controls.Add(this.BtnNext);
            this.groupBox1.Location = new System.Drawing.Point(714, 215);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(366, 185);
            this.groupBox1.TabIndex = 34;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Set Priorities";
            // 
            // CmbThreshold
            // 
            this.CmbThreshold.FormattingEnabled = true;
            this.CmbThreshold.Items.AddRange(new object[] {
            "0",
            "0.001",
            "0.002",
            "0.003",
            "0.004",
            "0.005",
            "0.006",
            "0.007",
            "0.008",
            "0.009",
            "0.01",
            "0.015",
            "0.02",
            "0.025",
            "0.03",
            "0.035",
            "0.04",
            "0.045",
            "0.05",
            "0.055",
            "0.06",
            "0.065",
            "0.07",
            "0.075",
            "0.08",
            "0.085",
            "0.09",
            "0.095",
            "0.1",
            "0.11",
            "0.12",
            "0.13",
            "0.14",
            "0.15",
            "0.16",
            "0.17",
            "0.18",
            "0.19",
            "0.2",
            "0.21",
            "0.22",
            "0.23",
            "0.24",
            "0.25",
            "0.3",
            "0.35",
            "0.4"});
            this.CmbThreshold.Location = new System.Drawing.Point(159, 149);
            this.CmbThreshold.Name = "CmbThreshold";
            this.CmbThreshold.Size = new System.Drawing.Size(85, 24);
            this.CmbThreshold.TabIndex = 36;
            this.CmbThreshold.SelectedIndexChanged += new System.EventHandler(this.CmbThreshold_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.label1.Location = new System.Drawing.Point(64, 149);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 35;
            this.label1.Text = "Threshold";
            // 
            // BtnSave
            // 
            this.BtnSave.Location = new System.Drawing.Point(927, 469);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(83, 50);
            this.BtnSave.TabIndex = 35;
            this.BtnSave.Text = "Save";
            this.BtnSave.UseVisualStyleBackColor = true;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // SFdialF2
            // 
            this.SFdialF2.FileOk += new System.ComponentModel.CancelEventHandler(this.SFdialF2_FileOk);
            // 
            // RdbPar
            // 
            this.RdbPar.AutoSize = true;
            this.RdbPar.Location = new System.Drawing.Point(1080, 648);
            this.RdbPar.Name = "RdbPar";
            this.RdbPar.Size = new System.Drawing.Size(114, 21);
            this.RdbPar.TabIndex = 36;
            this.RdbPar.TabStop = true;
            this.RdbPar.Text = "Parallel Diagr";
            this.RdbPar.UseVisualStyleBackColor = true;
            this.RdbPar.CheckedChanged += new System.EventHandler(this.RdbPar_CheckedChanged);
            // 
            // RdbStar
            // 
            this.RdbStar.AutoSize = true;
            this.RdbStar.Location = new System.Drawing.Point(1218, 648);
            this.RdbStar.Name = "RdbStar";
            this.RdbStar.Size = new System.Drawing.Size(97, 21);
            this.RdbStar.TabIndex = 37;
            this.RdbStar.TabStop = true;
            this.RdbStar.Text = "Star Diagr.";
            this.RdbStar.UseVisualStyleBackColor = true;
            this.RdbStar.CheckedChanged += new System.EventHandler(this.RdbStar_CheckedChanged);
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label14.Location = new System.Drawing.Point(1033, 598);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(150, 25);
            this.label14.TabIndex = 72;
            this.label14.Text = "Sdnew";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblSdnew
            // 
            this.LblSdnew.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.LblSdnew.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.LblSdnew.Location = new System.Drawing.Point(1201, 598);
            this.LblSdnew.Name = "LblSdnew";
            this.LblSdnew.Size = new System.Drawing.Size(114, 25);
            this.LblSdnew.TabIndex = 73;
            this.LblSdnew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label16.Location = new System.Drawing.Point(1033, 563);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(150, 25);
            this.label16.TabIndex = 70;
            this.label16.Text = "Snew";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblSnew
            // 
            this.LblSnew.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.LblSnew.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.LblSnew.Location = new System.Drawing.Point(1201, 563);
            this.LblSnew.Name = "LblSnew";
            this.LblSnew.Size = new System.Drawing.Size(114, 25);
            this.LblSnew.TabIndex = 71;
            this.LblSnew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label12.Location = new System.Drawing.Point(1033, 527);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(150, 25);
            this.label12.TabIndex = 68;
            this.label12.Text = "Sdinit";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblSdinit
            // 
            this.LblSdinit.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.LblSdinit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.LblSdinit.Location = new System.Drawing.Point(1201, 527);
            this.LblSdinit.Name = "LblSdinit";
            this.LblSdinit.Size = new System.Drawing.Size(114, 25);
            this.LblSdinit.TabIndex = 69;
            this.LblSdinit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label10.Location = new System.Drawing.Point(1033, 494);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(150, 25);
            this.label10.TabIndex = 66;
            this.label10.Text = "Sinit";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblSinit
            // 
            this.LblSinit.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.LblSinit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.LblSinit.Location = new System.Drawing.Point(1201, 494);
            this.LblSinit.Name = "LblSinit";
            this.LblSinit.Size = new System.Drawing.Size(114, 25);
            this.LblSinit.TabIndex = 67;
            this.LblSinit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblASIinit
            // 
            this.LblASIinit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.LblASIinit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.LblASIinit.ForeColor = System.Drawing.Color.White;
            this.LblASIinit.Location = new System.Drawing.Point(917, 645);
            this.LblASIinit.Name = "LblASIinit";
            this.LblASIinit.Size = new System.Drawing.Size(113, 25);
            this.LblASIinit.TabIndex = 65;
            this.LblASIinit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.label6.Location = new System.Drawing.Point(834, 649);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 17);
            this.label6.TabIndex = 64;
            this.label6.Text = "Initial ASI";
            // 
            // LblIndexvalue
            // 
            this.LblIndexvalue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.LblIndexvalue.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.LblIndexvalue.ForeColor = System.Drawing.Color.White;
            this.LblIndexvalue.Location = new System.Drawing.Point(918, 611);
            this.LblIndexvalue.Name = "LblIndexvalue";
            this.LblIndexvalue.Size = new System.Drawing.Size(113, 25);
            this.LblIndexvalue.TabIndex = 63;
            this.LblIndexvalue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblIndex
            // 
            this.LblIndex.AutoSize = true;
            this.LblIndex.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.LblIndex.Location = new System.Drawing.Point(827, 615);
            this.LblIndex.Name = "LblIndex";
            this.LblIndex.Size = new System.Drawing.Size(72, 17);
            this.LblIndex.TabIndex = 62;
            this.LblIndex.Text = "ASI Index:";
            // 
            // Lblrate2
            // 
            this.Lblrate2.BackColor = System.Drawing.Color.Transparent;
            this.Lblrate2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.Lblrate2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.Lblrate2.Location = new System.Drawing.Point(733, 573);
            this.Lblrate2.Name = "Lblrate2";
            this.Lblrate2.Size = new System.Drawing.Size(166, 33);
            this.Lblrate2.TabIndex = 60;
            this.Lblrate2.Text = "(1-Snew/Sinit)(%):";
            this.Lblrate2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblValuer2
            // 
            this.LblValuer2.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.LblValuer2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.LblValuer2.Location = new System.Drawing.Point(918, 577);
            this.LblValuer2.Name = "LblValuer2";
            this.LblValuer2.Size = new System.Drawing.Size(113, 25);
            this.LblValuer2.TabIndex = 61;
            this.LblValuer2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lblrate1
            // 
            this.Lblrate1.BackColor = System.Drawing.Color.Transparent;
            this.Lblrate1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.Lblrate1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.Lblrate1.Location = new System.Drawing.Point(749, 542);
            this.Lblrate1.Name = "Lblrate1";
            this.Lblrate1.Size = new System.Drawing.Size(150, 25);
            this.Lblrate1.TabIndex = 58;
            this.Lblrate1.Text = "Snew/Sinit (%):";
            this.Lblrate1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblValuer1
            // 
            this.LblValuer1.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.LblValuer1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.LblValuer1.Location = new System.Drawing.Point(917, 542);
            this.LblValuer1.Name = "LblValuer1";
            this.LblValuer1.Size = new System.Drawing.Size(114, 25);
            this.LblValuer1.TabIndex = 59;
            this.LblValuer1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmPriorities
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1327, 684);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.LblSdnew);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.LblSnew);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.LblSdinit);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.LblSinit);
            this.Controls.Add(this.LblASIinit);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.LblIndexvalue);
            this.Controls.Add(this.LblIndex);
            this.Controls.Add(this.Lblrate2);
            this.Controls.Add(this.LblValuer2);
            this.Controls.Add(this.Lblrate1);
            this.Controls.Add(this.LblValuer1);
            this.Controls.Add(this.RdbStar);
            this.Controls.Add(this.RdbPar);
            this.Controls.Add(this.BtnSave);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.LsvCompare);
            this.Controls.Add(this.BtnLoad);
            this.Controls.Add(this.PCBgraph);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnAcceptSolve);
            this.Controls.Add(this.LsVCriteria);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPriorities";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmFeedback2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPriorities_FormClosing);
            this.Load += new System.EventHandler(this.FrmFeedback2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PCBgraph)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button BtnLoad;
        private System.Windows.Forms.PictureBox PCBgraph;
        private System.Windows.Forms.Button BtnNext;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnAcceptSolve;
        private System.Windows.Forms.ListView LsVCriteria;
        private System.Windows.Forms.ColumnHeader CriteriaN;
        private System.Windows.Forms.ColumnHeader MinV;
        private System.Windows.Forms.ColumnHeader MidV;
        private System.Windows.Forms.ColumnHeader MaxV;
        private System.Windows.Forms.ColumnHeader NewMinV;
        private System.Windows.Forms.ColumnHeader NewBc;
        private System.Windows.Forms.ColumnHeader NewMaxV;
        private System.Windows.Forms.Button BtnPrevious;
        private System.Windows.Forms.ListView LsvCompare;
        private System.Windows.Forms.ColumnHeader PairNo;
        private System.Windows.Forms.ColumnHeader Criterion1;
        private System.Windows.Forms.ColumnHeader Criterion2;
        private System.Windows.Forms.ColumnHeader Prefet;
        private System.Windows.Forms.Label LblCrit1;
        private System.Windows.Forms.Label LblCrit2;
        private System.Windows.Forms.RadioButton RdbPref;
        private System.Windows.Forms.RadioButton RdbNonPref;
        private System.Windows.Forms.RadioButton RdbNeutral;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button BtnSave;
        private System.Windows.Forms.SaveFileDialog SFdialF2;
        private System.Windows.Forms.RadioButton RdbPar;
        private System.Windows.Forms.RadioButton RdbStar;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CmbThreshold;
        private System.Windows.Forms.ColumnHeader Thresho;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label LblSdnew;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label LblSnew;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label LblSdinit;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label LblSinit;
        private System.Windows.Forms.Label LblASIinit;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label LblIndexvalue;
        private System.Windows.Forms.Label LblIndex;
        private System.Windows.Forms.Label Lblrate2;
        private System.Windows.Forms.Label LblValuer2;
        private System.Windows.Forms.Label Lblrate1;
        private System.Windows.Forms.Label LblValuer1;
    }
}
