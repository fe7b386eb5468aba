using System;

namespace StochasticUta {

	public partial class FrmBestValueOfTheCriterion : System.Windows.Forms.Form {

		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components = null;
		public System.Windows.Forms.Button ButtonNext;
		public System.Windows.Forms.TextBox TextValue;
		public System.Windows.Forms.Panel PanelTextBg;
		public System.Windows.Forms.Label Label2;
		public System.Windows.Forms.Panel PanelBottomBg;
		public System.Windows.Forms.Button ButtonClose;
		public System.Windows.Forms.Panel Panel1;
		public System.Windows.Forms.Panel Panel2;
		public System.Windows.Forms.Label Label1;
		public System.Windows.Forms.Label TextCriterionName;
		public System.Windows.Forms.Panel PanelMiddleBg;
		public System.Windows.Forms.Panel Panel3;

		private void InitializeComponent() {
			this.ButtonNext = new System.Windows.Forms.Button();
			this.TextValue = new System.Windows.Forms.TextBox();
			this.PanelTextBg = new System.Windows.Forms.Panel();
			this.Label2 = new System.Windows.Forms.Label();
			this.PanelBottomBg = new System.Windows.Forms.Panel();
			this.ButtonClose = new System.Windows.Forms.Button();
			this.Panel1 = new System.Windows.Forms.Panel();
			this.Panel2 = new System.Windows.Forms.Panel();
			this.Label1 = new System.Windows.Forms.Label();
			this.TextCriterionName = new System.Windows.Forms.Label();
			this.PanelMiddleBg = new System.Windows.Forms.Panel();
			this.Panel3 = new System.Windows.Forms.Panel();
			this.PanelTextBg.SuspendLayout();
			this.PanelBottomBg.SuspendLayout();
			this.PanelMiddleBg.SuspendLayout();
			this.Panel3.SuspendLayout();
			this.SuspendLayout();
			//
			//ButtonNext
			//
			this.ButtonNext.BackColor = System.Drawing.Color.Transparent;
			this.ButtonNext.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ButtonNext.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonNext.Dock = System.Windows.Forms.DockStyle.Right;
			this.ButtonNext.Font = new System.Drawing.Font("Arial", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)161);
			this.ButtonNext.ForeColor = System.Drawing.Color.Black;
			this.ButtonNext.Location = new System.Drawing.Point(207, 5);
			this.ButtonNext.Name = "ButtonNext";
			this.ButtonNext.Size = new System.Drawing.Size(117, 30);
			this.ButtonNext.TabIndex = 2;
			this.ButtonNext.Text = "Accept";
			this.ButtonNext.UseVisualStyleBackColor = false;
			this.ButtonNext.EnabledChanged += new System.EventHandler(this.ButtonNext_EnabledChanged);
			//
			//TextValue
			//
			this.TextValue.Dock = System.Windows.Forms.DockStyle.Top;
			this.TextValue.Font = new System.Drawing.Font("Arial", 9.0f);
			this.TextValue.ForeColor = System.Drawing.Color.Black;
			this.TextValue.Location = new System.Drawing.Point(1, 0);
			this.TextValue.Name = "TextValue";
			this.TextValue.Size = new System.Drawing.Size(346, 25);
			this.TextValue.TabIndex = 1;
			this.TextValue.Text = "0.00";
			this.TextValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.TextValue.TextChanged += new System.EventHandler(this.TextValue_TextChanged);
			this.TextValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextValue_KeyPress);
			//
			//PanelTextBg
			//
			this.PanelTextBg.Controls.Add(this.TextValue);
			this.PanelTextBg.Dock = System.Windows.Forms.DockStyle.Top;
			this.PanelTextBg.Location = new System.Drawing.Point(2, 63);
			this.PanelTextBg.Name = "PanelTextBg";
			this.PanelTextBg.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.PanelTextBg.Size = new System.Drawing.Size(348, 25);
			this.PanelTextBg.TabIndex = 100;
			//
			//Label2
			//
			this.Label2.Dock = System.Windows.Forms.DockStyle.Left;
			this.Label2.Font = new System.Drawing.Font("Arial", 9.0f);
			this.Label2.ForeColor = System.Drawing.Color.Black;
			this.Label2.Location = new System.Drawing.Point(0, 0);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(70, 18);
			this.Label2.TabIndex = 5;
			this.Label2.Text = "Criterion:";
			this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//PanelBottomBg
			//
			this.PanelBottomBg.BackColor = System.Drawing.Color.White;
			this.PanelBottomBg.Controls.Add(this.ButtonClose);
			this.PanelBottomBg.Controls.Add(this.Panel1);
			this.PanelBottomBg.Controls.Add(this.ButtonNext);
			this.PanelBottomBg.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.PanelBottomBg.Location = new System.Drawing.Point(0, 94);
			this.PanelBottomBg.Name = "PanelBottomBg";
			this.PanelBottomBg.Padding = new System.Windows.Forms.Padding(5);
			this.PanelBottomBg.Size = new System.Drawing.Size(352, 40);
			this.PanelBottomBg.TabIndex = 12;
			//
			//ButtonClose
			//
			this.ButtonClose.BackColor = System.Drawing.Color.Transparent;
			this.ButtonClose.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonClose.Dock = System.Windows.Forms.DockStyle.Right;
			this.ButtonClose.Font = new System.Drawing.Font("Arial", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)161);
			this.ButtonClose.ForeColor = System.Drawing.Color.Black;
			this.ButtonClose.Location = new System.Drawing.Point(114, 5);
			this.ButtonClose.Name = "ButtonClose";
			this.ButtonClose.Size = new System.Drawing.Size(87, 30);
			this.ButtonClose.TabIndex = 3;
			this.ButtonClose.Text = "Close";
			this.ButtonClose.UseVisualStyleBackColor = false;
			this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
			//
			//Panel1
			//
			this.Panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.Panel1.Location = new System.Drawing.Point(201, 5);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(6, 30);
			this.Panel1.TabIndex = 11;
			//
			//Panel2
			//
			this.Panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.Panel2.Location = new System.Drawing.Point(2, 57);
			this.Panel2.Name = "Panel2";
			this.Panel2.Size = new System.Drawing.Size(348, 6);
			this.Panel2.TabIndex = 2;
			//
			//Label1
			//
			this.Label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.Label1.Font = new System.Drawing.Font("Arial", 9.0f);
			this.Label1.ForeColor = System.Drawing.Color.Black;
			this.Label1.Location = new System.Drawing.Point(2, 20);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(348, 37);
			this.Label1.TabIndex = 100;
			this.Label1.Text = "Ender a positive numerical value corresponding to the best value of the selected c"+
