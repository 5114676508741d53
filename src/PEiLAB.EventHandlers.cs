using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.IO;
using System.IO.Ports;
using System.Collections;

namespace PEiLAB
{
	public partial class PEiLAB : System.Windows.Forms.Form
	{
		// to manage cross threading
    	delegate void SetTextCallback(string text);


		void SetTextIn(string text)
		{
			try
			{
		        // InvokeRequired required compares the thread ID of the
		        // calling thread to the thread ID of the creating thread.
		        // If these threads are different, it returns true.
		        if (this.txtIn.InvokeRequired)
				{
		            // Invoke blocks the serial thread until the UI thread has set the text.
		            SetTextCallback d = new SetTextCallback(SetTextIn);
		            this.Invoke(d, new object[] { text });
		        }
		        else
		        {
		            this.txtIn.Text = text;
		        }
			}
			catch
			{
               SetCatchErrors("SetTextIn error");
			}
		}

		void ShowWarnings(decimal number, decimal compare, int index)
		{
			// An observer
			if (number > compare)
			{
				// Show this on the GUI
				dGVMain["ValueRecv", index].Style.BackColor = Color.Red;

				// Determin if converter should be stopped and stop it if conditions apply
				if ((ShutDownWarning_checkBox.Checked) && (!Run_Button.Enabled))
				{
					Stop_Button_Clicked(this, new System.EventArgs());
					MessListBox_WriteLine("Converter stopped because warning levels reached", 1);
					AddToSystemLog("Converter stopped because warning level reached for: ", true);
					AddToSystemLog(dGVMain["Description", index].Value.ToString() + " -> " + number.ToString() + dGVMain["Unit", index].Value.ToString() + " > " + compare.ToString() + dGVMain["Unit", index].Value.ToString(), true);
				}
			}
			else
			{
				dGVMain["ValueRecv", index].Style.BackColor = Color.White;
			}
		}

		string ValidateData(string Text)
		{
			string check_str = Text;
			string at_str = "";
			string mem_add_str = "";
			string val_str = "";
			string temp_str = "";
			int end_index = 0;

			Text = Text.TrimStart();

			check_str = Text;

			// An accepted packet is "u", an address from 0 to 21 and a value from 0 to 65535,
			// separated by spaces and terminated by "\r". The packet is rebuilt with single
			// spaces.
			if (check_str.StartsWith("u")) // if string starts with "u", it is probably intended for us, check for additional errors
			{
				at_str = check_str.Substring(0,1);
				end_index = check_str.IndexOf(at_str);
				check_str = check_str.Substring((end_index + 1)); // removal of "u"

				if (check_str.StartsWith(" ")) // String starts with space where strmem_add should be
				{
					check_str = check_str.TrimStart(); // Removal of space

					if (check_str.Contains(" ")) // if it contains another space, the part before the blank is presumably mem_add
					{
					  end_index = check_str.IndexOf(" ");
					  temp_str = check_str.Substring(0,end_index);
					  check_str = check_str.Substring(end_index).TrimStart(); // Removal of mem_add and the space following it

					  Int32 temp = 0;

					  try
					  {
					      temp = Int32.Parse(temp_str);

						  // The actual memory address is returned in the following
					      if ((temp >= 0) && (temp < 22)) // accepted global variables for communication
					      {
					          mem_add_str = temp_str;

					          if (check_str.Contains("\r")) // if it contains <return>, the part before it is presumably val
					          {
					              end_index = check_str.IndexOf("\r");
					              temp_str = check_str.Substring(0,end_index);
					              check_str = check_str.Substring(end_index); // Removal of val

					              temp = 0;

					              try
					              {
					                  temp = Int32.Parse(temp_str);

					                  if ((temp >= 0) && (temp <= 65535)) // accepted data for communication
					                  {
					                      val_str = temp_str;

					                      return at_str + " " + mem_add_str + " " + val_str + "\r";
					                  }
					                  else
					                  {
					                      check_str = "Not a valid global variable: " + temp_str;
					                  }
					              }
					              catch
					              {
					                  check_str = "Global variable is not an integer: " + temp_str;
									  SetCatchErrors(check_str);
					              }
					          }
					          else
					          {
					              check_str = "3rd space missing";
					          }
					      }
					      else
					      {
					          check_str = "Not a valid memory location: " + temp_str;
					      }
					  }
					  catch
					  {
					      check_str = "Memory location is not an integer: " + temp_str;
						  SetCatchErrors(check_str);
					  }
					}
					else
					{
						check_str = "2nd space missing";
					}
					}
					else
					{
						check_str = "1st space missing";
					}
			}
			else
			{
				check_str = "Starting " + at_str + " missing";
			}

			// On any failure the reason is shown and an empty string is returned.
			// Port_DataReceived treats empty as "discard".
			SetTextError(check_str);
			check_str = "";

			// Only if Text contains an errorfree package there will be something returned
			return check_str;
		}

