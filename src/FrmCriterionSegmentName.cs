/*
 * Keeps the braces and semicolon out of a segment name at two points: as keys are typed, and on
 * every text change. Each text change also ties Accept's enabled state to a non-empty name, and
 * the caller reads the name from the public TextBox.
 */
using System;
using System.Windows.Forms;

namespace StochasticUta
{
    /// <summary>
    /// Dialog renaming a segment of a discrete criterion (FrmSegmentsOfTheCriterion). The caller
    /// fills TextCriterionSegmentName and reads it back on OK. Segment names are stored inside
    /// "{name}" and "{name}p;" strings, so '{', '}' and ';' are kept out of the name; Accept stays
    /// disabled while the name is empty. Accept returns OK and Close returns Cancel, also via
    /// Enter and Escape.
    /// </summary>
    public class FrmCriterionSegmentName : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel PanelMiddleBg;
        private System.Windows.Forms.Label Label1;
        public System.Windows.Forms.TextBox TextCriterionSegmentName;
        private System.Windows.Forms.Panel PanelBottomBg;
        private System.Windows.Forms.Button ButtonClose;
        private System.Windows.Forms.Panel Panel1;
        private System.Windows.Forms.Button ButtonNext;

        public FrmCriterionSegmentName()
        {
            InitializeComponent();
        }

        private void TextCriterionSegmentName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '{' (123), '}' (125) and ';' (59) are marked handled and dropped; any other key gets
            // through.
            int mych = Convert.ToInt32(e.KeyChar);
            if (mych == 123 || mych == 125 || mych == 59) e.Handled = true;
        }

        private void TextCriterionSegmentName_TextChanged(object sender, EventArgs e)
        {
            // Pasted or pre-filled text skips the key filter, so the same characters are removed
            // here too.
            string name = TextCriterionSegmentName.Text.Replace("{", "").Replace("}", "").Replace(";", "");
            if (name != TextCriterionSegmentName.Text)
            {
                // Setting Text raises TextChanged again. The second pass finds nothing to strip
                // and reaches the enable line, so returning here skips nothing.
                TextCriterionSegmentName.Text = name;
                // Replacing Text would move the caret back to the start; this puts it after the
                // last character.
                TextCriterionSegmentName.SelectionStart = name.Length;
                return;
            }
            // Any non-empty name enables Accept, including one of spaces only. Text the caller
            // fills in before showing also passes through here, so a pre-filled name starts with
            // Accept enabled.
            ButtonNext.Enabled = TextCriterionSegmentName.Text != "";
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            // ButtonClose's DialogResult is Cancel, so the caller sees Cancel.
            this.Close();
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
        /// <summary>
        /// ButtonNext starts disabled and carries DialogResult OK, so Accept closes the dialog
        /// without a click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.PanelMiddleBg = new System.Windows.Forms.Panel();
            this.TextCriterionSegmentName = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.PanelBottomBg = new System.Windows.Forms.Panel();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.ButtonNext = new System.Windows.Forms.Button();
            this.PanelMiddleBg.SuspendLayout();
            this.PanelBottomBg.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelMiddleBg
            // 
            this.PanelMiddleBg.BackColor = System.Drawing.Color.White;
            this.PanelMiddleBg.Controls.Add(this.TextCriterionSegmentName);
            this.PanelMiddleBg.Controls.Add(this.Label1);
            this.PanelMiddleBg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMiddleBg.Location = new System.Drawing.Point(0, 0);
            this.PanelMiddleBg.Name = "PanelMiddleBg";
            this.PanelMiddleBg.Padding = new System.Windows.Forms.Padding(2);
            this.PanelMiddleBg.Size = new System.Drawing.Size(331, 56);
            this.PanelMiddleBg.TabIndex = 9;
            // 
            // TextCriterionSegmentName
            // 
            this.TextCriterionSegmentName.Dock = System.Windows.Forms.DockStyle.Top;
            this.TextCriterionSegmentName.Font = new System.Drawing.Font("Arial", 9F);
            this.TextCriterionSegmentName.ForeColor = System.Drawing.Color.Black;
            this.TextCriterionSegmentName.Location = new System.Drawing.Point(2, 26);
            this.TextCriterionSegmentName.Name = "TextCriterionSegmentName";
            this.TextCriterionSegmentName.Size = new System.Drawing.Size(327, 25);
            this.TextCriterionSegmentName.TabIndex = 1;
            this.TextCriterionSegmentName.TextChanged += new System.EventHandler(this.TextCriterionSegmentName_TextChanged);
            this.TextCriterionSegmentName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextCriterionSegmentName_KeyPress);
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.Color.White;
            this.Label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.Label1.Font = new System.Drawing.Font("Arial", 9F);
            this.Label1.ForeColor = System.Drawing.Color.Black;
            this.Label1.Location = new System.Drawing.Point(2, 2);
            this.Label1.Name = "Label1";
            this.Label1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.Label1.Size = new System.Drawing.Size(327, 24);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Segment Name:";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PanelBottomBg
            // 
            this.PanelBottomBg.BackColor = System.Drawing.Color.White;
            this.PanelBottomBg.Controls.Add(this.ButtonClose);
            this.PanelBottomBg.Controls.Add(this.Panel1);
            this.PanelBottomBg.Controls.Add(this.ButtonNext);
            this.PanelBottomBg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBottomBg.Location = new System.Drawing.Point(0, 56);
            this.PanelBottomBg.Name = "PanelBottomBg";
            this.PanelBottomBg.Padding = new System.Windows.Forms.Padding(5);
            this.PanelBottomBg.Size = new System.Drawing.Size(331, 40);
            this.PanelBottomBg.TabIndex = 10;
            // 
            // ButtonClose
            // 
            this.ButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.ButtonClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.ButtonClose.ForeColor = System.Drawing.Color.Black;
            this.ButtonClose.Location = new System.Drawing.Point(116, 5);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(87, 30);
            this.ButtonClose.TabIndex = 3;
            this.ButtonClose.Text = "Close";
            this.ButtonClose.UseVisualStyleBackColor = false;
            this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // Panel1
            // 
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.Panel1.Location = new System.Drawing.Point(203, 5);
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
            this.ButtonNext.Enabled = false;
            this.ButtonNext.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.ButtonNext.ForeColor = System.Drawing.Color.Black;
            this.ButtonNext.Location = new System.Drawing.Point(209, 5);
            this.ButtonNext.Name = "ButtonNext";
            this.ButtonNext.Size = new System.Drawing.Size(117, 30);
            this.ButtonNext.TabIndex = 2;
            this.ButtonNext.Text = "Accept";
            this.ButtonNext.UseVisualStyleBackColor = false;
            // 
            // FrmCriterionSegmentName
            // 
            this.AcceptButton = this.ButtonNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.CancelButton = this.ButtonClose;
            this.ClientSize = new System.Drawing.Size(331, 96);
            this.Controls.Add(this.PanelMiddleBg);
            this.Controls.Add(this.PanelBottomBg);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCriterionSegmentName";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Segment Name";
            this.PanelMiddleBg.ResumeLayout(false);
            this.PanelMiddleBg.PerformLayout();
            this.PanelBottomBg.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
