/*
 * Handles the main form's demo pages and keyboard commands: a gauge equalizer whose bars are
 * random levels scaled by per-band maximums, a keypad receipt that lists items with subtotal, tax
 * and total, and a freehand scribble panel that records strokes so they can be repainted. Shared
 * fields carry state between handlers. The band maximums are written by the pointer handlers and
 * read by the equalizer timer, and the stroke index, pens and point lists are shared by the
 * drawing, repaint and clear methods. Ribbon clicks switch the demo layout and keep a hidden
 * cursor hidden only on the drawing page, while ProcessCmdKey maps Alt chords to Communications
 * commands and opens the help, firmware and wizard child windows.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
using Microsoft.Win32.SafeHandles;

namespace ARConfigurationUtility
{
    /// <summary>
    /// Summary description for Form1.
    /// </summary>
    
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Off the UI thread it queues itself with BeginInvoke and returns at once, before the tab
        /// is removed. On the UI thread it removes whichever ribbon tab is first at that moment and
        /// then lays out the drawing demo, so two calls remove two tabs.
        /// </summary>
        private void hide_config_page()
        {
            if (this.InvokeRequired)
            {
                thread_hide_config_page thread = new thread_hide_config_page(hide_config_page);
                this.BeginInvoke(thread);
            }
            else
            {
                ribbon1.TabPages.RemoveAt(0);
                setup_display_for_drawdemo();
            }
        }

        /// <summary>
        /// Docks the command panel on the UI thread, marshalling the call as hide_config_page does.
        /// Any value other than LEFT docks the panel right, but only LEFT or RIGHT is written to
        /// the settings, so an unknown style changes the layout without being remembered.
        /// </summary>
        private void update_cmd_panel_dock(int p_style)
        {
            if (this.InvokeRequired)
            {
                thread_update_cmd_pannel_dock thread = new thread_update_cmd_pannel_dock(update_cmd_panel_dock);
                this.BeginInvoke(thread, new Object[] { p_style });
            }
            else
            {
                if (p_style == (int)CMD_PANEL_DOCK_STYLE.LEFT)
                    panel_Commands.Dock = DockStyle.Left;
                else
                    panel_Commands.Dock = DockStyle.Right;

                if ((p_style == (int)CMD_PANEL_DOCK_STYLE.LEFT) ||
                        (p_style == (int)CMD_PANEL_DOCK_STYLE.RIGHT))
                    Properties.Settings.Default.CmdDockStyle = p_style;
            }
        }

        /// <summary>
        /// Moves an open help window to the chosen edge or lets it float. The style is stored in
        /// the settings even when help is closed, so ribbon1_HelpButtonClick applies it when help
        /// next opens, and a value matching none of the three cases leaves the current docking
        /// unchanged.
        /// </summary>
        private void update_help_dock_style(int p_style)
        {
            if (this.InvokeRequired)
            {
                thread_update_help_dock thread = new thread_update_help_dock(update_help_dock_style);
                this.BeginInvoke(thread, new Object[] { p_style });
            }
            else
            { 
                if (m_help_is_displayed)
                {
                    // Docked windows get their title bar hidden and a floating one gets it shown;
                    // each delegate BeginInvoke runs the change asynchronously and returns without
                    // waiting.
                    switch (p_style)
                    {
                        case (int)HELP_DOCK_STYLE.LEFT :
                            m_help.Dock = DockStyle.Left;
                            Help.m_thread_show_help_window_title_bar.BeginInvoke(false, null, null); //hide top title bar
                            break;
                        case (int)HELP_DOCK_STYLE.RIGHT :
                            m_help.Dock = DockStyle.Right;
                            Help.m_thread_show_help_window_title_bar.BeginInvoke(false, null, null); //hide top title bar
                            break;
                        case (int)HELP_DOCK_STYLE.NONE :
                            m_help.Dock = DockStyle.None;
                            Help.m_thread_show_help_window_title_bar.BeginInvoke(true, null, null); //show top title bar
                            break;
                    }
                }
                
                Properties.Settings.Default.HelpDockStyle = p_style;
            }
        }

        /// <summary>
        /// Hit-tests the press against the bass gauge. Only the parts named UpperLimit and
        /// LowerLimit react, by setting the step direction and starting the stepping thread; a
        /// press elsewhere does nothing, and a press while the loop runs only changes its
        /// direction.
        /// </summary>
        private void gaugeContainer_Bass_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Dundas.Gauges.WinControl.HitTestResult htr = this.gaugeContainer_Bass.HitTest(e.X, e.Y);
            if (htr.Success)
            {
                if (htr.Name == "UpperLimit")
                {
                    m_bass_pointer_direction = EQUALIZER_POINTER_DIRECTION.UP;
                    kick_off_bass_pointer_thread();
                }

                if (htr.Name == "LowerLimit")
                {
                    m_bass_pointer_direction = EQUALIZER_POINTER_DIRECTION.DOWN;
                    kick_off_bass_pointer_thread();
                }
            }
        }

        /// <summary>
        /// Releasing the button stops the stepping loop after its current pass, and the pointer
        /// keeps the value it reached.
        /// </summary>
        private void gaugeContainer_Bass_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_bass_pointer_thread_is_active = false;
        }

        /// <summary>
        /// Starts a background thread for pointer stepping, which will not keep the process alive
        /// on exit, and skips starting when the active flag shows a loop already running.
        /// </summary>
        private void kick_off_bass_pointer_thread()
        {
            if (!m_bass_pointer_thread_is_active)
            {
                m_bass_pointer_thread = new Thread(new ThreadStart(Bass_Pointer_Thread));
                m_bass_pointer_thread.IsBackground = true;
                m_bass_pointer_thread.Start();
            }
        }

        /// <summary>
        /// Steps the bass pointer by one unit per pass toward the pressed limit, never past the
        /// scale minimum or maximum, until mouse-up or Kill_Bass_Pointer_Thread clears the flag.
        /// Each pass sleeps at least 10 ms, so holding the upper limit for half a second moves the
        /// pointer by at most about 50 units.
        /// </summary>
        private void Bass_Pointer_Thread()
        {
            m_bass_pointer_thread_is_active = true;

            while(m_bass_pointer_thread_is_active)
            {
                System.Threading.Thread.Sleep(10);
                if(m_bass_pointer_direction == EQUALIZER_POINTER_DIRECTION.UP)
                {
                    if (this.gaugeContainer_Bass.LinearGauges[0].Pointers[0].Value < this.gaugeContainer_Bass.LinearGauges[0].Scales[0].Maximum)
                        this.gaugeContainer_Bass.LinearGauges[0].Pointers[0].Value = this.gaugeContainer_Bass.LinearGauges[0].Pointers[0].Value + 1;
                }
                else if (m_bass_pointer_direction == EQUALIZER_POINTER_DIRECTION.DOWN)
                {
                    if (this.gaugeContainer_Bass.LinearGauges[0].Pointers[0].Value > this.gaugeContainer_Bass.LinearGauges[0].Scales[0].Minimum)
                        this.gaugeContainer_Bass.LinearGauges[0].Pointers[0].Value = this.gaugeContainer_Bass.LinearGauges[0].Pointers[0].Value - 1;
                }

                // Each pass copies the pointer into m_max_base, the bass band maximum that
                // timer_Equalizer_Tick applies to bars 0 to 4.
                m_max_base = (int)this.gaugeContainer_Bass.LinearGauges[0].Pointers[0].Value;
            }
        }

        /// <summary>
        /// Being static, it reaches the thread and flag as static fields. It clears the flag and
        /// Join blocks the caller until the loop notices, which takes at most about one sleep and
        /// one step; with no thread or a finished one it returns at once.
        /// </summary>
        public static void Kill_Bass_Pointer_Thread()
        {
            if ((m_bass_pointer_thread != null) && m_bass_pointer_thread.IsAlive)
            {
                m_bass_pointer_thread_is_active = false;
                m_bass_pointer_thread.Join();
            }
        }

        /// <summary>
        /// Each tick moves every frequency bar to a random level near the volume pointer, scaled by
        /// its band's maximum. Random.Next excludes its upper bound, so with the volume at 20 the
        /// draw lies in 13..26, and the range is clipped to 0 below and PEN_UP_TIMEOUT above. A bar
        /// gets draw * band maximum / PEN_UP_TIMEOUT in integer arithmetic, so the fraction is
        /// truncated and a band maximum of 0 flattens the band.
        /// </summary>
        private void timer_Equalizer_Tick(object sender, System.EventArgs e)
        {
            int curr_val = (int)gaugeContainer_Volume.LinearGauges[0].Pointers[0].Value;
            int random_low = curr_val - 7;
            if (random_low < 0)
                random_low = 0;

            int random_high = curr_val + 7;
            if (random_high > PEN_UP_TIMEOUT)
                random_high = PEN_UP_TIMEOUT;

            // Bars are grouped by index: 0–4 follow m_max_base, 5–9 m_max_low, 10–14
            // m_max_midrange, 15 up to NUM_GALLERY_ITEMS−1 m_max_high, and every bar from
            // NUM_GALLERY_ITEMS to the end m_max_treble.
            for (int i = 0; i < 5; i++)
            {
                this.gaugeContainer_Freq.LinearGauges[i].Pointers[0].Value = (RandomClass.Next(random_low, random_high) * m_max_base / PEN_UP_TIMEOUT);
            }

            for (int i = 5; i < 10; i++)
            {
                this.gaugeContainer_Freq.LinearGauges[i].Pointers[0].Value = (RandomClass.Next(random_low, random_high) * m_max_low / PEN_UP_TIMEOUT);
            }

            for (int i = 10; i < 15; i++)
            {
                this.gaugeContainer_Freq.LinearGauges[i].Pointers[0].Value = (RandomClass.Next(random_low, random_high) * m_max_midrange / PEN_UP_TIMEOUT);
            }

            for (int i = 15; i < NUM_GALLERY_ITEMS; i++)
            {
                this.gaugeContainer_Freq.LinearGauges[i].Pointers[0].Value = (RandomClass.Next(random_low, random_high) * m_max_high / PEN_UP_TIMEOUT);
            }

            for (int i = NUM_GALLERY_ITEMS; i < this.gaugeContainer_Freq.LinearGauges.Count; i++)
            {
                this.gaugeContainer_Freq.LinearGauges[i].Pointers[0].Value = (RandomClass.Next(random_low, random_high) * m_max_treble / PEN_UP_TIMEOUT);
            }
        }

        /// <summary>
        /// Each band gauge handler copies its pointer, truncated to int, into the band maximum that
        /// the equalizer timer reads on its next tick.
        /// </summary>
        private void gaugeContainer_Low_PointerPositionChange(object sender, Dundas.Gauges.WinControl.PointerPositionChangeArg e)
        {
            m_max_low = (int)gaugeContainer_Low.LinearGauges[0].Pointers[0].Value;
        }

        private void gaugeContainer_Mid_PointerPositionChange(object sender, Dundas.Gauges.WinControl.PointerPositionChangeArg e)
        {
            m_max_midrange = (int)gaugeContainer_Mid.LinearGauges[0].Pointers[0].Value;
        }

        private void gaugeContainer_High_PointerPositionChange(object sender, Dundas.Gauges.WinControl.PointerPositionChangeArg e)
        {
            m_max_high = (int)gaugeContainer_High.LinearGauges[0].Pointers[0].Value;
        }

        private void gaugeContainer_Trebel_PointerPositionChange(object sender, Dundas.Gauges.WinControl.PointerPositionChangeArg e)
        {
            m_max_treble = (int)gaugeContainer_Trebel.LinearGauges[0].Pointers[0].Value;
        }
        
        /// <summary>
        /// Resets the receipt model: every slot's name and amount, the item count, the total, the
        /// typed entry and the decimal flag. The text box is left as it is, and button11_Click
        /// clears it separately.
        /// </summary>
        private void clear_food_items()
        {
            for (int i = 0; i < m_food_items.Length; i++)
            {
                m_food_items[i].name = "";
                m_food_items[i].amount = 0.0;
            }

            m_num_food_items = 0;
            m_food_total = 0.0;
            m_item_str = String.Empty;
            m_decimal_is_in_str = false;
        }

        /// <summary>
        /// Adds an item and redraws the whole receipt, newest item first, followed by subtotal,
        /// 8.25% tax and total. The new item is written at index m_num_food_items and counted only
        /// after drawing, so the loop down from last_index includes it. The name "Clear" stores
        /// nothing and lowers last_index by one, so the existing items are redrawn and any typed
        /// entry line disappears. With no items, "Clear" gives last_index −1 and only zero totals
        /// print.
        /// </summary>
        private void calculate_total(string p_new_item_name, double p_new_item_amount)
        {
            String temp_str = "";
            String temp_TB1 = "";

            // The total is rebuilt from the stored amounts on every call rather than carried
            // forward.
            m_food_total = 0.0;

            int last_index = m_num_food_items;

            if (p_new_item_name != "Clear")
            {
                m_food_items[m_num_food_items].amount = p_new_item_amount;
                m_food_items[m_num_food_items].name = p_new_item_name;
            }
            else
                last_index--;

            richTextBox_food_items.Clear();
            add_blank_padding_lines();

            for (int i = last_index; i >= 0; i--)
            {
                // The name is left-aligned in 12 characters and the amount right-aligned in 6,
                // with thousands separators and two decimals, so Wrench at 5.29 becomes "Wrench
                // : $  5.29".
                temp_str = String.Format("{0, -12} : ${1,6:#,##0.00}\n", m_food_items[i].name, m_food_items[i].amount);
                temp_TB1 += temp_str;
                m_food_total += m_food_items[i].amount;
            }

            temp_TB1 += "\n";
            temp_str = String.Format("{0, -12} : ${1,6:#,##0.00}\n", "Sub-Total", m_food_total);
            temp_TB1 += temp_str;

            // Tax and total come from the unrounded subtotal: Wheelbarrow plus Wrench gives 40.28,
            // tax 3.3231 shown as $3.32, and total 43.6031 shown as $43.60.
            temp_str = String.Format("{0, -12} : ${1,6:#,##0.00}\n", "Tax@8.25%", m_food_total * 0.0825);
            temp_TB1 += temp_str;

            temp_str = String.Format("{0, -12} : ${1,6:#,##0.00}\n", "Total", m_food_total * 1.0825);
            temp_TB1 += temp_str;

            richTextBox_food_items.Text += temp_TB1;

            if (p_new_item_name != "Clear")
                m_num_food_items++;

            // Scrolls the box to its last line so the totals stay in view; with the padding lines
            // above, the receipt sits at the bottom of the visible area.
            SendMessage(this.richTextBox_food_items.Handle, WM_VSCROLL, SB_BOTTOM, 0);            
        }   

        /// <summary>
        /// Appends a typed character to the pending entry and redraws the receipt with that entry
        /// as a top "Item" line above the stored items. The entry is a string, so the numeric
        /// format is ignored and it appears exactly as typed, right-aligned in six characters. It
        /// is not counted in the totals until Enter converts it.
        /// </summary>
        private void add_to_numeric_item_line(String p_number)
        {
            String temp_str = "";
            String temp_TB1 = "";

            m_food_total = 0.0;
            m_item_str += p_number;

            richTextBox_food_items.Clear();
            add_blank_padding_lines();

            temp_str = String.Format("{0, -12} : ${1,6:#,##0.00}\n", "Item", m_item_str);
            temp_TB1 += temp_str;

            // Starts one below m_num_food_items because, unlike calculate_total, no new item is
            // stored here.
            for (int i = (m_num_food_items - 1); i >= 0; i--)
            {
                temp_str = String.Format("{0, -12} : ${1,6:#,##0.00}\n", m_food_items[i].name, m_food_items[i].amount);
                temp_TB1 += temp_str;
                m_food_total += m_food_items[i].amount;
            }

            temp_TB1 += "\n";
            temp_str = String.Format("{0, -12} : ${1,6:#,##0.00}\n", "Sub-Total", m_food_total);
            temp_TB1 += temp_str;

            temp_str = String.Format("{0, -12} : ${1,6:#,##0.00}\n", "Tax@8.25%", m_food_total * 0.0825);
            temp_TB1 += temp_str;

            temp_str = String.Format("{0, -12} : ${1,6:#,##0.00}\n", "Total", m_food_total * 1.0825);
            temp_TB1 += temp_str;

            richTextBox_food_items.Text += temp_TB1;

            SendMessage(this.richTextBox_food_items.Handle, WM_VSCROLL, SB_BOTTOM, 0);
        }
        
        /// <summary>
        /// Forty newlines go before the receipt so that, once the box is scrolled to the bottom, a
        /// short receipt appears at its lower edge. Each += rebuilds the box's whole Text.
        /// </summary>
        private void add_blank_padding_lines()
        {
            for (int i = 0; i < 40; i++)
                richTextBox_food_items.Text += "\n";
        }

        /// <summary>
        /// Each product button adds its fixed name and price through calculate_total.
        /// </summary>
        private void button5_Click(object sender, System.EventArgs e)
        {
            calculate_total("Wheelbarrow", 34.99);
        }

        private void button6_Click(object sender, System.EventArgs e)
        {
            calculate_total("Wrench", 5.29);
        }

        private void button7_Click(object sender, System.EventArgs e)
        {
            calculate_total("Screwdriver", 2.89);
        }

        private void button9_Click(object sender, System.EventArgs e)
        {
            calculate_total("Ladder", 29.29);
        }

        private void button10_Click(object sender, System.EventArgs e)
        {
            calculate_total("Power Saw", 49.99);
        }

        /// <summary>
        /// Digit buttons only extend the pending entry string; nothing is stored until Enter.
        /// </summary>
        private void button_Num0_Click(object sender, System.EventArgs e)
        {
            add_to_numeric_item_line("0");
        }

        private void button_Numdec_Click(object sender, System.EventArgs e)
        {
            // Only one decimal point is allowed per entry. The flag is cleared by CL, by Clear and
            // by a successful Enter.
            if (!m_decimal_is_in_str)
            {
                add_to_numeric_item_line(".");
                m_decimal_is_in_str = true;
            }
        }

        private void button_Num1_Click(object sender, System.EventArgs e)
        {
            add_to_numeric_item_line("1");
        }

        private void button_Num2_Click(object sender, System.EventArgs e)
        {
            add_to_numeric_item_line("2");
        }

        private void button_Num3_Click(object sender, System.EventArgs e)
        {
            add_to_numeric_item_line("3");
        }

        private void button_Num4_Click(object sender, System.EventArgs e)
        {
            add_to_numeric_item_line("4");
        }

        private void button_Num5_Click(object sender, System.EventArgs e)
        {
            add_to_numeric_item_line("5");
        }

        private void button_Num6_Click(object sender, System.EventArgs e)
        {
            add_to_numeric_item_line("6");
        }

        private void button_Num7_Click(object sender, System.EventArgs e)
        {
            add_to_numeric_item_line("7");
        }

        private void button_Num8_Click(object sender, System.EventArgs e)
        {
            add_to_numeric_item_line("8");
        }

        private void button_Num9_Click(object sender, System.EventArgs e)
        {
            add_to_numeric_item_line("9");
        }

        private void button1_Click_1(object sender, System.EventArgs e)
        {
            calculate_total("Hand Saw", 11.29);
        }

        private void button14_Click(object sender, System.EventArgs e)
        {
            calculate_total("Paintbrush", 1.39);
        }

        private void button15_Click(object sender, System.EventArgs e)
        {
            calculate_total("Level", 8.19);
        }

        private void button13_Click(object sender, System.EventArgs e)
        {
            calculate_total("Drill", 23.99);
        }

        private void button16_Click(object sender, System.EventArgs e)
        {
            calculate_total("Hammer", 4.99);
        }

        private void button12_Click(object sender, System.EventArgs e)
        {
            calculate_total("Tape Measure", 3.59);
        }

        /// <summary>
        /// Clears the stored items and empties the box outright, leaving no padding or zero totals,
        /// whereas CL redraws the receipt.
        /// </summary>
        private void button11_Click(object sender, System.EventArgs e)
        {
            clear_food_items();
            richTextBox_food_items.Clear();
        }

        /// <summary>
        /// Discards only the pending entry. The stored items stay and are redrawn through the
        /// "Clear" path of calculate_total.
        /// </summary>
        private void button_NumCL_Click_1(object sender, System.EventArgs e)
        {
            m_item_str = "";
            m_decimal_is_in_str = false;
            calculate_total("Clear", 0.0);
        }

        /// <summary>
        /// Converts the pending entry with the invariant culture, so "." is the decimal separator
        /// whatever the system locale, and "12.5" adds an Item of 12.50. If the conversion throws,
        /// as it does for an entry of just ".", the exception is caught and the entry and decimal
        /// flag stay in place so more digits can be typed. An empty entry does nothing.
        /// </summary>
        private void button_NumEnter_Click_1(object sender, System.EventArgs e)
        {
            if (m_item_str != "")
            {
                try
                {
                    Double temp_double = Convert.ToDouble(m_item_str, CultureInfo.InvariantCulture);
                    calculate_total("Item", temp_double);

                    m_item_str = "";
                    m_decimal_is_in_str = false;
                }
                catch
                {

                }
            }                        
        }

        private void button4_Click(object sender, System.EventArgs e)
        {
            // Adds the same Hand Saw entry as button1_Click_1.
            calculate_total("Hand Saw", 11.29);            
        }

        private void ribbon1_Keypress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            
        }

        private void ribbon1_Keypress2(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {

        }

        /// <summary>
        /// Marks that the mouse was used for a tab, then finds the ribbon child under the pointer
        /// and matches it to a page by its Text. A matched page sets Handled and runs that demo's
        /// layout setup, and most pages also minimize the ribbon. A click on no child, or on one
        /// matching no page, leaves the event untouched.
        /// </summary>
        private void ribbon1_PreviewMouseDown_1(object sender, Elegant.Ui.PreviewMouseEventArgs e)
        {
            m_mouseWasUsedForTab = true;
            Control activeControl = this.ribbon1.GetChildAtPoint(e.Location);            

            // PictureDemo uses the same POS layout as POSDemo and, unlike the other pages, leaves
            // the cursor state untouched.
            if ((activeControl != null) && (activeControl.Text == PictureDemo.Text))
            {
                e.Handled = true;
                this.ribbon1.Minimized = true;
                setup_display_for_POS();
            }
            else if ((activeControl != null) && (activeControl.Text == Config.Text))
            {
                this.ribbon1.CurrentTabPage = Config;
                e.Handled = true;
                
                setup_display_for_config(); 
                // Cursor.Show and Cursor.Hide adjust a display count and must be paired, so
                // m_need_to_show_scribble records whether a hide is outstanding. Leaving the
                // drawing page shows the cursor once and entering it hides it once, and repeated
                // clicks on the same page change nothing.
                if (m_scribble_cursor_hidden)
                {
                    if (m_need_to_show_scribble)
                    {
                        Cursor.Show();
                        m_need_to_show_scribble = false;
                    }
                }
            }
            else if ((activeControl != null) && (activeControl.Text == DrawDemo.Text))
            {
                // Config and the drawing page are the only matches here that set CurrentTabPage,
                // and the drawing page is the only one that expands the ribbon.
                this.ribbon1.CurrentTabPage = DrawDemo;                
                e.Handled = true;
                this.ribbon1.Minimized = false;
                setup_display_for_drawdemo();

                if (m_scribble_cursor_hidden && !m_need_to_show_scribble)
                {
                    Cursor.Hide();
                    m_need_to_show_scribble = true;
                }
            }
            else if ((activeControl != null) && (activeControl.Text == EqualizerDemo.Text))
            {
                e.Handled = true;
                this.ribbon1.Minimized = true;
                setup_display_for_equalizer();

                if (m_scribble_cursor_hidden)
                {
                    if (m_need_to_show_scribble)
                    {
                        Cursor.Show();
                        m_need_to_show_scribble = false;
                    }
                }
            }
            else if ((activeControl != null) && (activeControl.Text == POSDemo.Text))
            {
                e.Handled = true;
                this.ribbon1.Minimized = true;
                setup_display_for_POS();

                if (m_scribble_cursor_hidden)
                {
                    if (m_need_to_show_scribble)
                    {
                        Cursor.Show();
                        m_need_to_show_scribble = false;
                    }
                }
            }
            else if ((activeControl != null) && (activeControl.Text == Sales.Text))
            {
                e.Handled = true;

                this.ribbon1.Minimized = true;
                setup_display_for_Sales();

                if (m_scribble_cursor_hidden)
                {
                    if (m_need_to_show_scribble)
                    {
                        Cursor.Show();
                        m_need_to_show_scribble = false;
                    }
                }                
            }
        }
    
        /// <summary>
        /// All three scribble mouse handlers act only while m_this_is_a_real_mouse is set;
        /// otherwise these events are ignored.
        /// </summary>
        private void panel_Scribble_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (m_this_is_a_real_mouse)
            {
                m_scribble_mouse_down = true;
            }
        }

        private void panel_Scribble_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (m_this_is_a_real_mouse)
            {
                MouseUpper();
            }
        }

        private void panel_Scribble_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (m_this_is_a_real_mouse)
            {
                if (m_scribble_mouse_down)
                {
                    // Mouse coordinates are already relative to the panel, so no translation is
                    // requested.
                    draw_line(new Point(e.X, e.Y), false);
                }
            }
        }

        /// <summary>
        /// Ends the current stroke by moving to the next stroke slot, capped at 1999, and gives
        /// that slot a pen from the current Program colour and thickness. A colour change therefore
        /// takes effect from the next stroke, and the stroke arrays must hold at least 2000
        /// entries.
        /// </summary>
        private void MouseUpper()
        {
            m_scribble_mouse_down = false;
            if (m_scribble_index < 1999)
            {
                m_scribble_index ++;
            }
            m_scribble_pen[m_scribble_index] = new Pen(Program.CurrentPenColor, (float)Program.PenThickness);
        }

        /// <summary>
        /// Draws one segment of the current stroke from its previous point to the new one. When
        /// p_translate_point_to_client is true the point is taken as screen coordinates and mapped
        /// into the panel. The stroke's last point is updated even when the button is up, so the
        /// next drawn segment starts where the pointer was last seen.
        /// </summary>
        private void draw_line(Point p_point, bool p_translate_point_to_client)
        {
            Point p_new_point = new Point();
            if (p_translate_point_to_client)
            {
                p_new_point = panel_Scribble.PointToClient(p_point);
            }
            else
            {
                p_new_point = p_point;
            }

            // Point.Empty marks a stroke with no previous point, so its first point draws a
            // zero-length segment rather than a line from the panel origin. A genuine point at
            // (0,0) is treated the same way.
            if (m_scribble_last_point_array[m_scribble_index].Equals(Point.Empty))
            {
                m_scribble_last_point_array[m_scribble_index] = p_new_point;
            }

            if (m_scribble_mouse_down)
            {
                g_scribble.DrawLine(m_scribble_pen[m_scribble_index], p_new_point, m_scribble_last_point_array[m_scribble_index]);
                // Points are recorded only while the button is down, and these lists are what
                // panel_Scribble_Paint replays.
                m_scribble_pointlist[m_scribble_index].Add(p_new_point);
                updateXY(p_new_point.X, p_new_point.Y);
            }

            m_scribble_last_point_array[m_scribble_index] = p_new_point;
        }

        /// <summary>
        /// Replays every stroke from 0 to m_scribble_index on the stored Graphics, joining
        /// consecutive recorded points with that stroke's pen. A stroke with fewer than two points
        /// draws nothing, so a single click leaves no mark after a repaint.
        /// </summary>
        private void panel_Scribble_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            for (int j = 0; j <= m_scribble_index; j++)
            {
                for (int i = 0; i < ((ArrayList)m_scribble_pointlist[j]).Count - 1; i++)
                {
                    g_scribble.DrawLine(m_scribble_pen[j], (Point)m_scribble_pointlist[j][i], (Point)m_scribble_pointlist[j][i + 1]);
                }
            }
        }

        /// <summary>
        /// The handle-based Graphics is disposed and recreated after each resize, with antialiasing
        /// set again. Before g_scribble exists, only setup_full_screen_scribble_buttons runs.
        /// </summary>
        private void panel_Scribble_Resize(object sender, System.EventArgs e)
        {
            if (g_scribble != null)
            {
                g_scribble.Dispose();
                g_scribble = Graphics.FromHwnd(this.panel_Scribble.Handle);
                g_scribble.SmoothingMode = SmoothingMode.AntiAlias;
            }
            setup_full_screen_scribble_buttons();
        }

        private void button8_Click_1(object sender, System.EventArgs e)
        {
            clear_scribble();
        }

        /// <summary>
        /// Wipes the panel to its background colour. For every stroke used so far it empties the
        /// points, disposes the pen and unsets the last point, then restarts at stroke 0 with a new
        /// pen from the current colour and thickness.
        /// </summary>
        private void clear_scribble()
        {
            Color background_color = this.panel_Scribble.BackColor;
            g_scribble.Clear(background_color);
            for(int i = 0; i <= m_scribble_index; i ++)
            {
                m_scribble_pointlist[i].Clear();
                m_scribble_pen[i].Dispose();
                m_scribble_last_point_array[i] = Point.Empty;
            }
            m_scribble_index = 0;
            m_scribble_pen[m_scribble_index] = new Pen(Program.CurrentPenColor, (float)Program.PenThickness);
            this.panel_Scribble.BackColor = background_color;
        }

        private void button_Full_Screen_Click(object sender, System.EventArgs e)
        {
            toggle_scribble_panel_window_state(true);
        }

        private void button_Full_Screen_Back_Click(object sender, System.EventArgs e)
        {            
            toggle_scribble_panel_window_state(false);
        }

        /// <summary>
        /// Pressing hides the cursor and sets both flags, so the ribbon handler knows a hide is
        /// outstanding and shows the cursor when another page is chosen. Un-pressing shows the
        /// cursor and clears both flags, balancing the single Hide.
        /// </summary>
        private void toggleButton_Cursor_PressedChanged(object sender, System.EventArgs e)
        {
            if (this.toggleButton_Cursor.Pressed)
            {
                Cursor.Hide();
                this.toggleButton_Cursor.Text = "Show Cursor";
                m_scribble_cursor_hidden = true;
                m_need_to_show_scribble = true;
            }
            else
            {
                Cursor.Show();
                this.toggleButton_Cursor.Text = "Hide Cursor";
                m_scribble_cursor_hidden = false;
                m_need_to_show_scribble = false;
            }
        }
       
        /// <summary>
        /// Runs before normal key handling for each key the form receives. Most Alt chords send a
        /// device command through Communications and report failures with display_error_string, and
        /// F1 opens help. Every path except a rejected Alt+P falls through to base.ProcessCmdKey
        /// and returns its result, so these keys still reach the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            m_invalidRadioSelection = false;
            switch (keyData)
            {
                case Keys.F1:
                    ribbon1_HelpButtonClick(null, null);
                    break;
                case Keys.I:
                case Keys.N:
                    m_invalidRadioSelection = true;
                    break;
                case (Keys.Alt | Keys.R)://Read Registers
                    // Register values are printed only when the read succeeds.
                    if (Communications.ReadRamRegisters())
                    {
                        print_out_ram_register_values();
                    }
                    break;
                case (Keys.Alt | Keys.T): //Reset PKS to App
                    // Event-driven data listening is switched off before the reset and is not
                    // switched back on in this case.
                    m_listen_for_event_driven_data = false;

                    Communications.Reset_PKSA();

                    // send enable function
                    Communications.EnableDisableTouch(true);
                    break;
                case (Keys.Alt | Keys.O): //Disable Touch Command
                    Communications.EnableDisableTouch(false);
                    break;
                case (Keys.Alt | Keys.S): //Save Settings
                    // After a successful save, an open EEPROM window is refreshed asynchronously
                    // through its delegate's BeginInvoke.
                    if (Communications.WriteRegToEEPROM())
                    {
                        if (m_eeprom_is_displayed)
                        {
                            EEPROM.m_thread_read_EEPROM.BeginInvoke(null, null);
                        }
                    }
                    break;
                case (Keys.Alt | Keys.G): //Get RAM Offset
                    Communications.GetRamOffset();
                    break;
                case (Keys.Alt | Keys.U): //Restore Defaults
                    // The wait cursor stays for the whole erase and reload and is reset at the end
                    // of the case, whether or not a step failed.
                    this.Cursor = Cursors.WaitCursor;
                    // I2C, SPI, USART and EUSB_HID erase the first half of the EEPROM. All other
                    // modes erase the upper half.
                    if (Communications.m_CommMode == Communications.COMM_MODE.I2C ||
                        Communications.m_CommMode == Communications.COMM_MODE.SPI ||
                        Communications.m_CommMode == Communications.COMM_MODE.USART ||
                        Communications.m_CommMode == Communications.COMM_MODE.EUSB_HID)
                    {
                        if (Communications.EraseFirstHalfEEPROM())
                        {
                            if (m_eeprom_is_displayed)
                            {
                                EEPROM.m_thread_read_EEPROM.BeginInvoke(null, null);
                            }

                            // After the erase, power is toggled and the RAM registers are reread;
                            // a read failure is reported, but the case still ends normally.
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
                    else
                    {
                        // In this branch an open EEPROM window is reread synchronously on this
                        // thread rather than through its delegate.
                        if (Communications.EraseUpperHalfEEPROM())
                        {
                            if (m_eeprom_is_displayed)
                            {
                                m_EEPROM.read_EEPROM();
                            }

                            // USB mode only sets m_we_need_to_finish_setting_the_defaults and
                            // calls startup_HID, with no reset or reread here. Other modes reset
                            // through the bootloader and then reread the registers; the reread
                            // runs even after a reset failure, and the success message appears
                            // only when the reread succeeds.
                            if (Communications.m_CommMode == Communications.COMM_MODE.USB)
                            {
                                m_we_need_to_finish_setting_the_defaults = true;
                                startup_HID();
                            }
                            else
                            {
                                if (!Communications.Bootloader.Reset())
                                {
                                    Communications.display_error_string("Error: Reset error.\n\nDefaults may not have been restored.");
                                }                    
                                if (!Communications.ReadRamRegisters())
                                {
                                    Communications.display_error_string("Error: Error reading registers.\n\nDefaults may not have been restored.");
                                }
                                else
                                {
                                    Communications.display_status_string(false, Color.Blue, "Default values restored.");
                                }
                            }
                        }
                        else
                        {
                            Communications.display_error_string("Error: Could not erase lower half of EEPROM.\n\nDefaults may not have been restored.");
                        }
                    }
                    this.Cursor = Cursors.Default;
                    break;
                case (Keys.Alt | Keys.P): //Toggle Power 
                    // Works only in the diagnostic view. For the listed device and comm types it
                    // shows an error and returns false at once, skipping base.ProcessCmdKey.
                    // Listening is paused while the toggle and the read-report macro are sent,
                    // then switched back on even if the toggle failed.
                    if (m_view == VIEW.DIAGNOSTIC)
                    {
                        if (m_AR1100_is_a_digitizer || m_AR1100_is_a_mouse ||
                                (Communications.m_CommMode == Communications.COMM_MODE.USB) ||
                                (Communications.m_CommMode == Communications.COMM_MODE.RS232USART))
                        {
                            Communications.display_error_string("The Toggle Power command is not applicable for the AR1100.\n\n");
                            return false;
                        }

                        m_listen_for_event_driven_data = false;
                        Communications.display_status_string(false, Color.Blue, "Toggle Power cmd sent");
                        if (!Communications.Toggle_Power(false))
                        {
                            Communications.display_error_string("Error: attempting to toggle power");
                        }
                        Communications.turn_on_read_report_script_macro();

                        m_listen_for_event_driven_data = true;
                    }
                    break;
                case (Keys.Alt | Keys.V): //Check Communications
                    Communications.display_status_string(false, Color.Blue, "Checking Communications . . .");
                    this.Cursor = Cursors.WaitCursor;
                    Communications.Check_Communication();
                    this.Cursor = Cursors.Default;
                    break;
                case (Keys.Alt | Keys.L): //Toggle Full Screen Calibrate
                    button_checkBox_FullScreenCalibrate();
                    break;
                case (Keys.Alt | Keys.M): //Bring up Firmware Tool
                    // Creates the firmware child window on first use and otherwise brings the open
                    // one forward. In both cases a maximized m_trans_form is first set back to
                    // normal, as the help and wizard paths also do.
                    if (!m_firmware_is_displayed)
                    {
                        m_firmware_is_displayed = true;
                        m_firmware = new Firmware();
                        m_firmware.MdiParent = this;
                        if (m_num_trans_forms > 0)
                        {
                            if (m_trans_form.WindowState == FormWindowState.Maximized)
                            {
                                m_trans_form.WindowState = FormWindowState.Normal;
                            }
                        }
                        m_firmware.Show();
                        m_firmware.BringToFront();
                    }
                    else
                    {
                        if (m_num_trans_forms > 0)
                        {
                            if (m_trans_form.WindowState == FormWindowState.Maximized)
                            {
                                m_trans_form.WindowState = FormWindowState.Normal;
                            }
                        }
                        m_firmware.BringToFront();
                    }
                    this.Cursor = Cursors.WaitCursor;
                    // Delegate Invoke runs the flash synchronously on this thread, so the form
                    // waits until it returns, and m_AR1100_FW_Update_In_Progress is true only for
                    // that span. Other comm modes use m_thread_write_fw instead.
                    if (Communications.m_CommMode == Communications.COMM_MODE.RS232USART ||
                            Communications.m_CommMode == Communications.COMM_MODE.USB ||
                            Communications.m_CommMode == Communications.COMM_MODE.DIGITIZER ||
                            Communications.m_CommMode == Communications.COMM_MODE.MOUSE)
                    {
                        m_AR1100_FW_Update_In_Progress = true;
                        Firmware.m_thread_flash_AR1100.Invoke();
                        m_AR1100_FW_Update_In_Progress = false;
                    }
                    else
                    {
                        Firmware.m_thread_write_fw.Invoke();
                    }
                    this.Cursor = Cursors.Default;
                    break;
                case (Keys.Alt | Keys.K): //Reset PKS Serial Port
                    // Unlike Alt+T, this resets without re-enabling touch and leaves
                    // m_listen_for_event_driven_data as it was.
                    Communications.Reset_PKSA();
                    Communications.display_status_string(false, Color.Blue, "PICkit Serial reset.  Packet monitoring disabled. To resume, click 'Enable Touch' button.");
                    break;
                case (Keys.Alt | Keys.W):
                    // The wizard chord works only in the diagnostic view, while
                    // button_Wizard_Click opens the wizard from any view.
                    if (m_view == VIEW.DIAGNOSTIC)
                    {
                        start_up_wizard();
                    }
                    break;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Opens help only when none is displayed, so a second press neither creates another window
        /// nor brings the existing one forward. Docking comes from the saved HelpDockStyle written
        /// by update_help_dock_style, and an unknown stored value keeps the window's default
        /// docking.
        /// </summary>
        private void ribbon1_HelpButtonClick(object sender, System.EventArgs e)
        {
            if (!m_help_is_displayed)
            {
                m_help = new Help();
                m_help.MdiParent = this;
                switch (Properties.Settings.Default.HelpDockStyle)
                {
                    case (int)HELP_DOCK_STYLE.LEFT :
                        m_help.Dock = DockStyle.Left;
                        break;
                    case (int)HELP_DOCK_STYLE.RIGHT:
                        m_help.Dock = DockStyle.Right;
                        break;
                    case (int)HELP_DOCK_STYLE.NONE:
                        m_help.Dock = DockStyle.None;
                        break;
                }

                if (m_num_trans_forms > 0)
                {
                    if (m_trans_form.WindowState == FormWindowState.Maximized)
                    {
                        m_trans_form.WindowState = FormWindowState.Normal;
                    }
                }
                m_help.Show();
                m_help.BringToFront();
                m_help_is_displayed = true;
            }
        }

        private void button_Wizard_Click(object sender, System.EventArgs e)
        {
            start_up_wizard();
        }

        /// <summary>
        /// Opens the wizard once as an MDI child, or brings the existing one forward. If the MDI
        /// client area is found, the wizard is centred in it: a 1000×700 client and a 400×300
        /// wizard give Left 300 and Top 200. Without a client area, the wizard keeps its default
        /// start position.
        /// </summary>
        private void start_up_wizard()
        {
            if (!m_wizard_is_displayed)
            {
                bool MdiClientIsPresent = false;
                MdiClient MDIClient = new MdiClient();
                foreach (Control ctl in Controls)
                {
                    try
                    {
                        Type ctlType = ctl.GetType();
                        // The MdiClient that WinForms adds to an MDI container is found by type
                        // name, and the loop stops at the first match.
                        if (ctlType.UnderlyingSystemType.Name == "MdiClient")
                        {
                            MdiClientIsPresent = true;
                            MDIClient = (MdiClient)ctl;
                            break;
                        }
                    }
                    catch (InvalidCastException)
                    {
                    }
                }

                m_wizard = new Wizard(this);
                m_wizard.MdiParent = this;

                if (MdiClientIsPresent)
                {
                    m_wizard.StartPosition = FormStartPosition.Manual;
                    // Integer division truncates the centring offsets, and a wizard larger than
                    // the client area gets negative offsets.
                    m_wizard.Left = (MDIClient.Size.Width - m_wizard.Width) / 2;
                    m_wizard.Top = (MDIClient.Size.Height - m_wizard.Height) / 2;
                }

                if (m_num_trans_forms > 0)
                {
                    if (m_trans_form.WindowState == FormWindowState.Maximized)
                    {
                        m_trans_form.WindowState = FormWindowState.Normal;
                    }
                }

                m_wizard.Show();
                m_wizard.BringToFront();
                m_wizard_is_displayed = true;
            }
            else
            {
                if (m_num_trans_forms > 0)
                {
                    if (m_trans_form.WindowState == FormWindowState.Maximized)
                    {
                        m_trans_form.WindowState = FormWindowState.Normal;
                    }
                }
                m_wizard.BringToFront();
            }
        }
    }
}
