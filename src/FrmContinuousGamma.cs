/*
 * Dialog where the user picks integer alpha and beta values with two track bars beside a gamma
 * distribution picture. Each value is mirrored in a label as "( n )". The Load handler fills both
 * labels from the bars' starting positions, and each Scroll handler refreshes its own label.
 * Accept and Close end the dialog with OK and Cancel.
 */
using System;
using System.Windows.Forms;

namespace StochasticUta
{
	public class FrmContinuousGamma : Form
    {
		public Panel Panel1;
		public Panel PanelBottomBg;
		public Button ButtonClose;
		public Button ButtonAccept;
		public Panel PanelMiddleBg;
		private Label LabelAlpha;
		private Label LabelBeta;
		public TrackBar TrackAlpha;
		public TrackBar TrackBeta;
		private Label TextBeta;
		private Label TextAlpha;
		private PictureBox PicDistribution;
		private System.ComponentModel.IContainer components = null;

		public FrmContinuousGamma()
		{
			InitializeComponent();
		}
		private void ButtonClose_Click(object sender, EventArgs e)
		{
			Close(); 
		}
		private void TrackBeta_Scroll(object sender, EventArgs e)
		{
            // Value is an integer, so rounding to zero places leaves it unchanged: position 4
            // shows "( 4 )".
            LabelBeta.Text = string.Format("( {0} )", Math.Round(Convert.ToDouble(TrackBeta.Value), 0));
		}

