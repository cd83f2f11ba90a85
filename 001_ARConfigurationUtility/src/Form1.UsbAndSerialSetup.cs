/*
 * Finds a USB or serial touch controller, switches it between digitizer, mouse and HID modes, and
 * decodes the touch bytes it sends. A timer drives EnumerateOurMouse, which scans the Raw Input
 * device list for a mouse whose name holds vendor 0x04D8 and product 0x0C02, and stops once it
 * finds one or runs out of tries. setup_USB1100 and setup_comPort probe the USB and serial links,
 * set the shared m_AR1100_is_a_* flags, m_setup_1100_worked and Communications.m_CommMode, and end
 * by calling switch_controls_based_on_device_type. remove_commport_event hooks either the serial
 * DataReceived event or the Tub FIFO event; the FIFO event leads to gather_USB_touch_data, which
 * assembles frames in m_touch_data and turns them into screen coordinates. Several methods re-post
 * themselves to the UI thread when called from another thread.
 */
using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Windows.Forms;
using Microsoft.Win32;
using Tub;
using System.Runtime.InteropServices;
using Elegant.Ui;
using System.Drawing.Imaging;
using System.Drawing;

namespace ARConfigurationUtility
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each run rebuilds deviceList from the current Raw Input devices and keeps only a mouse
        /// whose name contains both IDs. raw_Timer.Change(-1, -1) disables the timer, either on a
        /// match or when the attempt limit is reached.
        /// </summary>
        public void EnumerateOurMouse(Object state)
        {
            // Called on a timer

            // Uses the GetRawInputDeviceList to get a count of the number of devices
            uint deviceCount = 0;
            // dwSize is the byte size of one RAWINPUTDEVICELIST entry; it is both the stride used
            // to walk the unmanaged array and the size argument passed to every
            // GetRawInputDeviceList call.
            int dwSize = (Marshal.SizeOf(typeof(RAWINPUTDEVICELIST)));

            // Get the Device Count
            if (GetRawInputDeviceList(IntPtr.Zero, ref deviceCount,(uint)dwSize) == 0)
            {
                // Allocate memory for the device list
                IntPtr pRawInputDeviceList = Marshal.AllocHGlobal((int)(dwSize * deviceCount));
                // Get the Raw Input Device list
                GetRawInputDeviceList(pRawInputDeviceList, ref deviceCount, (uint)dwSize);

                // Loop through all the devices
                deviceList.Clear();
                for (int i = 0; i < deviceCount; i++)
                {
                    DeviceInfo di;
                    string deviceName;

                    // Get the Device Name
                    // Call GetRawInputDeviceInfo once to get the size of the string
                    // then a second time to actually get the string
                    uint pcbSize = 0;
                    // Entry i starts at base + dwSize * i; ToInt64 keeps the address arithmetic
                    // correct for 64-bit pointers.
                    RAWINPUTDEVICELIST rid = (RAWINPUTDEVICELIST)Marshal.PtrToStructure(
                    new IntPtr((pRawInputDeviceList.ToInt64() + (dwSize * (i)))),
                    typeof(RAWINPUTDEVICELIST));

                    // 0x20000007 = RIDI_DEVICENAME
                    GetRawInputDeviceInfo(rid.hDevice, 0x20000007, IntPtr.Zero, ref pcbSize);

                    // Devices whose name size comes back as 0 are skipped and nothing is allocated
                    // for them.
                    if (pcbSize > 0)
                    {
                        IntPtr pData = Marshal.AllocHGlobal((int)pcbSize);
                        GetRawInputDeviceInfo(rid.hDevice, 0x20000007, pData, ref pcbSize);
                        // The name is read back as an ANSI string from the unmanaged buffer.
                        deviceName = Marshal.PtrToStringAnsi(pData);
                        // Names containing ROOT in any letter case are excluded before any further
                        // test.
                        if (!deviceName.ToUpper().Contains("ROOT"))
                        {
                            // Add it to a list
                            if (rid.dwType == 0)
                            {
                                // Get the device desc & type and insert into the list
                                di = new DeviceInfo();
                                // Only entries with dwType 0 reach this point, the same value
                                // GetDeviceType labels MOUSE.
                                di.deviceName = Marshal.PtrToStringAnsi(pData);
                                di.deviceHandle = rid.hDevice;
                                di.deviceType = GetDeviceType(rid.dwType);
                                bool isMouse = false;
                                // ReadReg sets isMouse from the registry Class value, a second
                                // test on top of dwType; if Class is missing, isMouse stays false.
                                string itemDesc = ReadReg(deviceName, ref isMouse);
                                di.Name = itemDesc;

                                // Because deviceList was cleared above, this only stops the same
                                // handle from being added twice within one scan.
                                if (!deviceList.Contains(rid.hDevice))
                                {
                                    if (isMouse == true)
                                    {
                                        // {0:X04} gives four uppercase hex digits, e.g. 0x04D8
                                        // becomes "04D8", which is why the device name is
                                        // uppercased before the Contains test.
                                        string our_mouse_vendor_id = string.Format("{0:X04}", (UInt16)0x04D8);
                                        string our_mouse_product_id = string.Format("{0:X04}", (UInt16)0x0C02);
                                        string temp_dev_name = di.deviceName.ToUpper();
                                        // Both ID strings must appear somewhere in the name; their
                                        // position is not checked. A mouse that fails this test
                                        // has its handle stored in m_attached_mouse_ptr, so after
                                        // a scan that field holds the last non-matching mouse
                                        // seen.
                                        if ((temp_dev_name.Contains(our_mouse_vendor_id)) && (temp_dev_name.Contains(our_mouse_product_id)))
                                        {
                                            // On a match the device is stored and the timer is
                                            // disabled, so no further scans run.
                                            deviceList.Add(rid.hDevice, di);
                                            raw_Timer.Change(-1, -1);                                            
                                        }
                                        else
                                        {
                                            // Found a mouse, but it's not ours!
                                            m_attached_mouse_ptr = rid.hDevice;
                                        }
                                    }  // if (isMouse)
                                }   // if (!deviceList.Contains(rid.hDevice))
                            }   // if mouse
                        }   // if (!deviceName.ToUpper().Contains("ROOT"))
                        // pData is freed for every device that had a name, matched or not.
                        Marshal.FreeHGlobal(pData);
                    }   // if (pcbSize > 0)
                }   // for (int i = 0; i < deviceCount; i++)

                // The list buffer is freed only after all entries have been read from it.
                Marshal.FreeHGlobal(pRawInputDeviceList);
                // Call GetRawInputDeviceList again so that we dont leave our list hanging
                deviceCount = 0;
                GetRawInputDeviceList(IntPtr.Zero, ref deviceCount, (uint)dwSize);

                // The counter grows on every run that gets a device count. Once it reaches
                // NUM_GALLERY_ITEMS the timer is disabled and an error message is shown.
                raw_mouse_attempt_counter++;
                if (raw_mouse_attempt_counter >= NUM_GALLERY_ITEMS)
                {
                    raw_Timer.Change(-1, -1);
                    Communications.display_error_string("Raw mouse data unavailable for display");
                }
            }
            else
            {
                // This exception is thrown on the thread running the timer callback; nothing in
                // this method catches it.
                throw new ApplicationException("Error: could not obtain list of HID devices.");
            }
        } // end EnumerateOurMouse

        /// <summary>
        /// Extracts the device description and sets the isMouse bool
        /// </summary>
        /// <param name="item"></param>
        /// <param name="isMouse"></param>
        /// <returns></returns>
        private string ReadReg(string item, ref bool isMouse)
        {
            // example item: \??\HID#VID_1234&PID_0002#6&24d3a04d&0#
            // Remove the \??\ prefix
            item = item.Substring(4);
            // => HID#VID_0AF7&PID_1265#7&14fa10d3&0#
            // Break into 3 sections
            string[] split = item.Split('#');
            // Substring(4) drops the first four characters, and the name must then hold at least
            // two '#' characters, or split[1] or split[2] throws IndexOutOfRangeException.
            string id_01 = split[0];
            // => HID
            string id_02 = split[1];
            // => VID_0AF7&PID_1265
            string id_03 = split[2];
            // => 7&14fa10d3&0
            // The final part is the class GUID and is not needed here

            // Open the key and find the "DeviceDesc" name and the "Class" type
            // Using the 'Enum' method rather than the 'DeviceClasses' one
            RegistryKey OurKey = Registry.LocalMachine;

            // The three segments become nested keys under Enum; an item of HID#A#B maps to
            // System\CurrentControlSet\Enum\HID\A\B under HKEY_LOCAL_MACHINE.
            string findme = string.Format("System\\CurrentControlSet\\Enum\\{0}\\{1}\\{2}", id_01, id_02, id_03);
            // The key is opened read-only. OpenSubKey returns null for a missing key, and the
            // GetValue call below then throws NullReferenceException.
            OurKey = OurKey.OpenSubKey(findme, false);
            // A missing DeviceDesc value gives null, so the returned description can be null.
            string deviceDesc = (string)OurKey.GetValue("DeviceDesc");
            string deviceClass = (string)OurKey.GetValue("Class");
            // If Class is absent, isMouse keeps whatever the caller passed in.
            if (deviceClass != null)
            {
                // ToUpper makes the test case-insensitive, so "Mouse" and "MOUSE" both set
                // isMouse.
                if (deviceClass.ToUpper().Equals("MOUSE"))
                {
                    isMouse = true;
                }
                else
                {
                    isMouse = false;
                }

            }
            return deviceDesc;
        }

        /// <summary>
        /// Converts the raw value returned from RAWINPUTDEVICELIST into something legible
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        private string GetDeviceType(int device)
        {
            // Maps the Raw Input dwType value to a label: 0, 1 and 2 are the mouse, keyboard and
            // generic HID types, and every other value gives "UNKNOWN".
            switch (device)
            {
                case 0:
                    return "MOUSE";
                case 1:
                    return "KEYBOARD";
                case 2:
                    return "HID-Generic";
                default:
                    return "UNKNOWN";
            }
        }
        /// <summary>
        /// Takes KeyEventArgs, and its ControlKey branch clears the flag that OnKeyDown sets, so
        /// the two handlers together track whether Ctrl is held.
        /// </summary>
        public void OnKeyPress(Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Escape leaves calibration only when cal mode and TOUCH GUI mode are both active; any
            // other Escape falls through to the branches below, so in DRAW mode it behaves like
            // any non-space key.
            if ((e.KeyCode == (Keys.Escape)) && (Communications.m_we_are_in_cal_mode) && (m_gui_mode == GUI_MODE.TOUCH))
            {
                // BeginInvoke on the delegate starts m_thread_toggle_panel_pics_state on a pool
                // thread and does not wait for it to finish.
                m_thread_toggle_panel_pics_state.BeginInvoke(null, null);
                Communications.ExitCalibrationMode();
                // After a calibration started from the begin screen, the device is put back into
                // its proper mode.
                if (mb_this_is_a_begin_screen_cal)
                {
                    return_AR1100_to_correct_mode();
                }
            }
            else if (e.KeyCode == Keys.ControlKey)
            {
                m_control_key_down = false;
            }
			else if (m_gui_mode == GUI_MODE.DRAW)
            {
				// In DRAW mode Space clears the drawing, and any other key leaves full-screen if
				// the panel is in full-screen.
				if (e.KeyCode == (Keys.Space))
				{
					clear_scribble();
				}
				else
				{
					if (isFullScreen)
					{
						toggle_scribble_panel_window_state(false);
					}
				}
            }
        } // OnKeyPress

        public void OnKeyDown(Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Set here and cleared in OnKeyPress when Ctrl is released.
            if (e.KeyCode == Keys.ControlKey)
            {
                m_control_key_down = true;
            }
        }

        private void USBWrite_Tell_Host_PKSA_Needs_Reset()
        {
            // Shows a fixed message and changes no state.
            Communications.display_error_string("Error: the PICkit Serial Analyzer has stopped responding.  Please unplug it from the USB cable, then plug it back in to reset it.");
            
        }

        /// <summary>
        /// Called off the UI thread, this re-posts itself with BeginInvoke and returns at once. On
        /// the UI thread it probes USB in quick mode and then asks the device to switch to
        /// digitizer mode. startup_mouse and startup_HID follow the same pattern for their own
        /// modes.
        /// </summary>
        private void startup_digitizer()
        {
            if (this.InvokeRequired)
            {
                thread_startup_digitizer d = new thread_startup_digitizer(startup_digitizer);
                this.BeginInvoke(d, new Object[] { });
            }
            else
            {
                // Running on the UI thread, setup_USB1100 executes synchronously here, so the
                // probe flags are set before the mode switch is attempted.
                setup_USB1100(true);  // sets USB mode if USB
                // A failed switch shows an error and, if the wizard is open, signals DEVICE_ERROR.
                if (!USBWrite.switch_ar1100_to_Digitizer())
                {
                    Communications.display_error_string("Error: Could not change mode to Digitizer.  Verify the AR1100 is properly attached");
                    if (m_wizard_is_displayed)
                    {
                        Wizard.m_thread_signal_wizard_comm_status(Wizard.COMM_STATUS.DEVICE_ERROR);
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as startup_digitizer, but the device is switched to mouse mode.
        /// </summary>
        private void startup_mouse()
        {
            if (this.InvokeRequired)
            {
                thread_startup_mouse d = new thread_startup_mouse(startup_mouse);
                this.BeginInvoke(d, new Object[] { });
            }
            else
            {
                setup_USB1100(true);  // sets USB mode if USB
                if (!USBWrite.switch_ar1100_to_Mouse())
                {
                    Communications.display_error_string("Error: Could not change mode to Mouse.  Verify the AR1100 is properly attached");
                    if (m_wizard_is_displayed)
                    {
                        Wizard.m_thread_signal_wizard_comm_status(Wizard.COMM_STATUS.DEVICE_ERROR);
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as startup_digitizer, but the device is switched to HID mode.
        /// </summary>
        private void startup_HID()
        {
            if (this.InvokeRequired)
            {
                thread_startup_HID d = new thread_startup_HID(startup_HID);
                this.BeginInvoke(d, new Object[] { });
            }
            else
            {
                setup_USB1100(true);  // sets USB mode if USB
                if (!USBWrite.switch_ar1100_to_HID())
                {
                    Communications.display_error_string("Error: Could not change mode to HID.  Verify the AR1100 is properly attached");
                    if (m_wizard_is_displayed)
                    {
                        Wizard.m_thread_signal_wizard_comm_status(Wizard.COMM_STATUS.DEVICE_ERROR);
                    }
                }
            }
        }

        /// <summary>
        /// Probes for the USB controller. It checks that Tub.dll is version 1.5 or later, then
        /// tries product IDs 0x0C03, 0x0C01 and 0x0C02 under vendor 0x04D8 in that order; the first
        /// one that Initialize_TUB accepts sets the mode. With p_return_quick true it stops right
        /// after the probe.
        /// </summary>
        private void setup_USB1100(bool p_return_quick)
        {
            if (this.InvokeRequired)
            {
                // Method-group conversion to the delegate; BeginInvoke passes p_return_quick in
                // the object array and does not wait.
                thread_setup_usb1100 d = setup_USB1100;
                this.BeginInvoke(d, new object[] { p_return_quick });
            }
            else
            {
                // All status flags are cleared first, so a probe that finds nothing, or returns
                // early, leaves them all false.
                m_setup_1100_worked = false;
                m_USB1100_attached = false;
                m_AR1100_is_a_digitizer = false;
                m_AR1100_is_a_mouse = false;
                label_PKSA.Text = "AR1100";
                // The wizard is told LOOKING before any checks run.
                if (m_wizard_is_displayed)
                {
                    Wizard.m_thread_signal_wizard_comm_status(Wizard.COMM_STATUS.LOOKING);
                }
                string comm_str = "";
                string TUBDll_ver_str = "";
                System.Diagnostics.FileVersionInfo TUBDll_version_info = null;

                // get_TUBDll_info fills both the version string and the FileVersionInfo; false
                // means the DLL was not found, and the method aborts with COMM_ERROR.
                if (Communications.get_TUBDll_info(ref TUBDll_ver_str, ref TUBDll_version_info))
                {
                    comm_str = String.Format("Found Tub.dll - Ver: {0}", TUBDll_ver_str);
                    Communications.display_status_string(false, Color.Blue, comm_str);
                    // Only major and minor are compared: 1.4 fails (1 == 1 and 4 < 5), 0.9 fails
                    // (0 < 1), while 1.5 and 2.0 pass. Build and revision numbers are ignored.
                    if ((TUBDll_version_info.FileMajorPart < 1)
                        || ((TUBDll_version_info.FileMajorPart == 1)&&(TUBDll_version_info.FileMinorPart < 5))
                       )
                    {
                        comm_str = String.Format("Warning: TUB DLL version {0} is less than minimum required version of {1}.{2}.0.0", TUBDll_ver_str, 1.ToString(), 5.ToString());
                        comm_str += "\n\nPlease get the latest DLL (Tub.dll) from the Norvador Touch Screen Controller Group and copy it into the Norvador AR1100 working directory.\n\nAll operations aborted.";
                        Communications.display_error_string(comm_str);
                        if (m_wizard_is_displayed)
                        {
                            Wizard.m_thread_signal_wizard_comm_status(Wizard.COMM_STATUS.COMM_ERROR);
                        }
                        // Returning here skips the probe and switch_controls_based_on_device_type,
                        // and the flags stay false.
                        return;
                    }
                }
                else
                {
                    Communications.display_error_string("Could not find file: Tub.dll.  All operations aborted.");
                    if (m_wizard_is_displayed)
                    {
                        Wizard.m_thread_signal_wizard_comm_status(Wizard.COMM_STATUS.COMM_ERROR);
                    }
                    return;
                }

                // Try to find digitizer, then HID, then mouse USB Device
                UInt16 endpoint_status = 0;

                // The first successful Initialize_TUB wins, so if 0x0C03 answers the other two IDs
                // are never tried. endpoint_status is filled by the call but not read in this
                // method.
                if (Tub.Device.Initialize_TUB(0x04D8, 0x0C03, ref endpoint_status))
                {
                    Communications.m_CommMode = Communications.COMM_MODE.DIGITIZER;
                    m_AR1100_is_a_digitizer = true;
                    m_AR1100_is_a_mouse = false;
                    m_USB1100_attached = true;
                    PKSA_Status_LED.IsOn = true;
                }
                else if (Tub.Device.Initialize_TUB(0x04D8, 0x0C01, ref endpoint_status))
                {
                    // 0x0C01 leaves both the digitizer and mouse flags false, and the final else
                    // branch below treats that case as HID mode.
                    Communications.m_CommMode = Communications.COMM_MODE.USB;
                    m_AR1100_is_a_digitizer = false;
                    m_AR1100_is_a_mouse = false;
                    m_USB1100_attached = true;
                    PKSA_Status_LED.IsOn = true;
                }
                else if (Tub.Device.Initialize_TUB(0x04D8, 0x0C02, ref endpoint_status))
                {
                    Communications.m_CommMode = Communications.COMM_MODE.MOUSE;
                    m_AR1100_is_a_digitizer = false;
                    m_AR1100_is_a_mouse = true;
                    m_USB1100_attached = true;
                    PKSA_Status_LED.IsOn = true;
                }

                // A quick return skips clearing the FIFO, the status messages and
                // switch_controls_based_on_device_type; if nothing was found, the LED and
                // m_CommMode are left as they were.
                if (p_return_quick)
                {
                    return;
                }

                // If found
                if (m_USB1100_attached)
                {
                    // Stale FIFO bytes are dropped before any query. m_CommMode is set to USB here
                    // and then overwritten with DIGITIZER or MOUSE below when one of those flags
                    // is set.
                    USBRead.Clear_Read_FIFO();
                    Communications.m_CommMode = Communications.COMM_MODE.USB;


                    if (m_wizard_is_displayed)
                    {
                        Wizard.m_thread_signal_wizard_comm_status(Wizard.COMM_STATUS.DEVICE_FOUND);
                    }
                    // Digitizer and mouse modes count as success without any firmware query.
                    if (m_AR1100_is_a_digitizer)
                    {
                        Communications.display_status_string(false, Color.Blue, "AR1100 Digitizer found and operating normally\n\n");
                        Communications.m_CommMode = Communications.COMM_MODE.DIGITIZER;
                        if (m_wizard_is_displayed)
                        {
                            Wizard.m_thread_signal_wizard_comm_status(Wizard.COMM_STATUS.DEVICE_OK);
                        }
                        m_setup_1100_worked = true;
                    }
                    else if (m_AR1100_is_a_mouse)
                    {
                        Communications.m_CommMode = Communications.COMM_MODE.MOUSE;
                        Communications.display_status_string(false, Color.Blue, "AR1100 Mouse found and operating normally\n\n");
                        if (m_wizard_is_displayed)
                        {
                            Wizard.m_thread_signal_wizard_comm_status(Wizard.COMM_STATUS.DEVICE_OK);
                        }
                        m_setup_1100_worked = true;
                    }
                    else
                    {
                        // Only the 0x0C01 case reaches here. If the attach check answers, a
                        // successful firmware read sets m_setup_1100_worked. Otherwise the version
                        // is still read so that bootloader mode can be reported, and
                        // m_setup_1100_worked stays false.
                        string fw_str = "";
                        string fw_ver_str = "";
                        byte bootmode = 0; ;
                        // check if AR1100 HID mode
                        if (check_if_ar1000_attached())
                        {
                            if (Communications.Bootloader.Read_AR1100_FW_Version(ref fw_ver_str, ref bootmode))
                            {
                                fw_str = String.Format("AR1100 - FW Ver: {0}", fw_ver_str);
                                Communications.display_status_string(false, Color.Blue, fw_str);
                                m_setup_1100_worked = true;
                            }
                            else
                            {
                                fw_str = "Could not read AR1100 FW Version.";
                                Communications.display_status_string(false, Color.Blue, fw_str);
                            }
                        }
                        else
                        {
                            if (Communications.Bootloader.Read_AR1100_FW_Version(ref fw_ver_str, ref bootmode))
                            {
                                fw_str = String.Format("AR1100 - FW Ver: {0}", fw_ver_str);
                                Communications.display_status_string(false, Color.Blue, fw_str);
                                // A nonzero bootmode produces the bootloader-mode warning.
                                if (bootmode != 0)
                                {
                                    Communications.display_status_string(false, Color.Green, "Warning - AR1100 is in bootloader mode.\n\nDownload firmware via the 'Update AR1100 Firmware' button on the Command Panel to restore normal operation.");
                                }
                            }
                            else
                            {
                                Communications.display_error_string("Error: Could not read firmware version.\n\nIf using USB, try unplugging and plugging AR1100 from USB cable.  If using serial, try powering off then on AR1100 and re-establishing comms via the wizard.");
                            }
                        }
                    } // if not Digitizer
                }  // If AR1100 found
                else
                {
                    // Nothing answered: the status text and LED show the device as missing, and
                    // the wizard gets DEVICE_ERROR.
                    label_Status.Text = "Status: Looking for USB AR1100";
                    PKSA_Status_LED.IsOn = false;
                    m_USB1100_attached = false;
                    comm_str = String.Format("USB AR1100 could not be found.\n\nPlease check your connections.");
                    Communications.display_error_string(comm_str);
                    if (m_wizard_is_displayed)
                    {
                        Wizard.m_thread_signal_wizard_comm_status(Wizard.COMM_STATUS.DEVICE_ERROR);
                    }
                }
                // Runs at the end of every full probe, found or not, but not after a quick return
                // or a DLL failure.
                switch_controls_based_on_device_type();
            }
        }

        /// <summary>
        /// Handler for the Tub FIFO event. byte_count is not used, because gather_USB_touch_data
        /// reads the count itself. It does nothing while m_listen_for_event_driven_data is false,
        /// which gather_USB_touch_data sets after 50 bad bytes.
        /// </summary>
        private void USBRead_FIFOHasBeenUpdated(UInt32 byte_count)
        {
            if (m_listen_for_event_driven_data)
            {
                gather_USB_touch_data();
            }
        }

        /// <summary>
        /// Reads the FIFO and routes the data by state: a pending verbose calibration report, a
        /// calibration touch, or the normal stream. The normal stream holds 0x55 status packets,
        /// 6-byte digitizer frames, or 5-byte frames with 7-bit data in the other modes.
        /// </summary>
        private void gather_USB_touch_data()
        {
            // local vars
            string local_str_var = "";
            // 500-byte scratch buffer; in normal listening, a FIFO count at or above its length is
            // thrown away rather than read.
            byte[] local_byte_array_var = new byte[500];
            Array.Clear(local_byte_array_var, 0, local_byte_array_var.Length);

            uint temp_byte_count = Tub.USBRead.Retrieve_Read_FIFO_Byte_Count();

            // Fewer than 3 bytes in the FIFO only produces a message, and nothing is read.
            if (temp_byte_count >= 3)
            {
                // m_performing_verbose_cal is set during a verbose calibration and stays set after
                // cal mode ends, so the first packet after that is shown here as the final report.
                if (m_performing_verbose_cal && ! Communications.m_we_are_in_cal_mode)
                {
                    Tub.USBRead.Retrieve_FIFO_Data(ref local_byte_array_var, temp_byte_count);
                    // The shown length is byte 1 plus 2, capped at 9: byte 1 = 4 shows 6 bytes,
                    // byte 1 = 0x20 shows 9. The byte cast wraps, so 254 gives 0 and 255 gives 1.
                    byte num_bytes = (byte)(local_byte_array_var[1] + 2);
                    if (num_bytes > 9)
                    {
                        num_bytes = 9;
                    }
                    for (int i = 0; i < num_bytes; i++)
                    {
                        local_str_var = String.Format("{0:X2} ", local_byte_array_var[i]);
                        m_listen_data_str += local_str_var;
                    }
                    Communications.display_status_string(false, Color.Maroon, "Final Cal Report: " + m_listen_data_str + "\n\n");
                    m_listen_data_str = "";
                    Tub.USBRead.Clear_Read_FIFO();
                    m_listen_byte_count = 0;
                    m_performing_verbose_cal = false;
                    return;
                }

                // In cal mode nothing is read until 4 bytes are queued, or 9 in verbose mode;
                // below that it returns and the bytes stay for the next event.
                if (Communications.m_we_are_in_cal_mode)
                {
                    int data_threshold = 4;
                    if (m_verbose_cal_mode)
                    {
                        // Setting this makes the first packet after cal mode ends take the
                        // final-report branch above.
                        m_performing_verbose_cal = true;
                        data_threshold = 9;
                    }
                    if (temp_byte_count >= data_threshold)
                    {
                        Tub.USBRead.Retrieve_FIFO_Data(ref local_byte_array_var, temp_byte_count);

                        byte num_bytes = (byte)(local_byte_array_var[1] + 2);
                        if (num_bytes > 9)
                        {
                            num_bytes = 9;
                        }
                        for (int i = 0; i < num_bytes; i++)
                        {
                            local_str_var = String.Format("{0:X2} ", local_byte_array_var[i]);
                            m_listen_data_str += local_str_var;
                        }
                        string temp_str = "";
                        if (m_performing_verbose_cal)
                        {
                            // Verbose touches carry x in bytes 5–6 and y in bytes 7–8, low byte
                            // first: byte 5 = 0x00 and byte 6 = 0x08 give x = 2048.
                            UInt16 pk_x = (UInt16)(((local_byte_array_var[6] << 8) + local_byte_array_var[5]));
                            UInt16 pk_y = (UInt16)(((local_byte_array_var[8] << 8) + local_byte_array_var[7]));
                            temp_str = String.Format(" x: {0}, y: {1}", pk_x, pk_y);
                        }
                        Communications.display_status_string(false, Color.Maroon, "Cal: " + m_listen_data_str + temp_str);
                        m_listen_data_str = "";
                        // The FIFO is cleared before respond_to_cal_touches runs, which sees the
                        // updated touch count.
                        m_num_calibration_touches++;

                        string comm_str = String.Format("Calibration touch {0} received.", m_num_calibration_touches);
                        Communications.display_status_string(false, Color.Blue, comm_str);
                        Tub.USBRead.Clear_Read_FIFO();
                        respond_to_cal_touches();
                    }
                    return;
                }
                else
                {
                    // A count of 500 or more drops the whole FIFO, resets the listen state and
                    // reports the overflow.
                    if (temp_byte_count >= local_byte_array_var.Length)
                    {
                        Tub.USBRead.Clear_Read_FIFO();
                        reset_listen_parameters();
                        Communications.display_error_string("Too many unread bytes in buffer, start over.");
                        return;
                    }

                    if (Tub.USBRead.Retrieve_FIFO_Data(ref local_byte_array_var, temp_byte_count))
                    {
                        // The mutex is held from parsing until after the FIFO is cleared, so other
                        // holders of m_touch_display_mutex cannot interleave with the display.
                        m_touch_display_mutex.WaitOne();

                        // A first byte of 0x55 marks a status packet; byte 3 selects resistance or
                        // rise time, and the value sits in bytes 4–5, low byte first.
                        if (local_byte_array_var[0] == 0x55) // signature header
                        {
                            UInt16 pk_val;
                            int re_val;
                            UInt16 rt_val;
                            switch (local_byte_array_var[3])  // resistance update byte
                            {
                                case 0x8A:   // resistance 
                                    pk_val = (UInt16)(local_byte_array_var[4] + (local_byte_array_var[5] << 8));
                                    // Resistance = 20000 * pk / (65536 - pk): pk 32768 gives 20000
                                    // ohms, and pk 16384 gives 327680000 / 49152, truncated to
                                    // 6666.
                                    re_val = (int)((20000.0 * pk_val) / (65536 - pk_val));
                                    m_listen_data_str += " Resistance: " + re_val.ToString() + "ohms";
                                    break;
                                case 0x8B:   // risetime 
                                    rt_val = (UInt16)(local_byte_array_var[4] + (local_byte_array_var[5] << 8));
                                    m_listen_data_str += " Risetime:   " + rt_val.ToString() + "usec";
                                    break;
                                default:
                                    break;
                            }
                            // The packet is parsed in every GUI mode but only displayed in TOUCH
                            // or DRAW.
                            if ((m_gui_mode == GUI_MODE.TOUCH) || (m_gui_mode == GUI_MODE.DRAW))
                            {
                                Display_Touch_Data(false);
                            }
                            reset_listen_parameters();
                        }
                        else if (m_AR1100_is_a_digitizer)
                        {
                            // Digitizer frames are 6 bytes: the first must be 0x02 or 0x03, and
                            // the other five can be any value. x is in bytes 2–3 and y in bytes
                            // 4–5, low byte first.
                            for (int i = 0; i < temp_byte_count; i++)
                            {
                                // A wrong first byte counts in both counters: m_bad_byte_counter
                                // is cleared only by a complete frame, while m_spike_byte_counter
                                // wraps at 5.
                                if ((m_listen_byte_count == 0) && (local_byte_array_var[i] != 0x02) && (local_byte_array_var[i] != 0x03))
                                {
                                    m_bad_byte_counter++;
                                    m_spike_byte_counter++;
                                    // The fifth consecutive spike adds blank lines to close that
                                    // block of messages.
                                    if (m_spike_byte_counter == 5)
                                        local_str_var = String.Format("Byte out of sequence: [{0:X2}]\n\n", local_byte_array_var[i]);
                                    else
                                        local_str_var = String.Format("Byte out of sequence: [{0:X2}]", local_byte_array_var[i]);
                                    Communications.display_error_string(local_str_var);
                                    if (m_spike_byte_counter == 5)     // All 5 bytes stored in buffer are wrong, so we're back where we started
                                    {
                                        reset_listen_parameters();
                                        m_spike_byte_counter = 0;
                                    }
                                    // m_error_flag is set after each good frame, so only the first
                                    // bad byte after a good frame increments m_error_count; three
                                    // bad bytes in a row count as one error.
                                    if (m_error_flag)
                                    {
                                        m_error_count++;
                                        m_error_flag = false;
                                    }
                                    // After 50 bad bytes with no good frame between them,
                                    // listening is switched off, and the event handler ignores
                                    // data until the flag is set again.
                                    if (m_bad_byte_counter >= 50)           // Many bytes in a row have been out of sequence; probably due to 
                                    {                                       // a misconfiguration with an external host communication setup
                                        Communications.display_error_string("Too many bytes out of sequence have been read - stopping communication with AR1100.\n\nCheck your configuration then press the 'Verify Communications' button.");
                                        m_listen_for_event_driven_data = false;
                                        m_bad_byte_counter = 0;
                                    }
                                }
                                else
                                {
                                    local_str_var = String.Format("[{0:X2}]", local_byte_array_var[i]);
                                    m_listen_data_str += local_str_var;
                                    // Accepted bytes are stored in frame order, and their hex is
                                    // appended to the display string.
                                    m_touch_data[m_listen_byte_count] = local_byte_array_var[i];
                                    m_listen_byte_count++;
                                    if (m_listen_byte_count == 6)
                                    {
                                        // Example: m_touch_data[2] = 0x00 and [3] = 0x08 give
                                        // 2048; with a screen width of 1920 and offset 0, disp_x =
                                        // 2048 / 4096 * 1920 = 960.
                                        UInt16 pixel_x = (UInt16)((m_touch_data[3] << 8) + m_touch_data[2]);
                                        UInt16 pixel_y = (UInt16)((m_touch_data[5] << 8) + m_touch_data[4]);
                                        local_str_var = String.Format(" x: {0}, y: {1}", pixel_x, pixel_y);
                                        m_listen_data_str += local_str_var;
                                        // Device units are scaled by /4096 to the screen size and
                                        // then shifted by the monitor offset, so multi-monitor
                                        // setups land on the right screen.
                                        int disp_x = (int)((((double)pixel_x / 4096) * m_screen_width) + m_monitor_x_offset);
                                        int disp_y = (int)((((double)pixel_y / 4096) * m_screen_height) + m_monitor_y_offset);
                                        local_str_var = String.Format(" X: {0}, Y: {1}", disp_x, disp_y);
                                        m_listen_data_str += local_str_var;

                                        // double click detection in mouse mode
                                        calculate_mouse_mode(disp_x, disp_y);


                                        if ((m_gui_mode == GUI_MODE.TOUCH) || (m_gui_mode == GUI_MODE.DRAW))
                                        {
                                            Display_Touch_Data(true);
                                        }
                                        // The last screen point is kept in m_last_X and m_last_Y
                                        // after the display.
                                        m_last_X = disp_x;
                                        m_last_Y = disp_y;
                                        reset_listen_parameters();
                                        // A complete frame arms m_error_flag and clears both
                                        // bad-byte counters.
                                        m_error_flag = true;
                                        m_bad_byte_counter = 0;
                                        m_spike_byte_counter = 0;
                                    }
                                }
                            }   // end for
                        }
                        else // not a digitizer
                        {
                            // These frames are 5 bytes: the first must be 0x80 or 0x81, and the
                            // next four must have the high bit clear. A byte that breaks either
                            // rule counts as out of sequence.
                            for (int i = 0; i < temp_byte_count; i++)
                            {
                                if (((m_listen_byte_count == 0) && ((local_byte_array_var[i] != 0x80) && (local_byte_array_var[i] != 0x81))) ||
                                    ((m_listen_byte_count != 0) && ((local_byte_array_var[i] & 0x80) == 0x80)))
                                {
                                    m_bad_byte_counter++;
                                    m_spike_byte_counter++;
                                    // The spike count wraps at 4 here, against 5 for digitizer
                                    // frames.
                                    if (m_spike_byte_counter == 4)
                                        local_str_var = String.Format("Byte out of sequence: [{0:X2}]\n\n", local_byte_array_var[i]);
                                    else
                                        local_str_var = String.Format("Byte out of sequence: [{0:X2}]", local_byte_array_var[i]);
                                    Communications.display_error_string(local_str_var);
                                    if (m_spike_byte_counter == 4)     // All 4 bytes stored in buffer are wrong, so we're back where we started
                                    {
                                        reset_listen_parameters();
                                        m_spike_byte_counter = 0;
                                    }
                                    if (m_error_flag)
                                    {
                                        m_error_count++;
                                        m_error_flag = false;
                                    }
                                    if (m_bad_byte_counter >= 50)           // Many bytes in a row have been out of sequence; probably due to 
                                    {                                       // a misconfiguration with an external host communication setup
                                        Communications.display_error_string("Too many bytes out of sequence have been read - stopping communication with AR1100.\n\nCheck your configuration then press the 'Verify Communications' button.");
                                        m_listen_for_event_driven_data = false;
                                        m_bad_byte_counter = 0;
                                    }
                                }
                                else
                                {
                                    local_str_var = String.Format("[{0:X2}]", local_byte_array_var[i]);
                                    m_listen_data_str += local_str_var;
                                    m_touch_data[m_listen_byte_count] = local_byte_array_var[i];
                                    m_listen_byte_count++;
                                    if (m_listen_byte_count == 5)
                                    {
                                        // Each coordinate is two 7-bit bytes, high part first:
                                        // m_touch_data[1] = 0x00 and [2] = 0x10 give 16 * 128 =
                                        // 2048. It is then scaled by /4096 as in digitizer mode.
                                        UInt16 pixel_x = (UInt16)((m_touch_data[2] << 7) + m_touch_data[1]);
                                        UInt16 pixel_y = (UInt16)((m_touch_data[4] << 7) + m_touch_data[3]);
                                        local_str_var = String.Format(" x: {0}, y: {1}", pixel_x, pixel_y);
                                        m_listen_data_str += local_str_var;
                                        int disp_x = (int)((((double)pixel_x / 4096) * m_screen_width) + m_monitor_x_offset);
                                        int disp_y = (int)((((double)pixel_y / 4096) * m_screen_height) + m_monitor_y_offset);
                                        local_str_var = String.Format(" X: {0}, Y: {1}", disp_x, disp_y);
                                        m_listen_data_str += local_str_var;          

                                        // double click detection in mouse mode
                                        calculate_mouse_mode(disp_x, disp_y);
                                        
                                        if ((m_gui_mode == GUI_MODE.TOUCH) || (m_gui_mode == GUI_MODE.DRAW))
                                        {
                                            Display_Touch_Data(true);
                                        }
                                        m_last_X = disp_x;
                                        m_last_Y = disp_y;
                                        reset_listen_parameters();
                                        m_error_flag = true;
                                        m_bad_byte_counter = 0;
                                        m_spike_byte_counter = 0;
                                    }
                                }
                            }   // end for
                        }

                        // After parsing, the FIFO is cleared and m_listen_byte_count goes back to
                        // 0, so a frame split across two reads is not joined. The mutex is
                        // released last.
                        Tub.USBRead.Clear_Read_FIFO();
                        m_listen_byte_count = 0;
                        m_touch_display_mutex.ReleaseMutex();
                    }
                    else
                    {
                        // The mutex is taken only after a successful read, so this branch has
                        // nothing to release.
                        Communications.display_error_string("Error reading read fifo");
                    }
                    return;
                }   // end listen if
            }  // end initial size test
            else
            {
                // Reached when the FIFO holds fewer than 3 bytes.
                Communications.display_error_string("Less than 3 bytes in read fifo - should not happen");
            }
        }   // end gather_usb_touch_data


        /// <summary>
        /// Uses Invoke, not BeginInvoke, so the subscription has changed by the time the call
        /// returns. Removing with a new delegate works because delegates to the same method on the
        /// same target compare equal. Each add is a separate subscription, so unbalanced adds make
        /// the handler run more than once per event.
        /// </summary>
        public void remove_commport_event(bool p_add)
        {
            // If necessary reinvoke
            if (this.InvokeRequired)
            {
                thread_remove_commport_event d = new thread_remove_commport_event(remove_commport_event);
                this.Invoke(d, new object[] { p_add});
            }
            else
            {
                // In serial mode with no port object, nothing is subscribed or removed.
                if (Communications.m_CommMode == Communications.COMM_MODE.RS232USART)
                {
                    if (m_serialPort != null)
                    {
                        if (p_add)
                        {
                            m_serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(Handle_Serial_Event_Data);
                        }
                        else
                        {
                            m_serialPort.DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler(Handle_Serial_Event_Data);
                        }
                    }
                }
                else
                {
                    if (p_add)
                    {
                        USBRead.FIFOHasBeenUpdated  += new USBRead.ReadFIFOUpdated(USBRead_FIFOHasBeenUpdated);
                    }
                    else
                    {
                        USBRead.FIFOHasBeenUpdated -= new USBRead.ReadFIFOUpdated(USBRead_FIFOHasBeenUpdated);
                    }
                }
            }
        }


        /// <summary>
        /// Looks for the controller on a serial port at the saved baud rate, 8 data bits, no
        /// parity, one stop bit. It tries the saved port first when UseLastComPort is set, then
        /// scans every port name unless the saved port answered the attach check. p_success becomes
        /// true only where both the attach check and the firmware read succeed.
        /// </summary>
        private void setup_comPort(ref bool p_success)
        {
            if (this.InvokeRequired)
            {
                thread_setup_commport d = new thread_setup_commport(setup_comPort);
                // BeginInvoke boxes the current p_success into the argument array and returns
                // without waiting.
                this.BeginInvoke(d, new object[] { p_success });
            }
            else
            {
                // Flags are cleared first, so every failure path below leaves p_success and both
                // device flags false.
                p_success = false;
                m_AR1100_is_a_digitizer = false;
                m_AR1100_is_a_mouse = false;
                label_PKSA.Text = "AR1100";

                bool AR1100_found = false;

                if (m_wizard_is_displayed)
                {
                    Wizard.m_thread_signal_wizard_comm_status(Wizard.COMM_STATUS.LOOKING);
                }

                // The outer catch handles any exception not swallowed by the inner Open catches,
                // and reports it with the COMMPort currently in settings.
                try
                {

                    // If last port worked then open it first
                    if (ARConfigurationUtility.Properties.Settings.Default.UseLastComPort)
                    {
                        // Closing the previous port and removing its handler first means only the
                        // new port carries Handle_Serial_Event_Data.
                        if (m_serialPort != null)
                        {
                            m_serialPort.Close();
                            m_serialPort.DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler(Handle_Serial_Event_Data);
                        }
                        m_serialPort = new SerialPort(ARConfigurationUtility.Properties.Settings.Default.COMMPort,
                                        ARConfigurationUtility.Properties.Settings.Default.BaudRate,
                                        Parity.None, 8, StopBits.One);
                        // A port that cannot be opened (busy or in use by another program) is
                        // reported below, and the scan of the other ports goes on.
                        try { if (!(m_serialPort.IsOpen)) m_serialPort.Open(); } catch (Exception) { }
                        // If Open threw, IsOpen stays false and control goes to the error branch.
                        if ((m_serialPort != null) && (m_serialPort.IsOpen))
                        {
                            // The handler is attached before the probe, so the device's replies
                            // arrive through Handle_Serial_Event_Data.
                            m_serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(Handle_Serial_Event_Data);
                            string comm_str = String.Format("Serial Comm port {0} correctly operating at {1} baud . . . Looking for AR1100 . . .", ARConfigurationUtility.Properties.Settings.Default.COMMPort, ARConfigurationUtility.Properties.Settings.Default.BaudRate.ToString());
                            Communications.display_status_string(false, Color.Blue, comm_str);
                            if (m_wizard_is_displayed)
                            {
                                Wizard.m_thread_signal_wizard_comm_status(Wizard.COMM_STATUS.COMM_SUCCESS);
                            }
                            // AR1100_found is set as soon as the attach check answers, whatever
                            // the firmware read returns, so the port scan is skipped.
                            if (check_if_ar1000_attached())
                            {
                                AR1100_found = true;
                                string fw_str = "";
                                string fw_ver_str = "";
                                byte bootmode = 0; ;
                                if (Communications.Bootloader.Read_AR1100_FW_Version(ref fw_ver_str, ref bootmode))
                                {
                                    fw_str = String.Format("AR1100 - FW Ver: {0}", fw_ver_str);
                                    Communications.display_status_string(false, Color.Blue, fw_str);
                                    p_success = true;
                                }
                                else
                                {
                                    fw_str = "Could not read AR1100 FW Version.";
                                    Communications.display_status_string(false, Color.Blue, fw_str);
                                }
                            }
                            else
                            {
                                // now continue on with the processing
                                string process_str = "";
                                // The firmware read is tried even when the attach check failed. A
                                // version read here is reported, but AR1100_found stays false, so
                                // the scan still runs.
                                string fw_ver = "";
                                byte temp_byte = 0;
                                if (!Communications.Bootloader.Read_AR1100_FW_Version(ref fw_ver, ref temp_byte))
                                {
                                    Communications.display_error_string("Error: Could not read firmware version.\n\nTry powering off then on AR1100 and re-establishing comms via the wizard.");
                                }
                                else
                                {
                                    process_str = String.Format("AR1100 - FW Ver: {0}", fw_ver);
                                    Communications.display_status_string(false, Color.Blue, process_str);
                                    if (temp_byte != 0)
                                    {
                                        Communications.display_status_string(false, Color.Green, "Warning - AR1100 is in bootloader mode.\n\nDownload firmware via the 'Update AR1100 Firmware' button on the Command Panel to restore normal operation.");
                                    }
                                }
                            }
                        }
                        else
                        {
                            string comm_str = String.Format("Error opening Comm port {0} at {1} baud.", ARConfigurationUtility.Properties.Settings.Default.COMMPort, ARConfigurationUtility.Properties.Settings.Default.BaudRate.ToString());
                            Communications.display_error_string(comm_str);
                            if (m_wizard_is_displayed)
                            {
                                Wizard.m_thread_signal_wizard_comm_status(Wizard.COMM_STATUS.COMM_ERROR);
                            }
                        }
                    }

                    // If last port didn't work then loop through 
                    if (!AR1100_found)
                    {
                        // If com_port is not found or does not respond 
                        // as an AR1100, then try to find an AR1100
                        Communications.display_status_string(false, Color.Blue, "Looping through existing Comm ports looking for AR1100 . . .\n");
                        // GetPortNames lists the port names Windows reports; each is tried in turn
                        // at the saved baud rate, and an empty list skips the loop.
                        string[] ports = SerialPort.GetPortNames();
                        foreach (string port in ports)
                        {
                            if (m_serialPort != null)
                            {
                                m_serialPort.Close();
                                m_serialPort.DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler(Handle_Serial_Event_Data);
                            }
                            // The settings COMMPort is overwritten with each port tried, so
                            // afterwards it names the port where the loop stopped, or the last
                            // port in the list.
                            ARConfigurationUtility.Properties.Settings.Default.COMMPort = port;
                            m_serialPort = new SerialPort(ARConfigurationUtility.Properties.Settings.Default.COMMPort,
                                ARConfigurationUtility.Properties.Settings.Default.BaudRate,
                                Parity.None, 8, StopBits.One);
                            try { if (!(m_serialPort.IsOpen)) m_serialPort.Open(); } catch (Exception) { }
                            if ((m_serialPort != null) && (m_serialPort.IsOpen))
                            {
                                m_serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(Handle_Serial_Event_Data);
                                string comm_str = String.Format("Serial Comm port {0} correctly operating at {1} baud . . . Looking for AR1100 . . .", ARConfigurationUtility.Properties.Settings.Default.COMMPort, ARConfigurationUtility.Properties.Settings.Default.BaudRate.ToString());
                                Communications.display_status_string(false, Color.Blue, comm_str);
                                if (m_wizard_is_displayed)
                                {
                                    Wizard.m_thread_signal_wizard_comm_status(Wizard.COMM_STATUS.COMM_SUCCESS);
                                }
                                // Error messages are switched off while this port is probed, so
                                // wrong ports do not raise error messages; they come back on when
                                // the device answers or after the loop.
                                Communications.m_display_error_messages = false;
                                if (check_if_ar1000_attached())
                                {
                                    Communications.m_display_error_messages = true;
                                    string fw_str = "";
                                    string fw_ver_str = "";
                                    byte bootmode = 0; ;
                                    // check if AR1100 HID mode
                                    if (Communications.Bootloader.Read_AR1100_FW_Version(ref fw_ver_str, ref bootmode))
                                    {
                                        fw_str = String.Format("AR1100 - FW Ver: {0}", fw_ver_str);
                                        Communications.display_status_string(false, Color.Blue, fw_str);
                                        p_success = true;
                                        // Once the attach check answers, either firmware result
                                        // ends the scan.
                                        break;
                                    }
                                    else
                                    {
                                        fw_str = "Could not read AR1100 FW Version.";
                                        Communications.display_status_string(false, Color.Blue, fw_str);
                                        break;
                                    }
                                }
                                else
                                {
                                    // now continue on with the processing
                                    string process_str = "";
                                    string fw_ver = "";
                                    byte temp_byte = 0;
                                    // Without an attach answer, a successful version read is
                                    // reported along with any bootloader warning, and the scan
                                    // moves on to the next port, which closes this one.
                                    if (!Communications.Bootloader.Read_AR1100_FW_Version(ref fw_ver, ref temp_byte))
                                    {
                                        process_str = String.Format("Did not find AR1100 on Comm port {0}.", ARConfigurationUtility.Properties.Settings.Default.COMMPort);
                                        Communications.display_status_string(false, Color.Red, process_str);
                                    }
                                    else
                                    {
                                        Communications.m_display_error_messages = true;
                                        process_str = String.Format("AR1100 - FW Ver: {0}", fw_ver);
                                        Communications.display_status_string(false, Color.Blue, process_str);
                                        if (temp_byte != 0)
                                        {
                                            Communications.display_status_string(false, Color.Green, "Warning - AR1100 is in bootloader mode.\n\nDownload firmware via the 'Update AR1100 Firmware' button on the Command Panel to restore normal operation.");
                                        }
                                    }
                                }
                            }
                            else
                            {
                                string comm_str = String.Format("Error opening com port {0} at {1} baud.", ARConfigurationUtility.Properties.Settings.Default.COMMPort, ARConfigurationUtility.Properties.Settings.Default.BaudRate.ToString());
                                Communications.display_error_string(comm_str);
                                if (m_wizard_is_displayed)
                                {
                                    Wizard.m_thread_signal_wizard_comm_status(Wizard.COMM_STATUS.COMM_ERROR);
                                }
                            }
                        }
                        // Restored after the loop even when no port answered.
                        Communications.m_display_error_messages = true;
                    }
                }
                catch
                {
                    // Error display is turned back on here too, since an exception can happen
                    // while it is off.
                    Communications.m_display_error_messages = true;
                    string comm_str = String.Format("Error: could not open com port {0} at {1} baud.", ARConfigurationUtility.Properties.Settings.Default.COMMPort, ARConfigurationUtility.Properties.Settings.Default.BaudRate.ToString());
                    Communications.display_error_string(comm_str);
                    if (m_wizard_is_displayed)
                    {
                        Wizard.m_thread_signal_wizard_comm_status(Wizard.COMM_STATUS.COMM_ERROR);
                    }
                }
                // Runs after both the success and failure paths, including the catch.
                switch_controls_based_on_device_type();
            }
        }

    }
}