		void WriteDataLog()
		{
			// Filename: "log-" + date + time

			string path = DataLog_pathBox.Text;
			// Date and time text depends on the culture. The replacements below remove '/', ':'
			// and ' ' so the result is a valid file name.
			string filename = "log-" + DateTime.Now.ToShortDateString() + "-" + DateTime.Now.ToLongTimeString() + ".txt";
			filename = filename.Replace('/', '_');
			filename = filename.Replace(':', '_');
			filename = filename.Replace(' ', '_');

			string FullName = path + @"\" + filename; // This is maily used for file exist tests

			// FileMode.CreateNew throws if the file exists. The existence test skips writing when
			// two logs fall in the same second.
			if((dGV_Log.Rows.Count > 0) && (Directory.Exists(path) == true) && (File.Exists(FullName) == false))
			{
			    // Create the file.
			    FileStream fS = new FileStream(FullName, FileMode.CreateNew);
				fS.Close();

	      	  	try
	      	  	{
          		    if (!File.Exists(FullName))
          		    {
						return;
      		        }

          		    // Open the file to append to.
          		    if (File.Exists(FullName))
          		    {
						TextWriter tw = File.AppendText(FullName);

		        	    // Copy the rows of the datagridview into the file
	    	    	    for (int row = 0; row < dGV_Log.Rows.Count; row++)
	         			{
	            			for (byte col = 0; col < dGV_Log.Columns.Count; col++)
	            			{
		        				if(dGV_Log[col,row].Value != null)
		        				{
	            					tw.Write(dGV_Log[col,row].Value.ToString());
		        				}
	            				// Every value, including the last in a row, is followed by a
	            				// comma. Rows end with a bare "\r".
	            				tw.Write(",");
	            			}
	            			tw.Write("\r");
						}
					AddToSystemLog("Log written to data log file: " + path.TrimStart(new Char[] {'.','\\'}).ToUpper() + "\\" + filename.ToUpper(), false);

					// Close the stream:
		            tw.Close();
		        }
	    	}
		    catch (IOException ioex)
		    {
					SetCatchErrors("Error: Writing to File. " + ioex.Message + " " + FullName);
					AddToSystemLog("Error writing to data log file: " + ioex.Message + " " + FullName, true);
				}
			}
		}

		void BadData_Reset(object sender, EventArgs e)
		{
			txtError.Clear();
		}

		void CatchErrors_Reset(object sender, EventArgs e)
		{
			CatchErrors_textBox.Clear();
			ErrorCounter = 0;
		}

		void Clear_Button_Clicked(object sender, EventArgs e)
		{
			dGV_Log.Rows.Clear();
			Log_label.Text = "???";
			MessListBox_WriteLine("Data Log entries: (" + dGV_Log.Rows.Count.ToString() + ")", 2);
		}

		// Update selection and send controller type to DSP
		// This is PID, PI or P_type_1 where 1 is 16-bit integrator
		// Default is PID
		void ClosedLoopController_Changed(object sender, EventArgs e)
		{
			// P
			if((P_radioButton.Checked) && (P_radioButton.Enabled))
			{
				P_numUpDown.Enabled = true;
				I_numUpDown.Enabled = false;
				D_numUpDown.Enabled = false;
				Controller_label.Text = "P - Controller";

				// Zeroing the unused gains makes the gain update at the end send 0 for them.
				I_numUpDown.Value = 0;
				D_numUpDown.Value = 0;

                Send_Queue.Enqueue("u 8 1 \r");

			}
			// PI
			else if ((I_radioButton.Checked) && (I_radioButton.Enabled))
			{
				P_numUpDown.Enabled = true;
				I_numUpDown.Enabled = true;
				D_numUpDown.Enabled = false;
				Controller_label.Text = "PI - Controller";

				D_numUpDown.Value = 0;

                Send_Queue.Enqueue("u 8 2 \r");
			}
			// PID
			else if (D_radioButton.Enabled)
			{
				P_numUpDown.Enabled = true;
				I_numUpDown.Enabled = true;
				D_numUpDown.Enabled = true;
				Controller_label.Text = "PID - Controller";
                Send_Queue.Enqueue("u 8 3 \r");
			}

			// Gains are resent after every controller type change.
			ClosedLoopGains_Changed(this, new System.EventArgs());
		}

