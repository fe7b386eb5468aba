using System;
using System.Windows.Forms;

namespace StochasticUta
{
    /// <summary>
    /// Status-text helpers for the forms; each writes straight to the control, so callers on a
    /// worker thread must marshal to the UI thread first.
    /// </summary>
    class ClassText
    {

        #region SetText Methods

        /// <summary>
        /// Set the value of StatusLabel in Results Form
        /// </summary>
        /// <param name="ctr">Status Label</param>
        public static void SetText(ToolStripStatusLabel ctr, String txt)
        {
            // A null control raises NullReferenceException here.
            ctr.Text = txt;
        }

        /// <summary>
        /// Sets the Text of a Label
        /// </summary>
        /// <param name="ctr">Label to change</param>
        /// <param name="txt">Value to set in the Label</param>
        public static void SetTextLabel(Label ctr, String txt)
        {
            ctr.Text = txt;
        }

        #endregion
    }
}
