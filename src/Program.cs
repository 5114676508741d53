/*
 * Starts the Windows Forms application: turns on visual styles, then runs the PEiLAB window until
 * it closes.
 */
using System;
using System.Windows.Forms;

namespace PEiLAB
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new PEiLAB());
        }
    }
}
