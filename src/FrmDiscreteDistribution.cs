/*
 * Edits a discrete probability distribution over one criterion's segments. Load fills a two-column
 * list with each segment name and its probability. The probabilities come from the ';'-separated
 * DistributionText, or are 0 when that text is empty. Double-clicking a row opens a probability
 * dialog and writes the parsed value back. CheckTotal re-sums the column after each change, and
 * the closing handler keeps the form open after Accept until the total rounds to 1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace StochasticUta
{
	public class FrmDiscreteDistribution : System.Windows.Forms.Form
	{

		#region INICIALIZE

		#region CONSTRUCTOR
		public	FrmDiscreteDistribution()
		{
		//Required for Windows Form Designer support
			InitializeComponent();
		}
		#endregion

		#region FIELDS
		/// <summary>
		/// Probabilities joined by ';', one per segment in segment order; empty means every segment
		/// starts at 0.
		/// </summary>
		public	string DistributionText =  "";
		/// <summary>
		/// Index into MainForm's per-criterion segment counts and name arrays; MainForm and this
		/// must be set before Load runs.
		/// </summary>
		public	int CriterionId= -1;
		public	FrmMain MainForm =	null;
		private ListViewColumnSorter lvwColumnSorter;
		#endregion

		#endregion


		#region FORM EVENTS

		#region FORM INIT & CLOSE
		private void FrmDiscreteDistribution_Load(object sender, System.EventArgs e)
		{
			// The i-th piece of the split becomes row i's probability, so the text needs at least
			// as many pieces as the criterion has segments or the indexer throws.
			if (DistributionText != "")
			{
				int i;
				for (i = 0;i<= MainForm.VariablesClass.CriterionNumberOfSegments[CriterionId]-1;i++)
				{
					ListDistributionVaues.Items.Add(MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentName[i]);	
					ListDistributionVaues.Items[i].SubItems.Add(DistributionText.Split(';')[i]);
				}
			}
			else
			{
				int i;
				for (i = 0;i<= MainForm.VariablesClass.CriterionNumberOfSegments[CriterionId]-1;i++)
				{
					ListDistributionVaues.Items.Add(MainForm.VariablesClass.CriterionSegmentStructureArray[CriterionId].CriterionSegmentName[i]);	
					ListDistributionVaues.Items[i].SubItems.Add("0");
				}
			}
			CheckTotal();
		}

		/// <summary>
		/// Set only by Accept; tells FormClosing whether this close must pass the total check.
		/// </summary>
		private bool AcceptPressed = false;	

		private void FrmDiscreteDistribution_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Accept sets the flag, then the dialog's result, which closes the form; cancelling
			// here keeps it open while the total is wrong.
			if (AcceptPressed)
			{
				if(!CheckTotal())
				{
					e.Cancel = true;
					MessageBox.Show(this,"THE SUM OF ALL PROBABLITY VALUES MUST BE 1","TALOS",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					// Cleared so that closing the form another way afterwards is not checked
					// again.
					AcceptPressed= false;
				}
			}
		}
		#endregion

		#region BUTTONS

		private void ButtonClose_Click(object sender, System.EventArgs e)
		{
            // With the flag false FormClosing skips the check; the button's Cancel result is what
            // the caller gets.
            this.AcceptPressed = false;
            this.Close();
		}

		private void ButtonNext_Click(object sender, System.EventArgs e)
		{
			// Sets the flag before the result closes the form, so FormClosing does the check.
			AcceptPressed = true;
			DialogResult = DialogResult.OK;
		}

		#endregion

		#region LISTVIEW EVENTS
		private void ListDistributionVaues_DoubleClick(object sender, System.EventArgs e)
		{
			if (ListDistributionVaues.SelectedItems.Count >0)
			{
				FrmDiscreteDistributionProbability frm= new FrmDiscreteDistributionProbability();
				frm.TextCriterionSegmentName.Text =	ListDistributionVaues.SelectedItems[0].SubItems[0].Text;
				frm.TextValue.Text =				ListDistributionVaues.SelectedItems[0].SubItems[1].Text;
				// The dialog's Accept button returns OK, and only then is its text read back.
				DialogResult d = frm.ShowDialog();

				float r = -1;
				if ( d == DialogResult.OK)
				{
					
                    // Unparsable text leaves the cell as it was; the stored text is what
                    // CheckTotal converts back.
                    if (float.TryParse(frm.TextValue.Text, out r) == true)
                        ListDistributionVaues.SelectedItems[0].SubItems[1].Text = r.ToString();
                    CheckTotal();
				}
			}
		}
		#endregion

		/// <summary>
		/// Sums the second column, rounds the absolute total to three decimals and compares it to
		/// 1: 0.3333+0.3333+0.3334 passes, 0.9996 rounds to 1 and passes, 0.9994 rounds to 0.999
		/// and fails. Every cell must convert to a float.
		/// </summary>
		public bool CheckTotal()	
		{
			float total = 0f;

			foreach ( ListViewItem LVI in ListDistributionVaues.Items )
			{
				total=total+ Convert.ToSingle( LVI.SubItems[1].Text);
			}

			if (Math.Round(Math.Abs(total),3) != 1)
			{
				LabelStatus.Text = "The sum of probability values must be 1.\nThe current total is " + Math.Round(Math.Abs(total),3);
				return false;
			}
			else
			{
				LabelStatus.Text = "Acceptable probability.\nThe current total is " + Math.Round(Math.Abs(total),3);
				return true;
			}
		}
		#endregion

		#region INICIALIZE COMPONENT

		#region DECLARATIONS

		#region Windows User Controls
		public System.Windows.Forms.Panel Panel1;
		public System.Windows.Forms.ColumnHeader ColumnHeaderProbability;
		public System.Windows.Forms.Panel PanelBottomBg;
		public System.Windows.Forms.Button ButtonClose;
		public System.Windows.Forms.Button ButtonNext;
		public System.Windows.Forms.ColumnHeader ColumnHeadervalue;
		public System.Windows.Forms.Panel PanelMiddleBg;
		public System.Windows.Forms.ListView ListDistributionVaues;
		public System.Windows.Forms.Panel Panel2;
		public System.Windows.Forms.Label LabelStatus;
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
			Panel1 = new System.Windows.Forms.Panel();
			ColumnHeaderProbability = new System.Windows.Forms.ColumnHeader();
			PanelBottomBg = new System.Windows.Forms.Panel();
			ButtonClose = new System.Windows.Forms.Button();
			ButtonNext = new System.Windows.Forms.Button();
			ColumnHeadervalue = new System.Windows.Forms.ColumnHeader();
			PanelMiddleBg = new System.Windows.Forms.Panel();
			ListDistributionVaues = new System.Windows.Forms.ListView();
			Panel2 = new System.Windows.Forms.Panel();
			LabelStatus = new System.Windows.Forms.Label();
			PanelBottomBg.SuspendLayout();
			PanelMiddleBg.SuspendLayout();
			Panel2.SuspendLayout();
			SuspendLayout();
			// 
			// Panel1
			// 
			Panel1.Dock = System.Windows.Forms.DockStyle.Right;
			Panel1.Location = new System.Drawing.Point(131, 5);
			Panel1.Name = "Panel1";
			Panel1.Size = new System.Drawing.Size(6, 30);
			Panel1.TabIndex = 11;
			// 
			// ColumnHeaderProbability
			// 
			ColumnHeaderProbability.Text = "Probability";
			ColumnHeaderProbability.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			ColumnHeaderProbability.Width = 80;
			// 
			// PanelBottomBg
			// 
			PanelBottomBg.BackColor = System.Drawing.Color.White;
			PanelBottomBg.Controls.Add(ButtonClose);
			PanelBottomBg.Controls.Add(Panel1);
			PanelBottomBg.Controls.Add(ButtonNext);
			PanelBottomBg.Dock = System.Windows.Forms.DockStyle.Bottom;
			PanelBottomBg.Location = new System.Drawing.Point(0, 229);
			PanelBottomBg.Name = "PanelBottomBg";
			PanelBottomBg.Padding = new System.Windows.Forms.Padding(5);
			PanelBottomBg.Size = new System.Drawing.Size(282, 40);
			PanelBottomBg.TabIndex = 6;
			// 
			// ButtonClose
			// 
			ButtonClose.BackColor = System.Drawing.Color.Transparent;
			ButtonClose.Cursor = System.Windows.Forms.Cursors.Hand;
			ButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			ButtonClose.Dock = System.Windows.Forms.DockStyle.Right;
			ButtonClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			ButtonClose.ForeColor = System.Drawing.Color.Black;
			ButtonClose.Location = new System.Drawing.Point(44, 5);
			ButtonClose.Name = "ButtonClose";
			ButtonClose.Size = new System.Drawing.Size(87, 30);
			ButtonClose.TabIndex = 10;
			ButtonClose.Text = "Close";
			ButtonClose.UseVisualStyleBackColor = false;
			ButtonClose.Click += ButtonClose_Click;
			// 
			// ButtonNext
			// 
			ButtonNext.BackColor = System.Drawing.Color.Transparent;
			ButtonNext.Cursor = System.Windows.Forms.Cursors.Hand;
			ButtonNext.Dock = System.Windows.Forms.DockStyle.Right;
			ButtonNext.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			ButtonNext.ForeColor = System.Drawing.Color.Black;
			ButtonNext.Location = new System.Drawing.Point(137, 5);
			ButtonNext.Name = "ButtonNext";
			ButtonNext.Size = new System.Drawing.Size(117, 30);
			ButtonNext.TabIndex = 12;
			ButtonNext.Text = "Accept";
			ButtonNext.UseVisualStyleBackColor = false;
			ButtonNext.Click += ButtonNext_Click;
			// 
			// ColumnHeadervalue
			// 
			ColumnHeadervalue.Text = "Segment Name";
			ColumnHeadervalue.Width = 110;
			// 
			// PanelMiddleBg
			// 
			PanelMiddleBg.BackColor = System.Drawing.Color.White;
			PanelMiddleBg.Controls.Add(ListDistributionVaues);
			PanelMiddleBg.Controls.Add(Panel2);
			PanelMiddleBg.Dock = System.Windows.Forms.DockStyle.Fill;
			PanelMiddleBg.Location = new System.Drawing.Point(0, 0);
			PanelMiddleBg.Name = "PanelMiddleBg";
			PanelMiddleBg.Padding = new System.Windows.Forms.Padding(2);
			PanelMiddleBg.Size = new System.Drawing.Size(282, 229);
			PanelMiddleBg.TabIndex = 5;
			// 
			// ListDistributionVaues
			// 
			ListDistributionVaues.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			ColumnHeadervalue,
			ColumnHeaderProbability});
			ListDistributionVaues.Dock = System.Windows.Forms.DockStyle.Fill;
			ListDistributionVaues.Font = new System.Drawing.Font("Arial", 9F);
			ListDistributionVaues.ForeColor = System.Drawing.Color.Black;
			ListDistributionVaues.FullRowSelect = true;
			ListDistributionVaues.GridLines = true;
			ListDistributionVaues.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			ListDistributionVaues.Location = new System.Drawing.Point(2, 39);
			ListDistributionVaues.MultiSelect = false;
			ListDistributionVaues.Name = "ListDistributionVaues";
			ListDistributionVaues.ShowGroups = false;
			ListDistributionVaues.ShowItemToolTips = true;
			ListDistributionVaues.Size = new System.Drawing.Size(278, 188);
			ListDistributionVaues.TabIndex = 1;
			ListDistributionVaues.UseCompatibleStateImageBehavior = false;
			ListDistributionVaues.View = System.Windows.Forms.View.Details;
			ListDistributionVaues.DoubleClick += ListDistributionVaues_DoubleClick;
			// 
			// Panel2
			// 
			Panel2.Controls.Add(LabelStatus);
			Panel2.Dock = System.Windows.Forms.DockStyle.Top;
			Panel2.Location = new System.Drawing.Point(2, 2);
			Panel2.Name = "Panel2";
			Panel2.Size = new System.Drawing.Size(278, 37);
			Panel2.TabIndex = 3;
			// 
			// LabelStatus
			// 
			LabelStatus.BackColor = System.Drawing.Color.White;
			LabelStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			LabelStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			LabelStatus.ForeColor = System.Drawing.Color.Black;
			LabelStatus.Location = new System.Drawing.Point(0, 0);
			LabelStatus.Name = "LabelStatus";
			LabelStatus.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			LabelStatus.Size = new System.Drawing.Size(278, 37);
			LabelStatus.TabIndex = 0;
			LabelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FrmDiscreteDistribution
			// 
			AcceptButton = ButtonNext;
			AutoScaleDimensions = new System.Drawing.SizeF(8.0F, 17.0F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.DarkSeaGreen;
			CancelButton = ButtonClose;
			ClientSize = new System.Drawing.Size(282, 269);
			Controls.Add(PanelMiddleBg);
			Controls.Add(PanelBottomBg);
			Font = new System.Drawing.Font("Arial", 9F);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FrmDiscreteDistribution";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Discrete Distribution";
			FormClosing += FrmDiscreteDistribution_FormClosing;
			Load += FrmDiscreteDistribution_Load;
			PanelBottomBg.ResumeLayout(false);
			PanelMiddleBg.ResumeLayout(false);
			Panel2.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion
		#endregion
	}
}
