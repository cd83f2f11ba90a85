/*
 * Turns touch reports into pen state changes and mouse actions for the configuration form, and
 * keeps the report-rate and transaction displays up to date. calculate_mouse_mode compares each
 * report's coordinates and first status byte with the stored ones to move m_pen_mode among UP,
 * DOWN and MOVE, and it forwards changes through m_thread_mouse_event. issue_pen_up and
 * display_has_timed_out take a timer-callback Object and disarm m_TouchStartTimer and
 * m_FrameStartTimer, which calculate_mouse_mode and Display_Touch_Data re-arm as one-shot timers.
 * The remaining handlers set up ribbon groups, the options and firmware windows and the register
 * controls from settings and m_RAM_Registers. When called off the UI thread, they re-post
 * themselves with BeginInvoke.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using System.Drawing.Drawing2D;
using Elegant.Ui;

using PICkitS;

using Tub;

namespace ARConfigurationUtility
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Compares p_x/p_y with m_last_X/m_last_Y, which this method reads but never writes, and
		/// takes the status byte from m_touch_data[0].
		/// </summary>
		private void calculate_mouse_mode(int p_x, int p_y)
		{
			// Report modes other than DEFAULT and TIMER leave the pen state untouched.
			switch (m_report_mode)
			{
				default:
					break;

				// DEFAULT mode infers pen transitions from the status byte, and only on reports
				// that repeat the stored coordinates. The three checks run in order within one
				// call, so a state set by an earlier check decides whether a later one applies.
				case REPORT_MODE.DEFAULT:
					if ((m_pen_mode == PEN_MODE.UP) && (p_x == m_last_X) && (p_y == m_last_Y))
					{
						// The pen-down byte depends on the link: 0x81 for USB, RS232 or when
						// m_PKS_attached is set, 0x03 in digitizer mode and 0x01 in mouse mode.
						// Since && binds tighter than ||, each clause pairs one byte value with
						// its modes.
						if ((m_touch_data[0] == 0x81) && ((Communications.m_CommMode == Communications.COMM_MODE.USB) || (Communications.m_CommMode == Communications.COMM_MODE.RS232USART) || m_PKS_attached) ||
							((m_touch_data[0] == 0x03) && (Communications.m_CommMode == Communications.COMM_MODE.DIGITIZER)) ||
							((m_touch_data[0] == 0x01) && (Communications.m_CommMode == Communications.COMM_MODE.MOUSE)))
						{
							m_pen_mode = PEN_MODE.DOWN;
							// Mouse actions reach the host only when the GUI is not idle or the
							// AllowConfigMouse setting is on; the state change happens either way.
							if ((m_gui_mode != Form1.GUI_MODE.IDLE) || ARConfigurationUtility.Properties.Settings.Default.AllowConfigMouse)
							{
								m_thread_mouse_event(((int) m_pen_mode), p_x, p_y);
								
							}

							// m_down_stopwatch is restarted at each pen-down, so it measures the
							// gap between two downs; a second down 180 ms after the first passes
							// the test. This path first sleeps PEN_UP_TIMEOUT on the calling
							// thread.
							if (m_down_stopwatch.ElapsedMilliseconds < 300) //double click
							{
								Thread.Sleep(PEN_UP_TIMEOUT);
								touch_report_double_click();
							}

							m_down_stopwatch.Reset();
							m_down_stopwatch.Start();

							// Starts a fresh report-rate window at pen-down; Display_Touch_Data
							// publishes the count once this stopwatch passes 1000 ms.
							m_stopwatch.Reset();
							m_stopwatch.Start();
							m_total_report_byte_count = 0;
							

							// The gauge update is queued with BeginInvoke and not awaited; it
							// passes MOVE rather than DOWN and uses the previous window's rate.
							if (m_num_trans_forms > 0)
								Transactions.m_thread_update_report_gauge.BeginInvoke(((int) m_last_total_report_byte_count), m_error_count, Form1.PEN_MODE.MOVE, null, null);
						}
					}
					
					// The pen-up check runs only while the pen is moving or idle, and again only
					// on a report that repeats the last coordinates.
					if ((m_pen_mode == PEN_MODE.MOVE) || (m_pen_mode == PEN_MODE.IDLE))
					{
						if ((p_x == m_last_X) && (p_y == m_last_Y))
						{
							// Pen-up bytes are 0x80 for USB, RS232 or m_PKS_attached, and 0x02 for
							// both digitizer and mouse modes.
							if ((m_touch_data[0] == 0x80) && ((Communications.m_CommMode == Communications.COMM_MODE.USB) || (Communications.m_CommMode == Communications.COMM_MODE.RS232USART) || m_PKS_attached) ||
								((m_touch_data[0] == 0x02) && (Communications.m_CommMode == Communications.COMM_MODE.DIGITIZER)) ||
								((m_touch_data[0] == 0x02) && (Communications.m_CommMode == Communications.COMM_MODE.MOUSE)))
							{
								m_pen_mode = PEN_MODE.UP;
								if ((m_gui_mode != Form1.GUI_MODE.IDLE) || ARConfigurationUtility.Properties.Settings.Default.AllowConfigMouse)
								{
									m_thread_mouse_event(((int) m_pen_mode), p_x, p_y);
								}
								
								if (m_num_trans_forms > 0)
									Transactions.m_thread_update_report_gauge.BeginInvoke(((int) m_last_total_report_byte_count), m_error_count, m_pen_mode, null, null);

								// Stopping and resetting leaves ElapsedMilliseconds at 0, so
								// Display_Touch_Data posts no rate updates until the next pen-down
								// restarts the stopwatch.
								m_stopwatch.Stop();
								m_stopwatch.Reset();
							}
						}
					}

					//and issue a move command
					if ((m_pen_mode == PEN_MODE.IDLE) || (m_pen_mode == PEN_MODE.MOVE))
					{
						// Reached only from IDLE or MOVE, so a pen-up or pen-down set earlier in
						// this call is not overwritten. An idle pen is promoted to MOVE here.
						m_pen_mode = PEN_MODE.MOVE;

						// A move event is sent only when the position changed; repeated
						// coordinates still count as activity below.
						if ((p_x != m_last_X) || (p_y != m_last_Y))
						{
							if ((m_gui_mode != Form1.GUI_MODE.IDLE) || ARConfigurationUtility.Properties.Settings.Default.AllowConfigMouse)
							{
								m_thread_mouse_event(((int) m_pen_mode), p_x, p_y);
							}
						}

						// Resetting and then incrementing leaves m_touch_count at 1 after every
						// moving report.
						m_touch_count = 0;

						// Restarted on every moving report, so m_move_stopwatch holds the time
						// since the last one.
						m_move_stopwatch.Reset();
						m_move_stopwatch.Start();

						m_touch_count++;						
					}
					break;

				// TIMER mode ignores the status byte: any report while the pen is up means
				// pen-down, and the pen-up comes from the timer lapsing.
				case REPORT_MODE.TIMER:
					// Pushes a single shot PEN_UP_TIMEOUT ahead on every report (the period is
					// Infinite), so the timer fires only after a gap with no reports.
					m_TouchStartTimer.Change(PEN_UP_TIMEOUT, Timeout.Infinite);
					if (m_pen_mode == PEN_MODE.UP)
					{
						m_pen_mode = PEN_MODE.DOWN;
						if ((m_gui_mode != Form1.GUI_MODE.IDLE) || ARConfigurationUtility.Properties.Settings.Default.AllowConfigMouse)
						{
							m_thread_mouse_event(((int) m_pen_mode), p_x, p_y);
						}

						// Same 300 ms double-click test as DEFAULT mode, but without the sleep
						// before touch_report_double_click.
						if (m_down_stopwatch.ElapsedMilliseconds < 300) //double click
							touch_report_double_click();

						m_down_stopwatch.Reset();
						m_down_stopwatch.Start();
						
						if (m_num_trans_forms > 0)
							Transactions.m_thread_update_report_gauge.BeginInvoke(((int) m_last_total_report_byte_count), m_error_count, Form1.PEN_MODE.MOVE, null, null);
					}

					//and issue a move command
					else if ((m_pen_mode == PEN_MODE.IDLE) || (m_pen_mode == PEN_MODE.MOVE))
					{
						// From IDLE or MOVE the pen goes to MOVE; a DOWN pen matches neither
						// branch, so the call only re-arms the timer.
						m_pen_mode = PEN_MODE.MOVE;

						if ((p_x != m_last_X) || (p_y != m_last_Y))
						{
							if ((m_gui_mode != Form1.GUI_MODE.IDLE) || ARConfigurationUtility.Properties.Settings.Default.AllowConfigMouse)
							{
								m_thread_mouse_event(((int) m_pen_mode), p_x, p_y);
							}
						}

						m_touch_count = 0;

						m_move_stopwatch.Reset();
						m_move_stopwatch.Start();

						m_touch_count++;						
					}
					break;
			}
		}

		/// <summary>
		/// Ends a touch at the last stored coordinates, since no new report carries a position; the
		/// Object parameter matches a System.Threading.TimerCallback.
		/// </summary>
		private void issue_pen_up(Object state)
		{
			m_pen_mode = PEN_MODE.UP;

			if ((m_gui_mode != Form1.GUI_MODE.IDLE) || ARConfigurationUtility.Properties.Settings.Default.AllowConfigMouse)
			{
				m_thread_mouse_event(((int) m_pen_mode), m_last_X, m_last_Y);
			}

			if (m_num_trans_forms > 0)
				Transactions.m_thread_update_report_gauge.BeginInvoke(((int) m_last_total_report_byte_count), m_error_count, Form1.PEN_MODE.UP, null, null);

			// Disarming makes the timer fire once per quiet period; the next TIMER-mode report in
			// calculate_mouse_mode re-arms it.
			m_TouchStartTimer.Change(Timeout.Infinite, Timeout.Infinite);

		}

		/// <summary>
		/// Flushes buffered touch report text when reports stop before the buffer fills, so a short
		/// burst is still shown.
		/// </summary>
		private void display_has_timed_out(Object state)
		{
			if (m_num_trans_forms > 0)
			{
				// In mouse mode the transactions form is told not to show its lead string. The
				// text is delivered with a synchronous Invoke, unlike the gauge updates, which are
				// queued.
				bool show_lead_string = true;
				if (Communications.m_CommMode == Communications.COMM_MODE.MOUSE) //AR1100 is in mouse mode
				{
					show_lead_string = false;
				}

				Transactions.m_thread_update_trans_form.Invoke(show_lead_string, m_total_touch_report_string, System.Drawing.Color.Maroon, false, false);
			}

			// The buffer and its count are cleared even when no transactions form is open, so text
			// does not pile up unseen.
			m_total_touch_report_count = 0;
			m_total_touch_report_string = "";

			// Stays disarmed until Display_Touch_Data re-arms it with the next report.
			m_FrameStartTimer.Change(Timeout.Infinite, Timeout.Infinite);
		}

		/// <summary>
		/// Processes pending window messages on the calling thread before returning.
		/// </summary>
		private void ClearMessages()
		{
			Application.DoEvents();
		}

		/// <summary>
		/// Replays a pen state as left-button events on the picture panel's handlers; IDLE and any
		/// other value fall to default and do nothing.
		/// </summary>
		private void simulate_mouse_event(Form1.PEN_MODE l_pen_mode, int p_x, int p_y)
		{
			switch (l_pen_mode)
			{
				default:
					break;

				case PEN_MODE.DOWN:
					simulate_mouse_down(p_x, p_y);
					break;

				case PEN_MODE.MOVE:
					simulate_mouse_move(p_x, p_y);
					break;

				case PEN_MODE.UP:
					simulate_mouse_up(p_x, p_y);
					break;
			}
		}

		private void simulate_mouse_down(int p_x, int p_y)
		{
			// Each simulated event is a single left click with no wheel delta. A new Object is
			// passed as sender, so the handlers must not rely on the sender.
			System.Windows.Forms.MouseEventArgs args = new MouseEventArgs(MouseButtons.Left, 1, p_x, p_y, 0);
			System.Object ob = new Object();
			panel_Pics_MouseDown(ob, args);
		}

		private void simulate_mouse_move(int p_x, int p_y)
		{
			MouseEventArgs args = new MouseEventArgs(MouseButtons.Left, 1, p_x, p_y, 0);
			System.Object ob = new Object();
			panel_Pics_MouseMove(ob, args);
		}

		private void simulate_mouse_up(int p_x, int p_y)
		{
			MouseEventArgs args = new MouseEventArgs(MouseButtons.Left, 1, p_x, p_y, 0);
			System.Object ob = new Object();
			panel_Pics_MouseUp(ob, args);
		}

		/// <summary>
		/// When called off the UI thread, it re-posts itself with BeginInvoke and returns at once,
		/// so the work runs on the form's thread after the caller has moved on.
		/// </summary>
		private void send_old_style_mouse_event(int p_pen_mode, int p_x, int p_y)
		{
			//if this function was invoked than AR1100 is in Digitizer or Mouse mode

			if (this.InvokeRequired)
			{
				thread_mouse_event d1 = new thread_mouse_event(send_old_style_mouse_event);
				this.BeginInvoke(d1, new object[] { p_pen_mode, p_x, p_y} );
			}
			else
			{
				// In mouse mode nothing is injected: only drawing mode reacts, using the current
				// Cursor.Position rather than p_x/p_y, and the method returns before the digitizer
				// path.
				if (Communications.m_CommMode == Communications.COMM_MODE.MOUSE)
				{
					if (m_gui_mode == Form1.GUI_MODE.DRAW)
					{
						switch ((Form1.PEN_MODE) p_pen_mode)
						{
							default:
								break;

							case PEN_MODE.DOWN:
								m_scribble_mouse_down = true;

								break;

							case PEN_MODE.MOVE:
								draw_line(Cursor.Position, true);

								break;

							case PEN_MODE.UP:
								MouseUpper();
								break;
						}
					}
					return;
				}



				//AR1100 is in Digitizer mode
				if (m_OK_to_send_mouse_commands)
				{
					// The cursor is placed at the point first. The injected events carry dx = dy =
					// 0 without an absolute flag, so the button action lands wherever the cursor
					// now is.
					Cursor.Position = new Point(p_x, p_y);

					Form1.PEN_MODE l_pen_mode = (Form1.PEN_MODE) p_pen_mode;

					// SendInput takes the size of one INPUT structure, supplied below by
					// Marshal.SizeOf, along with a count of 1.
					MOUSEINPUT mouse_input = new MOUSEINPUT();

					mouse_input.dx = 0;
					mouse_input.dy = 0;
					mouse_input.mouseData = 0;	//no wheel click, clear bits anyway...
					mouse_input.dwExtraInfo = 0;
					mouse_input.time = 0;//zero means the timer is provided by the system

					INPUT input_structure = new INPUT();
					input_structure.type = 0; //zero = INPUT_MOUSE

					//now determine whether pen is going up or down
					switch (l_pen_mode)
					{
						default:
							break;

						// In draw mode a pen-down only sets m_scribble_mouse_down; later MOVE
						// calls draw the line through draw_line.
						case PEN_MODE.DOWN:
							if (m_gui_mode == Form1.GUI_MODE.DRAW)
							{
								m_scribble_mouse_down = true;
							}

							mouse_input.dwFlags = 0x0002; //left button down
							input_structure.mi = mouse_input;

							SendInput(1, ref input_structure, Marshal.SizeOf(input_structure));
							break;

						// A move with zero displacement still produces a mouse-move event at the
						// position set above.
						case PEN_MODE.MOVE:
							if (m_gui_mode == Form1.GUI_MODE.DRAW)
							{
								draw_line(Cursor.Position, true);
							}

							mouse_input.dwFlags = 0x0001; //cursor move		
							input_structure.mi = mouse_input;

							SendInput(1, ref input_structure, Marshal.SizeOf(input_structure));
							break;

						// In draw mode, MouseUpper closes the stroke before the button release is
						// injected.
						case PEN_MODE.UP:
							if (m_gui_mode == Form1.GUI_MODE.DRAW)
							{
								MouseUpper();
							}

							mouse_input.dwFlags = 0x0004; //left button UP
							input_structure.mi = mouse_input;

							SendInput(1, ref input_structure, Marshal.SizeOf(input_structure));
							break;
					}//end of switch
				}// if OK_To_Send_Mouse_commands
			}//invoke required
		}

		/// <summary>
		/// Records one report line and updates the report-rate display; p_touch_data decides
		/// whether the line counts as a touch report, but the line is buffered either way.
		/// </summary>
		private void Display_Touch_Data(bool p_touch_data)
		{
			// Pushing the one-shot frame timer FRAME_TIMEOUT ahead on every call means it lapses
			// only after reports stop arriving.
			m_FrameStartTimer.Change(FRAME_TIMEOUT, Timeout.Infinite);

			System.DateTime timenow;
			timenow = System.DateTime.Now;
			string time_str = timenow.ToLongTimeString() + "  ";

			// Each entry is the local long time, two spaces, the current m_listen_data_str and a
			// blank line.
			m_total_touch_report_string += time_str + m_listen_data_str + "\n\n";
			// The count is tested before this call's increment. With ReportRateBufferSize 10 and
			// only touch reports, calls 1 to 10 raise the count to 10. Call 11 appends its line,
			// flushes 11 entries, and then counts itself as 1 in the emptied buffer.
			if (m_total_touch_report_count >= ARConfigurationUtility.Properties.Settings.Default.ReportRateBufferSize)
			{

				if (m_num_trans_forms > 0)
				{
					bool show_lead_string = true;
					if (Communications.m_CommMode == Communications.COMM_MODE.MOUSE) //AR1100 is in mouse mode
					{
						show_lead_string = false;
					}

					Transactions.m_thread_update_trans_form.Invoke(show_lead_string, m_total_touch_report_string, System.Drawing.Color.Maroon, false, false);
				}	
				m_total_touch_report_count = 0;
				m_total_touch_report_string = "";
			}

			// Only touch reports count toward the rate and the buffer size.
			if (p_touch_data)
			{
				m_total_report_byte_count++;
				m_total_touch_report_count++;
			}
 
			//update status label etc
			if (m_stopwatch.ElapsedMilliseconds > 1000)
			{
				// The rate is the raw count since the stopwatch restarted, not scaled by elapsed
				// time, so 120 reports over 1.4 s still show as 120 RPS. This branch runs only
				// while m_stopwatch is running, which calculate_mouse_mode starts at pen-down.
				label_Status.Text = String.Format("Status: {0} RPS", m_total_report_byte_count);

				if (m_num_trans_forms > 0)
					Transactions.m_thread_update_report_gauge.BeginInvoke(((int) m_total_report_byte_count), m_error_count, m_pen_mode, null, null);

				// Kept so that gauge updates at pen transitions can show the last complete
				// window's rate; the error count also restarts with each window.
				m_last_total_report_byte_count = m_total_report_byte_count;
				m_total_report_byte_count = 0;
				m_error_count = 0;

				m_stopwatch.Reset();
				m_stopwatch.Start();
			}

		}

		/// <summary>
		/// Empties the received text and byte count and zeroes m_touch_data. Until a new report is
		/// stored, the status byte reads 0, which matches none of the pen-down or pen-up codes.
		/// </summary>
		private void reset_listen_parameters()
		{
			m_listen_data_str = "";
			m_listen_byte_count = 0;
			Array.Clear(m_touch_data, 0, m_touch_data.Length);
		}

		/// <summary>
		/// Clamps to 0–100 before assigning, so -5 shows 0 and 130 shows 100; it runs on the UI
		/// thread via BeginInvoke when needed.
		/// </summary>
		private void update_progress_bar(int p_value)
		{
			if (this.InvokeRequired)
			{
				thread_update_progresss_bar d1 = new thread_update_progresss_bar(update_progress_bar);
				this.BeginInvoke(d1, new object[] {p_value});
			}
			else
			{
				if (p_value < 0)
					progressBar_Status.Value = 0;
				else
				{
					if (p_value > 100)
						progressBar_Status.Value = 100;
					else
						progressBar_Status.Value = p_value;
				}
			}
		}

		/// <summary>
		/// Applies the six saved expand settings to ribbon groups 0 to 5, the index order that
		/// change_ribbongroup_state uses.
		/// </summary>
		private void initialize_ribbongroup_states()
		{
				if (ARConfigurationUtility.Properties.Settings.Default.RibGrpToolsExp)
					this.change_ribbongroup_state(0, true);
				else
					this.change_ribbongroup_state(0, false);

				if (ARConfigurationUtility.Properties.Settings.Default.RibGrpThreshExp)
					this.change_ribbongroup_state(1, true);
				else
					this.change_ribbongroup_state(1, false);

				if (ARConfigurationUtility.Properties.Settings.Default.RibGrpFilterExp)
					this.change_ribbongroup_state(2, true);
				else
					this.change_ribbongroup_state(2, false);

				if (ARConfigurationUtility.Properties.Settings.Default.RibGrpCalExp)
					this.change_ribbongroup_state(3, true);
				else
					this.change_ribbongroup_state(3, false);

				if (ARConfigurationUtility.Properties.Settings.Default.RibGrpPenExp)
					this.change_ribbongroup_state(4, true);
				else
					this.change_ribbongroup_state(4, false);

				if (ARConfigurationUtility.Properties.Settings.Default.RibGrp1100Exp)
					this.change_ribbongroup_state(5, true);
				else
					this.change_ribbongroup_state(5, false);
		}

		/// <summary>
		/// Expanded groups get the MediumExpandable level and collapsed ones MediumSmall, assigned
		/// as the enum name's string. An index outside 0–5 is ignored.
		/// </summary>
		private void change_ribbongroup_state(int p_ribbon_group, bool p_expand)
		{
			if (this.InvokeRequired)
			{
				thread_change_ribbongroup_state d1 = new thread_change_ribbongroup_state(change_ribbongroup_state);
				this.BeginInvoke(d1, new object[] {p_ribbon_group, p_expand});
			}
			else
			{
				switch (p_ribbon_group)
				{
					default:
						break;

					case 0://changes the state of the "Tools" ribbon group
						if (p_expand)
						{
							ribbonGroup_Tools.InformativenessFixedLevel = (RibbonGroupInformativenessLevel.MediumExpandable).ToString();
						}
						else
						{
							ribbonGroup_Tools.InformativenessFixedLevel = (RibbonGroupInformativenessLevel.MediumSmall).ToString();
						}
						break;

					case 1://changes the state of the "Threshold" ribbon group
						if (p_expand)
						{
							ribbonGroup_Threshold.InformativenessFixedLevel = (RibbonGroupInformativenessLevel.MediumExpandable).ToString();
						}
						else
						{
							ribbonGroup_Threshold.InformativenessFixedLevel = (RibbonGroupInformativenessLevel.MediumSmall).ToString();
						}
						break;

					case 2://changes the state of the "Filters" ribbon group
						if (p_expand)
						{
							ribbonGroup_Filter.InformativenessFixedLevel = (RibbonGroupInformativenessLevel.MediumExpandable).ToString();
						}
						else
						{
							ribbonGroup_Filter.InformativenessFixedLevel = (RibbonGroupInformativenessLevel.MediumSmall).ToString();
						}
						break;

					case 3://changes the state of the "Calibration" ribbon group
						if (p_expand)
						{
							ribbonGroup_Calibration.InformativenessFixedLevel = (RibbonGroupInformativenessLevel.MediumExpandable).ToString();
						}
						else
						{
							ribbonGroup_Calibration.InformativenessFixedLevel = (RibbonGroupInformativenessLevel.MediumSmall).ToString();
						}
						break;

					case 4://changes the state of the "Pen Up/Down" ribbon group
						if (p_expand)
						{
							ribbonGroup_Pen.InformativenessFixedLevel = (RibbonGroupInformativenessLevel.MediumExpandable).ToString();
						}
						else
						{
							ribbonGroup_Pen.InformativenessFixedLevel = (RibbonGroupInformativenessLevel.MediumSmall).ToString();
						}
						break;

					// Index 5 is the AR1100 group.
					case 5:
						if (p_expand)
						{
							ribbonGroup_AR1100.InformativenessFixedLevel = (RibbonGroupInformativenessLevel.MediumExpandable).ToString();
						}
						else
						{
							ribbonGroup_AR1100.InformativenessFixedLevel = (RibbonGroupInformativenessLevel.MediumSmall).ToString();
						}
						break;
				}
			}
		}


		/// <summary>
		/// Keeps a single options window: the first click creates it as an MDI child, and later
		/// clicks only bring it forward.
		/// </summary>
		private void button_Options_Click(object sender, EventArgs e)
		{
			if (!m_options_is_displayed)
			{
				// Each new window is offset 10 more pixels on both axes through the static
				// counter, so 50,50 is followed by 60,60.
				System.Drawing.Point p_default_window_pos = new System.Drawing.Point(50 + Form1.m_new_window_increment, 50 + Form1.m_new_window_increment);
				Form1.m_new_window_increment += 10;

				m_options = new Options();
				m_options.Location = p_default_window_pos;
				m_options.MdiParent = this;

				//Set the transactions form to Restore mode if it is maximized...
				if ((m_num_trans_forms > 0) && (m_trans_form.WindowState == FormWindowState.Maximized))
					m_trans_form.WindowState = FormWindowState.Normal;

				m_options.Show();
				m_options.BringToFront();

				// The flag only becomes true here; nothing in this method clears it.
				m_options_is_displayed = true;
			}
			else
			{
				m_options.BringToFront();
			}
		}

		/// <summary>
		/// Refuses in digitizer or mouse mode. Calls with EventArgs.Empty still get these checks
		/// and their error messages, but then do nothing.
		/// </summary>
		private void button_Download_FW_Click(object sender, EventArgs e)
		{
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

			if (e != EventArgs.Empty)
			{
				//bring up the FW download Form

				if (!m_firmware_is_displayed)
				{
					// Like the options window, the firmware window is created once and later only
					// brought forward.
					m_firmware_is_displayed = true;

					m_firmware = new Firmware();
					m_firmware.MdiParent = this;

					//Set the transactions form to Restore mode if it is maximized...
					if ((m_num_trans_forms > 0) && (m_trans_form.WindowState == FormWindowState.Maximized))
						m_trans_form.WindowState = FormWindowState.Normal;

					m_firmware.Show();
					m_firmware.BringToFront();
				}
				else
				{
					//Set the transactions form to Restore mode if it is maximized...
					if ((m_num_trans_forms > 0) && (m_trans_form.WindowState == FormWindowState.Maximized))
						m_trans_form.WindowState = FormWindowState.Normal;

					m_firmware.BringToFront();
				}

				// The flash call runs synchronously on this thread, so the wait cursor stays until
				// it returns.
				this.Cursor = Cursors.WaitCursor;

				if ((Communications.m_CommMode == Communications.COMM_MODE.RS232USART) ||
					(Communications.m_CommMode == Communications.COMM_MODE.USB) ||
					(Communications.m_CommMode == Communications.COMM_MODE.DIGITIZER) ||
					(Communications.m_CommMode == Communications.COMM_MODE.MOUSE))
				{
					// m_AR1100_FW_Update_In_Progress is true only for the length of the AR1100
					// flash call; other modes take the write_fw path without setting it.
					Form1.m_AR1100_FW_Update_In_Progress = true;
					Firmware.m_thread_flash_AR1100.Invoke();
					Form1.m_AR1100_FW_Update_In_Progress = false;
				}
				else
				{
					Firmware.m_thread_write_fw.Invoke();
				}

				this.Cursor = Cursors.Default;

			}	
		}

		/// <summary>
		/// Copies the register image in m_RAM_Registers into the controls on the UI thread, after
		/// switch_controls_based_on_device_type has run.
		/// </summary>
		private void update_display_with_RAM_data()
		{
			if (this.InvokeRequired)
			{
				thread_update_ram_registers d1 = new thread_update_ram_registers(update_display_with_RAM_data);
				this.BeginInvoke(d1, new object[] {});
			}
			else
			{
				// Stays false while the controls are filled and is set back to true afterwards,
				// also after the catch runs.
				OK_To_Write_To_Registers = false;
				try
				{
					switch_controls_based_on_device_type();

					numericUpDown_TouchThreshold.Value = m_RAM_Registers.touchthreshold;
					numericUpDown_SpeedThreshold.Value = m_RAM_Registers.speedthreshold;
					numericUpDown_TouchReport_Delay.Value = m_RAM_Registers.touchreportdelay;
					numericUpDown_SleepDelay.Value = m_RAM_Registers.sleepdelay;
					comboBox_SamplingFast.Text = m_RAM_Registers.samplingfast.ToString();
					comboBox_SamplingSlow.Text = m_RAM_Registers.samplingslow.ToString();

					numericUpDown_AccuracyFilterFast.Value = m_RAM_Registers.accuracyfilterfast;
					numericUpDownAccuracyFilterSlow.Value = m_RAM_Registers.accuracyfilterslow;
					numericUpDown_SensitivityFilter.Value = m_RAM_Registers.sensitivityfilter;

					// Bit 0 of touchoptions drives the calibrated-coordinates box; bits 7, 6 and 3
					// are read below only on the four listed links.
					if ((m_RAM_Registers.touchoptions & 0x01) == 0x01)
						checkBox_Enable_Calibrated_Coord.Checked = true;
					else
						checkBox_Enable_Calibrated_Coord.Checked = false;
					numericUpDown_CalibrationInset.Value = m_RAM_Registers.calibrationinset;
					numericUpDown_PenUpDelay.Value = m_RAM_Registers.penupdelay;
					numericUpDown_PenStateReportDelay.Value = m_RAM_Registers.penstatereportdelay;

					// touchmode packs three indices: bits 5 and up for pen-down, bits 3–4 for
					// movement and bits 0–2 for pen-up. For 0x6B (0110 1011): 0x6B >> 5 = 3, (0x6B
					// >> 3) & 3 = 1 and 0x6B & 7 = 3. An index past a combo box's items throws and
					// ends in the catch below.
					byte l_data = (byte) (m_RAM_Registers.touchmode >> 5);
					comboBox_PenDownMode.SelectedIndex = l_data;

					l_data = (byte) (m_RAM_Registers.touchmode >> 3);
					l_data = (byte) (l_data & 0x03);
					comboBox_PenMovementMode.SelectedIndex = l_data;

					l_data = (byte) (m_RAM_Registers.touchmode & 0x07);
					comboBox_PenUpMode.SelectedIndex = (int)l_data;

					// These four links get the extended controls. The EEV, CALV and DRT status
					// boxes and the SP and MM debug boxes are filled but left disabled, so they
					// only display device state.
					if ((Communications.m_CommMode == Communications.COMM_MODE.USB) ||
						(Communications.m_CommMode == Communications.COMM_MODE.RS232USART) ||
						(Communications.m_CommMode == Communications.COMM_MODE.DIGITIZER) ||
						(Communications.m_CommMode == Communications.COMM_MODE.MOUSE))
					{
						// On these links the calibration inset can go no lower than 5, otherwise
						// 0; this Minimum is set after the inset value was assigned above.
						numericUpDown_CalibrationInset.Minimum = 5;

						numericUpDown_Dither.Enabled = true;
						numericUpDown_Risetime_Correction.Enabled = true;
						numericUpDown_Risetime_Default.Enabled = true;
						checkBox_TEN.Enabled = true;
						checkBox_Verbose_Cal.Enabled = true;
						checkBox_DRT_Write.Enabled = true;
						checkBox_EEV.Enabled = false;
						checkBox_CALV.Enabled = false;
						checkBox_DRT.Enabled = false;
						checkBox_Rise_Time.Enabled = true;
						checkBox_RTC.Enabled = true;
						checkBox_RTR.Enabled = true;
						checkBox_SP.Enabled = false;
						checkBox_MM.Enabled = false;

						numericUpDown_Dither.Value = m_RAM_Registers.dither;
						numericUpDown_Risetime_Correction.Value = m_RAM_Registers.risetimemodify;
						numericUpDown_Risetime_Default.Value = m_RAM_Registers.risetimedefault;

						if ((m_RAM_Registers.touchoptions & 0x80) == 0x80)
							checkBox_TEN.Checked = true;
						else
							checkBox_TEN.Checked = false;

						if ((m_RAM_Registers.touchoptions & 0x40) == 0x40)
							checkBox_Verbose_Cal.Checked = true;
						else
							checkBox_Verbose_Cal.Checked = false;

						if ((m_RAM_Registers.touchoptions & 0x08) == 0x08)
							checkBox_DRT_Write.Checked = true;
						else
							checkBox_DRT_Write.Checked = false;

						if ((m_RAM_Registers.status & 0x40) == 0x40)
							checkBox_EEV.Checked = true;
						else
							checkBox_EEV.Checked = false;

						if ((m_RAM_Registers.status & 0x20) == 0x20)
							checkBox_CALV.Checked = true;
						else
							checkBox_CALV.Checked = false;

						if ((m_RAM_Registers.status & 0x08) == 0x08)
							checkBox_DRT.Checked = true;
						else
							checkBox_DRT.Checked = false;

						if ((m_RAM_Registers.debug & 0x10) == 0x10)
							checkBox_Rise_Time.Checked = true;
						else
							checkBox_Rise_Time.Checked = false;

						if ((m_RAM_Registers.debug & 0x08) == 0x08)
							checkBox_RTC.Checked = true;
						else
							checkBox_RTC.Checked = false;

						if ((m_RAM_Registers.debug & 0x04) == 0x04)
							checkBox_RTR.Checked = true;
						else
							checkBox_RTR.Checked = false;
						
						if ((m_RAM_Registers.debug & 0x02) == 0x02)
							checkBox_SP.Checked = true;
						else
							checkBox_SP.Checked = false;

						if ((m_RAM_Registers.debug & 0x01) == 0x01)
							checkBox_MM.Checked = true;
						else
							checkBox_MM.Checked = false;
					}
					else
					{
						// On other links every extended control is zeroed or unchecked and then
						// disabled.
						numericUpDown_CalibrationInset.Minimum = 0;

						numericUpDown_Dither.Value = 0;
						numericUpDown_Risetime_Correction.Value = 0;
						numericUpDown_Risetime_Default.Value = 0;
						checkBox_TEN.Checked = false;
						checkBox_Verbose_Cal.Checked = false;
						checkBox_DRT_Write.Checked = false;
						checkBox_EEV.Checked = false;
						checkBox_CALV.Checked = false;
						checkBox_DRT.Checked = false;
						checkBox_Rise_Time.Checked = false;
						checkBox_RTC.Checked = false;
						checkBox_RTR.Checked = false;
						checkBox_SP.Checked = false;
						checkBox_MM.Checked = false;

						numericUpDown_Dither.Enabled = false;
						numericUpDown_Risetime_Correction.Enabled = false;
						numericUpDown_Risetime_Default.Enabled = false;
						checkBox_TEN.Enabled = false;
						checkBox_Verbose_Cal.Enabled = false;
						checkBox_DRT_Write.Enabled = false;
						checkBox_EEV.Enabled = false;
						checkBox_CALV.Enabled = false;
						checkBox_DRT.Enabled = false;
						checkBox_Rise_Time.Enabled = false;
						checkBox_RTC.Enabled = false;
						checkBox_RTR.Enabled = false;
						checkBox_SP.Enabled = false;
						checkBox_MM.Enabled = false;						
					}

					// Asks an open options window to refresh its wire-count list, queued without
					// waiting.
					if (m_options_is_displayed)
						Options.m_thread_update_num_wires_combobox.BeginInvoke(null, null);

				}
				catch
				{
					// Any exception while filling the controls, such as an out-of-range value or
					// index, is shown as this single read error, and the controls after the
					// failing one keep their previous contents.
					Communications.display_error_string("Error: reading Configuration registers");
				}
				OK_To_Write_To_Registers = true;
			}
		}
	}
}
