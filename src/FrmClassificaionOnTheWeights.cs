/*
 * Dialog form with a tab control filling a white panel above a bottom bar holding a Close button.
 * The Close button, Escape and the window frame all end in the FormClosing handler, which only
 * hides the form; only an MDI-parent shutdown exits the application.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace StochasticUta
{
    public class FrmClassificaionOnTheWeights : Form
    {
        public TabControl TabControlClassificationOnTheWeights;
        public Panel PanelMiddleBg;
        public SaveFileDialog SaveFileDialog;
        public Panel PanelBottomBg;
        public Button ButtonClose;

        private System.ComponentModel.IContainer components = null;

        public FrmClassificaionOnTheWeights()
        {
            InitializeComponent();
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            // Raises FormClosing, so the form is hidden rather than disposed.
            Close();
        }

        private void FrmClassificationOnWeights_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling keeps this instance alive so it can be shown again; an MDI shutdown exits
            // the application instead.
            if (e.CloseReason != CloseReason.MdiFormClosing)
            {
                e.Cancel = true;
                Hide();
            }
            else
                Application.Exit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.TabControlClassificationOnTheWeights = new System.Windows.Forms.TabControl();
            this.PanelMiddleBg = new System.Windows.Forms.Panel();
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.PanelBottomBg = new System.Windows.Forms.Panel();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.PanelMiddleBg.SuspendLayout();
            this.PanelBottomBg.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabControlClassificationOnTheWeights
            // 
            this.TabControlClassificationOnTheWeights.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControlClassificationOnTheWeights.Font = new System.Drawing.Font("Arial", 9F);
            this.TabControlClassificationOnTheWeights.Location = new System.Drawing.Point(2, 2);
            this.TabControlClassificationOnTheWeights.Margin = new System.Windows.Forms.Padding(9, 5, 9, 9);
            this.TabControlClassificationOnTheWeights.Name = "TabControlClassificationOnTheWeights";
            this.TabControlClassificationOnTheWeights.Padding = new System.Drawing.Point(8, 4);
            this.TabControlClassificationOnTheWeights.SelectedIndex = 0;
            this.TabControlClassificationOnTheWeights.Size = new System.Drawing.Size(561, 373);
            this.TabControlClassificationOnTheWeights.TabIndex = 1;
            // 
            // PanelMiddleBg
            // 
            this.PanelMiddleBg.BackColor = System.Drawing.Color.White;
            this.PanelMiddleBg.Controls.Add(this.TabControlClassificationOnTheWeights);
            this.PanelMiddleBg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMiddleBg.Location = new System.Drawing.Point(0, 0);
            this.PanelMiddleBg.Name = "PanelMiddleBg";
            this.PanelMiddleBg.Padding = new System.Windows.Forms.Padding(2);
            this.PanelMiddleBg.Size = new System.Drawing.Size(565, 377);
            this.PanelMiddleBg.TabIndex = 11;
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
            this.PanelBottomBg.TabIndex = 12;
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
            // FrmClassificaionOnTheWeights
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
            this.Name = "FrmClassificaionOnTheWeights";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Classification on the Weights";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClassificationOnWeights_FormClosing);
            this.PanelMiddleBg.ResumeLayout(false);
            this.PanelBottomBg.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