		void ClosedLoopGains_Changed(object sender, EventArgs e)
		{
			// Calculation of DSP gains is from your numbers
            Send_Queue.Enqueue("u 9 " + ((int)((int)P_numUpDown.Value * 6.25 * FswScale / 1000d)).ToString() + " \r");
            // For example, with I 160, FswScale 1000 and Fsw 100, it sends 160*1000/100/160 = 10.
            Send_Queue.Enqueue("u 10 " + ((int)((I_numUpDown.Value * FswScale) / Fsw_numUpDown.Value / 160)).ToString() + " \r");
            Send_Queue.Enqueue("u 11 " + ((int)((D_numUpDown.Value * FswScale) / Fsw_numUpDown.Value / 64)).ToString() + " \r");

			AddToSystemLog("u 9 " + ((int)((int)P_numUpDown.Value * 6.25 * FswScale / 1000d)).ToString() + "  -  u 10 " + ((int)((I_numUpDown.Value * FswScale) / Fsw_numUpDown.Value / 160)).ToString() + "  -  u 11 " + ((int)((D_numUpDown.Value * FswScale) / Fsw_numUpDown.Value / 64)).ToString(), false);
		}

		void ComSelect_cmbDropDown(object sender, EventArgs e)
		{
			// Update on any serialport connected to computer
			FindAvailablePorts();
		}

		void ComSelect_cmb_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if(port.IsOpen)
			{
				try
				{
					port.Close();
				}
				catch
				{
					SetCatchErrors("Could not close " + port.PortName);
					AddToSystemLog("Could not close " + port.PortName, true);
				}
			}

			try
			{
				port.PortName = ComSelect_cmb.SelectedItem.ToString();
			}
			catch
			{
				SetCatchErrors("Not a valid port: ");
			}

			if(port.IsOpen)
			{
				try
				{
					port.Close();
				}
				catch
				{
					SetCatchErrors("Could not close " + port.PortName);
					AddToSystemLog("Could not close " + port.PortName, true);
				}
			}

			try
			{
				port.Open();

				AddToSystemLog("Successfully opened port: " + port.PortName, false);
			}
			catch
			{
				SetCatchErrors("Could not open " + port.PortName);
				AddToSystemLog("Could not open " + port.PortName, true);
			}
		}

		void DemoMode_Click(object sender, EventArgs e)
		{
			// Use calculations without interaction with converter
			// When demo button isnt pressed any longer this function makes sure all tables are emptied
			if(DemoMode_checkBox.Checked)
			{
				EnableCalc = false;
				DemoMode_groupBox.Visible = true;
				Run_Button.Enabled = true;
				// Chained assignment disables both the gain box and its radio button.
				P_numUpDown.Enabled = P_radioButton.Enabled = false;
				I_numUpDown.Enabled = I_radioButton.Enabled = false;
				D_numUpDown.Enabled = D_radioButton.Enabled = false;
				Controller_label.Enabled = false;
				SyncSwitch_checkBox.Enabled = false;
				MovAvg_checkBox.Enabled = false;
			}
			else
			{
				// Reset values to zero
				for(int index = 0; index < dGVMain.Rows.Count; index++)
				{
					dGVMain["ValueRecv", index].Value = 0;
				}

				DemoMode_groupBox.Visible = false;
				Run_Button.Enabled = false;
				P_numUpDown.Enabled = P_radioButton.Enabled = true;
				I_numUpDown.Enabled = I_radioButton.Enabled = true;
				D_numUpDown.Enabled = D_radioButton.Enabled = true;
				Controller_label.Enabled = true;
				SyncSwitch_checkBox.Enabled = true;
				MovAvg_checkBox.Enabled = true;

				// Leaving demo mode resends the controller type and gains to the hardware.
				ClosedLoopController_Changed(this, new System.EventArgs());
			}
		}

