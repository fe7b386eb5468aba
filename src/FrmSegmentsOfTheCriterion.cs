using System.Windows.Forms;
namespace StochasticUta
{
    /// <summary>
    /// functions and variables related to graphical interface
    /// </summary>
    public partial class FrmSegmentsOfTheCriterion : Form
    {
        /// <summary>
        /// Accept returns OK; each rename re-checks that no segment name is empty.
        /// </summary>
        public FrmSegmentsOfTheCriterion()
        {
            InitializeComponent();
        }
    }
}
