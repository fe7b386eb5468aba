/*
 * Dialog for choosing two integer slider values, alpha and beta. Moving alpha keeps alpha below
 * beta by nudging one of the sliders, then refreshes both labels. Moving beta only refreshes its
 * own label, and load fills both labels from any preset values.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Drawing;

#endregion

namespace StochasticUta
{
    #region Class FrmDiscreteUniform

    /// <summary>
	/// Summary description for FrmDiscreteUniform.
	/// </summary>
	public class FrmDiscreteUniform : Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		public Panel Panel1;
        public Panel PanelBottomBg;
        public Button ButtonClose;
        public Button ButtonAccept;
        public Panel PanelMiddleBg;
		private System.Windows.Forms.Label LabelAlpha;
		private System.Windows.Forms.Label LabelBeta;
		/// <summary>
		/// Neither slider sets a range, so both keep the TrackBar default of 0 to 10.
		/// </summary>
		public System.Windows.Forms.TrackBar TrackAlpha;
		public System.Windows.Forms.TrackBar TrackBeta;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.PictureBox PicDistribution;
		private System.ComponentModel.IContainer components = null;

		#region Constructors

		public FrmDiscreteUniform()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#endregion

		#region Private Events

		private void FrmDiscreteUniform_Load(object sender, System.EventArgs e)
		{
			// Rounding an integer to 0 places leaves it unchanged, so 3 shows as ( 3 ).
			LabelAlpha.Text = string.Format("( {0} )", Math.Round(Convert.ToDouble(TrackAlpha.Value), 0));
			LabelBeta.Text = string.Format("( {0} )", Math.Round(Convert.ToDouble(TrackBeta.Value), 0));
		}

		private void TrackAlpha_Scroll(object sender, System.EventArgs e)
		{
			// Beta is at its top and cannot rise past alpha, so alpha steps back one instead.
			if( TrackBeta.Value == TrackBeta.Maximum && TrackAlpha.Value == TrackBeta.Value )
			{
				TrackAlpha.Value -= 1;
			}
			else if( TrackAlpha.Value == TrackAlpha.Maximum )
			{
				// Alpha may not rest at its top, since beta must stay higher. With beta at 5,
				// alpha dragged to 10 becomes 9 and beta becomes 10.
				TrackAlpha.Value -= 1;
				if( TrackAlpha.Value >= TrackBeta.Value )
					TrackBeta.Value = TrackAlpha.Value + 1;
			}
			else if( TrackAlpha.Value >= TrackBeta.Value )
			{
				// Push beta one past alpha. For example, alpha moved onto beta at 4 makes beta 5.
				TrackBeta.Value = TrackAlpha.Value + 1;
			}

			LabelAlpha.Text = string.Format("( {0} )", Math.Round(Convert.ToDouble(TrackAlpha.Value), 0));
			LabelBeta.Text = string.Format("( {0} )", Math.Round(Convert.ToDouble(TrackBeta.Value), 0));
		}

		private void TrackBeta_Scroll(object sender, System.EventArgs e)
		{
			LabelBeta.Text = string.Format("( {0} )", Math.Round(Convert.ToDouble(TrackBeta.Value), 0));
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.Panel1 = new System.Windows.Forms.Panel();
            this.PanelBottomBg = new System.Windows.Forms.Panel();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.ButtonAccept = new System.Windows.Forms.Button();
            this.PanelMiddleBg = new System.Windows.Forms.Panel();
            this.LabelAlpha = new System.Windows.Forms.Label();
            this.LabelBeta = new System.Windows.Forms.Label();
            this.TrackAlpha = new System.Windows.Forms.TrackBar();
            this.TrackBeta = new System.Windows.Forms.TrackBar();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.PicDistribution = new System.Windows.Forms.PictureBox();
            this.PanelBottomBg.SuspendLayout();
            this.PanelMiddleBg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrackAlpha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackBeta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicDistribution)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel1
            // 
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.Panel1.Location = new System.Drawing.Point(331, 5);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(6, 30);
            this.Panel1.TabIndex = 11;
            // 
            // PanelBottomBg
            // 
            this.PanelBottomBg.BackColor = System.Drawing.Color.White;
            this.PanelBottomBg.Controls.Add(this.ButtonClose);
            this.PanelBottomBg.Controls.Add(this.Panel1);
            this.PanelBottomBg.Controls.Add(this.ButtonAccept);
            this.PanelBottomBg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBottomBg.Location = new System.Drawing.Point(0, 229);
            this.PanelBottomBg.Name = "PanelBottomBg";
            this.PanelBottomBg.Padding = new System.Windows.Forms.Padding(5);
            this.PanelBottomBg.Size = new System.Drawing.Size(482, 40);
            this.PanelBottomBg.TabIndex = 12;
            // 
            // ButtonClose
            // 
            this.ButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.ButtonClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ButtonClose.ForeColor = System.Drawing.Color.Black;
            this.ButtonClose.Location = new System.Drawing.Point(244, 5);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(87, 30);
            this.ButtonClose.TabIndex = 10;
            this.ButtonClose.Text = "Close";
            this.ButtonClose.UseVisualStyleBackColor = false;
            // 
            // ButtonAccept
            // 
            this.ButtonAccept.BackColor = System.Drawing.Color.Transparent;
            this.ButtonAccept.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonAccept.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonAccept.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ButtonAccept.ForeColor = System.Drawing.Color.Black;
            this.ButtonAccept.Location = new System.Drawing.Point(337, 5);
            this.ButtonAccept.Name = "ButtonAccept";
            this.ButtonAccept.Size = new System.Drawing.Size(117, 30);
            this.ButtonAccept.TabIndex = 12;
            this.ButtonAccept.Text = "Accept";
            this.ButtonAccept.UseVisualStyleBackColor = false;
            // 
            // PanelMiddleBg
            // 
            this.PanelMiddleBg.BackColor = System.Drawing.Color.White;
            this.PanelMiddleBg.Controls.Add(this.LabelAlpha);
            this.PanelMiddleBg.Controls.Add(this.LabelBeta);
            this.PanelMiddleBg.Controls.Add(this.TrackAlpha);
            this.PanelMiddleBg.Controls.Add(this.TrackBeta);
            this.PanelMiddleBg.Controls.Add(this.label3);
            this.PanelMiddleBg.Controls.Add(this.label2);
            this.PanelMiddleBg.Controls.Add(this.PicDistribution);
            this.PanelMiddleBg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMiddleBg.Location = new System.Drawing.Point(0, 0);
            this.PanelMiddleBg.Name = "PanelMiddleBg";
            this.PanelMiddleBg.Padding = new System.Windows.Forms.Padding(2);
            this.PanelMiddleBg.Size = new System.Drawing.Size(482, 269);
            this.PanelMiddleBg.TabIndex = 11;
            // 
            // LabelAlpha
            // 
            this.LabelAlpha.Location = new System.Drawing.Point(147, 42);
            this.LabelAlpha.Name = "LabelAlpha";
            this.LabelAlpha.Size = new System.Drawing.Size(104, 30);
            this.LabelAlpha.TabIndex = 10;
            this.LabelAlpha.Text = "( 0 )";
            this.LabelAlpha.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelBeta
            // 
            this.LabelBeta.Location = new System.Drawing.Point(147, 118);
            this.LabelBeta.Name = "LabelBeta";
            this.LabelBeta.Size = new System.Drawing.Size(104, 30);
            this.LabelBeta.TabIndex = 9;
            this.LabelBeta.Text = "( 0 )";
            this.LabelBeta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TrackAlpha
            // 
            this.TrackAlpha.AutoSize = false;
            this.TrackAlpha.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TrackAlpha.LargeChange = 1;
            this.TrackAlpha.Location = new System.Drawing.Point(149, 71);
            this.TrackAlpha.Name = "TrackAlpha";
            this.TrackAlpha.Size = new System.Drawing.Size(110, 40);
            this.TrackAlpha.TabIndex = 8;
            this.TrackAlpha.Scroll += new System.EventHandler(this.TrackAlpha_Scroll);
            // 
            // TrackBeta
            // 
            this.TrackBeta.AutoSize = false;
            this.TrackBeta.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TrackBeta.LargeChange = 1;
            this.TrackBeta.Location = new System.Drawing.Point(149, 146);
            this.TrackBeta.Name = "TrackBeta";
            this.TrackBeta.Size = new System.Drawing.Size(110, 40);
            this.TrackBeta.TabIndex = 7;
            this.TrackBeta.Scroll += new System.EventHandler(this.TrackBeta_Scroll);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 146);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 17);
            this.label3.TabIndex = 6;
            this.label3.Text = "beta value :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 17);
            this.label2.TabIndex = 5;
            this.label2.Text = "alpha value :";
            // 
            // PicDistribution
            // 
            this.PicDistribution.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PicDistribution.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PicDistribution.Image = global::StochasticUta.Properties.Resources.DiscreteUniform;
            this.PicDistribution.InitialImage = null;
            this.PicDistribution.Location = new System.Drawing.Point(277, 15);
            this.PicDistribution.Name = "PicDistribution";
            this.PicDistribution.Size = new System.Drawing.Size(200, 200);
            this.PicDistribution.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicDistribution.TabIndex = 0;
            this.PicDistribution.TabStop = false;
            // 
            // FrmDiscreteUniform
            // 
            this.AcceptButton = this.ButtonAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.CancelButton = this.ButtonClose;
            this.ClientSize = new System.Drawing.Size(482, 269);
            this.Controls.Add(this.PanelBottomBg);
            this.Controls.Add(this.PanelMiddleBg);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDiscreteUniform";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Discrete Uniform";
            this.Load += new System.EventHandler(this.FrmDiscreteUniform_Load);
            this.PanelBottomBg.ResumeLayout(false);
            this.PanelMiddleBg.ResumeLayout(false);
            this.PanelMiddleBg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrackAlpha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackBeta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicDistribution)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}

    #endregion
}
