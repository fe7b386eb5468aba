namespace StochasticUta
{
    partial class FrmListOfCriteria
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.PanelMiddleteria = new System.Windows.Forms.Panel();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.ButtonEditCriterion = new System.Windows.Forms.Button();
            this.ButtonRemoveCriterion = new System.Windows.Forms.Button();
            this.ListCriteria = new System.Windows.Forms.ListView();
            this.ColumnHeaderCrName = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeaderMeasuramentUnit = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeaderCriterionType = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeaderGainCost = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeaderNumberOfSegments = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeaderCriterionFunction = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeaderFunction = new System.Windows.Forms.ColumnHeader();
            this.ContextMenuStripCriteria = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DefineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.DefineCriterionFunctionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DefineThresholdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.ButtonClear = new System.Windows.Forms.Button();
            this.LabelCrStatus = new System.Windows.Forms.Label();
            this.ButtonAddCriterion = new System.Windows.Forms.Button();
            this.PanelGainCost = new System.Windows.Forms.Panel();
            this.RadioDecreasing = new System.Windows.Forms.RadioButton();
            this.RadioIncreasing = new System.Windows.Forms.RadioButton();
            this.PanelRange = new System.Windows.Forms.Panel();
            this.TextRangeTo = new System.Windows.Forms.TextBox();
            this.TextRangeFrom = new System.Windows.Forms.TextBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.TextNumberOfSegments = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.PanelMeasurementScale = new System.Windows.Forms.Panel();
            this.RadioTypeDiscrete = new System.Windows.Forms.RadioButton();
            this.RadioTypeContinuous = new System.Windows.Forms.RadioButton();
            this.TextMeasuramentUnit = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.TextCriterionName = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.PanelBut_O = new System.Windows.Forms.Panel();
            this.ButtonReset = new System.Windows.Forms.Button();
            this.Panel13 = new System.Windows.Forms.Panel();
            this.ButtonNext = new System.Windows.Forms.Button();
            this.PanelMiddleteria.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.ContextMenuStripCriteria.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.PanelGainCost.SuspendLayout();
            this.PanelRange.SuspendLayout();
            this.PanelMeasurementScale.SuspendLayout();
            this.PanelBut_O.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelMiddleteria
            // 
            this.PanelMiddleteria.BackColor = System.Drawing.Color.White;
            this.PanelMiddleteria.Controls.Add(this.GroupBox2);
            this.PanelMiddleteria.Controls.Add(this.GroupBox1);
            this.PanelMiddleteria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMiddleteria.Location = new System.Drawing.Point(0, 0);
            this.PanelMiddleteria.Name = "PanelMiddleteria";
            this.PanelMiddleteria.Padding = new System.Windows.Forms.Padding(2);
            this.PanelMiddleteria.Size = new System.Drawing.Size(856, 492);
            this.PanelMiddleteria.TabIndex = 3;
            // 
            // GroupBox2
            // 
            this.GroupBox2.BackColor = System.Drawing.Color.Transparent;
            this.GroupBox2.Controls.Add(this.ButtonEditCriterion);
            this.GroupBox2.Controls.Add(this.ButtonRemoveCriterion);
            this.GroupBox2.Controls.Add(this.ListCriteria);
            this.GroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBox2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.GroupBox2.ForeColor = System.Drawing.Color.SlateGray;
            this.GroupBox2.Location = new System.Drawing.Point(2, 135);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Padding = new System.Windows.Forms.Padding(9, 5, 9, 9);
            this.GroupBox2.Size = new System.Drawing.Size(852, 355);
            this.GroupBox2.TabIndex = 1;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "List of Criteria";
            // 
            // ButtonEditCriterion
            // 
            this.ButtonEditCriterion.BackColor = System.Drawing.Color.Transparent;
            this.ButtonEditCriterion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonEditCriterion.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ButtonEditCriterion.ForeColor = System.Drawing.Color.Black;
            this.ButtonEditCriterion.Location = new System.Drawing.Point(101, 317);
            this.ButtonEditCriterion.Name = "ButtonEditCriterion";
            this.ButtonEditCriterion.Size = new System.Drawing.Size(87, 30);
            this.ButtonEditCriterion.TabIndex = 11;
            this.ButtonEditCriterion.Text = "Edit";
            this.ButtonEditCriterion.UseVisualStyleBackColor = false;
            this.ButtonEditCriterion.Click += new System.EventHandler(this.ButtonEditCriterion_Click);
            // 
            // ButtonRemoveCriterion
            // 
            this.ButtonRemoveCriterion.BackColor = System.Drawing.Color.Transparent;
            this.ButtonRemoveCriterion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonRemoveCriterion.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ButtonRemoveCriterion.ForeColor = System.Drawing.Color.Black;
            this.ButtonRemoveCriterion.Location = new System.Drawing.Point(8, 317);
            this.ButtonRemoveCriterion.Name = "ButtonRemoveCriterion";
            this.ButtonRemoveCriterion.Size = new System.Drawing.Size(87, 30);
            this.ButtonRemoveCriterion.TabIndex = 10;
            this.ButtonRemoveCriterion.Text = "Remove";
            this.ButtonRemoveCriterion.UseVisualStyleBackColor = false;
            this.ButtonRemoveCriterion.Click += new System.EventHandler(this.ButtonRemoveCriterion_Click);
            // 
            // ListCriteria
            // 
            this.ListCriteria.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListCriteria.BackColor = System.Drawing.Color.White;
            this.ListCriteria.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeaderCrName,
            this.ColumnHeaderMeasuramentUnit,
            this.ColumnHeaderCriterionType,
            this.ColumnHeaderGainCost,
            this.ColumnHeaderNumberOfSegments,
            this.ColumnHeaderCriterionFunction,
            this.ColumnHeaderFunction});
            this.ListCriteria.ContextMenuStrip = this.ContextMenuStripCriteria;
            this.ListCriteria.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ListCriteria.ForeColor = System.Drawing.Color.Black;
            this.ListCriteria.FullRowSelect = true;
            this.ListCriteria.GridLines = true;
            this.ListCriteria.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ListCriteria.HideSelection = false;
            this.ListCriteria.Location = new System.Drawing.Point(9, 22);
            this.ListCriteria.MultiSelect = false;
            this.ListCriteria.Name = "ListCriteria";
            this.ListCriteria.ShowItemToolTips = true;
            this.ListCriteria.Size = new System.Drawing.Size(834, 288);
            this.ListCriteria.TabIndex = 6;
            this.ListCriteria.UseCompatibleStateImageBehavior = false;
            this.ListCriteria.View = System.Windows.Forms.View.Details;
            this.ListCriteria.SelectedIndexChanged += new System.EventHandler(this.ListCriteria_SelectedIndexChanged);
            this.ListCriteria.DoubleClick += new System.EventHandler(this.ListCriteria_DoubleClick);
            // 
            // ColumnHeaderCrName
            // 
            this.ColumnHeaderCrName.Text = "Criterion Name";
            this.ColumnHeaderCrName.Width = 120;
            // 
            // ColumnHeaderMeasuramentUnit
            // 
            this.ColumnHeaderMeasuramentUnit.Text = "M. Unit";
            this.ColumnHeaderMeasuramentUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ColumnHeaderMeasuramentUnit.Width = 70;
            // 
            // ColumnHeaderCriterionType
            // 
            this.ColumnHeaderCriterionType.Text = "Type";
            this.ColumnHeaderCriterionType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ColumnHeaderCriterionType.Width = 90;
            // 
            // ColumnHeaderGainCost
            // 
            this.ColumnHeaderGainCost.Text = "Monotonicity";
            this.ColumnHeaderGainCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ColumnHeaderGainCost.Width = 90;
            // 
            // ColumnHeaderNumberOfSegments
            // 
            this.ColumnHeaderNumberOfSegments.Text = "Segments";
            this.ColumnHeaderNumberOfSegments.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ColumnHeaderNumberOfSegments.Width = 150;
            // 
            // ColumnHeaderCriterionFunction
            // 
            this.ColumnHeaderCriterionFunction.Text = "Value Structure";
            this.ColumnHeaderCriterionFunction.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ColumnHeaderCriterionFunction.Width = 150;
            // 
            // ColumnHeaderFunction
            // 
            this.ColumnHeaderFunction.Text = "Function Structure";
            this.ColumnHeaderFunction.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ColumnHeaderFunction.Width = 120;
            // 
            // ContextMenuStripCriteria
            // 
            this.ContextMenuStripCriteria.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DefineToolStripMenuItem,
            this.toolStripSeparator1,
            this.DefineCriterionFunctionToolStripMenuItem,
            this.DefineThresholdToolStripMenuItem});
            this.ContextMenuStripCriteria.Name = "ContextMenuStripCriteria";
            this.ContextMenuStripCriteria.Size = new System.Drawing.Size(244, 82);
            // 
            // DefineToolStripMenuItem
            // 
            this.DefineToolStripMenuItem.Name = "DefineToolStripMenuItem";
            this.DefineToolStripMenuItem.Size = new System.Drawing.Size(243, 24);
            this.DefineToolStripMenuItem.Text = "Define Best Value";
            this.DefineToolStripMenuItem.Click += new System.EventHandler(this.DefineToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(240, 6);
            // 
            // DefineCriterionFunctionToolStripMenuItem
            // 
            this.DefineCriterionFunctionToolStripMenuItem.Name = "DefineCriterionFunctionToolStripMenuItem";
            this.DefineCriterionFunctionToolStripMenuItem.Size = new System.Drawing.Size(243, 24);
            this.DefineCriterionFunctionToolStripMenuItem.Text = "Define Criterion Function";
            this.DefineCriterionFunctionToolStripMenuItem.Click += new System.EventHandler(this.DefineCriterionFunctionToolStripMenuItem_Click);
            // 
            // DefineThresholdToolStripMenuItem
            // 
            this.DefineThresholdToolStripMenuItem.Name = "DefineThresholdToolStripMenuItem";
            this.DefineThresholdToolStripMenuItem.Size = new System.Drawing.Size(243, 24);
            this.DefineThresholdToolStripMenuItem.Text = "Define Criterion Threshold";
            this.DefineThresholdToolStripMenuItem.Click += new System.EventHandler(this.DefineThresholdToolStripMenuItem_Click);
            // 
            // GroupBox1
            // 
            this.GroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.GroupBox1.Controls.Add(this.ButtonClear);
            this.GroupBox1.Controls.Add(this.LabelCrStatus);
            this.GroupBox1.Controls.Add(this.ButtonAddCriterion);
            this.GroupBox1.Controls.Add(this.PanelGainCost);
            this.GroupBox1.Controls.Add(this.PanelRange);
            this.GroupBox1.Controls.Add(this.TextNumberOfSegments);
            this.GroupBox1.Controls.Add(this.Label4);
            this.GroupBox1.Controls.Add(this.Label5);
            this.GroupBox1.Controls.Add(this.Label3);
            this.GroupBox1.Controls.Add(this.PanelMeasurementScale);
            this.GroupBox1.Controls.Add(this.TextMeasuramentUnit);
            this.GroupBox1.Controls.Add(this.Label1);
            this.GroupBox1.Controls.Add(this.TextCriterionName);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.GroupBox1.ForeColor = System.Drawing.Color.SlateGray;
            this.GroupBox1.Location = new System.Drawing.Point(2, 2);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(852, 133);
            this.GroupBox1.TabIndex = 0;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Information of the Criterion";
            // 
            // ButtonClear
            // 
            this.ButtonClear.BackColor = System.Drawing.Color.Transparent;
            this.ButtonClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonClear.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ButtonClear.ForeColor = System.Drawing.Color.Black;
            this.ButtonClear.Location = new System.Drawing.Point(101, 92);
            this.ButtonClear.Name = "ButtonClear";
            this.ButtonClear.Size = new System.Drawing.Size(87, 30);
            this.ButtonClear.TabIndex = 105;
            this.ButtonClear.Text = "Clear";
            this.ButtonClear.UseVisualStyleBackColor = false;
            this.ButtonClear.Click += new System.EventHandler(this.ButtonClear_Click);
            // 
            // LabelCrStatus
            // 
            this.LabelCrStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.LabelCrStatus.ForeColor = System.Drawing.Color.Tomato;
            this.LabelCrStatus.Location = new System.Drawing.Point(190, 95);
            this.LabelCrStatus.Name = "LabelCrStatus";
            this.LabelCrStatus.Size = new System.Drawing.Size(161, 30);
            this.LabelCrStatus.TabIndex = 23;
            this.LabelCrStatus.Text = "Incomplete criterion!";
            this.LabelCrStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ButtonAddCriterion
            // 
            this.ButtonAddCriterion.BackColor = System.Drawing.Color.Transparent;
            this.ButtonAddCriterion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonAddCriterion.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ButtonAddCriterion.ForeColor = System.Drawing.Color.Black;
            this.ButtonAddCriterion.Location = new System.Drawing.Point(8, 92);
            this.ButtonAddCriterion.Name = "ButtonAddCriterion";
            this.ButtonAddCriterion.Size = new System.Drawing.Size(87, 30);
            this.ButtonAddCriterion.TabIndex = 22;
            this.ButtonAddCriterion.Text = "Add";
            this.ButtonAddCriterion.UseVisualStyleBackColor = false;
            this.ButtonAddCriterion.Click += new System.EventHandler(this.ButtonAddCriterion_Click);
            // 
            // PanelGainCost
            // 
            this.PanelGainCost.Controls.Add(this.RadioDecreasing);
            this.PanelGainCost.Controls.Add(this.RadioIncreasing);
            this.PanelGainCost.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.PanelGainCost.Location = new System.Drawing.Point(422, 55);
            this.PanelGainCost.Name = "PanelGainCost";
            this.PanelGainCost.Size = new System.Drawing.Size(204, 25);
            this.PanelGainCost.TabIndex = 3;
            // 
            // RadioDecreasing
            // 
            this.RadioDecreasing.AutoSize = true;
            this.RadioDecreasing.Dock = System.Windows.Forms.DockStyle.Left;
            this.RadioDecreasing.ForeColor = System.Drawing.Color.Black;
            this.RadioDecreasing.Location = new System.Drawing.Point(89, 0);
            this.RadioDecreasing.Name = "RadioDecreasing";
            this.RadioDecreasing.Size = new System.Drawing.Size(104, 25);
            this.RadioDecreasing.TabIndex = 0;
            this.RadioDecreasing.Text = "Decreasing";
            this.RadioDecreasing.UseVisualStyleBackColor = true;
            // 
            // RadioIncreasing
            // 
            this.RadioIncreasing.Checked = true;
            this.RadioIncreasing.Dock = System.Windows.Forms.DockStyle.Left;
            this.RadioIncreasing.ForeColor = System.Drawing.Color.Black;
            this.RadioIncreasing.Location = new System.Drawing.Point(0, 0);
            this.RadioIncreasing.Name = "RadioIncreasing";
            this.RadioIncreasing.Size = new System.Drawing.Size(89, 25);
            this.RadioIncreasing.TabIndex = 1;
            this.RadioIncreasing.TabStop = true;
            this.RadioIncreasing.Text = "Increasing";
            this.RadioIncreasing.UseVisualStyleBackColor = true;
            // 
            // PanelRange
            // 
            this.PanelRange.Controls.Add(this.TextRangeTo);
            this.PanelRange.Controls.Add(this.TextRangeFrom);
            this.PanelRange.Controls.Add(this.Label8);
            this.PanelRange.Controls.Add(this.Label7);
            this.PanelRange.Controls.Add(this.Label6);
            this.PanelRange.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.PanelRange.Location = new System.Drawing.Point(628, 55);
            this.PanelRange.Name = "PanelRange";
            this.PanelRange.Size = new System.Drawing.Size(212, 25);
            this.PanelRange.TabIndex = 21;
            this.PanelRange.Visible = false;
            // 
            // TextRangeTo
            // 
            this.TextRangeTo.BackColor = System.Drawing.Color.White;
            this.TextRangeTo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.TextRangeTo.ForeColor = System.Drawing.Color.Black;
            this.TextRangeTo.Location = new System.Drawing.Point(160, 0);
            this.TextRangeTo.Name = "TextRangeTo";
            this.TextRangeTo.Size = new System.Drawing.Size(46, 25);
            this.TextRangeTo.TabIndex = 6;
            this.TextRangeTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TextRangeTo.TextChanged += new System.EventHandler(this.TextRangeTo_TextChanged);
            this.TextRangeTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextRangeTo_KeyPress);
            // 
            // TextRangeFrom
            // 
            this.TextRangeFrom.BackColor = System.Drawing.Color.White;
            this.TextRangeFrom.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.TextRangeFrom.ForeColor = System.Drawing.Color.Black;
            this.TextRangeFrom.Location = new System.Drawing.Point(86, 0);
            this.TextRangeFrom.Name = "TextRangeFrom";
            this.TextRangeFrom.Size = new System.Drawing.Size(46, 25);
            this.TextRangeFrom.TabIndex = 5;
            this.TextRangeFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TextRangeFrom.TextChanged += new System.EventHandler(this.TextRangeFrom_TextChanged);
            this.TextRangeFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextRangeFrom_KeyPress);
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.Label8.ForeColor = System.Drawing.Color.Black;
            this.Label8.Location = new System.Drawing.Point(138, 5);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(20, 17);
            this.Label8.TabIndex = 15;
            this.Label8.Text = "to";
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.Label7.ForeColor = System.Drawing.Color.Black;
            this.Label7.Location = new System.Drawing.Point(50, 5);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(38, 17);
            this.Label7.TabIndex = 14;
            this.Label7.Text = "from";
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.Label6.ForeColor = System.Drawing.Color.Black;
            this.Label6.Location = new System.Drawing.Point(-1, 5);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(55, 17);
            this.Label6.TabIndex = 13;
            this.Label6.Text = "Range:";
            // 
            // TextNumberOfSegments
            // 
            this.TextNumberOfSegments.BackColor = System.Drawing.Color.White;
            this.TextNumberOfSegments.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.TextNumberOfSegments.ForeColor = System.Drawing.Color.Black;
            this.TextNumberOfSegments.Location = new System.Drawing.Point(757, 27);
            this.TextNumberOfSegments.Name = "TextNumberOfSegments";
            this.TextNumberOfSegments.Size = new System.Drawing.Size(34, 25);
            this.TextNumberOfSegments.TabIndex = 4;
            this.TextNumberOfSegments.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TextNumberOfSegments.TextChanged += new System.EventHandler(this.TextNumberOfSegments_TextChanged);
            this.TextNumberOfSegments.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextNumberOfSegments_KeyPress);
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.Label4.ForeColor = System.Drawing.Color.Black;
            this.Label4.Location = new System.Drawing.Point(321, 60);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(92, 17);
            this.Label4.TabIndex = 10;
            this.Label4.Text = "Monotonicity:";
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.Label5.ForeColor = System.Drawing.Color.Black;
            this.Label5.Location = new System.Drawing.Point(626, 30);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(134, 17);
            this.Label5.TabIndex = 12;
            this.Label5.Text = "Num. of Segments:";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.Label3.ForeColor = System.Drawing.Color.Black;
            this.Label3.Location = new System.Drawing.Point(321, 30);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(102, 17);
            this.Label3.TabIndex = 8;
            this.Label3.Text = "Criterion Type:";
            // 
            // PanelMeasurementScale
            // 
            this.PanelMeasurementScale.Controls.Add(this.RadioTypeDiscrete);
            this.PanelMeasurementScale.Controls.Add(this.RadioTypeContinuous);
            this.PanelMeasurementScale.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.PanelMeasurementScale.ForeColor = System.Drawing.Color.Black;
            this.PanelMeasurementScale.Location = new System.Drawing.Point(422, 25);
            this.PanelMeasurementScale.Name = "PanelMeasurementScale";
            this.PanelMeasurementScale.Size = new System.Drawing.Size(204, 25);
            this.PanelMeasurementScale.TabIndex = 2;
            // 
            // RadioTypeDiscrete
            // 
            this.RadioTypeDiscrete.Checked = true;
            this.RadioTypeDiscrete.Dock = System.Windows.Forms.DockStyle.Left;
            this.RadioTypeDiscrete.ForeColor = System.Drawing.Color.Black;
            this.RadioTypeDiscrete.Location = new System.Drawing.Point(103, 0);
            this.RadioTypeDiscrete.Name = "RadioTypeDiscrete";
            this.RadioTypeDiscrete.Size = new System.Drawing.Size(104, 25);
            this.RadioTypeDiscrete.TabIndex = 1;
            this.RadioTypeDiscrete.TabStop = true;
            this.RadioTypeDiscrete.Text = "Discrete";
            this.RadioTypeDiscrete.UseVisualStyleBackColor = true;
            this.RadioTypeDiscrete.CheckedChanged += new System.EventHandler(this.RadioTypeContinuous_CheckedChanged);
            // 
            // RadioTypeContinuous
            // 
            this.RadioTypeContinuous.AutoSize = true;
            this.RadioTypeContinuous.Dock = System.Windows.Forms.DockStyle.Left;
            this.RadioTypeContinuous.ForeColor = System.Drawing.Color.Black;
            this.RadioTypeContinuous.Location = new System.Drawing.Point(0, 0);
            this.RadioTypeContinuous.Name = "RadioTypeContinuous";
            this.RadioTypeContinuous.Size = new System.Drawing.Size(103, 25);
            this.RadioTypeContinuous.TabIndex = 0;
            this.RadioTypeContinuous.Text = "Continuous";
            this.RadioTypeContinuous.UseVisualStyleBackColor = true;
            this.RadioTypeContinuous.CheckedChanged += new System.EventHandler(this.RadioTypeContinuous_CheckedChanged);
            // 
            // TextMeasuramentUnit
            // 
            this.TextMeasuramentUnit.BackColor = System.Drawing.Color.White;
            this.TextMeasuramentUnit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.TextMeasuramentUnit.ForeColor = System.Drawing.Color.Black;
            this.TextMeasuramentUnit.Location = new System.Drawing.Point(142, 57);
            this.TextMeasuramentUnit.Name = "TextMeasuramentUnit";
            this.TextMeasuramentUnit.Size = new System.Drawing.Size(174, 25);
            this.TextMeasuramentUnit.TabIndex = 1;
            this.TextMeasuramentUnit.TextChanged += new System.EventHandler(this.TextMeasuramentUnit_TextChanged);
            this.TextMeasuramentUnit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextMeasuramentUnit_KeyPress);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.Label1.ForeColor = System.Drawing.Color.Black;
            this.Label1.Location = new System.Drawing.Point(14, 60);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(130, 17);
            this.Label1.TabIndex = 5;
            this.Label1.Text = "Measurament Unit:";
            // 
            // TextCriterionName
            // 
            this.TextCriterionName.BackColor = System.Drawing.Color.White;
            this.TextCriterionName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.TextCriterionName.ForeColor = System.Drawing.Color.Black;
            this.TextCriterionName.Location = new System.Drawing.Point(142, 27);
            this.TextCriterionName.Name = "TextCriterionName";
            this.TextCriterionName.Size = new System.Drawing.Size(174, 25);
            this.TextCriterionName.TabIndex = 0;
            this.TextCriterionName.TextChanged += new System.EventHandler(this.TextCriterionName_TextChanged);
            this.TextCriterionName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextCriterionName_KeyPress);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.Label2.ForeColor = System.Drawing.Color.Black;
            this.Label2.Location = new System.Drawing.Point(14, 30);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(110, 17);
            this.Label2.TabIndex = 3;
            this.Label2.Text = "Criterion Name:";
            // 
            // PanelBut_O
            // 
            this.PanelBut_O.BackColor = System.Drawing.Color.White;
            this.PanelBut_O.Controls.Add(this.ButtonReset);
            this.PanelBut_O.Controls.Add(this.Panel13);
            this.PanelBut_O.Controls.Add(this.ButtonNext);
            this.PanelBut_O.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBut_O.Location = new System.Drawing.Point(0, 492);
            this.PanelBut_O.Name = "PanelBut_O";
            this.PanelBut_O.Padding = new System.Windows.Forms.Padding(5);
            this.PanelBut_O.Size = new System.Drawing.Size(856, 40);
            this.PanelBut_O.TabIndex = 4;
            // 
            // ButtonReset
            // 
            this.ButtonReset.BackColor = System.Drawing.Color.Orange;
            this.ButtonReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonReset.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonReset.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ButtonReset.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.ButtonReset.ForeColor = System.Drawing.Color.Black;
            this.ButtonReset.Location = new System.Drawing.Point(641, 5);
            this.ButtonReset.Name = "ButtonReset";
            this.ButtonReset.Size = new System.Drawing.Size(87, 30);
            this.ButtonReset.TabIndex = 1;
            this.ButtonReset.Text = "Reset";
            this.ButtonReset.UseVisualStyleBackColor = false;
            this.ButtonReset.Click += new System.EventHandler(this.ButtonReset_Click);
            // 
            // Panel13
            // 
            this.Panel13.Dock = System.Windows.Forms.DockStyle.Right;
            this.Panel13.Location = new System.Drawing.Point(728, 5);
            this.Panel13.Name = "Panel13";
            this.Panel13.Size = new System.Drawing.Size(6, 30);
            this.Panel13.TabIndex = 2;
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
            // FrmListOfCriteria
            // 
            this.AcceptButton = this.ButtonNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.ClientSize = new System.Drawing.Size(856, 532);
            this.Controls.Add(this.PanelMiddleteria);
            this.Controls.Add(this.PanelBut_O);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmListOfCriteria";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "List of Criteria";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmListOfCriteria_FormClosing);
            this.Load += new System.EventHandler(this.FrmListOfCriteria_Load);
            this.PanelMiddleteria.ResumeLayout(false);
            this.GroupBox2.ResumeLayout(false);
            this.ContextMenuStripCriteria.ResumeLayout(false);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.PanelGainCost.ResumeLayout(false);
            this.PanelGainCost.PerformLayout();
            this.PanelRange.ResumeLayout(false);
            this.PanelRange.PerformLayout();
            this.PanelMeasurementScale.ResumeLayout(false);
            this.PanelMeasurementScale.PerformLayout();
            this.PanelBut_O.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel PanelMiddleteria;
        public System.Windows.Forms.GroupBox GroupBox2;
        public System.Windows.Forms.ListView ListCriteria;
        public System.Windows.Forms.ColumnHeader ColumnHeaderCrName;
        public System.Windows.Forms.ColumnHeader ColumnHeaderMeasuramentUnit;
        public System.Windows.Forms.ColumnHeader ColumnHeaderNumberOfSegments;
        public System.Windows.Forms.GroupBox GroupBox1;
        public System.Windows.Forms.Panel PanelRange;
        public System.Windows.Forms.TextBox TextRangeTo;
        public System.Windows.Forms.TextBox TextRangeFrom;
        public System.Windows.Forms.Label Label8;
        public System.Windows.Forms.Label Label7;
        public System.Windows.Forms.Label Label6;
        public System.Windows.Forms.TextBox TextNumberOfSegments;
        public System.Windows.Forms.Label Label5;
        public System.Windows.Forms.Label Label4;
        public System.Windows.Forms.RadioButton RadioDecreasing;
        public System.Windows.Forms.RadioButton RadioIncreasing;
        public System.Windows.Forms.Label Label3;
        public System.Windows.Forms.Panel PanelMeasurementScale;
        public System.Windows.Forms.RadioButton RadioTypeDiscrete;
        public System.Windows.Forms.RadioButton RadioTypeContinuous;
        public System.Windows.Forms.TextBox TextMeasuramentUnit;
        public System.Windows.Forms.Label Label1;
        public System.Windows.Forms.TextBox TextCriterionName;
        public System.Windows.Forms.Label Label2;
        public System.Windows.Forms.ContextMenuStrip ContextMenuStripCriteria;
        public System.Windows.Forms.ToolStripMenuItem DefineToolStripMenuItem;
        public System.Windows.Forms.ColumnHeader ColumnHeaderCriterionType;
        public System.Windows.Forms.ColumnHeader ColumnHeaderGainCost;
        public System.Windows.Forms.ColumnHeader ColumnHeaderCriterionFunction;
        public System.Windows.Forms.Panel PanelGainCost;
        private System.Windows.Forms.Panel PanelBut_O;
        private System.Windows.Forms.Panel Panel13;
        public System.Windows.Forms.Button ButtonReset;
        public System.Windows.Forms.Button ButtonNext;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem DefineCriterionFunctionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DefineThresholdToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader ColumnHeaderFunction;
        public System.Windows.Forms.Button ButtonEditCriterion;
        public System.Windows.Forms.Button ButtonRemoveCriterion;
        public System.Windows.Forms.Label LabelCrStatus;
        public System.Windows.Forms.Button ButtonAddCriterion;
        public System.Windows.Forms.Button ButtonClear;
    }
}
