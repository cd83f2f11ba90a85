/*
 * Turns raw touch-controller bytes into screen coordinates and status text, and lays out the
 * equalizer and POS demo panels from stored ratios. Two byte sources feed the same parser:
 * gather_touch_data pulls from the PICkitS USART buffer and gather_serial_touch_data from
 * m_serialPort, each reached through a handler that checks m_listen_for_event_driven_data. Both
 * handle calibration touches first, then build packets byte by byte in the shared m_touch_data and
 * m_listen_byte_count, so a packet split across two reads is joined on the next one.
 * m_touch_display_mutex is held while that shared state is changed.
 */
using System;
using System.IO.Ports;
using System.Drawing;
using System.Windows.Forms;
using PICkitS;
using Elegant.Ui;


namespace ARConfigurationUtility
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region Internal Methods

        /// <summary>
        /// Places and sizes the equalizer gauges as fractions of panel_Equalizer, so the layout
        /// scales with the panel. Nothing happens until m_we_have_loaded is set, which keeps it
        /// from touching controls or ratio fields before setup. Each (int) cast truncates: a ratio
        /// of 0.25 on a width of 803 gives 200.75, so 200 pixels.
        /// </summary>
        private void resize_freqency_analyzer_controls()
        {
            if (m_we_have_loaded)
            {
                // The same Point is reused for each gauge; this works because Point is a struct
                // and each assignment to Location stores its own copy.
                Point p = new Point((int)(freq_display_startx_ratio * panel_Equalizer.Width), (int)(freq_display_starty_ratio * panel_Equalizer.Height));
                gaugeContainer_Freq.Location = p;
                p.X = (int)(freq_bass_startx_ratio * (float)panel_Equalizer.Width);
                p.Y = (int)(freq_bass_starty_ratio * (float)panel_Equalizer.Height);
                gaugeContainer_Bass.Location = p;
                p.X = (int)(freq_low_startx_ratio * (float)panel_Equalizer.Width);
                p.Y = (int)(freq_low_starty_ratio * (float)panel_Equalizer.Height);
                gaugeContainer_Low.Location = p;
                p.X = (int)(freq_mid_startx_ratio * (float)panel_Equalizer.Width);
                p.Y = (int)(freq_mid_starty_ratio * (float)panel_Equalizer.Height);
                gaugeContainer_Mid.Location = p;
                p.X = (int)(freq_high_startx_ratio * (float)panel_Equalizer.Width);
                p.Y = (int)(freq_high_starty_ratio * (float)panel_Equalizer.Height);
                gaugeContainer_High.Location = p;
                p.X = (int)(freq_treble_startx_ratio * (float)panel_Equalizer.Width);
                p.Y = (int)(freq_treble_starty_ratio * (float)panel_Equalizer.Height);
                gaugeContainer_Trebel.Location = p;
                p.X = (int)(freq_volume_startx_ratio * (float)panel_Equalizer.Width);
                p.Y = (int)(freq_volume_starty_ratio * (float)panel_Equalizer.Height);
                gaugeContainer_Volume.Location = p;

                // Freq, Bass and Volume have their own size ratios. Low, Mid, High and Trebel
                // share the freq_slider ratios below, so those four always come out the same size.
                gaugeContainer_Freq.Width = (int)(freq_display_width_ratio * (float)panel_Equalizer.Width);
                gaugeContainer_Freq.Height = (int)(freq_display_height_ratio * (float)panel_Equalizer.Height);

                gaugeContainer_Bass.Width = (int)(freq_bass_width_ratio * (float)panel_Equalizer.Width);
                gaugeContainer_Bass.Height = (int)(freq_bass_height_ratio * (float)panel_Equalizer.Height);

                gaugeContainer_Low.Width = (int)(freq_slider_width_ratio * (float)panel_Equalizer.Width);
                gaugeContainer_Low.Height = (int)(freq_slider_height_ratio * (float)panel_Equalizer.Height);

                gaugeContainer_Mid.Width = (int)(freq_slider_width_ratio * (float)panel_Equalizer.Width);
                gaugeContainer_Mid.Height = (int)(freq_slider_height_ratio * (float)panel_Equalizer.Height);

                gaugeContainer_High.Width = (int)(freq_slider_width_ratio * (float)panel_Equalizer.Width);
                gaugeContainer_High.Height = (int)(freq_slider_height_ratio * (float)panel_Equalizer.Height);

                gaugeContainer_Trebel.Width = (int)(freq_slider_width_ratio * (float)panel_Equalizer.Width);
                gaugeContainer_Trebel.Height = (int)(freq_slider_height_ratio * (float)panel_Equalizer.Height);

                gaugeContainer_Volume.Width = (int)(freq_volume_width_ratio * (float)panel_Equalizer.Width);
                gaugeContainer_Volume.Height = (int)(freq_volume_height_ratio * (float)panel_Equalizer.Height);
            }
        }

        /// <summary>
        /// Lays out the POS panel the same way, as fractions of panel_POS, and does nothing before
        /// m_we_have_loaded is set. Positions are set first and sizes after, so Location does not
        /// depend on the new Width or Height.
        /// </summary>
        private void resize_pos_controls()
        {
            if (m_we_have_loaded)
            {
                // The twelve large buttons each have their own start ratios but share one size
                // ratio pair.
                Point p = new Point((int)(pos_big_button16_startx_ratio * (float)panel_POS.Width), (int)(pos_big_button16_starty_ratio * (float)panel_POS.Height));
                button16.Location = p;
                p.X = (int)(pos_big_button12_startx_ratio * (float)panel_POS.Width);
                p.Y = (int)(pos_big_button12_starty_ratio * (float)panel_POS.Height);
                button12.Location = p;
                p.X = (int)(pos_big_button14_startx_ratio * (float)panel_POS.Width);
                p.Y = (int)(pos_big_button14_starty_ratio * (float)panel_POS.Height);
                button14.Location = p;
                p.X = (int)(pos_big_button9_startx_ratio * (float)panel_POS.Width);
                p.Y = (int)(pos_big_button9_starty_ratio * (float)panel_POS.Height);
                button9.Location = p;
                p.X = (int)(pos_big_button13_startx_ratio * (float)panel_POS.Width);
                p.Y = (int)(pos_big_button13_starty_ratio * (float)panel_POS.Height);
                button13.Location = p;
                p.X = (int)(pos_big_button6_startx_ratio * (float)panel_POS.Width);
                p.Y = (int)(pos_big_button6_starty_ratio * (float)panel_POS.Height);
                button6.Location = p;
                p.X = (int)(pos_big_button5_startx_ratio * (float)panel_POS.Width);
                p.Y = (int)(pos_big_button5_starty_ratio * (float)panel_POS.Height);
                button5.Location = p;
                p.X = (int)(pos_big_button10_startx_ratio * (float)panel_POS.Width);
                p.Y = (int)(pos_big_button10_starty_ratio * (float)panel_POS.Height);
                button10.Location = p;
                p.X = (int)(pos_big_button4_startx_ratio * (float)panel_POS.Width);
                p.Y = (int)(pos_big_button4_starty_ratio * (float)panel_POS.Height);
                button4.Location = p;
                p.X = (int)(pos_big_button7_startx_ratio * (float)panel_POS.Width);
                p.Y = (int)(pos_big_button7_starty_ratio * (float)panel_POS.Height);
                button7.Location = p;
                p.X = (int)(pos_big_button15_startx_ratio * (float)panel_POS.Width);
                p.Y = (int)(pos_big_button15_starty_ratio * (float)panel_POS.Height);
                button15.Location = p;
                p.X = (int)(pos_big_button11_startx_ratio * (float)panel_POS.Width);
                p.Y = (int)(pos_big_button11_starty_ratio * (float)panel_POS.Height);
                button11.Location = p;

                // Keypad buttons. button_NumCL takes its position from the pos_little_buttonDel
                // ratios and its size from the pos_del ratios.
                p.X = (int)(pos_little_button0_startx_ratio * (float)panel_POS.Width);
                p.Y = (int)(pos_little_button0_starty_ratio * (float)panel_POS.Height);
                button_Num0.Location = p;
                p.X = (int)(pos_little_button1_startx_ratio * (float)panel_POS.Width);
                p.Y = (int)(pos_little_button1_starty_ratio * (float)panel_POS.Height);
                button_Num1.Location = p;
                p.X = (int)(pos_little_button2_startx_ratio * (float)panel_POS.Width);
                p.Y = (int)(pos_little_button2_starty_ratio * (float)panel_POS.Height);
                button_Num2.Location = p;
                p.X = (int)(pos_little_button3_startx_ratio * (float)panel_POS.Width);
                p.Y = (int)(pos_little_button3_starty_ratio * (float)panel_POS.Height);
                button_Num3.Location = p;
                p.X = (int)(pos_little_button4_startx_ratio * (float)panel_POS.Width);
                p.Y = (int)(pos_little_button4_starty_ratio * (float)panel_POS.Height);
                button_Num4.Location = p;
                p.X = (int)(pos_little_button5_startx_ratio * (float)panel_POS.Width);
                p.Y = (int)(pos_little_button5_starty_ratio * (float)panel_POS.Height);
                button_Num5.Location = p;
                p.X = (int)(pos_little_button6_startx_ratio * (float)panel_POS.Width);
                p.Y = (int)(pos_little_button6_starty_ratio * (float)panel_POS.Height);
                button_Num6.Location = p;
                p.X = (int)(pos_little_button7_startx_ratio * (float)panel_POS.Width);
                p.Y = (int)(pos_little_button7_starty_ratio * (float)panel_POS.Height);
                button_Num7.Location = p;
                p.X = (int)(pos_little_button8_startx_ratio * (float)panel_POS.Width);
                p.Y = (int)(pos_little_button8_starty_ratio * (float)panel_POS.Height);
                button_Num8.Location = p;
                p.X = (int)(pos_little_button9_startx_ratio * (float)panel_POS.Width);
                p.Y = (int)(pos_little_button9_starty_ratio * (float)panel_POS.Height);
                button_Num9.Location = p;
                p.X = (int)(pos_little_buttonEnter_startx_ratio * (float)panel_POS.Width);
                p.Y = (int)(pos_little_buttonEnter_starty_ratio * (float)panel_POS.Height);
                button_NumEnter.Location = p;
                p.X = (int)(pos_little_buttonDel_startx_ratio * (float)panel_POS.Width);
                p.Y = (int)(pos_little_buttonDel_starty_ratio * (float)panel_POS.Height);
                button_NumCL.Location = p;
                p.X = (int)(pos_little_buttonDec_startx_ratio * (float)panel_POS.Width);
                p.Y = (int)(pos_little_buttonDec_starty_ratio * (float)panel_POS.Height);
                button_Numdec.Location = p;

                p.X = (int)(pos_richtextbox_startx_ratio * (float)panel_POS.Width);
                p.Y = (int)(pos_richtextbox_starty_ratio * (float)panel_POS.Height);
                richTextBox_food_items.Location = p;

                // All twelve large buttons get identical width and height from
                // pos_big_button_width_ratio and pos_big_button_height_ratio.
                button16.Width = (int)(pos_big_button_width_ratio * (float)panel_POS.Width);
                button16.Height = (int)(pos_big_button_height_ratio * (float)panel_POS.Height);
                button12.Width = (int)(pos_big_button_width_ratio * (float)panel_POS.Width);
                button12.Height = (int)(pos_big_button_height_ratio * (float)panel_POS.Height);
                button14.Width = (int)(pos_big_button_width_ratio * (float)panel_POS.Width);
                button14.Height = (int)(pos_big_button_height_ratio * (float)panel_POS.Height);
                button9.Width = (int)(pos_big_button_width_ratio * (float)panel_POS.Width);
                button9.Height = (int)(pos_big_button_height_ratio * (float)panel_POS.Height);
                button13.Width = (int)(pos_big_button_width_ratio * (float)panel_POS.Width);
                button13.Height = (int)(pos_big_button_height_ratio * (float)panel_POS.Height);
                button6.Width = (int)(pos_big_button_width_ratio * (float)panel_POS.Width);
                button6.Height = (int)(pos_big_button_height_ratio * (float)panel_POS.Height);
                button5.Width = (int)(pos_big_button_width_ratio * (float)panel_POS.Width);
                button5.Height = (int)(pos_big_button_height_ratio * (float)panel_POS.Height);
                button10.Width = (int)(pos_big_button_width_ratio * (float)panel_POS.Width);
                button10.Height = (int)(pos_big_button_height_ratio * (float)panel_POS.Height);
                button4.Width = (int)(pos_big_button_width_ratio * (float)panel_POS.Width);
                button4.Height = (int)(pos_big_button_height_ratio * (float)panel_POS.Height);
                button7.Width = (int)(pos_big_button_width_ratio * (float)panel_POS.Width);
                button7.Height = (int)(pos_big_button_height_ratio * (float)panel_POS.Height);
                button15.Width = (int)(pos_big_button_width_ratio * (float)panel_POS.Width);
                button15.Height = (int)(pos_big_button_height_ratio * (float)panel_POS.Height);
                button11.Width = (int)(pos_big_button_width_ratio * (float)panel_POS.Width);
                button11.Height = (int)(pos_big_button_height_ratio * (float)panel_POS.Height);

                // Num0, the decimal, delete and enter keys each have their own size ratios. Num1
                // to Num9 share the little-button ratios, so they stay equal in size.
                button_Num0.Width = (int)(pos_zero_button_width_ratio * (float)panel_POS.Width);
                button_Num0.Height = (int)(pos_zero_button_height_ratio * (float)panel_POS.Height);
                button_Num1.Width = (int)(pos_little_button_width_ratio * (float)panel_POS.Width);
                button_Num1.Height = (int)(pos_little_button_height_ratio * (float)panel_POS.Height);
                button_Num2.Width = (int)(pos_little_button_width_ratio * (float)panel_POS.Width);
                button_Num2.Height = (int)(pos_little_button_height_ratio * (float)panel_POS.Height);
                button_Num3.Width = (int)(pos_little_button_width_ratio * (float)panel_POS.Width);
                button_Num3.Height = (int)(pos_little_button_height_ratio * (float)panel_POS.Height);
                button_Num4.Width = (int)(pos_little_button_width_ratio * (float)panel_POS.Width);
                button_Num4.Height = (int)(pos_little_button_height_ratio * (float)panel_POS.Height);
                button_Num5.Width = (int)(pos_little_button_width_ratio * (float)panel_POS.Width);
                button_Num5.Height = (int)(pos_little_button_height_ratio * (float)panel_POS.Height);
                button_Num6.Width = (int)(pos_little_button_width_ratio * (float)panel_POS.Width);
                button_Num6.Height = (int)(pos_little_button_height_ratio * (float)panel_POS.Height);
                button_Num7.Width = (int)(pos_little_button_width_ratio * (float)panel_POS.Width);
                button_Num7.Height = (int)(pos_little_button_height_ratio * (float)panel_POS.Height);
                button_Num8.Width = (int)(pos_little_button_width_ratio * (float)panel_POS.Width);
                button_Num8.Height = (int)(pos_little_button_height_ratio * (float)panel_POS.Height);
                button_Num9.Width = (int)(pos_little_button_width_ratio * (float)panel_POS.Width);
                button_Num9.Height = (int)(pos_little_button_height_ratio * (float)panel_POS.Height);

                button_Numdec.Width = (int)(pos_dec_button_width_ratio * (float)panel_POS.Width);
                button_Numdec.Height = (int)(pos_dec_button_height_ratio * (float)panel_POS.Height);
                button_NumCL.Width = (int)(pos_del_button_width_ratio * (float)panel_POS.Width);
                button_NumCL.Height = (int)(pos_del_button_height_ratio * (float)panel_POS.Height);
                button_NumEnter.Width = (int)(pos_enter_button_width_ratio * (float)panel_POS.Width);
                button_NumEnter.Height = (int)(pos_enter_button_height_ratio * (float)panel_POS.Height);

                richTextBox_food_items.Width = (int)(pos_richtextbox_width_ratio * (float)panel_POS.Width);
                richTextBox_food_items.Height = (int)(pos_richtextbox_height_ratio * (float)panel_POS.Height);
            }
        }

        /// <summary>
        /// Entry point for USART-side data. It drops the event while m_listen_for_event_driven_data
        /// is false, which is how the out-of-sequence limit below stops processing.
        /// </summary>
        private void Handle_Event_Data()
        {
            if (m_listen_for_event_driven_data)
                gather_touch_data();
        }

        /// <summary>
        /// Serial-port counterpart of Handle_Event_Data. Its signature matches
        /// SerialDataReceivedEventHandler. When it is attached to SerialPort.DataReceived, it runs
        /// on a thread-pool thread rather than the UI thread.
        /// </summary>
        private void Handle_Serial_Event_Data(object s, SerialDataReceivedEventArgs e)
        {
            if (m_listen_for_event_driven_data)
                gather_serial_touch_data();
        }

        /// <summary>
        /// Reads whatever the PICkitS USART has buffered. In calibration mode it reports the touch
        /// and advances the calibration count. Otherwise it feeds each byte to the packet
        /// assembler, which decodes 5-byte coordinate packets into screen points. byte_array is
        /// local, but the packet state lives in fields, so a partial packet carries over to the
        /// next call.
        /// </summary>
        private void gather_touch_data()
        {
            string hex_value = "";
            byte[] byte_array = new byte[500];
            Array.Clear(byte_array, 0, byte_array.Length);

            // A count of zero means there is nothing to do, and the method returns without side
            // effects.
            uint num_bytes_read = USART.Retrieve_Data_Byte_Count();

            if (num_bytes_read != 0)
            {
                #region Calibration Mode
                // A calibration touch needs at least 4 bytes. With fewer, the method returns
                // without reading, so the bytes stay buffered and are counted again on the next
                // event.
                if (Communications.m_we_are_in_cal_mode)
                {
                    if (num_bytes_read >= 4)
                    {
                        // Over SPI or I2C only 4 bytes are taken. In other modes everything
                        // buffered is read and printed.
                        if ((Communications.m_CommMode == Communications.COMM_MODE.SPI) || (Communications.m_CommMode == Communications.COMM_MODE.I2C))
                            num_bytes_read = 4;

                        USART.Retrieve_Data(num_bytes_read, ref byte_array);

                        for (int i = 0; i < (int)num_bytes_read; i++)
                        {
                            hex_value = string.Format("{0:X2} ", (int)byte_array[i]);
                            m_listen_data_str += hex_value;
                        }
                        Communications.display_status_string(false, Color.Maroon, "Cal: " + m_listen_data_str);
                        m_listen_data_str = "";
                        m_num_calibration_touches++;
                        // Only the first four touches print progress. The fourth also calls
                        // closeout_begin_screen(false). A fifth or later touch still increments
                        // the counter and still reaches respond_to_cal_touches, but prints nothing
                        // extra.
                        switch (m_num_calibration_touches)
                        {
                            case 1:
                                Communications.display_status_string(false, Color.Blue, "First calibration touch received");
                                break;
                            case 2:
                                Communications.display_status_string(false, Color.Blue, "Second calibration touch received");
                                break;
                            case 3:
                                Communications.display_status_string(false, Color.Blue, "Third calibration touch received");
                                break;
                            case 4:
                                Communications.display_status_string(false, Color.Blue, "Fourth calibration touch received - Calibration complete.");
                                closeout_begin_screen(false);
                                break;
                            default:
                                break;
                        }

                        // Both USBRead arrays are cleared before respond_to_cal_touches, so
                        // leftover bytes from this touch are not read as the next one.
                        USBRead.Clear_Data_Array(0);
                        USBRead.Clear_Raw_Data_Array();

                        respond_to_cal_touches();
                    }
                    return;
                }
                #endregion

                // A count that reaches the 500-byte local array discards everything and restarts
                // packet assembly, rather than reading past the array.
                if (num_bytes_read >= byte_array.Length)
                {
                    USBRead.Clear_Data_Array(0);
                    USBRead.Clear_Raw_Data_Array();
                    reset_listen_parameters();
                    Communications.display_error_string("Too many unread bytes in buffer, start over.");
                    return;
                }

                if (PICkitS.USART.Retrieve_Data(num_bytes_read, ref byte_array))
                {
                    // Held from the first byte to the last, and released on the early return
                    // inside the loop as well as at the end.
                    m_touch_display_mutex.WaitOne();
                    for (int i = 0; i < num_bytes_read; i++)
                    {
                        // A byte is out of sequence if it would start a packet but is neither 0x80
                        // nor 0x81, or if it continues a packet but has its top bit set. So only
                        // 0x80 or 0x81 can begin a packet, and only bytes 0x00 to 0x7F can follow.
                        if (((m_listen_byte_count == 0) && ((byte_array[i] != 0x80) && (byte_array[i] != 0x81))) || ((m_listen_byte_count > 0) && ((byte_array[i] & 0x80) == 0x80)))
                        {
                            // Exception case: a single stray byte arriving over I2C after
                            // m_stopwatch has passed 5000 ms is only echoed in brackets and not
                            // counted as an error. byte_array[0] is the same byte as byte_array[i]
                            // here, because the read held just one byte.
                            if ((m_stopwatch.ElapsedMilliseconds > 5000) && (num_bytes_read == 1) && (Communications.m_CommMode == Communications.COMM_MODE.I2C))
                            {
                                hex_value = string.Format("[{0:X2}]\n\n", (int)byte_array[0]);
                                Communications.display_status_string(false, Color.Maroon, hex_value);
                                m_touch_display_mutex.ReleaseMutex();
                                return;
                            }

                            m_bad_byte_counter++;
                            // m_spike_byte_counter restarts the current packet after 4 bad bytes.
                            // m_bad_byte_counter keeps growing across restarts and is cleared only
                            // by a complete packet.
                            m_spike_byte_counter++;
                            if (m_spike_byte_counter == 4)
                            {
                                reset_listen_parameters();
                                m_spike_byte_counter = 0;
                            }
                            // m_error_flag is set true after each good packet, so m_error_count
                            // rises once per run of bad bytes that follows a good packet, not once
                            // per bad byte.
                            if (m_error_flag)
                            {
                                m_error_count++;
                                m_error_flag = false;
                            }
                            // After 50 bad bytes with no complete packet in between, listening is
                            // switched off. Both handlers then ignore further data until
                            // m_listen_for_event_driven_data is set true again.
                            if (m_bad_byte_counter >= 50)
                            {
                                Communications.display_error_string("Too many bytes out of sequence have been read - stopping communication with AR1000.\n\nCheck your configuration then press the 'Verify Communications' button.");
                                m_listen_for_event_driven_data = false;
                                m_bad_byte_counter = 0;
                            }
                        }
                        else
                        {
                            hex_value = string.Format("[{0:X2}]", (int)byte_array[i]);
                            m_listen_data_str += hex_value;
                            // m_listen_byte_count is the write index into m_touch_data and is 0 to
                            // 4 here, since it is reset as soon as it reaches 5.
                            m_touch_data[m_listen_byte_count] = byte_array[i];
                            m_listen_byte_count++;

                            if (m_listen_byte_count == 5)
                            {
                                // Each data byte carries 7 bits, so the high byte is shifted by 7.
                                // Example: bytes 0x10 then 0x08 give (8 << 7) + 16 = 1040.
                                UInt16 x_int = (UInt16)((m_touch_data[2] << 7) + m_touch_data[1]);
                                UInt16 y_int = (UInt16)((m_touch_data[4] << 7) + m_touch_data[3]);

                                hex_value = string.Format(" x: {0}, y: {1}", x_int, y_int);
                                m_listen_data_str += hex_value;

                                // The raw value is scaled against 4096 and then offset to the
                                // monitor. With x_int 1040, a width of 1920 and offset 0: 1040 /
                                // 4096 * 1920 = 487.5, truncated to 487.
                                int X = (int)(((double)x_int / 4096.0) * m_screen_width + (double)m_monitor_x_offset);
                                int Y = (int)(((double)y_int / 4096.0) * m_screen_height + (double)m_monitor_y_offset);

                                hex_value = string.Format(" X: {0}, Y: {1}", X, Y);
                                m_listen_data_str += hex_value;

                                // calculate_mouse_mode and Display_Touch_Data run while m_last_X
                                // and m_last_Y still hold the previous point. The new point is
                                // stored only afterwards.
                                calculate_mouse_mode(X, Y);

                                if ((m_gui_mode == GUI_MODE.DEFAULT) || (m_gui_mode == GUI_MODE.DRAW))
                                    Display_Touch_Data(true);

                                m_last_X = X;
                                m_last_Y = Y;

                                // Clearing the counters here readies assembly for the next
                                // packet's header byte. m_error_flag is re-armed so the next bad
                                // run is counted once.
                                reset_listen_parameters();
                                m_error_flag = true;
                                m_bad_byte_counter = 0;
                                m_spike_byte_counter = 0;
                            }
                        }
                    }
                    m_touch_display_mutex.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// Empties both serial buffers, but only when asked to and only when the port is open. With
        /// false, or with a closed port, it does nothing. It is static, so it works on the static
        /// m_serialPort without a form instance.
        /// </summary>
        public static void ClearCommPortDataArray(bool p_clear_commport)
        {
            if (p_clear_commport && m_serialPort.IsOpen)
            {
                m_serialPort.DiscardOutBuffer();
                m_serialPort.DiscardInBuffer();
            }
        }

        /// <summary>
        /// Serial-port version of gather_touch_data. It has extra paths for a verbose calibration
        /// report and for variable-length packets starting with 0x55, whose length comes from their
        /// second byte. Ordinary coordinate packets are handled as on the USART path, except that
        /// each out-of-sequence byte is also printed as an error.
        /// </summary>
        private void gather_serial_touch_data()
        {
            string hex_value = "";
            byte[] byte_array = new byte[500];
            Array.Clear(byte_array, 0, byte_array.Length);

            if (m_serialPort == null || !m_serialPort.IsOpen)
                return;

            // BytesToRead is sampled once. The same count is used to size the read and to bound
            // the loop, so bytes arriving later wait for the next event.
            int intOutBufferCount = m_serialPort.BytesToRead;

            if (m_serialPort == null)
                return;
            if (intOutBufferCount != 0)
            {
                #region Verbose Cal Mode
                // Runs on the first data after calibration mode has ended while
                // m_performing_verbose_cal is still set. That data is printed as the final
                // calibration report, and the flag is then cleared so later data takes the normal
                // paths.
                if (m_performing_verbose_cal && !Communications.m_we_are_in_cal_mode)
                {
                    m_serialPort.Read(byte_array, 0, intOutBufferCount);

                    // The report length is the second byte plus 2, kept in a byte and capped at 9.
                    // Because the sum is cast to byte, a second byte of 254 wraps to 0 and 255
                    // wraps to 1, and those shorter lengths pass the cap unchanged.
                    byte num_bytes = (byte)(byte_array[1] + 2);
                    if (num_bytes > 9)
                        num_bytes = 9;
                    for (int i = 0; i < num_bytes; i++)
                    {
                        hex_value = string.Format("{0:X2} ", (int)byte_array[i]);
                        m_listen_data_str += hex_value;
                    }
                    Communications.display_status_string(false, Color.Maroon, "Final Cal Report: " + m_listen_data_str + "\n\n");
                    m_listen_data_str = "";
                    Tub.USBRead.Clear_Read_FIFO();
                    m_listen_byte_count = 0;
                    m_performing_verbose_cal = false;
                    return;
                }
                #endregion

                #region Calibration Mode
                // In verbose mode a calibration touch needs 9 bytes instead of 4.
                // m_performing_verbose_cal is set even before enough bytes have arrived, which
                // arms the final-report path above.
                if (Communications.m_we_are_in_cal_mode)
                {
                    int size = 4;
                    if (m_verbose_cal_mode)
                    {
                        m_performing_verbose_cal = true;
                        size = 9;
                    }
                    if (intOutBufferCount >= size)
                    {
                        // The whole buffer is read, but only the length-capped prefix is printed.
                        // The rest is dropped when the port buffers are discarded further down.
                        m_serialPort.Read(byte_array, 0, intOutBufferCount);
                        byte num_bytes = (byte)(byte_array[1] + 2);
                        if (num_bytes > 9)
                            num_bytes = 9;
                        for (int i = 0; i < (int)num_bytes; i++)
                        {
                            hex_value = string.Format("{0:X2} ", (int)byte_array[i]);
                            m_listen_data_str += hex_value;
                        }
                        string s = "";
                        if (m_performing_verbose_cal)
                        {
                            // Verbose touches carry 16-bit values in low-then-high order. Example:
                            // bytes 5 and 6 of 0x34 and 0x12 give 0x1234, which is 4660.
                            UInt16 xcal = (UInt16)((byte_array[6] << 8)  + byte_array[5]);
                            UInt16 ycal = (UInt16)((byte_array[8] << 8) + byte_array[7]);
                            s = string.Format(" x: {0}, y: {1}", xcal, ycal);
                        }
                        Communications.display_status_string(false, Color.Maroon, "Cal: " + m_listen_data_str + s);
                        m_listen_data_str = "";
                        // Unlike the USART path, the count has no upper case here. Every touch
                        // prints its number, and closeout_begin_screen is not called.
                        m_num_calibration_touches++;
                        string outstr = string.Format("Calibration touch {0} received.", m_num_calibration_touches);
                        Communications.display_status_string(false, Color.Blue, outstr);

                        ClearCommPortDataArray(true);

                        respond_to_cal_touches();
                    }
                    return;
                }
                #endregion

                // Same overflow guard as the USART path. Here it also discards the port's own
                // buffers.
                if (intOutBufferCount >= byte_array.Length)
                {
                    ClearCommPortDataArray(true);
                    reset_listen_parameters();
                    Communications.display_error_string("Too many unread bytes in buffer, start over.");
                    return;
                }

                if (m_serialPort.Read(byte_array, 0, intOutBufferCount) != 0)
                {
                    m_touch_display_mutex.WaitOne();
                    for (int i = 0; i < intOutBufferCount; i++)
                    {
                        // Same test as the USART path, with 0x55 also accepted as a header. Once a
                        // packet has begun with 0x55, bytes with the top bit set are accepted as
                        // well, so such packets can carry full 8-bit values.
                        if ((m_listen_byte_count == 0) && ((byte_array[i] != 0x80) && (byte_array[i] != 0x81) && (byte_array[i] != 0x55)) || ((m_listen_byte_count > 0) && ((byte_array[i] & 0x80) == 0x80) && (m_touch_data[0] != 0x55)))
                        {
                            // Unlike the USART path, a lone late byte is echoed in any
                            // communication mode, not only I2C.
                            if ((m_stopwatch.ElapsedMilliseconds > 5000) && (intOutBufferCount == 1))
                            {
                                hex_value = string.Format("[{0:X2}]\n\n", (int)byte_array[0]);
                                Communications.display_status_string(false, Color.Maroon, hex_value);
                                m_touch_display_mutex.ReleaseMutex();
                                return;
                            }

                            m_bad_byte_counter++;
                            m_spike_byte_counter++;
                            // The fourth bad byte in a run gets trailing blank lines, which
                            // separates its group in the error output before the packet restarts.
                            if (m_spike_byte_counter == 4)
                                hex_value = string.Format("Byte out of sequence: [{0:X2}]\n\n", (int)byte_array[i]);
                            else
                                hex_value = string.Format("Byte out of sequence: [{0:X2}]", (int)byte_array[i]);
                            Communications.display_error_string(hex_value);
                            if (m_spike_byte_counter == 4)
                            {
                                reset_listen_parameters();
                                m_spike_byte_counter = 0;
                            }
                            if (m_error_flag)
                            {
                                m_error_count++;
                                m_error_flag = false;
                            }
                            if (m_bad_byte_counter >= 50)
                            {
                                Communications.display_error_string("Too many bytes out of sequence have been read - stopping communication with AR1000.\n\nCheck your configuration then press the 'Verify Communications' button.");
                                m_listen_for_event_driven_data = false;
                                m_bad_byte_counter = 0;
                            }
                        }
                        else
                        {
                            hex_value = string.Format("[{0:X2}]", (int)byte_array[i]);
                            m_listen_data_str += hex_value;
                            m_touch_data[m_listen_byte_count] = byte_array[i];
                            m_listen_byte_count++;

                            // A 0x55 packet is complete when its byte count equals its second byte
                            // plus 2. Example: 55 04 xx 8A lo hi is 6 bytes. The fourth byte
                            // selects how the 16-bit value in bytes five and six is shown.
                            if (m_touch_data[0] == 0x55)
                            {
                                if (m_listen_byte_count == (byte)(m_touch_data[1] + 2))
                                {
                                    switch (m_touch_data[3])
                                    {
                                        case 0x8A:
                                            UInt16 res;
                                            int resistance;
                                            // Here res is low byte plus high byte shifted by 8.
                                            // Example: res 0x4000 (16384) gives 20000 * 16384 /
                                            // (65536 - 16384) = 6666 after truncation.
                                            res = (UInt16)(m_touch_data[4] + (m_touch_data[5] << 8));
                                            resistance = (int)((20000.0 * res) / (65536.0 - res));
                                            m_listen_data_str += " Resistance: " + resistance.ToString() + "ohms";
                                            break;
                                        case 0x8B:
                                            UInt16 risetime;
                                            risetime = (UInt16)(m_touch_data[4] + (m_touch_data[5] << 8));
                                            m_listen_data_str += " Risetime:   " + risetime.ToString() + "usec";
                                            break;
                                    }

                                    // Display_Touch_Data(false) is used for these packets, and
                                    // (true) for coordinate packets. The error and bad-byte
                                    // counters are not reset here, only the assembly state.
                                    if ((m_gui_mode == GUI_MODE.DEFAULT) || (m_gui_mode == GUI_MODE.DRAW))
                                        Display_Touch_Data(false);
                                    reset_listen_parameters();
                                }
                            }
                            else if (m_listen_byte_count == 5)
                            {
                                // Same 7-bit decoding and screen scaling as gather_touch_data, so
                                // the two paths give identical coordinates for the same five
                                // bytes.
                                UInt16 x_int = (UInt16)((m_touch_data[2] << 7) + m_touch_data[1]);
                                UInt16 y_int = (UInt16)((m_touch_data[4] << 7) + m_touch_data[3]);

                                hex_value = string.Format(" x: {0}, y: {1}", x_int, y_int);
                                m_listen_data_str += hex_value;

                                int X = (int)(((double)x_int / 4096.0) * m_screen_width + (double)m_monitor_x_offset);
                                int Y = (int)(((double)y_int / 4096.0) * m_screen_height + (double)m_monitor_y_offset);

                                hex_value = string.Format(" X: {0}, Y: {1}", X, Y);
                                m_listen_data_str += hex_value;

                                calculate_mouse_mode(X, Y);

                                if ((m_gui_mode == GUI_MODE.DEFAULT) || (m_gui_mode == GUI_MODE.DRAW))
                                    Display_Touch_Data(true);

                                m_last_X = X;
                                m_last_Y = Y;

                                reset_listen_parameters();
                                m_error_flag = true;
                                m_bad_byte_counter = 0;
                                m_spike_byte_counter = 0;
                            }
                        }
                    }
                    m_touch_display_mutex.ReleaseMutex();
                }
            }
        }

        #endregion
    }
}
