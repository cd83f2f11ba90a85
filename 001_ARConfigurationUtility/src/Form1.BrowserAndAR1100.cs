/*
 * Event handlers and helpers behind the main form, covering expert-mode entry, monitor tracking,
 * the full-screen scribble buttons, the embedded help browser, raw AR1100 RAM register access,
 * register-backed option controls, and the begin-screen drop-downs. Browser scrolling keeps one
 * offset, m_browser_total_scroll_Y. Mouse drags in the page, the Up/Down buttons and a background
 * scroll thread all read and write it, and the thread runs only while
 * m_browser_scroll_thread_is_active stays true. Register controls write to the device only while
 * OK_To_Write_To_Registers is true. The begin-screen handlers fill mb_comm_mode, mb_num_cal_points
 * and mb_num_wires, which a later wizard step reads.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using Elegant.Ui;
using Dundas.Gauges.WinControl;
using Control = System.Windows.Forms.Control;

namespace ARConfigurationUtility
{
    public partial class Form1 : Form
    {

        private void label_Commands_MouseDown(object sender, MouseEventArgs e)
        {
            // Expert mode needs a right click on the Commands label while the control key is down,
            // as tracked in m_control_key_down. This handler only ever turns the mode on.
            if (e.Button == MouseButtons.Right && m_control_key_down)
            {
                m_expert_mode = true;
                Communications.display_status_string(false, Color.Blue, "Expert Mode set");
                // The PKSA and Scripts panels are told about expert mode only if they are showing.
                // Their delegates run through asynchronous BeginInvoke, so this handler does not
                // wait for them.
                if (m_pksa_is_displayed)
                {
                    PKSA.m_thread_set_pksa_expert_mode.BeginInvoke(null, null);
                }
                if (m_scripts_is_displayed)
                {
                    Scripts.m_thread_set_script_expert_mode.BeginInvoke(null, null);
                }
            }

        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            this.TopMost = false;   // this is needed to prevent the panel activation from appearing on top of the main panel
        }

       
       
        
        private void panel_POS_Resize(object sender, EventArgs e)
        {
            // Lays out the POS controls again for the panel's new size.
            resize_pos_controls();
        }

        private void panel_Equalizer_Resize(object sender, EventArgs e)
        {
            // Lays out the frequency-analyzer controls again for the equalizer panel's new size.
            resize_freqency_analyzer_controls();
        }

        /// <summary>
        /// Records the bounds of the monitor that holds most of the form, as Screen.FromControl
        /// picks it. The X/Y offsets place other windows on that monitor when several are attached.
        /// </summary>
        private void update_screen_parameters()
        {
            Screen s = Screen.FromControl(this);
            m_screen_width = s.Bounds.Width;
            m_screen_height = s.Bounds.Height;
            m_monitor_x_offset = s.Bounds.X;
            m_monitor_y_offset = s.Bounds.Y;
            // An open begin window is moved along with the form so it stays on the same monitor.
            if (m_begin_window_is_open)
            {
                reposition_begin_begin_window();
            }
            
        }

        private void Form1_LocationChanged(object sender, EventArgs e)
        {
            // Moving the form can carry it onto another monitor, so the screen data is refreshed.
            update_screen_parameters();
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            // A resize can also change which monitor holds most of the form.
            update_screen_parameters();
        }



        // this click only happens when the full screen scribble panel is active
        private void button_Full_Screen_Clear_Click(object sender, EventArgs e)
        {
            clear_scribble();
        }


        /// <summary>
        /// Shows the Clear and Back buttons only when the scribble panel is undocked (full screen)
        /// and the GUI is in DRAW mode; in any other state both are hidden. They are stacked near
        /// the vertical centre of the right edge.
        /// </summary>
        private void setup_full_screen_scribble_buttons()
        {
            if (panel_Scribble.Dock == DockStyle.None && m_gui_mode == GUI_MODE.DRAW)
            {
                int edge_offset = 10;
                this.button_Full_Screen_Clear.Visible = true;
                this.button_Full_Screen_Back.Visible = true;
                // Worked example with a 800x600 panel, 100x50 buttons and offset 10: Clear sits at
                // x = 800-100-10 = 690 and y = (600-2*50-10)/2 = 245.
                this.button_Full_Screen_Clear.Location = new Point(this.panel_Scribble.Width - this.button_Full_Screen_Clear.Width - edge_offset,
                            (this.panel_Scribble.Height - 2 * this.button_Full_Screen_Clear.Height - edge_offset) / 2);
                // Back takes Clear's x, taken from Clear's width, and sits one button height plus
                // the offset below it. With the numbers above that gives y = 245+50+10 = 305.
                this.button_Full_Screen_Back.Location = new Point(this.panel_Scribble.Width - this.button_Full_Screen_Clear.Width - edge_offset,
                            this.button_Full_Screen_Clear.Location.Y + this.button_Full_Screen_Clear.Height + edge_offset);
            }
            else
            {
                this.button_Full_Screen_Clear.Visible = false;
                this.button_Full_Screen_Back.Visible = false;
            }
        }



        private void button_Nav_Left_Click(object sender, EventArgs e)
        {
            webBrowser1.GoBack();
        }

        private void button_Nav_Right_Click(object sender, EventArgs e)
        {
            webBrowser1.GoForward();
        }

        private void button_Home_Click(object sender, EventArgs e)
        {
            // Home is the Help\Overview.html file inside the application's startup folder.
            webBrowser1.Navigate(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Help", "Overview.html"));
        }

        private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // Keeps the address box in step with the page actually loaded, including pages reached
            // by links or back/forward.
            this.textBox_Address.Text = this.webBrowser1.Url.ToString();
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Each new document starts scrolled to the top, so the stored drag/scroll base is
            // reset to match.
            m_browser_total_scroll_Y = 0;
            HtmlDocument doc = webBrowser1.Document;
            if (doc == null)
                return;
            // Every loaded document is a new HtmlDocument, so the handlers must be attached again
            // after each load. Without this, drag scrolling and the menu suppression would apply
            // only to the first page.
            doc.ContextMenuShowing += htmlDoc_ContextMenuShowing;
            doc.MouseMove += htmlDoc_MouseMove;
            doc.MouseDown += htmlDoc_MouseDown;
            doc.MouseUp += htmlDoc_MouseUp;
            doc.Click += htmlDoc_Click;
        }

        private void textBox_Address_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Pressing Enter in the address box navigates to whatever text was typed there.
                webBrowser1.Navigate(textBox_Address.Text);
            }
        }

        private void htmlDoc_ContextMenuShowing(object sender, HtmlElementEventArgs e)
        {
            // Setting ReturnValue to false cancels the page's own right-click context menu.
            e.ReturnValue = false;
        }

        private void htmlDoc_MouseMove(object sender, HtmlElementEventArgs e)
        {
            // Drag scrolling works only between an htmlDoc_MouseDown and an htmlDoc_MouseUp.
            if (m_browser_mouse_down)
            {
                Point current_point = new Point(e.MousePosition.X, e.MousePosition.Y);
                HtmlDocument doc = this.webBrowser1.Document;
                if (doc != null)
                {
                    // The new ScrollTop is the base offset plus how far the pointer moved up since
                    // the press, so the page follows the finger. Example: base 100, press at
                    // y=300, pointer now at y=250 gives ScrollTop 150.
                    doc.Body.ScrollTop = m_browser_total_scroll_Y + m_browser_last_point.Y - current_point.Y;
                }
            }

 
        }

        private void htmlDoc_MouseDown(object sender, HtmlElementEventArgs e)
        {
            // Starts a drag and records its starting point for htmlDoc_MouseMove.
            m_browser_mouse_down = true;
            m_browser_last_point = new Point(e.MousePosition.X, e.MousePosition.Y);
         }

        private void htmlDoc_MouseUp(object sender, HtmlElementEventArgs e)
        {
            // Ends the drag. The page's resulting ScrollTop becomes the base for the next drag or
            // button scroll.
            m_browser_mouse_down = false;
            m_browser_last_point = new Point(e.MousePosition.X, e.MousePosition.Y);
            HtmlDocument doc = this.webBrowser1.Document;
            if (doc != null)
            {
                m_browser_total_scroll_Y = doc.Body.ScrollTop;
            }
        }

        private void htmlDoc_Click(object sender, HtmlElementEventArgs e)
        {
            HtmlDocument doc = (HtmlDocument)sender;
            string name = doc.ActiveElement.InnerHtml;
            // When the active element's inner HTML contains the text "idth", the click starts a
            // drag instead of acting as a click, and ReturnValue false cancels its default action.
            // Any other element keeps its normal click behaviour.
            if (name.Contains("idth"))
            {
                m_browser_mouse_down = true;
                m_browser_last_point = new Point(e.MousePosition.X, e.MousePosition.Y);
                e.ReturnValue = false;
            }
            else
            {
                e.ReturnValue = true;
            }
        }

        private void button_Up_MouseDown(object sender, MouseEventArgs e)
        {
            HtmlDocument doc = this.webBrowser1.Document;
            if (doc != null)
            {
                // The current ScrollTop is read first so the held-button scroll continues from
                // where the page is, not from a stale base.
                m_browser_total_scroll_Y = doc.Body.ScrollTop;
            }
            m_browser_scroll_direction = BROWSER_SCROLL_DIRECTION.UP;
            // Only the direction is set here. The running thread reads it on every tick.
            kick_off_browser_scroll_thread();
        }

        private void button_Up_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button clears the flag; the scroll thread sees it on its next pass and
            // returns.
            m_browser_scroll_thread_is_active = false;
        }

        private void button_Down_MouseDown(object sender, MouseEventArgs e)
        {
            HtmlDocument doc = this.webBrowser1.Document;
            if (doc != null)
            {
                // Same base capture as the Up button, for the opposite direction.
                m_browser_total_scroll_Y = doc.Body.ScrollTop;
            }
            m_browser_scroll_direction = BROWSER_SCROLL_DIRECTION.DOWN;
            kick_off_browser_scroll_thread();
        }

        private void button_Down_MouseUp(object sender, MouseEventArgs e)
        {
            m_browser_scroll_thread_is_active = false;
        }



        /// <summary>
        /// The active flag is set by the thread itself once it runs, so a press while a scroll
        /// thread is already looping only changes the direction it uses.
        /// </summary>
        private void kick_off_browser_scroll_thread()
        {
            if (!m_browser_scroll_thread_is_active)
            {
                m_browser_scroll_thread = new Thread(new ThreadStart(Browser_Scroll_Thread));
                // As a background thread it does not keep the process alive if the form closes
                // while a button is held.
                m_browser_scroll_thread.IsBackground = true;
                m_browser_scroll_thread.Start();
            }
        }


       

        /// <summary>
        /// Loops every 10 ms while the active flag is set, moving the shared offset 4 pixels per
        /// tick. Holding a button for 100 ms therefore shifts the offset by about 40 pixels.
        /// </summary>
        private void Browser_Scroll_Thread()
        {
            m_browser_scroll_thread_is_active = true; 

            while (m_browser_scroll_thread_is_active)
            {
                Thread.Sleep(10);
                if (m_browser_scroll_direction == BROWSER_SCROLL_DIRECTION.UP)
                {
                    // UP raises the offset and DOWN lowers it; ScrollTop grows as the page content
                    // moves upward.
                    m_browser_total_scroll_Y += 4;
                }
                else if (m_browser_scroll_direction == BROWSER_SCROLL_DIRECTION.DOWN)
                {
                    m_browser_total_scroll_Y -= 4;
                }
                // The offset is clamped at 0 so DOWN cannot push it negative while the button
                // stays held.
                if (m_browser_total_scroll_Y < 0)
                {
                    m_browser_total_scroll_Y = 0;
                }
                m_thread_scroll_browser();
            }
        }

        /// <summary>
        /// Called from the scroll thread, it reposts itself to the UI thread with BeginInvoke,
        /// because the HtmlDocument may only be touched on the thread that owns the browser. The
        /// poster does not wait for the scroll to be applied.
        /// </summary>
        public void scroll_browser()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new thread_scroll_browser(scroll_browser));
                return;
            }
            HtmlDocument doc = this.webBrowser1.Document;
            if (doc != null)
            {
                doc.Body.ScrollTop = m_browser_total_scroll_Y;
            }
        }

        /// <summary>
        /// Static so it can be called during shutdown. It clears the flag and then blocks in Join
        /// until the loop ends, which takes up to one 10 ms sleep plus one pass.
        /// </summary>
        public static void Kill_Browser_Scroll_Thread()
        {
            if (m_browser_scroll_thread != null)
            {
                if (m_browser_scroll_thread.IsAlive)
                {
                    m_browser_scroll_thread_is_active = false;
                    m_browser_scroll_thread.Join();
                }
            }
        }

        private void RibbonApplicationButton_PreviewMouseDown(object sender, Elegant.Ui.PreviewMouseEventArgs e)
        {
        }

        private void ribbon1_PreviewMouseDown_notused(object sender, Elegant.Ui.PreviewMouseEventArgs e)
        {
        }

        private void button_Ram_Read_Click(object sender, EventArgs e)
        {
            // Register access is refused while the AR1100 is set up as a digitizer or a mouse, and
            // a status line asks for HID-Generic first.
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

            if (textBox_Ram_Offset.Text == "")
            {
                Communications.display_error_string("Ram offset cannot be blank, read aborted.");
                return;
            }
            Communications.display_status_string(false, Color.Blue, string.Format("Read single RAM register command sent.\n\n"));
            // The offset text must be one or two hex digits, 00 to FF; other text aborts the read.
            byte index;
            try
            {
                index = Convert.ToByte(textBox_Ram_Offset.Text, 16);
            }
            catch (Exception)
            {
                Communications.display_error_string("Ram offset must be a hex value from 00 to FF, read aborted.");
                return;
            }

            byte value = 0;
            // On success the value is shown as two uppercase hex digits; for example, a read of 10
            // is shown as "0A".
            if (Communications.ReadRegister(index, ref value))
            {
                this.textBox_Ram_Value.Text = string.Format("{0:X2}", value); 
                // Register 13 holds touch options. Bit 6 (0x40) is the verbose/4-point calibration
                // flag, so 0xC5 sets m_verbose_cal_mode and 0x85 clears it. Reads of any other
                // register leave the flag unchanged.
                if(index == 13)
                {
                    // check if 4-point cal/verbose
                    if((value & 0x40) == 0x40)
                    {
                        m_verbose_cal_mode = true;
                    }
                    else
                    {
                        m_verbose_cal_mode = false;
                    }
                }
           }
            else
            {
                Communications.display_error_string("Error: reading RAM register");
            }
        }

        private void button_Ram_Write_Click(object sender, EventArgs e)
        {
            // The same device-mode and blank-field checks as the read path come before any write.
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

            if (this.textBox_Ram_Offset.Text == "")
            {
                Communications.display_error_string("Ram offset cannot be blank, write aborted.");
                return;
            }
            if (this.textBox_Ram_Value.Text == "")
            {
                Communications.display_error_string("Ram value cannot be blank, write aborted.");
                return;
            }
            Communications.display_status_string(false, Color.Blue, string.Format("Write single RAM register command sent.\n\n"));
            // Both fields are parsed as hex bytes, 00 to FF; other text aborts the write.
            byte index;
            byte value;
            // Both fields are parsed in one try block, so a bad offset or a bad value aborts
            // before anything is written.
            try
            {
                index = Convert.ToByte(this.textBox_Ram_Offset.Text, 16);
                value = Convert.ToByte(this.textBox_Ram_Value.Text, 16);
            }
            catch (Exception)
            {
                Communications.display_error_string("Ram offset and value must be hex values from 00 to FF, write aborted.");
                return;
            }


            // Only a false return from WriteRegister is reported; nothing is read back to check
            // the write.
            if (!Communications.WriteRegister(index, value))
            {
                Communications.display_error_string("Error: writing register in RAM Write");
            }
     
        }

 

        private void numericUpDown_Risetime_Correction_ValueChanged(object sender, EventArgs e)
        {
            // The control writes to the device only while OK_To_Write_To_Registers is true;
            // otherwise the change stays in the control. The explicit decimal-to-byte cast drops
            // any fraction and throws when the value is outside 0 to 255.
            if (OK_To_Write_To_Registers)
            {
                // Register 19 takes the rise-time correction value directly.
                Communications.WriteRegister(19, (byte)this.numericUpDown_Risetime_Correction.Value);
            }
        }

        private void numericUpDown_Risetime_Default_ValueChanged(object sender, EventArgs e)
        {
            if (OK_To_Write_To_Registers)
            {
                // Register 18 takes the default rise-time value directly.
                Communications.WriteRegister(18, (byte)this.numericUpDown_Risetime_Default.Value);
            }
        }

        private void checkBox_TEN_CheckedChanged(object sender, EventArgs e)
        {
            if (OK_To_Write_To_Registers)
            {
                byte value = 0;
                // Register 13 packs several options, so the whole byte is rebuilt from every
                // related control instead of flipping one bit. Nothing is written when the
                // calculation returns false.
                if (calculate_touch_options_register_value(ref value))
                {
                    Communications.WriteRegister(13, value);
                }
            }
        }

        private void checkBox_Verbose_Cal_CheckedChanged(object sender, EventArgs e)
        {
            if (OK_To_Write_To_Registers)
            {
                byte value = 0;
                // Shares register 13 with the TEN and DRT Write checkboxes; see
                // checkBox_TEN_CheckedChanged.
                if (calculate_touch_options_register_value(ref value))
                {
                    Communications.WriteRegister(13, value);
                }
            }
        }

        private void checkBox_DRT_Write_CheckedChanged(object sender, EventArgs e)
        {
            if (OK_To_Write_To_Registers)
            {
                byte value = 0;
                // Shares register 13 with the TEN and Verbose Cal checkboxes; see
                // checkBox_TEN_CheckedChanged.
                if (calculate_touch_options_register_value(ref value))
                {
                    Communications.WriteRegister(13, value);
                }
            }
        }

        private void checkBox_Rise_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (OK_To_Write_To_Registers)
            {
                // Register 21 collects the debug checkboxes (Rise Time, RTC, RTR, SP, MM). Every
                // change rewrites the full byte computed from all of them.
                Communications.WriteRegister(21, calculate_debug_register_value());
            }
        }

        private void checkBox_RTC_CheckedChanged(object sender, EventArgs e)
        {
            if (OK_To_Write_To_Registers)
            {
                Communications.WriteRegister(21, calculate_debug_register_value());
            }
        }

        private void checkBox_RTR_CheckedChanged(object sender, EventArgs e)
        {
            if (OK_To_Write_To_Registers)
            {
                Communications.WriteRegister(21, calculate_debug_register_value());
            }
        }

        private void checkBox_SP_CheckedChanged(object sender, EventArgs e)
        {
            if (OK_To_Write_To_Registers)
            {
                Communications.WriteRegister(21, calculate_debug_register_value());
            }
        }

        private void checkBox_MM_CheckedChanged(object sender, EventArgs e)
        {
            if (OK_To_Write_To_Registers)
            {
                Communications.WriteRegister(21, calculate_debug_register_value());
            }
        }

        private void button_Norvetro_Click(object sender, EventArgs e)
        {
        }



        private void numericUpDown_Dither_ValueChanged(object sender, EventArgs e)
        {
            if (OK_To_Write_To_Registers)
            {
                // Register 9 takes the dither value directly, behind the same write gate and byte
                // cast as the rise-time controls.
                Communications.WriteRegister(9, (byte)this.numericUpDown_Dither.Value);
            }
        }


        void norvetroTimerTest(object state)
        {

        }

        private void button_NorvetroTest2_Click(object sender, EventArgs e)
        {

        }

        private void numericUpDown_EnumWait_ValueChanged(object sender, EventArgs e)
        {

        }


        private void numericUpDown_toddtest_ValueChanged(object sender, EventArgs e)
        {


        }

        private void numericUpDown_Iterations_ValueChanged(object sender, EventArgs e)
        {

        }

        private void radioButton_HID_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        private void radioButton_Dig_CheckedChanged(object sender, EventArgs e)
        {
           
        }

        private void radioButton_Mouse_CheckedChanged(object sender, EventArgs e)
        {
           
        }

        private void radioButton_Rotate_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        private void numericUpDown_Enumdelay_ValueChanged(object sender, EventArgs e)
        {

        }

        private void button_Load_EE_File_Click(object sender, EventArgs e)
        {
          
        }


        /// <summary>
        /// Fills the begin screen to match the current Communications.m_CommMode, and NONE leaves
        /// every control as it was. DIGITIZER, MOUSE, USB and RS232USART offer Skip/4/9/25-point
        /// calibration and default to 9-point and 5 wires. I2C, SPI and USART offer only
        /// Skip/4-point and default to 4-point and 4 wires.
        /// </summary>
        private void initialize_begin_screen()
        {
            switch (Communications.m_CommMode)
            {
                case Communications.COMM_MODE.NONE:
                    break;

                case Communications.COMM_MODE.DIGITIZER:  
                    // The calibration popup list is rebuilt on each call, so choices from an
                    // earlier mode do not linger.
                    this.popupMenu3.Items.Clear();
                    this.popupMenu3.Items.AddRange(new Control[] { this.button_DD_SkipCalibration, this.button_DD_4Point, this.button_DD_9Point, this.button_DD_25Point });
                    this.dropDown_Comm.Text = this.button_DD_Digitizer.Text;
                    mb_comm_mode = Communications.COMM_MODE.DIGITIZER;
                    this.dropDown_Cal_Points.Enabled = true;
                    this.dropDown_Cal_Points.Text = this.button_DD_9Point.Text;
                    mb_num_cal_points = 9;
                    this.dropDown_Num_Wires.Text = this.button_DD_5Wire.Text;
                    mb_num_wires = 5;
                    break;

                case Communications.COMM_MODE.MOUSE:
                    this.popupMenu3.Items.Clear();
                    this.popupMenu3.Items.AddRange(new Control[] { this.button_DD_SkipCalibration, this.button_DD_4Point, this.button_DD_9Point, this.button_DD_25Point });
                    this.dropDown_Comm.Text = this.button_DD_Mouse.Text;
                    mb_comm_mode = Communications.COMM_MODE.MOUSE;
                    this.dropDown_Cal_Points.Enabled = true;
                    this.dropDown_Cal_Points.Text = this.button_DD_9Point.Text;
                    mb_num_cal_points = 9;
                    this.dropDown_Num_Wires.Text = this.button_DD_5Wire.Text;
                    mb_num_wires = 5;
                    break;

                case Communications.COMM_MODE.USB:
                    this.popupMenu3.Items.Clear();
                    this.popupMenu3.Items.AddRange(new Control[] { this.button_DD_SkipCalibration, this.button_DD_4Point, this.button_DD_9Point, this.button_DD_25Point });
                    this.dropDown_Comm.Text = this.button_DD_HID.Text;
                    mb_comm_mode = Communications.COMM_MODE.USB;
                    this.dropDown_Cal_Points.Enabled = true;
                    this.dropDown_Cal_Points.Text = this.button_DD_9Point.Text;
                    mb_num_cal_points = 9;
                    this.dropDown_Num_Wires.Text = this.button_DD_5Wire.Text;
                    mb_num_wires = 5;
                    break;

                case Communications.COMM_MODE.RS232USART:
                    this.popupMenu3.Items.Clear();
                    this.popupMenu3.Items.AddRange(new Control[] { this.button_DD_SkipCalibration, this.button_DD_4Point, this.button_DD_9Point, this.button_DD_25Point });
                    this.dropDown_Comm.Text = this.button_DD_Serial.Text;
                    mb_comm_mode = Communications.COMM_MODE.RS232USART;
                    this.dropDown_Cal_Points.Enabled = true;
                    this.dropDown_Cal_Points.Text = this.button_DD_9Point.Text;
                    mb_num_cal_points = 9;
                    this.dropDown_Num_Wires.Text = this.button_DD_5Wire.Text;
                    mb_num_wires = 5;
                    break;

                case Communications.COMM_MODE.I2C:
                    this.popupMenu3.Items.Clear();
                    this.popupMenu3.Items.AddRange(new Control[] { this.button_DD_SkipCalibration, this.button_DD_4Point });
                    this.dropDown_Comm.Text = this.button_DD_I2C.Text;
                    mb_comm_mode = Communications.COMM_MODE.I2C;
                    mb_num_cal_points = 4;
                    // For the serial-bus modes the calibration text is the literal "4-Point"
                    // rather than the 4-point button's text, unlike the 9-point default above.
                    this.dropDown_Cal_Points.Text = "4-Point";
                    this.dropDown_Cal_Points.Enabled = true;
                    this.dropDown_Num_Wires.Text = this.button_DD_4Wire.Text;
                    mb_num_wires = 4;
                    break;

                case Communications.COMM_MODE.SPI:
                    this.popupMenu3.Items.Clear();
                    this.popupMenu3.Items.AddRange(new Control[] { this.button_DD_SkipCalibration, this.button_DD_4Point });
                    this.dropDown_Comm.Text = this.button_DD_SPI.Text;
                    mb_comm_mode = Communications.COMM_MODE.SPI;
                    mb_num_cal_points = 4;
                    this.dropDown_Cal_Points.Text = "4-Point";
                    this.dropDown_Cal_Points.Enabled = true;
                    this.dropDown_Num_Wires.Text = this.button_DD_4Wire.Text;
                    mb_num_wires = 4;
                    break;

                case Communications.COMM_MODE.USART:
                    this.popupMenu3.Items.Clear();
                    this.popupMenu3.Items.AddRange(new Control[] { this.button_DD_SkipCalibration, this.button_DD_4Point });
                    this.dropDown_Comm.Text = this.button_DD_USART.Text;
                    mb_comm_mode = Communications.COMM_MODE.USART;
                    mb_num_cal_points = 4;
                    this.dropDown_Cal_Points.Text = "4-Point";
                    this.dropDown_Cal_Points.Enabled = true;
                    this.dropDown_Num_Wires.Text = this.button_DD_4Wire.Text;
                    mb_num_wires = 4;
                    break;
            }
        }



        /// <summary>
        /// The full-list modes rebuild the calibration choices but keep mb_num_cal_points and the
        /// wire count as they were. A 4-point choice made under I2C therefore stays at 4 after a
        /// switch to Mouse until another point count is picked.
        /// </summary>
        private void button_DD_Mouse_Click(object sender, EventArgs e)
        {
            this.popupMenu3.Items.Clear();
            this.popupMenu3.Items.AddRange(new Control[] { this.button_DD_SkipCalibration, this.button_DD_4Point, this.button_DD_9Point, this.button_DD_25Point });
            this.dropDown_Comm.Text = this.button_DD_Mouse.Text;
            mb_comm_mode = Communications.COMM_MODE.MOUSE;
            this.dropDown_Cal_Points.Enabled = true;
        }

        private void button_DD_Digitizer_Click(object sender, EventArgs e)
        {
            this.popupMenu3.Items.Clear();
            this.popupMenu3.Items.AddRange(new Control[] { this.button_DD_SkipCalibration, this.button_DD_4Point, this.button_DD_9Point, this.button_DD_25Point });
            this.dropDown_Comm.Text = this.button_DD_Digitizer.Text;
            mb_comm_mode = Communications.COMM_MODE.DIGITIZER;
            this.dropDown_Cal_Points.Enabled = true;
        }

        private void button_DD_HID_Click(object sender, EventArgs e)
        {
            this.popupMenu3.Items.Clear();
            this.popupMenu3.Items.AddRange(new Control[] { this.button_DD_SkipCalibration, this.button_DD_4Point, this.button_DD_9Point, this.button_DD_25Point });
            this.dropDown_Comm.Text = this.button_DD_HID.Text;
            mb_comm_mode = Communications.COMM_MODE.USB;
            this.dropDown_Cal_Points.Enabled = true;
        }

        private void button_DD_Serial_Click(object sender, EventArgs e)
        {
            this.popupMenu3.Items.Clear();
            this.popupMenu3.Items.AddRange(new Control[] { this.button_DD_SkipCalibration, this.button_DD_4Point, this.button_DD_9Point, this.button_DD_25Point });
            this.dropDown_Comm.Text = this.button_DD_Serial.Text;
            mb_comm_mode = Communications.COMM_MODE.RS232USART;
            this.dropDown_Cal_Points.Enabled = true;
        }

        /// <summary>
        /// The serial-bus modes also force mb_num_cal_points to 4, because 9 and 25 are dropped
        /// from the list. A 25-point choice made under USB becomes 4 here; the wire count is left
        /// unchanged.
        /// </summary>
        private void button_DD_I2C_Click(object sender, EventArgs e)
        {
            this.popupMenu3.Items.Clear();
            this.popupMenu3.Items.AddRange(new Control[] { this.button_DD_SkipCalibration, this.button_DD_4Point});
            this.dropDown_Comm.Text = this.button_DD_I2C.Text;
            mb_comm_mode = Communications.COMM_MODE.I2C;
            mb_num_cal_points = 4;
            this.dropDown_Cal_Points.Text = "4-Point";
            this.dropDown_Cal_Points.Enabled = true;
        }

        private void button_DD_SPI_Click(object sender, EventArgs e)
        {
            this.popupMenu3.Items.Clear();
            this.popupMenu3.Items.AddRange(new Control[] { this.button_DD_SkipCalibration, this.button_DD_4Point});
            this.dropDown_Comm.Text = this.button_DD_SPI.Text;
            mb_comm_mode = Communications.COMM_MODE.SPI;
            mb_num_cal_points = 4;
            this.dropDown_Cal_Points.Text = "4-Point";
            this.dropDown_Cal_Points.Enabled = true;
        }

        private void button_DD_USART_Click(object sender, EventArgs e)
        {
            this.popupMenu3.Items.Clear();
            this.popupMenu3.Items.AddRange(new Control[] { this.button_DD_SkipCalibration, this.button_DD_4Point});
            this.dropDown_Comm.Text = this.button_DD_USART.Text;
            mb_comm_mode = Communications.COMM_MODE.USART;
            mb_num_cal_points = 4;
            this.dropDown_Cal_Points.Text = "4-Point";
            this.dropDown_Cal_Points.Enabled = true;
        }

        /// <summary>
        /// Each wire button sets both the shown text and mb_num_wires. Only the 8-wire option is
        /// never chosen by initialize_begin_screen.
        /// </summary>
        private void button_DD_4Wire_Click(object sender, EventArgs e)
        {
            this.dropDown_Num_Wires.Text = this.button_DD_4Wire.Text;
            mb_num_wires = 4;
        }

        private void button_DD_5Wire_Click(object sender, EventArgs e)
        {
            this.dropDown_Num_Wires.Text = this.button_DD_5Wire.Text;
            mb_num_wires = 5;
        }

        private void button_DD_8Wire_Click(object sender, EventArgs e)
        {
            this.dropDown_Num_Wires.Text = this.button_DD_8Wire.Text;
            mb_num_wires = 8;
        }

        private void button_DD_SkipCalibration_Click(object sender, EventArgs e)
        {
            // Skip calibration is stored as 0 calibration points.
            this.dropDown_Cal_Points.Text = this.button_DD_SkipCalibration.Text;
            mb_num_cal_points = 0;
        }

        private void button_DD_4Point_Click(object sender, EventArgs e)
        {
            this.dropDown_Cal_Points.Text = this.button_DD_4Point.Text;
            mb_num_cal_points = 4;
        }

        private void button_DD_9Point_Click(object sender, EventArgs e)
        {
            this.dropDown_Cal_Points.Text = this.button_DD_9Point.Text;
            mb_num_cal_points = 9;
        }

        private void button_DD_25Point_Click(object sender, EventArgs e)
        {
            this.dropDown_Cal_Points.Text = this.button_DD_25Point.Text;
            mb_num_cal_points = 25;
        }

        private void button_Begin_Wizard_Click(object sender, EventArgs e)
        {
            // The begin screen is closed out before the wizard starts.
            closeout_begin_screen(true);
            start_up_wizard();
          
        }



        /// <summary>
        /// Uses the synchronous Invoke when called off the UI thread, so a worker thread calling
        /// this waits until the panel is actually hidden. Invalidate queues a repaint of the
        /// panel's area.
        /// </summary>
        private void hide_begin_panel()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new thread_hide_begin_panel(hide_begin_panel));
                return;
            }
            this.panel_Begin.Visible = false;
            this.panel_Begin.Invalidate();   
        }

       
    }
}
