using System.Windows.Forms;
namespace StochasticUta
{
    /// <summary>
    /// probability for transtition points
    /// </summary>
    public partial class FrmCriterionTheshold : Form
    {
        /// <summary>
        /// Set maxThreshold before showing; typed values outside zero to it reset to maximum.
        /// </summary>
        public FrmCriterionTheshold()
        {
            InitializeComponent();
        }
    }
}
