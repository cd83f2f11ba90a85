/*
 * Runs the begin screen of the main form and holds the form's shared flags and interop types. The
 * manual and expert buttons pick a view, save the chosen communication mode and calibration point
 * count in the application settings, and open the matching link: USB HID, mouse or digitizer, a
 * serial port, or the serial analyzer. closeout_begin_screen then hides the begin panel, shows the
 * ribbon tabs and posts a welcome status once. For USB modes with a nonzero point count,
 * start_manual_setup only starts HID and raises m_we_need_to_finish_manual_setup.
 * finishManualSetup is the step that checks the device and puts it into calibration mode with that
 * count.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;
using Tub;
using PICkitS;

using ARConfigurationUtility.Properties;
using System.Deployment.Application;

namespace ARConfigurationUtility
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Read just after setup_PKS() in start_manual_setup; true leads to the full-screen
        /// calibration attempt, false to an initialization error.
        /// </summary>
        public static bool m_PKS_attached = false;
        private static bool m_setup_1100_worked = false;


        
        /// <summary>
        /// Volatile so that a thread other than the writer always reads the latest value and not a
        /// cached copy.
        /// </summary>
        private static volatile bool m_bass_pointer_thread_is_active = false;
        /// <summary>
        /// Fixed at 256 bytes, so valid indices run from 0 to 255.
        /// </summary>
        public static Byte[] m_EEPROM_ARRAY = new Byte[256];
        static Byte[] t_TEST_EEPROM_ARRAY = new byte[256];

        private static int m_new_window_increment = 0;
        public static int m_num_trans_forms = 0;


        //=======================================================================
        static int FRAME_TIMEOUT = 500;

        /// <summary>
        /// Volatile for the same reason as the other flags: it is read and written across threads.
        /// </summary>
        public static volatile bool m_listen_for_event_driven_data = true;
        public static bool m_AR1100_FW_Update_In_Progress = false;


        public static bool m_AR1100_is_a_digitizer = false;
        public static bool m_AR1100_is_a_mouse = false;
        public static bool m_this_is_a_real_mouse = false;
        /// <summary>
        /// Reset to 0 in finishManualSetup before the calibration panel is shown, so each
        /// calibration counts from the first touch.
        /// </summary>
        public static int m_num_calibration_touches = 0;
        public static bool m_pksa_is_displayed = false;
        public static bool m_ar1100_is_displayed = false;
        public static bool m_eeprom_is_displayed = false;
        public static bool m_scripts_is_displayed = false;
        public static bool m_firmware_is_displayed = false;
        public static bool m_options_is_displayed = false;
        public static bool m_begin_window_is_open = false;
        public static bool m_wizard_is_displayed = false;
        public static bool m_help_is_displayed = false;
        public static bool m_connections_is_displayed = false;
        public static bool m_pksa_in_bl_mode = false;
        public static int m_move_report_interval = 5;
        public static bool m_trans_window_file_dialog_opened = false;

        /// <summary>
        /// Holds 2000 pen slots, paired with m_scribble_index; each slot stays null until a pen is
        /// assigned to it.
        /// </summary>
        public static Pen[] m_scribble_pen = new Pen[2000];
        public static int m_scribble_index = 0;
        public static bool m_verbose_cal_mode = false;
        public static bool m_USB1100_attached = false;

        public static bool m_expert_mode = false;

        public static bool m_load_default_profile_from_wizard = false;

        /// <summary>
        /// Finishes a manual setup once the device answers. If check_if_ar1000_attached fails, it
        /// restores the device mode and reports a write error. A zero point count means no
        /// calibration was chosen, so it only closes the begin screen and stores 9. Any other count
        /// is sent to EnterCalibrationMode as a byte. On success the begin-screen calibration flag
        /// is set, the picture panel is cleared, the touch count is reset and the panel is toggled.
        /// On failure the mode is restored and an error is shown.
        /// </summary>
        private void finishManualSetup()
        {
            if (check_if_ar1000_attached())
            {
                if (mb_num_cal_points == 0)
                {
                    closeout_begin_screen(false);
                    // Stores 9, the value the code labels 3 point, so later runs have a count to
                    // work with.
                    mb_num_cal_points = 9;      // 3 point
                }
                else
                {
                    // The int count is narrowed to a byte here. Counts above 255 do not fit that
                    // type.
                    if (Communications.EnterCalibrationMode((byte)mb_num_cal_points))
                    {

                        mb_this_is_a_begin_screen_cal = true;
                        clear_panel_of_pics();
                        m_num_calibration_touches = 0;
                        toggle_panel_pics_window_state();
                    }
                    else
                    {
                        // return_AR1100_to_correct_mode also closes the begin screen, so the user
                        // is not left on it after the failure.
                        return_AR1100_to_correct_mode();
                        Communications.display_error_string("Error: could not enter calibration mode.\nVerify your connections.");
                    }
                }
            }
            else
            {
                return_AR1100_to_correct_mode();
                Communications.display_error_string("Error: writing to AR1100.\nVerify your connections.");
            }
        }

        /// <summary>
        /// Entry point for the Manual button. It picks the view from the DiagnosticView setting,
        /// hides the begin panel, opens a trans window and then branches on mb_comm_mode:
        /// USB-family modes, RS232, or the serial analyzer modes. Each branch turns a zero point
        /// count into a default in the settings, but leaves mb_num_cal_points itself unchanged
        /// until the later steps.
        /// </summary>
        private void start_manual_setup()
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the call on the UI thread without waiting, so a caller on
                // another thread returns before setup has run.
                this.BeginInvoke(new thread_start_manual_setup(start_manual_setup), new object[] { });
                return;
            }

            byte NumCalPointsJustUnity = 1;
            if(ARConfigurationUtility.Properties.Settings.Default.DiagnosticView)
            {
                m_view = VIEW.DIAGNOSTIC;
            }
            else
            {
                m_view = VIEW.BASIC;
            }


            // A delegate's Invoke runs synchronously on the current thread, so the begin panel is
            // hidden before the trans window opens.
            m_thread_hide_begin_panel.Invoke();
            // The wire count is saved and a new trans window is opened on the same line.
            ARConfigurationUtility.Properties.Settings.Default.NumWires = mb_num_wires; display_new_trans_window();


            if (this.mb_comm_mode == Communications.COMM_MODE.USB || this.mb_comm_mode == Communications.COMM_MODE.MOUSE || this.mb_comm_mode == Communications.COMM_MODE.DIGITIZER)
            {
                // Only the setting becomes 9. mb_num_cal_points is still 0, so the check below
                // still takes the no-calibration path.
                if (mb_num_cal_points == 0)
                    ARConfigurationUtility.Properties.Settings.Default.NumCalPoints = 9; // initially set to 3 pt.
                else
                    ARConfigurationUtility.Properties.Settings.Default.NumCalPoints = mb_num_cal_points;

                Communications.display_status_string(false, Color.Blue, "Testing communication . . .");
                AR1100_was_just_attached.Reset();


                // With no calibration chosen, mouse and digitizer modes set up USB, clear the
                // finish flag, close the begin screen and then switch the device's mode. Plain USB
                // starts HID instead. All three paths end by storing 9.
                if (mb_num_cal_points == 0)
                {
                    if (mb_comm_mode ==  Communications.COMM_MODE.DIGITIZER)
                    {
                        setup_USB1100(false);
                        m_we_need_to_finish_manual_setup = false;
                        closeout_begin_screen(false);
                        Tub.USBWrite.switch_ar1100_to_Digitizer();
                        mb_num_cal_points = 9;      // 3 point
                    }
                    else if (mb_comm_mode == Communications.COMM_MODE.MOUSE)
                    {
                        setup_USB1100(false);
                        m_we_need_to_finish_manual_setup = false;
                        closeout_begin_screen(false);

                        Tub.USBWrite.switch_ar1100_to_Mouse();

                        mb_num_cal_points = 9;      // 3 point
                    }
                    else
                    {
                        startup_HID();
                        closeout_begin_screen(false);
                        mb_num_cal_points = 9;      // 3 point
                    }
                }
                else
                {
                    // With a count chosen, HID is started and the finish flag is raised, so
                    // finishManualSetup can enter calibration later with the saved count.
                    startup_HID();
                    m_we_need_to_finish_manual_setup = true;
                }

                ribbon1.Visible = true;
                statusBar1.Visible = true;
            }
            else if (this.mb_comm_mode == Communications.COMM_MODE.RS232USART)
            {
                if (mb_num_cal_points == 0)
                {
                    // Records that the user chose no count. The calibration error near the end of
                    // this branch is then suppressed. For example, with mb_num_cal_points at 0 the
                    // flag becomes 0 and a declined full-screen calibration shows no error.
                    NumCalPointsJustUnity = 0;
                    ARConfigurationUtility.Properties.Settings.Default.NumCalPoints = 9; // initially set to 3 pt.
                }
                else
                {
                    ARConfigurationUtility.Properties.Settings.Default.NumCalPoints = mb_num_cal_points;
                }

                Communications.display_status_string(false, Color.Blue, "Testing communication . . .");

                Communications.m_CommMode = this.mb_comm_mode;
                // The mode is persisted as its integer value, so it can be read back into the enum
                // next time.
                ARConfigurationUtility.Properties.Settings.Default.Last_PKSA_Comm_Mode = (int)Communications.m_CommMode;

                bool su_worked = false;
                // setup_comPort reports success through the ref argument, not through a return
                // value.
                setup_comPort(ref su_worked);

                if (su_worked)
                {
                    closeout_begin_screen(false);

                    bool beginScreenCheckbox = button_checkBox_FullScreenCalibrate();
                    // A true result returns at once, leaving the ribbon and status bar as they are
                    // and not restoring the device mode.
                    if (beginScreenCheckbox == true)
                        return;


                    return_AR1100_to_correct_mode();

                    ribbon1.Visible = true;
                    statusBar1.Visible = true;

                    if (NumCalPointsJustUnity != 0)
                        Communications.display_error_string("Error: could not enter calibration mode.\nVerify your connections.");

                    return;
                }
                else
                {
                    if (mb_num_cal_points == 0)
                        ARConfigurationUtility.Properties.Settings.Default.NumCalPoints = 9; // initially set to 3 pt.
                    else
                        ARConfigurationUtility.Properties.Settings.Default.NumCalPoints = mb_num_cal_points;

                    return_AR1100_to_correct_mode();

                    ribbon1.Visible = true;
                    statusBar1.Visible = true;

                    Communications.display_error_string("Error: could not communicate with AR1100.");
                    return;
                }
            }
            else
            {
                // Serial analyzer modes use 4 as the default, unlike the 9 used by the USB and
                // RS232 branches.
                if (mb_num_cal_points == 0)
                    ARConfigurationUtility.Properties.Settings.Default.NumCalPoints = 4; // for PKSA
                else
                    ARConfigurationUtility.Properties.Settings.Default.NumCalPoints = mb_num_cal_points;

                Communications.m_CommMode = this.mb_comm_mode;
                ARConfigurationUtility.Properties.Settings.Default.Last_PKSA_Comm_Mode = (int)Communications.m_CommMode;

                setup_PKS();

                if (m_PKS_attached)
                {
                    if (button_checkBox_FullScreenCalibrate())
                    {
                        // Marks calibration as active and clears the wizard flag. It returns
                        // before closeout_begin_screen, so the begin screen is not closed on this
                        // path.
                        Communications.m_we_are_in_cal_mode = true;
                        ARConfigurationUtility.Form1.m_wizard_is_displayed = false;
                        return;
                    }

                    closeout_begin_screen(false);
                }
                else
                {
                    Communications.display_error_string("Error: could not enter initialize PICkit Serial Analyzer.\nVerify your connections.");
                    // The begin screen is closed whether or not the analyzer was found.
                    closeout_begin_screen(false);
                }

            }
        }

        /// <summary>
        /// Takes the device out of begin-screen calibration. It closes the begin screen without a
        /// new trans window and clears the calibration flag. For mouse or digitizer mode it then
        /// starts the matching startup delegate asynchronously. Other modes need nothing more.
        /// </summary>
        private void return_AR1100_to_correct_mode()
        {
            // Runs synchronously. closeout_begin_screen marshals itself onto the UI thread if
            // needed, so this line waits until the screen is closed.
            m_thread_closeout_begin_screen.Invoke(false);
            mb_this_is_a_begin_screen_cal = false;
            if (this.mb_comm_mode == Communications.COMM_MODE.MOUSE)
            {
               // A delegate's BeginInvoke runs the startup on a pool thread, so this method
               // returns before the mouse startup finishes.
               m_thread_startup_mouse.BeginInvoke(null, null);
               return;
            }
            if (this.mb_comm_mode == Communications.COMM_MODE.DIGITIZER)
            {
                m_thread_startup_digitizer.BeginInvoke(null, null);
                return;
            }
            return;
        }

        private void button_Manual_Click(object sender, EventArgs e)
        {
            start_manual_setup();
        }

        /// <summary>
        /// Expert path: it always uses the diagnostic view and closes the begin screen with a new
        /// trans window. It then sets up the link stored in Communications.m_CommMode rather than
        /// mb_comm_mode.
        /// </summary>
        private void button_Expert_Click(object sender, EventArgs e)
        {
            m_view = VIEW.DIAGNOSTIC;
            closeout_begin_screen(true);
            
            switch(Communications.m_CommMode)
            {
                case Communications.COMM_MODE.RS232USART:
                {
                    bool su_worked = false;
                    // Runs asynchronously, so su_worked here is not updated by the time the method
                    // goes on.
                    m_thread_setup_commport.BeginInvoke(ref su_worked, null, null);
                    break;
                }
                case Communications.COMM_MODE.USB:
                case Communications.COMM_MODE.DIGITIZER:
                case Communications.COMM_MODE.MOUSE:
                    {
                        setup_USB1100(false);
                        break;
                    }

                case Communications.COMM_MODE.USART:
                case Communications.COMM_MODE.I2C:
                case Communications.COMM_MODE.SPI:
                {
                        setup_PKS(); break;
                }
            }

            // Shown on every expert click, regardless of the m_welcome flag that
            // closeout_begin_screen uses.
            string my_version = "";
            Communications.get_GUI_info(ref my_version);

            string welcome_string = String.Format("Welcome to the Fabrikam AR Configuration Utility version {0}", my_version);

            Communications.display_status_string(false, Color.Blue, welcome_string);
        }

        /// <summary>
        /// Uses Invoke rather than BeginInvoke when off the UI thread, so callers wait until the
        /// screen is closed. It saves the checkbox state to ShowBeginScreen, hides the begin panel,
        /// shows ribbon tabs 1 to 3 and sets up the config display. It then opens a trans window if
        /// asked and posts the welcome string the first time.
        /// </summary>
        private void closeout_begin_screen(bool p_display_new_trans_window)
        {
            if (this.InvokeRequired)
            {
                thread_closeout_begin_screen new_thread = new thread_closeout_begin_screen(closeout_begin_screen);
                object[] parameters = new object[1];
                parameters[0] = p_display_new_trans_window;
                this.Invoke(new_thread, parameters);
                return;
            }

            if (checkBox_Begin_Screen.Checked)
            {
                ARConfigurationUtility.Properties.Settings.Default.ShowBeginScreen = true;
            }
            else
            {
                ARConfigurationUtility.Properties.Settings.Default.ShowBeginScreen = false;
            }

            panel_Begin.Visible = false;
            // Only tabs 1 to 3 are changed; tab 0 is left as it is.
            ribbon1.TabPages[1].Visible = true;
            ribbon1.TabPages[2].Visible = true;
            ribbon1.TabPages[3].Visible = true;

            setup_display_for_config();

            string my_version = "";
            Communications.get_GUI_info(ref my_version);

            if (p_display_new_trans_window == true)
                display_new_trans_window();

            // m_welcome makes the welcome status appear only on the first close of the begin
            // screen.
            if (m_welcome == false)
            {
                string welcome_string = String.Format("Welcome to the Fabrikam AR Configuration Utility version {0}", my_version);
                Communications.display_status_string(false, Color.Blue, welcome_string);

                m_welcome = true;
            }


        }

        /// <summary>
        /// While m_invalidRadioSelection is false, the view changes only when this button became
        /// checked and OK_To_Write_To_Registers is true. set_correct_view clears that flag while it
        /// sets Checked, which stops this handler from calling it again. While the selection is
        /// invalid, the button matching m_view is re-checked instead.
        /// </summary>
        private void radioButton_Basic_CheckedChanged(object sender, EventArgs e)
        {
            if (m_invalidRadioSelection == false)
            {
                if (radioButton_Basic.Checked == true && OK_To_Write_To_Registers)
                {

                    m_view = VIEW.BASIC;
                    set_correct_view();
                }
                return;
            }

            // else it is an invalid selection, at startup. Remember this happens at begin screen startup
            if (m_view == VIEW.BASIC)
            {
                radioButton_Basic.Checked = true;
            }
        }

        /// <summary>
        /// Mirrors the Basic handler: it switches to the diagnostic view only on a real user check,
        /// and re-checks this button during an invalid startup selection if m_view is already
        /// DIAGNOSTIC.
        /// </summary>
        private void radioButton_Diagnostic_CheckedChanged(object sender, EventArgs e)
        {
            if (m_invalidRadioSelection == false)
            {
                if (radioButton_Diagnostic.Checked == true && OK_To_Write_To_Registers)
                {

                    m_view = VIEW.DIAGNOSTIC;
                    set_correct_view();
                }
                return;
            }

            // else it is an invalid selection, at startup. Remember this happens at begin screen startup

            if (m_view == VIEW.DIAGNOSTIC)
            {
                radioButton_Diagnostic.Checked = true;
            }
        }

        /// <summary>
        /// Applies m_view to the ribbon. The diagnostic view expands the ribbon, labels the shared
        /// button Toggle Power and ends with Read Offset visible. The basic view minimizes the
        /// ribbon, relabels the same button Start Wizard and ends with Read Offset hidden. The last
        /// visibility assignment in each branch is the one that takes effect.
        /// </summary>
        private void set_correct_view()
        {
            if (m_view == VIEW.DIAGNOSTIC)
            {
                ribbon1.Minimized = false;

                button_Read_Offset.Visible = false;

                button_Toggle_Power.Text = "Toggle &Power";
                button_Toggle_Power.ScreenTip.Caption = "Toggle &Power";
                button_Toggle_Power.ScreenTip.Text = "Issues a command to the\r\nPICkit Serial Analyzer to \r\nturn off Vdd for 500ms,\r\nand then back on.\r\n\r\nThis forces the AR1000 to\r\nreset and attempt to read\r\nEEPROM values.";

                button_Read_Offset.Visible = true;

                // The guard is cleared while Checked is set, so the radio handler ignores the
                // event this line raises.
                OK_To_Write_To_Registers = false;
                radioButton_Diagnostic.Checked = true;
                OK_To_Write_To_Registers = true;
            }
            else // m_view == VIEW.BASIC
            {
                ribbon1.Minimized = true;
                button_Read_Offset.Visible = true;
                button_Toggle_Power.Text = "Start &Wizard";
                button_Toggle_Power.ScreenTip.Caption = "Start &Wizard";
                button_Toggle_Power.ScreenTip.Text = "Opens the AR Configuration Utility Wizard";

                button_Read_Offset.Visible = false;

                OK_To_Write_To_Registers = false;
                radioButton_Basic.Checked = true;
                OK_To_Write_To_Registers = true;
            }

        }





        // *********************************************

        private static volatile bool m_browser_scroll_thread_is_active = false;
        public enum REPORT_MODE { DEFAULT, TIMER };
        //=======================================================================



        private enum BROWSER_SCROLL_DIRECTION { UP, DOWN };

        /// <summary>
        /// Chosen from the DiagnosticView setting in start_manual_setup, and forced to DIAGNOSTIC
        /// by the expert button.
        /// </summary>
        private enum VIEW { BASIC, DIAGNOSTIC };
        

        private static int fffirsttime = 0;

        
        /// <summary>
        /// Field order follows the Win32 INPUT structure with a mouse payload, for passing to the
        /// input API.
        /// </summary>
        public struct INPUT
        {
            public int type;
            public MOUSEINPUT mi;
        }

        public struct MOUSEINPUT
        {
            public int dx;
            public int dy;
            public Int32 mouseData;
            public Int32 dwFlags;
            public Int32 time;
            public Int32 dwExtraInfo;
        }

        public class DeviceInfo
        {
            public string deviceName;
            public string deviceType;
            public IntPtr deviceHandle;

            public string Name;
            public string source;
            public UInt16 key;
            public string vKey;
        }

        struct FOOD_ITEM
        {
            public string name;
            public double amount;
        }

        struct GALLERYDATA
        {
            public System.Drawing.Image thumbnail;
            public System.Drawing.Bitmap picture;
        }

        public struct IMAGE_GALLERY
        {
            public System.Drawing.Image image;
            public bool visible;
        }

        /// <summary>
        /// A panel that paints only in WM_PAINT into an off-screen buffer, paints itself and
        /// redraws on every resize, which avoids flicker. UpdateStyles applies the new styles at
        /// once.
        /// </summary>
        public class DoubleBufferPicturePanel : Panel
        {
            public DoubleBufferPicturePanel()
            {
                this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
                this.UpdateStyles();
            }
        }
        //==============================================================
        internal struct BUTTONSSTR
        {
            [MarshalAs(UnmanagedType.U2)]
            public ushort usButtonFlags;
            [MarshalAs(UnmanagedType.U2)]
            public ushort usButtonData;
        }

        internal struct RAWHID
        {
            [MarshalAs(UnmanagedType.U4)]
            public int dwSizHid;
            [MarshalAs(UnmanagedType.U4)]
            public int dwCount;
        }

        /// <summary>
        /// The mouse, keyboard and HID views all start at offset 16, right after the header, so
        /// they overlap. header.dwType says which one holds valid data.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        internal struct RAWINPUT
        {
            [FieldOffset(0)]
            public RAWINPUTHEADER header;
            [FieldOffset(16)]
            public RAWMOUSE mouse;
            [FieldOffset(16)]
            public RAWKEYBOARD keyboard;
            [FieldOffset(16)]
            public RAWHID hid;
        }


        internal struct RAWINPUTDEVICE
        {
            [MarshalAs(UnmanagedType.U2)]
            public ushort usUsagePage;
            [MarshalAs(UnmanagedType.U2)]
            public ushort usUsage;
            [MarshalAs(UnmanagedType.U4)]
            public int dwFlags;
            public IntPtr hwndTarget;
        }

        internal struct RAWINPUTDEVICELIST
        {
            public IntPtr hDevice;
            [MarshalAs(UnmanagedType.U4)]
            public int dwType;
        }
        internal struct RAWINPUTHEADER
        {
            [MarshalAs(UnmanagedType.U4)]
            public int dwType;
            [MarshalAs(UnmanagedType.U4)]
            public int dwSize;
            public IntPtr hDevice;
            [MarshalAs(UnmanagedType.U4)]
            public int wParam;
        }

        internal struct RAWKEYBOARD
        {
            [MarshalAs(UnmanagedType.U2)]
            public ushort MakeCode;
            [MarshalAs(UnmanagedType.U2)]
            public ushort Flags;
            [MarshalAs(UnmanagedType.U2)]
            public ushort Reserved;
            [MarshalAs(UnmanagedType.U2)]
            public ushort VKey;
            [MarshalAs(UnmanagedType.U4)]
            public uint Message;
            [MarshalAs(UnmanagedType.U4)]
            public uint ExtraInformation;
        }

        /// <summary>
        /// ulButtons shares bytes 4 to 7 with usButtonFlags and usButtonData. On a little-endian
        /// machine, the flags are the low 16 bits of ulButtons and the data is the high 16 bits.
        /// Bytes 2 and 3 are unused.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        internal struct RAWMOUSE
        {
            [FieldOffset(0)]
            public ushort usFlags;
            [FieldOffset(4)]
            public uint ulButtons;
            [FieldOffset(4)]
            public ushort usButtonFlags;
            [FieldOffset(6)]
            public ushort usButtonData;
            [FieldOffset(8)]
            public uint ulRawButtons;
            [FieldOffset(12)]
            public Int32 lLastX;
            [FieldOffset(16)]
            public Int32 lLastY;
            [FieldOffset(20)]
            public uint ulExtraInformation;
        }
        /// <summary>
        /// A flags enum, so values combine with OR; for example, MOVE | ABSOLUTE is 0x8001.
        /// </summary>
        [Flags]
        public enum MouseEventFlags : int
        {
            LEFTDOWN = 0x00000002,
            LEFTUP = 0x00000004,
            MIDDLEDOWN = 0x00000020,
            MIDDLEUP = 0x00000040,
            MOVE = 0x00000001,
            ABSOLUTE = 0x00008000,
            RIGHTDOWN = 0x00000008,
            RIGHTUP = 0x00000010
        }

        private enum EDITING_MODE
        {
            ZOOM,
            PAN
        };

        /// <summary>
        /// DEFAULT, IDLE, TOUCH and TOUCH_CALIBRATION are all equal to CONFIG, so comparisons and
        /// switch cases cannot tell them apart.
        /// </summary>
        public enum GUI_MODE
        {
            CONFIG,
            DRAW,
            PICTURE,
            EQUALIZER,
            POS,
            SALES, DEFAULT = CONFIG, IDLE = CONFIG, TOUCH = CONFIG, TOUCH_CALIBRATION = CONFIG
        };

        private enum EQUALIZER_POINTER_DIRECTION
        {
            UP,
            DOWN
        };


        private enum PANEL_PICS_MODE
        {
            DOCKED,
            FULL
        };


        private enum PANEL_VIEW_MODE
        {
            SLIDE_VIEWER,
            MAXIMIZED,
            SLIDE_SHOW, SPOTLIGHT_VIEW
        };

        /// <summary>
        /// Sequential layout so it can be marshaled to native code. dbcc_name holds only the first
        /// UTF-16 unit of the name, which runs on past the end of the structure.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class DEV_BROADCAST_DEVICEINTERFACE
        {
            public int dbcc_size;
            public int dbcc_devicetype;
            public int dbcc_reserved;
            public Guid dbcc_classguid;
            public short dbcc_name;
        }

        /// <summary>
        /// A fixed-size variant: the class GUID is 16 raw bytes and the name is a 255-character
        /// Unicode buffer, so the whole structure marshals by value.
        /// </summary>
        [
        StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public class DEV_BROADCAST_DEVICEINTERFACE_1
        {
            public Int32 dbcc_size;
            public Int32 dbcc_devicetype;
            public Int32 dbcc_reserved;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
            public Byte[] dbcc_classguid;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
            public Char[] dbcc_name;
        }

        /// <summary>
        /// The header shared by device broadcast messages; dbch_devicetype says which full
        /// structure the message holds.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class DEV_BROADCAST_HDR
        {
            public Int32 dbch_size;
            public Int32 dbch_devicetype;
            public Int32 dbch_reserved;
        }

        /// <summary>
        /// Holds 21 one-byte register values, so each setting ranges from 0 to 255.
        /// </summary>
        public struct RAM_REGISTERS
        {
            public byte touchthreshold;
            public byte sensitivityfilter;
            public byte samplingfast;
            public byte samplingslow;
            public byte accuracyfilterfast;
            public byte accuracyfilterslow;
            public byte speedthreshold;
            public byte sleepdelay;
            public byte penupdelay;
            public byte touchmode;
            public byte touchoptions;
            public byte calibrationinset;
            public byte penstatereportdelay;
            public byte touchreportdelay;
            public byte capthreshold;
            public byte quickchargerisetime;
            public byte dither;
            public byte risetimedefault;
            public byte risetimemodify;
            public byte status;
            public byte debug;

        }

        /// <summary>
        /// IDLE is an alias of DOWN and compares equal to it.
        /// </summary>
        public enum PEN_MODE { DOWN, MOVE, UP, NONE, IDLE = DOWN };

    }
}
