/*
 * Adapts the main form's ribbon to the current communication mode, builds device register bytes
 * from checkbox and combobox state, opens MDI child windows, and sends single control changes to
 * device registers through Communications. Value-change handlers write only while
 * OK_To_Write_To_Registers is true. The command buttons refuse to communicate while the AR1100 is
 * flagged as a digitizer or a mouse, and they do nothing further when called with EventArgs.Empty.
 * Child windows share m_new_window_increment, which staggers each new window 10 pixels down and
 * right. The *_is_displayed flags decide whether a button opens a new window or brings the
 * existing one forward. On close, the form unhooks its data handlers, saves the view and comm mode
 * settings, and shuts down the attached PKSA.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using PICkitS;
using Tub;

namespace ARConfigurationUtility
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Sets which ribbon groups are enabled, which buttons are visible, the captions and the
        /// calibration inset limit from Communications.m_CommMode. There are three branches:
        /// USB/RS232USART, MOUSE/DIGITIZER, and every other mode. It then asks an open options
        /// window to refresh its wires combobox.
        /// </summary>
        void switch_controls_based_on_device_type()
        {
            // In USB and RS232USART modes the utility talks to the AR1100 directly. Every
            // configuration group is enabled, button_PKSA is relabeled as the diagnostics button,
            // and the PKSA reset button is hidden.
            if ((Communications.m_CommMode == Communications.COMM_MODE.USB) || (Communications.m_CommMode == Communications.COMM_MODE.RS232USART))
            {
                ribbonGroup_Threshold.Enabled = true;
                ribbonGroup_AR1100.Enabled = true;
                ribbonGroup_Calibration.Enabled = true;
                ribbonGroup_Filter.Enabled = true;
                ribbonGroup_Pen.Enabled = true;
                button_Scripts.Enabled = true;
                button_EEPROM.Enabled = true;

                // In both AR1100 branches the inset limit comes from WM_INPUT, while the analyzer
                // branch below uses a fixed 40. The inset handler writes this control's value as a
                // byte, so the limit bounds what reaches register 14.
                numericUpDown_CalibrationInset.Maximum = WM_INPUT;

                button_PKSA.Visible = true;
                button_Reset_PKSA.Visible = false;

                this.Text = "Contoso AR Configuration Utility";
                
                Config.Text = "AR1100 Configuration";
                button_Download_FW.Text = "Update AR1100 Fir&mware";
                button_PKSA.Text = "Diagnostics";
                button_PKSA.KeyTip = "AD";
                button_PKSA.ScreenTip.Caption = "AR1100 Diagnostics";
                button_PKSA.ScreenTip.Text = "Opens the AR1100\r\nDiagnostics window.";
                button_PKSA.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] { new Elegant.Ui.ControlImage("Normal", global::ARConfigurationUtility.Properties.Resources._0404_24px_Republic_32bit_PNG) });
                label_AR1100.Text = "AR1100";
            }
            else if ((Communications.m_CommMode == Communications.COMM_MODE.MOUSE) || (Communications.m_CommMode == Communications.COMM_MODE.DIGITIZER))
            {
                // Mouse and digitizer modes disable every configuration group and hide both PKSA
                // buttons, which matches the register handlers refusing to communicate in these
                // modes. This branch does not set the download or PKSA captions, so those keep
                // whatever text an earlier call left.
                ribbonGroup_Threshold.Enabled = false;
                ribbonGroup_AR1100.Enabled = false;
                ribbonGroup_Calibration.Enabled = false;
                ribbonGroup_Filter.Enabled = false;
                ribbonGroup_Pen.Enabled = false;
                button_Scripts.Enabled = false;
                button_EEPROM.Enabled = false;

                numericUpDown_CalibrationInset.Maximum = WM_INPUT;

                this.Text = "Contoso AR Configuration Utility";
                
                Config.Text = "AR1100 Configuration";

                button_PKSA.Visible = false;
                button_Reset_PKSA.Visible = false;
                label_AR1100.Text = "AR1100";
            }
            else
            {

                // All remaining modes, which include I2C, SPI, USART and NONE as handled in
                // button_Restore_Defaults_Click, go through the serial analyzer. They enable the
                // groups, show both PKSA buttons and switch the captions, tips and icon to the
                // analyzer wording.
                ribbonGroup_Threshold.Enabled = true;
                ribbonGroup_AR1100.Enabled = true;
                ribbonGroup_Calibration.Enabled = true;
                ribbonGroup_Filter.Enabled = true;
                ribbonGroup_Pen.Enabled = true;
                button_Scripts.Enabled = true;
                button_EEPROM.Enabled = true;
                numericUpDown_CalibrationInset.Maximum = 40;

                button_PKSA.Visible = true;
                button_Reset_PKSA.Visible = true;

                this.Text = "Contoso AR Configuration Utility";
                Config.Text = "AR1000 Configuration";
                button_Download_FW.Text = "Update PKSA Fir&mware";
                button_PKSA.Text = "PKSA";
                button_PKSA.ScreenTip.Caption = "PICkit Serial Analyzer";
                button_PKSA.ScreenTip.Text = "Opens the PICkit Serial\r\nAnalyzer window.";
                button_PKSA.KeyTip = "AP";
                button_PKSA.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] { new Elegant.Ui.ControlImage("Normal", global::ARConfigurationUtility.Properties.Resources.PKSAIcon_24) });
                button_Reset_PKSA.Text = "Reset P&KSA";
                button_Reset_PKSA.ScreenTip.Caption = "Reset PIC&kit Serial Analyzer";
                button_Reset_PKSA.ScreenTip.Text = "Issues a reset command to\r\nthe PICkit Serial Analyzer.\r\n\r\n" +
                                                   "This will kill any macros \r\n" +
                                                   "running in the PICkit\r\nSerial Analyzer.";
                label_AR1100.Text = "PICkit Serial";
            }

            // Delegate BeginInvoke runs the refresh asynchronously and returns without waiting.
            // The two nulls are the callback and the state object.
            if (m_options_is_displayed)
            {
                Options.m_thread_update_num_wires_combobox.BeginInvoke(null, null);
            }

        } // switch_controls_based_on_device_type


        /// <summary>
        /// Returns true and sets p_reg_value only after a successful read of register 13. On a
        /// failed read it reports an error, leaves p_reg_value at 0 and returns false, and the
        /// caller then skips the write. The new value keeps the device's bits 1–2 and adds TEN 128,
        /// Verbose_Cal 64, DRT_Write 8 and calibrated coordinates 1. Example: a read of 0x27 masks
        /// to 0x06; with TEN and calibrated coordinates checked the result is 0x06+0x80+0x01 = 0x87
        /// (135).
        /// </summary>
        bool calculate_touch_options_register_value(ref byte p_reg_value)
        {
            Byte lva_reg_value = 0;
            bool lva_are_bits_assabled = false;

            p_reg_value = 0;

            if (Communications.ReadRegister(13, ref lva_reg_value))
            {
                // Masking with 6 keeps the two bits this method never rebuilds and clears every
                // other bit. Because each bit added below is then clear, += behaves like OR. Bits
                // 4, 5 and 7 are dropped unless a checkbox below sets them again.
                lva_reg_value = (byte)(lva_reg_value & 6);

                // Only the four listed modes add the TEN, Verbose_Cal and DRT_Write bits. Any
                // other mode keeps only the preserved bits plus the calibrated-coordinate bit.
                switch (Communications.m_CommMode)
                {
                    case Communications.COMM_MODE.USB:
                    case Communications.COMM_MODE.RS232USART:
                    case Communications.COMM_MODE.DIGITIZER:
                    case Communications.COMM_MODE.MOUSE:

                        if (checkBox_TEN.Checked)
                        {
                            lva_reg_value += 128;
                        }

                        if (checkBox_Verbose_Cal.Checked)
                        {
                            lva_reg_value += 64;
                        }

                        if (checkBox_DRT_Write.Checked)
                        {
                            lva_reg_value += 8;
                        }
                        break;
                }

                if (checkBox_Enable_Calibrated_Coord.Checked)
                {
                    lva_reg_value += 1;
                }

                p_reg_value = lva_reg_value;
                lva_are_bits_assabled = true;
            }
            else
            {
                Communications.display_error_string("Error: could not read Touch Options register prior to " +
                                                    "changing its value.  Register value not updated.\n\n" +
                                                    "Check your connections.");
            }

            return lva_are_bits_assabled;
        } // calculate_touch_options_register_value



        /// <summary>
        /// Builds the value purely from checkboxes, without reading the device: Rise_Time 16, RTC
        /// 8, RTR 4, SP 2, MM 1. The bits are distinct, so the sum equals an OR and ranges from 0
        /// to 31. Example: RTC and MM checked gives 8+1 = 9.
        /// </summary>
        byte calculate_debug_register_value()
        {
            Byte p_reg_value = 0;

            if (checkBox_Rise_Time.Checked)
            {
                p_reg_value += 16;
            }

            if (checkBox_RTC.Checked)
            {
                p_reg_value += 8;
            }

            if (checkBox_RTR.Checked)
            {
                p_reg_value += 4;
            }

            if (checkBox_SP.Checked)
            {
                p_reg_value += 2;
            }

            if (checkBox_MM.Checked)
            {
                p_reg_value += 1;
            }

            return p_reg_value;

        } // calculate_debug_register_value




        /// <summary>
        /// Packs three combobox indices into one byte: pen-down in bits 5–7, pen-movement in bits
        /// 3–4 and pen-up in bits 0–2. The fields stay separate only while the indices fit their
        /// widths (0–7, 0–3, 0–7). Example: indices 2, 1 and 3 give 64+8+3 = 75.
        /// </summary>
        byte calculate_touch_mode_register_value()
        {
            Byte lva_return_value = (byte)(comboBox_PenDownMode.SelectedIndex << 5);
            lva_return_value += (byte)(comboBox_PenMovementMode.SelectedIndex << 3);
            lva_return_value += (byte)(comboBox_PenUpMode.SelectedIndex);

            return lva_return_value;
        } // calculate_touch_mode_register_value()

        /// <summary>
        /// This function displays a new Transactions non-modal window on the screen.
        /// </summary>
        void display_new_trans_window()
        {
            // Each new child window of any kind opens 10 pixels further down and right than the
            // last. This code only ever increases the offset.
            Point CPoint = new Point(50 + m_new_window_increment, 50 + m_new_window_increment);
            m_new_window_increment += 10;

            // Restores a maximized current transactions window first, so the new child opens at
            // its staggered location and size instead of inheriting the maximized layout.
            if ((m_num_trans_forms > 0) && (m_trans_form.WindowState == FormWindowState.Maximized))
            {
                m_trans_form.WindowState = FormWindowState.Normal;
            }

            // The previous transactions window stays open but gets " (not active)" in its title.
            // Only the newest one, held in m_trans_form, is the window the rest of this form
            // addresses.
            if ( m_trans_form != null )
            {
                m_trans_form.Text += " (not active)";
            }
            
            m_trans_form = new Transactions();
            m_num_trans_forms++;

            // The first window keeps its default title. Later windows are numbered by the running
            // total of windows opened, which this code only increments.
            if (m_num_trans_forms > 1)
            {
                m_trans_form.Text = "Transactions - " + m_num_trans_forms.ToString();
            }

            // Manual start position makes the form honor the Location set next instead of choosing
            // its own placement.
            m_trans_form.StartPosition = FormStartPosition.Manual;
            m_trans_form.Location = CPoint;

            m_trans_form.MdiParent = this;
            m_trans_form.Show();
            m_trans_form.BringToFront();

            // Posts an initial newline in blue to the transactions output through the static
            // update delegate, asynchronously and without a callback.
            Transactions.m_thread_update_trans_form.BeginInvoke(false, 
                                                                "\n", 
                                                                Color.Blue, 
                                                                true, 
                                                                false, 
                                                                null, null);

        } // display_new_trans_window

            /// <summary>
            /// This function displays a new PKSA non-modal window on the screen.
            /// </summary>
            void display_pksa_window()
            {
                // Opens a new PKSA child at the next staggered position. It sets
                // m_pksa_is_displayed so that button_PKSA_Click brings this window forward instead
                // of creating another.
                System.Drawing.Point start_location = new Point(50 + m_new_window_increment, 50 + m_new_window_increment);
                m_new_window_increment += 10;

                m_pksa = new PKSA();
                m_pksa.Location = start_location;

                m_pksa.MdiParent = this;

                // Same step as in the other display methods: a maximized transactions window is
                // returned to normal before the new child is shown.
                if ((m_num_trans_forms > 0) && (m_trans_form.WindowState == FormWindowState.Maximized))
                {
                    m_trans_form.WindowState = FormWindowState.Normal;
                }

                m_pksa.Show();
                m_pksa.BringToFront();

                m_pksa_is_displayed = true;

            } // display_pksa_window

        /// <summary>
        /// Brings up the Begin window, closing the open child windows.
        /// </summary>
        private void display_begin_window()
        {
            // Hides the commands panel and closes every child window whose flag says it is open.
            // For transactions, only the newest window in m_trans_form is closed. It then
            // collapses the ribbon, hides tabs 1–3 and centers the Begin panel.
            panel_Commands.Visible = false;

            if (m_wizard_is_displayed == true)
            {
                m_wizard.Close();
            }

            if (m_num_trans_forms > 0)  
            {
                m_trans_form.Close();
            }

            if (m_eeprom_is_displayed == true)
            {
                m_EEPROM.Close();
            }

            if (m_options_is_displayed == true)
            {
                m_options.Close();
            }

            if (m_pksa_is_displayed == true)
            {
                m_pksa.Close();
            }

            if (m_scripts_is_displayed == true)
            {
                m_scripts.Close();
            }

            if (m_firmware_is_displayed == true)
            {
                m_firmware.Close();
            }

            // Tab 0 remains the only visible ribbon tab while the Begin panel is shown.
            ribbon1.Minimized = true;
            ribbon1.TabPages[1].Visible = false;
            ribbon1.TabPages[2].Visible = false;
            ribbon1.TabPages[3].Visible = false;

            // The panel is parented to the form before centering, because the centering below
            // measures against this form's size.
            panel_Begin.Parent = this;
            reposition_begin_begin_window();

            m_begin_window_is_open = true;

        } // display_begin_window



        /// <summary>
        /// Repositions the position of the "Begin" window to the center of Form1.
        /// </summary>
        private void reposition_begin_begin_window()
        {
            // Centers using the form's outer Width and Height and integer division. Example: a
            // 1000×700 form and a 400×300 panel give (300, 200).
            Point begin_window_point = new Point((this.Width - panel_Begin.Width) / 2,
                                                 (this.Height - panel_Begin.Height) / 2);



            panel_Begin.Location = begin_window_point;

        } // reposition_begin_begin_window



            /// <summary>
            /// This function displays the AR1100 Diagnostic Window.
            /// </summary>
            void display_ar1100_window()
            {
                // Opens a new AR1100 diagnostic child at the next staggered position. It sets
                // m_ar1100_is_displayed so that button_PKSA_Click brings this window forward
                // instead of creating another.
                System.Drawing.Point start_location = new Point(50 + m_new_window_increment, 50 + m_new_window_increment);
                m_new_window_increment += 10;

                m_ar1100 = new AR1100Diagnostic();
                m_ar1100.Location = start_location;

                m_ar1100.MdiParent = this;

                if ((m_num_trans_forms > 0) && (m_trans_form.WindowState == FormWindowState.Maximized))
                {
                    m_trans_form.WindowState = FormWindowState.Normal;
                }

                m_ar1100.Show();
                m_ar1100.BringToFront();

                m_ar1100_is_displayed = true;

            } // display_ar1100_window


        /// <summary>
        /// Opens the EEPROM child at the next staggered position. m_eeprom_is_displayed is read by
        /// button_EEPROM_Click, display_begin_window and button_Restore_Defaults_Click.
        /// </summary>
        void display_eeprom_window()
        {
            Point CPoint = new Point(50 + m_new_window_increment, 50 + m_new_window_increment);
            m_new_window_increment += 10;

            m_EEPROM = new EEPROM();

            m_EEPROM.Location = CPoint;

            m_EEPROM.MdiParent = this;

            if ((m_num_trans_forms > 0) && (m_trans_form.WindowState == FormWindowState.Maximized))
            {
                m_trans_form.WindowState = FormWindowState.Normal;
            }

            m_EEPROM.Show();
            m_EEPROM.BringToFront();

            m_eeprom_is_displayed = true;
        } // display_eeprom_window

        /// <summary>
        /// Opens the scripts child at the next staggered position. m_scripts_is_displayed is read
        /// by display_begin_window to close it.
        /// </summary>
        void display_scripts_window()
        {
            System.Drawing.Point CPoint = new Point(50 + m_new_window_increment, 50 + m_new_window_increment);
            m_new_window_increment += 10;

            m_scripts = new Scripts();

            m_scripts.Location = CPoint;

            m_scripts.MdiParent = this;

            if ((m_num_trans_forms > 0) && (m_trans_form.WindowState == FormWindowState.Maximized))
            {
                m_trans_form.WindowState = FormWindowState.Normal;
            }

            m_scripts.Show();
            m_scripts.BringToFront();

            m_scripts_is_displayed = true;

        } // display_scripts_window

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Handlers are removed first so that no USB or serial data callback reaches the form
            // while it shuts down. Removing with a new delegate works because delegates compare
            // equal by target and method.
            PICkitS.USBRead.DataAvailable -= new PICkitS.USBRead.DataNotifier(Handle_Event_Data);
            Tub.USBRead.FIFOHasBeenUpdated -= new Tub.USBRead.ReadFIFOUpdated(USBRead_FIFOHasBeenUpdated);

            if (m_serialPort != null)
            {
                m_serialPort.DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler(Handle_Serial_Event_Data);
            }


            // Persists the diagnostic-view choice and the comm mode as an integer, and Save writes
            // the settings for the next start.
            if (m_view == VIEW.DIAGNOSTIC)
            {
                Properties.Settings.Default.DiagnosticView = true;
            }
            else
            {
                Properties.Settings.Default.DiagnosticView = false;
            }

            Properties.Settings.Default.Comm_Mode = (Int32)Communications.m_CommMode;
            Properties.Settings.Default.Save();

            StopReceivingDeviceNotifications();

            PKS_was_just_attached.Close();
            AR1100_was_just_attached.Close();

            // The PKSA is reset and its source voltage set to 0 before Device.Cleanup, because the
            // first two calls still use the device.
            if (m_PKS_attached)
            {
                Communications.Reset_PKSA();
                PICkitS.USART.Set_Source_Voltage(0);
                PICkitS.Device.Cleanup();
            }

            
            // The bound is inclusive, so m_scribble_index is the last used slot in m_scribble_pen,
            // not a count of pens.
            for (Int32 lva_scribble_traverse = 0; lva_scribble_traverse <= m_scribble_index; lva_scribble_traverse++)
            {
                m_scribble_pen[lva_scribble_traverse].Dispose();
            }

            m_touch_display_mutex.Close();
        } // Form1_FormClosing

        /// <summary>
        /// Rereads the RAM registers and reports the result, mirroring the tail of the non-USB
        /// restore branch. The USB branch of button_Restore_Defaults_Click does not read registers
        /// itself; it sets m_we_need_to_finish_setting_the_defaults and calls startup_HID.
        /// </summary>
        void finishSettingTheDefaults()
        {
            if (!Communications.ReadRamRegisters())
            {
                Communications.display_error_string("Error: Error reading registers.\n\n" +
                                                    "Defaults may not have been restored.");
                return;
            }

            Communications.display_status_string(false, Color.Blue,
                                                "Default values restored.");

        } // finishSettingTheDefaults

        private void button_Restore_Defaults_Click(object sender, EventArgs e)
        {
            // Digitizer and mouse configurations cannot carry these commands, so the click is
            // refused with a message before anything is sent.
            if (m_AR1100_is_a_digitizer)
            {
                Communications.display_error_string("Cannot perform communications while AR1100 is in digitizer mode.  Reconfigure AR1100 as an HID-Generic device first.\n\n");
                return;
            }

            if (m_AR1100_is_a_mouse)
            {
                Communications.display_error_string("Cannot perform communications while AR1100 is in mouse mode.  Reconfigure AR1100 as an HID-Generic device first.\n\n");
                return;
            }

            // EventArgs.Empty is compared by reference, so a call passing that instance stops here
            // after the mode checks. Only other event args reach the device code.
            if (e == System.EventArgs.Empty)
            {
                return;
            }

            // Every path after this point runs to the end, so the cursor is restored to default
            // unless an exception escapes.
            this.Cursor = Cursors.WaitCursor;

            // Analyzer-based modes (I2C, SPI, USART and none) restore defaults by erasing the first
            // half of the EEPROM; the AR1100 modes erase the upper half instead.
            if ((Communications.m_CommMode == Communications.COMM_MODE.I2C)  || 
                (Communications.m_CommMode == Communications.COMM_MODE.SPI)  ||
                (Communications.m_CommMode == Communications.COMM_MODE.USART)  ||
                (Communications.m_CommMode == Communications.COMM_MODE.NONE))
            {
                // After the erase, an open EEPROM window is reread asynchronously, power is
                // toggled off, and then the RAM registers are reread so that the form reflects the
                // restored values.
                if (Communications.EraseFirstHalfEEPROM())
                {
                    if (m_eeprom_is_displayed) EEPROM.m_thread_read_EEPROM.BeginInvoke(null, null);
                    Communications.Toggle_Power(false);

                    if (!Communications.ReadRamRegisters())
                    {
                        Communications.display_error_string("Error: Error reading registers");
                    }
                }
                else
                {
                    Communications.display_error_string("Error: Could not erase lower half of EEPROM");
                }
            }
            else if (Communications.EraseUpperHalfEEPROM())
            {
                // This branch rereads the EEPROM window synchronously through the instance, unlike
                // the asynchronous static delegate used above.
                if (m_eeprom_is_displayed) m_EEPROM.read_EEPROM();

                // USB restarts the HID connection and defers the register read. Other modes reset
                // through the bootloader, and then attempt the register read even if the reset
                // failed.
                if (Communications.m_CommMode == Communications.COMM_MODE.USB)
                {
                    m_we_need_to_finish_setting_the_defaults = true;
                    startup_HID();
                }
                else
                {
                    if (!Communications.Bootloader.Reset())
                    {
                        Communications.display_error_string("Error: Reset error.\n\n" +
                                                            "Defaults may not have been restored.");
                    }

                    if (!Communications.ReadRamRegisters())
                    {
                        Communications.display_error_string("Error: Error reading registers.\n\n" +
                                                            "Defaults may not have been restored.");
                    }
                    else
                    {
                        Communications.display_status_string(false, Color.Blue,
                                                            "Default values restored.");
                    }
                }
            }
            else
            {
                Communications.display_error_string("Error: Could not erase lower half of EEPROM.\n\n" +
                                                    "Defaults may not have been restored.");
            }

            this.Cursor = Cursors.Default;

        } // button_Restore_Defaults_Click



        private void button_PKSA_Click(object sender, EventArgs e)
        {
            // Opens the window that matches the caption set in
            // switch_controls_based_on_device_type: AR1100 diagnostics in USB and RS232USART
            // modes, the PKSA window otherwise. An already open window is only brought to the
            // front.
            if ((Communications.m_CommMode == Communications.COMM_MODE.RS232USART) || (Communications.m_CommMode == Communications.COMM_MODE.USB))
            {
                if (!m_ar1100_is_displayed)
                {
                    display_ar1100_window();
                }
                else
                {
                    m_ar1100.BringToFront();
                }
            }
            else
            {
                if (!m_pksa_is_displayed)
                {
                    display_pksa_window();
                }
                else
                {
                    m_pksa.BringToFront();
                }
            }
            
        } // button_PKSA_Click

        private void button_EEPROM_Click(object sender, EventArgs e)
        {
            // Only one EEPROM window is kept: a second click brings the existing one forward.
            if (!m_eeprom_is_displayed)
            {
                display_eeprom_window();
            }
            else
            {
                m_EEPROM.BringToFront();
            }
        } // button_EEPROM_Click

        private void button_Transactions_Click(object sender, EventArgs e)
        {
            // Each click creates another transactions window, so several can be open at once.
            display_new_trans_window();
        } // button_Transactions_Click

        private void button_Read_Config_Click(object sender, EventArgs e)
        {
            if (m_AR1100_is_a_digitizer)
            {
                Communications.display_error_string("Cannot perform communications while AR1100 is in digitizer mode.  Reconfigure AR1100 as an HID-Generic device first.\n\n");
                return;
            }

            if (m_AR1100_is_a_mouse)
            {
                Communications.display_error_string("Cannot perform communications while AR1100 is in mouse mode.  Reconfigure AR1100 as an HID-Generic device first.\n\n");
                return;
            }

            if (e == System.EventArgs.Empty)
            {
                return;
            }

            // Register values are printed only when the read succeeds. On failure nothing is
            // printed here.
            if (Communications.ReadRamRegisters() == true)
            {
                print_out_ram_register_values();
            }
        } // button_Read_Config_Click

        /// <summary>
        /// Lists every public field of m_RAM_Registers by reflection, each with its decimal and hex
        /// value, as one status message. In modes other than the four AR1100 ones, the loop stops
        /// at the field named capthreshold, so that field and every field after it are left out.
        /// The cut-off therefore depends on the order GetFields returns.
        /// </summary>
        public static void print_out_ram_register_values()
        {
            StringBuilder lva_str = new StringBuilder(1024);

            lva_str.Append("Register Values:\n\n");

            System.Reflection.FieldInfo[] fields = m_RAM_Registers.GetType().GetFields();

            Boolean lva_period_is_32_bit = (Boolean)(Communications.m_CommMode == Communications.COMM_MODE.RS232USART ||
                                                     Communications.m_CommMode == Communications.COMM_MODE.USB ||
                                                     Communications.m_CommMode == Communications.COMM_MODE.DIGITIZER ||
                                                     Communications.m_CommMode == Communications.COMM_MODE.MOUSE);

            foreach (System.Reflection.FieldInfo field in fields)
            {
                if ((field.Name == "capthreshold") && (!lva_period_is_32_bit))
                {
                    break;
                }

                // The name is left-aligned in 20 columns, the value is right-aligned in 5, and
                // then two hex digits follow. Example: a value of 200 prints as "200  (0xC8)"
                // after the padded name.
                lva_str.AppendFormat("{0, -20}: {1, 5}  (0x{2:X2})\n", field.Name, field.GetValue(m_RAM_Registers), field.GetValue(m_RAM_Registers));

            }

            Communications.display_status_string(false, Color.Blue, lva_str.ToString());

        } // print_out_ram_register_values



        private void button_Read_Offset_Click(object sender, EventArgs e)
        {
            if (m_AR1100_is_a_digitizer)
            {
                Communications.display_error_string("Cannot perform communications while AR1100 is in digitizer mode.  Reconfigure AR1100 as an HID-Generic device first.\n\n");
                return;
            }

            if (m_AR1100_is_a_mouse)
            {
                Communications.display_error_string("Cannot perform communications while AR1100 is in mouse mode.  Reconfigure AR1100 as an HID-Generic device first.\n\n");
                return;
            }


            // Same EventArgs.Empty rule as the other buttons, written as a positive test: only
            // other event args trigger the offset read.
            if (e != System.EventArgs.Empty)
            {
                Communications.GetRamOffset();
            }

        } // button_Read_Offset_Click



        private void button_Enable_Click(object sender, EventArgs e)
        {
            if (m_AR1100_is_a_digitizer)
            {
                Communications.display_error_string("Cannot perform communications while AR1100 is in digitizer mode.  Reconfigure AR1100 as an HID-Generic device first.\n\n");
                return;
            }

            if (m_AR1100_is_a_mouse)
            {
                Communications.display_error_string("Cannot perform communications while AR1100 is in mouse mode.  Reconfigure AR1100 as an HID-Generic device first.\n\n");
                return;
            }


            if (e == System.EventArgs.Empty)
            {
                return;
            }

            // Event-driven data listening is switched off and the PKSA is reset before touch is
            // enabled, in that order.
            m_listen_for_event_driven_data = false;

            Communications.Reset_PKSA();
            Communications.EnableDisableTouch(true);

        } // button_Enable_Click



        private void button_Disable_Click(object sender, EventArgs e)
        {
            if (m_AR1100_is_a_digitizer)
            {
                Communications.display_error_string("Cannot perform communications while AR1100 is in digitizer mode.  Reconfigure AR1100 as an HID-Generic device first.\n\n");
                return;
            }

            if (m_AR1100_is_a_mouse)
            {
                Communications.display_error_string("Cannot perform communications while AR1100 is in mouse mode.  Reconfigure AR1100 as an HID-Generic device first.\n\n");
                return;
            }

            if (e == System.EventArgs.Empty)
            {
                return;
            }

            Communications.EnableDisableTouch(false);
        } // button_Disable_Click



        private void button_Veriify_Comm_Click(object sender, EventArgs e)
        {
            if (m_AR1100_is_a_digitizer)
            {
                Communications.display_error_string("Cannot perform communications while AR1100 is in digitizer mode.  Reconfigure AR1100 as an HID-Generic device first.\n\n");
                return;
            }

            if (m_AR1100_is_a_mouse)
            {
                Communications.display_error_string("Cannot perform communications while AR1100 is in mouse mode.  Reconfigure AR1100 as an HID-Generic device first.\n\n");
                return;
            }

            if (e == System.EventArgs.Empty)
            {
                return;
            }

            // The status line appears before the wait cursor is set, and the cursor returns to
            // default once Check_Communication returns.
            Communications.display_status_string(false, Color.Blue, "Checking Communications . . .");

            this.Cursor = Cursors.WaitCursor;
            Communications.Check_Communication();
            this.Cursor = Cursors.Default;

        } // button_Verify_Comm_Click


        private void numericUpDown_TouchThreshold_ValueChanged(object sender, EventArgs e)
        {
            // Nothing is written while OK_To_Write_To_Registers is false, so value changes made
            // with the gate cleared stay in the control. The decimal-to-byte cast drops fractions
            // and throws OverflowException outside 0–255.
            if (OK_To_Write_To_Registers)
            {
                Communications.WriteRegister(
                        2,
                        (byte)numericUpDown_TouchThreshold.Value);
            }
        } // numericUpDown_TouchThreshold_ValueChanged

        private void numericUpDown_SpeedThreshold_ValueChanged(object sender, EventArgs e)
        {
            // Same gated pattern; the speed threshold goes to register 8.
            if (OK_To_Write_To_Registers)
            {
                Communications.WriteRegister(
                        8,
                        (byte)numericUpDown_SpeedThreshold.Value);
            }

        } // numericUpDown_SpeedThreshold_ValueChanged

        private void numericUpDown_TouchReport_Delay_ValueChanged(object sender, EventArgs e)
        {
            // Same gated pattern; the touch report delay goes to register 17.
            if (OK_To_Write_To_Registers)
            {
                Communications.WriteRegister(
                        17,
                        (byte)numericUpDown_TouchReport_Delay.Value);
            }
        } // numericUpDown_TouchReport_Delay_ValueChanged



        private void numericUpDown_SleepDelay_ValueChanged(object sender, EventArgs e)
        {
            // Same gated pattern; the sleep delay goes to register 10.
            if (OK_To_Write_To_Registers)
            {
                Communications.WriteRegister(
                        10,
                        (byte)numericUpDown_SleepDelay.Value);
            }

        } // numericUpDown_SleepDelay_ValueChanged



        private void comboBox_SamplingFast_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (OK_To_Write_To_Registers)
            {
                // The value is parsed from the displayed item text, for example "100" gives 100.
                // Text that is not a number from 0 to 255 throws from Convert.ToByte. The fast
                // rate goes to register 4.
                Communications.WriteRegister(
                        4,
                        Convert.ToByte(comboBox_SamplingFast.Text));
            }

        } // comboBox_SamplingFast_SelectedIndexChanged



        private void comboBox_SamplingSlow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (OK_To_Write_To_Registers)
            {
                // Same text parsing as the fast rate, written to register 5.
                Communications.WriteRegister(
                        5,
                        Convert.ToByte(comboBox_SamplingSlow.Text));
            }

        } // comboBox_SamplingSlow_SelectedIndexChanged



        private void numericUpDownAccuracyFilterSlow_ValueChanged(object sender, EventArgs e)
        {
            if (OK_To_Write_To_Registers)
            {
                // The slow accuracy filter goes to register 7; the fast one below uses register 6.
                Communications.WriteRegister(
                    7,
                    (byte)numericUpDownAccuracyFilterSlow.Value);
            }
        } // numericUpDownAccuracyFilterSlow_ValueChanged



        private void numericUpDown_AccuracyFilterFast_ValueChanged(object sender, EventArgs e)
        {
            if (OK_To_Write_To_Registers)
            {
                // Same gated pattern; the fast accuracy filter goes to register 6.
                Communications.WriteRegister(
                        6,
                        (byte)numericUpDown_AccuracyFilterFast.Value);
            }

        } // numericUpDown_AccuracyFilterFast_ValueChanged



        private void numericUpDown_SensitivityFilter_ValueChanged(object sender, EventArgs e)
        {
            if (OK_To_Write_To_Registers)
            {
                // Same gated pattern; the sensitivity filter goes to register 3.
                Communications.WriteRegister(
                        3,
                        (byte)numericUpDown_SensitivityFilter.Value);
            }

        } // numericUpDown_SensitivityFilter_ValueChanged



        private void numericUpDown_CalibrationInset_ValueChanged(object sender, EventArgs e)
        {
            if (OK_To_Write_To_Registers)
            {
                // The control's Maximum is set per mode in switch_controls_based_on_device_type,
                // which bounds the value written to register 14.
                Communications.WriteRegister(
                        14,
                        (byte)numericUpDown_CalibrationInset.Value);
            }

        } // numericUpDown_CalibrationInset_ValueChanged

        private void checkBox_Enable_Calibrated_Coord_CheckedChanged(object sender, EventArgs e)
        {
            if (OK_To_Write_To_Registers)
            {
                Byte reg_value = 0;

                // Register 13 is rebuilt from a fresh device read plus the checkboxes, and it is
                // written only if that read succeeded.
                if (calculate_touch_options_register_value(ref reg_value))
                {
                    Communications.WriteRegister(
                        13,
                        reg_value);
                }

            }


        } // checkBox_Enable_Calibrated_Coord_CheckedChanged

        private void comboBox_PenDownMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (OK_To_Write_To_Registers)
            {
                // Each of the three pen-mode comboboxes rewrites the whole of register 12 from all
                // three selections, so changing one never clears the other two fields.
                Communications.WriteRegister(
                        12,
                        calculate_touch_mode_register_value());
            }

        } // comboBox_PenDownMode_SelectedIndexChanged



        private void comboBox_PenMovementMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (OK_To_Write_To_Registers)
            {
                Communications.WriteRegister(
                        12,
                        calculate_touch_mode_register_value());
            }

        } // comboBox_PenMovementMode_SelectedIndexChanged



        private void comboBox_PenUpMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (OK_To_Write_To_Registers)
            {
                Communications.WriteRegister(
                        12,
                        calculate_touch_mode_register_value());
            }

        } // comboBox_PenUpMode_SelectedIndexChanged

        private void numericUpDown_PenUpDelay_ValueChanged(object sender, EventArgs e)
        {
            if (OK_To_Write_To_Registers)
            {
                // Same gated pattern; the pen-up delay goes to register 11.
                Communications.WriteRegister(
                        11,
                        (byte)numericUpDown_PenUpDelay.Value);
            }

        } // numericUpDown_PenUpDelay_ValueChanged

        private void numericUpDown_PenStateReportDelay_ValueChanged(object sender, EventArgs e)
        {
            if (OK_To_Write_To_Registers)
            {
                // Same gated pattern; the pen state report delay goes to register 15.
                Communications.WriteRegister(
                        15,
                        (byte)numericUpDown_PenStateReportDelay.Value);
            }

        } // numericUpDown_PenStateReportDelay_ValueChanged

        private void button8_Click(object sender, EventArgs e)
        {

        } // button8_Click



        void updateXY(
            int p_X,
            int p_Y)
        {
            // A call from another thread is posted back to the UI thread through BeginInvoke and
            // returns without waiting. The reposted call then takes the else branch and sets the
            // label.
            if (this.InvokeRequired == true)
            {
                thread_update_XY handler = new thread_update_XY(updateXY);

                object[] args = { p_X, p_Y };
                this.BeginInvoke(handler, args);
            }
            else
            {
                label_XY.Text = string.Format("X: {0}, Y: {1}", p_X, p_Y);
            }

        } // updateXY



        /// <summary>
        /// Add Background Ribbon Group Controls (Colors)
        /// </summary>
        private void InitializeBackgroundColorButtons()
        {
            // Creates one toggle button per background color, all in one radio group, so one
            // button is pressed at a time. The default color starts pressed. Each button's Tag
            // carries its Color for BackgroundColorCommand_DataChanged.
            for (int i = 0; i < _BackgroundColors.Length; i++)
            {
                Color color = _BackgroundColors[i];
                Elegant.Ui.ToggleButton button = new Elegant.Ui.ToggleButton();

                // Set images
                button.SmallImages.SetImage(Elegant.Ui.ToggleButtonState.Off, GenerateImageForColorButton(color));
                button.LargeImages.SetImage(Elegant.Ui.ToggleButtonState.Off, GenerateLargeImageForColorButton(color));

                // Set button properties
                button.Tag = color;
                button.Text = color.Name;
                button.InformativenessMaximumLevel = Convert.ToString(Elegant.Ui.RibbonGroupButtonInformativenessLevel.LargeImageWithText);

                // Background group name
                button.RadioGroupName = "BackgroundColor";
                if (color == _DefaultBackgroundColor)
                {
                    button.Pressed = true;
                }

                // Command
                button.Command = new Elegant.Ui.Command("BackgroundColor" + color);
                button.Command.DataChanged += new Elegant.Ui.CommandDataEventHandler(BackgroundColorCommand_DataChanged);

                // KeyTips
                button.KeyTip =
                    "B" +
                    new string('0', (int)Math.Truncate((float)i / 9)) +
                    (i % 9 + 1);

                // Id
                button.Id = "BackgroundColor" + color;

                // Add
                DrawingGroup.Controls.Add(button);
            }
        } // InitializeBackgroundColorButtons


        private void BackgroundColorCommand_DataChanged(object sender, Elegant.Ui.CommandDataEventArgs e)
        {
            // Only a pressed state (Data true) changes the background. Unpressing does nothing,
            // and an invoker without a Tag is ignored.
            if ((bool)e.Command.Data == true)
            {
                Elegant.Ui.Control Invoker = e.Invoker;
                object tag = Invoker.Tag;

                if (tag != null)
                {
                    panel_Scribble.BackColor = (Color)tag;
                }
            }

        } // BackgroundColorCommand_DataChange




        /// <summary>
        /// Add Pen Color Ribbon Group Controls (Colors)
        /// </summary>
        private void InitializePenColorButtons()
        {
            // Builds pen-color toggles the same way as the background buttons, in the "PenColor"
            // layout and radio groups. The button matching Program.CurrentPenColor starts pressed.
            for (int i = 0; i < _PenColors.Length; i++)
            {
                Color color = _PenColors[i];
                Elegant.Ui.ToggleButton button = new Elegant.Ui.ToggleButton();

                // Set images
                button.SmallImages.SetImage(Elegant.Ui.ToggleButtonState.Off, GenerateImageForColorButton(color));
                button.LargeImages.SetImage(Elegant.Ui.ToggleButtonState.Off, GenerateLargeImageForColorButton(color));

                // Set button properties
                button.Tag = color;
                button.Text = color.Name;
                button.InformativenessMaximumLevel = Convert.ToString(Elegant.Ui.RibbonGroupButtonInformativenessLevel.LargeImageWithText);

                // Group name
                PenColorGroup.SetLayoutGroupName(button, "PenColor");

                // Radio group name
                button.RadioGroupName = "PenColor";
                if (color == Program.CurrentPenColor)
                {
                    button.Pressed = true;
                }

                // Command
                button.Command = new Elegant.Ui.Command("PenColor" + color);
                button.Command.DataChanged += new Elegant.Ui.CommandDataEventHandler(PenColorCommand_DataChanged);

                // KeyTips
                button.KeyTip =
                    new string('0', (int)Math.Truncate((float)i / 9)) + 
                    (i % 9 + 1);

                // Id
                button.Id = "PenColor" + color;

                // Add
                PenColorGroup.Controls.Add(button);
            }
        }
    } // partial Form1

} // namespace ARConfigurationUtility
