/*
 * Sets up the main window and then starts talking to a touch controller. The constructor hooks key
 * handlers; Form1_Load places the form on the saved monitor and records where the equalizer and
 * POS controls sit relative to their panels. It then creates idle timers and wait events,
 * registers for device and raw mouse input, and loads saved settings into the controls. Next it
 * builds the delegate fields, the gauges and the ribbon tabs. Last, it connects to the USB library
 * events, closes the splash screen, and either shows the begin screen or opens the transaction
 * window and runs the setup routine for the saved comm mode. Most state lives in form fields
 * shared with the other partial-class files, and m_we_have_loaded is only set true once every step
 * has run.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using PICkitS;
using Tub;
using System.Timers;
using System.Security.Principal;

namespace ARConfigurationUtility
{
    public partial class Form1 : Form
    {
        #region [CLASS PRIVATE DATA STRUCTURES]

        #region [GOODIES]
        Hashtable deviceList = new System.Collections.Hashtable();
        /// <summary>
        /// Created unowned (initiallyOwned false), so the first WaitOne by any thread acquires it
        /// without blocking.
        /// </summary>
        internal Mutex m_touch_display_mutex = new Mutex(false);
        #endregion

        #region [HOST_DATA_OBJECTS]
        /// <summary>
        /// Fixed capacity of 500 entries; nothing in this method grows the array.
        /// </summary>
        private FOOD_ITEM[] m_food_items = new FOOD_ITEM[500];
        #endregion

        #region [OLD_MOUSE_LISTENER_STUFF]

        #region [GLOBAL_VARIABLES]
        /// <summary>
        /// One-element array, because RegisterRawInputDevices takes an array plus its length; the
        /// single entry is filled in Form1_Load before registration.
        /// </summary>
        private RAWINPUTDEVICE[] rid = new RAWINPUTDEVICE[1];
        private IntPtr m_mouse_handle = System.IntPtr.Zero;
        /// <summary>
        /// Starts as two newline characters rather than empty.
        /// </summary>
        private string m_total_touch_report_string = "\n\n";
        private IntPtr m_attached_mouse_ptr = System.IntPtr.Zero;
        #endregion

        #region [TOUCH_MOUSE_PARAMETERS]
        private string m_listen_data_str = "";        // touch report string
        /// <summary>
        /// Fixed 500-byte buffer allocated once with the form.
        /// </summary>
        private byte[] m_touch_data = new byte[500];
        #endregion

        #region [MISC]
        private bool m_error_flag = true;                // this flag is true, unless
                                                         // an error has occurred in write_wait_read function
        #endregion
        #endregion

        #region [TIMER_OBJECTS]
        private System.Timers.Timer picTimerLeft = new System.Timers.Timer();
        private System.Timers.Timer picTimerRight = new System.Timers.Timer();

        /// <summary>
        /// Both flags start true, so commands and register writes are allowed from the moment the
        /// form exists.
        /// </summary>
        bool m_OK_to_send_mouse_commands = true;

        bool OK_To_Write_To_Registers = true;
        #endregion

        #region [SCRIBBLE_VARIABLES]

        /// <summary>
        /// Holds 2000 slots that stay null until Form1_Load puts a new ArrayList in each, so the
        /// scribble code must not run before the form has loaded.
        /// </summary>
        ArrayList[] m_scribble_pointlist = new ArrayList[2000];
        /// <summary>
        /// Parallel to m_scribble_pointlist, with the same 2000 slots, so one index addresses a
        /// point list and its last point together.
        /// </summary>
        private System.Drawing.Point[] m_scribble_last_point_array = new System.Drawing.Point[2000];
        #endregion

        #region [IMAGE_GALLERY_VARIABLES]

        /// <summary>
        /// Palette for the background color buttons; InitializeBackgroundColorButtons runs during
        /// load.
        /// </summary>
        private readonly Color[] _BackgroundColors = new Color[]
        {
            Color.White, Color.LightBlue, Color.LightGreen, Color.Black
        };

        /// <summary>
        /// Palette for the pen color buttons, set up by InitializePenColorButtons during load.
        /// </summary>
        private readonly Color[] _PenColors = new Color[]
        {
            Color.Red, Color.Blue, Color.Green, Color.Violet, Color.Orange
        };

        private readonly Color _DefaultBackgroundColor = Color.White;

        /// <summary>
        /// Fixed at 20 entries, separate from the 10-entry per-picture arrays below.
        /// </summary>
        private GALLERYDATA[] m_gallery_data = new GALLERYDATA[20];

        private PEN_MODE m_pen_mode = PEN_MODE.UP;                                           // Pen mode for detecting scibble of pics
        private EDITING_MODE m_editing_mode = EDITING_MODE.PAN;
        /// <summary>
        /// Evaluated once, when the form is constructed, from the process working directory rather
        /// than the executable folder, so starting the program from another directory changes which
        /// Pics folder is used.
        /// </summary>
        private string m_pics_folder_path = Directory.GetCurrentDirectory() + "\\Pics";        // path to folder with pictures
        private IMAGE_GALLERY[] m_gallery_image = new IMAGE_GALLERY[10];
        private Mutex m_gallery_image_mutex = new Mutex();
        private int[] m_picture_display_order_array = new int[10];                           // we need to track the order in which the different pictures will be 
        /// <summary>
        /// This array and every per-picture array below through m_last_y_position have 10 slots,
        /// one per gallery picture, matching m_gallery_image; a picture index must stay in 0..9
        /// across all of them.
        /// </summary>
        private Region[] m_picture_region = new Region[10];
        private Region[] m_pan_picture_region = new Region[10];
        /// <summary>
        /// -1 marks "no picture", both here and in the two sliding-picture indexes that follow.
        /// </summary>
        private int m_selected_pic_index = -1;
        private int m_sliding_pic = -1;
        private int m_next_sliding_pic = -1;
        private System.Drawing.Point[] m_center = new System.Drawing.Point[10];
        private float[] m_zoom_factor = new float[10];
        private int[] m_last_mouse_position = new int[10];
        private int[] m_x_pan_offset = new int[10];
        private int[] m_y_pan_offset = new int[10];
        private int[] m_x_prior_pan_offset = new int[10];
        private int[] m_y_prior_pan_offset = new int[10];
        private float[] m_current_angle = new float[10];
        private float[] m_starting_angle = new float[10];
        private float[] m_total_angle = new float[10];
        private int[] m_last_x_position = new int[10];
        private int[] m_last_y_position = new int[10];
        #endregion

        #region [PIC_GALLERY_DATA]
        private string m_latest_default_profile_filename = string.Empty;

        #endregion

        #region [CONTROL_VARIABLES]
        private System.Drawing.Point m_browser_last_point = System.Drawing.Point.Empty;

        /// <summary>
        /// The initializer copies the static comm mode when the form is built, which is before
        /// Form1_Load assigns Communications.m_CommMode from settings, so this field holds the
        /// value from before that assignment.
        /// </summary>
        private Communications.COMM_MODE mb_comm_mode = Communications.m_CommMode;

        private int mb_num_wires = 4;

        private int mb_num_cal_points = 4;


        #endregion
        #endregion

        #region [FORM_MEMBERS]
        /// <summary>
        /// Builds the designer controls, then routes KeyUp to OnKeyPress and KeyDown to OnKeyDown.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            this.KeyUp += new KeyEventHandler(OnKeyPress);
            this.KeyDown += new KeyEventHandler(OnKeyDown);
        }
        #endregion

        #region [FORM_EVENT_HANDLERS]

        #region [FORM_LOAD_HANDLER]
        /// <summary>
        /// Runs once when the form first loads; its order matters because later steps rely on
        /// fields, timers and delegates created by earlier ones.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            #region [WINDOW SIZE STUFF]

            // An out-of-range saved index falls back to the primary screen; for example, index 2
            // with only two monitors (valid indexes 0 and 1) picks the primary.
            int monitor_index = Properties.Settings.Default.StartupMonitorIndex;
            Screen startupMonitor = (monitor_index >= 0 && monitor_index < Screen.AllScreens.Length) ? Screen.AllScreens[monitor_index] : Screen.PrimaryScreen;
            Rectangle workingArea = startupMonitor.WorkingArea;
            Rectangle rect = new Rectangle(workingArea.X, startupMonitor.WorkingArea.Y, startupMonitor.WorkingArea.Width, startupMonitor.WorkingArea.Height - PEN_UP_TIMEOUT);
            // Sets position and size in one assignment, inside the chosen monitor's working area,
            // which leaves out the taskbar.
            this.Bounds = rect;
            

            update_screen_parameters();

            // Each ratio is a control's designer size or position divided by its panel's size, for
            // example a gauge 200 wide in an 800-wide panel gives 0.25, so layout can later be
            // recomputed from any panel size; the division is in doubles, so a zero-sized panel
            // gives infinity or NaN instead of throwing.
            freq_display_width_ratio = (double)gaugeContainer_Freq.Width / (double)panel_Equalizer.Width;
            freq_display_height_ratio = (double)gaugeContainer_Freq.Height / (double)panel_Equalizer.Height;

            freq_bass_width_ratio = (double)gaugeContainer_Bass.Width / (double)panel_Equalizer.Width;
            freq_bass_height_ratio = (double)gaugeContainer_Bass.Height / (double)panel_Equalizer.Height;

            freq_slider_width_ratio = (double)gaugeContainer_Low.Width / (double)panel_Equalizer.Width;
            freq_slider_height_ratio = (double)gaugeContainer_Low.Height / (double)panel_Equalizer.Height;

            freq_volume_width_ratio = (double)gaugeContainer_Volume.Width / (double)panel_Equalizer.Width;
            freq_volume_height_ratio = (double)gaugeContainer_Volume.Height / (double)panel_Equalizer.Height;

            freq_display_startx_ratio = (double)gaugeContainer_Freq.Location.X / (double)panel_Equalizer.Width;
            freq_display_starty_ratio = (double)gaugeContainer_Freq.Location.Y / (double)panel_Equalizer.Height;

            freq_bass_startx_ratio = (double)gaugeContainer_Bass.Location.X / (double)panel_Equalizer.Width;
            freq_bass_starty_ratio = (double)gaugeContainer_Bass.Location.Y / (double)panel_Equalizer.Height;

            freq_low_startx_ratio = (double)gaugeContainer_Low.Location.X / (double)panel_Equalizer.Width;
            freq_low_starty_ratio = (double)gaugeContainer_Low.Location.Y / (double)panel_Equalizer.Height;

            freq_mid_startx_ratio = (double)gaugeContainer_Mid.Location.X / (double)panel_Equalizer.Width;
            freq_mid_starty_ratio = (double)gaugeContainer_Mid.Location.Y / (double)panel_Equalizer.Height;

            freq_high_startx_ratio = (double)gaugeContainer_High.Location.X / (double)panel_Equalizer.Width;
            freq_high_starty_ratio = (double)gaugeContainer_High.Location.Y / (double)panel_Equalizer.Height;

            freq_treble_startx_ratio = (double)gaugeContainer_Trebel.Location.X / (double)panel_Equalizer.Width;
            freq_treble_starty_ratio = (double)gaugeContainer_Trebel.Location.Y / (double)panel_Equalizer.Height;

            freq_volume_startx_ratio = (double)gaugeContainer_Volume.Location.X / (double)panel_Equalizer.Width;
            freq_volume_starty_ratio = (double)gaugeContainer_Volume.Location.Y / (double)panel_Equalizer.Height;

            // The POS ratios follow the same pattern against panel_POS: widths and heights of the
            // button kinds and the food list first, then the start X and Y of each button.
            pos_big_button_width_ratio = (double)button16.Width / (double)panel_POS.Width;
            pos_big_button_height_ratio = (double)button16.Height / (double)panel_POS.Height;

            pos_little_button_width_ratio = (double)button_Num7.Width / (double)panel_POS.Width;
            pos_little_button_height_ratio = (double)button_Num7.Height / (double)panel_POS.Height;

            pos_zero_button_width_ratio = (double)button_Num0.Width / (double)panel_POS.Width;
            pos_zero_button_height_ratio = (double)button_Num0.Height / (double)panel_POS.Height;

            pos_enter_button_width_ratio = (double)button_NumEnter.Width / (double)panel_POS.Width;
            pos_enter_button_height_ratio = (double)button_NumEnter.Height / (double)panel_POS.Height;

            pos_del_button_width_ratio = (double)button_NumCL.Width / (double)panel_POS.Width;
            pos_del_button_height_ratio = (double)button_NumCL.Height / (double)panel_POS.Height;

            pos_dec_button_width_ratio = (double)button_Numdec.Width / (double)panel_POS.Width;
            pos_dec_button_height_ratio = (double)button_Numdec.Height / (double)panel_POS.Height;

            pos_richtextbox_width_ratio = (double)richTextBox_food_items.Width / (double)panel_POS.Width;
            pos_richtextbox_height_ratio = (double)richTextBox_food_items.Height / (double)panel_POS.Height;

            pos_big_button16_startx_ratio = (double)button16.Location.X / (double)panel_POS.Width;
            pos_big_button16_starty_ratio = (double)button16.Location.Y / (double)panel_POS.Height;

            pos_big_button12_startx_ratio = (double)button12.Location.X / (double)panel_POS.Width;
            pos_big_button12_starty_ratio = (double)button12.Location.Y / (double)panel_POS.Height;

            pos_big_button14_startx_ratio = (double)button14.Location.X / (double)panel_POS.Width;
            pos_big_button14_starty_ratio = (double)button14.Location.Y / (double)panel_POS.Height;

            pos_big_button9_startx_ratio = (double)button9.Location.X / (double)panel_POS.Width;
            pos_big_button9_starty_ratio = (double)button9.Location.Y / (double)panel_POS.Height;

            pos_big_button13_startx_ratio = (double)button13.Location.X / (double)panel_POS.Width;
            pos_big_button13_starty_ratio = (double)button13.Location.Y / (double)panel_POS.Height;

            pos_big_button6_startx_ratio = (double)button6.Location.X / (double)panel_POS.Width;
            pos_big_button6_starty_ratio = (double)button6.Location.Y / (double)panel_POS.Height;

            pos_big_button5_startx_ratio = (double)button5.Location.X / (double)panel_POS.Width;
            pos_big_button5_starty_ratio = (double)button5.Location.Y / (double)panel_POS.Height;

            pos_big_button10_startx_ratio = (double)button10.Location.X / (double)panel_POS.Width;
            pos_big_button10_starty_ratio = (double)button10.Location.Y / (double)panel_POS.Height;

            pos_big_button4_startx_ratio = (double)button4.Location.X / (double)panel_POS.Width;
            pos_big_button4_starty_ratio = (double)button4.Location.Y / (double)panel_POS.Height;

            pos_big_button7_startx_ratio = (double)button7.Location.X / (double)panel_POS.Width;
            pos_big_button7_starty_ratio = (double)button7.Location.Y / (double)panel_POS.Height;

            pos_big_button15_startx_ratio = (double)button15.Location.X / (double)panel_POS.Width;
            pos_big_button15_starty_ratio = (double)button15.Location.Y / (double)panel_POS.Height;

            pos_big_button11_startx_ratio = (double)button11.Location.X / (double)panel_POS.Width;
            pos_big_button11_starty_ratio = (double)button11.Location.Y / (double)panel_POS.Height;

            pos_little_button0_startx_ratio = (double)button_Num0.Location.X / (double)panel_POS.Width;
            pos_little_button0_starty_ratio = (double)button_Num0.Location.Y / (double)panel_POS.Height;

            pos_little_button1_startx_ratio = (double)button_Num1.Location.X / (double)panel_POS.Width;
            pos_little_button1_starty_ratio = (double)button_Num1.Location.Y / (double)panel_POS.Height;

            pos_little_button2_startx_ratio = (double)button_Num2.Location.X / (double)panel_POS.Width;
            pos_little_button2_starty_ratio = (double)button_Num2.Location.Y / (double)panel_POS.Height;

            pos_little_button3_startx_ratio = (double)button_Num3.Location.X / (double)panel_POS.Width;
            pos_little_button3_starty_ratio = (double)button_Num3.Location.Y / (double)panel_POS.Height;

            pos_little_button4_startx_ratio = (double)button_Num4.Location.X / (double)panel_POS.Width;
            pos_little_button4_starty_ratio = (double)button_Num4.Location.Y / (double)panel_POS.Height;

            pos_little_button5_startx_ratio = (double)button_Num5.Location.X / (double)panel_POS.Width;
            pos_little_button5_starty_ratio = (double)button_Num5.Location.Y / (double)panel_POS.Height;

            pos_little_button6_startx_ratio = (double)button_Num6.Location.X / (double)panel_POS.Width;
            pos_little_button6_starty_ratio = (double)button_Num6.Location.Y / (double)panel_POS.Height;

            pos_little_button7_startx_ratio = (double)button_Num7.Location.X / (double)panel_POS.Width;
            pos_little_button7_starty_ratio = (double)button_Num7.Location.Y / (double)panel_POS.Height;

            pos_little_button8_startx_ratio = (double)button_Num8.Location.X / (double)panel_POS.Width;
            pos_little_button8_starty_ratio = (double)button_Num8.Location.Y / (double)panel_POS.Height;

            pos_little_button9_startx_ratio = (double)button_Num9.Location.X / (double)panel_POS.Width;
            pos_little_button9_starty_ratio = (double)button_Num9.Location.Y / (double)panel_POS.Height;

            pos_little_buttonEnter_startx_ratio = (double)button_NumEnter.Location.X / (double)panel_POS.Width;
            pos_little_buttonEnter_starty_ratio = (double)button_NumEnter.Location.Y / (double)panel_POS.Height;

            pos_little_buttonDec_startx_ratio = (double)button_Numdec.Location.X / (double)panel_POS.Width;
            pos_little_buttonDec_starty_ratio = (double)button_Numdec.Location.Y / (double)panel_POS.Height;

            pos_little_buttonDel_startx_ratio = (double)button_NumCL.Location.X / (double)panel_POS.Width;
            pos_little_buttonDel_starty_ratio = (double)button_NumCL.Location.Y / (double)panel_POS.Height;

            pos_richtextbox_startx_ratio = (double)richTextBox_food_items.Location.X / (double)panel_POS.Width;
            pos_richtextbox_starty_ratio = (double)richTextBox_food_items.Location.Y / (double)panel_POS.Height;

            // Docking only happens after every ratio has been taken, because Fill resizes the
            // panels to their parent and the ratios would then no longer match the designer
            // layout.
            panel_POS.Dock = DockStyle.Fill;
            panel_Equalizer.Dock = DockStyle.Fill;

#endregion

            /* Set High Priority */
            Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.High;


            #region [ENUM_PARAMS]

            /* Check if demo app */
            bool demo_app = false;
            // The first element of GetCommandLineArgs is the program path, and the match is exact
            // and case-sensitive, so only an argument spelled exactly salesdemo turns on demo
            // mode.
            foreach (string str in Environment.GetCommandLineArgs())
            {
                if (str == "salesdemo")
                    demo_app = true;
            }
            #endregion

            #region [TIMER_PARAMS]


            // Thread Timers.
            m_TouchStartTimer = new System.Threading.Timer(issue_pen_up, null, System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            // Every thread timer is created with Infinite due time and period, so none fires until
            // something calls Change; their callbacks run on thread-pool threads.
            m_FinishEnumerationTimer = new System.Threading.Timer(finishTheEnumeration, null, System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            m_FrameStartTimer = new System.Threading.Timer(display_has_timed_out, null, System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            NorvetroTimer = new System.Threading.Timer(norvetroTimerTest, null, System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            raw_Timer = new System.Threading.Timer(EnumerateOurMouse, null, System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            // Both events start unsignaled, so a wait on them blocks until a device attach sets
            // them.
            PKS_was_just_attached = new AutoResetEvent(false);
            AR1100_was_just_attached = new AutoResetEvent(false);
            RegisterForDeviceNotifications();
            #endregion

            #region [SCRIBBLE STUFF]

            // Reading panel_Scribble.Handle creates the window handle if needed; the Graphics
            // stays tied to that handle for the panel's lifetime.
            g_scribble = Graphics.FromHwnd(panel_Scribble.Handle);

            /* Initialize Scribble Points */

            for (int i = 0; i < m_scribble_pointlist.Length; i++)
            {
                // Fills all 2000 slots so the scribble code can add points without null checks.
                m_scribble_pointlist[i] = new ArrayList();
            }

            panel_Scribble.BackColor = Color.White;

            // Only the pen at the current m_scribble_index is created here, using the program-wide
            // color and thickness.
            m_scribble_pen[m_scribble_index] = new Pen(Program.CurrentPenColor, Program.PenThickness);
            panel_Scribble.Dock = DockStyle.Fill;

            #endregion

            #region [PIC GALLERY STUFF]

            panel_Pics.Dock = DockStyle.Fill;

            initialize_pic_parameters();

            label_XY.Visible = false;
            // These System.Timers timers raise Elapsed on thread-pool threads every 10 ms once
            // enabled; they stay off until the slide animation enables them.
            picTimerLeft.Elapsed += new ElapsedEventHandler(move_pic_offscreen_to_left);
            picTimerLeft.Interval = 10;
            picTimerLeft.Enabled = false;

            picTimerRight.Elapsed += new ElapsedEventHandler(move_pic_offscreen_to_right);
            picTimerRight.Interval = 10;
            picTimerRight.Enabled = false;

           
#endregion

            #region [RAW INPUT STUFF]
            // Usage page 0x01 with usage 0x02 is the HID generic desktop mouse, so every mouse
            // sends raw input to this form.
            rid[0].usUsagePage = 0x01;
            rid[0].usUsage = 0x02;
            // RIDEV_INPUTSINK delivers input even while the form is not in the foreground, and the
            // flag needs a non-zero hwndTarget, which is why the form handle is set.
            rid[0].dwFlags = RIDEV_INPUTSINK;
            rid[0].hwndTarget = this.Handle;

            if (RegisterRawInputDevices(rid, (uint)rid.Length, (uint)Marshal.SizeOf(rid[0])) == false)
            {
                // A failed registration throws out of Form1_Load, so none of the steps after this
                // run.
                throw new ApplicationException("Failed to register raw input device(s).");
            }

            // Due time 0 and an Infinite period make EnumerateOurMouse run once, right away, on a
            // thread-pool thread.
            raw_Timer.Change(0, System.Threading.Timeout.Infinite); // kock off the enumeration


            // NumericUpDown.Value throws ArgumentOutOfRangeException if a saved value lies outside
            // the control's Minimum..Maximum, so the saved settings must fit those ranges.
            numericUpDown_EnumWait.Value = Properties.Settings.Default.EnumWait;
            numericUpDown_toddtest.Value = Properties.Settings.Default.EnumDelay;
            numericUpDown_Iterations.Value = Properties.Settings.Default.EnumIterations;
            numericUpDown_Enumdelay.Value = Properties.Settings.Default.Enumdetectdelay;


            #endregion

            #region [RADIO_BUTTON_DATA]
            // The radio button and m_view are set together so the view state and the shown
            // selection agree.
            if (Properties.Settings.Default.DiagnosticView)
            {
                radioButton_Diagnostic.Checked = true;
                m_view = VIEW.DIAGNOSTIC;
            }
            else
            {
                m_view = VIEW.BASIC;
                radioButton_Basic.Checked = true;
            }
            switch (Properties.Settings.Default.Enumtype)
            {
                case (byte)HID_FIELD_INTERFACE_T.HID_FIELD_INTERFACE_USB_HID:
                    radioButton_HID.Checked = true;
                    break;

                case (byte)HID_FIELD_INTERFACE_T.HID_FIELD_INTERFACE_DIGITIZER:
                    radioButton_Dig.Checked = true;
                    break;

                case (byte)HID_FIELD_INTERFACE_T.HID_FIELD_INTERFACE_MOUSE:
                    radioButton_Mouse.Checked = true;
                    break;

                // Any saved byte that matches none of the three named interfaces also lands here
                // and checks the Rotate button.
                default:  // HID_FIELD_INTERFACE_ROTATE
                    radioButton_Rotate.Checked = true;
                    break;
            }
#endregion

            #region [R_A_M_DATA]

            // Set before any device setup below, which runs at the end of this method.
            m_RAM_Registers.calibrationinset = 25;

            #endregion

            #region [THREADS]
            /* // THREADS */
            m_thread_setup_pksa = new thread_setup_pksa(setup_PKS);
            // The delegate fields are null until these lines run, so nothing may call them before
            // this point in the load.
            m_thread_start_manual_setup = new thread_start_manual_setup(start_manual_setup);
            m_thread_closeout_begin_screen = new thread_closeout_begin_screen(closeout_begin_screen);
            m_thread_hide_begin_panel = new thread_hide_begin_panel(hide_begin_panel);
            m_thread_setup_usb1100 = new thread_setup_usb1100(setup_USB1100);
            m_thread_setup_commport = new thread_setup_commport(setup_comPort);
            m_thread_startup_digitizer = new thread_startup_digitizer(startup_digitizer);
            m_thread_startup_mouse = new thread_startup_mouse(startup_mouse);
            m_thread_startup_HID = new thread_startup_HID(startup_HID);
            m_thread_remove_commport_event = new thread_remove_commport_event(remove_commport_event);
            m_thread_scroll_browser = new thread_scroll_browser(scroll_browser);
            m_thread_update_progresss_bar = new thread_update_progresss_bar(update_progress_bar);
            m_thread_change_ribbongroup_state = new thread_change_ribbongroup_state(change_ribbongroup_state);
            m_thread_toggle_panel_pics_state = new thread_toggle_panel_pics_state(toggle_panel_pics_window_state);
            m_thread_hide_config_page = new thread_hide_config_page(hide_config_page);
            m_thread_update_help_dock = new thread_update_help_dock(update_help_dock_style);
            m_thread_update_cmd_pannel_dock = new thread_update_cmd_pannel_dock(update_cmd_panel_dock);
            m_thread_update_XY = new thread_update_XY(updateXY);
            m_thread_mouse_event = new thread_mouse_event(send_old_style_mouse_event);
            m_thread_update_ram_registers = new thread_update_ram_registers(update_display_with_RAM_data);


            #region [MDI_PARENT]

            this.IsMdiContainer = true;
            // Setting IsMdiContainer adds an MdiClient to Controls; only that control survives the
            // cast and gets the form's back color, while each other control's cast failure is
            // caught and written to the console.
            foreach (Control c in this.Controls)
            {
                try
                {
                    MdiClient client = (MdiClient)c;
                    client.BackColor = this.BackColor;
                }
                catch (System.InvalidCastException exception)
                {
                    Console.WriteLine(exception);
                }
            }
            #endregion

            #region [TIMERS_FOR_PEN_TIMEOUT_AND_DOUBLE_TOUCHES]
            // Reset on a new Stopwatch leaves it stopped at zero; only the move and down
            // stopwatches are started, further down.
            m_stopwatch = new System.Diagnostics.Stopwatch();
            m_move_stopwatch = new System.Diagnostics.Stopwatch();
            m_down_stopwatch = new System.Diagnostics.Stopwatch();
            m_stopwatch.Reset();
            m_move_stopwatch.Reset();
            m_down_stopwatch.Reset();
            #endregion

            #region [OTHER_PANEL_INIT]

            // The pictures and scribble panels stay hidden until the user picks them.
            panel_Pics.Visible = false;
            panel_Scribble.Visible = false;

            progressBar_Status.Visible = false;
            #endregion

            #region [INIT_EEPROM_ARRAY]
            // Sets every EEPROM byte to zero before any device data is read.
            Array.Clear(m_EEPROM_ARRAY, 0, m_EEPROM_ARRAY.Length);
            #endregion

            #region [INIT_COLOR_BUTTON_ARRAYS]

            InitializeBackgroundColorButtons();
            InitializePenColorButtons();
            
            #endregion

            initialize_ribbongroup_states();

            // Pending window messages are processed here, so event handlers can run before the
            // load finishes while m_we_have_loaded is still false.
            Application.DoEvents();

            // Keeps the form above non-topmost windows.
            TopMost = true;


            #endregion

            #region [EQUILIZER_STUFF]

            // The move and down stopwatches start only after the listen parameters are reset.
            reset_listen_parameters();
            m_move_stopwatch.Start();
            m_down_stopwatch.Start();

            #endregion

            #region [POS_STUFF]
            m_food_total = 0;
            m_num_food_items = 0;
            m_item_str = "";
            // The total, count and item string are cleared here, alongside clear_food_items.
            clear_food_items();
            // A monospaced font, so each food line in the list keeps its columns aligned.
            richTextBox_food_items.Font = new System.Drawing.Font("Lucida Console", (float)12,
                System.Drawing.FontStyle.Regular);
            
            // Seeded from the clock by the parameterless constructor, so each run gives a
            // different sequence.
            RandomClass = new Random();        // create a new instance of the random num gen
            m_max_base = 30;
            m_max_low = 50;
            m_max_midrange = 70;
            m_max_high = 50;
            m_max_treble = 30;

            // Each band gauge starts at its stored maximum; only the volume gauge uses a literal
            // 75.
            gaugeContainer_Bass.LinearGauges[0].Pointers[0].Value = m_max_base;
            gaugeContainer_Low.LinearGauges[0].Pointers[0].Value = m_max_low;
            gaugeContainer_Mid.LinearGauges[0].Pointers[0].Value = m_max_midrange;
            gaugeContainer_High.LinearGauges[0].Pointers[0].Value = m_max_high;
            gaugeContainer_Trebel.LinearGauges[0].Pointers[0].Value = m_max_treble;
            gaugeContainer_Volume.LinearGauges[0].Pointers[0].Value = 75;

            ribbon1.TabPages.RemoveAt(4);       // remove people's tab
            panel_POS.Visible = false;
            panel_Equalizer.Visible = false;

            // Demo mode skips the wizard and goes to the POS display; the setting is changed only
            // in memory, and nothing here saves it.
            if (demo_app)
            {
                Properties.Settings.Default.Show_Wizard = false;
                // Removing tab 0 shifts the remaining tabs down by one, so TabPages[2] below is
                // the tab that was at index 3 before this removal.
                ribbon1.TabPages.RemoveAt(0);   // remove config tab
                ribbon1.CurrentTabPage = ribbon1.TabPages[2];   // continue with the other tabs
                ribbon1.Minimized = true;
                setup_display_for_POS();
            }
            else
            {
                // Selects the first tab; the RemoveAt(4) that follows removes the tab that moved
                // into index 4 after the earlier removal.
                ribbon1.CurrentTabPage = ribbon1.TabPages[0];   // continue with the other tabs
                ribbon1.TabPages.RemoveAt(4);
                setup_display_for_config();
            }

#endregion

            #region [LOAD_HELP_FILE]
            try
            {
                // Loads Help\Overview.html from the startup folder; the empty catch stops a
                // navigation failure from ending the load.
                webBrowser1.Navigate(Path.Combine(Application.StartupPath, "Help", "Overview.html"));
            }
            catch { };
            #endregion
           
            string stringed_version;

            // The LED control lives in the status bar pane.
            PKSA_Status_LED = new CustomLED();
            statusBarPane1.Controls.Add(PKSA_Status_LED);
            
            #region [GET_GUI_INFO]
            stringed_version = "";
            // get_GUI_info fills stringed_version by reference, and the same text is reused for
            // the welcome message below.
            Communications.get_GUI_info(ref stringed_version);
            label_Version.Text = "Ver: " + stringed_version;
            #endregion

            // Mouse Listen Stuff
            Communications.m_CommMode = (Communications.COMM_MODE)Properties.Settings.Default.Comm_Mode;
            m_report_mode = (REPORT_MODE)Properties.Settings.Default.PenMode;
            // A saved 0 docks the command panel left; any other value docks it right.
            if (Properties.Settings.Default.CmdDockStyle == 0)
                panel_Commands.Dock = DockStyle.Left;
            else
                panel_Commands.Dock = DockStyle.Right;

#region [ATTACH_TO_ANY_DEVICE_ENUM_MSGS]
            try
            {
                // Subscribes to static library events, so the handlers run on whatever thread the
                // library raises them from.
                PICkitS.USBRead.DataAvailable += new PICkitS.USBRead.DataNotifier(Handle_Event_Data);
                Tub.USBRead.FIFOHasBeenUpdated += new Tub.USBRead.ReadFIFOUpdated(USBRead_FIFOHasBeenUpdated);
            }
            catch (Exception)
            {
                // The error is reported only when a transaction form exists; otherwise the failure
                // is silent and loading goes on.
                if (m_num_trans_forms > 0)
                    Transactions.m_thread_update_trans_form.BeginInvoke(false,
                        "Error linking to dll.  Verify both PICkitS.dll and TUB.dll are in your working directory.", Color.Red, true, false, null, null);
            }

            // Outside the try block, so a failure here throws out of Form1_Load.
            PICkitS.USBWrite.Tell_Host_PKSA_Needs_Reset += new PICkitS.USBWrite.GUINotifierLockUp(USBWrite_Tell_Host_PKSA_Needs_Reset);

#endregion


            #region [CONTINUE_LOAD_FOMR_STUFF]

            // Waits up to 10 seconds for the splash-done signal; the result is ignored, so loading
            // goes on after a timeout as well.
            Splash.CloseForm();
            // if the splashscreen is open...wait for it to close
            Program.m_splashscreen_done.WaitOne(10000, false);
            
            // set focus
            this.WindowState = FormWindowState.Maximized;
            this.Activate();//brings window to the front
            // Runs after maximizing so the POS controls are laid out against the final form size.
            resize_pos_controls();

            #region [BEGIN_SCREEN_STUFF]

            checkBox_Begin_Screen.Checked = Properties.Settings.Default.ShowBeginScreen;
            initialize_begin_screen();

            // Demo mode always takes the direct path, even when the begin screen is enabled.
            if (Properties.Settings.Default.ShowBeginScreen && !demo_app)
            {
                display_begin_window();
            }
            else
            {

                display_new_trans_window();     // always need this first (step after splash)

                // Applies the view chosen earlier from the DiagnosticView setting.
                set_correct_view();

                String stringed_version1 = String.Format("\nWelcome to the Contoso AR Configuration Utility version {0}", stringed_version);
                
                // Invoke runs the update synchronously and is skipped when no transaction form
                // exists.
                if (m_num_trans_forms > 0) Transactions.m_thread_update_trans_form.Invoke(false, stringed_version1, Color.Blue, true, false);

                switch (Communications.m_CommMode)
                {
                    case Communications.COMM_MODE.RS232USART:
                        {
                            // Passed by reference as false; whatever setup_comPort writes back is
                            // not used here.
                            bool b_target_the_found_target = false;
                            setup_comPort(ref b_target_the_found_target);
                        }
                        break;
                
                    case Communications.COMM_MODE.USB:
                    case Communications.COMM_MODE.DIGITIZER:
                    case Communications.COMM_MODE.MOUSE:
                        // Three comm modes share the USB setup, called with false.
                        setup_USB1100(false);	
                        break;
                    
                    case Communications.COMM_MODE.USART:
                    case Communications.COMM_MODE.I2C:
                    case Communications.COMM_MODE.SPI:
                        // The USART, I2C and SPI modes all go through setup_PKS.
                        setup_PKS();
                        break;
                
                    default:
                        break;
                }
            }
            #endregion



            // Set last, so any code that checks this flag sees false while any earlier step,
            // including the DoEvents call, is still running.
            m_we_have_loaded = true;

#endregion
        }

        #endregion
        #endregion
    }
}