"riterion.";
			this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//TextCriterionName
			//
			this.TextCriterionName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TextCriterionName.Font = new System.Drawing.Font("Arial", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)161);
			this.TextCriterionName.ForeColor = System.Drawing.Color.Black;
			this.TextCriterionName.Location = new System.Drawing.Point(70, 0);
			this.TextCriterionName.Name = "TextCriterionName";
			this.TextCriterionName.Size = new System.Drawing.Size(278, 18);
			this.TextCriterionName.TabIndex = 0;
			this.TextCriterionName.Text = "Criterion Name";
			this.TextCriterionName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//PanelMiddleBg
			//
			this.PanelMiddleBg.BackColor = System.Drawing.Color.White;
			this.PanelMiddleBg.Controls.Add(this.PanelTextBg);
			this.PanelMiddleBg.Controls.Add(this.Panel2);
			this.PanelMiddleBg.Controls.Add(this.Label1);
			this.PanelMiddleBg.Controls.Add(this.Panel3);
			this.PanelMiddleBg.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelMiddleBg.Location = new System.Drawing.Point(0, 0);
			this.PanelMiddleBg.Name = "PanelMiddleBg";
			this.PanelMiddleBg.Padding = new System.Windows.Forms.Padding(2);
			this.PanelMiddleBg.Size = new System.Drawing.Size(352, 134);
			this.PanelMiddleBg.TabIndex = 11;
			//
			//Panel3
			//
			this.Panel3.Controls.Add(this.TextCriterionName);
			this.Panel3.Controls.Add(this.Label2);
			this.Panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.Panel3.Location = new System.Drawing.Point(2, 2);
			this.Panel3.Name = "Panel3";
			this.Panel3.Size = new System.Drawing.Size(348, 18);
			this.Panel3.TabIndex = 6;
			//
			//FrmBestValueOfTheCriterion
			//
			this.AcceptButton = this.ButtonNext;
			this.AutoScaleDimensions = new System.Drawing.SizeF(8.0f, 17.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.DarkSeaGreen;
			this.CancelButton = this.ButtonClose;
			this.ClientSize = new System.Drawing.Size(352, 134);
			this.Controls.Add(this.PanelBottomBg);
			this.Controls.Add(this.PanelMiddleBg);
			this.Font = new System.Drawing.Font("Arial", 9.0f);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmBestValueOfTheCriterion";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Best value of the Criterion";
			this.PanelTextBg.ResumeLayout(false);
			this.PanelTextBg.PerformLayout();
			this.PanelBottomBg.ResumeLayout(false);
			this.PanelMiddleBg.ResumeLayout(false);
			this.Panel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
