/*
 * Brings up communication with an attached serial analyzer or USB touch controller, and routes the
 * window messages for device arrival and removal, raw mouse input and display changes. WndProc
 * passes WM_DEVICECHANGE to OnDeviceChange. There, DeviceNameMatch sorts the device by the vendor
 * and product IDs in its interface name and sets the shared flags m_AR1100_is_a_digitizer and
 * m_AR1100_is_a_mouse. OnDeviceChange then sets Communications.m_CommMode and either calls
 * setup_PKS or arms a one-shot enumeration timer. setup_PKS checks the PICkitS library and
 * analyzer firmware versions, then check_if_ar1000_attached probes the controller, reads its RAM
 * registers and reports progress to the Wizard. The rest switches ribbon tabs and panels among the
 * configuration and demo views, and records the choice in m_gui_mode, which WndProc reads.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ARConfigurationUtility.Properties;

using System.Runtime.InteropServices;
using System.Threading;

using DEVHANDLE = System.IntPtr;

using Elegant.Ui;

namespace ARConfigurationUtility
{
    public partial class Form1 : Form
    {
        /********************* CALLED WHEN A PICKIT SERIAL IS ATTACHED ************************/
        private void setup_PKS()
        {
            // setup_PKS can be reached from threads other than the UI thread. In that case it
            // re-posts itself with BeginInvoke onto the form's thread and returns at once, so
            // every control update below runs on the UI thread. The posted call runs later and
            // asynchronously, not before this return.
            if (this.InvokeRequired)
            {
                // call method on same thread
                this.BeginInvoke(new thread_setup_pksa(setup_PKS), new object[] { });
                return;
            }

            // The analyzer path means no USB controller mode, so both controller flags are cleared
            // before any probing. Otherwise check_if_ar1000_attached would return true early if
            // m_AR1100_is_a_mouse had been left set by an earlier USB arrival.
            m_AR1100_is_a_digitizer = false;
            m_AR1100_is_a_mouse = false;

            if (m_wizard_is_displayed)
            {
                Wizard.m_thread_signal_wizard_comm_status((int)Wizard.E_WIZARD_STATE.PROGRESS);
            }

            ushort pksa_BL_fw_version = 0;
            string pksaFWString = "";
            string st;

            // Re-running setup while the analyzer is already marked attached stops the library's
            // communication threads first, so the reinitialisation below does not start while the
            // old threads are still running.
            if (m_PKS_attached)
            {
                // our PKSA is about to disappear
                PICkitS.Basic.Terminate_Comm_Threads();
            }

            System.Diagnostics.FileVersionInfo fv_PKS = null;
            // get_PickitS_info fills both the version text and the FileVersionInfo. fv_PKS is only
            // read when the call returns true.
            if (Communications.get_PickitS_info(ref pksaFWString, ref fv_PKS))
            {
                st = "Found PICkitS.dll - Ver: " + pksaFWString;
                Communications.display_status_string(false, Color.Blue, st);

                // The minimum library version is 3.1. Major 2 fails, 3.0 fails on the minor test,
                // and 3.1 or 4.0 pass. Only the major and minor parts are compared, so build and
                // revision numbers never matter.
                if ((fv_PKS.FileMajorPart < 3) ||
                    (fv_PKS.FileMajorPart == 3 && fv_PKS.FileMinorPart < 1))
                {
                    string help;

                    help = "Warning: PKSA DLL version " + pksaFWString +
                        " is less than minimum required version of " + 3.ToString() + "." + 1.ToString() +
                        ".0.0";

                    help += "\n\nPlease download the latest DLL (PICkitS.dll) from the Microchip PICkit Serial Analyzer website" +
                        " and copy it into the Microchip AR1000 working directory.";

                    help += "\n\nAll operations aborted.";

                    Communications.display_error_string(help);

                    // This abort sends FAILED to an open wizard, so the wizard leaves its PROGRESS
                    // state, which was set at the start.
                    if (m_wizard_is_displayed)
                    {
                        Wizard.m_thread_signal_wizard_comm_status((int)Wizard.E_WIZARD_STATE.FAILED);
                    }

                    return;
                }
            }
            else
            {
                // A missing library stops setup before the device is touched.
                // switch_controls_based_on_device_type is skipped on this path too.
                Communications.display_error_string("Could not find file: PICkitS.dll.  All operations aborted.");

                if (m_wizard_is_displayed)
                {
                    Wizard.m_thread_signal_wizard_comm_status((int)Wizard.E_WIZARD_STATE.FAILED);
                }

                return;
            }

            // A successful initialise marks the analyzer attached and lights the LED. A failure
            // leaves m_PKS_attached as it was, and the branch below is chosen from that flag.
            if (PICkitS.Device.Initialize_PICkitSerial())
            {
                m_PKS_attached = true;
                PKSA_Status_LED.IsOn = true;
            }

            //Now try to get the fw version
            if (m_PKS_attached)
            {
                // we must make sure the current presentation mode is cleared
                PICkitS.USBRead.Clear_Data_Array(5);
                PICkitS.USBRead.Clear_Raw_Data_Array();

                // A reply to the bootloader version query means the analyzer is running its
                // bootloader and not its normal firmware, and m_pksa_in_bl_mode records this. The
                // warning and the wizard FAILED signal only happen when m_firmware_is_displayed is
                // false.
                if (PICkitS.Bootloader.Retrieve_BL_FW_Version_Cmd(ref pksa_BL_fw_version))
                {
                    m_pksa_in_bl_mode = true;
                    if (!m_firmware_is_displayed)
                    {
                        string help;

                        help = "WARNING: The PICkit Serial Analyzer is in bootloader mode and will not respond to normal commands.";

                        help += "\n\nTo resolve this issue, press the 'Download PKSA FW' button to the left" +
                            " and load the hex file included in the Microchip AR Configuration Tool installation.";
                        help += "\n\nThe hex file will be of the form PKS-xxxx-WITHBOOT.hex, where xxxx is the version number, and is located in the Microchip AR Config Tool working directory.";

                        Communications.display_error_string(help);

                        if (m_wizard_is_displayed)
                        {
                            Wizard.m_thread_signal_wizard_comm_status((int)Wizard.E_WIZARD_STATE.FAILED);
                        }
                    }
                }
                else
                {
                    m_pksa_in_bl_mode = false;

                    // pksaFWString still holds the library version text from above. It is cleared
                    // so return_fw_version can fill it with the analyzer firmware version instead.
                    pksaFWString = "";

                    ushort pksa_fw_version = 0;

                    if (!Communications.return_fw_version(ref pksa_fw_version, ref pksaFWString))
                    {
                        Communications.display_error_string("Failure during firmware version query update");
                        // A failed firmware query returns without signalling the wizard and
                        // without running switch_controls_based_on_device_type.
                        return;
                    }

                    st = "Found PICkit Serial Analyzer - FW Ver: " + pksaFWString;
                    Communications.display_status_string(false, Color.Blue, st);

                    // Firmware below 0x0306 only causes a warning. Unlike the library check, this
                    // path does not return, so switch_controls_based_on_device_type still runs at
                    // the end. For example, 0x0305 warns, while 0x0306 and above go on to probe
                    // the controller.
                    if (pksa_fw_version < 0x0306)
                    {
                        string help;

                        string min_fw_version_string = String.Format("0x{0:X4}", (ushort)0x0306);

                        help = "WARNING: PICkit Serial Analyzer firmware version " + pksaFWString +
                            " is less than minimum required version of " + min_fw_version_string + ".";

                        help += "\n\nTo update PICkit Serial Analyzer firmware, press the 'Update PKSA FW' button to the left" +
                            " and load the hex file included in the Microchip AR Configuration Tool installation.";

                        help += "\n\nThe hex file will be of the form PKS-xxxx-WITHBOOT.hex, where xxxx is the version number, and is located in the Microchip AR Config Tool working directory.";

                        Communications.display_error_string(help);

                        if (m_wizard_is_displayed)
                        {
                            Wizard.m_thread_signal_wizard_comm_status((int) Wizard.E_WIZARD_STATE.FAILED);
                        }
                    }
                    else
                    {
                        if (m_wizard_is_displayed)
                        {
                            Wizard.m_thread_signal_wizard_comm_status((int)Wizard.E_WIZARD_STATE.SEARCHING_FOR_AR1000);
                        }

                        // check_if_ar1000_attached must run before the label is chosen, because it
                        // calls change_PKSA_Comm_Mode and may read the controller firmware
                        // version, and both of these feed the mode and version tests below.
                        check_if_ar1000_attached();

                        // now that we have determined the comm mode, we can display the part number
                        ushort fwVersion = Communications.GetFWVersion();

                        // The part label comes from the comm mode and the controller firmware.
                        // Over I2C or SPI, 0x1000 gives AR1020, 0x1004 or higher gives AR1021, and
                        // anything else, such as 0x1002, gives AR1000. Over USB the same
                        // thresholds give AR1010 and AR1011. Any other mode shows AR1000.
                        if (
                            (Communications.m_CommMode == Communications.COMM_MODE.I2C) ||
                            (Communications.m_CommMode == Communications.COMM_MODE.SPI))
                        {
                            if (fwVersion == 0x1000)
                            {
                                this.label_PKSA.Text = "AR1020";
                            }
                            else if (fwVersion >= 0x1004)
                            {
                                this.label_PKSA.Text = "AR1021";
                            }
                            else
                            {
                                this.label_PKSA.Text = "AR1000";
                            }

                        }
                        else if (Communications.m_CommMode == Communications.COMM_MODE.USB)
                        {
                            if (fwVersion == 0x1000)
                            {
                                this.label_PKSA.Text = "AR1010";
                            }
                            else if (fwVersion >= 0x1004)
                            {
                                this.label_PKSA.Text = "AR1011";
                            }
                            else
                            {
                                this.label_PKSA.Text = "AR1000";
                            }
                        }
                        else
                        {
                            this.label_PKSA.Text = "AR1000";
                        }

                    }

                }
            }
            else
            {
                // This branch runs when m_PKS_attached was false before and initialisation failed.
                // The wizard is sent SEARCHING_FOR_PKSA here rather than FAILED.
                this.label_Status.Text = "Status: Looking for PKSA";
                this.PKSA_Status_LED.IsOn = false;
                m_PKS_attached = false;

                string info;

                info = "PICkit Serial Analyzer could not be found." +
                    "\n\nPlease check your connections.";

                Communications.display_error_string(info);
                
                if (m_wizard_is_displayed)
                {
                    Wizard.m_thread_signal_wizard_comm_status((int)Wizard.E_WIZARD_STATE.SEARCHING_FOR_PKSA);
                }
            }

            // Runs after every path that did not return early, including the bootloader and
            // old-firmware warnings.
            switch_controls_based_on_device_type();
        }

        private bool check_if_ar1000_attached()
        {
            // Returns true only when the controller's RAM registers were read, or at once when
            // m_AR1100_is_a_mouse is set. Failures after a successful mode change send the wizard
            // a state chosen by comm mode: NO_LEGACY_AR1000 for USB, RS232USART, DIGITIZER and
            // MOUSE, and NO_AR1000 for the other modes.
            bool return_val = false;

            // Mouse-mode controllers skip the whole probe, including the EEPROM window refresh at
            // the end.
            if (m_AR1100_is_a_mouse)
            {
                return true;
            }

            // Nothing else is tried unless change_PKSA_Comm_Mode succeeds. On failure the wizard
            // only gets FAILED, and the EEPROM window is still refreshed.
            if (Communications.change_PKSA_Comm_Mode())
            {

                // USB, DIGITIZER and MOUSE get the USB library message. RS232USART gets no
                // message. Only the remaining analyzer modes read the controller firmware version
                // here.
                if (
                    Communications.m_CommMode == Communications.COMM_MODE.USB ||
                    Communications.m_CommMode == Communications.COMM_MODE.DIGITIZER ||
                    Communications.m_CommMode == Communications.COMM_MODE.MOUSE)
                {
                    Communications.display_status_string(false, Color.Blue, "TUB DLL version is up to date.");
                }
                else if (Communications.m_CommMode != Communications.COMM_MODE.RS232USART)
                {
                    // PKSA should be responding now
                    // inform user of PKSA and PICkitS DLL version numbers
                    Communications.display_status_string(false, Color.Blue, "PICkit Serial and DLL version are up to date.");
                    Communications.ReadFWVersion();
                }               

                // GetRamOffset must succeed before any register access below. A false result only
                // reports a missing controller to an open wizard.
                if (Communications.GetRamOffset())
                {
                    // The NumWires setting is written and the calibration inset is reset only
                    // while the wizard or the begin window is open. If either step fails, the
                    // method returns false at once and skips the profile choice, the register read
                    // and the EEPROM window refresh. The wizard is signalled even when only the
                    // begin window is open.
                    if (m_wizard_is_displayed || m_begin_window_is_open)
                    {
                        if (!Communications.UpdateNumWiresBit(ARConfigurationUtility.Properties.Settings.Default.NumWires))
                        {
                            if (
                                Communications.m_CommMode == Communications.COMM_MODE.USB ||
                                Communications.m_CommMode == Communications.COMM_MODE.RS232USART ||
                                Communications.m_CommMode == Communications.COMM_MODE.DIGITIZER ||
                                Communications.m_CommMode == Communications.COMM_MODE.MOUSE)
                            {
                                Wizard.m_thread_signal_wizard_comm_status((int)Wizard.E_WIZARD_STATE.NO_LEGACY_AR1000);
                            }
                            else
                            {
                                Wizard.m_thread_signal_wizard_comm_status((int)Wizard.E_WIZARD_STATE.NO_AR1000);
                            }
                            return return_val;
                        }


                        if (!Communications.ForceCalInsetRegisterToDefault())
                        {
                            if (
                                Communications.m_CommMode == Communications.COMM_MODE.USB ||
                                Communications.m_CommMode == Communications.COMM_MODE.RS232USART ||
                                Communications.m_CommMode == Communications.COMM_MODE.DIGITIZER ||
                                Communications.m_CommMode == Communications.COMM_MODE.MOUSE)
                            {
                                Wizard.m_thread_signal_wizard_comm_status((int)Wizard.E_WIZARD_STATE.NO_LEGACY_AR1000);
                            }
                            else
                            {
                                Wizard.m_thread_signal_wizard_comm_status((int)Wizard.E_WIZARD_STATE.NO_AR1000);
                            }
                            return return_val;
                        }
                    }

                    // Now let's find the default register settings file, if one exists
                    if (Communications.GetFWVersion() == 0x1000)
                    {
                        m_latest_default_profile_filename = Path.Combine(Application.StartupPath, "V1000-9519.csv");
                    }
                    else if (Communications.GetFWVersion() >= 0x1004)
                    {
                        // No default as of now for the AR1020
                        m_latest_default_profile_filename = String.Empty;
                    }

                    // The register read is the only step that sets the return value to true. A
                    // failed read sends an open wizard the missing-controller state chosen by
                    // mode.
                    if (Communications.ReadRamRegisters())
                    {
                        // we are ok to move forward
                        return_val = true;

                        print_out_ram_register_values();

                        // Controllers reached over USB, RS232USART, DIGITIZER or MOUSE report
                        // AR1000_WITHOUT_EEPROM to an open wizard. All other modes report
                        // AR1000_WITH_EEPROM and may get the EEPROM check below.
                        if (Communications.m_CommMode == Communications.COMM_MODE.USB ||
                            Communications.m_CommMode == Communications.COMM_MODE.RS232USART ||
                            Communications.m_CommMode == Communications.COMM_MODE.DIGITIZER ||
                            Communications.m_CommMode == Communications.COMM_MODE.MOUSE)
                        {
                            PKSA_Status_LED.IsOn = true;
                            Communications.display_status_string(false, Color.Blue, "AR1100 responding and ready for operation\n");
                            if (m_wizard_is_displayed)
                            {
                                Wizard.m_thread_signal_wizard_comm_status((int)Wizard.E_WIZARD_STATE.AR1000_WITHOUT_EEPROM);
                            }
                        }
                        else
                        {
                            // The blank-EEPROM check runs only outside the wizard and only when a
                            // default profile name was set. Because 0x1004 and above get an empty
                            // name, those controllers never see this warning.
                            if (!m_wizard_is_displayed && m_latest_default_profile_filename != String.Empty &&
                                Communications.m_CommMode != Communications.COMM_MODE.RS232USART &&
                                Communications.m_CommMode != Communications.COMM_MODE.USB &&
                                Communications.m_CommMode != Communications.COMM_MODE.DIGITIZER &&
                                Communications.m_CommMode != Communications.COMM_MODE.MOUSE)
                            {
                                // Let's see what kind of EEPROM this contains.  If it's empty, display the default profile warning
                                if (Communications.EEPROM_Is_Clear() == 2)
                                {
                                    // m_display_status_messages is switched off only for the
                                    // duration of the display_error_string call and is restored
                                    // straight after it.
                                    Communications.m_display_status_messages = false;
                                    string st = "Warning: The EEPROM in the AR1000 has not been initialized.\n\nIt is recommended that you load" +
                                        " the optimized configuration register profile by performing the following steps." +
                                        "\n\n1. Open the EEPROM window from the Tools group" +
                                        " in the ribbon\n\n2. From the File menu, open the file " + 
                                        m_latest_default_profile_filename + "\n\n3. Press the 'Update Registers' button";

                                    Communications.display_error_string(st);
                                    Communications.m_display_status_messages = true;
                                }
                                else
                                {
                                    // Any EEPROM_Is_Clear result other than 2 is treated as ready,
                                    // and it only adds a status line.
                                    Communications.display_status_string(false, Color.Blue, "AR1000 series controller responding and ready for operation\n");
                                }
                            }
                            if (m_wizard_is_displayed)
                            {
                                Wizard.m_thread_signal_wizard_comm_status((int)Wizard.E_WIZARD_STATE.AR1000_WITH_EEPROM);
                            }
                        }
                    }
                    else
                    {
                        if (m_wizard_is_displayed)
                        {
                            if (Communications.m_CommMode == Communications.COMM_MODE.USB ||
                                Communications.m_CommMode == Communications.COMM_MODE.RS232USART ||
                                Communications.m_CommMode == Communications.COMM_MODE.DIGITIZER ||
                                Communications.m_CommMode == Communications.COMM_MODE.MOUSE)
                            {
                                Wizard.m_thread_signal_wizard_comm_status((int)Wizard.E_WIZARD_STATE.NO_LEGACY_AR1000);
                            }
                            else
                            {
                                Wizard.m_thread_signal_wizard_comm_status((int)Wizard.E_WIZARD_STATE.NO_AR1000);
                            }
                        }
                    }
                }
                else
                {
                    if (m_wizard_is_displayed)
                    {
                        if (Communications.m_CommMode == Communications.COMM_MODE.USB ||
                            Communications.m_CommMode == Communications.COMM_MODE.RS232USART ||
                            Communications.m_CommMode == Communications.COMM_MODE.DIGITIZER ||
                            Communications.m_CommMode == Communications.COMM_MODE.MOUSE)
                        {
                            Wizard.m_thread_signal_wizard_comm_status((int)Wizard.E_WIZARD_STATE.NO_LEGACY_AR1000);
                        }
                        else
                        {
                            Wizard.m_thread_signal_wizard_comm_status((int)Wizard.E_WIZARD_STATE.NO_AR1000);
                        }
                    }
                }
            }
            else
            {
                if (m_wizard_is_displayed)
                {
                    Wizard.m_thread_signal_wizard_comm_status((int)Wizard.E_WIZARD_STATE.FAILED);
                }
            }

            // Every path except the two early returns above reaches this point, so an open EEPROM
            // window is updated after each probe, including a failed one.
            if (m_EEPROM != null)
            {
                m_EEPROM.Update_Window();
            }

            return return_val;
        }
        

        /********************* END OF CALLED WHEN PICKIT SERIAL IS ATTACHED ************************/


        /**************************** USB 1100 Notification Code ******************************/

        internal bool RegisterForDeviceNotifications()
        {
            // Registers the form's window for WM_DEVICECHANGE broadcasts about device interfaces
            // of the class GUID below, and keeps the handle in DeviceNotificationHandle for
            // StopReceivingDeviceNotifications. It returns false only when the handle comes back
            // zero. Any exception is swallowed, and true is returned.
            int devBroadcastDeviceInterfaceSize;
            IntPtr devBroadcastDeviceInterfaceBuffer;
            DEV_BROADCAST_DEVICEINTERFACE devBroadcastDeviceInterface = new DEV_BROADCAST_DEVICEINTERFACE();
            // Must be initialized!!
            Guid GUID_DEVINTERFACE_USB_DEVICE = new Guid("{4d1e55b2-f16f-11cf-88cb-001111000030}");

            try
            {
                // Put the size into a variable because we'll need it later
                devBroadcastDeviceInterfaceSize = Marshal.SizeOf(devBroadcastDeviceInterface);

                // dbcc_size must hold the marshalled size of the structure, since
                // RegisterDeviceNotification reads the filter through a raw pointer and uses this
                // field to know its length.
                devBroadcastDeviceInterface.dbcc_size = devBroadcastDeviceInterfaceSize;

                // This has to be a DBT_DEVTYP_DEVICEINTERFACE
                devBroadcastDeviceInterface.dbcc_devicetype = DBT_DEVTYP_DEVICEINTERFACE;
                devBroadcastDeviceInterface.dbcc_reserved = 0;
                devBroadcastDeviceInterface.dbcc_classguid = GUID_DEVINTERFACE_USB_DEVICE;
                // Allocate some unmanaged memory for those structures
                devBroadcastDeviceInterfaceBuffer = Marshal.AllocHGlobal(devBroadcastDeviceInterfaceSize);
                // The filter is copied to unmanaged memory because RegisterDeviceNotification
                // takes a pointer and not a managed object.
                Marshal.StructureToPtr(devBroadcastDeviceInterface, devBroadcastDeviceInterfaceBuffer, true);

                // The target is this.Handle. Reading that property creates the form's window
                // handle if it does not exist yet, so the broadcasts arrive at this form's
                // WndProc.
                DeviceNotificationHandle = RegisterDeviceNotification(this.Handle, devBroadcastDeviceInterfaceBuffer, DEVICE_NOTIFY_WINDOW_HANDLE);

                Marshal.PtrToStructure(devBroadcastDeviceInterfaceBuffer, devBroadcastDeviceInterface);
                // The unmanaged copy is released as soon as registration has returned. The
                // structure is copied back just before that.
                Marshal.FreeHGlobal(devBroadcastDeviceInterfaceBuffer);

                // Test if the registration was successful
                if (DeviceNotificationHandle.ToInt32() == IntPtr.Zero.ToInt32())
                {
                    return false;
                }
            }
            catch
            {
            }

            return true;

        }


        /// <summary>
        /// Stop receiving device notification
        /// </summary>
        public static void StopReceivingDeviceNotifications()
        {
            try
            {
                // Uses the static DeviceNotificationHandle set by RegisterForDeviceNotifications.
                // Any exception from the call is discarded, so this method does not throw.
                UnregisterDeviceNotification(DeviceNotificationHandle);
            }
            catch
            {
            }
        }


        /********************************* END OF USB 1100 Notification Code ***********************************/

        /**************************** Mouse interface with the AR1100 ******************************/

        /// <summary>
        /// Captures the operating system (OS) messages
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Every message, handled here or not, reaches base.WndProc after the switch, so normal
            // form processing continues. An exception is shown as an error string instead of
            // escaping the message loop.
            uint dwSize = 0;
            IntPtr lpb;
            string st;
            try
            {
                switch (m.Msg)
                {
                    // A change of display resolution recomputes the screen parameters and rebuilds
                    // the full-screen scribble buttons that depend on them.
                    case WM_DISPLAYCHANGE:
                        update_screen_parameters();
                        setup_full_screen_scribble_buttons();
                        break;
                    case WM_INPUT:

                        // Raw input is read in two calls. The first passes a null buffer and only
                        // stores the needed byte count in dwSize. The second fills the block
                        // allocated with that size and must return exactly that count, otherwise
                        // the data is ignored.
                        GetRawInputData(m.LParam, RID_INPUT, IntPtr.Zero, ref dwSize, (uint)Marshal.SizeOf(typeof(RAWINPUTHEADER)));
                        lpb = Marshal.AllocHGlobal((int)dwSize);

                        if (GetRawInputData(m.LParam, RID_INPUT, lpb, ref dwSize, (uint)Marshal.SizeOf(typeof(RAWINPUTHEADER))) == dwSize)
                        {
                            RAWINPUT raw;
                            raw = (RAWINPUT)Marshal.PtrToStructure(lpb, typeof(RAWINPUT));

                            // Only mouse-type raw input is used. Input from m_attached_mouse_ptr
                            // is the user's real mouse and only sets m_this_is_a_real_mouse. Input
                            // from any handle in deviceList is treated as touch data from the
                            // controller. Input from any other device is ignored.
                            if (raw.header.dwType == RIM_TYPEMOUSE)
                            {

                                m_this_is_a_real_mouse = false;

                                if (raw.header.hDevice == m_attached_mouse_ptr)
                                {
                                    m_this_is_a_real_mouse = true;

                                    if (m_gui_mode == GUI_MODE.DRAW)
                                    {
                                        label_Status.Text = "";
                                    }
                                }
                                else if (deviceList.Contains(raw.header.hDevice))
                                {
                                    // Create a string for the mouse movement
                                    st = " X: " + raw.mouse.lLastX + ", Y: " + raw.mouse.lLastY;
                                    m_listen_data_str += st;

                                    // Get the button
                                    m_touch_data[0] = unchecked((byte)raw.mouse.usButtonFlags);

                                    // m_touch_data[0] holds only the low byte of usButtonFlags,
                                    // because the unchecked cast truncates it. For example, 0x0102
                                    // becomes 0x02. The mouse mode is then computed from this
                                    // report's coordinates.
                                    calculate_mouse_mode(raw.mouse.lLastX, raw.mouse.lLastY);

                                    // Touch data is displayed only in the CONFIG and DRAW views.
                                    // The coordinate string is still appended in every view.
                                    if ((m_gui_mode == GUI_MODE.CONFIG) || (m_gui_mode == GUI_MODE.DRAW))
                                    {
                                        Display_Touch_Data(true);
                                    }

                                    // The position is saved only after calculate_mouse_mode and
                                    // the display step. During those calls, m_last_X and m_last_Y
                                    // still hold the previous report.
                                    m_last_X = raw.mouse.lLastX;
                                    m_last_Y = raw.mouse.lLastY;

                                    reset_listen_parameters();
                                }
                            }
                        }
                        // The raw input buffer is freed whether or not the second read returned
                        // the expected size.
                        Marshal.FreeHGlobal(lpb);
                        break;
                    case WM_DEVICECHANGE:
                        OnDeviceChange(m);
                        break;
                    default:
                        break;
                }

                base.WndProc(ref m);
            }
            catch (Exception ex)
            {
                st = "Error '" + ex + "'";
                Communications.display_error_string(st);
            }
        }

        internal void OnDeviceChange(Message m)
        {
            // Handles device arrival and removal broadcasts. DeviceNameMatch decides whether the
            // device is one of the recognised kinds. For controllers it also sets
            // m_AR1100_is_a_digitizer and m_AR1100_is_a_mouse, which the branches below read. All
            // exceptions are discarded.
            try
            {
                bool p_pksa = false;

                // Get the device type code
                IntPtr msg = m.WParam;

                if (msg.ToInt32() == DBT_DEVICEARRIVAL)
                {
                    if (DeviceNameMatch(m, ref p_pksa))
                    {
                        if (p_pksa)
                        {
                            // The analyzer comm mode saved in settings is restored before
                            // setup_PKS, because setup_PKS probes the controller through
                            // Communications.m_CommMode.
                            Communications.m_CommMode = (Communications.COMM_MODE)ARConfigurationUtility.Properties.Settings.Default.Last_PKSA_Comm_Mode;
                            Communications.display_status_string(false, Color.Blue, "PICkit Serial Detected . . ");
                            this.label_Status.Text = "";
                            // Called from WndProc, setup_PKS is already on the UI thread and runs
                            // synchronously. PKS_was_just_attached is set only after setup_PKS
                            // returns, so a thread waiting on it sees the finished setup.
                            setup_PKS();
                            PKS_was_just_attached.Set();
                        }
                        else
                        {
                            if (m_AR1100_is_a_digitizer)
                            {
                                Communications.m_CommMode = Communications.COMM_MODE.DIGITIZER;
                                Communications.display_status_string(false, Color.Blue, "USB AR1100 Digitizer Detected . . ");
                                this.label_Status.Text = "";
                                // The 3000 ms one-shot m_FinishEnumerationTimer is armed only if
                                // the USB library sees product ID 0x0C03 and no enumeration is
                                // already being timed. Repeated arrival messages during those 3 s
                                // do not restart it. finishTheEnumeration clears
                                // m_we_are_timing_this_enumeration.
                                if (Tub.Device.Check_For_USB_Device(0x04D8, 0x0C03) && !m_we_are_timing_this_enumeration)
                                {
                                    m_we_are_timing_this_enumeration = true;
                                    m_FinishEnumerationTimer.Change(3000, Timeout.Infinite);
                                }
                            }

                            else if (m_AR1100_is_a_mouse)
                            {
                                // since we are going to interfere with any data burst, we need to kill our data collection thread
                                raw_Timer.Change(-1, -1);
                                // raw_Timer is stopped with -1, -1 (Timeout.Infinite) before the
                                // counter is reset. It is then restarted at once with
                                // MAX_NUM_SCRIBBLE_LINES as its period in milliseconds.
                                raw_mouse_attempt_counter = 0;
                                raw_Timer.Change(0, MAX_NUM_SCRIBBLE_LINES);

                                Communications.display_status_string(false, Color.Blue, "USB AR1100 Mouse Detected . . ");
                                this.label_Status.Text = "";

                                Communications.m_CommMode = Communications.COMM_MODE.MOUSE;
                                // The mouse arrival arms the same one-shot timer under the same
                                // rule, checking product ID 0x0C02 instead.
                                if (Tub.Device.Check_For_USB_Device(0x04D8, 0x0C02) && !m_we_are_timing_this_enumeration)
                                {
                                    m_we_are_timing_this_enumeration = true;
                                    m_FinishEnumerationTimer.Change(3000, Timeout.Infinite);
                                }
                            }
                            else
                            {
                                Communications.m_CommMode = Communications.COMM_MODE.USB;
                                Communications.display_status_string(false, Color.Blue, "USB AR1100 HID-Generic Detected . . ");
                                Communications.display_status_string(false, Color.Blue, "Please note Window's operations are not supported in this mode");
                                this.label_Status.Text = "";

                                // During a controller firmware update, a generic HID arrival
                                // finishes at once through finishTheDownloadEnumeration and does
                                // not wait on the timer. Otherwise it is timed like the other
                                // kinds, with product ID 0x0C01.
                                if (m_AR1100_FW_Update_In_Progress)
                                {
                                    finishTheDownloadEnumeration();
                                }
                                else
                                {
                                    if (Tub.Device.Check_For_USB_Device(0x04D8, 0x0C01) && !m_we_are_timing_this_enumeration)
                                    {
                                        m_we_are_timing_this_enumeration = true;
                                        m_FinishEnumerationTimer.Change(3000, Timeout.Infinite);
                                    }
                                }

                            }

                            if (m_options_is_displayed)
                            {
                                // The options window's comm-mode buttons are refreshed through an
                                // asynchronous delegate call, and only while that window is open.
                                Options.m_thread_update_comm_mode_buttons.BeginInvoke(null, null);
                            }
                        }
                    }
                }
                else if (m.WParam.ToInt32() == DBT_DEVICEREMOVECOMPLETE)
                {
                    // On removal, DeviceNameMatch derives the controller flags again from the
                    // removed device's product ID, so the message below names the kind that was
                    // unplugged.
                    if (DeviceNameMatch(m, ref p_pksa))
                    {
                        if (p_pksa)
                        {
                            Communications.display_status_string(false, Color.Blue, "PICkit Serial Removed . . ");
                            // Analyzer removal clears the attached flag and LED, stops the PICkitS
                            // threads, and puts the comm mode back to the saved analyzer mode.
                            m_PKS_attached = false;
                            this.PKSA_Status_LED.IsOn = false;
                            PICkitS.Basic.Terminate_Comm_Threads();

                            this.label_Status.Text = "Status: Looking for PKSA";
                            Communications.m_CommMode = (Communications.COMM_MODE)ARConfigurationUtility.Properties.Settings.Default.Last_PKSA_Comm_Mode;
                        }
                        else
                        {
                            if (m_AR1100_is_a_digitizer)
                            {
                                Communications.display_status_string(false, Color.Blue, "USB AR1100 Digitizer Removed . . ");
                            }
                            else if (m_AR1100_is_a_mouse)
                            {
                                Communications.display_status_string(false, Color.Blue, "USB AR1100 Mouse Removed . . ");
                            }
                            else
                            {
                                Communications.display_status_string(false, Color.Blue, "USB AR1100 HID-Generic Removed . . ");
                            }
                            // Every controller removal clears m_USB1100_attached and stops the USB
                            // library's threads, whatever the kind of controller.
                            m_USB1100_attached = false;
                            this.PKSA_Status_LED.IsOn = false;
                            Tub.Device.Terminate_Comm_Threads();

                            this.label_Status.Text = "Status: Looking for USB AR1100";
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Completes a normal controller arrival. setup_USB1100(false) runs first. After it,
        /// PKS_was_just_attached is always set, and AR1100_was_just_attached is set only if
        /// m_setup_1100_worked. The object parameter matches the TimerCallback signature.
        /// </summary>
        private void finishTheEnumeration(object state)
        {
            setup_USB1100(false);
            PKS_was_just_attached.Set();

            if (m_setup_1100_worked)
            {
                AR1100_was_just_attached.Set();
            }

            // Clearing this flag lets the next controller arrival arm m_FinishEnumerationTimer
            // again.
            m_we_are_timing_this_enumeration = false;

            // A pending manual setup or default restore each runs after its own 4000 ms pause, and
            // the pause blocks the calling thread. If both are pending, the second starts after at
            // least 8 s. Each flag is cleared only after its work has returned.
            if (m_we_need_to_finish_manual_setup)
            {
                Thread.Sleep(1000 * 4);
                finishManualSetup(); // on other thread
                m_we_need_to_finish_manual_setup = false;
            }

            if (m_we_need_to_finish_setting_the_defaults)
            {
                Thread.Sleep(1000 * 4);
                finishSettingTheDefaults(); // on other thread
                m_we_need_to_finish_setting_the_defaults = false;
            }
        }


        /// <summary>
        /// Finishes an arrival that happens during a firmware download. It calls
        /// setup_USB1100(true) and then sets the same two events. m_we_are_timing_this_enumeration
        /// and the pending-work flags are left unchanged.
        /// </summary>
        private void finishTheDownloadEnumeration()
        {
            setup_USB1100(true);
            PKS_was_just_attached.Set();

            if (m_setup_1100_worked)
            {
                AR1100_was_just_attached.Set();
            }
        }

        internal bool DeviceNameMatch(Message m, ref bool p_pksa)
        {
            // Returns true when the broadcast names a device interface whose name contains vendor
            // ID 04D8 and a known product ID. The product IDs are tried in order: 0036 (the
            // analyzer), 0C01 (generic, both flags false), 0C03 (digitizer), then 0C02 (mouse).
            // When nothing matches, it returns false and changes neither p_pksa nor the flags.
            try
            {
                DEV_BROADCAST_DEVICEINTERFACE_1 devBroadcastDeviceInterface = new DEV_BROADCAST_DEVICEINTERFACE_1();
                DEV_BROADCAST_HDR devBroadcastHeader = new DEV_BROADCAST_HDR();

                // The common header is read first. Only device-interface broadcasts carry a name.
                // Every other device type falls through to false.
                Marshal.PtrToStructure(m.LParam, devBroadcastHeader);
                if (devBroadcastHeader.dbch_devicetype == DBT_DEVTYP_DEVICEINTERFACE)
                {
                    // The dbch_size field determines how many characters were sent with the message
                    int stringSize = Convert.ToInt32((devBroadcastHeader.dbch_size - 31) / 2);
                    //
                    // The dbch_data field is declared as an array of 1 character, but Windows will send the whole array to the app.
                    // Therefore we have to tell PtrToStructure to re-calculate the total number characters sent based on the dbch_size
                    devBroadcastDeviceInterface.dbcc_name = new Char[stringSize + 1];

                    // For example, with dbch_size 131, stringSize is (131 - 31) / 2 = 50. The
                    // array holds 51 characters, and the string built below uses the first 50.
                    // Integer division drops an odd leftover byte.
                    Marshal.PtrToStructure(m.LParam, devBroadcastDeviceInterface);
                    string deviceNameString = new String(devBroadcastDeviceInterface.dbcc_name, 0, stringSize);
                    deviceNameString = deviceNameString.ToUpper();

                    //Search for a USB PID corresponding to the PICkitS
                    string PK2_USB_VID = string.Format("{0:X04}", (UInt16)0x04D8);
                    // The IDs are formatted as four uppercase hex digits, for example 0x04D8 as
                    // "04D8" and 0x0036 as "0036", so they compare against the uppercased name. A
                    // match is any substring anywhere in the name.
                    string PK2_USB_PID = string.Format("{0:X04}", (UInt16)0x0036);

                    if (deviceNameString.Contains(PK2_USB_VID) && deviceNameString.Contains(PK2_USB_PID))
                    {
                        p_pksa = true;
                        return (true);
                    }

                    PK2_USB_PID = string.Format("{0:X04}", (UInt16)0x0C01);


                    deviceNameString = deviceNameString.ToUpper();
                    if (deviceNameString.Contains(PK2_USB_VID) && deviceNameString.Contains(PK2_USB_PID))
                    {
                        p_pksa = false;
                        m_AR1100_is_a_digitizer = false;
                        m_AR1100_is_a_mouse = false;
                        return (true);
                    }

                    PK2_USB_PID = string.Format("{0:X04}", (UInt16)0x0C03);
                    deviceNameString = deviceNameString.ToUpper();
                    if (deviceNameString.Contains(PK2_USB_VID) && deviceNameString.Contains(PK2_USB_PID))
                    {
                        p_pksa = false;
                        m_AR1100_is_a_digitizer = true;
                        m_AR1100_is_a_mouse = false;
                        return (true);
                    }

                    PK2_USB_PID = string.Format("{0:X04}", (UInt16)0x0C02);
                    deviceNameString = deviceNameString.ToUpper();
                    if (deviceNameString.Contains(PK2_USB_VID) && deviceNameString.Contains(PK2_USB_PID))
                    {
                        p_pksa = false;
                        m_AR1100_is_a_digitizer = false;
                        m_AR1100_is_a_mouse = true;
                        return (true);
                    }
                }

            }
            catch (Exception ex)
            {
                // Any marshalling or formatting exception is shown in a message box, and the
                // method returns false.
                HandleException(this.Name + ":" + System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
            return false;
        }


        public static void HandleException(String moduleName, Exception e)
        {
            // Shows a modal box with the exception message, the given module name, and the name of
            // the method that threw (TargetSite). If building or showing that box throws, a
            // simpler box shows the second exception's message instead.
            try
            {
                string msg = "Exception: " + e.Message + Environment.NewLine +
                             "Module: " + moduleName + Environment.NewLine +
                             "Method: " + e.TargetSite.Name;

                string capt = "Unexpected Exception";
                MessageBox.Show(msg, capt, MessageBoxButtons.OK);
            }
            catch (Exception except)
            {
                MessageBox.Show("HandleException: " + except.Message);
            }
        }

        /**************************** End of Mouse interface with the AR1100 ******************************/



        private void ribbon1_CurrentTabPageChanged(object sender, EventArgs e)
        {
            // One tab change is skipped whenever m_mouseWasUsedForTab is set. The flag is cleared
            // on both paths, so only the first change after it was set is ignored.
            if (m_mouseWasUsedForTab)
            {
                m_mouseWasUsedForTab = false;
                return;
            }
            else
            {
                m_mouseWasUsedForTab = false;
            }

            // Moving to Config, Equalizer or POS shows the system cursor again only if the Draw
            // branch hid it. m_need_to_show_scribble pairs each Hide with exactly one Show,
            // because Windows keeps a count of Show and Hide calls.
            if (ribbon1.CurrentTabPage.Name == Config.Name)
            {
                ribbon1.CurrentTabPage = Config; //select the display page				
                setup_display_for_config();

                if (m_scribble_cursor_hidden && m_need_to_show_scribble)
                {
                    System.Windows.Forms.Cursor.Show();
                    m_need_to_show_scribble = false;
                }
            }
            else if (ribbon1.CurrentTabPage.Name == DrawDemo.Name)
            {
                ribbon1.CurrentTabPage = DrawDemo; //select the display page
                ribbon1.Minimized = false;
                setup_display_for_drawdemo();

                // Entering the draw tab with the scribble cursor hidden hides the system cursor,
                // unless a Hide is still outstanding, and marks that it must be shown again on
                // leaving.
                if (m_scribble_cursor_hidden && !m_need_to_show_scribble)
                {
                    System.Windows.Forms.Cursor.Hide();
                    m_need_to_show_scribble = true;
                }
            }
            else if (ribbon1.CurrentTabPage.Name == PictureDemo.Name)
            {
            }
            else if (ribbon1.CurrentTabPage.Name == EqualizerDemo.Name)
            {
                setup_display_for_equalizer();

                if (m_scribble_cursor_hidden && m_need_to_show_scribble)
                {
                    System.Windows.Forms.Cursor.Show();
                    m_need_to_show_scribble = false;
                }
                // The Equalizer and POS views minimise the ribbon. The Draw view un-minimises it.
                ribbon1.Minimized = true;
            }
            else if (ribbon1.CurrentTabPage.Name == POSDemo.Name)
            {
                setup_display_for_POS();

                if (m_scribble_cursor_hidden && m_need_to_show_scribble)
                {
                    System.Windows.Forms.Cursor.Show();
                    m_need_to_show_scribble = false;
                }
                ribbon1.Minimized = true;
            }
        }

        // Will leave key tip mode when exiting the ribbon using the mouse
        private void LeaveKeyTipMode()
        {
            // Sends an Escape keystroke to the active window through SendKeys.
            SendKeys.Send("{ESC}");
        }

        private void setup_display_for_picturedemo()
        {
            // The help button is hidden and timer_Equalizer is stopped before the picture panel is
            // shown.
            ribbon1.HelpButtonVisible = false;
            timer_Equalizer.Enabled = false;

            panel_Equalizer.Visible = false;
            panel_POS.Visible = false;
            panel_Scribble.Visible = false;
            panel_Pics.Visible = true;

            this.panel_Commands.Visible = false;

            this.label_Status.Text = "Slide Show Speed:";
            this.progressBar_Status.Visible = true;
            this.panel_Begin.Visible = false;

            // Update speed based on current interval setting

            update_progress_bar((int)(100 - (m_slope * timer_Pics.Interval + b_intercept)));
            this.label_XY.Visible = false;

            // In PICTURE mode, WndProc neither displays touch data nor clears the status label on
            // real-mouse input.
            m_gui_mode = GUI_MODE.PICTURE;
        }

        private void setup_display_for_drawdemo()
        {
            ribbon1.HelpButtonVisible = false;
            timer_Equalizer.Enabled = false;
            panel_Equalizer.Visible = false;
            panel_POS.Visible = false;
            panel_Scribble.Visible = true;
            panel_Pics.Visible = false;
            
            this.panel_Commands.Visible = false;
            this.panel_Begin.Visible = false;

            this.label_Status.Text = "Line Width:";
            this.progressBar_Status.Visible = true;            
            // Line width is shown as a percentage of 40. A pen thickness of 10 gives 25, and 40
            // gives 100.
            update_progress_bar((int)((Program._CurrentPenThickness / 40.0) * 100));

            this.label_XY.Visible = true;

            // DRAW is one of the two modes where WndProc displays touch data, and the only one
            // where real-mouse input clears the status label.
            m_gui_mode = GUI_MODE.DRAW;
        }

        private void setup_display_for_config()
        {
            // set_correct_view runs first. After it, panel_Commands is the only visible view
            // panel, and the ribbon shows its help button again.
            set_correct_view();

            ribbon1.HelpButtonVisible = true;
            timer_Equalizer.Enabled = false;

            panel_Equalizer.Visible = false;
            panel_POS.Visible = false;
            panel_Pics.Visible = false;
            panel_Scribble.Visible = false;

            this.panel_Commands.Visible = true;
            this.label_Status.Text = "";
            this.progressBar_Status.Visible = false;
            this.label_XY.Visible = false;

            // CONFIG mode makes WndProc display incoming touch data.
            m_gui_mode = GUI_MODE.CONFIG;
        }

        private void setup_display_for_equalizer()
        {            
            // The web browser and its panel, which the Sales view shows, are hidden.
            // clear_panel_of_pics runs before panel_Pics is made visible again.
            webBrowser1.Visible = false;
            panel_Webbrowser.Visible = false;
            ribbon1.HelpButtonVisible = false;
            clear_panel_of_pics();
            // Equalizer is the only view that enables timer_Equalizer. The picture, draw and
            // config views disable it.
            timer_Equalizer.Enabled = true;

            panel_Equalizer.Visible = true;
            panel_POS.Visible = false;
            panel_Scribble.Visible = false;
            panel_Pics.Visible = true;

            this.panel_Commands.Visible = false;
            this.panel_Begin.Visible = false;
            this.label_Status.Text = "";
            this.progressBar_Status.Visible = false;
            this.label_XY.Visible = false;
            
            // In EQUALIZER mode, WndProc still records touch coordinates but does not display
            // them.
            m_gui_mode = GUI_MODE.EQUALIZER;
        }

        private void setup_display_for_POS()
        {
            // As in the equalizer view, the browser is hidden and the pictures are cleared before
            // the POS panel is shown inside the visible panel_Pics.
            webBrowser1.Visible = false;
            panel_Webbrowser.Visible = false;
            ribbon1.HelpButtonVisible = false;
            clear_panel_of_pics();
            

            panel_Equalizer.Visible = false;
            panel_POS.Visible = true;
            panel_Scribble.Visible = false;
            panel_Pics.Visible = true;

            this.panel_Commands.Visible = false;
            this.panel_Begin.Visible = false;
            this.label_Status.Text = "";
            this.progressBar_Status.Visible = false;
            this.label_XY.Visible = false;

            m_gui_mode = GUI_MODE.POS;
            

        }

        private void setup_display_for_Sales()
        {
            // The web browser and its panel are re-parented into panel_Pics. The panel is docked
            // to the top, and the browser fills the remaining space.
            webBrowser1.Parent = panel_Pics;
            panel_Webbrowser.Parent = panel_Pics;
            panel_Webbrowser.Dock = DockStyle.Top;
            webBrowser1.BringToFront();
            webBrowser1.Visible = true;
            panel_Webbrowser.Visible = true;

            webBrowser1.Dock = DockStyle.Fill;

            ribbon1.HelpButtonVisible = false;
            // clear_panel_of_pics runs after the re-parenting, and panel_Pics stays visible as the
            // container for the browser.
            clear_panel_of_pics();
            
            panel_Equalizer.Visible = false;
            panel_POS.Visible = false;
            panel_Scribble.Visible = false;
            panel_Pics.Visible = true;

            this.panel_Commands.Visible = false;
            this.panel_Begin.Visible = false;
            this.label_Status.Text = "";
            this.progressBar_Status.Visible = false;
            this.label_XY.Visible = false;

            // SALES mode, like the other demo views, does not display touch data in WndProc.
            m_gui_mode = GUI_MODE.SALES;


        }

    }
}
