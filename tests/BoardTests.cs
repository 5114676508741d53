/*
 * Drives the PEiLAB window end to end through the Lab and Board helpers: each test opens both,
 * passes serial packets through board.Reply, fires control events by name and checks controls,
 * queues, the system log and the calibration file. The tests cover port choice,
 * one-packet-per-reply polling and link loss, packet validation and thread marshalling, conversion
 * of counts, calibration loading and acquisition, warning levels, protection faults and the
 * firmware update. ClickUpdate answers modal dialogs from a timer, Controls walks a control tree
 * depth first, and Acquire completes one calibration point. The using blocks dispose both helpers
 * when each test ends.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PEiLAB.Tests
{
    public class BoardTests
    {
        [Fact]
        public void ChosenPortIsOpenedAndABadOneReported()
        {
            using (Board board = new Board())
            using (Lab lab = new Lab())
            {
                Assert.Contains("Successfully opened port: " + Board.PortName, lab.SystemLog);
                ComboBox ports = lab.Get<ComboBox>("ComSelect_cmb");
                lab.Raise("ComSelect_cmb", "OnDropDown");
                Assert.Contains(Board.PortName, ports.Items.Cast<string>());

                // Items.Add returns the new item's index, so the unknown port becomes the
                // selection before the commit event is raised.
                ports.SelectedIndex = ports.Items.Add("/dev/ttyACM7");
                lab.Raise("ComSelect_cmb", "OnSelectionChangeCommitted");
                Assert.Equal("Could not open /dev/ttyACM7", lab.Get<TextBox>("CatchErrors_textBox").Text);
                Assert.Contains("Could not open /dev/ttyACM7", lab.SystemLog);
            }
        }

        [Fact]
        public void OnePacketGoesOutPerReplyStartUpFollowsTheFirstAndSilenceLosesTheLink()
        {
            using (Board board = new Board())
            using (Lab lab = new Lab())
            {
                ListBox sent = lab.Get<ListBox>("SendQueue_listBox");
                lab.Tick();
                // Before any reply the newest sent entry is empty, so a tick alone sends nothing.
                Assert.Equal("", sent.Items[0]);

                board.Reply(lab, "u 0 9400\r");
                string first = (string)sent.Items[0];
                Assert.NotEqual("", first);
                Assert.Contains("u 15 ? \r", lab.Queued());
                Assert.Contains("u 18 ? \r", lab.Queued());
                Assert.Contains("u 14 9400 \r", lab.Queued());
                // The start-up packet comes ahead of the queued queries, so it is the next to go
                // out.
                Assert.Equal("u 6 0 \r", lab.Queued()[0]);
                Assert.Equal("Converter stopped", lab.Get<ListBox>("Messages_listBox").Items[0]);

                lab.Tick();
                // Assert.Same shows that a tick while a reply is still awaited sends no new
                // packet; the same string instance stays on top.
                Assert.Same(first, sent.Items[0]);
                board.Reply(lab, "u 6 0\r");
                Assert.Equal("u 6 0 \r", sent.Items[0]);

                // With the time-out lowered, three silent ticks are enough to report the link
                // lost. Polling then restarts with the first query, and only the start-up packet
                // stays queued.
                lab.Get<NumericUpDown>("TimeOut_numUpDown").Value = 100;
                lab.Tick(3);
                Assert.Contains("Connection to hardware lost", lab.SystemLog);
                Assert.Equal("u 0 ? \r", sent.Items[0]);
                Assert.Equal(new[] { "u 6 0 \r" }, lab.Queued());
            }
        }

        [Fact]
        public void GoodPacketsAreQueuedAndBadOnesRefusedWithTheirReason()
        {
            using (Board board = new Board())
            using (Lab lab = new Lab())
            {
                // A change of txtIn with nothing received parses nothing.
                lab.Raise("txtIn", "OnTextChanged");
                // The leading spaces are dropped before the packet is queued as received.
                board.Reply(lab, "  u 2 329\r");
                Assert.Equal("u 2 329\r", lab.Get<ListBox>("RecvQueue_listBox").Items[0]);
                Assert.Equal("12.0", lab.Grid(2));

                TextBox error = lab.Get<TextBox>("txtError");
                board.Reply(lab, "u 25 3\r");
                Assert.Equal("Not a valid memory location: 25", error.Text);
                lab.Click("txtError");
                Assert.Equal("", error.Text);
                // 21, the highest register that the program writes, is the highest accepted.
                board.Reply(lab, "u 21 1\r");
                Assert.Equal("", error.Text);
                Assert.Equal("u 21 1\r", lab.Get<ListBox>("RecvQueue_listBox").Items[0]);

                board.Reply(lab, "u x 3\r");
                Assert.Equal("Memory location is not an integer: x", lab.Get<TextBox>("CatchErrors_textBox").Text);
                // Each refusal raises ErrorCounter, and clicking the error box clears both the
                // text and the counter.
                Assert.NotEqual((byte)0, lab.Get<byte>("ErrorCounter"));
                lab.Click("CatchErrors_textBox");
                Assert.Equal("", lab.Get<TextBox>("CatchErrors_textBox").Text);
                Assert.Equal((byte)0, lab.Get<byte>("ErrorCounter"));

                // Each pair is a refused packet and the reason that must appear in txtError.
                string[,] refusals = { { "u 22 1\r", "Not a valid memory location: 22" },
                    { "x 1 2\r", "Starting  missing" }, { "u1 2\r", "1st space missing" }, { "u 12\r", "2nd space missing" },
                    { "u 1 2", "3rd space missing" }, { "u 1 70000\r", "Not a valid global variable: 70000" },
                    { "u 1 -1\r", "Not a valid global variable: -1" }, { "u 1 2.5\r", "Global variable is not an integer: 2.5" } };
                for (int i = 0; i < refusals.GetLength(0); i++)
                {
                    // ValidateData returns an empty string for a refused packet and leaves its
                    // reason in txtError.
                    Assert.Equal("", lab.Call("ValidateData", refusals[i, 0]));
                    Assert.Equal(refusals[i, 1], error.Text);
                }
                // 65535 is accepted as a value, while 70000 and -1 above are refused.
                Assert.Equal("u 19 65535\r", lab.Call("ValidateData", "u 19 65535\r"));

                // On Windows DataReceived runs on a thread of the port's, and no tick reads the
                // port: no control is touched there, and the packet is parsed on the window's thread.
                lab.Get<Timer>("FastTimer").Enabled = false;
                // Showing the form creates its handle, which calls marshalled to its thread need.
                lab.Form.Show();
                Label received = lab.Get<Label>("Receive_Lab");
                // A known colour is set first, so the colour change made while the packet is
                // handled raises BackColorChanged, and the handler records the thread that made
                // it.
                received.BackColor = SystemColors.Control;
                System.Threading.Thread painter = null;
                received.BackColorChanged += (sender, e) => painter = System.Threading.Thread.CurrentThread;
                board.Write(lab, "u 2 360\r");
                System.Exception fault = null;
                // Any exception on the serial thread is kept in fault, because an exception thrown
                // on another thread would not fail the test.
                System.Threading.Thread serial = new System.Threading.Thread(() => { try { lab.Call("Port_DataReceived", null, null); } catch (System.Exception e) { fault = e; } });
                serial.Start();
                while (serial.IsAlive)
                {
                    // Pumping messages while the serial thread runs lets calls marshalled from it
                    // run on this thread.
                    Application.DoEvents();
                }
                Assert.Null(fault);
                Assert.Same(System.Threading.Thread.CurrentThread, painter);
                Assert.Equal("u 2 360\r", lab.Get<ListBox>("RecvQueue_listBox").Items[0]);
            }
        }

        [Fact]
        public void CountsBecomeVoltsAmpsPowerEfficiencyAndPeakCurrent()
        {
            using (Board board = new Board())
            using (Lab lab = new Lab())
            {
                foreach (string packet in new[] { "u 0 9400\r", "u 1 256\r", "u 2 329\r", "u 3 692\r", "u 5 4700\r", "u 4 602\r" })
                {
                    board.Reply(lab, packet);
                }
                // The last cell, 83.3, equals 10.0 / 12.0 of the two cells before it, as a
                // percentage.
                Assert.Equal(new[] { "100", "5.0", "12.0", "2", "1", "50", "12.0", "10.0", "83.3" }, lab.Column());
                Assert.Equal("Peak Inductor Current: 2.6A", lab.Get<Label>("Ipk_label").Text);

                // A count below the offset reads 0, and the efficiency is held at 100 %.
                board.Reply(lab, "u 1 100\r");
                Assert.Equal("0", lab.Grid(1));
                board.Reply(lab, "u 1 1023\r");
                Assert.Equal("79.4", lab.Grid(1));
                Assert.Equal("100", lab.Grid(8));

                // The moving average takes the last ten counts: (1023 + 1023 + 100 + 256) / 10.
                lab.Get<CheckBox>("MovAvg_checkBox").Checked = true;
                board.Reply(lab, "u 1 1023\r");
                Assert.Equal("3.4", lab.Grid(1));
            }
        }

        [Fact]
        public void IdLoadsTheCalibrationTypeIsReportedAndAFaultStopsTheRun()
        {
            using (Board board = new Board())
            using (Lab lab = new Lab())
            {
                // Section [7] holds both voltages and [7_100kHz] only the output current, so the
                // input current alone stays uncalibrated.
                File.WriteAllText(Path.Combine(lab.Folder, "System", "PEiLAB_Cal.ini"),
                    "[7]\nVoutScale=1000\nVoutOffset=200\nVinScale=1000\nVinOffset=0\n[7_100kHz]\nIoutScale=5000\nIoutOffset=500\n");
                board.Reply(lab, "u 15 7\r");
                Assert.Contains("User ID is: 7", lab.SystemLog);
                DataGridView cal = lab.Get<DataGridView>("dGVCal");
                // Rows are read in the order input voltage, output voltage, input current, output
                // current.
                Assert.Equal(new object[] { "YES", "YES", "NO", "YES" }, new[] { cal["Calibrated", 0].Value, cal["Calibrated", 1].Value, cal["Calibrated", 2].Value, cal["Calibrated", 3].Value });
                Assert.Equal("1000", cal["Scaling", 1].Value);
                Assert.Equal("Calibration needed for: - Input current", lab.Get<ListBox>("CalInstr_listBox").Items[0]);
                board.Reply(lab, "u 1 700\r");
                // (700 − 200) · 100 / 1000 = 50 fits the loaded output-voltage scale and offset,
                // and (600 − 500) · 100 / 5000 = 2 fits the output current below.
                Assert.Equal("50", lab.Grid(1));
                board.Reply(lab, "u 3 600\r");
                Assert.Equal("2", lab.Grid(3));

                board.Reply(lab, "u 18 1\r");
                Assert.Contains("Connected to Buck-/Boost power board: 1", lab.SystemLog);
                board.Reply(lab, "u 18 4\r");
                Assert.Contains("Connected hardware not recognized: 4", lab.SystemLog);

                // The same fault packet logs nothing before Run is clicked and stops the run after
                // it.
                board.Reply(lab, "u 19 5\r");
                Assert.DoesNotContain("Protection logic", lab.SystemLog);
                lab.Click("Run_Button");
                board.Reply(lab, "u 19 5\r");
                Assert.Contains("Protection logic stopped converter: | Input over current || Input over voltage |", lab.SystemLog);
                Assert.False(lab.Get<Button>("Run_Button").Enabled);
            }
        }

        [Fact]
        public void ValueAboveItsLevelTurnsRedAndStopsTheRunWhenAsked()
        {
            using (Board board = new Board())
            using (Lab lab = new Lab())
            {
                DataGridView grid = lab.Get<DataGridView>("dGVMain");
                // Only row 3 is above its level, so only that cell turns red while row 4 stays
                // white.
                board.Reply(lab, "u 3 1000\r");
                Assert.Equal(Color.Red, grid["ValueRecv", 3].Style.BackColor);
                Assert.Equal(Color.White, grid["ValueRecv", 4].Style.BackColor);
                Assert.True(lab.Get<Button>("Run_Button").Enabled);

                lab.Get<CheckBox>("ShutDownWarning_checkBox").Checked = true;
                lab.Click("Run_Button");
                board.Reply(lab, "u 3 1000\r");
                // With ShutDownWarning checked, the over-level value stops the run: Run is enabled
                // again and the stop packet is next in the queue.
                Assert.True(lab.Get<Button>("Run_Button").Enabled);
                Assert.Equal("u 6 0 \r", lab.Queued()[0]);
                Assert.Contains("Output current -> 5.42A > 5A", lab.SystemLog);

                board.Reply(lab, "u 3 900\r");
                Assert.Equal(Color.White, grid["ValueRecv", 3].Style.BackColor);
            }
        }

        [Fact]
        public void TwoAcquiredPointsGiveScaleAndOffsetThatAreStoredAndReadBack()
        {
            using (Board board = new Board())
            using (Lab lab = new Lab())
            {
                board.Reply(lab, "u 15 7\r");
                Assert.Contains("Calibration needed for: all measurements", lab.SystemLog);
                ComboBox quantity = lab.Get<ComboBox>("Cal_comboBox");
                quantity.SelectedItem = "Input voltage";
                lab.Raise("Cal_comboBox", "OnSelectionChangeCommitted");
                // Choosing a quantity sets the first calibration point, 15, and enables Acquire.
                Assert.Equal(15, lab.Get<NumericUpDown>("X_numUpDown").Value);
                Assert.True(lab.Get<Button>("Acquire_button").Enabled);

                Acquire(lab, board, "u 2 360\r");
                // The label shows the received count times 100, 360 → 36000, beside the point's
                // value; the next point, 60, is then offered and the quantity choice locked.
                Assert.Equal("15 V - 36000 (Digital)", lab.Get<Label>("Acquire_label").Text);
                Assert.Equal(60, lab.Get<NumericUpDown>("X_numUpDown").Value);
                Assert.False(quantity.Enabled);
                Acquire(lab, board, "u 2 824\r");

                string[] stored = File.ReadAllLines(Path.Combine(lab.Folder, "System", "PEiLAB_Cal.ini"));
                // No file existed before, so only the input-voltage pair is written under the ID's
                // section. The scale fits the slope (82400 − 36000) / (60 − 15) ≈ 1031.
                Assert.Equal(new[] { "[7]", "VinScale=1031", "VinOffset=205" }, stored);
                DataGridView cal = lab.Get<DataGridView>("dGVCal");
                Assert.Equal("YES", cal["Calibrated", 0].Value);
                Assert.Equal("1031", cal["Scaling", 0].Value);
                Assert.Equal("205", cal["Offset", 0].Value);
                Assert.Equal("Calibration needed for: - Output voltage - Input current - Output current", lab.Get<ListBox>("CalInstr_listBox").Items[0]);

                // Currents are kept per switching frequency: a frequency without its own section
                // takes the highest one that has one, and recommends a calibration.
                File.AppendAllText(Path.Combine(lab.Folder, "System", "PEiLAB_Cal.ini"), "[7_100kHz]\nIinScale=8000\nIinOffset=500\n");
                lab.Get<NumericUpDown>("Fsw_numUpDown").Value = 50;
                Assert.Contains("Calibration recommended for: Input- and output current at switching frequency: 50kHz", lab.SystemLog);
                Assert.Equal("8000", cal["Scaling", 2].Value);
            }
        }

        [Fact]
        public void UpdateRunsTheProgrammerOnTheChosenFileBetweenClosingAndReopeningThePort()
        {
            using (Board board = new Board())
            using (Lab lab = new Lab())
            {
                // The programmer is copied from the test output into the lab folder, next to a
                // minimal firmware file.
                string programmer = "16-Bit Flash Programmer.exe";
                File.Copy(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, programmer), Path.Combine(lab.Folder, programmer));
                string firmware = Path.Combine(lab.Folder, "firmware.hex");
                File.WriteAllText(firmware, ":0100000000FF\n:00000001FF\n");
                // The dialogs are answered as a user answers them: the file typed and Open
                // pressed, then the message closed. After five seconds every dialog is closed.
                int ticks = 0;
                ClickUpdate(lab, dialog =>
                {
                    Button open = Controls(dialog).OfType<Button>().FirstOrDefault(button => button.Text == "Open");
                    // A dialog with no Open button, such as the closing message, is closed instead
                    // of answered.
                    if (open == null || ++ticks > 50)
                    {
                        dialog.Close();
                        return;
                    }
                    // Only a plain ComboBox with no text is filled with the path; GetType()
                    // excludes derived combo boxes.
                    Controls(dialog).OfType<ComboBox>().First(box => box.GetType() == typeof(ComboBox) && box.Text == "").Text = firmware;
                    open.PerformClick();
                });
                // After the programmer ends, the port is open again and polling runs.
                Assert.Contains("Port is closed for flasher to start", lab.SystemLog);
                Assert.True(lab.Get<System.IO.Ports.SerialPort>("port").IsOpen);
                Assert.True(lab.Get<Timer>("FastTimer").Enabled);
            }
        }

        [Fact]
        public void CancelledUpdateGoesOnPolling()
        {
            using (Lab lab = new Lab())
            {
                // Closing the file dialog cancels the update, so the port is never closed.
                ClickUpdate(lab, dialog => dialog.Close());
                Assert.DoesNotContain("Port is closed for flasher to start", lab.SystemLog);
                Assert.True(lab.Get<Timer>("FastTimer").Enabled);
            }
        }

        /// <summary>Chooses Update while a timer, ticking in the dialogs' modal loops, answers them.</summary>
        static void ClickUpdate(Lab lab, System.Action<Form> answer)
        {
            // The timer starts before the menu click because the click blocks inside the dialogs'
            // modal loops, where a Windows Forms timer still ticks.
            Timer user = new Timer();
            user.Interval = 100;
            user.Tick += (sender, e) =>
            {
                // ToArray takes a snapshot, since closing a dialog changes Application.OpenForms
                // during the loop.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(form => form != lab.Form).ToArray())
                {
                    answer(dialog);
                }
            };
            user.Start();
            lab.Raise("updateToolStripMenuItem", "OnClick");
            user.Stop();
        }

        /// <summary>
        /// Yields each child before its own descendants, depth first, so controls nested in panels
        /// are found as well.
        /// </summary>
        static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandchild in Controls(child))
                {
                    yield return grandchild;
                }
            }
        }

        static void Acquire(Lab lab, Board board, string reading)
        {
            // Ten identical replies are passed through before the click, so all of the last ten
            // counts are the same reading.
            for (int i = 0; i < 10; i++)
            {
                board.Reply(lab, reading);
            }
            lab.MouseClick("Acquire_button");
            // The click must enable Delay_timer; its tick is then raised by hand, so the
            // acquisition completes without waiting for the interval.
            Assert.True(lab.Get<Timer>("Delay_timer").Enabled);
            lab.Raise("Delay_timer", "OnTick");
        }
    }
}