		void dGVMainUpdate_Click(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// Used to update valid logging and update selections for data reception dependent of unit mode
			dGVMain.EndEdit();

			// Depending on check box, select or remove selection
			if((bool)dGVMain["Log", dGVMain.CurrentRow.Index].FormattedValue == true)
			{
				if(dGVMain["Log", dGVMain.CurrentRow.Index].Selected)
				{
					dGVMain["UpdateData", dGVMain.CurrentRow.Index].Value = true;
				}
			}

			if(((bool)dGVMain["UpdateData", dGVMain.CurrentRow.Index].FormattedValue == false))
			{
				if(dGVMain["UpdateData", dGVMain.CurrentRow.Index].Selected)
				{
					dGVMain["Log", dGVMain.CurrentRow.Index].Value = false;
				}
			}

			// Row 7 is enabled only while rows 1 and 3 are both updated. Otherwise it is unticked
			// and made read-only.
			if((dGVMain.CurrentRow.Index == 1) || (dGVMain.CurrentRow.Index == 3))
			{
				if(((bool)dGVMain["UpdateData", 1].FormattedValue == false) || ((bool)dGVMain["UpdateData", 3].FormattedValue == false))
				{
					dGVMain["UpdateData", 7].Value = false;
					dGVMain["Log", 7].Value = false;
					dGVMain["Log", 7].ReadOnly = true;
					// closed loop efficiency cannot be calculated
				}
				else if(((bool)dGVMain["UpdateData", 1].FormattedValue == true) && ((bool)dGVMain["UpdateData", 3].FormattedValue == true))
				{
					dGVMain["UpdateData", 7].Value = true;
					dGVMain["Log", 7].Value = true;
					dGVMain["Log", 7].ReadOnly = false;
				}

				dGVUpdateColor(7);
			}

			// Row 6 depends on rows 2 and 4 in the same way.
			if((dGVMain.CurrentRow.Index == 2) || (dGVMain.CurrentRow.Index == 4))
			{
				if(((bool)dGVMain["UpdateData", 2].FormattedValue == false) || ((bool)dGVMain["UpdateData", 4].FormattedValue == false))
				{
					dGVMain["UpdateData", 6].Value = false;
					dGVMain["Log", 6].Value = false;
					dGVMain["Log", 6].ReadOnly = true;
				}
				else if(((bool)dGVMain["UpdateData", 2].FormattedValue == true) && ((bool)dGVMain["UpdateData", 4].FormattedValue == true))
				{
					dGVMain["UpdateData", 6].Value = true;
					dGVMain["Log", 6].Value = true;
					dGVMain["Log", 6].ReadOnly = false;
				}

				dGVUpdateColor(6);
			}

			// Row 8 depends on rows 6 and 7, so it is re-evaluated after either of them may have
			// changed.
			if((dGVMain.CurrentRow.Index == 2) || (dGVMain.CurrentRow.Index == 4) || (dGVMain.CurrentRow.Index == 1) || (dGVMain.CurrentRow.Index == 3))
			{
				if(((bool)dGVMain["UpdateData", 6].FormattedValue == true) && ((bool)dGVMain["UpdateData", 7].FormattedValue == true))
				{
					dGVMain["UpdateData", 8].Value = true;
					dGVMain["Log", 8].Value = true;
					dGVMain["Log", 8].ReadOnly = false;
				}
				else
				{
					dGVMain["UpdateData", 8].Value = false;
					dGVMain["Log", 8].Value = false;
					dGVMain["Log", 8].ReadOnly = true;
				}

				dGVUpdateColor(8);
			}

			dGVUpdateColor((byte)dGVMain.CurrentRow.Index);
		}

		void DutyCycle_Slider_ValueChanged(object sender, EventArgs e)
		{
			// Transform slider number to a variable between 100 and -100.
			DutyCycle_label.Text = Math.Round((DutyCycle_Slider.Value / 10.0M), 1).ToString();

            // The sent value is the duty as a fraction of the period count sent on u 14, which is
            // 100*FswScale/Fsw. For example, with slider 500 (50.0 %), FswScale 1000 and Fsw 100,
            // the period is 1000 and the sent value is 500*1000/(100*10) = 500.
            Send_Queue.Enqueue("u 7 " + Math.Round(((DutyCycle_Slider.Value * (decimal)FswScale) / (Fsw_numUpDown.Value * 10.0M))) + " \r");
		}

