using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace StochasticUta
{
    /// <summary>
    /// functions and variables related to graphical interface
    /// </summary>
    public partial class FrmSegmentsOfTheCriterion : Form
    {
        /// <summary>
        /// obligatory variable to manage forms componenets
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public bool OpenTheWindow = true;

        /// <summary>
        /// Close the window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// to edit the name of the elements of the list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvCriterionSegmentStructureArray_DoubleClick(object sender, EventArgs e)
        {           
            if (OpenTheWindow)
            {
                if (lvCriterionSegmentStructureArray.SelectedItems.Count > 0)
                {
                    FrmCriterionSegmentName P = new FrmCriterionSegmentName();
                    P.TextCriterionSegmentName.Text = lvCriterionSegmentStructureArray.SelectedItems[0].SubItems[0].Text;
                    DialogResult D = P.ShowDialog();
                    if (D == DialogResult.OK)
                    {
                        lvCriterionSegmentStructureArray.SelectedItems[0].SubItems[0].Text = P.TextCriterionSegmentName.Text;
                        ButtonNext.Enabled = checkNames();   
                    }
                }
            }

        }

        public bool checkNames()
        {
            bool A = true;
            foreach (ListViewItem item in this.lvCriterionSegmentStructureArray.Items)
            {
                if (item.Text == "") A = false;
            }
            return A;
        }

        /// <summary>
        /// Designer code - clean any raurces being used
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonClose = new System.Windows.Forms.Button();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.ButtonNext = new System.Windows.Forms.Button();
            this.PanelBottomBg = new System.Windows.Forms.Panel();
            this.Panel2 = new System.Windows.Forms.Panel();
            this.LabelCrName = new System.Windows.Forms.Label();
            this.LabelStatus = new System.Windows.Forms.Label();
            this.lvCriterionSegmentStructureArray = new System.Windows.Forms.ListView();
            this.ColumnHeadervalue = new System.Windows.Forms.ColumnHeader();
            this.PanelMiddleBg = new System.Windows.Forms.Panel();
            this.PanelBottomBg.SuspendLayout();
            this.Panel2.SuspendLayout();
            this.PanelMiddleBg.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonClose
            // 
            this.ButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.ButtonClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ButtonClose.ForeColor = System.Drawing.Color.Black;
            this.ButtonClose.Location = new System.Drawing.Point(44, 5);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(87, 30);
            this.ButtonClose.TabIndex = 10;
            this.ButtonClose.Text = "Close";
            this.ButtonClose.UseVisualStyleBackColor = false;
            this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // Panel1
            // 
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.Panel1.Location = new System.Drawing.Point(131, 5);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(6, 30);
            this.Panel1.TabIndex = 11;
            // 
            // ButtonNext
            // 
            this.ButtonNext.BackColor = System.Drawing.Color.Transparent;
            this.ButtonNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonNext.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonNext.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonNext.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ButtonNext.ForeColor = System.Drawing.Color.Black;
            this.ButtonNext.Location = new System.Drawing.Point(137, 5);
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
            this.PanelBottomBg.Location = new System.Drawing.Point(0, 229);
            this.PanelBottomBg.Name = "PanelBottomBg";
            this.PanelBottomBg.Padding = new System.Windows.Forms.Padding(5);
            this.PanelBottomBg.Size = new System.Drawing.Size(282, 40);
            this.PanelBottomBg.TabIndex = 8;
            // 
            // Panel2
            // 
            this.Panel2.Controls.Add(this.LabelCrName);
            this.Panel2.Controls.Add(this.LabelStatus);
            this.Panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel2.Location = new System.Drawing.Point(2, 2);
            this.Panel2.Name = "Panel2";
            this.Panel2.Size = new System.Drawing.Size(278, 25);
            this.Panel2.TabIndex = 3;
            // 
            // LabelCrName
            // 
            this.LabelCrName.BackColor = System.Drawing.Color.White;
            this.LabelCrName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelCrName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.LabelCrName.ForeColor = System.Drawing.Color.Black;
            this.LabelCrName.Location = new System.Drawing.Point(70, 0);
            this.LabelCrName.Name = "LabelCrName";
            this.LabelCrName.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.LabelCrName.Size = new System.Drawing.Size(208, 25);
            this.LabelCrName.TabIndex = 1;
            this.LabelCrName.Text = "Criterion Name";
            this.LabelCrName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelStatus
            // 
            this.LabelStatus.BackColor = System.Drawing.Color.White;
            this.LabelStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.LabelStatus.Font = new System.Drawing.Font("Arial", 9F);
            this.LabelStatus.ForeColor = System.Drawing.Color.Black;
            this.LabelStatus.Location = new System.Drawing.Point(0, 0);
            this.LabelStatus.Name = "LabelStatus";
            this.LabelStatus.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.LabelStatus.Size = new System.Drawing.Size(70, 25);
            this.LabelStatus.TabIndex = 2;
            this.LabelStatus.Text = "Criterion:";
            this.LabelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lvCriterionSegmentStructureArray
            // 
            this.lvCriterionSegmentStructureArray.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeadervalue});
            this.lvCriterionSegmentStructureArray.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvCriterionSegmentStructureArray.Font = new System.Drawing.Font("Arial", 9F);
            this.lvCriterionSegmentStructureArray.ForeColor = System.Drawing.Color.Black;
            this.lvCriterionSegmentStructureArray.FullRowSelect = true;
            this.lvCriterionSegmentStructureArray.GridLines = true;
            this.lvCriterionSegmentStructureArray.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvCriterionSegmentStructureArray.Location = new System.Drawing.Point(2, 27);
            this.lvCriterionSegmentStructureArray.MultiSelect = false;
            this.lvCriterionSegmentStructureArray.Name = "lvCriterionSegmentStructureArray";
            this.lvCriterionSegmentStructureArray.ShowGroups = false;
            this.lvCriterionSegmentStructureArray.ShowItemToolTips = true;
            this.lvCriterionSegmentStructureArray.Size = new System.Drawing.Size(278, 200);
            this.lvCriterionSegmentStructureArray.TabIndex = 1;
            this.lvCriterionSegmentStructureArray.UseCompatibleStateImageBehavior = false;
            this.lvCriterionSegmentStructureArray.View = System.Windows.Forms.View.Details;
            this.lvCriterionSegmentStructureArray.DoubleClick += new System.EventHandler(this.lvCriterionSegmentStructureArray_DoubleClick);
            // 
            // ColumnHeadervalue
            // 
            this.ColumnHeadervalue.Text = "Segment Name";
            this.ColumnHeadervalue.Width = 200;
            // 
            // PanelMiddleBg
            // 
            this.PanelMiddleBg.BackColor = System.Drawing.Color.White;
            this.PanelMiddleBg.Controls.Add(this.lvCriterionSegmentStructureArray);
            this.PanelMiddleBg.Controls.Add(this.Panel2);
            this.PanelMiddleBg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMiddleBg.Location = new System.Drawing.Point(0, 0);
            this.PanelMiddleBg.Name = "PanelMiddleBg";
            this.PanelMiddleBg.Padding = new System.Windows.Forms.Padding(2);
            this.PanelMiddleBg.Size = new System.Drawing.Size(282, 229);
            this.PanelMiddleBg.TabIndex = 7;
            // 
            // FrmSegmentsOfTheCriterion
            // 
            this.AcceptButton = this.ButtonNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.CancelButton = this.ButtonClose;
            this.ClientSize = new System.Drawing.Size(282, 269);
            this.Controls.Add(this.PanelMiddleBg);
            this.Controls.Add(this.PanelBottomBg);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSegmentsOfTheCriterion";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Segments of the Criterion";
            this.PanelBottomBg.ResumeLayout(false);
            this.Panel2.ResumeLayout(false);
            this.PanelMiddleBg.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Obligatory variable to manage the forms components
        /// </summary>
        public System.Windows.Forms.Button ButtonClose;
        public System.Windows.Forms.Panel Panel1;
        public System.Windows.Forms.Button ButtonNext;
        public System.Windows.Forms.Panel PanelBottomBg;
        public System.Windows.Forms.Panel Panel2;
        public System.Windows.Forms.Label LabelCrName;
        public System.Windows.Forms.Label LabelStatus;
        /// <summary>
        /// object containing segments
        /// </summary>
        public System.Windows.Forms.ListView lvCriterionSegmentStructureArray;
        public System.Windows.Forms.ColumnHeader ColumnHeadervalue;
        public System.Windows.Forms.Panel PanelMiddleBg;
    }
}
