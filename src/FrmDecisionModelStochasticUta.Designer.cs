namespace StochasticUta
{
    public partial class FrmDecisionModelStochasticUta
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.PanelMiddle_Sol = new System.Windows.Forms.Panel();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.ListReferenceActionsResults = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.GroupBox17 = new System.Windows.Forms.GroupBox();
            this.ButtonIndexAnalysis = new System.Windows.Forms.Button();
            this.ButtonProfileOfThePreferenceModel = new System.Windows.Forms.Button();
            this.ButtonSolve = new System.Windows.Forms.Button();
            this.CheckPredefined = new System.Windows.Forms.CheckBox();
            this.NumDeltavalue = new System.Windows.Forms.NumericUpDown();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.NumGlobalThreshold = new System.Windows.Forms.NumericUpDown();
            this.Label8 = new System.Windows.Forms.Label();
            this.Label9 = new System.Windows.Forms.Label();
            this.NumNearThreshold = new System.Windows.Forms.NumericUpDown();
            this.NumCriteriaThreshold = new System.Windows.Forms.NumericUpDown();
            this.GroupBox18 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.LabelParticipants = new System.Windows.Forms.Label();
            this.ButtonNextParticipant = new System.Windows.Forms.Button();
            this.ButtonPrevParticipant = new System.Windows.Forms.Button();
            this.ListReferenceActions = new System.Windows.Forms.ListView();
            this.ColumnHeader28 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.Panel12 = new System.Windows.Forms.Panel();
            this.ButtonSolved = new System.Windows.Forms.Label();
            this.ButtonReset = new System.Windows.Forms.Button();
            this.Panel14 = new System.Windows.Forms.Panel();
            this.ButtonPrevious = new System.Windows.Forms.Button();
            this.Panel15 = new System.Windows.Forms.Panel();
            this.ButtonNext = new System.Windows.Forms.Button();
            this.PanelMiddle_Sol.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.GroupBox17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumDeltavalue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumGlobalThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumNearThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumCriteriaThreshold)).BeginInit();
            this.GroupBox18.SuspendLayout();
            this.Panel12.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelMiddle_Sol
            // 
            this.PanelMiddle_Sol.BackColor = System.Drawing.Color.White;
            this.PanelMiddle_Sol.Controls.Add(this.GroupBox1);
            this.PanelMiddle_Sol.Controls.Add(this.GroupBox17);
            this.PanelMiddle_Sol.Controls.Add(this.GroupBox18);
            this.PanelMiddle_Sol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMiddle_Sol.Location = new System.Drawing.Point(0, 0);
            this.PanelMiddle_Sol.Name = "PanelMiddle_Sol";
            this.PanelMiddle_Sol.Padding = new System.Windows.Forms.Padding(2);
            this.PanelMiddle_Sol.Size = new System.Drawing.Size(856, 492);
            this.PanelMiddle_Sol.TabIndex = 6;
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.ListReferenceActionsResults);
            this.GroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.GroupBox1.ForeColor = System.Drawing.Color.SlateGray;
            this.GroupBox1.Location = new System.Drawing.Point(452, 196);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Padding = new System.Windows.Forms.Padding(9, 5, 9, 9);
            this.GroupBox1.Size = new System.Drawing.Size(402, 294);
            this.GroupBox1.TabIndex = 50;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Results";
            // 
            // ListReferenceActionsResults
            // 
            this.ListReferenceActionsResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListReferenceActionsResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.ListReferenceActionsResults.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ListReferenceActionsResults.ForeColor = System.Drawing.Color.Black;
            this.ListReferenceActionsResults.FullRowSelect = true;
            this.ListReferenceActionsResults.GridLines = true;
            this.ListReferenceActionsResults.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ListReferenceActionsResults.Location = new System.Drawing.Point(9, 22);
            this.ListReferenceActionsResults.Name = "ListReferenceActionsResults";
            this.ListReferenceActionsResults.Size = new System.Drawing.Size(384, 263);
            this.ListReferenceActionsResults.TabIndex = 0;
            this.ListReferenceActionsResults.UseCompatibleStateImageBehavior = false;
            this.ListReferenceActionsResults.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Action Name";
            this.columnHeader1.Width = 110;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Utility";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 70;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Error";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader3.Width = 60;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Utility + Error";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 90;
            // 
            // GroupBox17
            // 
            this.GroupBox17.Controls.Add(this.ButtonIndexAnalysis);
            this.GroupBox17.Controls.Add(this.ButtonProfileOfThePreferenceModel);
            this.GroupBox17.Controls.Add(this.ButtonSolve);
            this.GroupBox17.Controls.Add(this.CheckPredefined);
            this.GroupBox17.Controls.Add(this.NumDeltavalue);
            this.GroupBox17.Controls.Add(this.Label1);
            this.GroupBox17.Controls.Add(this.Label6);
            this.GroupBox17.Controls.Add(this.NumGlobalThreshold);
            this.GroupBox17.Controls.Add(this.Label8);
            this.GroupBox17.Controls.Add(this.Label9);
            this.GroupBox17.Controls.Add(this.NumNearThreshold);
            this.GroupBox17.Controls.Add(this.NumCriteriaThreshold);
            this.GroupBox17.Dock = System.Windows.Forms.DockStyle.Left;
            this.GroupBox17.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.GroupBox17.ForeColor = System.Drawing.Color.SlateGray;
            this.GroupBox17.Location = new System.Drawing.Point(2, 196);
            this.GroupBox17.Name = "GroupBox17";
            this.GroupBox17.Padding = new System.Windows.Forms.Padding(9, 5, 9, 9);
            this.GroupBox17.Size = new System.Drawing.Size(450, 294);
            this.GroupBox17.TabIndex = 49;
            this.GroupBox17.TabStop = false;
            this.GroupBox17.Text = "Options Panel";
            // 
            // ButtonIndexAnalysis
            // 
            this.ButtonIndexAnalysis.BackColor = System.Drawing.Color.Transparent;
            this.ButtonIndexAnalysis.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonIndexAnalysis.Enabled = false;
            this.ButtonIndexAnalysis.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ButtonIndexAnalysis.ForeColor = System.Drawing.Color.Black;
            this.ButtonIndexAnalysis.Location = new System.Drawing.Point(309, 250);
            this.ButtonIndexAnalysis.Name = "ButtonIndexAnalysis";
            this.ButtonIndexAnalysis.Size = new System.Drawing.Size(130, 30);
            this.ButtonIndexAnalysis.TabIndex = 7;
            this.ButtonIndexAnalysis.Text = "Index Analysis";
            this.ButtonIndexAnalysis.UseVisualStyleBackColor = false;
            this.ButtonIndexAnalysis.Click += new System.EventHandler(this.ButtonIndexAnalysis_Click);
            // 
            // ButtonProfileOfThePreferenceModel
            // 
            this.ButtonProfileOfThePreferenceModel.BackColor = System.Drawing.Color.Transparent;
            this.ButtonProfileOfThePreferenceModel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonProfileOfThePreferenceModel.Enabled = false;
            this.ButtonProfileOfThePreferenceModel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ButtonProfileOfThePreferenceModel.ForeColor = System.Drawing.Color.Black;
            this.ButtonProfileOfThePreferenceModel.Location = new System.Drawing.Point(103, 250);
            this.ButtonProfileOfThePreferenceModel.Name = "ButtonProfileOfThePreferenceModel";
            this.ButtonProfileOfThePreferenceModel.Size = new System.Drawing.Size(200, 30);
            this.ButtonProfileOfThePreferenceModel.TabIndex = 6;
            this.ButtonProfileOfThePreferenceModel.Text = "Preference Model Profile";
            this.ButtonProfileOfThePreferenceModel.UseVisualStyleBackColor = false;
            this.ButtonProfileOfThePreferenceModel.Click += new System.EventHandler(this.ButtonProfileOfThePreferenceModel_Click);
            // 
            // ButtonSolve
            // 
            this.ButtonSolve.BackColor = System.Drawing.Color.Transparent;
            this.ButtonSolve.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonSolve.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ButtonSolve.ForeColor = System.Drawing.Color.Black;
            this.ButtonSolve.Location = new System.Drawing.Point(10, 250);
            this.ButtonSolve.Name = "ButtonSolve";
            this.ButtonSolve.Size = new System.Drawing.Size(87, 30);
            this.ButtonSolve.TabIndex = 5;
            this.ButtonSolve.Text = "Solve";
            this.ButtonSolve.UseVisualStyleBackColor = false;
            this.ButtonSolve.Click += new System.EventHandler(this.ButtonSolve_Click);
            // 
            // CheckPredefined
            // 
            this.CheckPredefined.AutoSize = true;
            this.CheckPredefined.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckPredefined.ForeColor = System.Drawing.Color.Chocolate;
            this.CheckPredefined.Location = new System.Drawing.Point(10, 158);
            this.CheckPredefined.Name = "CheckPredefined";
            this.CheckPredefined.Size = new System.Drawing.Size(272, 21);
            this.CheckPredefined.TabIndex = 4;
            this.CheckPredefined.Text = "Use the predefined criterion functions";
            this.CheckPredefined.UseVisualStyleBackColor = true;
            this.CheckPredefined.CheckedChanged += new System.EventHandler(this.CheckPredefined_CheckedChanged);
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
            this.NumDeltavalue.Location = new System.Drawing.Point(289, 121);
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
            this.NumDeltavalue.TabIndex = 3;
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
            this.Label1.Location = new System.Drawing.Point(10, 125);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(160, 17);
            this.Label1.TabIndex = 77;
            this.Label1.Text = "Delta Value (0.00-0.10):";
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label6.ForeColor = System.Drawing.Color.Black;
            this.Label6.Location = new System.Drawing.Point(10, 34);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(198, 17);
            this.Label6.TabIndex = 74;
            this.Label6.Text = "Global Preference Threshold:";
            // 
            // NumGlobalThreshold
            // 
            this.NumGlobalThreshold.DecimalPlaces = 2;
            this.NumGlobalThreshold.Enabled = false;
            this.NumGlobalThreshold.Font = new System.Drawing.Font("Arial", 9F);
            this.NumGlobalThreshold.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NumGlobalThreshold.Location = new System.Drawing.Point(289, 30);
            this.NumGlobalThreshold.Name = "NumGlobalThreshold";
            this.NumGlobalThreshold.Size = new System.Drawing.Size(128, 25);
            this.NumGlobalThreshold.TabIndex = 0;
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
            this.Label8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label8.ForeColor = System.Drawing.Color.Black;
            this.Label8.Location = new System.Drawing.Point(10, 65);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(212, 17);
            this.Label8.TabIndex = 75;
            this.Label8.Text = "Criterion Preference Threshold:";
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label9.ForeColor = System.Drawing.Color.Black;
            this.Label9.Location = new System.Drawing.Point(10, 94);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(250, 17);
            this.Label9.TabIndex = 76;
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
            this.NumNearThreshold.Location = new System.Drawing.Point(289, 90);
            this.NumNearThreshold.Name = "NumNearThreshold";
            this.NumNearThreshold.Size = new System.Drawing.Size(128, 25);
            this.NumNearThreshold.TabIndex = 2;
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
            this.NumCriteriaThreshold.Enabled = false;
            this.NumCriteriaThreshold.Font = new System.Drawing.Font("Arial", 9F);
            this.NumCriteriaThreshold.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NumCriteriaThreshold.Location = new System.Drawing.Point(289, 61);
            this.NumCriteriaThreshold.Name = "NumCriteriaThreshold";
            this.NumCriteriaThreshold.Size = new System.Drawing.Size(128, 25);
            this.NumCriteriaThreshold.TabIndex = 1;
            this.NumCriteriaThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumCriteriaThreshold.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // GroupBox18
            // 
            this.GroupBox18.Controls.Add(this.label2);
            this.GroupBox18.Controls.Add(this.label3);
            this.GroupBox18.Controls.Add(this.LabelParticipants);
            this.GroupBox18.Controls.Add(this.ButtonNextParticipant);
            this.GroupBox18.Controls.Add(this.ButtonPrevParticipant);
            this.GroupBox18.Controls.Add(this.ListReferenceActions);
            this.GroupBox18.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBox18.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.GroupBox18.ForeColor = System.Drawing.Color.SlateGray;
            this.GroupBox18.Location = new System.Drawing.Point(2, 2);
            this.GroupBox18.Name = "GroupBox18";
            this.GroupBox18.Padding = new System.Windows.Forms.Padding(9, 5, 9, 9);
            this.GroupBox18.Size = new System.Drawing.Size(852, 194);
            this.GroupBox18.TabIndex = 48;
            this.GroupBox18.TabStop = false;
            this.GroupBox18.Text = "Reference Actions";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(9, 163);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(290, 17);
            this.label2.TabIndex = 17;
            this.label2.Text = "Double click on an action to see its graph.";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(582, 157);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 30);
            this.label3.TabIndex = 18;
            this.label3.Text = "Participant:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelParticipants
            // 
            this.LabelParticipants.Location = new System.Drawing.Point(729, 157);
            this.LabelParticipants.Name = "LabelParticipants";
            this.LabelParticipants.Size = new System.Drawing.Size(67, 30);
            this.LabelParticipants.TabIndex = 16;
            this.LabelParticipants.Text = "1/1";
            this.LabelParticipants.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ButtonNextParticipant
            // 
            this.ButtonNextParticipant.BackColor = System.Drawing.Color.Transparent;
            this.ButtonNextParticipant.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonNextParticipant.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ButtonNextParticipant.ForeColor = System.Drawing.Color.Black;
            this.ButtonNextParticipant.Location = new System.Drawing.Point(803, 157);
            this.ButtonNextParticipant.Name = "ButtonNextParticipant";
            this.ButtonNextParticipant.Size = new System.Drawing.Size(40, 30);
            this.ButtonNextParticipant.TabIndex = 15;
            this.ButtonNextParticipant.Text = ">>";
            this.ButtonNextParticipant.UseVisualStyleBackColor = false;
            this.ButtonNextParticipant.Click += new System.EventHandler(this.ButtonNextParticipant_Click);
            // 
            // ButtonPrevParticipant
            // 
            this.ButtonPrevParticipant.BackColor = System.Drawing.Color.Transparent;
            this.ButtonPrevParticipant.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonPrevParticipant.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ButtonPrevParticipant.ForeColor = System.Drawing.Color.Black;
            this.ButtonPrevParticipant.Location = new System.Drawing.Point(682, 157);
            this.ButtonPrevParticipant.Name = "ButtonPrevParticipant";
            this.ButtonPrevParticipant.Size = new System.Drawing.Size(40, 30);
            this.ButtonPrevParticipant.TabIndex = 14;
            this.ButtonPrevParticipant.Text = "<<";
            this.ButtonPrevParticipant.UseVisualStyleBackColor = false;
            this.ButtonPrevParticipant.Click += new System.EventHandler(this.ButtonPrevParticipant_Click);
            // 
            // ListReferenceActions
            // 
            this.ListReferenceActions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListReferenceActions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeader28,
            this.ColumnHeader29});
            this.ListReferenceActions.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ListReferenceActions.ForeColor = System.Drawing.Color.Black;
            this.ListReferenceActions.FullRowSelect = true;
            this.ListReferenceActions.GridLines = true;
            this.ListReferenceActions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ListReferenceActions.Location = new System.Drawing.Point(9, 22);
            this.ListReferenceActions.Name = "ListReferenceActions";
            this.ListReferenceActions.Size = new System.Drawing.Size(834, 127);
            this.ListReferenceActions.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.ListReferenceActions.TabIndex = 0;
            this.ListReferenceActions.UseCompatibleStateImageBehavior = false;
            this.ListReferenceActions.View = System.Windows.Forms.View.Details;
            this.ListReferenceActions.DoubleClick += new System.EventHandler(this.ListReferenceActions_DoubleClick);
            // 
            // ColumnHeader28
            // 
            this.ColumnHeader28.Text = "Rank";
            this.ColumnHeader28.Width = 45;
            // 
            // ColumnHeader29
            // 
            this.ColumnHeader29.Text = "Action Name";
            this.ColumnHeader29.Width = 120;
            // 
            // Panel12
            // 
            this.Panel12.BackColor = System.Drawing.Color.White;
            this.Panel12.Controls.Add(this.ButtonSolved);
            this.Panel12.Controls.Add(this.ButtonReset);
            this.Panel12.Controls.Add(this.Panel14);
            this.Panel12.Controls.Add(this.ButtonPrevious);
            this.Panel12.Controls.Add(this.Panel15);
            this.Panel12.Controls.Add(this.ButtonNext);
            this.Panel12.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel12.Location = new System.Drawing.Point(0, 492);
            this.Panel12.Name = "Panel12";
            this.Panel12.Padding = new System.Windows.Forms.Padding(5);
            this.Panel12.Size = new System.Drawing.Size(856, 40);
            this.Panel12.TabIndex = 7;
            // 
            // ButtonSolved
            // 
            this.ButtonSolved.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonSolved.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.ButtonSolved.ForeColor = System.Drawing.Color.ForestGreen;
            this.ButtonSolved.Location = new System.Drawing.Point(5, 5);
            this.ButtonSolved.Name = "ButtonSolved";
            this.ButtonSolved.Size = new System.Drawing.Size(513, 30);
            this.ButtonSolved.TabIndex = 6;
            this.ButtonSolved.Text = "NEW SOLUTION HAS BEEN FOUND";
            this.ButtonSolved.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonSolved.Visible = false;
            // 
            // ButtonReset
            // 
            this.ButtonReset.BackColor = System.Drawing.Color.Orange;
            this.ButtonReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonReset.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonReset.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ButtonReset.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.ButtonReset.ForeColor = System.Drawing.Color.Black;
            this.ButtonReset.Location = new System.Drawing.Point(518, 5);
            this.ButtonReset.Name = "ButtonReset";
            this.ButtonReset.Size = new System.Drawing.Size(87, 30);
            this.ButtonReset.TabIndex = 1;
            this.ButtonReset.Text = "Reset";
            this.ButtonReset.UseVisualStyleBackColor = false;
            this.ButtonReset.Click += new System.EventHandler(this.ButtonReset_Click);
            // 
            // Panel14
            // 
            this.Panel14.Dock = System.Windows.Forms.DockStyle.Right;
            this.Panel14.Location = new System.Drawing.Point(605, 5);
            this.Panel14.Name = "Panel14";
            this.Panel14.Size = new System.Drawing.Size(6, 30);
            this.Panel14.TabIndex = 2;
            // 
            // ButtonPrevious
            // 
            this.ButtonPrevious.BackColor = System.Drawing.Color.Orange;
            this.ButtonPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonPrevious.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonPrevious.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ButtonPrevious.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.ButtonPrevious.ForeColor = System.Drawing.Color.Black;
            this.ButtonPrevious.Location = new System.Drawing.Point(611, 5);
            this.ButtonPrevious.Name = "ButtonPrevious";
            this.ButtonPrevious.Size = new System.Drawing.Size(117, 30);
            this.ButtonPrevious.TabIndex = 5;
            this.ButtonPrevious.Text = "<< Previous";
            this.ButtonPrevious.UseVisualStyleBackColor = false;
            this.ButtonPrevious.Click += new System.EventHandler(this.ButtonPrevious_Click);
            // 
            // Panel15
            // 
            this.Panel15.Dock = System.Windows.Forms.DockStyle.Right;
            this.Panel15.Location = new System.Drawing.Point(728, 5);
            this.Panel15.Name = "Panel15";
            this.Panel15.Size = new System.Drawing.Size(6, 30);
            this.Panel15.TabIndex = 4;
            // 
            // ButtonNext
            // 
            this.ButtonNext.BackColor = System.Drawing.Color.Orange;
            this.ButtonNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonNext.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonNext.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ButtonNext.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.ButtonNext.ForeColor = System.Drawing.Color.Black;
            this.ButtonNext.Location = new System.Drawing.Point(734, 5);
            this.ButtonNext.Name = "ButtonNext";
            this.ButtonNext.Size = new System.Drawing.Size(117, 30);
            this.ButtonNext.TabIndex = 0;
            this.ButtonNext.Text = "Next >>";
            this.ButtonNext.UseVisualStyleBackColor = false;
            this.ButtonNext.Click += new System.EventHandler(this.ButtonNext_Click);
            // 
            // FrmDecisionModelStochasticUta
            // 
            this.AcceptButton = this.ButtonNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.ClientSize = new System.Drawing.Size(856, 532);
            this.Controls.Add(this.PanelMiddle_Sol);
            this.Controls.Add(this.Panel12);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDecisionModelStochasticUta";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Decision Model - Stochastic UTA";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDecisionModelStochasticUta_FormClosing);
            this.PanelMiddle_Sol.ResumeLayout(false);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox17.ResumeLayout(false);
            this.GroupBox17.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumDeltavalue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumGlobalThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumNearThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumCriteriaThreshold)).EndInit();
            this.GroupBox18.ResumeLayout(false);
            this.GroupBox18.PerformLayout();
            this.Panel12.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
