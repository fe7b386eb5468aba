/*
 * Acts as a small menu: each of the three buttons closes this window, then toggles one form held
 * on ClassForms, showing it if hidden and hiding it if already visible.
 */
using System;
using System.Windows.Forms;

namespace StochasticUta
{
    public partial class FrmRobustnessAnalysis : Form
    {
        public FrmRobustnessAnalysis()
        {
            InitializeComponent();
        }

        private void ButtonSpaceTomography_Click(object sender, EventArgs e)
        {
            this.Close();
            // Because Visible picks the branch, choosing the same button again from a reopened
            // menu hides the form the first choice showed.
            if (ClassForms.SimulationForm.Visible) ClassForms.SimulationForm.Hide();
            else ClassForms.SimulationForm.Show();
        }

        private void ButtonCriteriaCompression_Click(object sender, EventArgs e)
        {
            this.Close();
            if (ClassForms.CompressionForm.Visible) ClassForms.CompressionForm.Hide();
            else ClassForms.CompressionForm.Show();
        }

        private void ButtonCriteriaPriorities_Click(object sender, EventArgs e)
        {
            this.Close();
            if (ClassForms.PrioritiesForm.Visible) ClassForms.PrioritiesForm.Hide();
            else ClassForms.PrioritiesForm.Show();
        }
    }
}