		private void TrackAlpha_Scroll(object sender, EventArgs e)
        {
            LabelAlpha.Text = string.Format("( {0} )", Math.Round(Convert.ToDouble(TrackAlpha.Value), 0));
        }
		private void FrmContinuousGamma_Load(object sender, EventArgs e)
        {
            // The designer sets both labels to "( 0 )", so this brings them in line with the bars'
            // positions when the form first shows.
            LabelAlpha.Text = string.Format("( {0} )", Math.Round(Convert.ToDouble(TrackAlpha.Value), 0));
            LabelBeta.Text = string.Format("( {0} )", Math.Round(Convert.ToDouble(TrackBeta.Value), 0));
        }
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
        private void InitializeComponent()
        {
            Panel1 = new System.Windows.Forms.Panel();
            PanelBottomBg = new System.Windows.Forms.Panel();
            ButtonClose = new System.Windows.Forms.Button();
            ButtonAccept = new System.Windows.Forms.Button();
            PanelMiddleBg = new System.Windows.Forms.Panel();
            LabelAlpha = new System.Windows.Forms.Label();
            LabelBeta = new System.Windows.Forms.Label();
            TrackAlpha = new System.Windows.Forms.TrackBar();
            TrackBeta = new System.Windows.Forms.TrackBar();
            TextBeta = new System.Windows.Forms.Label();
            TextAlpha = new System.Windows.Forms.Label();
            PicDistribution = new System.Windows.Forms.PictureBox();
            PanelBottomBg.SuspendLayout();
            PanelMiddleBg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(TrackAlpha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TrackBeta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(PicDistribution)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel1
            // 
            Panel1.Dock = System.Windows.Forms.DockStyle.Right;
            Panel1.Location = new System.Drawing.Point(331, 5);
            Panel1.Name = "Panel1";
            Panel1.Size = new System.Drawing.Size(6, 30);
            Panel1.TabIndex = 11;
            // 
            // PanelBottomBg
            // 
            PanelBottomBg.BackColor = System.Drawing.Color.White;
            PanelBottomBg.Controls.Add(ButtonClose);
            PanelBottomBg.Controls.Add(Panel1);
            PanelBottomBg.Controls.Add(ButtonAccept);
            PanelBottomBg.Dock = System.Windows.Forms.DockStyle.Bottom;
            PanelBottomBg.Location = new System.Drawing.Point(0, 229);
            PanelBottomBg.Name = "PanelBottomBg";
            PanelBottomBg.Padding = new System.Windows.Forms.Padding(5);
            PanelBottomBg.Size = new System.Drawing.Size(482, 40);
            PanelBottomBg.TabIndex = 14;
            // 
            // ButtonClose
            // 
            ButtonClose.BackColor = System.Drawing.Color.Transparent;
            ButtonClose.Cursor = System.Windows.Forms.Cursors.Hand;
            ButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            ButtonClose.Dock = System.Windows.Forms.DockStyle.Right;
            ButtonClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            ButtonClose.ForeColor = System.Drawing.Color.Black;
            ButtonClose.Location = new System.Drawing.Point(244, 5);
            ButtonClose.Name = "ButtonClose";
            ButtonClose.Size = new System.Drawing.Size(87, 30);
            ButtonClose.TabIndex = 10;
            ButtonClose.Text = "Close";
            ButtonClose.UseVisualStyleBackColor = false;
            ButtonClose.Click += ButtonClose_Click;
            // 
            // ButtonAccept
            // 
            ButtonAccept.BackColor = System.Drawing.Color.Transparent;
            ButtonAccept.Cursor = System.Windows.Forms.Cursors.Hand;
            ButtonAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            ButtonAccept.Dock = System.Windows.Forms.DockStyle.Right;
            ButtonAccept.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            ButtonAccept.ForeColor = System.Drawing.Color.Black;
            ButtonAccept.Location = new System.Drawing.Point(337, 5);
            ButtonAccept.Name = "ButtonAccept";
            ButtonAccept.Size = new System.Drawing.Size(117, 30);
            ButtonAccept.TabIndex = 12;
            ButtonAccept.Text = "Accept";
            ButtonAccept.UseVisualStyleBackColor = false;
            // 
            // PanelMiddleBg
            // 
            PanelMiddleBg.BackColor = System.Drawing.Color.White;
            PanelMiddleBg.Controls.Add(LabelAlpha);
            PanelMiddleBg.Controls.Add(LabelBeta);
            PanelMiddleBg.Controls.Add(TrackAlpha);
            PanelMiddleBg.Controls.Add(TrackBeta);
            PanelMiddleBg.Controls.Add(TextBeta);
            PanelMiddleBg.Controls.Add(TextAlpha);
            PanelMiddleBg.Controls.Add(PicDistribution);
            PanelMiddleBg.Dock = System.Windows.Forms.DockStyle.Fill;
            PanelMiddleBg.Location = new System.Drawing.Point(0, 0);
            PanelMiddleBg.Name = "PanelMiddleBg";
            PanelMiddleBg.Padding = new System.Windows.Forms.Padding(2);
            PanelMiddleBg.Size = new System.Drawing.Size(482, 269);
            PanelMiddleBg.TabIndex = 13;
            // 
            // LabelAlpha
            // 
            LabelAlpha.Location = new System.Drawing.Point(147, 42);
            LabelAlpha.Name = "LabelAlpha";
            LabelAlpha.Size = new System.Drawing.Size(104, 30);
            LabelAlpha.TabIndex = 10;
            LabelAlpha.Text = "( 0 )";
            LabelAlpha.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelBeta
            // 
            LabelBeta.Location = new System.Drawing.Point(147, 118);
            LabelBeta.Name = "LabelBeta";
            LabelBeta.Size = new System.Drawing.Size(104, 30);
            LabelBeta.TabIndex = 9;
            LabelBeta.Text = "( 0 )";
            LabelBeta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TrackAlpha
            // 
            TrackAlpha.AutoSize = false;
            TrackAlpha.Cursor = System.Windows.Forms.Cursors.Hand;
            TrackAlpha.Location = new System.Drawing.Point(149, 71);
            TrackAlpha.Name = "TrackAlpha";
            TrackAlpha.Size = new System.Drawing.Size(110, 40);
            TrackAlpha.TabIndex = 8;
            TrackAlpha.Scroll += TrackAlpha_Scroll;
            // 
            // TrackBeta
            // 
            TrackBeta.AutoSize = false;
            TrackBeta.Cursor = System.Windows.Forms.Cursors.Hand;
            TrackBeta.Location = new System.Drawing.Point(149, 146);
            TrackBeta.Name = "TrackBeta";
            TrackBeta.Size = new System.Drawing.Size(110, 40);
            TrackBeta.TabIndex = 7;
            TrackBeta.Scroll += TrackBeta_Scroll;
            // 
            // TextBeta
            // 
            TextBeta.AutoSize = true;
            TextBeta.Location = new System.Drawing.Point(24, 146);
            TextBeta.Name = "TextBeta";
            TextBeta.Size = new System.Drawing.Size(82, 17);
            TextBeta.TabIndex = 6;
            TextBeta.Text = "beta value :";
            // 
            // TextAlpha
            // 
            TextAlpha.AutoSize = true;
            TextAlpha.Location = new System.Drawing.Point(24, 71);
            TextAlpha.Name = "TextAlpha";
            TextAlpha.Size = new System.Drawing.Size(89, 17);
            TextAlpha.TabIndex = 5;
            TextAlpha.Text = "alpha value :";
            // 
            // PicDistribution
            // 
            PicDistribution.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            PicDistribution.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            PicDistribution.Image = Properties.Resources.ContinuousGamma2;
            PicDistribution.InitialImage = null;
            PicDistribution.Location = new System.Drawing.Point(277, 15);
            PicDistribution.Name = "PicDistribution";
            PicDistribution.Size = new System.Drawing.Size(200, 200);
            PicDistribution.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PicDistribution.TabIndex = 0;
            PicDistribution.TabStop = false;
            // 
            // FrmContinuousGamma
            // 
            AcceptButton = ButtonAccept;
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.DarkSeaGreen;
            CancelButton = ButtonClose;
            ClientSize = new System.Drawing.Size(482, 269);
            Controls.Add(PanelBottomBg);
            Controls.Add(PanelMiddleBg);
            Font = new System.Drawing.Font("Arial", 9F);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmContinuousGamma";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Continuous Gamma";
            Load += FrmContinuousGamma_Load;
            PanelBottomBg.ResumeLayout(false);
            PanelMiddleBg.ResumeLayout(false);
            PanelMiddleBg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(TrackAlpha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TrackBeta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(PicDistribution)).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
