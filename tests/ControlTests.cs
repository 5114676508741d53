/*
 * Tests drive the main form through Lab: each test changes a control as a user would, then checks
 * the serial commands Lab has queued and the resulting control states. Most tests clear the queue
 * first, so each assertion sees only the commands caused by the step under test. Commands are
 * space-separated "u <number> <value>" strings ending in a carriage return. Open loop, closed
 * loop, run and stop, switching frequency, option check boxes and demo mode are covered.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PEiLAB.Tests
{
    public class ControlTests
    {
        [Fact]
        public void OpenLoopSendsModeAndDutyCycle()
        {
            using (Lab lab = new Lab())
            {
                lab.ClearQueue();
                lab.Click("OpenLoop_radioButton");
                // Selecting open loop queues the mode command before the duty command, and the
                // test expects exactly that order.
                Assert.Equal(new[] { "u 12 1 \r", "u 7 4700 \r" }, lab.Queued());
                Assert.True(lab.Get<GroupBox>("OpenLoop_groupBox").Enabled);
                Assert.False(lab.Get<GroupBox>("ClosedLoop_groupBox").Enabled);

                lab.ClearQueue();
                // The expected duty value scales with the slider: 255 shows 25.5 on the label and
                // 9400 × 0.255 = 2397. At the start, 4700 is 9400 × 0.5.
                lab.Get<TrackBar>("DutyCycle_Slider").Value = 255;
                Assert.Equal(new[] { "u 7 2397 \r" }, lab.Queued());
                Assert.Equal("25.5", lab.Get<Label>("DutyCycle_label").Text);
            }
        }

        [Fact]
        public void ClosedLoopSendsModeReferenceControllerAndGains()
        {
            using (Lab lab = new Lab())
            {
                lab.ClearQueue();
                lab.Click("ClosedLoop_radioButton");
                // Entering closed loop queues the mode, then the reference, then the controller
                // type and its three gain values, in this exact order.
                Assert.Equal(new[] { "u 12 0 \r", "u 7 256 \r", "u 8 3 \r", "u 9 587 \r", "u 10 94 \r", "u 11 0 \r" }, lab.Queued());
                Assert.Equal("Run Converter in Closed Loop", lab.Get<Button>("Run_Button").Text);

                lab.ClearQueue();
                lab.Get<TrackBar>("VRef_Slider").Value = 120;
                Assert.Equal(new[] { "u 7 328 \r" }, lab.Queued());

                lab.ClearQueue();
                lab.Get<RadioButton>("P_radioButton").Checked = true;
                Assert.Contains("u 8 1 \r", lab.Queued());
                Assert.Equal(0, lab.Get<NumericUpDown>("I_numUpDown").Value);
                Assert.False(lab.Get<NumericUpDown>("I_numUpDown").Enabled);
                Assert.Equal("P - Controller", lab.Get<Label>("Controller_label").Text);

                lab.Get<RadioButton>("I_radioButton").Checked = true;
                lab.ClearQueue();
                lab.Get<NumericUpDown>("I_numUpDown").Value = 320;
                Assert.Equal(new[] { "u 9 587 \r", "u 10 188 \r", "u 11 0 \r" }, lab.Queued());
            }
        }

        [Fact]
        public void RunSendsStartFirstAndLocksModeStopWritesTheLog()
        {
            using (Lab lab = new Lab())
            {
                // Demo mode is switched on before Run. The first queued command after Run must be
                // the start command.
                lab.Click("DemoMode_checkBox");
                lab.Click("Run_Button");
                Assert.Equal("u 6 1 \r", lab.Queued()[0]);
                Assert.False(lab.Get<RadioButton>("OpenLoop_radioButton").Enabled);
                Assert.False(lab.Get<RadioButton>("ClosedLoop_radioButton").Enabled);
                Assert.False(lab.Get<NumericUpDown>("Fsw_numUpDown").Enabled);

                // Two ticks while running add two log rows. Stop then queues the stop command
                // first, unlocks the mode controls and writes one log file.
                lab.Tick(2);
                lab.Click("Stop_Button");
                Assert.Equal("u 6 0 \r", lab.Queued()[0]);
                Assert.True(lab.Get<RadioButton>("OpenLoop_radioButton").Enabled);
                Assert.True(lab.Get<Button>("Run_Button").Enabled);
                string[] logs = Directory.GetFiles(Path.Combine(lab.Folder, "Logs"), "log-*.txt");
                Assert.Single(logs);
                // The number of carriage returns gives the line count: "a\rb\r" splits into three
                // parts, minus one is 2, matching the two ticks.
                Assert.Equal(2, File.ReadAllText(logs[0]).Split('\r').Length - 1);
            }
        }

        [Fact]
        public void SwitchingFrequencySendsPeriodAndResendsDutyInOpenLoop()
        {
            using (Lab lab = new Lab())
            {
                lab.ClearQueue();
                // The period value is inversely proportional to the frequency: 50 gives 18800 and
                // 200 gives 4700. In open loop the duty value (half of 18800 here) is resent after
                // it.
                lab.Get<NumericUpDown>("Fsw_numUpDown").Value = 50;
                Assert.Equal(new[] { "u 14 18800 \r", "u 7 9400 \r" }, lab.Queued());

                lab.Click("ClosedLoop_radioButton");
                lab.ClearQueue();
                lab.Get<NumericUpDown>("Fsw_numUpDown").Value = 200;
                // In closed loop only the period is sent. No duty command follows.
                Assert.Equal(new[] { "u 14 4700 \r" }, lab.Queued());
            }
        }

        [Fact]
        public void OptionsSendSyncAndProtectionAndSetThePollInterval()
        {
            using (Lab lab = new Lab())
            {
                // Each toggle of the sync box is checked against the first queued entry.
                lab.Get<CheckBox>("SyncSwitch_checkBox").Checked = true;
                Assert.Equal("u 13 1 \r", lab.Queued()[0]);
                lab.Get<CheckBox>("SyncSwitch_checkBox").Checked = false;
                Assert.Equal("u 13 0 \r", lab.Queued()[0]);

                lab.ClearQueue();
                lab.Get<CheckBox>("DSP_OCProt_checkBox").Checked = true;
                Assert.Equal(new[] { "u 21 1 \r" }, lab.Queued());
                lab.ClearQueue();
                // Changing the poll interval must set FastTimer.Interval and resend the protection
                // state that was already ticked.
                lab.Get<NumericUpDown>("FastTimer_numUpDown").Value = 200;
                Assert.Equal(200, lab.Get<Timer>("FastTimer").Interval);
                Assert.Equal(new[] { "u 21 1 \r" }, lab.Queued());
            }
        }

        [Fact]
        public void DemoModeComputesTheGridAndLeavingItZeroesItAndResendsTheController()
        {
            using (Lab lab = new Lab())
            {
                lab.Click("DemoMode_checkBox");
                lab.Tick();
                // Not running: only the switching frequency and the input voltage are shown.
                Assert.Equal(new[] { "100", "0", "12", "0", "0", "0", "0", "0", "0" }, lab.Column());

                lab.Click("Run_Button");
                lab.Tick();
                Assert.Equal(new[] { "100", "6", "12", "2", "1.11", "50", "13.33", "12", "90" }, lab.Column());

                lab.Click("Stop_Button");
                lab.Get<TrackBar>("VRef_Slider").Value = 60;
                lab.Click("ClosedLoop_radioButton");
                lab.Click("Run_Button");
                lab.Tick();
                Assert.Equal("6", lab.Grid(1));
                Assert.Equal("50", lab.Grid(5));

                lab.Click("Stop_Button");
                lab.ClearQueue();
                // Leaving demo mode zeroes the whole column and queues the controller type and
                // gains again, without the mode or reference commands.
                lab.Click("DemoMode_checkBox");
                Assert.Equal(new[] { "0", "0", "0", "0", "0", "0", "0", "0", "0" }, lab.Column());
                Assert.Equal(new[] { "u 8 3 \r", "u 9 587 \r", "u 10 94 \r", "u 11 0 \r" }, lab.Queued());
            }
        }
    }
}
