/*
 * Tests cover start-up and shutdown of the form through Lab. They check the folders created, the
 * tab pages, the port list and the system log entries. A configuration file is saved on close, and
 * a second Lab opened on the same folder must show the saved values; a file with a bad entry must
 * keep the values read before that entry. Further tests check colouring, saving and clearing of
 * the system log, the details panel toggled by a typed word, and the help window.
 */
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PEiLAB.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartMakesFoldersListsPortsAndReportsMissingSettings()
        {
            using (Lab lab = new Lab())
            {
                Assert.True(Directory.Exists(Path.Combine(lab.Folder, "Logs")));
                Assert.True(Directory.Exists(Path.Combine(lab.Folder, "System")));
                Assert.Equal(new[] { "Main", "Options", "Calibration", "Log", "System log" },
                    lab.Get<TabControl>("tabControl").TabPages.Cast<TabPage>().Select(page => page.Text));
                Assert.Contains("User interface started", lab.SystemLog);
                Assert.Contains("Could not load configuration file", lab.SystemLog);
                // The port combo box must list exactly the system's serial ports, sorted with the
                // current culture's comparer.
                Assert.Equal(SerialPort.GetPortNames().OrderBy(name => name, System.StringComparer.CurrentCulture),
                    lab.Get<ComboBox>("ComSelect_cmb").Items.Cast<string>());
            }
        }

        [Fact]
        public void ClosingSavesTheSettingsThatTheNextStartShows()
        {
            string folder;
            using (Lab lab = new Lab())
            {
                folder = lab.Folder;
                lab.Get<TrackBar>("DutyCycle_Slider").Value = 300;
                lab.Get<NumericUpDown>("VinWarn_numUpDown").Value = 25.5m;
                lab.Get<CheckBox>("ShutDownWarning_checkBox").Checked = true;
                lab.Get<RadioButton>("I_radioButton").Checked = true;
                lab.ClearQueue();
                // OnFormClosed is raised directly with a user-close reason. The stop command must
                // be the first command queued, and the settings file must contain key=value lines.
                lab.RaiseOn(lab.Form, "OnFormClosed", new FormClosedEventArgs(CloseReason.UserClosing));
                Assert.Equal("u 6 0 \r", lab.Queued()[0]);
                Assert.Contains("DutyCycle_Slider=300", File.ReadAllLines(Path.Combine(folder, "System", "PEiLAB_Config.ini")));
            }
            // Passing the first folder reloads the saved file, so the values set above must
            // reappear.
            using (Lab lab = new Lab(folder))
            {
                Assert.Contains("Configuration file loaded", lab.SystemLog);
                Assert.Equal(300, lab.Get<TrackBar>("DutyCycle_Slider").Value);
                Assert.Equal(25.5m, lab.Get<NumericUpDown>("VinWarn_numUpDown").Value);
                Assert.True(lab.Get<CheckBox>("ShutDownWarning_checkBox").Checked);
                Assert.True(lab.Get<RadioButton>("I_radioButton").Checked);
            }
        }

        [Fact]
        public void ASettingThatFailsToLoadKeepsTheValuesReadBeforeIt()
        {
            string folder;
            using (Lab first = new Lab())
            {
                folder = first.Folder;
            }
            // The second value cannot be parsed as a number. The value before it (300) must be
            // kept, and the one after it must stay at its default of 10, not 20.
            File.WriteAllText(Path.Combine(folder, "System", "PEiLAB_Config.ini"), "[Values]\nDutyCycle_Slider=300\nVRef_Slider=high\nP_numUpDown=20\n");
            using (Lab lab = new Lab(folder))
            {
                Assert.Contains("Could not load configuration file", lab.SystemLog);
                Assert.Equal(300, lab.Get<TrackBar>("DutyCycle_Slider").Value);
                Assert.Equal(10, lab.Get<NumericUpDown>("P_numUpDown").Value);
            }
        }

        [Fact]
        public void SystemLogMarksWarningsInRedAndIsSavedAndCleared()
        {
            using (Lab lab = new Lab())
            {
                RichTextBox log = lab.Get<RichTextBox>("SystemLog_richTextBox");
                // The first five characters of each message are selected to read their colour.
                // Colours are compared through ToArgb because Color equality also compares named
                // state.
                log.Select(log.Text.IndexOf("Could not load"), 5);
                Assert.Equal(Color.Red.ToArgb(), log.SelectionColor.ToArgb());
                log.Select(log.Text.IndexOf("User interface started"), 5);
                Assert.Equal(Color.Black.ToArgb(), log.SelectionColor.ToArgb());

                // Saving writes the system log to Logs/PEiLAB_SysLog.txt. Clearing leaves it
                // empty.
                lab.MouseClick("SaveSystemLog_button");
                Assert.Contains("User interface started", File.ReadAllText(Path.Combine(lab.Folder, "Logs", "PEiLAB_SysLog.txt")));
                lab.MouseClick("ClearSystemLog_button");
                Assert.Equal("", lab.SystemLog);
            }
        }

        [Fact]
        public void DetailsPanelShowsOnlyForTheServiceWord()
        {
            using (Lab lab = new Lab())
            {
                lab.Form.Show();
                lab.Get<TabControl>("tabControl").SelectedIndex = 1;
                TextBox details = lab.Get<TextBox>("Details_textBox");
                // The details tab and the path box appear only for this exact text, and leaving
                // the box clears it in both cases.
                details.Text = "drink^juice";
                lab.Raise("Details_textBox", "OnLeave");
                Assert.True(lab.Get<TabControl>("Details_tabControl").Visible);
                Assert.True(lab.Get<TextBox>("DataLog_pathBox").Visible);
                Assert.Equal("", details.Text);
                details.Text = "juice";
                lab.Raise("Details_textBox", "OnLeave");
                // Any other word hides the panel again.
                Assert.False(lab.Get<TabControl>("Details_tabControl").Visible);
                Assert.Equal("", details.Text);
            }
        }

        [Fact]
        public void HelpMenuOpensTheHelpWindow()
        {
            using (Lab lab = new Lab())
            {
                lab.Raise("helpToolStripMenuItem", "OnClick");
                // Single fails unless exactly one HelpForm is open. It is closed so it does not
                // outlive the test.
                HelpForm help = Application.OpenForms.OfType<HelpForm>().Single();
                Assert.True(help.Visible);
                help.Close();
            }
        }
    }
}
