using System.Windows.Forms;

namespace StochasticUta
{
    public class FrmResultsForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Button ButtonClose;
        public System.Windows.Forms.Panel PanelMiddleBg;
        public System.Windows.Forms.SaveFileDialog SaveFileDialog;
        public System.Windows.Forms.Panel PanelBottomBg;
        private System.Windows.Forms.GroupBox gbData;
        public System.Windows.Forms.ListView ListResults;
        public System.Windows.Forms.ColumnHeader ColumnHeader1;
        public System.Windows.Forms.GroupBox gbProcessOfResoltion;
        public System.Windows.Forms.TextBox TextProcessOfResolution;

        public FrmResultsForm()
        {
            InitializeComponent();
        }
        
        private void FrmResultsForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (e.CloseReason != System.Windows.Forms.CloseReason.MdiFormClosing)
			{
				//Cancel the Closure, and instead hide this form
				e.Cancel = true;
				this.Hide();
			}
			else Application.Exit();
		}

		private void ButtonClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		
        private void ButtonSaveRanking_Click(object sender, System.EventArgs e)
        {
            
        SaveFileDialog sf = new SaveFileDialog();
        sf.Filter = "Excel File (*.xls)|*.xls";
        sf.DefaultExt = ".xls";
        sf.FileName = "Results.xls";
        DialogResult result = sf.ShowDialog();
        Application.DoEvents();
        if (result == DialogResult.OK) 
        {
            using (System.IO.StreamWriter write = new System.IO.StreamWriter(sf.FileName))
                {

                    for (int a = 0; a < this.ListResults.Columns.Count; a++)
                    {
                        write.Write(this.ListResults.Columns[a].Text + "\t");
                    }
                    write.Write("\r\n");

                    for (int row = 0; row < this.ListResults.Items.Count; row++)
                    {

                        for (int b = 0; b < this.ListResults.Items[row].SubItems.Count; b++)
                        {
                            write.Write((this.ListResults.Items[row].SubItems[b].Text) + "\t");

                        }

                        write.Write("\r\n");

                    }

                }

        }
        }
        
        
        private void Panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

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
            this.gbData = new System.Windows.Forms.GroupBox();
            this.ListResults = new System.Windows.Forms.ListView();
            this.ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.gbProcessOfResoltion = new System.Windows.Forms.GroupBox();
            this.TextProcessOfResolution = new System.Windows.Forms.TextBox();
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.PanelBottomBg = new System.Windows.Forms.Panel();
            this.PanelMiddleBg.SuspendLayout();
            this.gbData.SuspendLayout();
            this.gbProcessOfResoltion.SuspendLayout();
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
            this.ButtonClose.Location = new System.Drawing.Point(473, 5);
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
            this.PanelMiddleBg.Controls.Add(this.gbData);
            this.PanelMiddleBg.Controls.Add(this.gbProcessOfResoltion);
            this.PanelMiddleBg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMiddleBg.Location = new System.Drawing.Point(0, 0);
            this.PanelMiddleBg.Name = "PanelMiddleBg";
            this.PanelMiddleBg.Padding = new System.Windows.Forms.Padding(2);
            this.PanelMiddleBg.Size = new System.Drawing.Size(565, 377);
            this.PanelMiddleBg.TabIndex = 13;
            // 
            // gbData
            // 
            this.gbData.Controls.Add(this.ListResults);
            this.gbData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbData.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.gbData.ForeColor = System.Drawing.Color.SlateGray;
            this.gbData.Location = new System.Drawing.Point(2, 67);
            this.gbData.Name = "gbData";
            this.gbData.Padding = new System.Windows.Forms.Padding(9, 5, 9, 9);
            this.gbData.Size = new System.Drawing.Size(561, 308);
            this.gbData.TabIndex = 3;
            this.gbData.TabStop = false;
            this.gbData.Text = "Data";
            // 
            // ListResults
            // 
            this.ListResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeader1});
            this.ListResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListResults.Font = new System.Drawing.Font("Arial", 9F);
            this.ListResults.FullRowSelect = true;
            this.ListResults.GridLines = true;
            this.ListResults.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ListResults.Location = new System.Drawing.Point(9, 23);
            this.ListResults.Name = "ListResults";
            this.ListResults.Size = new System.Drawing.Size(543, 276);
            this.ListResults.TabIndex = 4;
            this.ListResults.UseCompatibleStateImageBehavior = false;
            this.ListResults.View = System.Windows.Forms.View.Details;
            // 
            // ColumnHeader1
            // 
            this.ColumnHeader1.Text = "Solution";
            this.ColumnHeader1.Width = 110;
            // 
            // gbProcessOfResoltion
            // 
            this.gbProcessOfResoltion.Controls.Add(this.TextProcessOfResolution);
            this.gbProcessOfResoltion.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbProcessOfResoltion.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.gbProcessOfResoltion.ForeColor = System.Drawing.Color.SlateGray;
            this.gbProcessOfResoltion.Location = new System.Drawing.Point(2, 2);
            this.gbProcessOfResoltion.Name = "gbProcessOfResoltion";
            this.gbProcessOfResoltion.Padding = new System.Windows.Forms.Padding(9, 5, 9, 9);
            this.gbProcessOfResoltion.Size = new System.Drawing.Size(561, 65);
            this.gbProcessOfResoltion.TabIndex = 4;
            this.gbProcessOfResoltion.TabStop = false;
            this.gbProcessOfResoltion.Text = "Solving Procedure";
            // 
            // TextProcessOfResolution
            // 
            this.TextProcessOfResolution.BackColor = System.Drawing.Color.White;
            this.TextProcessOfResolution.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextProcessOfResolution.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextProcessOfResolution.ForeColor = System.Drawing.Color.Black;
            this.TextProcessOfResolution.Location = new System.Drawing.Point(9, 23);
            this.TextProcessOfResolution.Multiline = true;
            this.TextProcessOfResolution.Name = "TextProcessOfResolution";
            this.TextProcessOfResolution.ReadOnly = true;
            this.TextProcessOfResolution.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextProcessOfResolution.Size = new System.Drawing.Size(543, 33);
            this.TextProcessOfResolution.TabIndex = 0;
            // 
            // SaveFileDialog
            // 
            this.SaveFileDialog.FileName = "Action Graph";
            this.SaveFileDialog.Filter = "JPG Format (*.jpg)|*.jpg";
            // 
            // PanelBottomBg
            // 
            this.PanelBottomBg.BackColor = System.Drawing.Color.White;
            this.PanelBottomBg.Controls.Add(this.ButtonClose);
            this.PanelBottomBg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBottomBg.Location = new System.Drawing.Point(0, 377);
            this.PanelBottomBg.Name = "PanelBottomBg";
            this.PanelBottomBg.Padding = new System.Windows.Forms.Padding(5);
            this.PanelBottomBg.Size = new System.Drawing.Size(565, 40);
            this.PanelBottomBg.TabIndex = 14;
            // 
            // FrmResultsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.CancelButton = this.ButtonClose;
            this.ClientSize = new System.Drawing.Size(565, 417);
            this.Controls.Add(this.PanelMiddleBg);
            this.Controls.Add(this.PanelBottomBg);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmResultsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Results Form";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmResultsForm_FormClosing);
            this.PanelMiddleBg.ResumeLayout(false);
            this.gbData.ResumeLayout(false);
            this.gbProcessOfResoltion.ResumeLayout(false);
            this.gbProcessOfResoltion.PerformLayout();
            this.PanelBottomBg.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
