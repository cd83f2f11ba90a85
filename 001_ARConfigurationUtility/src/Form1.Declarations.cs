/*
 * Declares every field Form1 holds: the controls that InitializeComponentPart3 and the other
 * InitializeComponent parts create and wire, constants, small enums, static data other classes can
 * reach, delegate and child-window references, runtime state, layout ratios, and the user32
 * functions called through P/Invoke. Nothing here runs by itself. Each field starts at its default
 * (null, false, 0 or 0.0) until the layout code or a handler assigns it. The exceptions are
 * m_slope and b_intercept, whose initializers run when the form is constructed, before the
 * constructor body. Static members exist once per process, so every Form1 instance and any other
 * class shares the same serial port, event, threads and public delegates. The raw input, device
 * notification and message constants go with the extern functions at the end.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace ARConfigurationUtility
{
    /// <summary>
    /// Form1's control fields (as created in InitializeComponent), its other fields, constants,
    /// nested enums and the Windows API it calls.
    /// </summary>
    public partial class Form1 : Form
    {
        #region [DESIGNER_CONTROLS]
        private System.ComponentModel.IContainer components = null;
        private Elegant.Ui.FormFrameSkinner formFrameSkinner1;
        private Elegant.Ui.ComboBox comboBox_PenUpMode;
        private Elegant.Ui.ComboBox comboBox_PenDownMode;
        private Elegant.Ui.ComboBox comboBox_PenMovementMode;
        private Elegant.Ui.NumericUpDown numericUpDown_PenStateReportDelay;
        private Elegant.Ui.NumericUpDown numericUpDown_PenUpDelay;
        private Elegant.Ui.CheckBox checkBox_Enable_Calibrated_Coord;
        private Elegant.Ui.NumericUpDown numericUpDown_TouchReport_Delay;
        private Elegant.Ui.NumericUpDown numericUpDown_CalibrationInset;
        private Elegant.Ui.NumericUpDown numericUpDown_SleepDelay;
        private Elegant.Ui.NumericUpDown numericUpDown_SpeedThreshold;
        private Elegant.Ui.NumericUpDown numericUpDownAccuracyFilterSlow;
        private Elegant.Ui.NumericUpDown numericUpDown_AccuracyFilterFast;
        private Elegant.Ui.ComboBox comboBox_SamplingSlow;
        private Elegant.Ui.ComboBox comboBox_SamplingFast;
        private Elegant.Ui.NumericUpDown numericUpDown_SensitivityFilter;
        private Elegant.Ui.NumericUpDown numericUpDown_TouchThreshold;
        /// <summary>
        /// Both KeyPress (ribbon1_Keypress) and PreviewKeyDown (ribbon1_Keypress2) are wired, so
        /// one key can reach both handlers. PreviewKeyDown fires first for every key. KeyPress
        /// follows only for keys that produce a character.
        /// </summary>
        private Elegant.Ui.Ribbon ribbon1;
        private Elegant.Ui.RibbonTabPage Config;
        private Elegant.Ui.RibbonGroup ribbonGroup_Tools;
        private Elegant.Ui.Button button_PKSA;
        private Elegant.Ui.Button button_EEPROM;
        private Elegant.Ui.Button button_Transactions;
        private Elegant.Ui.Button button_Scripts;
        private Elegant.Ui.Button button_Wizard;
        private Elegant.Ui.Button button_Options;
        private Elegant.Ui.RibbonGroup ribbonGroup_Threshold;
        private Elegant.Ui.RibbonGroup ribbonGroup_Filter;
        private Elegant.Ui.RibbonGroup ribbonGroup_Calibration;
        private Elegant.Ui.RibbonGroup ribbonGroup_Pen;
        private Elegant.Ui.RibbonGroup ribbonGroup9;
        private Elegant.Ui.TextBox textBox_Ram_Offset;
        private Elegant.Ui.TextBox textBox_Ram_Value;
        private Elegant.Ui.Button button_Ram_Read;
        private Elegant.Ui.Button button_Ram_Write;
        private Elegant.Ui.RibbonGroup ribbonGroup_AR1100;
        private Elegant.Ui.CheckBox checkBox_EEV;
        private Elegant.Ui.CheckBox checkBox_CALV;
        private Elegant.Ui.CheckBox checkBox_DRT;
        private Elegant.Ui.Separator separator1;
        private Elegant.Ui.NumericUpDown numericUpDown_Risetime_Default;
        private Elegant.Ui.NumericUpDown numericUpDown_Risetime_Correction;
        private Elegant.Ui.NumericUpDown numericUpDown_Dither;
        private Elegant.Ui.CheckBox checkBox_TEN;
        private Elegant.Ui.CheckBox checkBox_Verbose_Cal;
        private Elegant.Ui.CheckBox checkBox_DRT_Write;
        private Elegant.Ui.Label label1;
        private Elegant.Ui.CheckBox checkBox_Rise_Time;
        private Elegant.Ui.CheckBox checkBox_RTC;
        private Elegant.Ui.CheckBox checkBox_RTR;
        private Elegant.Ui.CheckBox checkBox_SP;
        private Elegant.Ui.CheckBox checkBox_MM;
        private Elegant.Ui.RibbonTabPage DrawDemo;
        private Elegant.Ui.RibbonGroup ribbonGroup5;
        private Elegant.Ui.Button button3;
        private Elegant.Ui.Button button2;
        private Elegant.Ui.ToggleButton toggleButton_Cursor;
        private Elegant.Ui.Button button8;
        private Elegant.Ui.Button button_Full_Screen;
        private Elegant.Ui.RibbonGroup PenColorGroup;
        private Elegant.Ui.RibbonGroup DrawingGroup;
        private Elegant.Ui.RibbonTabPage EqualizerDemo;
        private Elegant.Ui.RibbonTabPage POSDemo;
        private Elegant.Ui.RibbonTabPage PictureDemo;
        private Elegant.Ui.RibbonGroup ribbonGroup6;
        private Elegant.Ui.Button button_Select_Pics;
        private Elegant.Ui.Gallery gallery_Pics;
        private Elegant.Ui.Button button_Edit_Reset;
        private Elegant.Ui.Button button_ArrangePics;
        private Elegant.Ui.RibbonGroup ribbonGroup7;
        private Elegant.Ui.Label label2;
        private Elegant.Ui.ToggleButton toggleButton_Cycle_Pics;
        private Elegant.Ui.Button button_Fast_Sildeshow;
        private Elegant.Ui.Button button_Slow_Slideshow;
        private Elegant.Ui.RibbonTabPage Sales;
        /// <summary>
        /// Sits at x 222 in statusBarPane2, just past label_Status, which starts at x 5 and is 215
        /// wide.
        /// </summary>
        private Elegant.Ui.ProgressBar progressBar_Status;
        /// <summary>
        /// Docked to the bottom at y 1039, 22 high. Its notifications area (870) and controls area
        /// (260) add up to the 1130 form width. The panes inside follow the same sums: 380 + 150 on
        /// the left and 110 + 150 on the right.
        /// </summary>
        private Elegant.Ui.StatusBar statusBar1;
        private Elegant.Ui.StatusBarNotificationsArea statusBarNotificationsArea1;
        private Elegant.Ui.StatusBarPane statusBarPane2;
        private Elegant.Ui.Label label_Status;
        private Elegant.Ui.StatusBarPane statusBarPane3;
        private Elegant.Ui.Label label_XY;
        private Elegant.Ui.StatusBarControlsArea statusBarControlsArea1;
        private Elegant.Ui.StatusBarPane statusBarPane1;
        private Elegant.Ui.Label label_PKSA;
        private Elegant.Ui.StatusBarPane statusBarPane_Version;
        private Elegant.Ui.Label label_Version;
        private Elegant.Ui.Button button_Calibrate;
        private Elegant.Ui.Button button_Save_To_EE;
        private Elegant.Ui.Button button_Read_Offset;
        private Elegant.Ui.Button button_Disable;
        private Elegant.Ui.Button button_Enable;
        private Elegant.Ui.Button button_Read_Config;
        /// <summary>
        /// Laid out at x 0, y 144, 150 wide and 895 high, so it ends at 1039, where statusBar1
        /// begins. panel_Scribble and panel_Pics start at x 150 and are 980 wide, filling the rest
        /// of the 1130 width.
        /// </summary>
        private Elegant.Ui.Panel panel_Commands;
        private Elegant.Ui.RadioButton radioButton_Diagnostic;
        /// <summary>
        /// radioButton_Basic and radioButton_Diagnostic share the group name "View", while the four
        /// enum test radio buttons use "EnumType". The two sets are therefore grouped apart, and
        /// one button in each can be checked at the same time.
        /// </summary>
        private Elegant.Ui.RadioButton radioButton_Basic;
        private Elegant.Ui.Label label21;
        private Elegant.Ui.Button button_Load_EE_File;
        private Elegant.Ui.Label label6;
        private Elegant.Ui.NumericUpDown numericUpDown_Enumdelay;
        private Elegant.Ui.CheckBox checkBox_read_fw;
        private Elegant.Ui.Label label5;
        private Elegant.Ui.NumericUpDown numericUpDown_Iterations;
        private Elegant.Ui.Label label4;
        private Elegant.Ui.RadioButton radioButton_Rotate;
        private Elegant.Ui.RadioButton radioButton_Mouse;
        private Elegant.Ui.RadioButton radioButton_Dig;
        private Elegant.Ui.RadioButton radioButton_HID;
        private Elegant.Ui.Label label3;
        /// <summary>
        /// On all four enum test spinners the layout code sets only Maximum, to 10000, and hides
        /// each one with its label. Each spinner has its own ValueChanged handler.
        /// </summary>
        private Elegant.Ui.NumericUpDown numericUpDown_EnumWait;
        /// <summary>
        /// On screen this spinner sits beside label7, "Enum Delay", and numericUpDown_Enumdelay
        /// sits beside label6, "Detect Delay". Match them by label position, not by field name.
        /// </summary>
        private Elegant.Ui.NumericUpDown numericUpDown_toddtest;
        private Elegant.Ui.Button button_ToddTest2;
        /// <summary>
        /// Its Click goes to button_Norvetro_Click, and button_ToddTest2 goes to
        /// button_NorvetroTest2_Click. Both start hidden and sit side by side at y 654, each 68
        /// wide.
        /// </summary>
        private Elegant.Ui.Button button_Todd;
        private Elegant.Ui.Label label_AR1100;
        private Elegant.Ui.Label label7;
        /// <summary>
        /// Only this heading gets a MouseDown handler, label_Commands_MouseDown; label_AR1100 above
        /// it has none.
        /// </summary>
        private Elegant.Ui.Label label_Commands;
        private Elegant.Ui.Button button_Download_FW;
        private Elegant.Ui.Button button_Toggle_Power;
        private Elegant.Ui.Button button_Reset_PKSA;
        private Elegant.Ui.Button button_Veriify_Comm;
        private Elegant.Ui.Button button_Restore_Defaults;
        /// <summary>
        /// Starts at 3000 ms, inside the MIN_SLIDESHOW_INTERVAL to MAX_SLIDESHOW_INTERVAL range
        /// that the speed buttons move within.
        /// </summary>
        private System.Windows.Forms.Timer timer_Pics;
        /// <summary>
        /// Set to 20 ms, about 50 ticks a second. A System.Windows.Forms.Timer ticks on the UI
        /// thread, so its Tick handler can touch controls directly. A slow handler delays later
        /// ticks rather than overlapping them.
        /// </summary>
        private System.Windows.Forms.Timer timer_Fade;
        /// <summary>
        /// Ticks every 100 ms, ten times a second, on the UI thread like the two timers above.
        /// </summary>
        private System.Windows.Forms.Timer timer_Equalizer;
        /// <summary>
        /// Handles Paint, MouseDown, MouseMove, MouseUp and Resize. It gets the same location and
        /// size as panel_Pics (980 by 895 at x 150, y 144), so the two panels overlap exactly.
        /// </summary>
        private System.Windows.Forms.Panel panel_Scribble;
        /// <summary>
        /// A child of panel_Scribble with no Location set in the layout code, so it starts at the
        /// panel's top-left corner until moved. button_Full_Screen_Clear is the same.
        /// </summary>
        private Elegant.Ui.Button button_Full_Screen_Back;
        private Elegant.Ui.Button button_Full_Screen_Clear;
        /// <summary>
        /// Besides the four panels it also holds webBrowser1 directly. It handles Paint, Click,
        /// DoubleClick and Resize. panel_Webbrowser and webBrowser1 start hidden.
        /// </summary>
        private Form1.DoubleBufferPicturePanel panel_Pics;
        /// <summary>
        /// A plain Panel holding the seven gauge containers, with its own Resize handler. It is
        /// laid out at 1032 by 680 inside panel_Pics.
        /// </summary>
        private System.Windows.Forms.Panel panel_Equalizer;
        /// <summary>
        /// Holds twenty controls at 670 by 490. label12 ("Wires") and label13 ("Calibration") are
        /// captions at x 394 beside the drop-downs.
        /// </summary>
        private Elegant.Ui.Panel panel_Begin;
        private Elegant.Ui.Label label13;
        private Elegant.Ui.Label label12;
        private Elegant.Ui.Label label11;
        private Elegant.Ui.DropDown dropDown_Cal_Points;
        private Elegant.Ui.PopupMenu popupMenu3;
        private Elegant.Ui.Button button_DD_SkipCalibration;
        private Elegant.Ui.Button button_DD_4Point;
        private Elegant.Ui.Button button_DD_9Point;
        private Elegant.Ui.Button button_DD_25Point;
        private Elegant.Ui.DropDown dropDown_Num_Wires;
        private Elegant.Ui.PopupMenu popupMenu2;
        private Elegant.Ui.Button button_DD_4Wire;
        private Elegant.Ui.Button button_DD_5Wire;
        private Elegant.Ui.Button button_DD_8Wire;
        private Elegant.Ui.DropDown dropDown_Comm;
        private Elegant.Ui.PopupMenu popupMenu1;
        private Elegant.Ui.Button button_DD_Mouse;
        private Elegant.Ui.Button button_DD_Digitizer;
        private Elegant.Ui.Button button_DD_HID;
        private Elegant.Ui.Button button_DD_Serial;
        private Elegant.Ui.Separator separator2;
        private Elegant.Ui.Button button_DD_I2C;
        private Elegant.Ui.Button button_DD_SPI;
        private Elegant.Ui.Button button_DD_USART;
        private Elegant.Ui.CheckBox checkBox_Begin_Screen;
        private Elegant.Ui.Label label9;
        private Elegant.Ui.Label label10;
        private Elegant.Ui.Button button_Expert;
        private Elegant.Ui.Label label8;
        private Elegant.Ui.Label label14;
        private Elegant.Ui.Label label15;
        private Elegant.Ui.Button button_Manual;
        private Elegant.Ui.Label label16;
        private Elegant.Ui.Label label17;
        private Elegant.Ui.Label label18;
        private Elegant.Ui.Label label19;
        private Elegant.Ui.Label label20;
        private Elegant.Ui.Button button_Begin_Wizard;
        private Elegant.Ui.Panel panel_Webbrowser;
        private Elegant.Ui.Button button_Down;
        private Elegant.Ui.Button button_Up;
        private Elegant.Ui.Button button_Home;
        private System.Windows.Forms.TextBox textBox_Address;
        private Elegant.Ui.Button button_Nav_Right;
        private Elegant.Ui.Button button_Nav_Left;
        private System.Windows.Forms.WebBrowser webBrowser1;
        /// <summary>
        /// All seven gauge containers are children of panel_Equalizer. The freq_ ratio fields below
        /// use the same short names (bass, low, mid, high, treble, volume).
        /// </summary>
        private Dundas.Gauges.WinControl.GaugeContainer gaugeContainer_Trebel;
        private Dundas.Gauges.WinControl.GaugeContainer gaugeContainer_Freq;
        private Dundas.Gauges.WinControl.GaugeContainer gaugeContainer_High;
        private Dundas.Gauges.WinControl.GaugeContainer gaugeContainer_Volume;
        private Dundas.Gauges.WinControl.GaugeContainer gaugeContainer_Low;
        private Dundas.Gauges.WinControl.GaugeContainer gaugeContainer_Bass;
        private Dundas.Gauges.WinControl.GaugeContainer gaugeContainer_Mid;
        private System.Windows.Forms.Panel panel_POS;
        private Elegant.Ui.Button button_Numdec;
        private Elegant.Ui.Button button16;
        private Elegant.Ui.Button button_Num3;
        private System.Windows.Forms.RichTextBox richTextBox_food_items;
        private Elegant.Ui.Button button_Num2;
        private Elegant.Ui.Button button13;
        private Elegant.Ui.Button button_NumEnter;
        private Elegant.Ui.Button button12;
        private Elegant.Ui.Button button_Num6;
        private Elegant.Ui.Button button11;
        private Elegant.Ui.Button button_Num5;
        private Elegant.Ui.Button button6;
        private Elegant.Ui.Button button_Num0;
        private Elegant.Ui.Button button7;
        private Elegant.Ui.Button button_Num1;
        private Elegant.Ui.Button button5;
        private Elegant.Ui.Button button_Num4;
        private Elegant.Ui.Button button9;
        private Elegant.Ui.Button button_NumCL;
        private Elegant.Ui.Button button10;
        private Elegant.Ui.Button button_Num9;
        private Elegant.Ui.Button button4;
        private Elegant.Ui.Button button_Num8;
        private Elegant.Ui.Button button14;
        private Elegant.Ui.Button button_Num7;
        private Elegant.Ui.Button button15;
        #endregion

        #region [CONSTANTS]
        /// <summary>
        /// The Win32 raw input message. Its lParam is the handle that GetRawInputData reads, with
        /// RID_INPUT as the command.
        /// </summary>
        private const int WM_INPUT = 0x00FF;
        /// <summary>
        /// Sent to top-level windows after the display resolution changes. Its lParam packs the new
        /// width in the low word and the height in the high word.
        /// </summary>
        private const int WM_DISPLAYCHANGE = 0x007E;
        /// <summary>
        /// The device change broadcast. Its wParam is an event code such as DBT_DEVICEARRIVAL or
        /// DBT_DEVICEREMOVECOMPLETE, and for those events lParam points at a DEV_BROADCAST_HDR.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x0219;
        /// <summary>
        /// Sent through SendMessage with SB_BOTTOM as wParam and lParam 0, it scrolls a window's
        /// vertical bar to its end.
        /// </summary>
        private const int WM_VSCROLL = 0x0115;
        private const int SB_BOTTOM = 7;
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        /// <summary>
        /// The device type written into the filter passed to RegisterDeviceNotification, asking for
        /// device interface arrival and removal events.
        /// </summary>
        private const int DBT_DEVTYP_DEVICEINTERFACE = 5;
        /// <summary>
        /// Flags value 0 tells RegisterDeviceNotification that hRecipient is a window handle, so
        /// events arrive at that window as WM_DEVICECHANGE.
        /// </summary>
        private const int DEVICE_NOTIFY_WINDOW_HANDLE = 0;
        /// <summary>
        /// Raw input registration flag: the window receives input even when it is not in the
        /// foreground. Windows requires hwndTarget to be set when this flag is used.
        /// </summary>
        private const int RIDEV_INPUTSINK = 0x00000100;
        /// <summary>
        /// Declared uint to match the uiCommand parameter of GetRawInputData. It asks for the whole
        /// RAWINPUT block rather than only its header.
        /// </summary>
        private const uint RID_INPUT = 0x10000003;
        /// <summary>
        /// The dwType value in a raw input header or device list entry that marks a mouse.
        /// </summary>
        private const int RIM_TYPEMOUSE = 0;

        // The layout code also uses these three as plain numbers (sizes, tab index, gauge scale).
        private const int NUM_GALLERY_ITEMS = 20;           // pictures the gallery holds; raw mouse scan attempts
        private const int PEN_UP_TIMEOUT = 100;             // ms without a report before the pen counts as up
        private const int MAX_NUM_SCRIBBLE_LINES = 2000;    // scribble strokes; also the raw mouse scan period in ms
        private const int MIN_SLIDESHOW_INTERVAL = 500;     // ms; also the step of the speed buttons
        private const int MAX_SLIDESHOW_INTERVAL = 10000;   // ms
        #endregion

        #region [ENUMS]
        /// <summary>
        /// LEFT is 0, so it is the default of any field of this type. The layout code also docks
        /// panel_Commands left.
        /// </summary>
        private enum CMD_PANEL_DOCK_STYLE { LEFT, RIGHT };
        /// <summary>
        /// Adds NONE (2) to the two sides of CMD_PANEL_DOCK_STYLE, so any mapping from this enum to
        /// a dock position needs a third case.
        /// </summary>
        private enum HELP_DOCK_STYLE { LEFT, RIGHT, NONE };
        /// <summary>
        /// Members are 0 to 3, in the same order as the EnumType radio buttons HID, Digitizer,
        /// Mouse and Rotate. Casting an int outside 0..3 to this type still compiles and yields an
        /// unnamed value.
        /// </summary>
        private enum HID_FIELD_INTERFACE_T { HID_FIELD_INTERFACE_USB_HID, HID_FIELD_INTERFACE_DIGITIZER, HID_FIELD_INTERFACE_MOUSE, HID_FIELD_INTERFACE_ROTATE };
        #endregion

        #region [SHARED_DATA]
        /// <summary>
        /// Public static: one copy for the process, readable and writable from any class without a
        /// Form1 reference.
        /// </summary>
        public static RAM_REGISTERS m_RAM_Registers;
        /// <summary>
        /// Static like the field above and null until assigned. A second Form1 would share this
        /// port rather than own one.
        /// </summary>
        public static SerialPort m_serialPort;
        /// <summary>
        /// An AutoResetEvent: each Set releases one waiting thread and then resets. A Set with no
        /// waiter stays pending until the next WaitOne. AR1100_was_just_attached below behaves the
        /// same but belongs to one form.
        /// </summary>
        public static AutoResetEvent PKS_was_just_attached;
        /// <summary>
        /// Its type matches the return value of RegisterDeviceNotification and the argument of
        /// UnregisterDeviceNotification. IntPtr.Zero, its starting value, is also what registration
        /// returns on failure.
        /// </summary>
        private static IntPtr DeviceNotificationHandle;
        /// <summary>
        /// Static, so these two threads are shared by every Form1 and outlive any one of them. Both
        /// stay null until assigned.
        /// </summary>
        private static Thread m_bass_pointer_thread;
        private static Thread m_browser_scroll_thread;
        #endregion

        #region [THREAD_DELEGATES]
        /// <summary>
        /// The public static delegates are reachable from any class through Form1 and are shared by
        /// all instances. The private ones, from m_thread_change_ribbongroup_state down, belong to
        /// one form. All are null until assigned, so invoking one early throws
        /// NullReferenceException.
        /// </summary>
        public static thread_remove_commport_event m_thread_remove_commport_event;
        public static thread_setup_commport m_thread_setup_commport;
        public static thread_setup_pksa m_thread_setup_pksa;
        public static thread_startup_digitizer m_thread_startup_digitizer;
        public static thread_startup_HID m_thread_startup_HID;
        public static thread_startup_mouse m_thread_startup_mouse;
        public static thread_update_progresss_bar m_thread_update_progresss_bar;
        public static thread_update_ram_registers m_thread_update_ram_registers;
        public static thread_hide_config_page m_thread_hide_config_page;               // the three used by Options
        public static thread_update_cmd_pannel_dock m_thread_update_cmd_pannel_dock;
        public static thread_update_help_dock m_thread_update_help_dock;
        private thread_change_ribbongroup_state m_thread_change_ribbongroup_state;
        private thread_closeout_begin_screen m_thread_closeout_begin_screen;
        private thread_hide_begin_panel m_thread_hide_begin_panel;
        private thread_mouse_event m_thread_mouse_event;
        private thread_scroll_browser m_thread_scroll_browser;
        private thread_setup_usb1100 m_thread_setup_usb1100;
        private thread_start_manual_setup m_thread_start_manual_setup;
        private thread_toggle_panel_pics_state m_thread_toggle_panel_pics_state;
        private thread_update_XY m_thread_update_XY;
        #endregion

        #region [CHILD_WINDOWS]
        /// <summary>
        /// Each child window reference is null until that window is created.
        /// </summary>
        private Transactions m_trans_form;
        private Options m_options;
        private Scripts m_scripts;
        private PKSA m_pksa;
        private AR1100Diagnostic m_ar1100;
        private EEPROM m_EEPROM;
        private Firmware m_firmware;
        private Wizard m_wizard;
        private Help m_help;
        private CustomLED PKSA_Status_LED;
        #endregion

        #region [STATE]
        private GUI_MODE m_gui_mode;
        private VIEW m_view;
        private REPORT_MODE m_report_mode;
        private PANEL_PICS_MODE m_panel_mode;
        private PANEL_VIEW_MODE m_panel_view_mode;
        private EQUALIZER_POINTER_DIRECTION m_bass_pointer_direction;
        private BROWSER_SCROLL_DIRECTION m_browser_scroll_direction;
        private bool m_we_have_loaded;
        private bool m_welcome;
        private bool m_we_are_timing_this_enumeration;
        private bool m_we_need_to_finish_manual_setup;
        private bool m_we_need_to_finish_setting_the_defaults;
        private bool mb_this_is_a_begin_screen_cal;
        private bool m_invalidRadioSelection;
        private bool m_performing_verbose_cal;
        private bool m_control_key_down;
        private bool m_mouseWasUsedForTab;
        private bool m_need_to_show_scribble;
        private bool m_scribble_cursor_hidden;
        private bool m_scribble_mouse_down;
        private bool m_mouse_down;
        private bool m_browser_mouse_down;
        private bool m_decimal_is_in_str;
        private bool isFullScreen;
        private int m_browser_total_scroll_Y;
        private int m_screen_width, m_screen_height, m_monitor_x_offset, m_monitor_y_offset;
        private int currentLeft, currentTop, currentWidth, currentHeight, currentBorderWidth, taskBarHeight;
        private FormWindowState currentWindowState;
        private int m_last_X, m_last_Y;
        /// <summary>
        /// Plain int counters. C# arithmetic is unchecked by default, so one increment past
        /// int.MaxValue wraps to int.MinValue instead of throwing.
        /// </summary>
        private int m_touch_count, m_error_count, m_bad_byte_counter, m_spike_byte_counter, m_listen_byte_count;
        private int m_total_report_byte_count, m_last_total_report_byte_count, m_total_touch_report_count;
        private int raw_mouse_attempt_counter;
        private int m_pics_count, m_num_of_pics_displayed, m_current_pics_index, m_fade_counter;
        private int m_max_base, m_max_low, m_max_midrange, m_max_high, m_max_treble;
        private int m_num_food_items;
        private double m_food_total;
        private string m_item_str;
        // Maps the slide show interval onto the speed bar: MIN_SLIDESHOW_INTERVAL gives 100, MAX_SLIDESHOW_INTERVAL 0.
        private float m_slope = 100f / (MAX_SLIDESHOW_INTERVAL - MIN_SLIDESHOW_INTERVAL);
        /// <summary>
        /// The 100f literal keeps both divisions in float; with integer 100 the slope would be 100
        /// / 9500 = 0. Applied as m_slope * interval + b_intercept, 500 ms gives 0, 10000 ms gives
        /// 100, and the 3000 ms that timer_Pics starts with gives about 26.3.
        /// </summary>
        private float b_intercept = -100f * MIN_SLIDESHOW_INTERVAL / (MAX_SLIDESHOW_INTERVAL - MIN_SLIDESHOW_INTERVAL);
        /// <summary>
        /// A Graphics wraps a native drawing surface, so it is only usable while that surface
        /// exists and should be disposed by whoever creates it.
        /// </summary>
        private Graphics g_scribble;
        private Random RandomClass;
        private AutoResetEvent AR1100_was_just_attached;
        /// <summary>
        /// Each Stopwatch is null until constructed and measures elapsed time from Start, using the
        /// high-resolution counter where one exists.
        /// </summary>
        private Stopwatch m_stopwatch, m_move_stopwatch, m_down_stopwatch;
        /// <summary>
        /// System.Threading.Timer callbacks run on thread-pool threads, so these five fire off the
        /// UI thread, unlike the three Windows Forms timers. Any control they touch has to be
        /// reached by marshalling back to the form.
        /// </summary>
        private System.Threading.Timer m_TouchStartTimer, m_FinishEnumerationTimer, m_FrameStartTimer, NorvetroTimer, raw_Timer;
        #endregion

        #region [LAYOUT_RATIOS]
        /// <summary>
        /// Each named control gets either a width and height ratio or a start x and y ratio. All
        /// start at 0.0, so a size or position computed from them before they are set comes out as
        /// 0.
        /// </summary>
        private double freq_display_width_ratio, freq_display_height_ratio, freq_bass_width_ratio, freq_bass_height_ratio;
        private double freq_slider_width_ratio, freq_slider_height_ratio, freq_volume_width_ratio, freq_volume_height_ratio;
        private double freq_display_startx_ratio, freq_display_starty_ratio, freq_bass_startx_ratio, freq_bass_starty_ratio;
        private double freq_low_startx_ratio, freq_low_starty_ratio, freq_mid_startx_ratio, freq_mid_starty_ratio;
        private double freq_high_startx_ratio, freq_high_starty_ratio, freq_treble_startx_ratio, freq_treble_starty_ratio;
        private double freq_volume_startx_ratio, freq_volume_starty_ratio;
        private double pos_big_button_width_ratio, pos_big_button_height_ratio, pos_little_button_width_ratio, pos_little_button_height_ratio;
        private double pos_zero_button_width_ratio, pos_zero_button_height_ratio, pos_enter_button_width_ratio, pos_enter_button_height_ratio;
        private double pos_del_button_width_ratio, pos_del_button_height_ratio, pos_dec_button_width_ratio, pos_dec_button_height_ratio;
        private double pos_richtextbox_width_ratio, pos_richtextbox_height_ratio, pos_big_button16_startx_ratio, pos_big_button16_starty_ratio;
        private double pos_big_button12_startx_ratio, pos_big_button12_starty_ratio, pos_big_button14_startx_ratio, pos_big_button14_starty_ratio;
        private double pos_big_button9_startx_ratio, pos_big_button9_starty_ratio, pos_big_button13_startx_ratio, pos_big_button13_starty_ratio;
        private double pos_big_button6_startx_ratio, pos_big_button6_starty_ratio, pos_big_button5_startx_ratio, pos_big_button5_starty_ratio;
        private double pos_big_button10_startx_ratio, pos_big_button10_starty_ratio, pos_big_button4_startx_ratio, pos_big_button4_starty_ratio;
        private double pos_big_button7_startx_ratio, pos_big_button7_starty_ratio, pos_big_button15_startx_ratio, pos_big_button15_starty_ratio;
        private double pos_big_button11_startx_ratio, pos_big_button11_starty_ratio, pos_little_button0_startx_ratio, pos_little_button0_starty_ratio;
        private double pos_little_button1_startx_ratio, pos_little_button1_starty_ratio, pos_little_button2_startx_ratio, pos_little_button2_starty_ratio;
        private double pos_little_button3_startx_ratio, pos_little_button3_starty_ratio, pos_little_button4_startx_ratio, pos_little_button4_starty_ratio;
        private double pos_little_button5_startx_ratio, pos_little_button5_starty_ratio, pos_little_button6_startx_ratio, pos_little_button6_starty_ratio;
        private double pos_little_button7_startx_ratio, pos_little_button7_starty_ratio, pos_little_button8_startx_ratio, pos_little_button8_starty_ratio;
        private double pos_little_button9_startx_ratio, pos_little_button9_starty_ratio, pos_little_buttonEnter_startx_ratio, pos_little_buttonEnter_starty_ratio;
        private double pos_little_buttonDec_startx_ratio, pos_little_buttonDec_starty_ratio, pos_little_buttonDel_startx_ratio, pos_little_buttonDel_starty_ratio;
        private double pos_richtextbox_startx_ratio, pos_richtextbox_starty_ratio;
        #endregion

        #region [WINDOWS_API]
        /// <summary>
        /// cbSize must be the byte size of one RAWINPUTDEVICE, and uiNumDevices the array length.
        /// The call returns false on failure, and without SetLastError the error code is not kept.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool RegisterRawInputDevices(RAWINPUTDEVICE[] pRawInputDevices, uint uiNumDevices, uint cbSize);

        /// <summary>
        /// Called first with IntPtr.Zero to get the device count in puiNumDevices, then with a
        /// buffer of that many RAWINPUTDEVICELIST entries. It returns (uint)-1, read as 4294967295,
        /// on error.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern uint GetRawInputDeviceList(IntPtr pRawInputDeviceList, ref uint puiNumDevices, uint cbSize);

        /// <summary>
        /// Uses the same two-step pattern: a zero pData fills pcbSize with the size needed, then a
        /// buffer of that size receives the data named by uiCommand.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern uint GetRawInputDeviceInfo(IntPtr hDevice, uint uiCommand, IntPtr pData, ref uint pcbSize);

        /// <summary>
        /// hRawInput is the lParam of WM_INPUT. With RID_INPUT and a zero pData it reports the size
        /// only. cbSizeHeader must equal the size of RAWINPUTHEADER or the call fails.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern uint GetRawInputData(IntPtr hRawInput, uint uiCommand, IntPtr pData, ref uint pcbSize, uint cbSizeHeader);

        /// <summary>
        /// NotificationFilter points at unmanaged memory holding a DEV_BROADCAST_DEVICEINTERFACE
        /// whose device type is DBT_DEVTYP_DEVICEINTERFACE. SetLastError lets
        /// Marshal.GetLastWin32Error explain a zero return.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr RegisterDeviceNotification(IntPtr hRecipient, IntPtr NotificationFilter, int Flags);

        /// <summary>
        /// Takes back a handle from RegisterDeviceNotification. It returns false on failure, with
        /// the reason available through Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool UnregisterDeviceNotification(IntPtr Handle);

        /// <summary>
        /// Passing ref INPUT sends a single structure, so nInputs must be 1 and cbSize the
        /// marshalled size of INPUT. It returns the number of events inserted, which is 0 when
        /// input was blocked.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern uint SendInput(uint nInputs, ref INPUT pInputs, int cbSize);

        /// <summary>
        /// Synchronous: it returns only after the target window's procedure has handled the
        /// message. A call aimed at a window whose thread is blocked therefore blocks the caller
        /// too.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        #endregion
    }
}