		void FastTimer_Tick(object sender, EventArgs e)
		{

			// Fastest timer, breadcasts a request for updated data

			if (DemoMode_checkBox.Checked)
			{
				// Demo mode, calculate data
				DemoModeCalc();
			}
			else
			{
				// Mono never raises DataReceived, so waiting bytes are handed on here.
				bool dataWaiting = false;
				try
				{
					dataWaiting = (Type.GetType("Mono.Runtime") != null) && port.IsOpen && (port.BytesToRead > 0);
				}
				catch
				{
					SetCatchErrors("Could not read from " + port.PortName);
				}
				if(dataWaiting)
				{
					Port_DataReceived(port, null);
				}

				// ParseData sets Silver after handling a reply. Nothing is sent until that
				// happens, which keeps one exchange in flight at a time.
				if(Recv_label.BackColor == Color.Silver) // = data received since the previous request
				{
					if(Send_Queue.Count > 0)
					{
						sendString(); // Used to send messages typed in by user or created from userinput
					}
					else
					{
						// Breadcast of data requests
						for(byte index = 1; index < dGVMain.Rows.Count - NoOfCalcs; index++)
						{
							if((bool)dGVMain["UpdateData", index].FormattedValue == true)
							{
								Send_Queue.Enqueue("u " + index + " ? \r");
							}
						}

						Send_Queue.Enqueue("u 19 ? \r"); // Also get information about warning levels for reception
						// This one is handed straight to sendString rather than queued.
						sendString("u 0 ? \r"); // Request for events that interrupted converter
					}

					Recv_label.BackColor = SystemColors.Control;

					ComSelect_cmb.Enabled = false;

					// This runs on the first reply after (re)connection. It pushes the current GUI
					// settings to the hardware and sends a stop. connected is set only afterwards,
					// so it runs once per connection.
					if(connected == false)
					{
						Send_Queue.Enqueue("u 15 ? \r"); // Begin by getting the ID of the hardware
						Send_Queue.Enqueue("u 18 ? \r"); // Begin by getting the type of connected hardware
						SyncSwitch_CheckedChanged(this, new System.EventArgs());
						ModeUpdate(this, new System.EventArgs());
						Fsw_numUpDown_value_changed(this, new System.EventArgs());
						Stop_Button_Clicked(this, new System.EventArgs());
						connected = true;
					}
				}
				else
				{
					ticksWithoutReply++;

					// This is the number of consecutive ticks without a reply before the link
					// counts as lost. For example, with a 1000 ms timeout and a 50 ms interval, it
					// takes more than 20 ticks.
					if(ticksWithoutReply > TimeOut_numUpDown.Value / FastTimer.Interval)
					{
						Receive_Lab.BackColor = Send_Lab.BackColor = SystemColors.Control;
						ComSelect_cmb.Enabled = true;
						Run_Button.Enabled = false;

						Send_Queue.Clear();
						sendString("u 0 ? \r"); // Request for events that interrupted converter

						ticksWithoutReply = 0;

						if(connected == true)
						{
							// Clearing ID and resetting connected makes the next reply repeat the
							// start-up sequence.
							ID = "";
							AddToSystemLog("Connection to hardware lost", true);
							Stop_Button_Clicked(this, new System.EventArgs());
							connected = false;
						}
					}

				}
			}
		}

		void Fsw_numUpDown_value_changed(object sender, EventArgs e)
		{
			CalibrationWriteRead(false);

			// Duty and measurement conversions depend on this period value. That is why the
			// open-loop duty is resent below whenever Fsw changes.
			Send_Queue.Enqueue("u 14 " + (int)((FswScale * 100) / Fsw_numUpDown.Value) + " \r");

			// Update the duty cycle to coneverter when in open loop mode
			if(OpenLoop_radioButton.Checked)
			{
				DutyCycle_Slider_ValueChanged(this, new System.EventArgs());
			}
		}

		void HelpClick(object sender, EventArgs e)
		{
			// Helpform opens on "help" click
			HelpForm help = new HelpForm();
			help.Visible = true;
		}

		void ModeUpdate(object sender, EventArgs e)
		{
			if(OpenLoop_radioButton.Checked)
			{
				OpenLoop_groupBox.Enabled = true;
				ClosedLoop_groupBox.Enabled = false;

				// Send a new current duty cycle to converter
				OpenLoopUpdate();
			}
			else
			{
				OpenLoop_groupBox.Enabled = false;
				ClosedLoop_groupBox.Enabled = true;

				// Send a new reference voltage to converter and update buildin variables
				ClosedLoopUpdate();
			}
		}

		void Options_Changed(object sender, EventArgs e)
		{
			// Update timers
			FastTimer.Interval = (int)FastTimer_numUpDown.Value;

			// Update overcurrent protection
			if(DSP_OCProt_checkBox.Checked)
			{
                Send_Queue.Enqueue("u 21 1 \r");
			}
			else
			{
                Send_Queue.Enqueue("u 21 0 \r");
			}
		}

