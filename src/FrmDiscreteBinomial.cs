/*
 * Dialog where the user picks p from 0 to 1 with a slider and then accepts or closes. The slider
 * runs in integer steps from 0 to 1000. A label shows the step divided by 1000, and both the load
 * handler and the scroll handler refresh it.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Drawing;

#endregion

namespace StochasticUta
{
    #region Class FrmDiscreteBinomial

    /// <summary>
	/// Summary description for FrmDiscreteBinomial.
	/// </summary>
	public class FrmDiscreteBinomial : Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
        public Panel Panel1;
        public Panel PanelBottomBg;
        public Button ButtonClose;
        public Button ButtonAccept;
        public Panel PanelMiddleBg;
		private System.Windows.Forms.PictureBox PicDistribution;
		private System.Windows.Forms.Label label1;
        /// <summary>
        /// This is public so code outside the form can preset or read the step; divide it by 1000
        /// to get p.
        /// </summary>
        public System.Windows.Forms.TrackBar TrackValue;
		private System.Windows.Forms.Label LabelValue;
		private System.ComponentModel.IContainer components = null;

		#region Constructors

		public FrmDiscreteBinomial()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#endregion

		#region Private Events

		private void ButtonClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void TrackValue_Scroll(object sender, System.EventArgs e)
		{
			// Float division keeps the fraction, so step 250 shows as ( 0.25 ).
			LabelValue.Text = string.Format("( {0} )", TrackValue.Value / 1000F);
		}

		private void FrmDiscreteBinomial_Load(object sender, System.EventArgs e)
		{
			// The label is filled here so a value preset before showing appears, not the
			// designer's ( 0 ).
			LabelValue.Text = string.Format("( {0} )", TrackValue.Value / 1000F);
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
            this.LabelValue = new System.Windows.Forms.Label();
            this.TrackValue = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.PicDistribution = new System.Windows.Forms.PictureBox();
            this.PanelBottomBg.SuspendLayout();
            this.PanelMiddleBg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrackValue)).BeginInit();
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
            this.PanelBottomBg.TabIndex = 8;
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
            this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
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
            this.PanelMiddleBg.Controls.Add(this.LabelValue);
            this.PanelMiddleBg.Controls.Add(this.TrackValue);
            this.PanelMiddleBg.Controls.Add(this.label1);
            this.PanelMiddleBg.Controls.Add(this.PicDistribution);
            this.PanelMiddleBg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMiddleBg.Location = new System.Drawing.Point(0, 0);
            this.PanelMiddleBg.Name = "PanelMiddleBg";
            this.PanelMiddleBg.Padding = new System.Windows.Forms.Padding(2);
            this.PanelMiddleBg.Size = new System.Drawing.Size(482, 269);
            this.PanelMiddleBg.TabIndex = 7;
            // 
            // LabelValue
            // 
            this.LabelValue.Location = new System.Drawing.Point(149, 91);
            this.LabelValue.Name = "LabelValue";
            this.LabelValue.Size = new System.Drawing.Size(104, 30);
            this.LabelValue.TabIndex = 4;
            this.LabelValue.Text = "( 0 )";
            this.LabelValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TrackValue
            // 
            this.TrackValue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TrackValue.LargeChange = 10;
            this.TrackValue.Location = new System.Drawing.Point(149, 126);
            this.TrackValue.Maximum = 1000;
            this.TrackValue.Name = "TrackValue";
            this.TrackValue.Size = new System.Drawing.Size(104, 56);
            this.TrackValue.TabIndex = 3;
            this.TrackValue.Scroll += new System.EventHandler(this.TrackValue_Scroll);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 126);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "p (0.000 - 1.000) =";
            // 
            // PicDistribution
            // 
            this.PicDistribution.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PicDistribution.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PicDistribution.Image = global::StochasticUta.Properties.Resources.DescreteBinomial;
            this.PicDistribution.InitialImage = null;
            this.PicDistribution.Location = new System.Drawing.Point(277, 15);
            this.PicDistribution.Name = "PicDistribution";
            this.PicDistribution.Size = new System.Drawing.Size(200, 200);
            this.PicDistribution.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicDistribution.TabIndex = 0;
            this.PicDistribution.TabStop = false;
            // 
            // FrmDiscreteBinomial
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
            this.Name = "FrmDiscreteBinomial";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Discrete Binomial";
            this.Load += new System.EventHandler(this.FrmDiscreteBinomial_Load);
            this.PanelBottomBg.ResumeLayout(false);
            this.PanelMiddleBg.ResumeLayout(false);
            this.PanelMiddleBg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrackValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicDistribution)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}

    #endregion
}
