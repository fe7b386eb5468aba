/*
 * Shows extreme-ranking results in a details ListView inside a fixed dialog, and hides the form
 * instead of closing it. The save handler writes the list's header and rows as tab-separated text
 * to a file with an .xls extension.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;


namespace StochasticUta
{
	public class FrmExtremeRankingAnalysis : Form
	{
		private System.ComponentModel.IContainer components = null;
		public Panel PanelMiddleBg;
		private GroupBox gbData;
		public ListView ListExtremeRankingResults;
		public ColumnHeader ColumnHeader1;
		public SaveFileDialog SaveFileDialog;
		public Button ButtonClose;
		public Panel PanelBottomBg;

		
		public FrmExtremeRankingAnalysis()
		{
			InitializeComponent();
		}

		
		private void ButtonClose_Click(object sender, EventArgs e)
		{
			Close();
		}


		/// <summary>
		/// Every cell is followed by a tab, so a row with cells "A" and "1" is written as
		/// "A\t1\t\r\n". Each row's length follows that item's own subitem count, not the column
		/// count.
		/// </summary>
		private void ButtonSave_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "Excel File (*.xls)|*.xls";
			saveFileDialog.DefaultExt = ".xls";
			saveFileDialog.FileName = "Extreme Ranking Results.xls";

			DialogResult res = saveFileDialog.ShowDialog();
			// Processes pending messages so the form repaints after the dialog closes and before
			// the file is written.
			Application.DoEvents();

			if(res == DialogResult.OK)
			{					
				using(StreamWriter output = new StreamWriter(saveFileDialog.FileName))
				{
					for(int i = 0; i < ListExtremeRankingResults.Columns.Count; i++)  output.Write(ListExtremeRankingResults.Columns[i].Text + "\t");
					output.Write("\r\n");
					for(int rowIndex = 0; rowIndex < ListExtremeRankingResults.Items.Count; rowIndex++)
					{
						for(int colIndex = 0; colIndex < ListExtremeRankingResults.Items[rowIndex].SubItems.Count; colIndex++)  output.Write(ListExtremeRankingResults.Items[rowIndex].SubItems[colIndex].Text + "\t");
						output.Write("\r\n");
					}
				}
			}
		}

		
		private void FrmExtremeRankingAnalysis_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Any close other than the MDI parent closing is cancelled and the form hidden
			// instead, including a click on ButtonClose, so its list survives being reopened. When
			// the MDI parent closes, the application exits.
			if(e.CloseReason != CloseReason.MdiFormClosing)
			{
				e.Cancel = true;
				this.Hide();
			}
			else Application.Exit();
		}		


		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))  components.Dispose();
			base.Dispose(disposing);
		}
		
		
		private void InitializeComponent()
		{
			this.PanelMiddleBg = new System.Windows.Forms.Panel();
			this.gbData = new System.Windows.Forms.GroupBox();
			this.ListExtremeRankingResults = new System.Windows.Forms.ListView();
			this.ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.ButtonClose = new System.Windows.Forms.Button();
			this.PanelBottomBg = new System.Windows.Forms.Panel();
			this.PanelMiddleBg.SuspendLayout();
			this.gbData.SuspendLayout();
			this.PanelBottomBg.SuspendLayout();
			this.SuspendLayout();
			// 
			// PanelMiddleBg
			// 
			this.PanelMiddleBg.BackColor = System.Drawing.Color.White;
			this.PanelMiddleBg.Controls.Add(this.gbData);
			this.PanelMiddleBg.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelMiddleBg.Location = new System.Drawing.Point(0, 0);
			this.PanelMiddleBg.Name = "PanelMiddleBg";
			this.PanelMiddleBg.Padding = new System.Windows.Forms.Padding(2);
			this.PanelMiddleBg.Size = new System.Drawing.Size(565, 377);
			this.PanelMiddleBg.TabIndex = 13;
			// 
			// gbData
			// 
			this.gbData.Controls.Add(this.ListExtremeRankingResults);
			this.gbData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbData.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.gbData.ForeColor = System.Drawing.Color.SlateGray;
			this.gbData.Location = new System.Drawing.Point(2, 2);
			this.gbData.Name = "gbData";
			this.gbData.Padding = new System.Windows.Forms.Padding(9, 5, 9, 9);
			this.gbData.Size = new System.Drawing.Size(561, 373);
			this.gbData.TabIndex = 4;
			this.gbData.TabStop = false;
			this.gbData.Text = "Data Analysis";
			// 
			// ListExtremeRankingResults
			// 
			this.ListExtremeRankingResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeader1});
			this.ListExtremeRankingResults.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ListExtremeRankingResults.Font = new System.Drawing.Font("Arial", 9F);
			this.ListExtremeRankingResults.FullRowSelect = true;
			this.ListExtremeRankingResults.GridLines = true;
			this.ListExtremeRankingResults.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.ListExtremeRankingResults.Location = new System.Drawing.Point(9, 23);
			this.ListExtremeRankingResults.Name = "ListExtremeRankingResults";
			this.ListExtremeRankingResults.Size = new System.Drawing.Size(543, 341);
			this.ListExtremeRankingResults.TabIndex = 4;
			this.ListExtremeRankingResults.UseCompatibleStateImageBehavior = false;
			this.ListExtremeRankingResults.View = System.Windows.Forms.View.Details;
			// 
			// ColumnHeader1
			// 
			this.ColumnHeader1.Text = "Solution";
			this.ColumnHeader1.Width = 110;
			// 
			// SaveFileDialog
			// 
			this.SaveFileDialog.FileName = "Action Graph";
			this.SaveFileDialog.Filter = "JPG Format (*.jpg)|*.jpg";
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
			// FrmExtremeRankingAnalysis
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
			this.Name = "FrmExtremeRankingAnalysis";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Extreme Ranking Analysis";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmExtremeRankingAnalysis_FormClosing);
			this.PanelMiddleBg.ResumeLayout(false);
			this.gbData.ResumeLayout(false);
			this.PanelBottomBg.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
	}
}