		// This function handles unpacking and sorting after receiving is done
		void ParseData(object sender, EventArgs e)
		{
			// Indicate reception
			Recv_label.BackColor = Color.Silver;

			string at_str = "";
			string mem_add_str = "";
			string val_str = "";

			long VMovAvg = 0;

			string temp_str = "";

			RecvQueue_label.Text = Recv_Queue.Count.ToString() + " items in Recv Queue";

			if(Recv_Queue.Count != 0)
			{
      			temp_str = Recv_Queue.Dequeue().ToString();
      			// This keeps the display list at a fixed ten entries, so the list box must start
      			// with at least ten items.
      			RecvQueue_listBox.Items.RemoveAt(9);
      			RecvQueue_listBox.Items.Insert(0,temp_str);
			}
			else
			{
				// Nothing to parse
				return;
			}

        	// "u 0 12 \r"
        	// at_str = "u"
        	int end_index = temp_str.IndexOf(' ');
        	// Every entry is expected to have the form ValidateData returns: "u", one space, the
        	// address, one space, the value, then "\r". The index arithmetic below assumes exactly
        	// that layout.
        	at_str = temp_str.Substring(0,end_index);

        	// mem_add_str = "0"
        	int start_index = end_index + 1;
        	end_index = temp_str.IndexOf(' ',start_index);

        	mem_add_str = temp_str.Substring(start_index,(end_index-start_index));

			// val_str = "12"
        	start_index = end_index + 1;
        	end_index = temp_str.IndexOf('\r',start_index);

        	val_str = temp_str.Substring(start_index,(end_index-start_index));

        	int mem_add = int.Parse(mem_add_str);
        	int val = int.Parse(val_str);

        	switch(at_str)
        	{
        		case "u":
        			switch(mem_add_str)
        			{
        				// adc_channel_0, duty cycle feed into hardware
        				case "0":
        					// This is the inverse of the u 14 formula, so a reply equal to the
        					// sent period yields Fsw_numUpDown.Value again. Case "5" inverts it
        					// back to recover the period count.
        					dGVMain["ValueRecv",mem_add].Value = Math.Round((100M*FswScale)/val);
						break;

        				// adc_channel_1, concerning output voltage
        				case "1":
							// Moving average for quasi-continuous data streams
        					VoutlistBox.Items.RemoveAt(9);
							VoutlistBox.Items.Insert(0, val_str);
							if(MovAvg_checkBox.Checked)
							{
        	       				VMovAvg = 0;
        	       				for(int i = 0; i < 10; i++)
        	       				{
        	       					VoutlistBox.SetSelected(i, true);
        	       	            	VMovAvg = VMovAvg + int.Parse(VoutlistBox.SelectedItem.ToString());
        	       				}
        	       				// Integer division truncates. For example, a sum of 1234 averages
        	       				// to 123.
        	       				VMovAvg = VMovAvg/10;
        	       				VoutlistBox.Text = VMovAvg.ToString();
							}
							else
							{
								VMovAvg = val;
							}
        					dGVMain["ValueRecv",mem_add].Value = Math.Round((((limZero(VMovAvg-VoutOffset) * 100M) / VoutScale)), 1).ToString();

        				break;

        				// adc_channel_2, concerning input voltage
        				case "2":
							// Moving average for quasi-continuous data streams
        					VinlistBox.Items.RemoveAt(9);
							VinlistBox.Items.Insert(0, val_str);
							if(MovAvg_checkBox.Checked)
							{
        	       				VMovAvg = 0;
        	       				for(int i = 0; i < 10; i++)
        	       				{
        	       					VinlistBox.SetSelected(i, true);
        	       	            	VMovAvg = VMovAvg + int.Parse(VinlistBox.SelectedItem.ToString());
        	       				}
        	       				VMovAvg = VMovAvg/10;
        	       				VinlistBox.Text = VMovAvg.ToString();
							}
							else
							{
								VMovAvg = val;
							}
        					dGVMain["ValueRecv",mem_add].Value = Math.Round((((limZero(VMovAvg-VinOffset) * 100M) / VinScale)), 1).ToString();

        				break;

        				// adc_channel_3, concerning output current
        				case "3":
							// Moving average for quasi-continuous data streams
        					IoutlistBox.Items.RemoveAt(9);
							IoutlistBox.Items.Insert(0, val_str);
							if(MovAvg_checkBox.Checked)
							{
        	       				VMovAvg = 0;
        	       				for(int i = 0; i < 10; i++)
        	       				{
        	       					IoutlistBox.SetSelected(i, true);
        	       	            	VMovAvg = VMovAvg + int.Parse(IoutlistBox.SelectedItem.ToString());
        	       				}
        	       				VMovAvg = VMovAvg/10;
        	       				IoutlistBox.Text = VMovAvg.ToString();
							}
							else
							{
								VMovAvg = val;
							}
        					dGVMain["ValueRecv",mem_add].Value = Math.Round((((limZero(VMovAvg-IoutOffset) * 100M) / IoutScale)), 2).ToString();

        				break;

        				// adc_channel_4, concerning intput current
        				case "4":
							// Moving average for quasi-continuous data streams
        					IinlistBox.Items.RemoveAt(9);
							IinlistBox.Items.Insert(0, val_str);
							if(MovAvg_checkBox.Checked)
							{
        	       				VMovAvg = 0;
        	       				for(int i = 0; i < 10; i++)
        	       				{
        	       					IinlistBox.SetSelected(i, true);
        	       	            	VMovAvg = VMovAvg + int.Parse(IinlistBox.SelectedItem.ToString());
        	       				}
        	       				VMovAvg = VMovAvg/10;
        	       				IinlistBox.Text = VMovAvg.ToString();
							}
							else
							{
								VMovAvg = val;
							}
        					dGVMain["ValueRecv",mem_add].Value = Math.Round((((limZero(VMovAvg-IinOffset) * 100M) / IinScale)), 2).ToString();

							// Power and efficiency are calculated only once input current has been
							// received.
							EnableCalc = true;

        				break;

						case "5": // Closedloop Mode
       						if(decimal.Parse(dGVMain["ValueRecv",0].Value.ToString()) > 0)
							{
								decimal period = (100 * FswScale) / decimal.Parse(dGVMain["ValueRecv",0].Value.ToString());

								if(period > 0)
								{
        	       					// This shows val as a percentage of the period count. For
        	       					// example, with a period of 1000 and val 250, it shows 25.0.
        	       					dGVMain["ValueRecv",mem_add].Value = Math.Round((100*val) / period, 1).ToString();
								}
							}
						break;

						case "15": // ID of hardware
							ID = val_str;
							AddToSystemLog("User ID is: " + ID, false);
							CalibrationWriteRead(false);
							break;

						case "18": // Type of connected hardware

							switch(val_str)
							{
								case "1":
									AddToSystemLog("Connected to Buck-/Boost power board: " + val_str, false);
									break;

								default:
									AddToSystemLog("Connected hardware not recognized: " + val_str, true);
									break;
							}
							break;

						case "19": // Warning levels, events that stopped the converter
							// Convert.ToString(val, 2) puts the most significant bit first.
							// ParseFaultCode treats the last character as bit 0. For example, val
							// 5 gives "101", which reports input over voltage and input over
							// current.
							val_str = ParseFaultCode(Convert.ToString(val, 2));
							// logEnabled is cleared here and by Stop, so a nonzero fault word is
							// reported and the Run button disabled only once per run.
							if((val != 0) && (logEnabled == true))
							{
								MessListBox_WriteLine("Protection logic stopped converter: " + val_str, 1);
								AddToSystemLog("Protection logic stopped converter: " + val_str, true);
								Run_Button.Enabled = false;
								logEnabled = false;
							}
							break;

						default:
							break;
					}
				break;

			// default is when this method is called, but no known data is received
			default:
			break;
			}

			// Make sure that power and efficiency is also calculated
			if(EnableCalc)
			{
				CalcPowerEfficiency();
				CalcIpeak();
			}

			// If for example voltage is relatively low. Notice the user
			CheckWarnings();

			// Check wether sufficient data is received to write a line in the Data Log box
			DataLogUpdate();

		}

