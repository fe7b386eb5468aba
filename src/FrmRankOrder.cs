/*
 * Shows a small fixed dialog that takes a numeric rank for one action, or marks the action as
 * unranked. Accept and Close set DialogResult to OK and Cancel, and Enter and Escape map to them.
 * The caller reads the public TextRankOrder and CheckUnranked afterwards.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace StochasticUta
{
    public class FrmRankOrder : Form
    {
        private System.ComponentModel.IContainer components = null;

        public Button ButtonClose;
        public Panel Panel1;
        public Button ButtonNext;
        public Panel PanelBottomBg;
        public Panel Panel2;
        public Label LabelActName;
        public Label LabelStatus;
        public Panel PanelMiddleBg;
        public TextBox TextRankOrder;
        public CheckBox CheckUnranked;

        public FrmRankOrder()
        {
            InitializeComponent();
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void TextRankOrder_KeyPress(object sender, KeyPressEventArgs e)
        {
            int mych = Convert.ToInt32(e.KeyChar);
            // Codes 48 to 57 are the digits '0' to '9', and 8 is Backspace. Any other typed
            // character, except code 127, is marked handled and so never reaches the box.
            if ((mych < 48 || mych > 57) && mych != 127 && mych != 8) e.Handled = true;
        }

        private void CheckUnranked_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckUnranked.Checked)
            {
                TextRankOrder.Enabled = false;
                TextRankOrder.Text = "-";
            }
            else
            {
                TextRankOrder.Enabled = true;
                // Unticking always resets the box to "000", so a value entered before ticking is
                // not restored.
                TextRankOrder.Text = "000";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ButtonClose = new Button();
            Panel1 = new Panel();
            ButtonNext = new Button();
            PanelBottomBg = new Panel();
            Panel2 = new Panel();
            LabelActName = new Label();
            LabelStatus = new Label();
            PanelMiddleBg = new Panel();
            CheckUnranked = new CheckBox();
            TextRankOrder = new TextBox();
            PanelBottomBg.SuspendLayout();
            Panel2.SuspendLayout();
            PanelMiddleBg.SuspendLayout();
            SuspendLayout();

            ButtonClose.BackColor = Color.Transparent;
            ButtonClose.Cursor = Cursors.Hand;
            ButtonClose.DialogResult = DialogResult.Cancel;
            ButtonClose.Dock = DockStyle.Right;
            ButtonClose.Font = new Font("Arial", 9, FontStyle.Bold, GraphicsUnit.Point, (byte)161);
            ButtonClose.ForeColor = Color.Black;
            ButtonClose.Location = new Point(95, 4);
            ButtonClose.Name = "ButtonClose";
            ButtonClose.Size = new Size(87, 30);
            ButtonClose.TabIndex = 10;
            ButtonClose.Text = "Close";
            ButtonClose.UseVisualStyleBackColor = false;
            ButtonClose.Click += ButtonClose_Click;

            Panel1.Dock = DockStyle.Right;
            Panel1.Location = new Point(182, 4);
            Panel1.Name = "Panel1";
            Panel1.Size = new Size(5, 30);
            Panel1.TabIndex = 11;

            ButtonNext.BackColor = Color.Transparent;
            ButtonNext.Cursor = Cursors.Hand;
            ButtonNext.DialogResult = DialogResult.OK;
            ButtonNext.Dock = DockStyle.Right;
            ButtonNext.Font = new Font("Arial", 9, FontStyle.Bold, GraphicsUnit.Point, (byte)161);
            ButtonNext.ForeColor = Color.Black;
            ButtonNext.Location = new Point(187, 4);
            ButtonNext.Name = "ButtonNext";
            ButtonNext.Size = new Size(117, 30);
            ButtonNext.TabIndex = 12;
            ButtonNext.Text = "Accept";
            ButtonNext.UseVisualStyleBackColor = false;

            PanelBottomBg.BackColor = Color.White;
            PanelBottomBg.Controls.Add(ButtonClose);
            PanelBottomBg.Controls.Add(Panel1);
            PanelBottomBg.Controls.Add(ButtonNext);
            PanelBottomBg.Dock = DockStyle.Bottom;
            PanelBottomBg.Location = new Point(0, 75);
            PanelBottomBg.Name = "PanelBottomBg";
            PanelBottomBg.Padding = new Padding(4);
            PanelBottomBg.Size = new Size(331, 38);
            PanelBottomBg.TabIndex = 10;

            Panel2.Controls.Add(LabelActName);
            Panel2.Controls.Add(LabelStatus);
            Panel2.Dock = DockStyle.Top;
            Panel2.Location = new Point(2, 2);
            Panel2.Name = "Panel2";
            Panel2.Size = new Size(327, 24);
            Panel2.TabIndex = 3;

            LabelActName.BackColor = Color.White;
            LabelActName.Dock = DockStyle.Fill;
            LabelActName.Font = new Font("Arial", 9, FontStyle.Bold, GraphicsUnit.Point, (byte)161);
            LabelActName.ForeColor = Color.Black;
            LabelActName.Location = new Point(60, 0);
            LabelActName.Name = "LabelActName";
            LabelActName.Padding = new Padding(0, 0, 0, 2);
            LabelActName.Size = new Size(267, 24);
            LabelActName.TabIndex = 1;
            LabelActName.Text = "Action Name";
            LabelActName.TextAlign = ContentAlignment.MiddleLeft;

            LabelStatus.BackColor = Color.White;
            LabelStatus.Dock = DockStyle.Left;
            LabelStatus.Font = new Font("Arial", 9F);
            LabelStatus.ForeColor = Color.Black;
            LabelStatus.Location = new Point(0, 0);
            LabelStatus.Name = "LabelStatus";
            LabelStatus.Padding = new Padding(0, 0, 0, 2);
            LabelStatus.Size = new Size(60, 24);
            LabelStatus.TabIndex = 2;
            LabelStatus.Text = "Action:";
            LabelStatus.TextAlign = ContentAlignment.MiddleLeft;

            PanelMiddleBg.BackColor = Color.White;
            PanelMiddleBg.Controls.Add(CheckUnranked);
            PanelMiddleBg.Controls.Add(TextRankOrder);
            PanelMiddleBg.Controls.Add(Panel2);
            PanelMiddleBg.Dock = DockStyle.Fill;
            PanelMiddleBg.Location = new Point(0, 0);
            PanelMiddleBg.Name = "PanelMiddleBg";
            PanelMiddleBg.Padding = new Padding(2);
            PanelMiddleBg.Size = new Size(331, 113);
            PanelMiddleBg.TabIndex = 9;

            CheckUnranked.AutoSize = true;
            CheckUnranked.Dock = DockStyle.Top;
            CheckUnranked.Font = new Font("Arial", 9F);
            CheckUnranked.ForeColor = Color.Black;
            CheckUnranked.Location = new Point(2, 51);
            CheckUnranked.Name = "CheckUnranked";
            CheckUnranked.Size = new Size(327, 21);
            CheckUnranked.TabIndex = 5;
            CheckUnranked.Text = "not a reference action";
            CheckUnranked.UseVisualStyleBackColor = true;
            CheckUnranked.CheckedChanged += CheckUnranked_CheckedChanged;

            TextRankOrder.Dock = DockStyle.Top;
            TextRankOrder.Font = new Font("Arial", 9F);
            TextRankOrder.ForeColor = Color.Black;
            TextRankOrder.Location = new Point(2, 26);
            TextRankOrder.Name = "TextRankOrder";
            TextRankOrder.Size = new Size(327, 25);
            TextRankOrder.TabIndex = 4;
            TextRankOrder.TextAlign = HorizontalAlignment.Right;
            TextRankOrder.KeyPress += TextRankOrder_KeyPress;

            AcceptButton = ButtonNext;
            AutoScaleDimensions = new SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.DarkSeaGreen;
            CancelButton = ButtonClose;
            ClientSize = new Size(331, 113);
            Controls.Add(PanelBottomBg);
            Controls.Add(PanelMiddleBg);
            Font = new Font("Arial", 8F);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmRankOrder";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Rank Order of the Action";

            PanelBottomBg.ResumeLayout(false);
            Panel2.ResumeLayout(false);
            PanelMiddleBg.ResumeLayout(false);
            PanelMiddleBg.PerformLayout();
            ResumeLayout(false);
        }
    }
}
