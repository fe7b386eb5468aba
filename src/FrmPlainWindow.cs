using System;
using System.Windows.Forms;

namespace StochasticUta
{
    /// <summary>
    /// The windows whose content no code exists for (space tomography and criteria compression,
    /// toggled by FrmRobustnessAnalysis, and the multicriteria evaluation table): titled, empty
    /// windows; ClassForms gives each its title.
    /// </summary>
    public class FrmPlainWindow : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        public FrmPlainWindow()
        {
            InitializeComponent();
        }

        private void FrmPlainWindow_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Only the main window closing closes it; otherwise it is hidden and kept for reuse.
            if (e.CloseReason != System.Windows.Forms.CloseReason.MdiFormClosing)
            {
                e.Cancel = true;
                this.Hide();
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
            this.SuspendLayout();
            // 
            // FrmPlainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.ClientSize = new System.Drawing.Size(565, 417);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPlainWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPlainWindow_FormClosing);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
