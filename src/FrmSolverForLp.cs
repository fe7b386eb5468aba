/*
 * Takes a linear program typed as text, solves it with the lpsolve library and lists the objective
 * value and variable values in a results list. A click on Solve drives the whole path: it clears
 * the list, deletes old files, writes the text to LPSolver.lp in an LpSolver folder beside the
 * executing assembly, reads and solves it, prints the report to Result.txt, frees the model, then
 * parses that file line by line. Closing the window hides it unless the MDI parent is closing, so
 * one instance keeps its text between showings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace StochasticUta {
	public class FrmSolverForLp : Form {
		public FrmSolverForLp() {
			InitializeComponent();
		}

 		/// <summary>
 		/// Held as a field so the finally block can close it even when parsing throws partway.
 		/// </summary>
 		public StreamReader lpStreamReader;
		public ColumnHeader ColumnHeader2;
		public Button ButtonClose;
		public GroupBox GroupBoxActionsList;
		public TextBox TextBoxLinearProgram;
		public ColumnHeader ColumnHeader1;
		public ListView lvVariables;
		public Panel Panel1;
		public GroupBox GroupBoxVariables;
		public Button ButtonSolve;
		public Panel PanelMiddleBg;
		public Panel PanelBottomBg;
        
		public string generalProcString = String.Empty;
		private string dirName = String.Empty;
		private IContainer components = null;

		/// <summary>
		/// Cancelling and hiding keeps the form alive for the next Show; only an MDI parent
		/// shutdown ends the application.
		/// </summary>
		private void FrmSolverForLp_FormClosing(object sender, FormClosingEventArgs e) {
			if (e.CloseReason != CloseReason.MdiFormClosing) {
				e.Cancel = true;
				Hide();
			} else {
				Application.Exit();
			}
		}

		private void ButtonClose_Click(object sender, EventArgs e) {
			Close();
		}

		private void ButtonSolve_Click(object sender, EventArgs e) {
			// With empty text nothing happens and the previous results stay listed.
			if (TextBoxLinearProgram.Text != "") {
				try {
					lvVariables.Items.Clear();
					// The full path, since Mono's File.Exists and File.Delete miss a relative path
					// written with backslashes.
					 dirName =	Path.GetFullPath(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase).Remove(0, 6) +
						"\\LpSolver");
					// Old files are removed first so a report left by an earlier run is never
					// parsed as this one's result.
					if (File.Exists(dirName + "\\LPSolver.lp")) File.Delete(dirName + "\\LPSolver.lp");
					if (File.Exists(dirName + "\\Result.txt")) File.Delete(dirName + "\\Result.txt");
					using (StreamWriter outfile = new StreamWriter(dirName + "\\LPSolver.lp")) {
						outfile.Write(TextBoxLinearProgram.Text);
						outfile.Close();
					}

					// p is a model handle, 0 on a read failure; the failure and print paths below
					// both release it with delete_lp.
					int p = lpsolve55.lpsolve.read_LP(dirName + "\\LPSolver.lp", (int)lpsolve55.lpsolve.lpsolve_verbosity.IMPORTANT, "");
					if (p == 0) {
						MessageBox.Show(this, "THE LINEAR PROGRAM COULD NOT BE READ", "TALOS",
							MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
					lpsolve55.lpsolve.lpsolve_return ret = lpsolve55.lpsolve.solve(p);
					// SUBOPTIMAL is accepted as well as OPTIMAL; any other status is shown by its
					// number.
					if (ret != lpsolve55.lpsolve.lpsolve_return.OPTIMAL && ret != lpsolve55.lpsolve.lpsolve_return.SUBOPTIMAL) {
						lpsolve55.lpsolve.delete_lp(p);
						MessageBox.Show(this, "NO OPTIMAL SOLUTION WAS FOUND (STATUS " + (int)ret + ")", "TALOS",
							MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
					// Redirects the three print calls into Result.txt, the file the parser below
					// reads back.
					lpsolve55.lpsolve.set_outputfile(p, dirName + "\\Result.txt");
					lpsolve55.lpsolve.print_objective(p);
					lpsolve55.lpsolve.print_solution(p, 1);
					lpsolve55.lpsolve.print_constraints(p, 1);
					lpsolve55.lpsolve.delete_lp(p);

					Application.DoEvents();

					generalProcString = string.Empty;
                    
					lpStreamReader = new StreamReader(dirName + "\\Result.txt");
					string readString = String.Empty;
					int spaceIndex = 0;
					string varName = String.Empty;
					bool once = false;
					ListViewItem newItem;

					readString =  lpStreamReader.ReadLine();
					while (readString != null) {
						// The value is taken from the last space onward, so "Value of objective
						// function: 12.5" yields " 12.5", parsed with invariant culture and shown
						// in the current culture.
						if (readString.StartsWith("Value of objective function:")) {
							for (int i = 0; i < readString.Length; i++) 
								if (readString[i] == ' ') spaceIndex = i;
							newItem = new ListViewItem("[ z ]");
							newItem.SubItems.Add(Convert.ToSingle(readString.Substring(spaceIndex), CultureInfo.InvariantCulture).ToString());
							lvVariables.Items.Add(newItem);
						}
						// Section headers are tested on the line after the one just handled.
						readString = lpStreamReader.ReadLine();
						// Each following non-empty line gives a name made of the characters before
						// its first space and a value from its last space on, so "x1      3" lists
						// x1 with 3; a blank line ends the section.
						if (readString.StartsWith("Actual values of the variables:")) {
							do {
								readString = lpStreamReader.ReadLine();
								varName = String.Empty;
								once = false;
								if (readString != "") {
									for (int i = 0; i < readString.Length; i++) {
                                        if (readString[i] == ' ') {
											spaceIndex = i;
                                            once = true;
                                        }
                                        else {
                                            if (!once) varName += readString[i];
                                        }
									}
									newItem = new ListViewItem(varName);
									newItem.SubItems.Add(Convert.ToSingle(readString.Substring(spaceIndex), CultureInfo.InvariantCulture).ToString());
									lvVariables.Items.Add(newItem);
								}
							} while (readString != String.Empty);
						}
						if (readString.StartsWith("Actual values of the constraints:")) {
							do {
								readString = lpStreamReader.ReadLine();
								varName = String.Empty;
								once = false;
								if (readString != null) {
									for (int i = 0; i < readString.Length; i++) {
										if (readString[i] == ' ')  {
											spaceIndex = i;
                                            once = true;
                                        }
                                        else {
											if (!once) varName += readString[i];
                                        }
									}
									newItem = new ListViewItem(varName);
									newItem.SubItems.Add(Convert.ToSingle(readString.Substring(spaceIndex), CultureInfo.InvariantCulture).ToString());
								}
							} while (readString != null);
						}
					} //while
					lpStreamReader.Close();
				} catch (Exception exc) {
					MessageBox.Show(this, "EXCEPTION: " + exc.Message, "TALOS",
						MessageBoxButtons.OK, MessageBoxIcon.Hand);
				} finally {
					if (lpStreamReader != null) lpStreamReader.Close();
					// Width -2 makes the last column fill the list's remaining width.
					lvVariables.Columns[0].Width = 200;
					lvVariables.Columns[1].Width = -2;
				}
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Stacks the program text box above the results list, with Solve and Close docked right in
		/// a bottom panel; Close is also the CancelButton, so Esc hides the form.
		/// </summary>
		private void InitializeComponent() {
			this.ColumnHeader2 = new ColumnHeader();
			this.ButtonClose = new Button();
			this.GroupBoxActionsList = new GroupBox();
			this.TextBoxLinearProgram = new TextBox();
			this.ColumnHeader1 = new ColumnHeader();
			this.lvVariables = new ListView();
			this.Panel1 = new Panel();
			this.GroupBoxVariables = new GroupBox();
			this.ButtonSolve = new Button();
			this.PanelMiddleBg = new Panel();
			this.PanelBottomBg = new Panel();
			this.GroupBoxActionsList.SuspendLayout();
			this.GroupBoxVariables.SuspendLayout();
			this.PanelMiddleBg.SuspendLayout();
			this.PanelBottomBg.SuspendLayout();
			this.SuspendLayout();
			// 
			// ColumnHeader2
			// 
			this.ColumnHeader2.Text = "Value";
			this.ColumnHeader2.TextAlign = HorizontalAlignment.Center;
			this.ColumnHeader2.Width = 106;
			// 
			// ButtonClose
			// 
			this.ButtonClose.BackColor = Color.Transparent;
			this.ButtonClose.Cursor = Cursors.Hand;
			this.ButtonClose.DialogResult = DialogResult.Cancel;
			this.ButtonClose.Dock = DockStyle.Right;
			this.ButtonClose.Font = new Font("Arial", 9F, FontStyle.Bold);
			this.ButtonClose.ForeColor = Color.Black;
			this.ButtonClose.ImeMode = ImeMode.NoControl;
			this.ButtonClose.Location = new Point(466, 5);
			this.ButtonClose.Name = "ButtonClose";
			this.ButtonClose.Size = new Size(87, 30);
			this.ButtonClose.TabIndex = 10;
			this.ButtonClose.Text = "Close";
			this.ButtonClose.UseVisualStyleBackColor = false;
			this.ButtonClose.Click += new EventHandler(this.ButtonClose_Click);
			// 
			// GroupBoxActionsList
			// 
			this.GroupBoxActionsList.BackColor = Color.White;
			this.GroupBoxActionsList.Controls.Add(this.TextBoxLinearProgram);
			this.GroupBoxActionsList.Dock = DockStyle.Top;
			this.GroupBoxActionsList.Font = new Font("Arial", 9F, FontStyle.Bold);
			this.GroupBoxActionsList.ForeColor = Color.SlateGray;
			this.GroupBoxActionsList.Location = new Point(2, 2);
			this.GroupBoxActionsList.Name = "GroupBoxActionsList";
			this.GroupBoxActionsList.Padding = new Padding(9, 5, 9, 9);
			this.GroupBoxActionsList.Size = new Size(677, 234);
			this.GroupBoxActionsList.TabIndex = 22;
			this.GroupBoxActionsList.TabStop = false;
			this.GroupBoxActionsList.Text = "Linear Problem";
			// 
			// TextBoxLinearProgram
			// 
			this.TextBoxLinearProgram.BackColor = Color.White;
			this.TextBoxLinearProgram.Dock = DockStyle.Fill;
			this.TextBoxLinearProgram.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(161)));
			this.TextBoxLinearProgram.ForeColor = Color.Black;
			this.TextBoxLinearProgram.Location = new Point(9, 23);
			this.TextBoxLinearProgram.Multiline = true;
			this.TextBoxLinearProgram.Name = "TextBoxLinearProgram";
			this.TextBoxLinearProgram.ScrollBars = ScrollBars.Both;
			this.TextBoxLinearProgram.Size = new Size(659, 202);
			this.TextBoxLinearProgram.TabIndex = 1;
			// 
			// ColumnHeader1
			// 
			this.ColumnHeader1.Text = "Variable Name";
			this.ColumnHeader1.Width = 200;
			// 
			// lvVariables
			// 
			this.lvVariables.BackColor = Color.White;
			this.lvVariables.Columns.AddRange(new ColumnHeader[] {
				this.ColumnHeader1,
				this.ColumnHeader2});
			this.lvVariables.Dock = DockStyle.Fill;
			this.lvVariables.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(161)));
			this.lvVariables.ForeColor = Color.Black;
			this.lvVariables.FullRowSelect = true;
			this.lvVariables.GridLines = true;
			this.lvVariables.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.lvVariables.Location = new Point(9, 23);
			this.lvVariables.MultiSelect = false;
			this.lvVariables.Name = "lvVariables";
			this.lvVariables.Size = new Size(659, 222);
			this.lvVariables.TabIndex = 2;
			this.lvVariables.UseCompatibleStateImageBehavior = false;
			this.lvVariables.View = View.Details;
			// 
			// Panel1
			// 
			this.Panel1.Dock = DockStyle.Right;
			this.Panel1.Location = new Point(553, 5);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new Size(6, 30);
			this.Panel1.TabIndex = 11;
			// 
			// GroupBoxVariables
			// 
			this.GroupBoxVariables.BackColor = Color.White;
			this.GroupBoxVariables.Controls.Add(this.lvVariables);
			this.GroupBoxVariables.Dock = DockStyle.Fill;
			this.GroupBoxVariables.Font = new Font("Arial", 9F, FontStyle.Bold);
			this.GroupBoxVariables.ForeColor = Color.SlateGray;
			this.GroupBoxVariables.Location = new Point(2, 236);
			this.GroupBoxVariables.Name = "GroupBoxVariables";
			this.GroupBoxVariables.Padding = new Padding(9, 5, 9, 9);
			this.GroupBoxVariables.Size = new Size(677, 254);
			this.GroupBoxVariables.TabIndex = 23;
			this.GroupBoxVariables.TabStop = false;
			this.GroupBoxVariables.Text = "Results";
			// 
			// ButtonSolve
			// 
			this.ButtonSolve.BackColor = Color.Transparent;
			this.ButtonSolve.Cursor = Cursors.Hand;
			this.ButtonSolve.Dock = DockStyle.Right;
			this.ButtonSolve.Font = new Font("Arial", 9F, FontStyle.Bold);
			this.ButtonSolve.ForeColor = Color.Black;
			this.ButtonSolve.ImeMode = ImeMode.NoControl;
			this.ButtonSolve.Location = new Point(559, 5);
			this.ButtonSolve.Name = "ButtonSolve";
			this.ButtonSolve.Size = new Size(117, 30);
			this.ButtonSolve.TabIndex = 12;
			this.ButtonSolve.Text = "Solve";
			this.ButtonSolve.UseVisualStyleBackColor = false;
			this.ButtonSolve.Click += new EventHandler(this.ButtonSolve_Click);
			// 
			// PanelMiddleBg
			// 
			this.PanelMiddleBg.BackColor = Color.White;
			this.PanelMiddleBg.Controls.Add(this.GroupBoxVariables);
			this.PanelMiddleBg.Controls.Add(this.GroupBoxActionsList);
			this.PanelMiddleBg.Dock = DockStyle.Fill;
			this.PanelMiddleBg.Location = new Point(0, 0);
			this.PanelMiddleBg.Name = "PanelMiddleBg";
			this.PanelMiddleBg.Padding = new Padding(2);
			this.PanelMiddleBg.Size = new Size(681, 492);
			this.PanelMiddleBg.TabIndex = 15;
			// 
			// PanelBottomBg
			// 
			this.PanelBottomBg.BackColor = Color.White;
			this.PanelBottomBg.Controls.Add(this.ButtonClose);
			this.PanelBottomBg.Controls.Add(this.Panel1);
			this.PanelBottomBg.Controls.Add(this.ButtonSolve);
			this.PanelBottomBg.Dock = DockStyle.Bottom;
			this.PanelBottomBg.Location = new Point(0, 492);
			this.PanelBottomBg.Name = "PanelBottomBg";
			this.PanelBottomBg.Padding = new Padding(5);
			this.PanelBottomBg.Size = new Size(681, 40);
			this.PanelBottomBg.TabIndex = 16;
			// 
			// FrmSolverForLp
			// 
			this.AutoScaleDimensions = new SizeF(8F, 17F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.DarkSeaGreen;
			this.CancelButton = this.ButtonClose;
			this.ClientSize = new Size(681, 532);
			this.Controls.Add(this.PanelMiddleBg);
			this.Controls.Add(this.PanelBottomBg);
			this.Font = new Font("Arial", 9F);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmSolverForLp";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Solver for Linear Problems";
			this.FormClosing += new FormClosingEventHandler(this.FrmSolverForLp_FormClosing);
			this.GroupBoxActionsList.ResumeLayout(false);
			this.GroupBoxActionsList.PerformLayout();
			this.GroupBoxVariables.ResumeLayout(false);
			this.PanelMiddleBg.ResumeLayout(false);
			this.PanelBottomBg.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