		string ParseFaultCode(string val_str)
		{
			string OutputData = "";
            string s = "";

            for (byte i = 0; i < val_str.Length; i++)
            {
                s = val_str.Substring(i, 1);
                if (s == "1")
               {
                    // Distance from the end of the string equals the bit number. Bits 0 to 7 each
                    // map to one fault, and higher bits produce no text.
                    if (i == val_str.Length - 1)
                    {
                        OutputData = OutputData + "| Input over voltage |";
                    }
                    if (i == val_str.Length - 2)
                    {
                        OutputData = OutputData + "| Output over voltage |";
                    }
                    if (i == val_str.Length - 3)
                    {
                        OutputData = OutputData + "| Input over current |";
                    }
                    if (i == val_str.Length - 4)
                    {
                       OutputData = OutputData + "| Output over current |";
                    }
                    if (i == val_str.Length - 5)
                    {
                        OutputData = OutputData + "| Communication loss |";
                    }
                    if (i == val_str.Length - 6)
                    {
                        OutputData = OutputData + "| Inductor over current |";
                    }
                    if (i == val_str.Length - 7)
                    {
                        OutputData = OutputData + "| Input under voltage |";
                    }
                    if (i == val_str.Length - 8)
                    {
                        OutputData = OutputData + "| Unstable |";
                    }
                }
            }

            return OutputData;

        }

