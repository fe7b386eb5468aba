/*
 * Shows help text in a fixed-size dialog with four tabs, each holding a read-only rich text box
 * that fills its page. A save handler asks for a file name through the RTF-filtered save dialog
 * and writes the selected tab's rich text box to that file. The Close button, also the form's
 * cancel button, shuts the window.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;

namespace StochasticUta
{
	/// -------------------------------------------------- 
	/// <summary>
	/// 
	/// Constructs the Help window.
	/// 
	/// </summary>
	/// --------------------------------------------------
	public class FrmHelpContents : Form
	{
		public RichTextBox richTextBoxHelpCriteria;
		public TabPage TabCriteria;
		public TabPage TabActions;
		public RichTextBox richTextBoxHelpActions;
		public PrintDocument printDoc;
		public TabPage TabRanking;
		public RichTextBox richTextBoxHelpRanking;
		public TabPage TabSolver;
		public RichTextBox richTextBoxHelpSolver;
		/// <summary>
		/// The tabs are added in the order Criteria, Actions, Ranking, Solver, which is the order
		/// the save handler's index checks 0 to 3 rely on.
		/// </summary>
		public TabControl tabControlHelp;
		public Panel PanelBottomBg;
		public Button ButtonClose;
		public Panel PanelMiddleMiddleBg;
		public SaveFileDialog SaveFileDialog;
		public Panel PanelMiddleBg;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// -------------------------------------------------- 
		/// <summary>
		/// 
		/// The constructor.
		/// 
		/// </summary>
		/// --------------------------------------------------
		public FrmHelpContents()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// -------------------------------------------------- 
		/// <summary>
		/// 
		/// The Close button was clicked.
		/// 
		/// </summary>
		/// --------------------------------------------------
		private void ButtonClose_Click(object sender, System.EventArgs e)
		{
			// Pressing Escape also ends up here, since this button is the form's CancelButton.
			Close();
		}


		/// -------------------------------------------------- 
		/// <summary>
		/// 
		/// The Save Ranking button was clicked.
		/// 
		/// </summary>
		/// --------------------------------------------------
		private void ButtonSaveRanking_Click(object sender, System.EventArgs e)
		{
			DialogResult result = SaveFileDialog.ShowDialog();
			// Cancelling the dialog writes nothing.
			if (result == DialogResult.OK)
			{
				string rtfFileName = SaveFileDialog.FileName;
				// Index 2, for example, is the Ranking tab, so its box is saved; any index outside
				// 0 to 3 saves nothing.
				if (tabControlHelp.SelectedIndex == 0)
				{
					// SaveFile with only a path writes rich text format, whatever extension the
					// user typed.
					richTextBoxHelpCriteria.SaveFile(rtfFileName);
				}
				else if (tabControlHelp.SelectedIndex == 1)
				{
					richTextBoxHelpActions.SaveFile(rtfFileName);
				}
				else if (tabControlHelp.SelectedIndex == 2)
				{
					richTextBoxHelpRanking.SaveFile(rtfFileName);
				}
				else if (tabControlHelp.SelectedIndex == 3)
				{
					richTextBoxHelpSolver.SaveFile(rtfFileName);
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The container is disposed only on an explicit Dispose call, not from a finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.richTextBoxHelpCriteria = new System.Windows.Forms.RichTextBox();
			this.TabCriteria = new System.Windows.Forms.TabPage();
			this.TabActions = new System.Windows.Forms.TabPage();
			this.richTextBoxHelpActions = new System.Windows.Forms.RichTextBox();
			this.printDoc = new System.Drawing.Printing.PrintDocument();
			this.TabRanking = new System.Windows.Forms.TabPage();
			this.richTextBoxHelpRanking = new System.Windows.Forms.RichTextBox();
			this.TabSolver = new System.Windows.Forms.TabPage();
			this.richTextBoxHelpSolver = new System.Windows.Forms.RichTextBox();
			this.tabControlHelp = new System.Windows.Forms.TabControl();
			this.PanelBottomBg = new System.Windows.Forms.Panel();
			this.ButtonClose = new System.Windows.Forms.Button();
			this.PanelMiddleMiddleBg = new System.Windows.Forms.Panel();
			this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.PanelMiddleBg = new System.Windows.Forms.Panel();
			this.TabCriteria.SuspendLayout();
			this.TabActions.SuspendLayout();
			this.TabRanking.SuspendLayout();
			this.TabSolver.SuspendLayout();
			this.tabControlHelp.SuspendLayout();
			this.PanelBottomBg.SuspendLayout();
			this.PanelMiddleMiddleBg.SuspendLayout();
			this.PanelMiddleBg.SuspendLayout();
			this.SuspendLayout();
			// 
			// richTextBoxHelpCriteria
			// 
			this.richTextBoxHelpCriteria.AutoWordSelection = true;
			this.richTextBoxHelpCriteria.BackColor = System.Drawing.Color.White;
			this.richTextBoxHelpCriteria.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBoxHelpCriteria.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBoxHelpCriteria.Location = new System.Drawing.Point(3, 3);
			this.richTextBoxHelpCriteria.Margin = new System.Windows.Forms.Padding(12);
			this.richTextBoxHelpCriteria.Name = "richTextBoxHelpCriteria";
			this.richTextBoxHelpCriteria.ReadOnly = true;
			this.richTextBoxHelpCriteria.Size = new System.Drawing.Size(663, 444);
			this.richTextBoxHelpCriteria.TabIndex = 1;
			this.richTextBoxHelpCriteria.Text = "";
			// 
			// TabCriteria
			// 
			this.TabCriteria.BackColor = System.Drawing.Color.White;
			this.TabCriteria.Controls.Add(this.richTextBoxHelpCriteria);
			this.TabCriteria.Location = new System.Drawing.Point(4, 28);
			this.TabCriteria.Name = "TabCriteria";
			this.TabCriteria.Padding = new System.Windows.Forms.Padding(3);
			this.TabCriteria.Size = new System.Drawing.Size(669, 450);
			this.TabCriteria.TabIndex = 0;
			this.TabCriteria.Text = "Criteria";
			// 
			// TabActions
			// 
			this.TabActions.BackColor = System.Drawing.Color.White;
			this.TabActions.Controls.Add(this.richTextBoxHelpActions);
			this.TabActions.Location = new System.Drawing.Point(4, 28);
			this.TabActions.Name = "TabActions";
			this.TabActions.Padding = new System.Windows.Forms.Padding(3);
			this.TabActions.Size = new System.Drawing.Size(669, 450);
			this.TabActions.TabIndex = 1;
			this.TabActions.Text = "Actions";
			// 
			// richTextBoxHelpActions
			// 
			this.richTextBoxHelpActions.AutoWordSelection = true;
			this.richTextBoxHelpActions.BackColor = System.Drawing.Color.White;
			this.richTextBoxHelpActions.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBoxHelpActions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBoxHelpActions.Location = new System.Drawing.Point(3, 3);
			this.richTextBoxHelpActions.Margin = new System.Windows.Forms.Padding(12);
			this.richTextBoxHelpActions.Name = "richTextBoxHelpActions";
			this.richTextBoxHelpActions.ReadOnly = true;
			this.richTextBoxHelpActions.Size = new System.Drawing.Size(663, 444);
			this.richTextBoxHelpActions.TabIndex = 2;
			this.richTextBoxHelpActions.Text = "";
			// 
			// printDoc
			// 
			this.printDoc.DocumentName = "StochasticUTASolverHelp";
			// 
			// TabRanking
			// 
			this.TabRanking.BackColor = System.Drawing.Color.White;
			this.TabRanking.Controls.Add(this.richTextBoxHelpRanking);
			this.TabRanking.Location = new System.Drawing.Point(4, 28);
			this.TabRanking.Name = "TabRanking";
			this.TabRanking.Padding = new System.Windows.Forms.Padding(3);
			this.TabRanking.Size = new System.Drawing.Size(669, 450);
			this.TabRanking.TabIndex = 2;
			this.TabRanking.Text = "Ranking";
			// 
			// richTextBoxHelpRanking
			// 
			this.richTextBoxHelpRanking.AutoWordSelection = true;
			this.richTextBoxHelpRanking.BackColor = System.Drawing.Color.White;
			this.richTextBoxHelpRanking.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBoxHelpRanking.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBoxHelpRanking.Location = new System.Drawing.Point(3, 3);
			this.richTextBoxHelpRanking.Margin = new System.Windows.Forms.Padding(12);
			this.richTextBoxHelpRanking.Name = "richTextBoxHelpRanking";
			this.richTextBoxHelpRanking.ReadOnly = true;
			this.richTextBoxHelpRanking.Size = new System.Drawing.Size(663, 444);
			this.richTextBoxHelpRanking.TabIndex = 2;
			this.richTextBoxHelpRanking.Text = "";
			// 
			// TabSolver
			// 
			this.TabSolver.BackColor = System.Drawing.Color.White;
			this.TabSolver.Controls.Add(this.richTextBoxHelpSolver);
			this.TabSolver.Location = new System.Drawing.Point(4, 28);
			this.TabSolver.Name = "TabSolver";
			this.TabSolver.Padding = new System.Windows.Forms.Padding(3);
			this.TabSolver.Size = new System.Drawing.Size(669, 450);
			this.TabSolver.TabIndex = 3;
			this.TabSolver.Text = "Solver";
			// 
			// richTextBoxHelpSolver
			// 
			this.richTextBoxHelpSolver.AutoWordSelection = true;
			this.richTextBoxHelpSolver.BackColor = System.Drawing.Color.White;
			this.richTextBoxHelpSolver.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBoxHelpSolver.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBoxHelpSolver.Location = new System.Drawing.Point(3, 3);
			this.richTextBoxHelpSolver.Margin = new System.Windows.Forms.Padding(12);
			this.richTextBoxHelpSolver.Name = "richTextBoxHelpSolver";
			this.richTextBoxHelpSolver.ReadOnly = true;
			this.richTextBoxHelpSolver.Size = new System.Drawing.Size(663, 444);
			this.richTextBoxHelpSolver.TabIndex = 2;
			this.richTextBoxHelpSolver.Text = "";
			// 
			// tabControlHelp
			// 
			this.tabControlHelp.Controls.Add(this.TabCriteria);
			this.tabControlHelp.Controls.Add(this.TabActions);
			this.tabControlHelp.Controls.Add(this.TabRanking);
			this.tabControlHelp.Controls.Add(this.TabSolver);
			this.tabControlHelp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlHelp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.tabControlHelp.Location = new System.Drawing.Point(0, 0);
			this.tabControlHelp.Margin = new System.Windows.Forms.Padding(9, 5, 9, 9);
			this.tabControlHelp.Name = "tabControlHelp";
			this.tabControlHelp.Padding = new System.Drawing.Point(8, 4);
			this.tabControlHelp.SelectedIndex = 0;
			this.tabControlHelp.Size = new System.Drawing.Size(677, 482);
			this.tabControlHelp.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.tabControlHelp.TabIndex = 0;
			// 
			// PanelBottomBg
			// 
			this.PanelBottomBg.BackColor = System.Drawing.Color.White;
			this.PanelBottomBg.Controls.Add(this.ButtonClose);
			this.PanelBottomBg.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.PanelBottomBg.Location = new System.Drawing.Point(0, 492);
			this.PanelBottomBg.Name = "PanelBottomBg";
			this.PanelBottomBg.Padding = new System.Windows.Forms.Padding(5);
			this.PanelBottomBg.Size = new System.Drawing.Size(681, 40);
			this.PanelBottomBg.TabIndex = 5;
			// 
			// ButtonClose
			// 
			this.ButtonClose.BackColor = System.Drawing.Color.Transparent;
			this.ButtonClose.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonClose.Dock = System.Windows.Forms.DockStyle.Right;
			this.ButtonClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.ButtonClose.ForeColor = System.Drawing.Color.Black;
			this.ButtonClose.Location = new System.Drawing.Point(589, 5);
			this.ButtonClose.Name = "ButtonClose";
			this.ButtonClose.Size = new System.Drawing.Size(87, 30);
			this.ButtonClose.TabIndex = 10;
			this.ButtonClose.Text = "Close";
			this.ButtonClose.UseVisualStyleBackColor = false;
			this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
			// 
			// PanelMiddleMiddleBg
			// 
			this.PanelMiddleMiddleBg.BackColor = System.Drawing.Color.White;
			this.PanelMiddleMiddleBg.Controls.Add(this.tabControlHelp);
			this.PanelMiddleMiddleBg.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelMiddleMiddleBg.Location = new System.Drawing.Point(2, 2);
			this.PanelMiddleMiddleBg.Name = "PanelMiddleMiddleBg";
			this.PanelMiddleMiddleBg.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
			this.PanelMiddleMiddleBg.Size = new System.Drawing.Size(677, 488);
			this.PanelMiddleMiddleBg.TabIndex = 1;
			// 
			// SaveFileDialog
			// 
			this.SaveFileDialog.Filter = "Rich Text Format (*.rtf)|*.rtf|All files (*.*)|*.*";
			// 
			// PanelMiddleBg
			// 
			this.PanelMiddleBg.BackColor = System.Drawing.Color.White;
			this.PanelMiddleBg.Controls.Add(this.PanelMiddleMiddleBg);
			this.PanelMiddleBg.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelMiddleBg.Location = new System.Drawing.Point(0, 0);
			this.PanelMiddleBg.Name = "PanelMiddleBg";
			this.PanelMiddleBg.Padding = new System.Windows.Forms.Padding(2);
			this.PanelMiddleBg.Size = new System.Drawing.Size(681, 492);
			this.PanelMiddleBg.TabIndex = 4;
			// 
			// FrmHelpContents
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.DarkSeaGreen;
			this.CancelButton = this.ButtonClose;
			this.ClientSize = new System.Drawing.Size(681, 532);
			this.Controls.Add(this.PanelMiddleBg);
			this.Controls.Add(this.PanelBottomBg);
			this.Font = new System.Drawing.Font("Arial", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmHelpContents";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Help Contents";
			this.TabCriteria.ResumeLayout(false);
			this.TabActions.ResumeLayout(false);
			this.TabRanking.ResumeLayout(false);
			this.TabSolver.ResumeLayout(false);
			this.tabControlHelp.ResumeLayout(false);
			this.PanelBottomBg.ResumeLayout(false);
			this.PanelMiddleMiddleBg.ResumeLayout(false);
			this.PanelMiddleBg.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
