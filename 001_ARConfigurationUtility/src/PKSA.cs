/*
 * Shows and edits a device's 65-byte status packet in a WinForms window. Get_PKSA_Status reads the
 * packet into the static buffer m_status_packet_data and maps its bits onto checkboxes, the
 * voltage gauge, the I2C rate list and the status-bar labels. Each edit handler sets or clears
 * bits in that same buffer, then calls write_control_block to send it, and some handlers read the
 * status back so the controls show what the device now holds. OK_To_Write_To_Registers stays false
 * while the read is filling the controls, so those assignments are not sent back as edits. The
 * status read, rate update, defaults, layout and mode radio handlers all return at once when the
 * shared comm mode is RS232USART or USB.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Dundas.Gauges.WinControl;
using System.Threading;
using System.Globalization;

using PICkitS;

namespace ARConfigurationUtility
{
	/// <summary>
	/// Settings window for the device. Load builds the layout for the current comm mode, and that
	/// layout step ends by reading the status.
	/// </summary>
	public class PKSA : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set in Load to this window's set_expert_mode. That method re-posts itself onto the UI
		/// thread, so the delegate can be invoked from another thread. Being static, it points at
		/// the most recently loaded window.
		/// </summary>
		public static thread_set_pksa_expert_mode m_thread_set_pksa_expert_mode;

        // Static like Form1.m_connections_is_displayed, so every bridge window reaches the one open window.
        static Connections m_connections;

		/// <summary>
		/// Becomes true only after a successful status read and is never reset here.
		/// write_control_block refuses to send anything until it is true.
		/// </summary>
		private static bool m_status_has_been_read = false;
		/// <summary>
		/// Shared status/control buffer. Bytes used here: 16 (0x20 power, 0x10 pull-ups), 19 and 20
		/// (PWM), 24 (SPI flags), 28 (aux state and direction), 29 and 30 (rate values written),
		/// and 50 and 51 (rate values read for display).
		/// </summary>
		public static byte[] m_status_packet_data = new byte[65];

		/// <summary>
		/// Supply voltage in millivolts, derived from m_PWM and clamped to 0..5000.
		/// </summary>
		private int m_VSRC_Voltage;

		/// <summary>
		/// Holds the typed baud rate first and is then overwritten with the 16-bit divisor computed
		/// from it.
		/// </summary>
		private int m_USART_BAUD_RATE;

        /// <summary>
        /// Gauge pointer position, 0..255 on the gauge scale, mirrored into packet byte 19.
        /// </summary>
        private byte m_PWM;

		private System.ComponentModel.IContainer components;
		private Elegant.Ui.FormFrameSkinner formFrameSkinner1;
		private Elegant.Ui.Panel panel1;
		private Elegant.Ui.TextBox textBox_Baud_USA;
		private Elegant.Ui.Label label_USART_Baud;
		private Elegant.Ui.StatusBar statusBar1;
		private Elegant.Ui.StatusBarNotificationsArea statusBarNotificationsArea1;
		private Elegant.Ui.StatusBarPane statusBarPane2;
		private Elegant.Ui.StatusBarControlsArea statusBarControlsArea1;
		private Elegant.Ui.Label label_FW_Ver;
		private Elegant.Ui.StatusBarPane statusBarPane3;
		private Elegant.Ui.Label label_Baud;
		private Elegant.Ui.CheckBox checkBox_Power_USA;
		private Dundas.Gauges.WinControl.GaugeContainer gaugeContainer_Voltage_USA;
		private Elegant.Ui.Label label_Voltage_USA;
		private Elegant.Ui.Label label3;
		private Elegant.Ui.Button button_Read;
		private Elegant.Ui.CheckBox checkBox_Aux2_Dir;
		private Elegant.Ui.CheckBox checkBox_Aux1_Dir;
		private Elegant.Ui.CheckBox checkBox_Aux2_State;
		private Elegant.Ui.CheckBox checkBox_Aux1_State;
		private Elegant.Ui.Label label_Mode;
		private Elegant.Ui.StatusBarPane statusBarPane4;
		private Elegant.Ui.Button button_Update_Baud_USA;
		private Elegant.Ui.Button button_Set_Defaults;
		private Elegant.Ui.Button button1;
		private Elegant.Ui.RadioButton radioButton_SPI;
		private Elegant.Ui.RadioButton radioButton_I2C;
		private Elegant.Ui.RadioButton radioButton_USART;
		private Elegant.Ui.ComboBox comboBox_I2C_Bit_Rate;
        private Elegant.Ui.CheckBox checkBox_Enable_Pullups;
        private Elegant.Ui.Button button_Connections;
		private Elegant.Ui.CheckBox checkBox_SPI_Sample_Phase;
		private Elegant.Ui.CheckBox checkBox_SPI_Chip_Select;
		private Elegant.Ui.CheckBox checkBox_SPI_Auto_Output_Disable;
		private Elegant.Ui.CheckBox checkBox_SPI_Clock_Polarity;
		private Elegant.Ui.CheckBox checkBox_SPI_Clock_Edge_Select;
		private Elegant.Ui.Button button2;
		private Elegant.Ui.Label label1;

		/// <summary>
		/// Cleared while Get_PKSA_Status sets controls from the packet. The change handlers check
		/// it, so programmatic updates are not written back to the device or re-read.
		/// </summary>
		private bool OK_To_Write_To_Registers = true;


		/// <summary>
		/// Only builds the controls; no device access happens until Load.
		/// </summary>
		public PKSA()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		///////////////////////////////////////////////////////////////////////
        private void PKSA_Load(object sender, System.EventArgs e)
        ///////////////////////////////////////////////////////////////////////
        {
			// Published before the first status read so outside code can request a layout refresh
			// on this window.
			m_thread_set_pksa_expert_mode = new thread_set_pksa_expert_mode(set_expert_mode);

            // Shows the controls for the current mode and then reads the device status.
            Update_Display_For_Comm_Mode();
        }



		///////////////////////////////////////////////////////////////////////
		private void set_expert_mode()
		///////////////////////////////////////////////////////////////////////
		{
			// When called off the UI thread, BeginInvoke queues the same method on the UI thread
			// without waiting, and the caller returns at once.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new thread_set_pksa_expert_mode(set_expert_mode), new object[] {});
				return;
			}

			// Re-applies visibility, which depends on Form1.m_expert_mode, and reads the status
			// again.
			Update_Display_For_Comm_Mode();

			// Forces a repaint after the visibility changes.
			this.Invalidate();
		}
		///////////////////////////////////////////////////////////////////////
        private void Get_PKSA_Status()
        ///////////////////////////////////////////////////////////////////////
        {
            // These two modes have no status packet to read, so the controls are left as they are.
            if ( (Communications.m_CommMode == Communications.COMM_MODE.RS232USART) ||
                 (Communications.m_CommMode == Communications.COMM_MODE.USB) 
               )
            {
                return;
            }

            // Any exception from the library calls ends in the generic communication error message
            // instead of propagating.
            try
            {
                // Fills the shared buffer and returns false when the read fails. In that case no
                // control is touched and m_status_has_been_read is not changed.
                if (PICkitS.Basic.Get_Status_Packet(ref m_status_packet_data))
                {
                    // The assignments below raise CheckedChanged, SelectedIndexChanged and
                    // pointer-position events. This flag makes those handlers skip their writes.
                    OK_To_Write_To_Registers = false;

                    // Byte 28 bit layout: 0x01 Aux1 state, 0x02 Aux2 state, 0x04 Aux1 direction,
                    // 0x08 Aux2 direction. The Click handlers below use the same masks.
                    checkBox_Aux1_State.Checked = ((m_status_packet_data[28] & 0x01) > 0);
                    checkBox_Aux2_State.Checked = ((m_status_packet_data[28] & 0x02) > 0);
                    checkBox_Aux1_Dir.Checked = ((m_status_packet_data[28] & 0x04) > 0);
                    checkBox_Aux2_Dir.Checked = ((m_status_packet_data[28] & 0x08) > 0);
                    // Byte 16 bit 0x20 is the power flag and 0x10 the pull-up flag.
                    checkBox_Power_USA.Checked = ((m_status_packet_data[16] & 0x20) > 0);

                    checkBox_Enable_Pullups.Checked = ((m_status_packet_data[16] & 0x10) > 0);

                    // Byte 24 holds the SPI flags 0x01, 0x02, 0x04, 0x08 and 0x80. Bits 0x10 to
                    // 0x40 are not shown.
                    checkBox_SPI_Sample_Phase.Checked = ((m_status_packet_data[24] & 0x01) > 0);
                    checkBox_SPI_Clock_Edge_Select.Checked = ((m_status_packet_data[24] & 0x02) > 0);
                    checkBox_SPI_Clock_Polarity.Checked = ((m_status_packet_data[24] & 0x04) > 0);
                    checkBox_SPI_Auto_Output_Disable.Checked = ((m_status_packet_data[24] & 0x08) > 0);
                    checkBox_SPI_Chip_Select.Checked = ((m_status_packet_data[24] & 0x80) > 0);

                    // Byte 19 feeds both the gauge pointer and the voltage label.
                    m_PWM = m_status_packet_data[19];
                    gaugeContainer_Voltage_USA.LinearGauges["Default"].Pointers["Default"].Value = m_PWM;

                    // Must follow the m_PWM assignment, because the voltage is computed from it.
                    calculate_and_display_VSRC();

                    // Filled by reference from the library; only the numeric version is displayed.
                    ushort version = 0;
                    string version_str = "";
                    PICkitS.Device.Get_PKSA_FW_Version(ref  version,
                                                       ref  version_str);

                    // Shown as four hex digits, so a version of 0x0123 appears as "0123".
                    label_FW_Ver.Text = " FW Ver: " + string.Format("{0:X4}", version);

                    switch (Communications.m_CommMode)
                    {
                        case Communications.COMM_MODE.I2C:
                            // The saved byte is used as a list index only when it is below 128.
                            if ( (m_status_packet_data[30] < (byte)128) &&
                                 (m_status_packet_data[30] >= (byte)0)
                               )
                            {
                                // The list entries follow 20000/(4*(i+1)) kHz for index i: index 0
                                // is 5000, 1 is 2500, 3 is 1250, 4 is 1000.
                                comboBox_I2C_Bit_Rate.SelectedIndex = m_status_packet_data[30];
                            }
                            else
                            {
                                // An index of -1 clears the selection and leaves no rate shown in
                                // the list.
                                comboBox_I2C_Bit_Rate.SelectedIndex = -1;
                            }

                            // The status-bar rate comes from byte 51, not from the list selection.
                            calculate_and_display_I2CM_bit_rate();

                            label_Mode.Text = " Mode: I2C";
                            break;

                        case Communications.COMM_MODE.USART:
                            // 16-bit value, byte 50 as the low byte and byte 51 as the high byte.
                            // For example, 0x08 and 0x02 give 0x0208 = 520.
                            int baudrate = (int)m_status_packet_data[50] + ((int)m_status_packet_data[51] << 8);

                            // Same relation that the Update button inverts. For 520: 20/(4*521) =
                            // 0.0095969, times 1,000,000 and rounded gives 9597.
                            double baudrateInMHz = 20.0 / (4.0 * (baudrate + 1));
                            int baudrateInKHz = (int)((Math.Round(baudrateInMHz * 1000000)));

                            label_Baud.Text = " Actual Baud: " + string.Format("{0}", baudrateInKHz);

                            label_Mode.Text = " Mode: USART";

                            label_USART_Baud.Text = "Baud Rate";
                            // Puts the same number in the entry box, so pressing Update with it
                            // unchanged reproduces nearly the same divisor.
                            textBox_Baud_USA.Text = baudrateInKHz.ToString();
                            break;

                        case Communications.COMM_MODE.SPI:
                            label_Mode.Text = " Mode: SPI";

                            // The SPI rate is decoded from bytes 50 and 51 and also written into
                            // the entry box.
                            calculate_and_display_SPI_bit_rate();

                            // The shared label reads "Bit Rate" in SPI mode and "Baud Rate" in
                            // USART mode.
                            label_USART_Baud.Text = "Bit Rate";
                            break;
                    }

                    Communications.display_status_string(false,
                                                         Color.Blue,
                                                         "PKSA Status successfully read.");

                    // From now on write_control_block will send packets.
                    m_status_has_been_read = true;

                    // Re-enabled only on success. An exception thrown between the clear and this
                    // line leaves the flag false, and change handlers then skip their writes.
                    OK_To_Write_To_Registers = true;
                }
                else
                {
                    // Read failed without an exception; the buffer contents are not used.
                    Communications.display_error_string("Error: reading PKSA status." + 
                                                        "  Try unplugging the PICkit Serial" +
                                                        " Analyzer from the USB port, waiting five seconds, and" + 
                                                        " plugging it back in.");
                }
            }
            catch
            {
                // Also catches exceptions raised while setting controls, not only device errors.
                Communications.display_generic_pksa_comm_error_msg();
            }
        }



		///////////////////////////////////////////////////////////////////////
		private void calculate_and_display_I2CM_bit_rate ()
		///////////////////////////////////////////////////////////////////////
		{
			// For example, byte 51 = 49 gives 20000/(4*50) = 100.0 kHz, and byte 51 = 0 gives
			// 5000.0 kHz.
			double dI2CM_bitRateInKHz = (20000.0 / (4.0 * (m_status_packet_data[51] + 1)));
			
			label_Baud.Text = string.Format(" Actual BitRate: {0:0.0}", dI2CM_bitRateInKHz) + " kHz";
		}

		///////////////////////////////////////////////////////////////////////
		private void calculate_and_display_SPI_bit_rate ()
		///////////////////////////////////////////////////////////////////////
		{
			// Zero marks an unknown prescale code; it is checked below before any division.
			double dSPI_Prescale = 0;
			double dSPI_Scale = 0;
			string strScale = " Mhz";
			double dSPI_bitRateInMhz = 0;
			
			// the Primary PreScale
			switch (m_status_packet_data[50])
			{
				// Primary prescale codes: 0 is divide by 8, 1 by 32, 2 by 128. Any other code is
				// treated as an error.
				case 0:
					dSPI_Prescale = 8;
					break;

				case 1:
					dSPI_Prescale = 32;
					break;

				case 2:
					dSPI_Prescale = 128;
					break;

				default:
					dSPI_Prescale = 0;
					break;
			}

			// the Secondary PreScale
			dSPI_Scale = (m_status_packet_data[51] + 1);
			
			// Stops before dividing by zero. The entry box keeps its previous text in this case.
			if (dSPI_Prescale == 0)
			{
				label_Baud.Text = " Actual BitRate: Error";
				return;
			}

			// For example, code 0 with byte 51 = 1 gives 20/8/2 = 1.25 MHz. Code 2 with byte 51 =
			// 255 gives 20/128/256, about 0.00061 MHz.
			dSPI_bitRateInMhz = 20.0 / dSPI_Prescale / dSPI_Scale;

			// Below 1 MHz the value is shown in kHz, so 0.00061 MHz appears as 0.61 kHz.
			if (dSPI_bitRateInMhz < 1.0)
			{
				dSPI_bitRateInMhz *= 1000;
				strScale = " kHz";
			}

			// The "#.##" format drops trailing zeros and a leading zero, so 1.25 prints as "1.25"
			// and 2.5 as "2.5".
			label_Baud.Text = string.Format(" Actual BitRate: {0:#.##}", dSPI_bitRateInMhz) + strScale;

			// The text box always holds the rate in kHz, the unit the Update button parses.
			textBox_Baud_USA.Text = String.Format("{0:0.00}", 20000.0 / dSPI_Prescale / dSPI_Scale);
		}

		///////////////////////////////////////////////////////////////////////
		public static void write_control_block()
		///////////////////////////////////////////////////////////////////////
		{
            // Receives text from the packet builder; it is not displayed.
            string rs = "";
            string scriptReportString2 = "";
            string mssg = "";
            bool writeSuccessful = false;
            // Outbound packet buffer, sized like the status buffer.
            byte[] data = new byte[65];

            // Resets the device before every write attempt, including when no write follows.
            Communications.Reset_PKSA();

			// was the status packet read at least one time?
			if (m_status_has_been_read)
			{
                try
                {
                    // Starts from zeros so no bytes from an earlier packet remain.
                    Array.Clear(data, 0, data.Length);

                    // Builds the outbound control block from the current contents of the shared
                    // status buffer, including every bit the handlers have edited.
                    PICkitS.USBWrite.configure_outbound_control_block_packet(ref data, 
                                                                             ref rs,
                                                                             ref m_status_packet_data);

                    // The library writes the block and reports through its bool result whether it
                    // verified. mssg and scriptReportString2 are filled but not shown.
                    writeSuccessful = (PICkitS.USBWrite.write_and_verify_config_block(ref data, 
                                                                                      ref scriptReportString2, 
                                                                                      false, 
                                                                                      ref mssg));

                    if (writeSuccessful)
                    {
                        Communications.display_status_string(false, Color.Blue, 
                                                             "PKSA successfully updated.");
                    }
                    else
                    {
                        Communications.display_error_string("Error: updating PKSA");
                    }
                }
                catch
                {
                    // Exceptions from building or writing the block end in the generic error
                    // message.
                    Communications.display_generic_pksa_comm_error_msg();
                }
			}
			else
			{
                // Without a prior successful read the buffer could hold only zeros or partial
                // edits, so nothing is sent.
                Communications.display_error_string("Warning, PKSA status has not been read - no update attempted.");
			}

            // Runs on every path, success, failure or warning, so read-report scripting resumes
            // after the reset above.
            Communications.turn_on_read_report_script_macro();
            
			return;
		}

	    ///////////////////////////////////////////////////////////////////////
        private void calculate_and_display_VSRC()
		///////////////////////////////////////////////////////////////////////
	    {
		    // Linear map from PWM to millivolts. For 100: 2119.1 - 43.53 = 2075.57, truncated to
		    // 2075, shown as "2.1 V". For 255: 5360, clamped to 5000.
		    m_VSRC_Voltage = (int)((21.191 * m_PWM) - 43.53);

		    if (m_VSRC_Voltage > 5000)
		    {
			    m_VSRC_Voltage = 5000;
		    }
		    else if (m_VSRC_Voltage < 0)
		    {
			    // Small PWM values go negative; for example 2 gives -1.148, truncated to -1, then
			    // clamped to 0.
			    m_VSRC_Voltage = 0;
		    }

            // Publishes the voltage in volts for other code to read.
            Communications.m_pksa_voltage = (double)(m_VSRC_Voltage / 1000.0);
			label_Voltage_USA.Text = string.Format("{0:0.0} V", m_VSRC_Voltage / 1000.0);
	    }

		///////////////////////////////////////////////////////////////////////
		private void gaugeContainer_Voltage_USA_PointerPositionChange(object sender, Dundas.Gauges.WinControl.PointerPositionChangeArg e)
		///////////////////////////////////////////////////////////////////////
		{
			// Skips the update while a status read is moving the pointer.
			if (OK_To_Write_To_Registers)
			{
                // The pointer snaps to whole steps on a 0..255 scale, so the cast to byte keeps
                // the value.
                m_PWM = (byte)(gaugeContainer_Voltage_USA.LinearGauges["Default"].Pointers["Default"].Value);

				calculate_and_display_VSRC();

                // Only the buffer changes here; the write happens on mouse-up, so dragging sends
                // one packet on release instead of one per step.
                m_status_packet_data[19] = m_PWM;
                // Byte 20 is PWM divided by 4 with integer division; 255 gives 63 (0x3F), the pair
                // the defaults also use.
                m_status_packet_data[20] = (byte)(m_PWM/4);
			}
		}

		///////////////////////////////////////////////////////////////////////
		private void comboBox_I2C_Bit_Rate_SelectedIndexChanged(object sender, System.EventArgs e)
		///////////////////////////////////////////////////////////////////////
		{
			if (OK_To_Write_To_Registers)
			{
			    // The selected list index itself is stored as the rate value in byte 30.
			    m_status_packet_data[30] = (byte)comboBox_I2C_Bit_Rate.SelectedIndex;

                // Writes and then re-reads so the status-bar rate reflects what the device took.
                write_control_block();

                Get_PKSA_Status();
			}
		}

		///////////////////////////////////////////////////////////////////////
		private void checkBox_Aux1_State_Click(object sender, System.EventArgs e)
		///////////////////////////////////////////////////////////////////////
		{
			if (OK_To_Write_To_Registers)
			{
				// Sets or clears only bit 0x01 of byte 28. The AND mask 0xFE is that bit's
				// complement, so the other aux bits are kept.
				if (checkBox_Aux1_State.Checked)
				{
					m_status_packet_data[28] = (byte)(m_status_packet_data[28] | (byte)0x01);
				}
				else
				{
					m_status_packet_data[28] = (byte)(m_status_packet_data[28] & (byte)0xFE);
				}
                // The aux handlers write without reading back, so the controls keep the user's
                // choice.
                write_control_block();
			}
		}

		///////////////////////////////////////////////////////////////////////
		private void checkBox_Aux2_State_Click(object sender, System.EventArgs e)
		///////////////////////////////////////////////////////////////////////
		{
			if (OK_To_Write_To_Registers)
			{
				if (checkBox_Aux2_State.Checked)
				{
					// Bit 0x02 of byte 28; mask 0xFD clears only that bit.
					m_status_packet_data[28] = (byte)(m_status_packet_data[28] | 0x02);
				}
				else
				{
					m_status_packet_data[28] = (byte)(m_status_packet_data[28] & 0xFD);
				}
                write_control_block();
			}
		}

		///////////////////////////////////////////////////////////////////////
		private void checkBox_Aux1_Dir_Click(object sender, System.EventArgs e)
		///////////////////////////////////////////////////////////////////////
		{
			if (OK_To_Write_To_Registers)
			{
				if (checkBox_Aux1_Dir.Checked)
				{
					// Bit 0x04 of byte 28; mask 0xFB clears only that bit.
					m_status_packet_data[28] = (byte)(m_status_packet_data[28] | 0x04);
				}
				else
				{
					m_status_packet_data[28] = (byte)(m_status_packet_data[28] & 0xFB);
				}
                write_control_block();
			}
		}

		///////////////////////////////////////////////////////////////////////
		private void checkBox_Aux2_Dir_Click(object sender, System.EventArgs e)
		///////////////////////////////////////////////////////////////////////
		{
			if (OK_To_Write_To_Registers)
			{
				if (checkBox_Aux2_Dir.Checked)
				{
					// Bit 0x08 of byte 28; mask 0xF7 clears only that bit.
					m_status_packet_data[28] = (byte)(m_status_packet_data[28] | 0x08);
				}
				else
				{
					m_status_packet_data[28] = (byte)(m_status_packet_data[28] & 0xF7);
				}
                write_control_block();
			}
		}

        ///////////////////////////////////////////////////////////////////////
        private void checkBox_Enable_Pullups_CheckedChanged(object sender, System.EventArgs e)
        ///////////////////////////////////////////////////////////////////////
        {
            if (OK_To_Write_To_Registers)
            {
                // Bit 0x10 of byte 16; mask 0xEF clears only that bit.
                if (checkBox_Enable_Pullups.Checked)
                {
                    m_status_packet_data[16] = (byte)(m_status_packet_data[16] | 0x10);
                }
                else
                {
                    m_status_packet_data[16] = (byte)(m_status_packet_data[16] & 0xEF);
                }
                
                write_control_block();
            }
        }

		///////////////////////////////////////////////////////////////////////
		private void checkBox_Power_USA_Click(object sender, System.EventArgs e)
		///////////////////////////////////////////////////////////////////////
		{
			if (OK_To_Write_To_Registers)
			{
				if (checkBox_Power_USA.Checked)
				{
					// Bit 0x20 of byte 16; mask 0xDF clears only that bit.
					m_status_packet_data[16] = (byte)(m_status_packet_data[16] | 0x20);
				}
				else
				{
					m_status_packet_data[16] = (byte)(m_status_packet_data[16] & 0xDF);
				}
                write_control_block();
                // Re-reads after the write so the voltage gauge and the other controls show the
                // device state.
                Get_PKSA_Status();
			}
		}

        ///////////////////////////////////////////////////////////////////////
        private void checkBox_SPI_Sample_Phase_CheckedChanged(object sender, System.EventArgs e)
        ///////////////////////////////////////////////////////////////////////
        {
            if (OK_To_Write_To_Registers)
            {
                if (checkBox_SPI_Sample_Phase.Checked)
                {
                    // Bit 0x01 of byte 24. Like the other SPI flags it is written and then read
                    // back.
                    m_status_packet_data[24] = (byte)(m_status_packet_data[24] | 0x01);
                }
                else
                {
                    m_status_packet_data[24] = (byte)(m_status_packet_data[24] & 0xFE);
                }
                write_control_block();
                Get_PKSA_Status();
            }
        }

        ///////////////////////////////////////////////////////////////////////
        private void checkBox_SPI_Clock_Edge_Select_CheckedChanged(object sender, System.EventArgs e)
        ///////////////////////////////////////////////////////////////////////
        {
            if (OK_To_Write_To_Registers)
            {
                if (checkBox_SPI_Clock_Edge_Select.Checked)
                {
                    // Bit 0x02 of byte 24; mask 0xFD clears only that bit.
                    m_status_packet_data[24] = (byte)(m_status_packet_data[24] | 0x02);
                }
                else
                {
                    m_status_packet_data[24] = (byte)(m_status_packet_data[24] & 0xFD);
                }
                write_control_block();
                Get_PKSA_Status();
            }
        }

        ///////////////////////////////////////////////////////////////////////
        private void checkBox_SPI_Clock_Polarity_CheckedChanged(object sender, System.EventArgs e)
        ///////////////////////////////////////////////////////////////////////
        {
            if (OK_To_Write_To_Registers)
            {
                if (checkBox_SPI_Clock_Polarity.Checked)
                {
                    // Bit 0x04 of byte 24; mask 0xFB clears only that bit.
                    m_status_packet_data[24] = (byte)(m_status_packet_data[24] | 0x04);
                }
                else
                {
                    m_status_packet_data[24] = (byte)(m_status_packet_data[24] & 0xFB);
                }
                write_control_block();
                Get_PKSA_Status();
            }
        }

        ///////////////////////////////////////////////////////////////////////
        private void checkBox_SPI_Auto_Output_Disable_CheckedChanged(object sender, System.EventArgs e)
        ///////////////////////////////////////////////////////////////////////
        {
            if (OK_To_Write_To_Registers)
            {
                if (checkBox_SPI_Auto_Output_Disable.Checked)
                {
                    // Bit 0x08 of byte 24; mask 0xF7 clears only that bit.
                    m_status_packet_data[24] = (byte)(m_status_packet_data[24] | 0x08);
                }
                else
                {
                    m_status_packet_data[24] = (byte)(m_status_packet_data[24] & 0xF7);
                }
                write_control_block();
                Get_PKSA_Status();
            }
        }

        ///////////////////////////////////////////////////////////////////////
        private void checkBox_SPI_Chip_Select_CheckedChanged(object sender, System.EventArgs e)
        ///////////////////////////////////////////////////////////////////////
        {
            if (OK_To_Write_To_Registers)
            {
                if (checkBox_SPI_Chip_Select.Checked)
                {
                    // Bit 0x80 of byte 24; mask 0x7F clears only that bit.
                    m_status_packet_data[24] = (byte)(m_status_packet_data[24] | 0x80);
                }
                else
                {
                    m_status_packet_data[24] = (byte)(m_status_packet_data[24] & 0x7F);
                }
                write_control_block();
                Get_PKSA_Status();
            }
        }
        
		///////////////////////////////////////////////////////////////////////
		private void gaugeContainer_Voltage_USA_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        ///////////////////////////////////////////////////////////////////////
        {
            // Sends the PWM bytes staged during the drag. This handler has no
            // OK_To_Write_To_Registers check, so any mouse-up on the gauge sends the buffer.
            write_control_block();
        }

		///////////////////////////////////////////////////////////////////////
        private void button_Read_Click(object sender, System.EventArgs e)
        ///////////////////////////////////////////////////////////////////////
        {
            // Reads the status on demand; this is the usual way to enable writes after start-up.
            Get_PKSA_Status();
        }

		///////////////////////////////////////////////////////////////////////
        private void button_Update_Baud_USA_Click(object sender, System.EventArgs e)
        ///////////////////////////////////////////////////////////////////////
        {
            byte USART_lo = 0;
            byte SPI_prescale = 0;
            double spi_freq;

            // In these modes the rate box has no packet bytes to update.
            if ( (Communications.m_CommMode == Communications.COMM_MODE.RS232USART) ||
                 (Communications.m_CommMode == Communications.COMM_MODE.USB) 
               )
            {
                return;
            }

            switch (Communications.m_CommMode)
            {
                case Communications.COMM_MODE.USART:
                
                    try
                    {
                        // Parsed as a whole number; empty or non-numeric text falls back to 9600.
                        m_USART_BAUD_RATE = Convert.ToInt32(textBox_Baud_USA.Text);
                    }
                    catch (Exception)
                    {
                        Communications.display_error_string("Invalid baud rate given. Defaulting back to 9600");

                        m_USART_BAUD_RATE = 9600;
                        textBox_Baud_USA.Text = "9600";
                    }
                
                    // Clamped to 77..5,000,000 so the divisor below stays within 16 bits. 77 gives
                    // 64934 and 5,000,000 gives 0.
                    if (m_USART_BAUD_RATE < 77)
                    {
                        m_USART_BAUD_RATE = 77;
                        textBox_Baud_USA.Text = "77";
                    }
                    else if (m_USART_BAUD_RATE > 5000000)
                    {
                        m_USART_BAUD_RATE = 5000000;
                        textBox_Baud_USA.Text = "5000000";
                    }

                    // Divisor = round(20,000,000 / baud / 4) - 1. For 9600: 520.83 rounds to 521,
                    // giving 520 = 0x0208.
                    m_USART_BAUD_RATE = (int)(Math.Round(20000000.0 / m_USART_BAUD_RATE / 4) - 1);

                    // Low byte goes to 29 and high byte to 30; for 9600 that is 0x08 and 0x02.
                    m_status_packet_data[29] = (byte)(m_USART_BAUD_RATE);
                    m_status_packet_data[30] = (byte)(m_USART_BAUD_RATE >> 8);

                    break;

                case Communications.COMM_MODE.SPI:

                    try
                    {
                        // Parsed with the invariant culture, so a period is always the decimal
                        // separator. The value is in kHz.
                        spi_freq = Convert.ToDouble(textBox_Baud_USA.Text, 
                                                    CultureInfo.InvariantCulture);
                    }
                    catch (Exception)
                    {
                        Communications.display_error_string("Invalid bit rate given. Defaulting back to 39.06");
                        
                        spi_freq = 39.06;
                    }
                    
                    // Clamped to 0.61..1250 kHz.
                    if (spi_freq < 0.61)
                    {
                        spi_freq = 0.61;
                    }
                    else if (spi_freq > 1250)
                    {
                        spi_freq = 1250;
                    }

                    // Writes the clamped value back so the box shows what is actually requested.
                    textBox_Baud_USA.Text = string.Format("{0:0.00}", spi_freq);
 
                    // The library converts the kHz value into a prescale code and a secondary
                    // scale.
                    PICkitS.SPIM.calculate_spi_scale_and_prescale(spi_freq,
                                                                  ref SPI_prescale,
                                                                  ref USART_lo);

                    // The scale goes into byte 29 and the prescale into byte 30.
                    m_status_packet_data[29] = USART_lo;
                    m_status_packet_data[30] = SPI_prescale;

                    break;
            }

            // Sends the new rate, then re-reads so the status bar and the box show the device's
            // resulting rate.
            write_control_block();

            Get_PKSA_Status();
        }

		///////////////////////////////////////////////////////////////////////
		private void button_Set_Defaults_Click(object sender, System.EventArgs e)
		///////////////////////////////////////////////////////////////////////
		{
            // Defaults apply only to the three bridge modes.
            if ( (Communications.m_CommMode == Communications.COMM_MODE.RS232USART) ||
                 (Communications.m_CommMode == Communications.COMM_MODE.USB) 
               )
            {
                return;
            }

            try
            {
                // Takes a fresh packet first, so the defaults are laid over current device values.
                // If the read fails, nothing is changed.
                if (PICkitS.Basic.Get_Status_Packet(ref m_status_packet_data))
                {
                    // Moves the pointer to the scale maximum of 255, the same value the PWM bytes
                    // below receive.
                    gaugeContainer_Voltage_USA.LinearGauges["Default"].Pointers["Default"].Value
                        = gaugeContainer_Voltage_USA.LinearGauges["Default"].Scales["Default"].Maximum;

                    switch (Communications.m_CommMode)
                    {
                        case Communications.COMM_MODE.I2C:
                            // I2C defaults: both aux lines get direction bits set and state bits
                            // cleared, and power is on.
                            checkBox_Aux1_State.Checked = false;
                            checkBox_Aux2_State.Checked = false;
                            checkBox_Aux1_Dir.Checked = true;
                            checkBox_Aux2_Dir.Checked = true;
                            checkBox_Power_USA.Checked = true;

                            // 0xFF and 0x3F are PWM 255 and 255/4, the full-scale pair.
                            m_status_packet_data[19] = 0xFF;
                            m_status_packet_data[20] = 0x3F;

                            break;

                        case Communications.COMM_MODE.USART:
                            textBox_Baud_USA.Text = "9600";

                            // 0x0C sets the two direction bits (0x04 and 0x08) and clears both
                            // state bits, matching the I2C checkbox defaults.
                            m_status_packet_data[28] = 0x0c;
                            m_status_packet_data[19] = 0xFF;
                            m_status_packet_data[20] = 0x3F;
                            // 0x08 and 0x02 form the divisor 520, which the Update button computes
                            // for 9600 baud.
                            m_status_packet_data[29] = 0x08;
                            m_status_packet_data[30] = 0x02;

                            break;

                        case Communications.COMM_MODE.SPI:
                            // SPI defaults: only Sample Phase is on.
                            checkBox_SPI_Sample_Phase.Checked = true;
                            checkBox_SPI_Clock_Edge_Select.Checked = false;
                            checkBox_SPI_Clock_Polarity.Checked = false;
                            checkBox_SPI_Auto_Output_Disable.Checked = false;
                            checkBox_SPI_Chip_Select.Checked = false;

                            break;
                    }

                    // Sets bits 0x20 (the power flag shown by the power checkbox) and 0x40 in
                    // every mode.
                    m_status_packet_data[16] = (byte)(m_status_packet_data[16] | 0x60);
                    
                    write_control_block();

                    Get_PKSA_Status();
                }
                else
                {
                    // The read failed, so the buffer was not changed.
                    Communications.display_error_string("Error: reading PKSA prior to setting default.\nNo changes made.");
                }
            }
            catch
            {
                Communications.display_generic_pksa_comm_error_msg();
            }
		}

        ///////////////////////////////////////////////////////////////////////
        private void PKSA_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        ///////////////////////////////////////////////////////////////////////
        {
            // Clears the shared flag on Form1 that marks this window as shown.
            Form1.m_pksa_is_displayed = false;
        }

		///////////////////////////////////////////////////////////////////////
		private void button1_Click(object sender, System.EventArgs e)
		///////////////////////////////////////////////////////////////////////
		{
			// Captures the listening flag before the reset, so scripting is restored only if it
			// was on.
			bool bPacketMon = Form1.m_listen_for_event_driven_data;

			Communications.Reset_PKSA();
            // Flashes the LED to confirm that the device answers.
            PICkitS.Device.Flash_LED1_For_2_Seconds();
			// Blocks the UI thread for 3 seconds, longer than the 2-second flash, before scripting
			// is restarted.
			Thread.Sleep(3000);

			if (bPacketMon)
			{
				Communications.turn_on_read_report_script_macro();
			}
		}

        ///////////////////////////////////////////////////////////////////////
        private void Update_Display_For_Comm_Mode()
        ///////////////////////////////////////////////////////////////////////
        {
            // Leaves the layout as it is in modes without a bridge configuration.
            if ( (Communications.m_CommMode == Communications.COMM_MODE.RS232USART) ||
                 (Communications.m_CommMode == Communications.COMM_MODE.USB) 
               )
            {
                return;
            }

            // Hides every mode-specific control first, so each case below only has to show its
            // own.
            label_Voltage_USA.Visible = false;
            checkBox_Aux1_State.Visible = false;
            checkBox_Aux2_State.Visible = false;
            checkBox_Aux1_Dir.Visible = false;
            checkBox_Aux2_Dir.Visible = false;
            checkBox_Enable_Pullups.Visible = false;
            button_Update_Baud_USA.Visible = false;
            label_USART_Baud.Visible = false;
            textBox_Baud_USA.Visible = false;

            checkBox_SPI_Sample_Phase.Visible = false;
            checkBox_SPI_Clock_Edge_Select.Visible = false;
            checkBox_SPI_Clock_Polarity.Visible = false;
            checkBox_SPI_Auto_Output_Disable.Visible = false;
            checkBox_SPI_Chip_Select.Visible = false;

            button_Update_Baud_USA.Visible = false;
            label_USART_Baud.Visible = false;
            textBox_Baud_USA.Visible = false;

            gaugeContainer_Voltage_USA.Visible = false;
            label_Voltage_USA.Visible = false;

            checkBox_Aux1_State.Visible = false;
            checkBox_Aux2_State.Visible = false;
            checkBox_Aux1_Dir.Visible = false;
            checkBox_Aux2_Dir.Visible = false;

            comboBox_I2C_Bit_Rate.Visible = false;

            switch (Communications.m_CommMode)
            {
                // Only the rate list is shown in I2C mode without expert mode; expert mode adds
                // the voltage, aux and pull-up controls.
                case Communications.COMM_MODE.I2C:
					// if we're not in expert mode, we will set these to their default
					// i.e. invisble
					if (Form1.m_expert_mode)
					{
						gaugeContainer_Voltage_USA.Visible = true;
						label_Voltage_USA.Visible = true;

						checkBox_Aux1_State.Visible = true;
						checkBox_Aux2_State.Visible = true;
						checkBox_Aux1_Dir.Visible = true;
						checkBox_Aux2_Dir.Visible = true;

                        checkBox_Enable_Pullups.Visible = true;
					}

                    // The rate list is the I2C rate control and is always shown in this mode.
                    comboBox_I2C_Bit_Rate.Visible = true;

                    button_Update_Baud_USA.Visible = false;
                    label_USART_Baud.Visible = false;
                    textBox_Baud_USA.Visible = false;

                    checkBox_SPI_Sample_Phase.Visible = false;
                    checkBox_SPI_Clock_Edge_Select.Visible = false;
                    checkBox_SPI_Clock_Polarity.Visible = false;
                    checkBox_SPI_Auto_Output_Disable.Visible = false;
                    checkBox_SPI_Chip_Select.Visible = false;

					// Keeps the radio buttons in line with the mode even when it was set
					// elsewhere.
					radioButton_I2C.Checked = true;
					radioButton_SPI.Checked = false;
					radioButton_USART.Checked = false;

                    break;

                case Communications.COMM_MODE.SPI:
					// if we're not in expert mode, we will set these to their default
					// i.e. invisble
					if (Form1.m_expert_mode)
					{
						checkBox_SPI_Sample_Phase.Visible = true;
						checkBox_SPI_Clock_Edge_Select.Visible = true;
						checkBox_SPI_Clock_Polarity.Visible = true;
						checkBox_SPI_Auto_Output_Disable.Visible = true;
						checkBox_SPI_Chip_Select.Visible = true;
					}

					// The SPI rate entry is shown regardless of expert mode; the SPI flag boxes
					// are shown only in expert mode.
					button_Update_Baud_USA.Visible = true;
					label_USART_Baud.Visible = true;
					textBox_Baud_USA.Visible = true;

                    checkBox_Enable_Pullups.Visible = false;

                    comboBox_I2C_Bit_Rate.Visible = false;

                    gaugeContainer_Voltage_USA.Visible = false;
                    label_Voltage_USA.Visible = false;

                    checkBox_Aux1_State.Visible = false;
                    checkBox_Aux2_State.Visible = false;
                    checkBox_Aux1_Dir.Visible = false;
                    checkBox_Aux2_Dir.Visible = false;

					radioButton_I2C.Checked = false;
					radioButton_SPI.Checked = true;
					radioButton_USART.Checked = false;

                    break;

                case Communications.COMM_MODE.USART:
					// if we're not in expert mode, we will set these to their default
					// i.e. invisble
					if (Form1.m_expert_mode)
					{
                        // In USART mode the rate entry, voltage and aux controls appear only in
                        // expert mode.
                        button_Update_Baud_USA.Visible = true;
                        label_USART_Baud.Visible = true;
                        textBox_Baud_USA.Visible = true;

                        gaugeContainer_Voltage_USA.Visible = true;
                        label_Voltage_USA.Visible = true;

                        checkBox_Aux1_State.Visible = true;
                        checkBox_Aux2_State.Visible = true;
                        checkBox_Aux1_Dir.Visible = true;
                        checkBox_Aux2_Dir.Visible = true;
					}

                    checkBox_Enable_Pullups.Visible = false;

                    comboBox_I2C_Bit_Rate.Visible = false;

                    checkBox_SPI_Sample_Phase.Visible = false;
                    checkBox_SPI_Clock_Edge_Select.Visible = false;
                    checkBox_SPI_Clock_Polarity.Visible = false;
                    checkBox_SPI_Auto_Output_Disable.Visible = false;
                    checkBox_SPI_Chip_Select.Visible = false;

					radioButton_I2C.Checked = false;
					radioButton_SPI.Checked = false;
					radioButton_USART.Checked = true;

                    break;
            }

            // Ends with a status read, so the visible controls are filled with device values.
            Get_PKSA_Status();
        }

		///////////////////////////////////////////////////////////////////////
		private void radioButton_I2C_Click(object sender, System.EventArgs e)
		///////////////////////////////////////////////////////////////////////
		{
            if ( (Communications.m_CommMode == Communications.COMM_MODE.RS232USART) ||
                 (Communications.m_CommMode == Communications.COMM_MODE.USB) 
               )
            {
                return;
            }

			// Stops event-driven listening during the switch and restores it afterwards, whether
			// or not the mode changed.
			Form1.m_listen_for_event_driven_data = false;

			// The change happens only when the click left this button checked.
			if (radioButton_I2C.Checked)
			{
				radioButton_USART.Checked = false;
				radioButton_SPI.Checked = false;

                Communications.m_CommMode = Communications.COMM_MODE.I2C;

				// when the comm mode is set, reset it and the last comm mode back into
				// the settings file
				Properties.Settings.Default.Last_PKSA_Comm_Mode = (int)Communications.m_CommMode;
				Properties.Settings.Default.Comm_Mode = (int)Communications.m_CommMode;

				// The device is switched before the layout is rebuilt, so the status read that
				// ends the layout comes from the new mode.
				Communications.change_PKSA_Comm_Mode();
				Update_Display_For_Comm_Mode();
			}

			Form1.m_listen_for_event_driven_data = true;

		}

		///////////////////////////////////////////////////////////////////////
		private void radioButton_USART_Click(object sender, System.EventArgs e)
		///////////////////////////////////////////////////////////////////////
		{
            if ( (Communications.m_CommMode == Communications.COMM_MODE.RS232USART) ||
                 (Communications.m_CommMode == Communications.COMM_MODE.USB) 
               )
            {
                return;
            }

			// Same pause-and-restore pattern as the I2C handler.
			Form1.m_listen_for_event_driven_data = false;

			if (radioButton_USART.Checked)
			{
				radioButton_SPI.Checked = false;
				radioButton_I2C.Checked = false;

				// Both settings values become USART before the device is switched and the layout
				// rebuilt.
				Communications.m_CommMode = Communications.COMM_MODE.USART;

				// when the comm mode is set, reset it and the last comm mode back into
				// the settings file
				Properties.Settings.Default.Last_PKSA_Comm_Mode = (int)Communications.m_CommMode;
				Properties.Settings.Default.Comm_Mode = (int)Communications.m_CommMode;

				Communications.change_PKSA_Comm_Mode();
				Update_Display_For_Comm_Mode();
			}

			Form1.m_listen_for_event_driven_data = true;
		}
		///////////////////////////////////////////////////////////////////////
		private void radioButton_SPI_Click(object sender, System.EventArgs e)
		///////////////////////////////////////////////////////////////////////
		{
            if ( (Communications.m_CommMode == Communications.COMM_MODE.RS232USART) ||
                 (Communications.m_CommMode == Communications.COMM_MODE.USB) 
               )
            {
                return;
            }
            
			// Same pause-and-restore pattern as the I2C handler.
			Form1.m_listen_for_event_driven_data = false;

			if (radioButton_SPI.Checked)
			{
				radioButton_USART.Checked = false;
				radioButton_I2C.Checked = false;

				// Both settings values become SPI before the device is switched and the layout
				// rebuilt.
				Communications.m_CommMode = Communications.COMM_MODE.SPI;

				// when the comm mode is set, reset it and the last comm mode back into
				// the settings file
				Properties.Settings.Default.Last_PKSA_Comm_Mode = (int)Communications.m_CommMode;
				Properties.Settings.Default.Comm_Mode = (int)Communications.m_CommMode;

				Communications.change_PKSA_Comm_Mode();
				Update_Display_For_Comm_Mode();
			}

			Form1.m_listen_for_event_driven_data = true;
		}

        private void button2_Click(object sender, System.EventArgs e)
        {
            // Resets without restarting read-report scripting, unlike write_control_block and the
            // LED button.
            Communications.Reset_PKSA();
            Communications.display_status_string(false,
                                                 Color.Blue,
                                                 "PICkit Serial reset.  Packet monitoring disabled." +
                                                 " To resume, click 'Enable Touch' button.");
        }

        private void button_Connections_Click(object sender, System.EventArgs e)
        {
            // The Form1 flag keeps a single connections window open across all bridge windows.
            if (!Form1.m_connections_is_displayed)
            {
                Form1.m_connections_is_displayed = true;

                // Stored in the static field so a later click, from this or another window, can
                // bring it to the front.
                m_connections = new Connections();

                // Opened as a sibling of this window inside the same MDI parent.
                m_connections.MdiParent = this.MdiParent;

                m_connections.Show();
                m_connections.BringToFront();
            }
            else
            {
                // The flag is already true, so the existing window is brought forward instead of
                // opening a second one.
                m_connections.BringToFront();
            }
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The designer may not have created a components container, hence the null check.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Runs on every path so the base form releases its window handle and controls.
			base.Dispose( disposing );
		}
		#endregion

        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Dundas.Gauges.WinControl.LinearGauge linearGauge1 = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer linearPointer1 = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale linearScale1 = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.InputValue inputValue1 = new Dundas.Gauges.WinControl.InputValue();
            this.formFrameSkinner1 = new Elegant.Ui.FormFrameSkinner();
            this.panel1 = new Elegant.Ui.Panel();
            this.label1 = new Elegant.Ui.Label();
            this.button2 = new Elegant.Ui.Button();
            this.checkBox_SPI_Sample_Phase = new Elegant.Ui.CheckBox();
            this.checkBox_SPI_Chip_Select = new Elegant.Ui.CheckBox();
            this.checkBox_SPI_Auto_Output_Disable = new Elegant.Ui.CheckBox();
            this.checkBox_SPI_Clock_Polarity = new Elegant.Ui.CheckBox();
            this.checkBox_SPI_Clock_Edge_Select = new Elegant.Ui.CheckBox();
            this.button_Connections = new Elegant.Ui.Button();
            this.checkBox_Enable_Pullups = new Elegant.Ui.CheckBox();
            this.comboBox_I2C_Bit_Rate = new Elegant.Ui.ComboBox();
            this.radioButton_SPI = new Elegant.Ui.RadioButton();
            this.radioButton_I2C = new Elegant.Ui.RadioButton();
            this.radioButton_USART = new Elegant.Ui.RadioButton();
            this.button1 = new Elegant.Ui.Button();
            this.button_Set_Defaults = new Elegant.Ui.Button();
            this.button_Update_Baud_USA = new Elegant.Ui.Button();
            this.label3 = new Elegant.Ui.Label();
            this.button_Read = new Elegant.Ui.Button();
            this.checkBox_Aux2_Dir = new Elegant.Ui.CheckBox();
            this.checkBox_Aux1_Dir = new Elegant.Ui.CheckBox();
            this.checkBox_Aux2_State = new Elegant.Ui.CheckBox();
            this.checkBox_Aux1_State = new Elegant.Ui.CheckBox();
            this.label_Voltage_USA = new Elegant.Ui.Label();
            this.gaugeContainer_Voltage_USA = new Dundas.Gauges.WinControl.GaugeContainer();
            this.checkBox_Power_USA = new Elegant.Ui.CheckBox();
            this.statusBar1 = new Elegant.Ui.StatusBar();
            this.statusBarNotificationsArea1 = new Elegant.Ui.StatusBarNotificationsArea();
            this.statusBarPane2 = new Elegant.Ui.StatusBarPane();
            this.label_FW_Ver = new Elegant.Ui.Label();
            this.statusBarPane3 = new Elegant.Ui.StatusBarPane();
            this.label_Mode = new Elegant.Ui.Label();
            this.statusBarPane4 = new Elegant.Ui.StatusBarPane();
            this.label_Baud = new Elegant.Ui.Label();
            this.statusBarControlsArea1 = new Elegant.Ui.StatusBarControlsArea();
            this.label_USART_Baud = new Elegant.Ui.Label();
            this.textBox_Baud_USA = new Elegant.Ui.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeContainer_Voltage_USA)).BeginInit();
            this.statusBarNotificationsArea1.SuspendLayout();
            this.statusBarPane2.SuspendLayout();
            this.statusBarPane3.SuspendLayout();
            this.statusBarPane4.SuspendLayout();
            this.SuspendLayout();
            // 
            // formFrameSkinner1
            // 
            this.formFrameSkinner1.Form = this;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.checkBox_SPI_Sample_Phase);
            this.panel1.Controls.Add(this.checkBox_SPI_Chip_Select);
            this.panel1.Controls.Add(this.checkBox_SPI_Auto_Output_Disable);
            this.panel1.Controls.Add(this.checkBox_SPI_Clock_Polarity);
            this.panel1.Controls.Add(this.checkBox_SPI_Clock_Edge_Select);
            this.panel1.Controls.Add(this.button_Connections);
            this.panel1.Controls.Add(this.checkBox_Enable_Pullups);
            this.panel1.Controls.Add(this.comboBox_I2C_Bit_Rate);
            this.panel1.Controls.Add(this.radioButton_SPI);
            this.panel1.Controls.Add(this.radioButton_I2C);
            this.panel1.Controls.Add(this.radioButton_USART);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.button_Set_Defaults);
            this.panel1.Controls.Add(this.button_Update_Baud_USA);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.button_Read);
            this.panel1.Controls.Add(this.checkBox_Aux2_Dir);
            this.panel1.Controls.Add(this.checkBox_Aux1_Dir);
            this.panel1.Controls.Add(this.checkBox_Aux2_State);
            this.panel1.Controls.Add(this.checkBox_Aux1_State);
            this.panel1.Controls.Add(this.label_Voltage_USA);
            this.panel1.Controls.Add(this.gaugeContainer_Voltage_USA);
            this.panel1.Controls.Add(this.checkBox_Power_USA);
            this.panel1.Controls.Add(this.statusBar1);
            this.panel1.Controls.Add(this.label_USART_Baud);
            this.panel1.Controls.Add(this.textBox_Baud_USA);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Id = "7bf08e34-e9f3-4663-9149-4ad7d3f09bc7";
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(469, 192);
            this.panel1.TabIndex = 1;
            this.panel1.Text = "panel1";
            // 
            // label1
            // 
            this.label1.Id = "ae1277d5-1dd2-4e96-b59a-a36417540906";
            this.label1.Location = new System.Drawing.Point(168, 21);
            this.label1.Name = "label1";
            this.label1.ScreenTip.Caption = "Communications Mode";
            this.label1.ScreenTip.Text = "Select which communication mode\r\n(protocol) you wish to use.";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 31;
            this.label1.Text = "Comm Mode";
            // 
            // button2
            // 
            this.button2.Id = "f43222a2-0b28-4233-9c34-f783875c992d";
            this.button2.Location = new System.Drawing.Point(15, 127);
            this.button2.Name = "button2";
            this.button2.ScreenTip.Caption = "Reset PICkit Serial Analyzer";
            this.button2.ScreenTip.Text = "Issues a reset command to the \r\nPICkit Serial Analyzer.\r\n\r\nThis will kill any macros " +
                "running\r\nin the PICkit Serial Analyzer.";
            this.button2.Size = new System.Drawing.Size(82, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "Reset PKSA";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // checkBox_SPI_Sample_Phase
            // 
            this.checkBox_SPI_Sample_Phase.Id = "a9e980ed-e31f-44eb-a0bf-3ccf67a7f308";
            this.checkBox_SPI_Sample_Phase.Location = new System.Drawing.Point(307, 64);
            this.checkBox_SPI_Sample_Phase.Name = "checkBox_SPI_Sample_Phase";
            this.checkBox_SPI_Sample_Phase.Size = new System.Drawing.Size(109, 21);
            this.checkBox_SPI_Sample_Phase.TabIndex = 10;
            this.checkBox_SPI_Sample_Phase.Text = "Sample Phase";
            this.checkBox_SPI_Sample_Phase.CheckedChanged += new System.EventHandler(this.checkBox_SPI_Sample_Phase_CheckedChanged);
            // 
            // checkBox_SPI_Chip_Select
            // 
            this.checkBox_SPI_Chip_Select.Id = "d29a642c-b037-4094-8684-19e7c609eaa1";
            this.checkBox_SPI_Chip_Select.Location = new System.Drawing.Point(307, 155);
            this.checkBox_SPI_Chip_Select.Name = "checkBox_SPI_Chip_Select";
            this.checkBox_SPI_Chip_Select.Size = new System.Drawing.Size(118, 21);
            this.checkBox_SPI_Chip_Select.TabIndex = 14;
            this.checkBox_SPI_Chip_Select.Text = "Chip Select Polarity";
            this.checkBox_SPI_Chip_Select.CheckedChanged += new System.EventHandler(this.checkBox_SPI_Chip_Select_CheckedChanged);
            // 
            // checkBox_SPI_Auto_Output_Disable
            // 
            this.checkBox_SPI_Auto_Output_Disable.Id = "af49f670-61a3-4151-8cff-02d111df3392";
            this.checkBox_SPI_Auto_Output_Disable.Location = new System.Drawing.Point(307, 132);
            this.checkBox_SPI_Auto_Output_Disable.Name = "checkBox_SPI_Auto_Output_Disable";
            this.checkBox_SPI_Auto_Output_Disable.Size = new System.Drawing.Size(118, 21);
            this.checkBox_SPI_Auto_Output_Disable.TabIndex = 13;
            this.checkBox_SPI_Auto_Output_Disable.Text = "Auto Output Disable";
            this.checkBox_SPI_Auto_Output_Disable.CheckedChanged += new System.EventHandler(this.checkBox_SPI_Auto_Output_Disable_CheckedChanged);
            // 
            // checkBox_SPI_Clock_Polarity
            // 
            this.checkBox_SPI_Clock_Polarity.Id = "fed718c0-9069-438a-8254-19309f0aa755";
            this.checkBox_SPI_Clock_Polarity.Location = new System.Drawing.Point(307, 109);
            this.checkBox_SPI_Clock_Polarity.Name = "checkBox_SPI_Clock_Polarity";
            this.checkBox_SPI_Clock_Polarity.Size = new System.Drawing.Size(99, 21);
            this.checkBox_SPI_Clock_Polarity.TabIndex = 12;
            this.checkBox_SPI_Clock_Polarity.Text = "Clock Polarity";
            this.checkBox_SPI_Clock_Polarity.CheckedChanged += new System.EventHandler(this.checkBox_SPI_Clock_Polarity_CheckedChanged);
            // 
            // checkBox_SPI_Clock_Edge_Select
            // 
            this.checkBox_SPI_Clock_Edge_Select.Id = "49296152-7c23-4c8a-93ae-df8ffc422083";
            this.checkBox_SPI_Clock_Edge_Select.Location = new System.Drawing.Point(307, 86);
            this.checkBox_SPI_Clock_Edge_Select.Name = "checkBox_SPI_Clock_Edge_Select";
            this.checkBox_SPI_Clock_Edge_Select.Size = new System.Drawing.Size(114, 21);
            this.checkBox_SPI_Clock_Edge_Select.TabIndex = 11;
            this.checkBox_SPI_Clock_Edge_Select.Text = "Clock Edge Select";
            this.checkBox_SPI_Clock_Edge_Select.CheckedChanged += new System.EventHandler(this.checkBox_SPI_Clock_Edge_Select_CheckedChanged);
            // 
            // button_Connections
            // 
            this.button_Connections.Id = "e4315733-d95d-4907-a402-8a702ff60ee1";
            this.button_Connections.Location = new System.Drawing.Point(15, 90);
            this.button_Connections.Name = "button_Connections";
            this.button_Connections.ScreenTip.Caption = "Display PICkit Serial Analyzer Connections";
            this.button_Connections.ScreenTip.Text = "Displays the connections for the\r\nPICkit Serial Analyzer for the\r\ncurrent communi" +
                "cations mode.";
            this.button_Connections.Size = new System.Drawing.Size(82, 23);
            this.button_Connections.TabIndex = 2;
            this.button_Connections.Text = "Connections";
            this.button_Connections.Click += new System.EventHandler(this.button_Connections_Click);
            // 
            // checkBox_Enable_Pullups
            // 
            this.checkBox_Enable_Pullups.Id = "8e756447-bbd2-4e00-a841-03679f9b6d93";
            this.checkBox_Enable_Pullups.Location = new System.Drawing.Point(307, 64);
            this.checkBox_Enable_Pullups.Name = "checkBox_Enable_Pullups";
            this.checkBox_Enable_Pullups.Size = new System.Drawing.Size(109, 21);
            this.checkBox_Enable_Pullups.TabIndex = 23;
            this.checkBox_Enable_Pullups.Text = "Enable_Pullups";
            this.checkBox_Enable_Pullups.CheckedChanged += new System.EventHandler(this.checkBox_Enable_Pullups_CheckedChanged);
            // 
            // comboBox_I2C_Bit_Rate
            // 
            this.comboBox_I2C_Bit_Rate.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox_I2C_Bit_Rate.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_I2C_Bit_Rate.DropDownHeight = 200;
            this.comboBox_I2C_Bit_Rate.DroppedDown = false;
            this.comboBox_I2C_Bit_Rate.Editable = false;
            this.comboBox_I2C_Bit_Rate.FormatInfo = null;
            this.comboBox_I2C_Bit_Rate.FormatString = "";
            this.comboBox_I2C_Bit_Rate.FormattingEnabled = false;
            this.comboBox_I2C_Bit_Rate.Id = "fd110376-834a-4745-ad74-008321fb0279";
            this.comboBox_I2C_Bit_Rate.InformativenessFixedLevel = "Elegant.Ui.ComboBoxInformativenessLevel:ComboBoxWithLabel";
            this.comboBox_I2C_Bit_Rate.Items.AddRange(new object[] {
            "5000",
            "2500",
            "1666.7",
            "1250",
            "1000",
            "833.3",
            "714.3",
            "625",
            "555.6",
            "499.9",
            "454.5",
            "416.7",
            "384.6",
            "357.1",
            "333.3",
            "312.5",
            "294.1",
            "277.8",
            "263.2",
            "249.9",
            "238.1",
            "227.3",
            "217.4",
            "208.3",
            "200",
            "192.3",
            "185.2",
            "178.6",
            "172.4",
            "166.7",
            "161.3",
            "156.3",
            "151.5",
            "147.1",
            "142.9",
            "138.9",
            "135.1",
            "131.6",
            "128.2",
            "124.9",
            "122",
            "119",
            "116.3",
            "113.6",
            "111.1",
            "108.7",
            "106.4",
            "104.2",
            "102",
            "99.9",
            "98",
            "96.2",
            "94.3",
            "92.6",
            "90.9",
            "89.3",
            "87.7",
            "86.2",
            "84.7",
            "83.3",
            "82",
            "80.6",
            "79.4",
            "78.1",
            "76.9",
            "75.8",
            "74.6",
            "73.5",
            "72.5",
            "71.4",
            "70.4",
            "69.4",
            "68.5",
            "67.6",
            "66.7",
            "65.8",
            "64.9",
            "64.1",
            "63.3",
            "62.5",
            "61.7",
            "61",
            "60.2",
            "59.5",
            "58.8",
            "58.1",
            "57.5",
            "56.8",
            "56.2",
            "55.6",
            "54.9",
            "54.3",
            "53.8",
            "53.2",
            "52.6",
            "52.1",
            "51.5",
            "51",
            "50.5",
            "49.9",
            "49.5",
            "49",
            "48.5",
            "48.1",
            "47.6",
            "47.2",
            "46.7",
            "46.3",
            "45.9",
            "45.5",
            "45",
            "44.6",
            "44.2",
            "43.9",
            "43.5",
            "43.1",
            "42.7",
            "42.4",
            "42",
            "41.7",
            "41.3",
            "41",
            "40.7",
            "40.3",
            "40",
            "39.7",
            "39.4",
            "39.1"});
            this.comboBox_I2C_Bit_Rate.LabelAreaWidthTemplate = "Bit Rate";
            this.comboBox_I2C_Bit_Rate.LabelText = "Bit Rate";
            this.comboBox_I2C_Bit_Rate.Location = new System.Drawing.Point(153, 95);
            this.comboBox_I2C_Bit_Rate.Name = "comboBox_I2C_Bit_Rate";
            this.comboBox_I2C_Bit_Rate.ScreenTip.Caption = "I2C Bit Rate";
            this.comboBox_I2C_Bit_Rate.ScreenTip.Text = "Choose the I2C bit rate\r\nfrom the drop-down.";
            this.comboBox_I2C_Bit_Rate.Size = new System.Drawing.Size(95, 21);
            this.comboBox_I2C_Bit_Rate.Sorted = false;
            this.comboBox_I2C_Bit_Rate.TabIndex = 22;
            this.comboBox_I2C_Bit_Rate.TextEditorWidth = 35;
            this.comboBox_I2C_Bit_Rate.SelectedIndexChanged += new System.EventHandler(this.comboBox_I2C_Bit_Rate_SelectedIndexChanged);
            // 
            // radioButton_SPI
            // 
            this.radioButton_SPI.Id = "a7009b10-6e62-4515-b38b-d4d4ae37163c";
            this.radioButton_SPI.Location = new System.Drawing.Point(288, 16);
            this.radioButton_SPI.Name = "radioButton_SPI";
            this.radioButton_SPI.Size = new System.Drawing.Size(44, 23);
            this.radioButton_SPI.TabIndex = 5;
            this.radioButton_SPI.Text = "SPI";
            this.radioButton_SPI.Click += new System.EventHandler(this.radioButton_SPI_Click);
            // 
            // radioButton_I2C
            // 
            this.radioButton_I2C.Id = "1fc41a3f-f17f-469c-8447-6cc4936ee52e";
            this.radioButton_I2C.Location = new System.Drawing.Point(239, 16);
            this.radioButton_I2C.Name = "radioButton_I2C";
            this.radioButton_I2C.Size = new System.Drawing.Size(49, 23);
            this.radioButton_I2C.TabIndex = 4;
            this.radioButton_I2C.Text = "I2C";
            this.radioButton_I2C.Click += new System.EventHandler(this.radioButton_I2C_Click);
            // 
            // radioButton_USART
            // 
            this.radioButton_USART.Checked = true;
            this.radioButton_USART.Id = "5b36b4f7-c688-40f8-97f6-c58c70358f65";
            this.radioButton_USART.Location = new System.Drawing.Point(332, 16);
            this.radioButton_USART.Name = "radioButton_USART";
            this.radioButton_USART.Size = new System.Drawing.Size(62, 23);
            this.radioButton_USART.TabIndex = 6;
            this.radioButton_USART.Text = "USART";
            this.radioButton_USART.Click += new System.EventHandler(this.radioButton_USART_Click);
            // 
            // button1
            // 
            this.button1.Id = "a9e38041-d7f1-46ac-8f0b-1bae43e587b8";
            this.button1.Location = new System.Drawing.Point(15, 53);
            this.button1.Name = "button1";
            this.button1.ScreenTip.Caption = "Flash the PICkit Serial LED";
            this.button1.ScreenTip.Text = "Sends a command to flash the\r\nBusy LED on the PICkit Serial\r\nAnalyzer.\r\n\r\nUse this t" +
                "o verify communications.";
            this.button1.Size = new System.Drawing.Size(82, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Flash LED";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button_Set_Defaults
            // 
            this.button_Set_Defaults.Enabled = false;
            this.button_Set_Defaults.Id = "9780fafc-f463-47ad-8a80-54992d6452a1";
            this.button_Set_Defaults.Location = new System.Drawing.Point(406, 9);
            this.button_Set_Defaults.Name = "button_Set_Defaults";
            this.button_Set_Defaults.Size = new System.Drawing.Size(22, 21);
            this.button_Set_Defaults.TabIndex = 17;
            this.button_Set_Defaults.Text = "Default Values";
            this.button_Set_Defaults.Visible = false;
            this.button_Set_Defaults.Click += new System.EventHandler(this.button_Set_Defaults_Click);
            // 
            // button_Update_Baud_USA
            // 
            this.button_Update_Baud_USA.Id = "5f2bf0c6-e4d3-4537-b091-0c0e845b9dbf";
            this.button_Update_Baud_USA.Location = new System.Drawing.Point(245, 95);
            this.button_Update_Baud_USA.Name = "button_Update_Baud_USA";
            this.button_Update_Baud_USA.ScreenTip.Caption = "Update the SPI bit rate";
            this.button_Update_Baud_USA.ScreenTip.Text = "Updates the SPI bit rate.";
            this.button_Update_Baud_USA.Size = new System.Drawing.Size(46, 21);
            this.button_Update_Baud_USA.TabIndex = 9;
            this.button_Update_Baud_USA.Text = "Update";
            this.button_Update_Baud_USA.Click += new System.EventHandler(this.button_Update_Baud_USA_Click);
            // 
            // label3
            // 
            this.label3.Id = "c098a8b1-34c2-4704-acf6-dbcc71104d91";
            this.label3.Location = new System.Drawing.Point(134, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(294, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "_________________________________________________";
            // 
            // button_Read
            // 
            this.button_Read.Id = "4ac3d81a-c3c7-4bf0-9204-91b4ec2dd43d";
            this.button_Read.Location = new System.Drawing.Point(15, 16);
            this.button_Read.Name = "button_Read";
            this.button_Read.ScreenTip.Caption = "Read PICkit Serial Analyzer";
            this.button_Read.ScreenTip.Text = "Reads the status block of the PICkit\r\nSerial Analyzer and displays the\r\nresults in th" +
                "e status bar.";
            this.button_Read.Size = new System.Drawing.Size(82, 23);
            this.button_Read.TabIndex = 0;
            this.button_Read.Text = "Read PKSA";
            this.button_Read.Click += new System.EventHandler(this.button_Read_Click);
            // 
            // checkBox_Aux2_Dir
            // 
            this.checkBox_Aux2_Dir.Id = "d1c21eaa-ee78-4d13-80ed-f0bc3e8656a1";
            this.checkBox_Aux2_Dir.Location = new System.Drawing.Point(307, 155);
            this.checkBox_Aux2_Dir.Name = "checkBox_Aux2_Dir";
            this.checkBox_Aux2_Dir.Size = new System.Drawing.Size(99, 21);
            this.checkBox_Aux2_Dir.TabIndex = 13;
            this.checkBox_Aux2_Dir.Text = "Aux2 Direction";
            this.checkBox_Aux2_Dir.Click += new System.EventHandler(this.checkBox_Aux2_Dir_Click);
            // 
            // checkBox_Aux1_Dir
            // 
            this.checkBox_Aux1_Dir.Id = "5453d2f8-ede3-4f3f-a1d4-6fb756f59239";
            this.checkBox_Aux1_Dir.Location = new System.Drawing.Point(307, 132);
            this.checkBox_Aux1_Dir.Name = "checkBox_Aux1_Dir";
            this.checkBox_Aux1_Dir.Size = new System.Drawing.Size(99, 21);
            this.checkBox_Aux1_Dir.TabIndex = 12;
            this.checkBox_Aux1_Dir.Text = "Aux1 Direction";
            this.checkBox_Aux1_Dir.Click += new System.EventHandler(this.checkBox_Aux1_Dir_Click);
            // 
            // checkBox_Aux2_State
            // 
            this.checkBox_Aux2_State.Id = "f4e84c37-d22d-45c7-b677-2e22dc8b3147";
            this.checkBox_Aux2_State.Location = new System.Drawing.Point(307, 109);
            this.checkBox_Aux2_State.Name = "checkBox_Aux2_State";
            this.checkBox_Aux2_State.Size = new System.Drawing.Size(84, 21);
            this.checkBox_Aux2_State.TabIndex = 11;
            this.checkBox_Aux2_State.Text = "Aux2 State";
            this.checkBox_Aux2_State.Click += new System.EventHandler(this.checkBox_Aux2_State_Click);
            // 
            // checkBox_Aux1_State
            // 
            this.checkBox_Aux1_State.Id = "fd376e26-5465-4b0e-9bd2-8ee8d9f51338";
            this.checkBox_Aux1_State.Location = new System.Drawing.Point(307, 86);
            this.checkBox_Aux1_State.Name = "checkBox_Aux1_State";
            this.checkBox_Aux1_State.Size = new System.Drawing.Size(84, 21);
            this.checkBox_Aux1_State.TabIndex = 10;
            this.checkBox_Aux1_State.Text = "Aux1 State";
            this.checkBox_Aux1_State.Click += new System.EventHandler(this.checkBox_Aux1_State_Click);
            // 
            // label_Voltage_USA
            // 
            this.label_Voltage_USA.Id = "919d40b7-a31c-4c9a-af60-12974715f331";
            this.label_Voltage_USA.Location = new System.Drawing.Point(244, 143);
            this.label_Voltage_USA.Name = "label_Voltage_USA";
            this.label_Voltage_USA.Size = new System.Drawing.Size(31, 13);
            this.label_Voltage_USA.TabIndex = 9;
            this.label_Voltage_USA.Text = "5.0 V";
            // 
            // gaugeContainer_Voltage_USA
            // 
            this.gaugeContainer_Voltage_USA.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Rectangular;
            this.gaugeContainer_Voltage_USA.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.None;
            linearGauge1.BackFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(229)))), ((int)(((byte)(244)))));
            linearGauge1.BackFrame.BackGradientEndColor = System.Drawing.Color.LightSteelBlue;
            linearGauge1.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.HorizontalCenter;
            linearGauge1.BackFrame.FrameWidth = 0F;
            linearGauge1.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Rectangular;
            linearGauge1.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.Edged;
            linearGauge1.Location.X = 0F;
            linearGauge1.Location.Y = 0F;
            linearGauge1.Name = "Default";
            linearGauge1.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Auto;
            linearPointer1.BorderWidth = 0;
            linearPointer1.FillColor = System.Drawing.Color.SteelBlue;
            linearPointer1.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
            linearPointer1.Interactive = true;
            linearPointer1.MarkerLength = 50F;
            linearPointer1.MarkerStyle = Dundas.Gauges.WinControl.MarkerStyle.Wedge;
            linearPointer1.Name = "Default";
            linearPointer1.Placement = Dundas.Gauges.WinControl.Placement.Outside;
            linearPointer1.ShadowOffset = 0F;
            linearPointer1.SnappingEnabled = true;
            linearPointer1.SnappingInterval = 1D;
            linearPointer1.ThermometerBackColor = System.Drawing.Color.Empty;
            linearPointer1.ThermometerBackGradientEndColor = System.Drawing.Color.Empty;
            linearPointer1.Value = 5D;
            linearPointer1.Width = 30F;
            linearGauge1.Pointers.Add(linearPointer1);
            linearScale1.FillColor = System.Drawing.Color.SaddleBrown;
            linearScale1.Interval = 51D;
            linearScale1.LabelStyle.Visible = false;
            linearScale1.MajorTickMark.Placement = Dundas.Gauges.WinControl.Placement.Cross;
            linearScale1.Maximum = 255D;
            linearScale1.MinorTickMark.Visible = false;
            linearScale1.Name = "Default";
            linearScale1.ShadowOffset = 0F;
            linearScale1.Width = 4F;
            linearGauge1.Scales.Add(linearScale1);
            linearGauge1.Size.Height = 100F;
            linearGauge1.Size.Width = 100F;
            this.gaugeContainer_Voltage_USA.LinearGauges.Add(linearGauge1);
            this.gaugeContainer_Voltage_USA.Location = new System.Drawing.Point(134, 132);
            this.gaugeContainer_Voltage_USA.Name = "gaugeContainer_Voltage_USA";
            this.gaugeContainer_Voltage_USA.Size = new System.Drawing.Size(105, 34);
            this.gaugeContainer_Voltage_USA.TabIndex = 8;
            inputValue1.Name = "Default";
            this.gaugeContainer_Voltage_USA.Values.Add(inputValue1);
            this.gaugeContainer_Voltage_USA.PointerPositionChange += new Dundas.Gauges.WinControl.PointerPositionChangeEvent(this.gaugeContainer_Voltage_USA_PointerPositionChange);
            this.gaugeContainer_Voltage_USA.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gaugeContainer_Voltage_USA_MouseUp);
            // 
            // checkBox_Power_USA
            // 
            this.checkBox_Power_USA.Id = "1fcb8cc2-e0a5-4c12-8777-31651b9a3d9e";
            this.checkBox_Power_USA.Location = new System.Drawing.Point(134, 62);
            this.checkBox_Power_USA.Name = "checkBox_Power_USA";
            this.checkBox_Power_USA.ScreenTip.Caption = "PICkit Serial Analyzer Provide Power";
            this.checkBox_Power_USA.ScreenTip.Text = "Toggles Vdd supplied by the\r\nPICkit Serial Analyzer.";
            this.checkBox_Power_USA.Size = new System.Drawing.Size(151, 21);
            this.checkBox_Power_USA.TabIndex = 7;
            this.checkBox_Power_USA.Text = "PKSA Will Provide Power";
            this.checkBox_Power_USA.Click += new System.EventHandler(this.checkBox_Power_USA_Click);
            // 
            // statusBar1
            // 
            this.statusBar1.Controls.Add(this.statusBarNotificationsArea1);
            this.statusBar1.Controls.Add(this.statusBarControlsArea1);
            this.statusBar1.ControlsArea = this.statusBarControlsArea1;
            this.statusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBar1.Id = "5ef58906-7a74-469d-9f90-8723915cbcf8";
            this.statusBar1.IntegrateWithForm = false;
            this.statusBar1.Location = new System.Drawing.Point(0, 170);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.NotificationsArea = this.statusBarNotificationsArea1;
            this.statusBar1.Size = new System.Drawing.Size(469, 22);
            this.statusBar1.TabIndex = 6;
            this.statusBar1.Text = "statusBar1";
            // 
            // statusBarNotificationsArea1
            // 
            this.statusBarNotificationsArea1.AutoSize = true;
            this.statusBarNotificationsArea1.Controls.Add(this.statusBarPane2);
            this.statusBarNotificationsArea1.Controls.Add(this.statusBarPane3);
            this.statusBarNotificationsArea1.Controls.Add(this.statusBarPane4);
            this.statusBarNotificationsArea1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusBarNotificationsArea1.Id = "27e49eeb-1b17-4831-9cc3-a4141df113ac";
            this.statusBarNotificationsArea1.Location = new System.Drawing.Point(0, 0);
            this.statusBarNotificationsArea1.MaximumSize = new System.Drawing.Size(0, 22);
            this.statusBarNotificationsArea1.MinimumSize = new System.Drawing.Size(0, 22);
            this.statusBarNotificationsArea1.Name = "statusBarNotificationsArea1";
            this.statusBarNotificationsArea1.Size = new System.Drawing.Size(449, 22);
            this.statusBarNotificationsArea1.TabIndex = 1;
            // 
            // statusBarPane2
            // 
            this.statusBarPane2.AutoSize = true;
            this.statusBarPane2.Controls.Add(this.label_FW_Ver);
            this.statusBarPane2.Id = "5688e37b-21e2-49dd-a486-5eb0fcfd4700";
            this.statusBarPane2.Location = new System.Drawing.Point(0, 0);
            this.statusBarPane2.MaximumSize = new System.Drawing.Size(0, 22);
            this.statusBarPane2.MinimumSize = new System.Drawing.Size(0, 22);
            this.statusBarPane2.Name = "statusBarPane2";
            this.statusBarPane2.Size = new System.Drawing.Size(102, 22);
            this.statusBarPane2.TabIndex = 0;
            // 
            // label_FW_Ver
            // 
            this.label_FW_Ver.Id = "2e1e6502-54b8-4147-be6e-0445e5bfd4a2";
            this.label_FW_Ver.Location = new System.Drawing.Point(5, 2);
            this.label_FW_Ver.Name = "label_FW_Ver";
            this.label_FW_Ver.Size = new System.Drawing.Size(74, 19);
            this.label_FW_Ver.TabIndex = 0;
            this.label_FW_Ver.Text = " FW Ver: XXXX";
            // 
            // statusBarPane3
            // 
            this.statusBarPane3.AutoSize = true;
            this.statusBarPane3.Controls.Add(this.label_Mode);
            this.statusBarPane3.Id = "1c1c73c1-4749-4331-a7c1-6fb6f941c10e";
            this.statusBarPane3.Location = new System.Drawing.Point(102, 0);
            this.statusBarPane3.MaximumSize = new System.Drawing.Size(0, 22);
            this.statusBarPane3.MinimumSize = new System.Drawing.Size(0, 22);
            this.statusBarPane3.Name = "statusBarPane3";
            this.statusBarPane3.Size = new System.Drawing.Size(98, 22);
            this.statusBarPane3.TabIndex = 1;
            // 
            // label_Mode
            // 
            this.label_Mode.Id = "e29fd732-71ba-4bb3-b228-2a113d7574a2";
            this.label_Mode.Location = new System.Drawing.Point(5, 2);
            this.label_Mode.Name = "label_Mode";
            this.label_Mode.Size = new System.Drawing.Size(70, 19);
            this.label_Mode.TabIndex = 16;
            this.label_Mode.Text = " Mode: UART";
            // 
            // statusBarPane4
            // 
            this.statusBarPane4.AutoSize = true;
            this.statusBarPane4.Controls.Add(this.label_Baud);
            this.statusBarPane4.Id = "025b552f-4b01-4bf1-abdc-bf251c2600c8";
            this.statusBarPane4.Location = new System.Drawing.Point(200, 0);
            this.statusBarPane4.MaximumSize = new System.Drawing.Size(0, 22);
            this.statusBarPane4.MinimumSize = new System.Drawing.Size(0, 22);
            this.statusBarPane4.Name = "statusBarPane4";
            this.statusBarPane4.Size = new System.Drawing.Size(129, 22);
            this.statusBarPane4.TabIndex = 2;
            // 
            // label_Baud
            // 
            this.label_Baud.Id = "4db2bd42-ed83-4af2-aecb-73b04e8fad38";
            this.label_Baud.Location = new System.Drawing.Point(5, 2);
            this.label_Baud.Name = "label_Baud";
            this.label_Baud.Size = new System.Drawing.Size(101, 19);
            this.label_Baud.TabIndex = 7;
            this.label_Baud.Text = " Actual Baud: XXXX";
            // 
            // statusBarControlsArea1
            // 
            this.statusBarControlsArea1.AutoSize = true;
            this.statusBarControlsArea1.Dock = System.Windows.Forms.DockStyle.Right;
            this.statusBarControlsArea1.Id = "e5172b5c-e4cc-4df5-bb0f-260f6c567dfe";
            this.statusBarControlsArea1.Location = new System.Drawing.Point(449, 0);
            this.statusBarControlsArea1.MaximumSize = new System.Drawing.Size(0, 22);
            this.statusBarControlsArea1.MinimumSize = new System.Drawing.Size(0, 22);
            this.statusBarControlsArea1.Name = "statusBarControlsArea1";
            this.statusBarControlsArea1.Size = new System.Drawing.Size(20, 22);
            this.statusBarControlsArea1.TabIndex = 0;
            // 
            // label_USART_Baud
            // 
            this.label_USART_Baud.Id = "b08e8ad5-045f-4d63-a748-cee6309c3905";
            this.label_USART_Baud.Location = new System.Drawing.Point(132, 99);
            this.label_USART_Baud.Name = "label_USART_Baud";
            this.label_USART_Baud.Size = new System.Drawing.Size(51, 13);
            this.label_USART_Baud.TabIndex = 2;
            this.label_USART_Baud.Text = "Baud Rate";
            // 
            // textBox_Baud_USA
            // 
            this.textBox_Baud_USA.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_Baud_USA.Id = "3fda31db-3982-4624-ada4-d77e5985d3a0";
            this.textBox_Baud_USA.Location = new System.Drawing.Point(190, 95);
            this.textBox_Baud_USA.Name = "textBox_Baud_USA";
            this.textBox_Baud_USA.ScreenTip.Caption = "SPI bit rate";
            this.textBox_Baud_USA.ScreenTip.Text = "Enter the desired SPI bit\r\nrate in kHz, then press \r\nthe Update button.";
            this.textBox_Baud_USA.Size = new System.Drawing.Size(51, 21);
            this.textBox_Baud_USA.TabIndex = 8;
            this.textBox_Baud_USA.Text = "9600";
            this.textBox_Baud_USA.TextEditorWidth = 45;
            // 
            // PKSA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(469, 192);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "PKSA";
            this.ShowIcon = false;
            this.Text = "PKSA";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PKSA_FormClosing);
            this.Load += new System.EventHandler(this.PKSA_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gaugeContainer_Voltage_USA)).EndInit();
            this.statusBarNotificationsArea1.ResumeLayout(false);
            this.statusBarNotificationsArea1.PerformLayout();
            this.statusBarPane2.ResumeLayout(false);
            this.statusBarPane2.PerformLayout();
            this.statusBarPane3.ResumeLayout(false);
            this.statusBarPane3.PerformLayout();
            this.statusBarPane4.ResumeLayout(false);
            this.statusBarPane4.PerformLayout();
            this.ResumeLayout(false);

		}
    }
}
