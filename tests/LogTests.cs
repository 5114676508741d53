/*
 * Tests check the data log and the measurement grid. With demo mode on, each tick adds a timed row
 * to dGV_Log, and the rows are written to a log file and cleared by hand, by the store button or
 * by the interval setting. A second test clicks the Log and UpdateData check boxes in dGVMain and
 * checks how ticks spread to dependent rows and which rows are requested on a tick. ClickCell
 * reproduces a real mouse click because the grid reacts to click events, not to changed cell
 * values.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PEiLAB.Tests
{
    public class LogTests
    {
        [Fact]
        public void DataLogGrowsIsClearedStoredAndWrittenEveryInterval()
        {
            using (Lab lab = new Lab())
            {
                DataGridView log = lab.Get<DataGridView>("dGV_Log");
                lab.Click("DemoMode_checkBox");
                lab.Get<CheckBox>("LogData_checkBox").Checked = true;
                lab.Tick(2);
                // Two ticks give two rows, and the second row's Time cell begins with "00:".
                Assert.Equal(2, log.Rows.Count);
                Assert.StartsWith("00:", log["Time", 1].Value.ToString());
                Assert.Equal("12", log[3, 1].Value);

                // Clearing removes every row and resets Log_label to "???".
                lab.Click("Clear_button");
                Assert.Equal(0, log.Rows.Count);
                Assert.Equal("???", lab.Get<Label>("Log_label").Text);

                // With an interval of 10, eleven ticks make the tenth row trigger a write of ten
                // lines and a clear. The eleventh tick leaves one row.
                lab.Get<NumericUpDown>("ClearLogInterval_numUpDown").Value = 10;
                lab.Tick(11);
                Assert.Equal(1, log.Rows.Count);
                string[] written = Directory.GetFiles(Path.Combine(lab.Folder, "Logs"), "log-*.txt");
                Assert.Single(written);
                Assert.Equal(10, File.ReadAllText(written[0]).Split('\r').Length - 1);

                Directory.CreateDirectory(Path.Combine(lab.Folder, "Stored"));
                // The relative path is expected to resolve under lab.Folder, so the stored file is
                // looked for there. Storing also empties the log.
                lab.Get<TextBox>("DataLog_pathBox").Text = ".\\Stored";
                lab.Click("StoreData_Button");
                Assert.Equal(0, log.Rows.Count);
                Assert.Single(Directory.GetFiles(Path.Combine(lab.Folder, "Stored"), "log-*.txt"));

                lab.ClearQueue();
                // Request queues a query, with "?" as the value, for parameters 1 to 5 in order.
                lab.Click("Request_Button");
                Assert.Equal(new[] { "u 1 ? \r", "u 2 ? \r", "u 3 ? \r", "u 4 ? \r", "u 5 ? \r" }, lab.Queued());
            }
        }

        [Fact]
        public void ClickedRowsCarryTheirTicksToTheRowsThatNeedThem()
        {
            using (Lab lab = new Lab())
            {
                DataGridView grid = lab.Get<DataGridView>("dGVMain");
                // Unticking UpdateData on row 1 also unticks its Log box and UpdateData on rows 7
                // and 8. It makes row 7's Log read-only and greys the descriptions, while row 6
                // stays ticked.
                ClickCell(lab, grid, "UpdateData", 1);
                Assert.False((bool)grid["UpdateData", 1].Value);
                Assert.False((bool)grid["Log", 1].Value);
                Assert.False((bool)grid["UpdateData", 7].Value);
                Assert.True(grid["Log", 7].ReadOnly);
                Assert.False((bool)grid["UpdateData", 8].Value);
                Assert.True((bool)grid["UpdateData", 6].Value);
                Assert.Equal(Color.Gray, grid["Description", 1].Style.ForeColor);
                Assert.Equal(Color.Gray, grid["Description", 8].Style.ForeColor);

                // Ticking Log on row 1 re-ticks UpdateData on rows 1, 7 and 8, unlocks row 7's Log
                // box and turns the description blue.
                ClickCell(lab, grid, "Log", 1);
                Assert.True((bool)grid["UpdateData", 1].Value);
                Assert.True((bool)grid["UpdateData", 7].Value);
                Assert.False(grid["Log", 7].ReadOnly);
                Assert.True((bool)grid["UpdateData", 8].Value);
                Assert.Equal(Color.Blue, grid["Description", 1].Style.ForeColor);

                // Unticking row 4 clears rows 6 and 8, but row 7 stays ticked because row 1 still
                // holds it.
                ClickCell(lab, grid, "UpdateData", 4);
                Assert.False((bool)grid["UpdateData", 6].Value);
                Assert.False((bool)grid["UpdateData", 8].Value);
                Assert.True((bool)grid["UpdateData", 7].Value);

                // Rows that are not ticked for update are not requested.
                lab.Get<Label>("Recv_label").BackColor = Color.Silver;
                lab.ClearQueue();
                lab.Tick();
                // Row 5 is still requested on a tick, but row 4, which was unticked, is not.
                Assert.Contains("u 5 ? \r", lab.Queued());
                Assert.DoesNotContain("u 4 ? \r", lab.Queued());
            }
        }

        /// <summary>
        /// Clicks the check box as a user does, on the shown grid: mouse down, then the click and
        /// mouse up that the control raises when the button is released. Mono toggles the box
        /// after CellClick, before CellContentClick.
        /// </summary>
        static void ClickCell(Lab lab, DataGridView grid, string column, int row)
        {
            // The form is shown and pending messages are processed so the grid is laid out.
            // GetCellDisplayRectangle returns an empty rectangle for cells that are not displayed.
            lab.Form.Show();
            Application.DoEvents();
            Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns[column].Index, row, false);
            // The click point is the centre of the cell, so it falls on the check box content.
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            lab.RaiseOn(grid, "OnMouseDown", click);
            lab.RaiseOn(grid, "OnMouseClick", click);
            lab.RaiseOn(grid, "OnMouseUp", click);
        }
    }
}
