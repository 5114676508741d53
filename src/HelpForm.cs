using System;
using System.Drawing;
using System.Windows.Forms;

namespace PEiLAB
{
    /// <summary>
    /// Opened from the Help menu: a short, read-only guide to the tabs.
    /// </summary>
    public class HelpForm : Form
    {
        public HelpForm()
        {
            TextBox help = new TextBox();
            help.Dock = DockStyle.Fill;
            help.Multiline = true;
            help.ReadOnly = true;
            help.Text = "Main: choose the port, open or closed loop, duty cycle or output voltage, controller and gains, then Run and Stop the converter. The grid shows the readings; tick UpdateData to poll a row and Log to log it.\r\n\r\n"
                + "Options: poll interval, time-out, moving average, demo mode, synchronous switching, over-current protection and the warning levels.\r\n\r\n"
                + "Calibration: choose a quantity, apply a low and then a high reference and press Acquire for each.\r\n\r\n"
                + "Log: the data logged while the converter runs; Clear, Store to a file, or Request new readings.\r\n\r\n"
                + "System log: what the program did; Clear, or Save to Logs\\PEiLAB_SysLog.txt.";
            Controls.Add(help);
            ClientSize = new Size(420, 300);
            Text = "PEiLAB Help";
        }
    }
}