		void PEiLABFormClosed(object sender, FormClosedEventArgs e)
		{
			// The stop command goes out before the settings are saved on close.
			SendWithHighPriority("u 6 0 \r");
			IniWriteRead(true);
		}

		void Port_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
		{
			string Remaining_str = "";

		    // Get data and make sure of data reception
			try
			{
			    // This runs on the serial port thread. Reads may arrive in fragments, so text
			    // accumulates in InputData until a "\r" is seen.
			    InputData += port.ReadExisting();
			}
			catch
			{
				SetCatchErrors("Could not read from " + port.PortName);
			}

			Remaining_str = InputData; // save the first string

			SetListBox(InputData);

			if(InputData.Contains("\r"))
			{
				// The remainder is taken from the raw text before validation. It becomes InputData
				// again at the end, so data after the first "\r" is kept for the next event.
				Remaining_str = SaveRemainingData(Remaining_str);

				InputData = ValidateData(InputData);

				if(InputData.Length > 0)
				{
					Recv_Queue.Enqueue(InputData);

					toggle = !toggle;
					// SetTextIn marshals to the UI thread, because this handler does not run on
					// it.
					SetTextIn(toggle.ToString());

					// Indicate reception, on the UI thread like SetTextIn
					if (Receive_Lab.InvokeRequired)
					{
						this.Invoke(new MethodInvoker(delegate { Receive_Lab.BackColor = Color.LightSalmon; }));
					}
					else
					{
						Receive_Lab.BackColor = Color.LightSalmon;
					}
				}

				InputData = Remaining_str;
			}
		}

		void Port_Errors(object sender, System.IO.Ports.SerialErrorReceivedEventArgs e)
		{
			SetTextError("Port error");
		}

		void Request_Button_Clicked(object sender, EventArgs e)
		{
			for(byte index = 1; index < dGVMain.Rows.Count - NoOfCalcs; index++)
	        {
			    Send_Queue.Enqueue("u " + index + " ? \r");
	        }
		}

		// Used to start an observation of the converter
		// This will clear the Log-board
		void Run_Button_Clicked(object sender, EventArgs e)
		{
			// Enable logging only if option for continuous logging is disabled
			if(LogData_checkBox.Checked == false)
			{
				// Without continuous logging, each run starts with an empty log.
				Clear_Button_Clicked(this, new System.EventArgs());
				logEnabled = true;
			}

			OpenLoop_radioButton.Enabled = false;
			ClosedLoop_radioButton.Enabled = false;
			Run_Button.Enabled = false;

			if(OpenLoop_radioButton.Checked)
			{
			    DutyCycle_Slider.Focus();
			}
			else
			{
			    VRef_Slider.Focus();
			}

			SendWithHighPriority("u 6 1 \r");

			MessListBox_WriteLine("Converter running", 1);
			AddToSystemLog("Converter started", false);

			Fsw_numUpDown.Enabled = false;
		}

		// Used to stop an observation of the user
		// This will stores the Log on the computer for later analyzes
		void Stop_Button_Clicked(object sender, EventArgs e)
		{
			SendWithHighPriority("u 6 0 \r");

			logEnabled = false;

			OpenLoop_radioButton.Enabled = true;
			ClosedLoop_radioButton.Enabled = true;
			Run_Button.Enabled = true;

			MessListBox_WriteLine("Converter stopped", 1);
			AddToSystemLog("Converter stopped", false);

			// Every stop, including automatic and timeout stops, writes the log if it has rows.
			WriteDataLog();

			Fsw_numUpDown.Enabled = true;
		}

		// Manual storage of Data Log table
		void Store_Button_Clicked(object sender, EventArgs e)
		{
			if(dGV_Log.Rows.Count > 0)
			{
				WriteDataLog();
				Clear_Button_Clicked(this, new System.EventArgs());
			}
		}

		void SyncSwitch_CheckedChanged(object sender, EventArgs e)
		{
			// Start/stop syncronization of switches of converter
			if(SyncSwitch_checkBox.Checked)
			{
				SendWithHighPriority("u 13 1 \r");
			}
			else
			{
				SendWithHighPriority("u 13 0 \r");
			}
		}

		void VRef_ValueChanged(object sender, EventArgs e)
		{	
			// Transform slider number to a variable between 100 and -100.
			VRef_label.Text = Math.Round((VRef_Slider.Value / 10M), 1).ToString();

			// Send reference number into DSP
            Send_Queue.Enqueue("u 7 " + Math.Round((decimal)(((VRef_Slider.Value * VoutScale) / 1000) + VoutOffset)) + " \r");
		}
	}
}
