/*
 * Drives the Help window: a read-only rich text box shows RTF pages loaded from a "Help" folder
 * under the application's startup directory, picked through a panel of link labels. Any page that
 * fails to load is replaced by a short error message. The About link instead builds a plain-text
 * report of software and firmware versions from Communications and appends the license text. The
 * chosen window width goes into the application settings on resize and is saved on close. A static
 * delegate lets code on other threads show or hide the title bar through the UI thread.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ARConfigurationUtility
{
    public partial class Help : Form
    {
        /// <summary>
        /// Help_Load points this at the loaded instance's show_window_title_bar; because the field
        /// is static, a later-loaded Help form replaces the target.
        /// </summary>
        public static thread_show_help_window_title_bar m_thread_show_help_window_title_bar;

        /// <summary>
        /// Shown in place of any help page whose RTF load throws; the leading blank lines push it
        /// below the top edge of the box.
        /// </summary>
        private string m_error_text = "\n\nCannot find Help file . . .";
        public Help()
        {
            InitializeComponent();
        }

        private void Help_Load(object sender, EventArgs e)
        {
            // Set before the settings are read, so callers can reach the title-bar toggle as soon
            // as the form has loaded.
            m_thread_show_help_window_title_bar = new thread_show_help_window_title_bar(show_window_title_bar);

            // A HelpDockStyle of 2 shows the control box and the "Help" caption; any other value
            // hides both, leaving a bare tool window.
            if (Properties.Settings.Default.HelpDockStyle == 2)
            {
                ControlBox = true;
                Text = "Help";
            }
            else
            {
                ControlBox = false;
                Text = string.Empty;
            }
            // Restores the width saved by panel_Links_Resize or the Close link; the height keeps
            // its designer value.
            Width = Properties.Settings.Default.HelpFileWidth;
            richTextBox1.Clear();
            try { richTextBox1.LoadFile(System.IO.Path.Combine(Application.StartupPath, "Help", "Intro.rtf"), RichTextBoxStreamType.RichText); }
            catch { richTextBox1.Text = m_error_text;}
        }

        /// <summary>
        /// private function to show the window title bar when not docked with parent
        /// </summary>
        /// <param name="p_show">Whether or not to show the title bar</param>
        private void show_window_title_bar(bool p_show)
        {
            // need to check if Invoke is required, if it is then this method was called outside
            // the proper thread
            if (this.InvokeRequired)
            {
                // callback to this function through the thread using invoke
                thread_show_help_window_title_bar c = new thread_show_help_window_title_bar(show_window_title_bar);
                // BeginInvoke takes the delegate arguments as an object array, so the flag is
                // boxed into one element.
                object[] args = { p_show };

                // BeginInvoke posts the call and returns at once; the UI thread later re-enters
                // this method with InvokeRequired false and applies the change.
                this.BeginInvoke(c, args);
                return;
            }
            if (p_show)
            {
                ControlBox = true;
                Text = "Help";
            }
            else
            {
                ControlBox = false;
                Text = string.Empty;
            }
        }

        private void Toggle_Main_Linklabels(bool p_visible)
        {
            // Shows or hides the two links for the top-level tabs together.
            linkLabel_Config.Visible = p_visible;
            linkLabel_Demonstration.Visible = p_visible;
        }

        private void Toggle_Config_Linklabels(bool p_visible)
        {
            // Shows or hides the eight links for the configuration topics as one group.
            linkLabel_EEPROM.Visible = p_visible;
            linkLabel_Options.Visible = p_visible;
            linkLabel_Scripts.Visible = p_visible;
            linkLabel_Trans_Window.Visible = p_visible;
            linkLabel_Wizard.Visible = p_visible;
            linkLabel_KeyboardShortcuts.Visible = p_visible;
            linkLabel_PKSA.Visible = p_visible;
            linkLabel_Commands.Visible = p_visible;
        }

        private void linkLabel_Close_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Stores the current width before closing; Close then raises FormClosing, which saves
            // the settings again and clears the main form's help flag.
            Properties.Settings.Default.HelpFileWidth = Width;
            Properties.Settings.Default.Save();
            Close();
        }

        private void linkLabel_Config_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // LoadFile replaces whatever page was shown; a missing or unreadable file lands in the
            // catch and shows the error text instead.
            try { richTextBox1.LoadFile(System.IO.Path.Combine(Application.StartupPath, "Help", "Configuration.rtf"), RichTextBoxStreamType.RichText); }
            catch { richTextBox1.Text = m_error_text; }
        }

        private void linkLabel_Home_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Reloads the same introduction page that Help_Load opens with.
            try { richTextBox1.LoadFile(System.IO.Path.Combine(Application.StartupPath, "Help", "Intro.rtf"), RichTextBoxStreamType.RichText); }
            catch { richTextBox1.Text = m_error_text; }
        }

        private void linkLabel_About_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The license is loaded into this off-screen box, and only its plain Text is used
            // later, so its RTF formatting is lost in the report.
            RichTextBox license_rtf = new RichTextBox();
            string s = "\n\n";
            string gui_version = "", dll_version = "", fw_version = "";
            FileVersionInfo file_ver_info = null;
            UInt16 pksa_fw_ver = 0;

            richTextBox1.Clear();
            // Lets the cleared box repaint before the version queries below run.
            Application.DoEvents();
            try { license_rtf.LoadFile(System.IO.Path.Combine(Application.StartupPath, "Help", "License.rtf"), RichTextBoxStreamType.RichText); }
            catch { richTextBox1.Text = m_error_text;}

            if (Communications.get_GUI_info(ref gui_version))
                s += "Contoso AR Configuration Utility - Ver: " + gui_version;
            else 
                s += "Error: could not read GUI info.";

            // dll_version and file_ver_info are shared by this query and the Tub.dll query, which
            // overwrites them.
            if (Communications.get_PickitS_info(ref dll_version, ref file_ver_info))
                s += "\n\nPICkitS.dll - Ver: " + dll_version;
            else 
                s += "\n\nError: could not read PICKitSerial DLL info.";

            if (Communications.get_TUBDll_info(ref dll_version, ref file_ver_info))
                s += "\n\nTub.dll - Ver: " + dll_version;
            else 
                s += "\n\nError: could not read TUB DLL info.";

            if (Communications.return_fw_version(ref pksa_fw_ver, ref fw_version))
                s += "\n\nPICkit Serial Analyzer - FW Ver: " + fw_version;
            else 
                s += "\n\nCould not read PICkit Serial Analyzer info.";
                 
            // With Form1.m_USB1100_attached set, the AR1100 firmware is read only in USB or
            // RS232USART mode; mouse mode and any other mode add a note instead.
            if(Form1.m_USB1100_attached)
            {
                if (Communications.m_CommMode == Communications.COMM_MODE.USB || Communications.m_CommMode == Communications.COMM_MODE.RS232USART)
                {
                    byte fw_rev = 0;
                    if (Communications.Bootloader.Read_AR1100_FW_Version(ref fw_version, ref fw_rev))
                        s += "\n\nAR1100 - FW Ver: " + fw_version;
                    else
                        s += "\n\nError: could not read AR1100 FW Version.";
                }
                else if (Communications.m_CommMode == Communications.COMM_MODE.MOUSE)
                    s += "\n\nCan not read AR1100 info in Mouse mode.";
                else
                    s += "\n\nCan not read AR1100 info in Digitizer mode.";
            }
            else if (Communications.m_CommMode == Communications.COMM_MODE.RS232USART)
            {
                // Without the attached flag, RS232USART mode still reads AR1100 firmware through
                // the bootloader.
                byte fw_dev = 0;
                if (Communications.Bootloader.Read_AR1100_FW_Version(ref fw_version, ref fw_dev))
                    s += "\n\nAR1100 - FW Ver: " + fw_version;
                else
                    s += "\n\nError: could not read AR1100 FW Version.";
            }
            else if (Communications.m_CommMode == Communications.COMM_MODE.I2C || Communications.m_CommMode == Communications.COMM_MODE.SPI)
            {
                // ReadFWVersion must run first so GetFWVersion returns the value just read from
                // the device.
                Communications.ReadFWVersion();
                UInt16 fw_ver = Communications.GetFWVersion();

                // 0x1000 is labelled AR1020 and anything from 0x1004 upward AR1021, printed in
                // hex, so 0x1005 gives "AR1021 - FW Ver: 1005"; values 0x1001 to 0x1003 and below
                // 0x1000 give the error line.
                if (fw_ver == 0x1000)
                    s += "\n\nAR1020 - FW Ver: " + fw_ver.ToString("X");
                else if (fw_ver >= 0x1004)
                    s += "\n\nAR1021 - FW Ver: " + fw_ver.ToString("X");
                else
                    s += "\n\nError: could not read AR10XX info.";
            }
            else if ((int)Communications.m_CommMode == 0)
            {
                // When the mode's underlying value is zero, the same firmware read runs, with the
                // two version ranges labelled AR1010 and AR1011.
                Communications.ReadFWVersion();
                UInt16 fw_ver = Communications.GetFWVersion();

                if (fw_ver == 0x1000)
                    s += "\n\nAR1010 - FW Ver: " + fw_ver.ToString("X");
                else if (fw_ver >= 0x1004)
                    s += "\n\nAR1011 - FW Ver: " + fw_ver.ToString("X");
                else
                    s += "\n\nError: could not read AR10XX info.";
            }

            // Setting Text discards the cleared content, and the license's plain text is appended
            // after three blank lines.
            richTextBox1.Text = s + "\n\n\n";
            richTextBox1.Text += license_rtf.Text;
        }

        private void Help_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves settings such as the width written during resizing, whichever way the window
            // is closed.
            Properties.Settings.Default.Save();
            // Tells the main form the help window is gone.
            Form1.m_help_is_displayed = false;
        }

        private void panel_Links_Resize(object sender, EventArgs e)
        {
            Point new_loc;
            Point location = linkLabel_Home.Location;
            new_loc = new Point(location.X, linkLabel_Home.Location.Y);
            // Centers Home horizontally using integer division: with a 292-pixel panel and a
            // 35-pixel label, X = 146 - 17 = 129.
            new_loc.X = panel_Links.Size.Width / 2 - linkLabel_Home.Size.Width / 2;
            linkLabel_Home.Location = new_loc;

            Point point = linkLabel_EEPROM.Location;
            // Point is a value type, so new_loc keeps the centered X while only Y changes for each
            // label in the middle column.
            new_loc.Y = point.Y;
            linkLabel_EEPROM.Location = new_loc;

            Point point2 = linkLabel_Trans_Window.Location;
            new_loc.Y = point2.Y;
            linkLabel_Trans_Window.Location = new_loc;

            Point point3 = linkLabel_PKSA.Location;
            new_loc.Y = point3.Y;
            linkLabel_PKSA.Location = new_loc;

            // Diagnostics gets the same X as Home, so its left edge lines up with the rest of the
            // middle column.
            new_loc.Y = linkLabel_Diagnostics.Location.Y;
            linkLabel_Diagnostics.Location = new_loc;

            // Updates the setting in memory only; it is persisted by Help_FormClosing or the Close
            // link.
            Properties.Settings.Default.HelpFileWidth = Width;
        }

        private void linkLabel_EEPROM_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Like the other topic links, this loads one fixed file name, and any exception from
            // the load shows the shared error text.
            try { richTextBox1.LoadFile(System.IO.Path.Combine(Application.StartupPath, "Help", "EEPROM.rtf"), RichTextBoxStreamType.RichText); }
            catch { richTextBox1.Text = m_error_text; }
        }

        private void linkLabel_Options_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try { richTextBox1.LoadFile(System.IO.Path.Combine(Application.StartupPath, "Help", "Options.rtf"), RichTextBoxStreamType.RichText); }
            catch { richTextBox1.Text = m_error_text; }
        }

        private void linkLabel_Trans_Window_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The file name contains a space and is passed through Path.Combine unchanged.
            try { richTextBox1.LoadFile(System.IO.Path.Combine(Application.StartupPath, "Help", "Transactions Window.rtf"), RichTextBoxStreamType.RichText); }
            catch { richTextBox1.Text = m_error_text; }
        }

        private void linkLabel_Scripts_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try { richTextBox1.LoadFile(System.IO.Path.Combine(Application.StartupPath, "Help", "Scripts.rtf"), RichTextBoxStreamType.RichText); }
            catch { richTextBox1.Text = m_error_text; }
        }

        private void linkLabel_Wizard_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try { richTextBox1.LoadFile(System.IO.Path.Combine(Application.StartupPath, "Help", "Wizard.rtf"), RichTextBoxStreamType.RichText); }
            catch { richTextBox1.Text = m_error_text; }
        }

        private void linkLabel_PKSA_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try { richTextBox1.LoadFile(System.IO.Path.Combine(Application.StartupPath, "Help", "PKSA.rtf"), RichTextBoxStreamType.RichText); }
            catch { richTextBox1.Text = m_error_text; }
        }

        private void linkLabel_Commands_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try { richTextBox1.LoadFile(System.IO.Path.Combine(Application.StartupPath, "Help", "Commands.rtf"), RichTextBoxStreamType.RichText); }
            catch { richTextBox1.Text = m_error_text; }
        }

        private void linkLabel_Demonstration_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Opened from the "Demo Tabs" link, one of the two top-level tab links.
            try { richTextBox1.LoadFile(System.IO.Path.Combine(Application.StartupPath, "Help", "Demonstration.rtf"), RichTextBoxStreamType.RichText); }
            catch { richTextBox1.Text = m_error_text; }
        }

        private void linkLabel_Diagnostics_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try { richTextBox1.LoadFile(System.IO.Path.Combine(Application.StartupPath, "Help", "Diagnostics.rtf"), RichTextBoxStreamType.RichText); }
            catch { richTextBox1.Text = m_error_text; }
        }

        private void linkLabel_KeyboardShortcuts_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The last topic link; its file name also contains a space.
            try { richTextBox1.LoadFile(System.IO.Path.Combine(Application.StartupPath, "Help", "Keyboard Shortcuts.rtf"), RichTextBoxStreamType.RichText); }
            catch { richTextBox1.Text = m_error_text; }
        }
    }
}
