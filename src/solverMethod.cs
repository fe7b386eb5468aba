/*
 * Names the two solver variants: MaxUta is 0 and MaxMinUta is 1.
 */
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace StochasticUta
{
    public enum solverMethod { MaxUta = 0, MaxMinUta = 1 }
}
