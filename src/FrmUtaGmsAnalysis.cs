/*
 * Shows a fixed-size dialog holding one results list and a Close button, and can write that list
 * out as tab-separated text. Closing the form only hides it unless the MDI parent is shutting
 * down, in which case the application exits.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace StochasticUta
{
  public class FrmUtaGmsAnalysis : System.Windows.Forms.Form
  {
    public System.Windows.Forms.Panel PanelMiddleBg;
    private System.Windows.Forms.GroupBox gbData;
    public System.Windows.Forms.ListView ListExtremeRankingResults;
    public System.Windows.Forms.ColumnHeader ColumnHeader1;
    public System.Windows.Forms.SaveFileDialog SaveFileDialog;
    public System.Windows.Forms.Button ButtonClose;
    public System.Windows.Forms.Panel PanelBottomBg;

    private System.ComponentModel.IContainer components = null;

    public FrmUtaGmsAnalysis()
    {

      InitializeComponent();
    }

    private void ButtonClose_Click(object sender, System.EventArgs e)
    {
      Close();
    }

    private void FrmExtremeRankingAnalysis_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      // Cancelling and hiding keeps the same instance and its list contents alive so it can be
      // shown again.
      if (e.CloseReason != CloseReason.MdiFormClosing)
      {
        e.Cancel = true;
        Hide();
      }
      else
        Application.Exit();
    }
    private void ButtonSaveRanking_Click(object sender, System.EventArgs e)
    {

      SaveFileDialog saveDialog = new SaveFileDialog();
      saveDialog.Filter = "Excel File (*.xls)|*.xls";
      saveDialog.DefaultExt = ".xls";
      saveDialog.FileName = "UTA GMS Results.xls";
      DialogResult result = saveDialog.ShowDialog();
      Application.DoEvents();
      if (result == DialogResult.OK)
      {
        // Header texts come first, then one line per item. Every cell is followed by a tab and
        // every row ends with CRLF, so the .xls file is plain text. A "Solution" column and one
        // item "A" give "Solution\t\r\nA\t\r\n".
        StreamWriter stream = new StreamWriter(saveDialog.FileName);
        try
        {
          for (int i = 0; i < this.ListExtremeRankingResults.Columns.Count; i++)
            stream.Write(this.ListExtremeRankingResults.Columns[i].Text + "\t");
          stream.Write("\r\n");
          for (int i = 0; i < this.ListExtremeRankingResults.Items.Count; i++)
          {
            for (int j = 0; j < this.ListExtremeRankingResults.Items[i].SubItems.Count; j++)
              stream.Write(this.ListExtremeRankingResults.Items[i].SubItems[j].Text + "\t");
            stream.Write("\r\n");
          }
        }
        finally
        {
          if (stream != null)
            stream.Dispose();
        }
      }
    }


    #region Windows Form Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The components container stays null unless designer components needing disposal are added.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// ButtonClose is also the form's CancelButton, so Escape clicks it, which calls Close and then
    /// hides the form through FormClosing.
    /// </summary>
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
      this.PanelMiddleBg.TabIndex = 11;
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
      this.PanelBottomBg.TabIndex = 12;
      // 
      // FrmUtaGmsAnalysis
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
      this.Name = "FrmUtaGmsAnalysis";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "UTA GMS Analysis";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmExtremeRankingAnalysis_FormClosing);
      this.PanelMiddleBg.ResumeLayout(false);
      this.gbData.ResumeLayout(false);
      this.PanelBottomBg.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

  }
}
