/*
 * Starts a single instance of a Windows Forms ribbon application. Main exits if another copy of
 * the same executable already has a main window. Otherwise it picks the startup monitor, shows the
 * splash screen, hooks the pen-thickness ribbon commands, waits up to 20 seconds for the splash to
 * signal, then runs Form1. The thickness handlers share _CurrentPenThickness with the PenThickness
 * property and replace Form1's current scribble pen on each step. A set of namespace-level
 * delegate types closes the file.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using Elegant.Ui;

namespace ARConfigurationUtility
{
    //***************************************************************************
    //MAIN!
    //***************************************************************************
    static class Program
    {
        /// <summary>
        /// Changing the colour through the setter does not rebuild the pen; the new colour only
        /// reaches Form1's pen on the next thickness step.
        /// </summary>
        static Color _CurrentPenColor = Color.Red;
        public static Color CurrentPenColor
        {
            get { return _CurrentPenColor; }
            set { _CurrentPenColor = value; }
        }

        /// <summary>
        /// The handlers below write this public field directly, so the property adds no checks.
        /// </summary>
        public static int _CurrentPenThickness = 2;
        public static int PenThickness
        {
            get { return _CurrentPenThickness; }
            set { _CurrentPenThickness = value; }
        }

        /// <summary>
        /// Raises thickness by 2 and caps it at 40, after the step: 2 becomes 4, 39 becomes 41 and
        /// is clamped to 40, and 40 stays at 40.
        /// </summary>
        static void IncreasePenThickness_Executed( object sender, CommandExecutedEventArgs e )
        {
            _CurrentPenThickness += 2;
            if( _CurrentPenThickness > 40 )
            {
                _CurrentPenThickness = 40;
            }

            // The old pen is disposed before its slot at m_scribble_index is overwritten, so its
            // GDI handle is released rather than left to the finalizer.
            Form1.m_scribble_pen[Form1.m_scribble_index].Dispose();
            Form1.m_scribble_pen[Form1.m_scribble_index] = new Pen( CurrentPenColor, PenThickness );

            // Reports thickness as a percentage of the 40 maximum; dividing by 40.0 keeps the
            // maths in floating point, so 4 gives 10 and 40 gives 100.
            Form1.m_thread_update_progresss_bar( (int)( ( _CurrentPenThickness / 40.0 ) * 100 ) );
        }

        static void DecreasePenThickness_Executed( object sender, CommandExecutedEventArgs e )
        {
            // Steps down by 2 with a floor of 1, so 2 becomes 1 (0 is clamped). After reaching 1,
            // increases give odd sizes: 3, 5 and so on.
            _CurrentPenThickness -= 2;
            if( _CurrentPenThickness < 1 )
            {
                _CurrentPenThickness = 1;
            }

            Form1.m_scribble_pen[Form1.m_scribble_index].Dispose();
            Form1.m_scribble_pen[Form1.m_scribble_index] = new Pen( CurrentPenColor, PenThickness );

            // At the floor, 1 / 40.0 * 100 = 2.5, which the cast truncates to 2.
            Form1.m_thread_update_progresss_bar( (int)( ( _CurrentPenThickness / 40.0 ) * 100 ) );
        }

        //--------------------------------------------------------------------------
        public static AutoResetEvent m_splashscreen_done = new AutoResetEvent( false );
        /// <summary>
        /// Both events start unsignalled; the splash screen is expected to set
        /// m_splashscreen_displayed once it is visible.
        /// </summary>
        public static AutoResetEvent m_splashscreen_displayed = new AutoResetEvent( false );

        //--------------------------------------------------------------------------
        [STAThread]
        static void Main()
        {
            // A true result means another instance was found and already reported; Main then
            // returns without showing anything.
            if( FindCurrentExe() == false )
            {
                set_display_index();

                // Clearing both events before the splash starts keeps a leftover signal from
                // releasing the wait below early.
                m_splashscreen_done.Reset();
                m_splashscreen_displayed.Reset();
                Splash.ShowSplashScreen();

                ApplicationCommands.IncreasePenThickness.Executed += new CommandExecutedEventHandler( IncreasePenThickness_Executed );
                ApplicationCommands.DecreasePenThickness.Executed += new CommandExecutedEventHandler( DecreasePenThickness_Executed );

                System.Windows.Forms.Application.EnableVisualStyles();
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault( false );

                RibbonLicenser.LicenseKey = "XXXX-XXXX-XXXX-XXXX-XXXX-XXXX-XXXX-XXXX";

                // Waits at most 20000 ms; the result is ignored, so a timeout still goes on to
                // open Form1.
                m_splashscreen_displayed.WaitOne( 20000, false );

                System.Windows.Forms.Application.Run( new Form1() );
            }
        }

        private static bool FindCurrentExe()
        {
            Process currentProcess = Process.GetCurrentProcess();
            Process[] allOtherProcesses = Process.GetProcessesByName( currentProcess.ProcessName );

            foreach( Process Process in allOtherProcesses )
            {
                if( Process.Id != currentProcess.Id )
                {
                    // Comparing full executable paths means a same-named program run from another
                    // folder is not counted as a running copy.
                    if( Process.MainModule.FileName == currentProcess.MainModule.FileName )
                    {
                        // A matching process with no main window, such as one that is still
                        // starting, does not block this launch.
                        if( Process.MainWindowHandle != IntPtr.Zero )
                        {
                            //Found it!
                            System.Windows.Forms.MessageBox.Show( "AR Configuration Utility already running" );
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        //***************************************************************************
        //Directs the studio to open on the correct monitor
        //***************************************************************************            
        private static void set_display_index()
        {
            // Index 0 is the fallback. In primary mode, the index of the primary screen is stored.
            // In secondary mode with more than one screen, the last non-primary screen wins: with
            // three screens and the primary at 0, the result is 2. In secondary mode with one
            // screen, the index stays 0. The setting is only changed in memory here.
            ARConfigurationUtility.Properties.Settings.Default.StartupMonitorIndex = 0;
            if( ARConfigurationUtility.Properties.Settings.Default.StartOnSecondaryMonitor == false )
            {
                for( int i = 0; i < Screen.AllScreens.Length; i++ )
                {
                    if( Screen.AllScreens[i].Primary == true )
                    {
                        ARConfigurationUtility.Properties.Settings.Default.StartupMonitorIndex = i;
                    }
                }
            }
            else
            {
                if( Screen.AllScreens.Length > 1 )
                {
                    for( int i = 0; i < Screen.AllScreens.Length; i++ )
                    {
                        if( Screen.AllScreens[i].Primary == false )
                        {
                            ARConfigurationUtility.Properties.Settings.Default.StartupMonitorIndex = i;
                        }
                    }
                }
            }
        }

    }

    //***************************************************************************
    public delegate void thread_change_ribbongroup_state( int p_group, bool p_expand );
    public delegate void thread_toggle_panel_pics_state();
    public delegate void thread_change_trans_button_text( string p_name );
    public delegate void thread_write_fw();
    /// <summary>
    /// The ref parameter lets the target method pass a success flag back to the caller through the
    /// argument.
    /// </summary>
    public delegate void thread_setup_commport( ref bool p_success );
    public delegate void thread_setup_usb1100( bool p_return_quick );
    public delegate void thread_update_progresss_bar( int p_value );
    public delegate void thread_clear();
    public delegate void thread_display_correct_connection();
    public delegate void thread_flash_LED();
    public delegate void thread_flash_AR1100();
    public delegate void thread_update_ram_registers();
    public delegate void thread_read_EEPROM();
    public delegate void thread_setup_pksa();
    public delegate void thread_start_manual_setup();
    public delegate void thread_setup_serial_event();
    public delegate void thread_remove_commport_event( bool p_add );
    public delegate void thread_update_comm_mode_buttons();
    /// <summary>
    /// This signature depends on Form1's nested PEN_MODE type, so it has to change if that type
    /// moves or is renamed.
    /// </summary>
    public delegate void thread_update_report_gauge( int p_rps_value, int p_err_value, Form1.PEN_MODE l_pen_mode );
    public delegate void thread_startup_digitizer();
    public delegate void thread_startup_mouse();
    public delegate void thread_startup_HID();
    public delegate void thread_mouse_event( int l_pen_mode, int p_x, int p_y );
    public delegate void thread_update_num_wires_combobox();
    public delegate void thread_hide_config_page();
    public delegate void thread_signal_wizard_comm_status( int p_status );
    public delegate void thread_signal_wizard_cal_status( int p_status );
    public delegate void thread_update_cmd_pannel_dock( int p_style );
    public delegate void thread_update_help_dock( int p_style );
    public delegate void thread_show_help_window_title_bar( bool p_show );
    public delegate void thread_toggle_gauge_visibility( bool p_visible );
    public delegate void thread_hide_begin_panel();
    public delegate void thread_scroll_browser();
    public delegate void thread_start_script();
    public delegate void thread_set_script_expert_mode();
    public delegate void thread_set_pksa_expert_mode();
    public delegate void thread_closeout_begin_screen( bool p_new_trans_window );
    public delegate void thread_update_trans_form( bool p_touch_report, string s, System.Drawing.Color c, bool p_add_leader, bool p_add_follow );
    public delegate void thread_set_timer_interval( int p_delay );
    public delegate void thread_update_XY( int p_X, int p_Y );

}
