/*
 * Asks for one segment's probability. The caller fills the segment label and TextValue, then reads
 * TextValue back after an OK result. KeyPress passes only digits, backspace, delete, '.' and ',',
 * with at most one '.'. TextChanged keeps ContainsDot current, disables Accept on empty input and
 * resets values outside 0 to 1 to 0.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace StochasticUta
{
	public class FrmDiscreteDistributionProbability : System.Windows.Forms.Form
	{

		#region INICIALIZE

		#region CONSTRUCTOR
		public	FrmDiscreteDistributionProbability()
		{
		//Required for Windows Form Designer support
			InitializeComponent();
		}
		#endregion

		#endregion


		#region FORM EVENTS

			#region CANCEL
			private void ButtonClose_Click(object sender, System.EventArgs e)
			{
				// ButtonClose carries a Cancel result, so the caller sees Cancel and does not read
				// the text.
				Close();
			}

			#endregion

			#region TEXTS
			/// <summary>
			/// Whether TextValue already holds a '.'; TextChanged sets it and KeyPress reads it to
			/// block a second dot.
			/// </summary>
			bool ContainsDot =false;

			private  void  TextValue_KeyPress( object sender, System.Windows.Forms.KeyPressEventArgs ex)
			{   
                int code = Convert.ToInt32(ex.KeyChar);

                // Marking the key Handled drops it: 48 to 57 are digits, 8 is backspace, 127
                // delete, 46 '.', 44 ','.
                if (
                ((code < 48) || (code > 57))
                && (code != 127) && (code != 8) && (code != 46) &&
                (code != 44)
                )
                    ex.Handled = true;

                if ((code == 46) && (ContainsDot == true))
                    ex.Handled = true;
			}

			public void  TextValue_TextChanged(System.Object sender, System.EventArgs e)
			{
				// Accept is disabled while either the value or the segment label is empty.
				if ((TextValue.Text == "") || (TextCriterionSegmentName.Text == ""))
				{
					ButtonNext.Enabled = false;
				}
				else
				{
					ButtonNext.Enabled = true;
					float ProbabilityValue = 0;
		
                    if (float.TryParse(TextValue.Text, out ProbabilityValue) == true)
                    {
						if ((ProbabilityValue > 1) || (ProbabilityValue < 0) )
						{
							MessageBox.Show(this,"THE PROBABILITY VALUE MUST BE BETEEN 0 AND 1","TALOS",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							// Writing "0" raises TextChanged again, which passes the range check
							// and clears ContainsDot.
							TextValue.Text = "0";
						}
					}

                    if (TextValue.Text.Contains("."))
                        ContainsDot = true;
                    else
                        ContainsDot = false;

                }
			}

			#endregion

		#endregion

		#region INICIALIZE COMPONENT

		#region DECLARATIONS

		#region Windows User Controls
		public System.Windows.Forms.Panel PanelTextBg;
		public System.Windows.Forms.TextBox TextValue;
		public System.Windows.Forms.Panel PanelMiddleBg;
		public System.Windows.Forms.Panel Panel2;
		public System.Windows.Forms.Label Label1;
		public System.Windows.Forms.Panel Panel3;
		public System.Windows.Forms.Label TextCriterionSegmentName;
		public System.Windows.Forms.Label Label2;
		public System.Windows.Forms.Panel PanelBottomBg;
		public System.Windows.Forms.Button ButtonClose;
		public System.Windows.Forms.Panel Panel1;
		public System.Windows.Forms.Button ButtonNext;
		#endregion

		#region NO-Windows User Controls
		private System.ComponentModel.IContainer components = null;
		#endregion

		#endregion


		#region DISPOSE
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion


		#region FORM DESIGNER GENERATED CODE
		private void InitializeComponent()
		{
			PanelTextBg = new System.Windows.Forms.Panel();
			TextValue = new System.Windows.Forms.TextBox();
			PanelMiddleBg = new System.Windows.Forms.Panel();
			Panel2 = new System.Windows.Forms.Panel();
			Label1 = new System.Windows.Forms.Label();
			Panel3 = new System.Windows.Forms.Panel();
			TextCriterionSegmentName = new System.Windows.Forms.Label();
			Label2 = new System.Windows.Forms.Label();
			PanelBottomBg = new System.Windows.Forms.Panel();
			ButtonClose = new System.Windows.Forms.Button();
			Panel1 = new System.Windows.Forms.Panel();
			ButtonNext = new System.Windows.Forms.Button();
			PanelTextBg.SuspendLayout();
			PanelMiddleBg.SuspendLayout();
			Panel3.SuspendLayout();
			PanelBottomBg.SuspendLayout();
			SuspendLayout();
			// 
			// PanelTextBg
			// 
			PanelTextBg.Controls.Add(TextValue);
			PanelTextBg.Dock = System.Windows.Forms.DockStyle.Top;
			PanelTextBg.Location = new System.Drawing.Point(2, 63);
			PanelTextBg.Name = "PanelTextBg";
			PanelTextBg.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
			PanelTextBg.Size = new System.Drawing.Size(348, 25);
			PanelTextBg.TabIndex = 100;
			// 
			// TextValue
			// 
			TextValue.Dock = System.Windows.Forms.DockStyle.Top;
			TextValue.Font = new System.Drawing.Font("Arial", 9F);
			TextValue.ForeColor = System.Drawing.Color.Black;
			TextValue.Location = new System.Drawing.Point(1, 0);
			TextValue.Name = "TextValue";
			TextValue.Size = new System.Drawing.Size(346, 25);
			TextValue.TabIndex = 1;
			TextValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			TextValue.TextChanged += TextValue_TextChanged;
			TextValue.KeyPress += TextValue_KeyPress;
			// 
			// PanelMiddleBg
			// 
			PanelMiddleBg.BackColor = System.Drawing.Color.White;
			PanelMiddleBg.Controls.Add(PanelTextBg);
			PanelMiddleBg.Controls.Add(Panel2);
			PanelMiddleBg.Controls.Add(Label1);
			PanelMiddleBg.Controls.Add(Panel3);
			PanelMiddleBg.Dock = System.Windows.Forms.DockStyle.Fill;
			PanelMiddleBg.Location = new System.Drawing.Point(0, 0);
			PanelMiddleBg.Name = "PanelMiddleBg";
			PanelMiddleBg.Padding = new System.Windows.Forms.Padding(2);
			PanelMiddleBg.Size = new System.Drawing.Size(352, 94);
			PanelMiddleBg.TabIndex = 7;
			// 
			// Panel2
			// 
			Panel2.Dock = System.Windows.Forms.DockStyle.Top;
			Panel2.Location = new System.Drawing.Point(2, 57);
			Panel2.Name = "Panel2";
			Panel2.Size = new System.Drawing.Size(348, 6);
			Panel2.TabIndex = 2;
			// 
			// Label1
			// 
			Label1.Dock = System.Windows.Forms.DockStyle.Top;
			Label1.Font = new System.Drawing.Font("Arial", 9F);
			Label1.ForeColor = System.Drawing.Color.Black;
			Label1.Location = new System.Drawing.Point(2, 20);
			Label1.Name = "Label1";
			Label1.Size = new System.Drawing.Size(348, 37);
			Label1.TabIndex = 100;
			Label1.Text = "Ender a positive numerical value corresponding to the frequency of the selected level.";
			Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Panel3
			// 
			Panel3.Controls.Add(TextCriterionSegmentName);
			Panel3.Controls.Add(Label2);
			Panel3.Dock = System.Windows.Forms.DockStyle.Top;
			Panel3.Location = new System.Drawing.Point(2, 2);
			Panel3.Name = "Panel3";
			Panel3.Size = new System.Drawing.Size(348, 18);
			Panel3.TabIndex = 6;
			// 
			// TextCriterionSegmentName
			// 
			TextCriterionSegmentName.Dock = System.Windows.Forms.DockStyle.Fill;
			TextCriterionSegmentName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			TextCriterionSegmentName.ForeColor = System.Drawing.Color.Black;
			TextCriterionSegmentName.Location = new System.Drawing.Point(82, 0);
			TextCriterionSegmentName.Name = "TextCriterionSegmentName";
			TextCriterionSegmentName.Size = new System.Drawing.Size(266, 18);
			TextCriterionSegmentName.TabIndex = 0;
			TextCriterionSegmentName.Text = "Segment name";
			TextCriterionSegmentName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label2
			// 
			Label2.Dock = System.Windows.Forms.DockStyle.Left;
			Label2.Font = new System.Drawing.Font("Arial", 9F);
			Label2.ForeColor = System.Drawing.Color.Black;
			Label2.Location = new System.Drawing.Point(0, 0);
			Label2.Name = "Label2";
			Label2.Size = new System.Drawing.Size(82, 18);
			Label2.TabIndex = 5;
			Label2.Text = "Segment:";
			Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// PanelBottomBg
			// 
			PanelBottomBg.BackColor = System.Drawing.Color.White;
			PanelBottomBg.Controls.Add(ButtonClose);
			PanelBottomBg.Controls.Add(Panel1);
			PanelBottomBg.Controls.Add(ButtonNext);
			PanelBottomBg.Dock = System.Windows.Forms.DockStyle.Bottom;
			PanelBottomBg.Location = new System.Drawing.Point(0, 94);
			PanelBottomBg.Name = "PanelBottomBg";
			PanelBottomBg.Padding = new System.Windows.Forms.Padding(5);
			PanelBottomBg.Size = new System.Drawing.Size(352, 40);
			PanelBottomBg.TabIndex = 8;
			// 
			// ButtonClose
			// 
			ButtonClose.BackColor = System.Drawing.Color.Transparent;
			ButtonClose.Cursor = System.Windows.Forms.Cursors.Hand;
			ButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			ButtonClose.Dock = System.Windows.Forms.DockStyle.Right;
			ButtonClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			ButtonClose.ForeColor = System.Drawing.Color.Black;
			ButtonClose.Location = new System.Drawing.Point(114, 5);
			ButtonClose.Name = "ButtonClose";
			ButtonClose.Size = new System.Drawing.Size(87, 30);
			ButtonClose.TabIndex = 3;
			ButtonClose.Text = "Close";
			ButtonClose.UseVisualStyleBackColor = false;
			ButtonClose.Click += ButtonClose_Click;
			// 
			// Panel1
			// 
			Panel1.Dock = System.Windows.Forms.DockStyle.Right;
			Panel1.Location = new System.Drawing.Point(201, 5);
			Panel1.Name = "Panel1";
			Panel1.Size = new System.Drawing.Size(6, 30);
			Panel1.TabIndex = 11;
			// 
			// ButtonNext
			// 
			ButtonNext.BackColor = System.Drawing.Color.Transparent;
			ButtonNext.Cursor = System.Windows.Forms.Cursors.Hand;
			ButtonNext.DialogResult = System.Windows.Forms.DialogResult.OK;
			ButtonNext.Dock = System.Windows.Forms.DockStyle.Right;
			ButtonNext.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			ButtonNext.ForeColor = System.Drawing.Color.Black;
			ButtonNext.Location = new System.Drawing.Point(207, 5);
			ButtonNext.Name = "ButtonNext";
			ButtonNext.Size = new System.Drawing.Size(117, 30);
			ButtonNext.TabIndex = 2;
			ButtonNext.Text = "Accept";
			ButtonNext.UseVisualStyleBackColor = false;
			// 
			// FrmDiscreteDistributionProbability
			// 
			AcceptButton = ButtonNext;
			AutoScaleDimensions = new System.Drawing.SizeF(8.0F, 17.0F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.DarkSeaGreen;
			CancelButton = ButtonClose;
			ClientSize = new System.Drawing.Size(352, 134);
			Controls.Add(PanelMiddleBg);
			Controls.Add(PanelBottomBg);
			Font = new System.Drawing.Font("Arial", 9F);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FrmDiscreteDistributionProbability";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Probability of the Segment";
			PanelTextBg.ResumeLayout(false);
			PanelTextBg.PerformLayout();
			PanelMiddleBg.ResumeLayout(false);
			Panel3.ResumeLayout(false);
			PanelBottomBg.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion
		#endregion
	}
}
