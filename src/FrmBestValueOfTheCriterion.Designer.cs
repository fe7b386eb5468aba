using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace StochasticUta {
	public partial class FrmBestValueOfTheCriterion : Form {
		public FrmBestValueOfTheCriterion() {
			InitializeComponent();
		}
		private bool ContainsDot = false;
		public float MaxValue = 1.0f;
		public float MinValue = 1.0f;
		private void TextValue_KeyPress(object sender, KeyPressEventArgs ex) {
			int Chr = Convert.ToInt32(ex.KeyChar);
			if(!(((Chr >= 48 && Chr <= 57) || (Chr == 127) || (Chr == 8) || (Chr == 46) || (Chr == 44)))) {
				ex.Handled = true;
			}
			if(Chr == 46 && ContainsDot) {
				ex.Handled = true;
			}
		}
		private void ButtonClose_Click(object sender, EventArgs e) {
			this.Close();
		}
		private void TextValue_TextChanged(object sender, EventArgs e) {
			if(TextValue.Text == "") {
				this.ButtonNext.Enabled = false;
			} else {
				this.ButtonNext.Enabled = true;
				if(TextValue.Text.Contains(".")) {
					ContainsDot = true;
				} else {
					ContainsDot = false;
				}
			}
		}
		private void ButtonNext_EnabledChanged(object sender, EventArgs e) {
			Control ctrl = (Control)sender;
			if(ctrl.Enabled) {
				ctrl.BackColor = Color.LemonChiffon;
			} else {
				ctrl.BackColor = Color.White;
			}
		}
	}
}
