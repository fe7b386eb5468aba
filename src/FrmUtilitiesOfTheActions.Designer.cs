using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
namespace StochasticUta
{
	public class FrmUtilitiesOfTheActions : Form
	{
        private FrmMain MainForm;
		public Panel PanelMiddleBg;
        public TabControl TabControlWei;
        public TabPage TabAverage;
        public Panel Panel2;
        public TabPage TabData;
        public ListView ListActionsRank;
        public ColumnHeader ColumnHeader22;
        public ColumnHeader ColumnHeader25;
        public ListView ListActionGlobalUtilitysData;
        public ColumnHeader ColumnHeader2;
        public ListView ListActionGlobalUtilitysDataRank;
        public ColumnHeader ColumnHeader4;
        public ColumnHeader ColumnHeader1;
        private Label Label1;
        public TabPage TabComplete;
        public ListView ListActionGlobalUtilitysComplete;
        public ListView ListActionGlobalUtilitysDataNormal;
        public ColumnHeader columnHeader3;
		public Button ButtonClose;
		public Panel PanelBottomBg;
        private System.ComponentModel.IContainer components = null;
		
		public FrmUtilitiesOfTheActions() {
			InitializeComponent();
		}
		void FrmUtilitiesOfTheActions_Load(object sender, EventArgs e) {
            MainForm = (FrmMain)this.MdiParent;
        }
        void FrmUtilitiesOfTheActions_FormClosing(object sender, FormClosingEventArgs e) {
            if (e.CloseReason != CloseReason.MdiFormClosing) {
				e.Cancel = true;
				Hide();
			} else {
				Application.Exit();
			}
        }
        void ButtonClose_Click(object sender, EventArgs e) {
			Close();
		}
        void ButtonSaveRanking_Click(object sender, EventArgs e)
        {
            if (TabControlWei.SelectedIndex == 0)
            {
                var saveFileDialog1= new SaveFileDialog();
                saveFileDialog1.Filter = "Excel File (*.xls)|*.xls";
                saveFileDialog1.DefaultExt = ".xls";
                saveFileDialog1.FileName = "Results.xls";              
                DialogResult result;
                result = saveFileDialog1.ShowDialog();
                Application.DoEvents();
                if (result == DialogResult.OK)
                {
                    using (var sw = new System.IO.StreamWriter(saveFileDialog1.FileName))
                    {
                        for (int i = 0; i < ListActionGlobalUtilitysDataNormal.Columns.Count; i++)
                        {
                            sw.Write("" + ListActionGlobalUtilitysDataNormal.Columns[i].Text + "\t");
                        }
                        sw.Write("\r\n");
                        for (int i = 0; i < ListActionGlobalUtilitysDataNormal.Items.Count; i++)
                        {
                            for (int j = 0; j < ListActionGlobalUtilitysDataNormal.Items[i].SubItems.Count; j++)
                            {
                                sw.Write("" + ListActionGlobalUtilitysDataNormal.Items[i].SubItems[j].Text + "\t");
                            }
                            sw.Write("\r\n");
                        }
                    }
                }
            }
            else {
                var saveFileDialog1= new SaveFileDialog();
                saveFileDialog1.Filter = "Excel File (*.xls)|*.xls";
                saveFileDialog1.DefaultExt = ".xls";
                saveFileDialog1.FileName = "Results.xls";              
                DialogResult result;
                result = saveFileDialog1.ShowDialog();
                Application.DoEvents();
                if (result == DialogResult.OK)
                {
                    using (var sw = new System.IO.StreamWriter(saveFileDialog1.FileName))
                    {
                        for (int i = 0; i < ListActionGlobalUtilitysComplete.Columns.Count; i++)
                        {
                            sw.Write("" + ListActionGlobalUtilitysComplete.Columns[i].Text + "\t");
                        }
                        sw.Write("\r\n");
                        for (int i = 0; i < ListActionGlobalUtilitysComplete.Items.Count; i++)
                        {
                            for (int j = 0; j < ListActionGlobalUtilitysComplete.Items[i].SubItems.Count; j++)
                            {
                                sw.Write("" + ListActionGlobalUtilitysComplete.Items[i].SubItems[j].Text + "\t");
                            }
                            sw.Write("\r\n");
                        }                        
                    }
                }
            }
        }
        void ListActionsRank_DoubleClick(object sender, EventArgs e)
        {
            if (ListActionsRank.SelectedItems.Count > 0) {
                var verActionGraphInfo = new FrmActionGraph();
                verActionGraphInfo.MainForm = (FrmMain)this.MdiParent;
                verActionGraphInfo.VariablesClass = MainForm.VariablesClass;
                verActionGraphInfo.initialDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).Remove(0, 6) + "\\Data\\";
                for (int i = 0; i < MainForm.VariablesClass.CriterionName.Length; i++)
                {
                    Array.Resize<string>(ref verActionGraphInfo.CriterionName, verActionGraphInfo.CriterionName.Length + 1);
                    verActionGraphInfo.CriterionName[verActionGraphInfo.CriterionName.Length - 1] = MainForm.VariablesClass.CriterionName[i];
                }
                int positionAction = 0;
                for (int i = 0; i < MainForm.VariablesClass.ActionFinalStructureArray.Length; i++)
                {
                    if(ListActionsRank.SelectedItems[0].Text == MainForm.VariablesClass.ActionFinalStructureArray[i].ActionName)
                        positionAction = i;
                }
                verActionGraphInfo.ActionFinalStructure = MainForm.VariablesClass.ActionFinalStructureArray[positionAction];
                verActionGraphInfo.Owner = (Form)MainForm;
                verActionGraphInfo.Show();
            }
        }
        void ListActionGlobalUtilitysDataNormal_DoubleClick(object sender, EventArgs e)
        {
            if (ListActionGlobalUtilitysDataNormal.SelectedItems.Count > 0) {
                var verActionGraphInfo = new FrmActionGraph();
                verActionGraphInfo.MainForm = (FrmMain)this.MdiParent;
                verActionGraphInfo.VariablesClass = MainForm.VariablesClass;
                verActionGraphInfo.initialDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).Remove(0, 6) + "\\Data\\";
                for (int i = 0; i < MainForm.VariablesClass.CriterionName.Length; i++)
                {
                    Array.Resize<string>(ref verActionGraphInfo.CriterionName, verActionGraphInfo.CriterionName.Length + 1);
                    verActionGraphInfo.CriterionName[verActionGraphInfo.CriterionName.Length - 1] = MainForm.VariablesClass.CriterionName[i];
                }
                int positionAction = 0;
                for (int i = 0; i < MainForm.VariablesClass.ActionFinalStructureArray.Length; i++)
                {
                    if(ListActionGlobalUtilitysDataNormal.SelectedItems[0].Text == MainForm.VariablesClass.ActionFinalStructureArray[i].ActionName)
                        positionAction = i;
                }
                verActionGraphInfo.ActionFinalStructure = MainForm.VariablesClass.ActionFinalStructureArray[positionAction];
                verActionGraphInfo.Owner = (Form)MainForm;
                verActionGraphInfo.Show();
            }
        }
		/// <summary>
        /// Limpia los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		void InitializeComponent()
        {
            PanelMiddleBg = new System.Windows.Forms.Panel();
            TabControlWei = new System.Windows.Forms.TabControl();
            TabData = new System.Windows.Forms.TabPage();
            ListActionGlobalUtilitysDataNormal = new System.Windows.Forms.ListView();
            columnHeader3 = new System.Windows.Forms.ColumnHeader();
            ListActionGlobalUtilitysData = new System.Windows.Forms.ListView();
            ColumnHeader2 = new System.Windows.Forms.ColumnHeader();
            ListActionGlobalUtilitysDataRank = new System.Windows.Forms.ListView();
            ColumnHeader4 = new System.Windows.Forms.ColumnHeader();
            TabAverage = new System.Windows.Forms.TabPage();
            Panel2 = new System.Windows.Forms.Panel();
            ListActionsRank = new System.Windows.Forms.ListView();
            ColumnHeader22 = new System.Windows.Forms.ColumnHeader();
            ColumnHeader25 = new System.Windows.Forms.ColumnHeader();
            TabComplete = new System.Windows.Forms.TabPage();
            ListActionGlobalUtilitysComplete = new System.Windows.Forms.ListView();
            ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
            Label1 = new System.Windows.Forms.Label();
            ButtonClose = new System.Windows.Forms.Button();
            PanelBottomBg = new System.Windows.Forms.Panel();
            PanelMiddleBg.SuspendLayout();
            TabControlWei.SuspendLayout();
            TabData.SuspendLayout();
            TabAverage.SuspendLayout();
            Panel2.SuspendLayout();
            TabComplete.SuspendLayout();
            PanelBottomBg.SuspendLayout();
            SuspendLayout();
            // 
            // PanelMiddleBg
            // 
            PanelMiddleBg.BackColor = System.Drawing.Color.White;
            PanelMiddleBg.Controls.Add(TabControlWei);
            PanelMiddleBg.Dock = System.Windows.Forms.DockStyle.Fill;
            PanelMiddleBg.Location = new System.Drawing.Point(0, 0);
            PanelMiddleBg.Name = "PanelMiddleBg";
            PanelMiddleBg.Padding = new System.Windows.Forms.Padding(2);
            PanelMiddleBg.Size = new System.Drawing.Size(565, 377);
            PanelMiddleBg.TabIndex = 11;
            // 
            // TabControlWei
            // 
            TabControlWei.Controls.Add(TabData);
            TabControlWei.Controls.Add(TabAverage);
            TabControlWei.Controls.Add(TabComplete);
            TabControlWei.Dock = System.Windows.Forms.DockStyle.Fill;
            TabControlWei.Font = new System.Drawing.Font("Arial", 9F);
            TabControlWei.Location = new System.Drawing.Point(2, 2);
            TabControlWei.Margin = new System.Windows.Forms.Padding(9, 5, 9, 9);
            TabControlWei.Name = "TabControlWei";
            TabControlWei.Padding = new System.Drawing.Point(8, 4);
            TabControlWei.SelectedIndex = 0;
            TabControlWei.Size = new System.Drawing.Size(561, 373);
            TabControlWei.TabIndex = 2;
            // 
            // TabData
            // 
            TabData.Controls.Add(ListActionGlobalUtilitysDataNormal);
            TabData.Controls.Add(ListActionGlobalUtilitysData);
            TabData.Controls.Add(ListActionGlobalUtilitysDataRank);
            TabData.Location = new System.Drawing.Point(4, 28);
            TabData.Name = "TabData";
            TabData.Padding = new System.Windows.Forms.Padding(3);
            TabData.Size = new System.Drawing.Size(553, 341);
            TabData.TabIndex = 1;
            TabData.Text = "Global Utilities per Solution";
            TabData.UseVisualStyleBackColor = true;
            // 
            // ListActionGlobalUtilitysDataNormal
            // 
            ListActionGlobalUtilitysDataNormal.BackColor = System.Drawing.Color.White;
            ListActionGlobalUtilitysDataNormal.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader3 });
            ListActionGlobalUtilitysDataNormal.Dock = System.Windows.Forms.DockStyle.Fill;
            ListActionGlobalUtilitysDataNormal.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(161)));
            ListActionGlobalUtilitysDataNormal.ForeColor = System.Drawing.Color.Black;
            ListActionGlobalUtilitysDataNormal.FullRowSelect = true;
            ListActionGlobalUtilitysDataNormal.GridLines = true;
            ListActionGlobalUtilitysDataNormal.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            ListActionGlobalUtilitysDataNormal.Location = new System.Drawing.Point(3, 3);
            ListActionGlobalUtilitysDataNormal.MultiSelect = false;
            ListActionGlobalUtilitysDataNormal.Name = "ListActionGlobalUtilitysDataNormal";
            ListActionGlobalUtilitysDataNormal.Size = new System.Drawing.Size(547, 335);
            ListActionGlobalUtilitysDataNormal.TabIndex = 19;
            ListActionGlobalUtilitysDataNormal.UseCompatibleStateImageBehavior = false;
            ListActionGlobalUtilitysDataNormal.View = System.Windows.Forms.View.Details;
            ListActionGlobalUtilitysDataNormal.DoubleClick += new System.EventHandler(ListActionGlobalUtilitysDataNormal_DoubleClick);
            // 
            // columnHeader3
            // 
            columnHeader3.Text = "Action Name";
            columnHeader3.Width = 120;
            // 
            // ListActionGlobalUtilitysData
            // 
            ListActionGlobalUtilitysData.BackColor = System.Drawing.Color.White;
            ListActionGlobalUtilitysData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { ColumnHeader2 });
            ListActionGlobalUtilitysData.Dock = System.Windows.Forms.DockStyle.Fill;
            ListActionGlobalUtilitysData.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(161)));
            ListActionGlobalUtilitysData.ForeColor = System.Drawing.Color.Black;
            ListActionGlobalUtilitysData.FullRowSelect = true;
            ListActionGlobalUtilitysData.GridLines = true;
            ListActionGlobalUtilitysData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            ListActionGlobalUtilitysData.Location = new System.Drawing.Point(3, 3);
            ListActionGlobalUtilitysData.MultiSelect = false;
            ListActionGlobalUtilitysData.Name = "ListActionGlobalUtilitysData";
            ListActionGlobalUtilitysData.Size = new System.Drawing.Size(547, 335);
            ListActionGlobalUtilitysData.TabIndex = 16;
            ListActionGlobalUtilitysData.UseCompatibleStateImageBehavior = false;
            ListActionGlobalUtilitysData.View = System.Windows.Forms.View.Details;
            // 
            // ColumnHeader2
            // 
            ColumnHeader2.Text = "Action Name";
            ColumnHeader2.Width = 120;
            // 
            // ListActionGlobalUtilitysDataRank
            // 
            ListActionGlobalUtilitysDataRank.BackColor = System.Drawing.Color.White;
            ListActionGlobalUtilitysDataRank.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { ColumnHeader4 });
            ListActionGlobalUtilitysDataRank.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(161)));
            ListActionGlobalUtilitysDataRank.ForeColor = System.Drawing.Color.Black;
            ListActionGlobalUtilitysDataRank.FullRowSelect = true;
            ListActionGlobalUtilitysDataRank.GridLines = true;
            ListActionGlobalUtilitysDataRank.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            ListActionGlobalUtilitysDataRank.Location = new System.Drawing.Point(3, 12);
            ListActionGlobalUtilitysDataRank.MultiSelect = false;
            ListActionGlobalUtilitysDataRank.Name = "ListActionGlobalUtilitysDataRank";
            ListActionGlobalUtilitysDataRank.Size = new System.Drawing.Size(312, 308);
            ListActionGlobalUtilitysDataRank.TabIndex = 18;
            ListActionGlobalUtilitysDataRank.UseCompatibleStateImageBehavior = false;
            ListActionGlobalUtilitysDataRank.View = System.Windows.Forms.View.Details;
            // 
            // ColumnHeader4
            // 
            ColumnHeader4.Text = "Action Name";
            ColumnHeader4.Width = 120;
            // 
            // TabAverage
            // 
            TabAverage.Controls.Add(Panel2);
            TabAverage.Location = new System.Drawing.Point(4, 28);
            TabAverage.Name = "TabAverage";
            TabAverage.Padding = new System.Windows.Forms.Padding(3);
            TabAverage.Size = new System.Drawing.Size(553, 341);
            TabAverage.TabIndex = 0;
            TabAverage.Text = "C: Global Utilities";
            TabAverage.UseVisualStyleBackColor = true;
            // 
            // Panel2
            // 
            Panel2.BackColor = System.Drawing.Color.White;
            Panel2.Controls.Add(ListActionsRank);
            Panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            Panel2.Location = new System.Drawing.Point(3, 3);
            Panel2.Name = "Panel2";
            Panel2.Size = new System.Drawing.Size(547, 335);
            Panel2.TabIndex = 14;
            // 
            // ListActionsRank
            // 
            ListActionsRank.BackColor = System.Drawing.Color.White;
            ListActionsRank.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { ColumnHeader22, ColumnHeader25 });
            ListActionsRank.Dock = System.Windows.Forms.DockStyle.Fill;
            ListActionsRank.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(161)));
            ListActionsRank.ForeColor = System.Drawing.Color.Black;
            ListActionsRank.FullRowSelect = true;
            ListActionsRank.GridLines = true;
            ListActionsRank.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            ListActionsRank.Location = new System.Drawing.Point(0, 0);
            ListActionsRank.MultiSelect = false;
            ListActionsRank.Name = "ListActionsRank";
            ListActionsRank.Size = new System.Drawing.Size(547, 335);
            ListActionsRank.TabIndex = 13;
            ListActionsRank.UseCompatibleStateImageBehavior = false;
            ListActionsRank.View = System.Windows.Forms.View.Details;
            ListActionsRank.DoubleClick += new System.EventHandler(ListActionsRank_DoubleClick);
            // 
            // ColumnHeader22
            // 
            ColumnHeader22.Text = "Action Name";
            ColumnHeader22.Width = 120;
            // 
            // ColumnHeader25
            // 
            ColumnHeader25.Text = "Global Utility";
            ColumnHeader25.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            ColumnHeader25.Width = 120;
            // 
            // TabComplete
            // 
            TabComplete.Controls.Add(ListActionGlobalUtilitysComplete);
            TabComplete.Controls.Add(Label1);
            TabComplete.Location = new System.Drawing.Point(4, 28);
            TabComplete.Name = "TabComplete";
            TabComplete.Padding = new System.Windows.Forms.Padding(3);
            TabComplete.Size = new System.Drawing.Size(553, 341);
            TabComplete.TabIndex = 2;
            TabComplete.Text = "C: Complete";
            TabComplete.UseVisualStyleBackColor = true;
            // 
            // ListActionGlobalUtilitysComplete
            // 
            ListActionGlobalUtilitysComplete.BackColor = System.Drawing.Color.White;
            ListActionGlobalUtilitysComplete.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { ColumnHeader1 });
            ListActionGlobalUtilitysComplete.Dock = System.Windows.Forms.DockStyle.Fill;
            ListActionGlobalUtilitysComplete.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(161)));
            ListActionGlobalUtilitysComplete.ForeColor = System.Drawing.Color.Black;
            ListActionGlobalUtilitysComplete.FullRowSelect = true;
            ListActionGlobalUtilitysComplete.GridLines = true;
            ListActionGlobalUtilitysComplete.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            ListActionGlobalUtilitysComplete.Location = new System.Drawing.Point(3, 3);
            ListActionGlobalUtilitysComplete.MultiSelect = false;
            ListActionGlobalUtilitysComplete.Name = "ListActionGlobalUtilitysComplete";
            ListActionGlobalUtilitysComplete.Size = new System.Drawing.Size(547, 315);
            ListActionGlobalUtilitysComplete.TabIndex = 15;
            ListActionGlobalUtilitysComplete.UseCompatibleStateImageBehavior = false;
            ListActionGlobalUtilitysComplete.View = System.Windows.Forms.View.Details;
            // 
            // ColumnHeader1
            // 
            ColumnHeader1.Text = "Action Name";
            ColumnHeader1.Width = 120;
            // 
            // Label1
            // 
            Label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            Label1.Font = new Font("Arial", 9F, FontStyle.Italic);
            Label1.Location = new System.Drawing.Point(3, 318);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(547, 20);
            Label1.TabIndex = 16;
            Label1.Text = "* utilities \u200B\u200Bafter the addition of the errors";
            // 
            // ButtonClose
            // 
            ButtonClose.BackColor = System.Drawing.Color.Transparent;
            ButtonClose.Cursor = System.Windows.Forms.Cursors.Hand;
            ButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            ButtonClose.Dock = System.Windows.Forms.DockStyle.Right;
            ButtonClose.Font = new Font("Arial", 9F, FontStyle.Bold);
            ButtonClose.ForeColor = System.Drawing.Color.Black;
            ButtonClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            ButtonClose.Location = new System.Drawing.Point(473, 5);
            ButtonClose.Name = "ButtonClose";
            ButtonClose.Size = new System.Drawing.Size(87, 30);
            ButtonClose.TabIndex = 10;
            ButtonClose.Text = "Close";
            ButtonClose.UseVisualStyleBackColor = false;
            ButtonClose.Click += new System.EventHandler(ButtonClose_Click);
            // 
            // PanelBottomBg
            // 
            PanelBottomBg.BackColor = System.Drawing.Color.White;
            PanelBottomBg.Controls.Add(ButtonClose);
            PanelBottomBg.Dock = System.Windows.Forms.DockStyle.Bottom;
            PanelBottomBg.Location = new System.Drawing.Point(0, 377);
            PanelBottomBg.Name = "PanelBottomBg";
            PanelBottomBg.Padding = new System.Windows.Forms.Padding(5);
            PanelBottomBg.Size = new System.Drawing.Size(565, 40);
            PanelBottomBg.TabIndex = 12;
            // 
            // FrmUtilitiesOfTheActions
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.DarkSeaGreen;
            CancelButton = ButtonClose;
            ClientSize = new System.Drawing.Size(565, 417);
            Controls.Add(PanelMiddleBg);
            Controls.Add(PanelBottomBg);
            Font = new Font("Arial", 9F);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmUtilitiesOfTheActions";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Utilities of the Actions";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(FrmUtilitiesOfTheActions_FormClosing);
            Load += new System.EventHandler(FrmUtilitiesOfTheActions_Load);
            PanelMiddleBg.ResumeLayout(false);
            TabControlWei.ResumeLayout(false);
            TabData.ResumeLayout(false);
            TabAverage.ResumeLayout(false);
            Panel2.ResumeLayout(false);
            TabComplete.ResumeLayout(false);
            PanelBottomBg.ResumeLayout(false);
            ResumeLayout(false);
        }
	}
}
