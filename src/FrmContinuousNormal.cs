/*
 * Same layout as the gamma dialog, but for a normal distribution. The sigma^2 bar drives
 * LabelAlpha and the mi bar drives LabelBeta, each shown as "( n )". Load sets both labels from
 * the starting bar positions, and each Scroll handler refreshes one. Accept and Close end the
 * dialog with OK and Cancel. DistributionText, CriterionId (starting at -1) and MainForm (starting
 * null) are public fields.
 */
using System;
using System.Windows.Forms;

namespace StochasticUta
{
	public class FrmContinuousNormal : Form
    {
		public Panel Panel1;
		public Panel PanelBottomBg;
		public Button ButtonClose;
		public Button ButtonAccept;
		public Panel PanelMiddleBg;
		private Label LabelAlpha;
		private Label LabelBeta;
		public TrackBar TrackSigma;
		public TrackBar TrackMi;
		private Label label3;
		private Label label2;
		private PictureBox PicDistribution;
		public string DistributionText = "";
		public int CriterionId= -1;
        public FrmMain MainForm = null;
		private System.ComponentModel.IContainer components = null;

		public FrmContinuousNormal()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Runs on Load, so bar positions set after construction but before showing are reflected
		/// in the labels.
		/// </summary>
		private void FrmContinuousNormalDistribution_Load(object sender, EventArgs e)
        {
            LabelAlpha.Text = string.Format("( {0} )", Math.Round(Convert.ToDouble(TrackSigma.Value), 0));
            LabelBeta.Text = string.Format("( {0} )", Math.Round(Convert.ToDouble(TrackMi.Value), 0));
        }
		private void ButtonClose_Click(object sender, EventArgs e)
		{
			Close(); 
		}
		/// <summary>
		/// Despite its name, this is wired to TrackMi's Scroll, so it updates the mi value label.
		/// </summary>
		private void TrackBeta_Scroll(object sender, EventArgs e)
		{
            LabelBeta.Text = string.Format("( {0} )", Math.Round(Convert.ToDouble(TrackMi.Value), 0));
		}
		/// <summary>
		/// Wired to TrackSigma, so it refreshes LabelAlpha, which sits above the sigma^2 bar.
		/// </summary>
		private void TrackAlpha_Scroll(object sender, EventArgs e)
		{
            LabelAlpha.Text = string.Format("( {0} )", Math.Round(Convert.ToDouble(TrackSigma.Value), 0));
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
            TrackSigma = new System.Windows.Forms.TrackBar();
            TrackMi = new System.Windows.Forms.TrackBar();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            PicDistribution = new System.Windows.Forms.PictureBox();
            PanelBottomBg.SuspendLayout();
            PanelMiddleBg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(TrackSigma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TrackMi)).BeginInit();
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
            PanelBottomBg.TabIndex = 12;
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
            PanelMiddleBg.Controls.Add(TrackSigma);
            PanelMiddleBg.Controls.Add(TrackMi);
            PanelMiddleBg.Controls.Add(label3);
            PanelMiddleBg.Controls.Add(label2);
            PanelMiddleBg.Controls.Add(PicDistribution);
            PanelMiddleBg.Dock = System.Windows.Forms.DockStyle.Fill;
            PanelMiddleBg.Location = new System.Drawing.Point(0, 0);
            PanelMiddleBg.Name = "PanelMiddleBg";
            PanelMiddleBg.Padding = new System.Windows.Forms.Padding(2);
            PanelMiddleBg.Size = new System.Drawing.Size(482, 269);
            PanelMiddleBg.TabIndex = 11;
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
            // TrackSigma
            // 
            TrackSigma.AutoSize = false;
            TrackSigma.Cursor = System.Windows.Forms.Cursors.Hand;
            TrackSigma.Location = new System.Drawing.Point(149, 71);
            TrackSigma.Name = "TrackSigma";
            TrackSigma.Size = new System.Drawing.Size(110, 40);
            TrackSigma.TabIndex = 8;
            TrackSigma.Scroll += TrackAlpha_Scroll;
            // 
            // TrackMi
            // 
            TrackMi.AutoSize = false;
            TrackMi.Cursor = System.Windows.Forms.Cursors.Hand;
            TrackMi.Location = new System.Drawing.Point(149, 146);
            TrackMi.Name = "TrackMi";
            TrackMi.Size = new System.Drawing.Size(110, 40);
            TrackMi.TabIndex = 7;
            TrackMi.Scroll += TrackBeta_Scroll;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(24, 146);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(70, 17);
            label3.TabIndex = 6;
            label3.Text = "mi value :";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(24, 71);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(107, 17);
            label2.TabIndex = 5;
            label2.Text = "sigma^2 value :";
            // 
            // PicDistribution
            // 
            PicDistribution.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            PicDistribution.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            PicDistribution.Image = Properties.Resources.ContinuousNormal;
            PicDistribution.InitialImage = null;
            PicDistribution.Location = new System.Drawing.Point(277, 15);
            PicDistribution.Name = "PicDistribution";
            PicDistribution.Size = new System.Drawing.Size(200, 200);
            PicDistribution.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PicDistribution.TabIndex = 0;
            PicDistribution.TabStop = false;
            // 
            // FrmContinuousNormal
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
            Name = "FrmContinuousNormal";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Continuous Normal";
            Load += FrmContinuousNormalDistribution_Load;
            PanelBottomBg.ResumeLayout(false);
            PanelMiddleBg.ResumeLayout(false);
            PanelMiddleBg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(TrackSigma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TrackMi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(PicDistribution)).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
