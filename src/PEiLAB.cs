/*
 * Runs a Windows Forms front end that talks to a board over a serial port and shows its readings
 * in a nine-row grid, dGVMain, from which power, efficiency and peak inductor current are worked
 * out. Text commands are queued in Send_Queue and written one per call by sendString, and
 * SendWithHighPriority can put one at the head of that queue. In demo mode, DemoModeCalc fills the
 * same grid from the demo controls, so warning checks and data logging work the same way as with
 * live data. Each update can add a row to dGV_Log, which is flushed by WriteDataLog once it
 * reaches a set length. Settings are saved to and loaded from an ini file. The constructor builds
 * the grids and lists the ports before it loads settings and runs the change handlers.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing;

namespace PEiLAB
{
    public partial class PEiLAB : Form
    {


        #region Declarations
        // Read ADC as 10 bit integer
        private const int ADCMax = 1023;
        // Voltage and current scaling factors
        private const int VScaleDefault = 1030;
        /// <summary>
        /// VOffsetDefault seeds both VoutOffset and VinOffset, just as VScaleDefault seeds both
        /// voltage scales.
        /// </summary>
        private const int VOffsetDefault = 205;
        /// <summary>
        /// IScaleDefault and IOffsetDefault seed the scale and offset of both current channels,
        /// Iout and Iin.
        /// </summary>
        private const int IScaleDefault = 9000;
        private const int IOffsetDefault = 512;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Counts the timer ticks that found no reply. Past the time-out the link counts as lost.
        /// </summary>
        private byte ticksWithoutReply = 0;
        /// <summary>
        /// Incremented by SetCatchErrors on the UI thread each time an error text is shown; being a
        /// byte, it wraps from 255 back to 0.
        /// </summary>
        private byte ErrorCounter = 0;
        private bool toggle = false;
        /// <summary>
        /// Either this or LogData_checkBox being true is enough to make DataLogUpdate capture a
        /// row.
        /// </summary>
        private bool logEnabled = false;
        private bool EnableCalc = false;
        private bool connected = false;
        private int y2;
        private int y1;
        private decimal x2;
        private decimal x1;

        #endregion Declarations

        #region Form controls
        private System.Windows.Forms.CheckBox DSP_OCProt_checkBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
        private System.Windows.Forms.TextBox DataLog_pathBox;
        private System.Windows.Forms.TextBox Details_textBox;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TabControl Details_tabControl;
        private System.Windows.Forms.TabPage CommDetail_tab;
        private System.Windows.Forms.TabPage CalDetails_tab;
        private System.Windows.Forms.TabPage ErrorDetails_tab;
        private System.Windows.Forms.TabPage ADCDetails_tab;
        private System.Windows.Forms.Label Ipk_label;
        private System.Windows.Forms.ListBox CalInstr_listBox;
        private System.Windows.Forms.Button SaveSystemLog_button;
        private System.Windows.Forms.GroupBox GeneralOptions_groupBox;
        private System.Windows.Forms.ListBox Messages_listBox;
        private System.Windows.Forms.TextBox CalIni_textBox;
        private System.Windows.Forms.RichTextBox SystemLog_richTextBox;
        private System.Windows.Forms.Button ClearSystemLog_button;
        private System.Windows.Forms.TabPage SystemLog_tab;
        private System.Windows.Forms.Label Acquire_label;
        private System.Windows.Forms.Timer Delay_timer;
        private System.Windows.Forms.RichTextBox Cal_comboBox_richTextBox;
        private System.Windows.Forms.Label Unit_label;
        private System.Windows.Forms.PictureBox Logo_pictureBox;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Scaling;
        private System.Windows.Forms.DataGridViewTextBoxColumn Offset;
        private System.Windows.Forms.DataGridViewTextBoxColumn Calibrated;
        private System.Windows.Forms.DataGridViewTextBoxColumn Meas;
        /// <summary>
        /// Calibration grid; dataGridViewInit gives it four rows named in its Meas column: input
        /// voltage, output voltage, input current, output current.
        /// </summary>
        private System.Windows.Forms.DataGridView dGVCal;
        private System.Windows.Forms.NumericUpDown X_numUpDown;
        private System.Windows.Forms.Button Acquire_button;
        private System.Windows.Forms.ComboBox Cal_comboBox;
        private System.Windows.Forms.TabPage Calibration_tab;
        private System.Windows.Forms.NumericUpDown Fsw_numUpDown;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button Run_Button;
        private System.Windows.Forms.Button Stop_Button;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox Recv_listBox;
        private System.Windows.Forms.NumericUpDown I_numUpDown;
        private System.Windows.Forms.NumericUpDown D_numUpDown;
        private System.Windows.Forms.NumericUpDown P_numUpDown;
        private System.Windows.Forms.GroupBox ConverterOptions_groupBox;
        private System.Windows.Forms.CheckBox SyncSwitch_checkBox;
        private System.Windows.Forms.NumericUpDown VinDemo_numUpDown;
        private System.Windows.Forms.NumericUpDown IoutDemo_numUpDown;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown EffDemo_numUpDown;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox DemoMode_groupBox;
        private System.Windows.Forms.CheckBox DemoMode_checkBox;
        private System.Windows.Forms.CheckBox ShutDownWarning_checkBox;
        private System.Windows.Forms.Label IinWarn_label;
        private System.Windows.Forms.NumericUpDown VinWarn_numUpDown;
        private System.Windows.Forms.NumericUpDown IinWarn_numUpDown;
        private System.Windows.Forms.Label VoutWarn_label;
        private System.Windows.Forms.NumericUpDown IoutWarn_numUpDown;
        private System.Windows.Forms.NumericUpDown VoutWarn_numUpDown;
        private System.Windows.Forms.Label IoutWarn_label;
        private System.Windows.Forms.Label VinWarn_label;
        private System.Windows.Forms.GroupBox Warning_groupBox;
        private System.Windows.Forms.NumericUpDown FastTimer_numUpDown;
        private System.Windows.Forms.Label FastTimer_label;
        private System.Windows.Forms.Label DutyCycleMin_label;
        private System.Windows.Forms.Label DutyCycleMax_label;
        private System.Windows.Forms.TrackBar VRef_Slider;
        private System.Windows.Forms.Label VRefMax_label;
        private System.Windows.Forms.Label VRefMin_label;
        private System.Windows.Forms.Label VRef_label;
        private System.Windows.Forms.Label DutyCycle_label;
        private System.Windows.Forms.Label BadData_label;
        private System.Windows.Forms.Label Send_label;
        private System.Windows.Forms.Label Recv_label;
        private System.Windows.Forms.Button StoreData_Button;
        private System.Windows.Forms.CheckBox LogData_checkBox;
        private System.Windows.Forms.TabPage Log_tab;
        private System.Windows.Forms.NumericUpDown ClearLogInterval_numUpDown;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button Request_Button;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time;
        /// <summary>
        /// Column 0 is the elapsed Time column, and dataGridViewInit appends one column per dGVMain
        /// row, so column ii + 1 mirrors row ii.
        /// </summary>
        private System.Windows.Forms.DataGridView dGV_Log;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Log;
        private System.Windows.Forms.DataGridViewCheckBoxColumn UpdateData;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValueRecv;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Index;
        /// <summary>
        /// Nine rows addressed by fixed index throughout this class: 0 frequency, 1 output voltage,
        /// 2 input voltage, 3 output current, 4 input current, 5 duty cycle, 6 input power, 7
        /// output power, 8 efficiency.
        /// </summary>
        private System.Windows.Forms.DataGridView dGVMain;
        private System.Windows.Forms.NumericUpDown TimeOut_numUpDown;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TabPage Options_tab;
        private System.Windows.Forms.TabPage Main_tab;
        private System.Windows.Forms.Label SendQueue_label;
        private System.Windows.Forms.ListBox RecvQueue_listBox;
        private System.Windows.Forms.Label RecvQueue_label;
        private System.Windows.Forms.ListBox SendQueue_listBox;
        private System.Windows.Forms.TextBox txtError;
        private System.Windows.Forms.TextBox CatchErrors_textBox;
        private System.Windows.Forms.GroupBox CatchErrors_groupBox;
        private System.Windows.Forms.ComboBox ComSelect_cmb;
        private System.Windows.Forms.Label OutputVoltageText_label;
        private System.Windows.Forms.Label Controller_label;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.Label Log_label;
        private System.Windows.Forms.Label LogStarted_label;
        private System.Windows.Forms.CheckBox MovAvg_checkBox;
        private System.Windows.Forms.Button Clear_button;
        private System.Windows.Forms.ListBox VinlistBox;
        private System.Windows.Forms.TextBox txtOut;
        private System.Windows.Forms.GroupBox Communication_groupBox;
        private System.Windows.Forms.ListBox IinlistBox;
        private System.Windows.Forms.ListBox IoutlistBox;
        private System.Windows.Forms.ListBox VoutlistBox;
        private System.Windows.Forms.Label Vin_label;
        private System.Windows.Forms.Label Iin_label;
        private System.Windows.Forms.Label Vout_label;
        private System.Windows.Forms.Label Iout_label;
        private System.Windows.Forms.GroupBox ADCMeas_groupBox;
        private System.Windows.Forms.RadioButton I_radioButton;
        private System.Windows.Forms.RadioButton D_radioButton;
        private System.Windows.Forms.RadioButton P_radioButton;
        private System.Windows.Forms.RadioButton ClosedLoop_radioButton;
        private System.Windows.Forms.RadioButton OpenLoop_radioButton;
        private System.Windows.Forms.TrackBar DutyCycle_Slider;
        private System.Windows.Forms.Label Send_Lab;
        private System.Windows.Forms.Label Receive_Lab;
        private System.Windows.Forms.Timer FastTimer;
        private System.Windows.Forms.Label DutyCycleText_label;
        private System.Windows.Forms.GroupBox Measurements_groupBox;
        private System.Windows.Forms.GroupBox ClosedLoop_groupBox;
        private System.Windows.Forms.GroupBox OpenLoop_groupBox;
        private System.Windows.Forms.TextBox txtIn;
        /// <summary>
        /// Serial link used by sendString; nothing is written unless it is open.
        /// </summary>
        private System.IO.Ports.SerialPort port;
        #endregion Form controls

        #region Class variables
        private string InputData = string.Empty; // Input data buffer
        // Queues to hold string to send and receive
        private Queue Send_Queue = new Queue();
        private Queue Recv_Queue = new Queue();
        /// <summary>
        /// Scratch space for SendWithHighPriority, which moves everything back into Send_Queue
        /// before returning, so it is empty between calls.
        /// </summary>
        private Queue Temp_Queue = new Queue();
        /// <summary>
        /// The last NoOfCalcs rows of dGVMain (rows 6 to 8 with nine rows) hold derived values, and
        /// dataGridViewInit makes their UpdateData cells read-only.
        /// </summary>
        private byte NoOfCalcs = 3; // Numbers of calculated values
        private string ID = "";
        /// <summary>
        /// Each channel's scale and offset start from the defaults above: the two voltage channels
        /// share one pair of defaults and the two current channels share the other.
        /// </summary>
        private int VoutScale = VScaleDefault; // Vload ADC scale
        private int VoutOffset = VOffsetDefault; // Vout ADC offset
        private int VinScale = VScaleDefault; // Vin ADC scale
        private int VinOffset = VOffsetDefault; // Vin ADC offset
        private int IoutScale = IScaleDefault; // Iout ADC scale
        private int IoutOffset = IOffsetDefault; // Iout ADC offset
        private int IinScale = IScaleDefault; // Iin ADC scale
        private int IinOffset = IOffsetDefault; // Iin ADC offset
        private int FswScale = 9400; // Variable switching frequency
        #endregion Class variables
        #region Constructor

        /// <summary>
        /// Order matters: the grids are built before anything writes into them, the ports are
        /// listed before the saved settings try to select one, and the change handlers run last so
        /// the loaded values take effect.
        /// </summary>
        public PEiLAB()
        {
            InitializeComponent();

            // CreateDirectory does nothing when the folder already exists; both paths are relative
            // to the current working directory.
            System.IO.Directory.CreateDirectory(".\\Logs");
            System.IO.Directory.CreateDirectory(".\\System");

            System.IO.DirectoryInfo systemDir = new System.IO.DirectoryInfo(".\\System");
            // The Hidden flag is OR-ed into the folder's existing attributes instead of replacing
            // them.
            systemDir.Attributes |= System.IO.FileAttributes.Hidden;

            AddToSystemLog("User interface started", false);

            dataGridViewInit();
            FindAvailablePorts();
            // Passing false reads the settings back; parse or range failures are caught inside and
            // leave the remaining controls as they were.
            IniWriteRead(false);
            // The handlers are called directly, with this as sender, so the loaded port, mode,
            // demo and option settings are applied once at start-up.
            ComSelect_cmb_SelectionChangeCommitted(this, new EventArgs());
            ModeUpdate(this, new EventArgs());
            DemoMode_Click(this, new EventArgs());
            LabelUpdate();
            Options_Changed(this, new EventArgs());

        }
        #endregion Constructor

        #region Private Methods
        // Calculate Peak Inductor Current
        private void CalcIpeak() // required parameters are fsw, Vout, Vin, Iout, duty cycle
        {
            // Reads column 2 of rows 5, 2, 1, 0 and 3: Ipk = row5 × (row2 − row1) / (6 × row0) +
            // row3. With 50, 24, 12, 100 and 2 this gives 50 × 12 / 600 + 2 = 3. Row 0 must be
            // nonzero, since dividing a decimal by zero throws.
            decimal Ipk = decimal.Parse(dGVMain[2, 5].Value.ToString()) * (decimal.Parse(dGVMain[2, 2].Value.ToString()) - (decimal.Parse(dGVMain[2, 1].Value.ToString()))) / (6M * decimal.Parse(dGVMain[2, 0].Value.ToString())) + decimal.Parse(dGVMain[2, 3].Value.ToString()); 
            // decimal.Round rounds half to even, so 2.25 becomes 2.2 and 2.35 becomes 2.4.
            Ipk = decimal.Round(Ipk, 1);
            Ipk_label.Text = "Peak Inductor Current: " + Ipk.ToString() + "A";
        }
        // Calculate Efficiency and Power
        private void CalcPowerEfficiency()
        {
            decimal Pout, Pin;
            // Despite the local names, the products follow the grid rows: row 2 × row 4 goes to
            // row 6, and row 1 × row 3 goes to row 7.
            decimal Vout = decimal.Parse(dGVMain["ValueRecv", 2].Value.ToString());
            decimal Iout = decimal.Parse(dGVMain["ValueRecv", 4].Value.ToString());
            decimal Vin = decimal.Parse(dGVMain["ValueRecv", 1].Value.ToString());
            decimal Iin = decimal.Parse(dGVMain["ValueRecv", 3].Value.ToString());
            // Example: row 2 = 24 and row 4 = 1.25 give 30.0 in row 6; row 1 = 12 and row 3 = 2
            // give 24.0 in row 7.
            Pout = decimal.Round(Vout * Iout, 1);
            Pin = decimal.Round(Vin * Iin, 1);
            dGVMain["ValueRecv", 6].Value = Pout.ToString();
            dGVMain["ValueRecv", 7].Value = Pin.ToString();
            // Efficiency is written only when row 6 is positive, which keeps the divisor nonzero;
            // otherwise row 8 keeps its old value. The result is 100 × row 7 / row 6 clamped to
            // 0..100, so 24 against 30 gives 80.0.
            if (Pout > 0)
            {
                dGVMain["ValueRecv", 8].Value = limHiLo(decimal.Round(100 * Pin / Pout, 1), 100, 0).ToString();
            }
        }

        /// <summary>
        /// Compares rows 1 to 4 against their warning limits and passes each row index as the last
        /// argument. Every cell must hold text that decimal.Parse accepts, as DemoModeCalc's
        /// rounded strings and the initial 0 do.
        /// </summary>
        private void CheckWarnings()
        {
            ShowWarnings(decimal.Parse(dGVMain["ValueRecv", 1].Value.ToString()), VoutWarn_numUpDown.Value, 1);
            ShowWarnings(decimal.Parse(dGVMain["ValueRecv", 2].Value.ToString()), VinWarn_numUpDown.Value, 2);
            ShowWarnings(decimal.Parse(dGVMain["ValueRecv", 3].Value.ToString()), IoutWarn_numUpDown.Value, 3);
            ShowWarnings(decimal.Parse(dGVMain["ValueRecv", 4].Value.ToString()), IinWarn_numUpDown.Value, 4);
        }


        private void ClosedLoopUpdate()
        {
            // The mode command is only queued here, behind anything already waiting; it goes out
            // when sendString() later dequeues it.
            Send_Queue.Enqueue("u 12 0 \r");
            VRef_ValueChanged(this, new EventArgs());
            ClosedLoopController_Changed(this, new EventArgs());
            Run_Button.Text = "Run Converter in " + ClosedLoop_radioButton.Text;
            MessListBox_WriteLine("Closed Loop selected: adjust output voltage, controller type, gains and run converter", 1);
        }

        /// <summary>
        /// Adds rows and columns each time it runs, so it is meant to run once, from the
        /// constructor.
        /// </summary>
        private void dataGridViewInit()
        {
            // Nine rows, matching the fixed row indices used by every calculation in this class.
            dGVMain.Rows.Add(9);

            for (byte ii = 0; ii < dGVMain.Rows.Count; ii++)
            {
                dGVMain["Index", ii].Value = ii;
                dGVMain["ValueRecv", ii].Value = 0;
                // Chained assignment: both boxes start ticked, so every row is shown and logged by
                // default. The colour call below reads UpdateData, so that cell has to be set
                // first.
                dGVMain["UpdateData", ii].Value = dGVMain["Log", ii].Value = true;
                // The Time column must already be column 0 of dGV_Log, so the column added for row
                // ii lands at index ii + 1 as the next lines expect.
                dGV_Log.Columns.Add((ii + 1).ToString(), "#" + ii.ToString());
                
                dGV_Log.Columns[ii + 1].SortMode = DataGridViewColumnSortMode.Automatic;
                dGV_Log.Columns[ii + 1].Width = dGV_Log.Columns[ii + 1].MinimumWidth = 60;
                
                dGVUpdateColor(ii);
            }
            
            // Byte arithmetic: 9 − 3 gives 6, so rows 6, 7 and 8 lose their UpdateData toggle.
            for (byte ii = (byte)(dGVMain.Rows.Count - NoOfCalcs); ii < dGVMain.Rows.Count; ii++)
            {
                dGVMain["UpdateData", ii].ReadOnly = true;
            }
            
            dGVMain["Description", 0].Value = "Switching frequency";
            dGVMain["Unit", 0].Value = "kHz";
            dGVMain["Description", 1].Value = "Output voltage";
            dGVMain["Unit", 1].Value = "V";
            dGVMain["Description", 2].Value = "Input voltage";
            dGVMain["Unit", 2].Value = "V";
            dGVMain["Description", 3].Value = "Output current";
            dGVMain["Unit", 3].Value = "A";
            dGVMain["Description", 4].Value = "Input current";
            dGVMain["Unit", 4].Value = "A";
            dGVMain["Description", 5].Value = "Duty cycle";
            dGVMain["Unit", 5].Value = "%";
            dGVMain["Description", 6].Value = "Input Power";
            dGVMain["Unit", 6].Value = "W";
            dGVMain["Description", 7].Value = "Output Power";
            dGVMain["Unit", 7].Value = "W";
            dGVMain["Description", 8].Value = "Efficiency";
            dGVMain["Unit", 8].Value = "%";

            // This is a separate pass because descriptions and units are only filled in above;
            // reading them in the first loop would hit null values.
            for (byte ii = 0; ii < dGVMain.Rows.Count; ii++)
            {
                dGV_Log.Columns[ii + 1].HeaderText = dGVMain["Description", ii].Value.ToString() + " (" + dGVMain["Unit", ii].Value.ToString() + ")";
            }

            // The four calibration rows get only their names here; their other columns are left
            // empty.
            dGVCal.Rows.Add(4);
            dGVCal["Meas", 0].Value = "Input voltage";
            dGVCal["Meas", 1].Value = "Output voltage";
            dGVCal["Meas", 2].Value = "Input current";
            dGVCal["Meas", 3].Value = "Output current";
        }

        private void DataLogUpdate()
        {
            // Captures one snapshot row of dGVMain per call while logging is on.
            if (logEnabled || LogData_checkBox.Checked)
            {
                // The grid is hidden while logging and shown again once logging is off.
                dGV_Log.Visible = false;
                // An empty log starts a new run: the start time is stored as text in Log_label,
                // and every elapsed time below is measured from it.
                if (dGV_Log.Rows.Count == 0)
                {
                    Log_label.Text = DateTime.Now.ToString();
                }
                else if (dGV_Log.Rows.Count >= ClearLogInterval_numUpDown.Value)
                {
                    // On reaching ClearLogInterval rows the log is written out and cleared.
                    // Log_label is not reset on this path, so times keep counting from the first
                    // start.
                    WriteDataLog();
                    dGV_Log.Rows.Clear();
                }
                dGV_Log.Rows.Insert(dGV_Log.Rows.Count, 1);
                for (byte ii = 0; ii < dGVMain.Rows.Count; ii++)
                {
                    // The checkbox cell's FormattedValue is cast to bool; rows that are not ticked
                    // leave their log cell empty.
                    if ((bool)dGVMain["Log", ii].FormattedValue)
                    {
                        dGV_Log[ii + 1, dGV_Log.Rows.Count - 1].Value = dGVMain["ValueRecv", ii].Value;
                        dGV_Log[ii + 1, dGV_Log.Rows.Count - 1].ToolTipText = dGVMain["ValueRecv", ii].ToolTipText;
                        dGV_Log[ii + 1, dGV_Log.Rows.Count - 1].Style.BackColor = dGVMain["ValueRecv", ii].Style.BackColor;
                        dGV_Log.Columns[ii + 1].ToolTipText = dGVMain["Description", ii].FormattedValue.ToString() + " (" + dGVMain["Unit", ii].FormattedValue.ToString() + ")";
                    }
                }
                // The Time cell's colour records the state of Run_Button at capture: salmon when
                // it is enabled, green when it is not.
                if (Run_Button.Enabled)
                {
                    dGV_Log["Time", dGV_Log.Rows.Count - 1].Style.BackColor = Color.LightSalmon;
                }
                else
                {
                    dGV_Log["Time", dGV_Log.Rows.Count - 1].Style.BackColor = Color.LightGreen;
                }
                // Log_label text carries whole seconds only, so the difference usually has a
                // fraction, for example "00:01:05.1234567".
                string TimeDifference = DateTime.Now.Subtract(DateTime.Parse(Log_label.Text)).ToString();
                // TimeSpan text is hh:mm:ss, followed by .fffffff when there is a fraction, and
                // dropping the first three characters removes the hours. "00:01:05" (8 characters)
                // becomes "01:05", while "00:01:05.1234567" is cut to the 8 characters "01:05.12".
                if (TimeDifference.Length < 10)
                {
                    dGV_Log[0, dGV_Log.Rows.Count - 1].Value = TimeDifference.Substring(3);
                }
                else
                {
                    dGV_Log[0, dGV_Log.Rows.Count - 1].Value = TimeDifference.Substring(3, 8);
                }
                MessListBox_WriteLine("Data Log entries: (" + dGV_Log.Rows.Count.ToString() + ")", 2);
            }
            else
            {
                dGV_Log.Visible = true;
            }
        }

        private void DemoModeCalc()
        {
            // No link traffic happens in demo mode, so the send and receive indicators go back to
            // the default colour.
            Receive_Lab.BackColor = Send_Lab.BackColor = SystemColors.Control;

            decimal[] demoCalcs = new decimal[9];
            decimal Vout, Duty;

            if (OpenLoop_radioButton.Checked)
            {
                // The slider holds tenths of a percent: a value of 500 with 24 V in gives Vout =
                // 24 × 500 / 1000 = 12 and Duty = 50.
                Vout = VinDemo_numUpDown.Value * DutyCycle_Slider.Value / 1000;
                Duty = (decimal)(DutyCycle_Slider.Value) / 10;
            }
            else
            {
                // The reference slider holds tenths of a volt: 120 gives Vout = 12, and with 24 V
                // in, Duty = 100 × 12 / 24 = 50. Vin must be nonzero.
                Vout = (decimal)(VRef_Slider.Value) / 10;
                Duty = 100 * Vout / VinDemo_numUpDown.Value;
            }
            demoCalcs[0] = Fsw_numUpDown.Value;
            demoCalcs[1] = Vout;
            demoCalcs[2] = VinDemo_numUpDown.Value;
            demoCalcs[3] = IoutDemo_numUpDown.Value;
            // Input current from the power balance, Iin = Vout × Iout / Vin / Eff × 100. With 12,
            // 2, 24 and 80 this gives 12 × 2 / 24 / 80 × 100 = 1.25. A zero Vin or Eff throws.
            demoCalcs[4] = Vout * IoutDemo_numUpDown.Value / VinDemo_numUpDown.Value / EffDemo_numUpDown.Value * 100;
            demoCalcs[5] = Duty;
            // Index 6 is input power (24 × 1.25 = 30) and index 7 is output power (12 × 2 = 24),
            // matching the row order set in dataGridViewInit.
            demoCalcs[6] = demoCalcs[2] * demoCalcs[4] ;
            demoCalcs[7] = demoCalcs[1] * demoCalcs[3] ;
            demoCalcs[8] = EffDemo_numUpDown.Value;
            // With Run_Button disabled, every row gets its computed value rounded to two places;
            // with it enabled, only frequency and input voltage are filled and the rest read 0.
            if (!Run_Button.Enabled)
            {
                for (byte ii = 0; ii < demoCalcs.Length; ii++)
                {
                    dGVMain["ValueRecv", ii].Value = decimal.Round(demoCalcs[ii], 2).ToString();
                }
            }
            else
            {
                for (byte ii = 0; ii < demoCalcs.Length; ii++)
                {
                    dGVMain["ValueRecv", ii].Value = 0;
                }
                dGVMain["ValueRecv", 0].Value = decimal.Round(demoCalcs[0], 2).ToString();
                dGVMain["ValueRecv", 2].Value = decimal.Round(demoCalcs[2], 2).ToString();
            }
            // Demo values go through the same warning check and log capture as live data.
            CheckWarnings();
            DataLogUpdate();
        }


        /// <summary>
        /// Colours every cell of the row blue when its UpdateData box is ticked and grey when it is
        /// not; FormattedValue is read, so the cell must already have a value.
        /// </summary>
        private void dGVUpdateColor(byte row)
        {
            for (byte ii = 0; ii < dGVMain.Columns.Count; ii++)
            {
                if ((bool)dGVMain["UpdateData", row].FormattedValue)
                {
                    dGVMain[ii, row].Style.ForeColor = Color.Blue;
                }
                else
                {
                    dGVMain[ii, row].Style.ForeColor = Color.Gray;
                }
            }
        }

        private void FindAvailablePorts()
        {
            // The combo box is rebuilt from scratch, so running this again reflects ports that
            // have been added or removed.
            string[] ports = SerialPort.GetPortNames();

            if (ComSelect_cmb.Items.Count > 0)
            {
                ComSelect_cmb.Items.Clear();
            }
            foreach (string port in ports)
            {
                ComSelect_cmb.Items.Add(port);
            }
            // Setting Sorted also sorts the items already added, in alphabetical order, so "COM10"
            // comes before "COM2"; index 0 then selects the first name in that order.
            ComSelect_cmb.Sorted = true;
            if (ComSelect_cmb.Items.Count > 0)
            {
                ComSelect_cmb.SelectedIndex = 0;
            }
            else
            {
                // With no ports the selection stays empty, and the user is told in both the
                // message list and the system log.
                MessListBox_WriteLine("No COM ports found", 4);
                AddToSystemLog("No COM ports found", true);
            }
        }

        private void IniWriteRead(bool write)
        {
            Ini.IniFile config = new Ini.IniFile("System\\PEiLAB_Config.ini");
            string Values = "Values";
            if (write)
            {
                config.IniWriteValue(Values, "DutyCycle_Slider", DutyCycle_Slider.Value.ToString());
                config.IniWriteValue(Values, "VRef_Slider", VRef_Slider.Value.ToString());
                config.IniWriteValue(Values, "P_numUpDown", P_numUpDown.Value.ToString());
                config.IniWriteValue(Values, "I_numUpDown", I_numUpDown.Value.ToString());
                config.IniWriteValue(Values, "D_numUpDown", D_numUpDown.Value.ToString());
                config.IniWriteValue(Values, "ComSelect_cmb", ComSelect_cmb.Text);
                config.IniWriteValue(Values, "FastTimer_numUpDown", FastTimer_numUpDown.Value.ToString());
                config.IniWriteValue(Values, "TimeOut_numUpDown", TimeOut_numUpDown.Value.ToString());
                config.IniWriteValue(Values, "ClearLogInterval_numUpDown", ClearLogInterval_numUpDown.Value.ToString());
                config.IniWriteValue(Values, "VoutWarn_numUpDown", VoutWarn_numUpDown.Value.ToString());
                config.IniWriteValue(Values, "VinWarn_numUpDown", VinWarn_numUpDown.Value.ToString());
                config.IniWriteValue(Values, "IoutWarn_numUpDown", IoutWarn_numUpDown.Value.ToString());
                config.IniWriteValue(Values, "IinWarn_numUpDown", IinWarn_numUpDown.Value.ToString());
                config.IniWriteValue(Values, "VinDemo_numUpDown", VinDemo_numUpDown.Value.ToString());
                config.IniWriteValue(Values, "IoutDemo_numUpDown", IoutDemo_numUpDown.Value.ToString());
                config.IniWriteValue(Values, "EffDemo_numUpDown", EffDemo_numUpDown.Value.ToString());
                config.IniWriteValue(Values, "fsw_numUpDown", Fsw_numUpDown.Value.ToString());

                config.IniWriteValue(Values, "P_radioButton", P_radioButton.Checked.ToString());
                config.IniWriteValue(Values, "I_radioButton", I_radioButton.Checked.ToString());
                config.IniWriteValue(Values, "ClosedLoop_radioButton", ClosedLoop_radioButton.Checked.ToString());
                config.IniWriteValue(Values, "MovAvg_checkBox", MovAvg_checkBox.Checked.ToString());
                config.IniWriteValue(Values, "DemoMode_checkBox", DemoMode_checkBox.Checked.ToString());
                config.IniWriteValue(Values, "ShutDownWarning_checkBox", ShutDownWarning_checkBox.Checked.ToString());
                config.IniWriteValue(Values, "SyncSwitch_checkBox", SyncSwitch_checkBox.Checked.ToString());
                config.IniWriteValue(Values, "DSP_OCProt_checkBox", DSP_OCProt_checkBox.Checked.ToString());
            }
            else
            {
                // One try covers every read. The first value that fails to parse, or falls outside
                // its control's Minimum and Maximum, throws: controls before it keep the loaded
                // value, and later ones keep their current value.
                try
                {
                    DutyCycle_Slider.Value = int.Parse(config.IniReadValue(Values, "DutyCycle_Slider"));
                    VRef_Slider.Value = int.Parse(config.IniReadValue(Values, "VRef_Slider"));
                    P_numUpDown.Value = int.Parse(config.IniReadValue(Values, "P_numUpDown"));
                    I_numUpDown.Value = int.Parse(config.IniReadValue(Values, "I_numUpDown"));
                    D_numUpDown.Value = int.Parse(config.IniReadValue(Values, "D_numUpDown"));
                    // The saved port is applied only when the list built by FindAvailablePorts has
                    // a match; otherwise the first listed port stays selected.
                    if (ComSelect_cmb.FindString(config.IniReadValue(Values, "ComSelect_cmb")) != -1)
                    {
                        ComSelect_cmb.SelectedItem = config.IniReadValue(Values, "ComSelect_cmb");
                    }
                    FastTimer_numUpDown.Value = int.Parse(config.IniReadValue(Values, "FastTimer_numUpDown"));
                    TimeOut_numUpDown.Value = int.Parse(config.IniReadValue(Values, "TimeOut_numUpDown"));
                    ClearLogInterval_numUpDown.Value = int.Parse(config.IniReadValue(Values, "ClearLogInterval_numUpDown"));
                    VoutWarn_numUpDown.Value = decimal.Parse(config.IniReadValue(Values, "VoutWarn_numUpDown"));
                    VinWarn_numUpDown.Value = decimal.Parse(config.IniReadValue(Values, "VinWarn_numUpDown"));
                    IoutWarn_numUpDown.Value = decimal.Parse(config.IniReadValue(Values, "IoutWarn_numUpDown"));
                    IinWarn_numUpDown.Value = decimal.Parse(config.IniReadValue(Values, "IinWarn_numUpDown"));
                    VinDemo_numUpDown.Value = decimal.Parse(config.IniReadValue(Values, "VinDemo_numUpDown"));
                    IoutDemo_numUpDown.Value = decimal.Parse(config.IniReadValue(Values, "IoutDemo_numUpDown"));
                    EffDemo_numUpDown.Value = decimal.Parse(config.IniReadValue(Values, "EffDemo_numUpDown"));
                    Fsw_numUpDown.Value = decimal.Parse(config.IniReadValue(Values, "fsw_numUpDown"));

                    // Booleans were saved with bool.ToString(), so a case-sensitive compare with
                    // "True" reads them back, and any other text counts as false.
                    if (config.IniReadValue(Values, "ClosedLoop_radioButton") == "True")
                    {
                        ClosedLoop_radioButton.Checked = true;
                    }
                    else
                    {
                        ClosedLoop_radioButton.Checked = false;
                    }
                    if (config.IniReadValue(Values, "P_radioButton") == "True")
                    {
                        P_radioButton.Checked = true;
                    }
                    else if (config.IniReadValue(Values, "I_radioButton") == "True")
                    {
                        I_radioButton.Checked = true;
                    }
                    else
                    {
                        D_radioButton.Checked = true;
                    }
                    if (config.IniReadValue(Values, "MovAvg_checkBox") == "True")
                    {
                        MovAvg_checkBox.Checked = true;
                    }
                    else
                    {
                        MovAvg_checkBox.Checked = false;
                    }
                    if (config.IniReadValue(Values, "DemoMode_checkBox") == "True")
                    {
                        DemoMode_checkBox.Checked = true;
                    }
                    else
                    {
                        DemoMode_checkBox.Checked = false;
                    }
                    if (config.IniReadValue(Values, "ShutDownWarning_checkBox") == "True")
                    {
                        ShutDownWarning_checkBox.Checked = true;
                    }
                    else
                    {
                        ShutDownWarning_checkBox.Checked = false;
                    }
                    if (config.IniReadValue(Values, "SyncSwitch_checkBox") == "True")
                    {
                        SyncSwitch_checkBox.Checked = true;
                    }
                    else
                    {
                        SyncSwitch_checkBox.Checked = false;
                    }
                    if (config.IniReadValue(Values, "DSP_OCProt_checkBox") == "True")
                    {
                        DSP_OCProt_checkBox.Checked = true;
                    }
                    else
                    {
                        DSP_OCProt_checkBox.Checked = false;
                    }
                    AddToSystemLog("Configuration file loaded", false);
                    MessListBox_WriteLine("Configuration file loaded", 3);
                }
                catch
                {
                    AddToSystemLog("Could not load configuration file", true);
                    MessListBox_WriteLine("Could not load configuration file", 3);
                }
            }
        }

        /// <summary>
        /// Clamps from below only: −5 returns 0 and 7 returns 7.
        /// </summary>
        private long limZero(long value)
        {
            if (value <= 0)
            {
                return 0;
            }
            else
            {
                return value;
            }
        }

        /// <summary>
        /// Clamps to the range LoLimit..HiLimit, testing HiLimit first: limHiLo(104.2, 100, 0)
        /// returns 100, and limHiLo(−3, 100, 0) returns 0.
        /// </summary>
        private decimal limHiLo(decimal value, decimal HiLimit, decimal LoLimit)
        {
            if (value > HiLimit)
            {
                value = HiLimit;
            }
            else if (value < LoLimit)
            {
                value = LoLimit;
            }
            return value;
        }

        private void LabelUpdate()
        {
            // The sliders hold tenths, so their limits are divided by 10 using integer division,
            // which drops any fraction: a maximum of 955 shows as "95".
            VRefMax_label.Text = (VRef_Slider.Maximum / 10).ToString();
            VRefMin_label.Text = (VRef_Slider.Minimum / 10).ToString();
            DutyCycleMax_label.Text = (DutyCycle_Slider.Maximum / 10).ToString();
            DutyCycleMin_label.Text = (DutyCycle_Slider.Minimum / 10).ToString();
        }

        private void OpenLoopUpdate()
        {
            // This is the same command as in ClosedLoopUpdate but with last value 1 instead of 0.
            // It is queued, then the duty cycle handler runs as if the slider had changed.
            Send_Queue.Enqueue("u 12 1 \r");
            DutyCycle_Slider_ValueChanged(this, new EventArgs());
            Run_Button.Text = "Run Converter in " + OpenLoop_radioButton.Text;
            MessListBox_WriteLine("Open Loop selected: adjust duty cycle and run converter", 1);
        }

        /// <summary>
        /// Scales value by mult/div and rounds half up on the first digit that the division drops.
        /// </summary>
        private int Round(long value, long mult, long div)
        {
            // A zero divisor returns 0 instead of throwing.
            if (div == 0)
            {
                return 0;
            }
            else
            {
                // Checks the first digit the division drops. For 7 × 3 / 4, 210 / 4 = 52 has digit
                // 2, so 21 / 4 = 5 is returned; for 9 × 3 / 4, 270 / 4 = 67 has digit 7, so 6 + 1
                // = 7. Negative products give a negative remainder and so always truncate toward
                // zero.
                if ((((value * mult * 10) / div) % 10) < 5)
                {
                    return (int)((value * mult) / div);
                }
                else
                {
                    return ((int)((value * mult) / div) + 1);
                }
            }
        }

        /// <summary>
        /// Drops everything up to and including the first carriage return and returns the rest:
        /// "12\r34\r" gives "34\r", while text with no \r gives an empty string.
        /// </summary>
        private string SaveRemainingData(string Text)
        {
            // empty buffer of last data
            if (Text.Contains("\r"))
            {
                int indexOfCR = Text.IndexOf('\r');
                Text = Text.Substring(indexOfCR + 1);
            }
            else
            {
                Text = "";
            }
            return Text;
        }

        private void sendString()
        {
            // Sends at most one queued command per call. A command dequeued while the port is
            // closed is not written and is not put back.
            if (Send_Queue.Count > 0)
            {
                sendString((string)Send_Queue.Dequeue());
            }
        }

        private void sendString(string text)
        {
            // With the port closed, nothing is written, shown or recorded.
            if (port.IsOpen)
            {
                // The display drops the trailing carriage returns that the commands in this class
                // end with.
                txtOut.Text = text.TrimEnd('\r');
                try
                {
                    // WriteLine adds the port's NewLine after the text, which already ends in \r.
                    port.WriteLine(text);
                }
                catch
                {
                    SetCatchErrors("Could not write to " + port.PortName);
                    AddToSystemLog("sendString could not write to " + port.PortName, true);
                }
                // Also reached when the write failed, so the indicator and the history show the
                // attempt, not whether it succeeded.
                Send_Lab.BackColor = Color.LightGreen;
                // Keeps a fixed-length history with the newest entry first; the list must already
                // hold at least ten items, or RemoveAt(9) throws.
                SendQueue_listBox.Items.RemoveAt(9);
                SendQueue_listBox.Items.Insert(0, text);
                // The count is taken after sendString() has dequeued, so it leaves out the item
                // just sent.
                SendQueue_label.Text = Send_Queue.Count.ToString() + " items in Send Queue";
            }
        }

        private void SendWithHighPriority(string item)
        {
            // Skipped when the same string is already queued anywhere, even behind other items, so
            // it is neither duplicated nor moved forward.
            if (!Send_Queue.Contains(item))
            {
                // Rotates the queue through Temp_Queue: [A, B] with item C becomes [C, A, B].
                while (Send_Queue.Count > 0)
                {
                    Temp_Queue.Enqueue(Send_Queue.Dequeue());
                }
                Send_Queue.Enqueue(item);
                while (Temp_Queue.Count > 0)
                {
                    Send_Queue.Enqueue(Temp_Queue.Dequeue());
                }
            }
        }

        private void SetCatchErrors(string text)
        {
            // When called off the UI thread, Invoke marshals the call and blocks until the UI
            // thread has run this same method again with the same text.
            if (CatchErrors_textBox.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCatchErrors);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                CatchErrors_textBox.Text = text;
                // Counted only in the UI-thread branch, so each message is counted once even when
                // it arrives from another thread.
                ErrorCounter++;
            }
        }

        private void SetListBox(string text)
        {
            if (Recv_listBox.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetListBox);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                // Drops the oldest (last) entry and puts the new one on top, so the list keeps its
                // length; it needs at least one item already.
                Recv_listBox.Items.RemoveAt(Recv_listBox.Items.Count - 1);
                Recv_listBox.Items.Insert(0, text);
            }
        }

        private void SetTextError(string text)
        {
            // Uses the same thread hand-off as SetCatchErrors, but without counting errors.
            if (txtError.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetTextError);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                txtError.Text = text;
            }
        }

        #endregion


    }
}
