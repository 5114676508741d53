/*
 * Calibration screen logic for the form. A two-step acquire cycle averages raw readings at a low
 * and a high reference value, fits a scale and offset, and saves them to an INI file through
 * CalibrationWriteRead(true). It then reloads them with CalibrationWriteRead(false), which
 * refreshes the calibration grid and the status lines. Voltage calibrations are stored under the
 * ID section and current calibrations under a per-switching-frequency section. The file also keeps
 * the timestamped, coloured system log, shows or hides the details tab, and hands the serial port
 * to an external firmware flasher.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
namespace PEiLAB
{
    public partial class PEiLAB : Form
    {
		#region <--UI specific methods-->
		/// <summary>
		/// Returns without doing anything while ID is empty, because every INI section name is
		/// built from it.
		/// </summary>
		private void CalibrationWriteRead(bool write)
		{
			if(ID == "")
			{
				return;
			}
			Ini.IniFile iniFile = new Ini.IniFile("System\\PEiLAB_Cal.ini");
			string secName = ID;
			// Current calibrations depend on switching frequency, so they live in a section named
			// like "<ID>_100kHz" when Fsw is 100. Voltages use the plain ID section.
			string VIsecName = "";
			string CalRequired = "Calibration needed for:";
			bool printCalRequired = false;
			bool PrintSwLowMess = false;
			if (write) 
			{
				VIsecName = ID + "_" + Fsw_numUpDown.Value + "kHz";
				// Only the quantity picked in the combo box is written. The other three stored
				// pairs stay as they are.
				switch (Cal_comboBox.SelectedItem.ToString()) 
				{
					case "Input voltage":
						iniFile.IniWriteValue(secName, "VinScale", VinScale.ToString());
						iniFile.IniWriteValue(secName, "VinOffset", VinOffset.ToString());
						break;
					case "Output voltage":
						iniFile.IniWriteValue(secName, "VoutScale", VoutScale.ToString());
						iniFile.IniWriteValue(secName, "VoutOffset", VoutOffset.ToString());
						break;
					case "Input current":
						iniFile.IniWriteValue(VIsecName, "IinScale", IinScale.ToString());
						iniFile.IniWriteValue(VIsecName, "IinOffset", IinOffset.ToString());
						break;
					case "Output current":
						iniFile.IniWriteValue(VIsecName, "IoutScale", IoutScale.ToString());
						iniFile.IniWriteValue(VIsecName, "IoutOffset", IoutOffset.ToString());
						break;
				}
				AddToSystemLog("Calibration written for: " + Cal_comboBox.SelectedItem.ToString(), false);
			} 
			else 
			{
				//file read
				try
				{
					// The whole file is loaded into the text box, and the section checks below are
					// plain substring searches on that text. A missing or unreadable file leaves
					// the box empty, so no section matches.
					StreamReader file = new StreamReader("System\\PEiLAB_Cal.ini");
					CalIni_textBox.Text = file.ReadToEnd();
					file.Close();
				}
				catch
				{
					CalIni_textBox.Clear();
				}
				if (CalIni_textBox.Text.Contains (secName)) 
				{
					if (CalIni_textBox.Text.Contains (secName + "_" + Fsw_numUpDown.Value.ToString() + "kHz")) 
					{
						VIsecName = secName + "_" + Fsw_numUpDown.Value.ToString() + "kHz";
						AddToSystemLog("Calibration ID for currents found for selected switching frequency: " + Fsw_numUpDown.Value.ToString()+ "kHz",false);
						PrintSwLowMess = false;
					}
					else
					{
						// Fallback when no section exists for the current frequency. It scans
						// downward from the spinner maximum by its increment and takes the first
						// section present, which is the highest calibrated frequency. It also
						// flags a recommendation to calibrate at this frequency. If nothing is
						// found, VIsecName stays empty.
						for(int Swcount = (int)Fsw_numUpDown.Maximum; Swcount >= Fsw_numUpDown.Minimum; Swcount -= (int)Fsw_numUpDown.Increment)
						{
							if(CalIni_textBox.Text.Contains (secName + "_" + Swcount.ToString() + "kHz"))
							{
								VIsecName = secName + "_" + Swcount.ToString()+ "kHz";
								PrintSwLowMess = true;
								break;
							}
						}
					}
					// seting up input voltage calibration
					try 
					{
						// Grid rows 0 to 3 are input voltage, output voltage, input current and
						// output current. If either read or parse of a pair throws, that row is
						// marked NO in red and its name is appended to the "needed" message.
						VinScale = int.Parse(iniFile.IniReadValue(secName, "VinScale"));
						VinOffset = int.Parse(iniFile.IniReadValue(secName, "VinOffset"));
						dGVCal["Calibrated",0].Value = "YES";
						dGVCal["Calibrated",0].Style.ForeColor = Color.Black;
						dGVCal["Scaling",0].Value = VinScale.ToString();
						dGVCal["Offset",0].Value = VinOffset.ToString();
					} 
					catch 
					{
						dGVCal["Calibrated",0].Value = "NO";
						dGVCal["Calibrated",0].Style.ForeColor = Color.Red;
						CalRequired += " - Input voltage";
						printCalRequired = true;
					}
					// setting up output voltage calibration
					try {
						VoutScale = int.Parse(iniFile.IniReadValue(secName, "VoutScale"));
						VoutOffset = int.Parse(iniFile.IniReadValue(secName, "VoutOffset"));
						dGVCal["Calibrated",1].Value = "YES";
						dGVCal["Calibrated",1].Style.ForeColor = Color.Black;
						dGVCal["Scaling",1].Value = VoutScale.ToString();
						dGVCal["Offset",1].Value = VoutOffset.ToString();
					} 
					catch 
					{
						dGVCal["Calibrated",1].Value = "NO";
						dGVCal["Calibrated",1].Style.ForeColor = Color.Red;
						CalRequired += " - Output voltage";
						printCalRequired = true;
					}
					// seting up input current calibration
					try 
					{
						IinScale = int.Parse(iniFile.IniReadValue(VIsecName, "IinScale"));
						IinOffset = int.Parse(iniFile.IniReadValue(VIsecName, "IinOffset"));
						dGVCal["Calibrated",2].Value = "YES";
						dGVCal["Calibrated",2].Style.ForeColor = Color.Black;
						dGVCal["Scaling",2].Value = IinScale.ToString();
						dGVCal["Offset",2].Value = IinOffset.ToString();
					} 
					catch 
					{
						dGVCal["Calibrated",2].Value = "NO";
						dGVCal["Calibrated",2].Style.ForeColor = Color.Red;
						CalRequired += " - Input current";
						printCalRequired = true;
					}
					// setting up output current calibration
					try 
					{
						IoutScale = int.Parse(iniFile.IniReadValue(VIsecName, "IoutScale"));
						IoutOffset = int.Parse(iniFile.IniReadValue(VIsecName, "IoutOffset"));
						dGVCal["Calibrated",3].Value = "YES";
						dGVCal["Calibrated",3].Style.ForeColor = Color.Black;
						dGVCal["Scaling",3].Value = IoutScale.ToString();
						dGVCal["Offset",3].Value = IoutOffset.ToString();
					} 
					catch 
					{
						dGVCal["Calibrated",3].Value = "NO";
						dGVCal["Calibrated",3].Style.ForeColor = Color.Red;
						CalRequired += " - Output current";
						printCalRequired = true;
					}				
				} 
				else 
				{
					printCalRequired = true;
					CalRequired += " all measurements";
				}
				if(PrintSwLowMess)
				{
					CalInstrListBox_WriteLine("Calibration recommended for: - Input- and output current at switching frequency: " + Fsw_numUpDown.Value.ToString() + "kHz", 2);
					MessListBox_WriteLine("Calibration file loaded, but calibration recommended", 4);
					AddToSystemLog("Calibration recommended for: Input- and output current at switching frequency: " + Fsw_numUpDown.Value.ToString() + "kHz", true);
				}
				else
				{
					CalInstrListBox_WriteLine("", 2);
					MessListBox_WriteLine("Calibration file loaded", 4);
					AddToSystemLog("Calibration file loaded", false);
				}
				if(printCalRequired)
				{
					CalInstrListBox_WriteLine(CalRequired, 1);
					MessListBox_WriteLine("CALIBRATION NEEDED", 4);
					AddToSystemLog(CalRequired, true);
				}
				else
				{
					CalInstrListBox_WriteLine("", 1);
				}
			}
		}
		private void CalInstrListBox_WriteLine(string text, byte line) 
		{
			if(line <= CalInstr_listBox.Items.Count && line > 0) 
			{
				CalInstr_listBox.Items.RemoveAt(line - 1);
				CalInstr_listBox.Items.Insert(line - 1, text);
			}
		}
		private void Acquire_button_Clicked(object sender, MouseEventArgs e)
		{
			// The delay scales with the polling timer. With FastTimer at 10 ms the wait is 700 ms,
			// giving readings time to fill the list boxes before AcquiringAfterDelay runs.
			Delay_timer.Interval = FastTimer.Interval * 7 * 10; // timeout = 7 bytes * 10 points
			Delay_timer.Start();
			// Inputs are locked so the operator cannot change the reference value or the quantity
			// while samples collect.
			Acquire_button.Enabled = false;
			X_numUpDown.Enabled = false;
			Main_tab.Enabled = false;
			Run_Button.Enabled = false;
			Stop_Button.Enabled = false;
			MovAvg_checkBox.Enabled = false;
			DemoMode_checkBox.Enabled = false;
			LogData_checkBox.Enabled = false;
			Cal_comboBox.Enabled = false;
			CalInstrListBox_WriteLine(" -- Acquiring data  --  Don't change source or load! --".ToUpper(), 3);
			Acquire_label.Text = "";
		}
		/// <summary>
		/// Runs when the delay timer ticks. The button caption decides the step: "Acquire Low"
		/// stores point (x1, y1), and anything else stores (x2, y2) and computes the fit.
		/// </summary>
		private void AcquiringAfterDelay(object sender, System.EventArgs e)
		{
			Delay_timer.Stop();
			X_numUpDown.Enabled = true;
			Acquire_button.Enabled = true;
			Main_tab.Enabled = true;
			Stop_Button.Enabled = true;
			MovAvg_checkBox.Enabled = true;
			DemoMode_checkBox.Enabled = true;
			LogData_checkBox.Enabled = true;
			Cal_comboBox.Enabled = true;
			int ADC = 0;
			if(Cal_comboBox.SelectedItem.ToString() != null)
			{
				switch (Cal_comboBox.SelectedItem.ToString()) 
				{
					case "Input voltage":
						// Selecting each item in turn and summing gives ADC as the total of all
						// listed samples. It is then multiplied by 10.
						for (int ij = 0; ij < VinlistBox.Items.Count; ij++) 
						{
							VinlistBox.SelectedIndex = ij;
							ADC += int.Parse(VinlistBox.SelectedItem.ToString());
						}
						if (Acquire_button.Text.Contains("Acquire Low ") ) 
						{
							y1 = ADC*10;
							x1 = X_numUpDown.Value;
							// After the low step the spinner is preset to this quantity's high
							// reference, ready for the second acquire.
							X_numUpDown.Value = 60; //set to high for the next scaling
						} 
						else 
						{
							y2 = ADC*10;
							x2 = X_numUpDown.Value;
							// The scale is the slope between the two points, and the offset is the
							// high-point residual divided by 100. For example, y1=1600 at x1=15
							// and y2=6100 at x2=60 give a scale of 4500/45=100 and an offset of
							// (6100-100*60)/100=1.
							VinScale = (int)Decimal.Round((y2 - y1) / (x2 - x1));
							VinOffset = (int)Decimal.Round((y2 - VinScale * x2) / 100);
						}
						break;
					case "Output voltage":
						for (int ij = 0; ij < VoutlistBox.Items.Count; ij++) 
						{
							VoutlistBox.SelectedIndex = ij;
							ADC += int.Parse(VoutlistBox.SelectedItem.ToString());
						}
						if (Acquire_button.Text.Contains("Acquire Low ") ) 
						{
							y1 = ADC * 10;
							x1 = X_numUpDown.Value;
							X_numUpDown.Value = 45; //set to high for the next scaling
						} 
						else 
						{
							y2 = ADC * 10 ;
							x2 = X_numUpDown.Value;
							VoutScale = (int)Decimal.Round((y2 - y1) / (x2 - x1));
							VoutOffset = (int)Decimal.Round((y2 - VoutScale * x2) / 100);
						}
						break;
					case "Input current":
						for (int ij = 0; ij < IinlistBox.Items.Count; ij++) 
						{
							IinlistBox.SelectedIndex = ij;
							ADC += int.Parse(IinlistBox.SelectedItem.ToString());
						}
						if (Acquire_button.Text.Contains("Acquire Low ") ) 
						{
							y1 = ADC * 10;
							x1 = X_numUpDown.Value;
							X_numUpDown.Value = 3; //set to high for the next scaling
						} 
						else 
						{
							y2 = ADC * 10;
							x2 = X_numUpDown.Value;
							IinScale = (int)Decimal.Round((y2 - y1) / (x2 - x1));
							IinOffset = (int)Decimal.Round((y2 - IinScale * x2) / 100);
						}
						break;
					case "Output current":
						for (int ij = 0; ij < IoutlistBox.Items.Count; ij++) 
						{
							IoutlistBox.SelectedIndex = ij;
							ADC += int.Parse(IoutlistBox.SelectedItem.ToString());
						}
						if (Acquire_button.Text.Contains("Acquire Low ") ) 
						{
							y1 = ADC * 10;
							x1 = X_numUpDown.Value;
							X_numUpDown.Value = 4; //set to high for the next scaling
						} 
						else 
						{
							y2 = ADC * 10;
							x2 = X_numUpDown.Value;
							IoutScale = (int)Decimal.Round((y2 - y1) / (x2 - x1));
							IoutOffset = (int)Decimal.Round((y2 - IoutScale * x2) / 100);
						}
						break;
				}
			}
			// The low step locks the combo box so both points belong to the same quantity. It then
			// relabels the button for the high step.
			if (Acquire_button.Text.Contains("Acquire Low ") ) 
			{
				Cal_comboBox.Enabled = false;
				Acquire_label.Text = x1 + " " + Unit_label.Text + " - " + y1 + " (Digital)";
				Acquire_button.Text = "Acquire High \n" + Cal_comboBox.SelectedItem.ToString();
				CalInstrListBox_WriteLine("Second step for calibration is needed: " + Acquire_button.Text,3);
			} 
			else 
			{
				Cal_comboBox.Enabled = true;
				Acquire_label.Text = x2 + " " + Unit_label.Text + " - " + y2 + " (Digital)";
				Acquire_button.Text = "Acquire Low \n" + Cal_comboBox.SelectedItem.ToString();
				// After the high step Acquire stays disabled until a quantity is chosen again in
				// the combo box, which re-enables it.
				Acquire_button.Enabled = false;
				X_numUpDown.Enabled = false;
				CalInstrListBox_WriteLine("",3);
				// The read must follow the write. It reloads the saved values from file and
				// refreshes the grid and status lines.
				CalibrationWriteRead(true); // write
				CalibrationWriteRead(false); // read
			}
		}
		/// <summary>
		/// Starts a new calibration. It presets the low reference value and unit for the chosen
		/// quantity and resets the button to the low step. Moving average is unchecked here.
		/// </summary>
		private void Cal_comboBox_SelectionChangeCommitted(object sender, EventArgs e)
		{
			MovAvg_checkBox.Checked = false;
			Acquire_label.Text = "";
			switch (Cal_comboBox.SelectedItem.ToString()) {
				case "Input voltage":
					Unit_label.Text = "V";
					X_numUpDown.Value = 15;
					break;
				case "Output voltage":
					Unit_label.Text = "V";
					X_numUpDown.Value = 5;
					break;
				case "Input current":
					Unit_label.Text = "A";
					X_numUpDown.Value = 0.5M;
					break;
				case "Output current":
					Unit_label.Text = "A";
					X_numUpDown.Value = 0.5M;
					break;
			}
			Acquire_button.Enabled = true;
			X_numUpDown.Enabled = true;
			Acquire_button.Text = "Acquire Low \n" + Cal_comboBox.SelectedItem.ToString();
			Acquire_label.Text = "";
		}
		private void MessListBox_WriteLine(string text, byte line) 
		{
			if(line <= Messages_listBox.Items.Count && line > 0) 
			{
				Messages_listBox.Items.RemoveAt(line - 1);
				Messages_listBox.Items.Insert(line - 1, text);
			}
		}
		private void ClearSystemLog_button_Clicked(object sender, MouseEventArgs e)
		{
			SystemLog_richTextBox.Clear();
		}
		private void SaveSystemLog_button_Clicked(object sender, MouseEventArgs e)
		{
			try 
			{
				// Overwrites any existing file. Any failure while opening or writing is caught and
				// logged in red instead of being raised.
				StreamWriter myFile = new StreamWriter("Logs\\PEiLAB_SysLog.txt");
				myFile.Write(SystemLog_richTextBox.Text);
				AddToSystemLog("System Log saved to file: " + "Logs\\PEiLAB_SysLog.txt".ToUpper(),false);
				myFile.Close();
			} 
			catch 
			{
				AddToSystemLog("Could not save System Log to file",true);
			}
		}
		private void AddToSystemLog(string text, bool warning)
		{
			if (warning) 
			{
				// The colour must be set before SelectedText is assigned, because the inserted
				// text takes the current selection colour. Warnings are red and other entries
				// black.
				SystemLog_richTextBox.SelectionColor = Color.Red;
			} 
			else 
			{
				SystemLog_richTextBox.SelectionColor = Color.Black;
			}
			SystemLog_richTextBox.SelectedText = DateTime.Now.ToString() + ": " + text + "\r\n";
			// Keeps the newest entry in view.
			SystemLog_richTextBox.ScrollToCaret();
		}
		private void ShowDetails(object sender, System.EventArgs e)
		{
			// The details tab and data-log path appear only when the box holds this exact string.
			// The box is cleared afterwards either way.
			if (Details_textBox.Text == "drink^juice"){
				Details_tabControl.Visible = true;
				DataLog_pathBox.Visible = true;
			} else {
				Details_tabControl.Visible = false;
				DataLog_pathBox.Visible = false;
			}
			Details_textBox.Clear();
		}
		private void UpdateClick(object sender, System.EventArgs e)
		{
			// Polling is stopped for the whole update and restarted on every exit path, including
			// a cancelled dialog.
			FastTimer.Enabled = false;
			string HexPath;
			OpenFileDialog openHex = new OpenFileDialog();
			openHex.Filter = "HEX Files|*.hex";
			openHex.Title = "HEX File of new firmware";
			openHex.AddExtension = true;
			openHex.CheckFileExists = true;
			openHex.CheckPathExists = true;
			
			if(openHex.ShowDialog() == DialogResult.OK) 
			{  
    			HexPath =  openHex.FileName;
			} else {
				FastTimer.Enabled = true;
				return;
			}
			
			Process flash = new Process();
			// Unquoted, spaces and all: Mono can't start a quoted name, and Windows takes this one
			// too. It is looked up relative to the working directory.
			flash.StartInfo.FileName = "16-Bit Flash Programmer.exe";
			// Passes the selected COM port, 9600 baud, and the HEX path in quotes so paths with
			// spaces stay one argument.
			flash.StartInfo.Arguments = "-i " + ComSelect_cmb.SelectedItem.ToString() + " -b 9600 \"" + HexPath + "\"";
			// This blocks until the dialog is dismissed, before the port is closed.
			MessageBox.Show(HexPath);		
			Send_Queue.Enqueue("b 13 0 \r");
			if (port.IsOpen){
				try{
					port.Close();
				} catch {
					SetCatchErrors("Could not close " + port.PortName);
				}
			}
			// Keeps closing the port until it reports closed, then starts the flasher, which needs
			// the port to itself.
			while(true)
			{
				if(!port.IsOpen)
				{
					AddToSystemLog("Port is closed for flasher to start", false);
					flash.Start();
					break;
				}
				else
				{
					port.Close();
				}
			}			
			while(!flash.HasExited);
			// Reopens the port only after the flasher process has exited. A failure is reported
			// through SetCatchErrors.
			try{
				port.Open();
			} catch {
				SetCatchErrors("Could not open " + port.PortName);
			}
			FastTimer.Enabled = true;
		}
		#endregion
		
	}
}
