/*
 * Manages a picture panel that holds up to ten gallery images in slots, each with its own zoom,
 * pan offset and rotation angle, plus a display-order array that keeps the most recently touched
 * slot at position 0. Mouse or touch input hit-tests slots front to back and then pans, zooms or
 * rotates the chosen slot. In maximized view, dragging a picture past an edge starts a timed slide
 * that brings in the next slot. A slideshow timer shows displayed slots one at a time, and the
 * panel can take the form full screen for viewing or calibration. Slot images and visibility flags
 * are shared with timer callbacks and are changed under m_gallery_image_mutex; ribbon handlers
 * check the device mode before running device commands.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using ARConfigurationUtility.Properties;
using Elegant.Ui;

namespace ARConfigurationUtility
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Empties all ten slots and resets each one's zoom, pan and angle state, holding the mutex
        /// so timer callbacks never see a half-reset slot. Slots are marked visible so that a later
        /// add shows its picture at once. The display order goes back to the identity, with slot i
        /// at position i, so reorder_picture_display_order can always find any selected slot.
        /// </summary>
        private void initialize_pic_parameters()
        {
            m_gallery_image_mutex.WaitOne();

            for (int i = 0; i < 10; i++)
            {
                m_gallery_image[i].image = null;
                m_gallery_image[i].visible = true;

                m_zoom_factor[i] = 1.0f;
                m_last_mouse_position[i] = 0;

                m_x_pan_offset[i] = 0;
                m_y_pan_offset[i] = 0;

                m_x_prior_pan_offset[i] = 0;
                m_y_prior_pan_offset[i] = 0;

                m_current_angle[i] = 0.0f;
                m_starting_angle[i] = 0.0f;
                m_total_angle[i] = 0.0f;
                m_last_x_position[i] = 0;
                m_last_y_position[i] = 0;
                m_picture_display_order_array[i] = i;

            }

            m_gallery_image_mutex.ReleaseMutex();

        }

        /// <summary>
        /// Forwards the clicked gallery item, which add_pic_to_panel places in a slot.
        /// </summary>
        private void gallery_Pics_ItemClick(object sender, GalleryItemClickEventArgs e)
        {
            add_pic_to_panel(e.Item);

        }

        /// <summary>
        /// Stops a running slideshow first. While fewer than 10 pictures are shown, the image goes
        /// into a new slot. At 10 it replaces the picture in the slot held by m_selected_pic_index,
        /// or the front picture when none is selected.
        /// </summary>
        private void add_pic_to_panel(object p_image)
        {
            GalleryItem image;
            // The direct cast throws for an argument that is not a GalleryItem, while a null
            // argument stays null and is skipped by the check below.
            image = (GalleryItem)p_image;

            if (image != null)
            {
                // Releasing the toggle ends slideshow cycling before any slot contents change.
                if (toggleButton_Cycle_Pics.Pressed)
                {
                    toggleButton_Cycle_Pics.Pressed = false;
                }
                // The slot count grows until it reaches ten. For example, with 3 pictures shown
                // the count becomes 4 and the new picture goes into slot 3. At ten, the selected
                // slot is reused, or the front slot when nothing is selected: with an order of
                // [7,2,...] slot 7 is replaced.
                if (m_num_of_pics_displayed < 10)
                {
                    m_num_of_pics_displayed++;
                    m_selected_pic_index = m_num_of_pics_displayed - 1;
                }
                else if (m_selected_pic_index == -1)
                {
                    m_selected_pic_index = m_picture_display_order_array[0];
                }

                // The item's position in the gallery is used as the index into m_gallery_data, so
                // both lists must be kept in the same order.
                m_current_pics_index = gallery_Pics.Items.IndexOf(image);

                m_gallery_image_mutex.WaitOne();
                m_gallery_image[m_selected_pic_index].image = m_gallery_data[m_current_pics_index].picture;
                m_gallery_image_mutex.ReleaseMutex();

                m_fade_counter = 1;

                // Moving the slot to the front of the order makes it the first one hit-tested and
                // the picture drawn on top.
                reorder_picture_display_order();

                // A replaced picture does not inherit the zoom, pan or rotation of the previous
                // occupant of its slot.
                reset_pic_edit_params(m_selected_pic_index);
                m_panel_view_mode = PANEL_VIEW_MODE.SLIDE_VIEWER;
                cleanup_display(true);
            }
        }

        /// <summary>
        /// In maximized view the fit zoom is recomputed for the new panel size. Otherwise the
        /// layout is rebuilt, except while the slideshow runs, where load_next_image controls the
        /// layout.
        /// </summary>
        private void panel_Pics_Resize(object sender, EventArgs e)
        {
            if (m_panel_view_mode == PANEL_VIEW_MODE.MAXIMIZED)
            {
                calculate_best_zoom(m_selected_pic_index);
            }
            else
            {
                if (!toggleButton_Cycle_Pics.Pressed)
                {
                    cleanup_display(true);
                }
            }
            panel_Pics.Invalidate();
        }

        private void timer_Pics_Tick(object sender, EventArgs e)
        {
            load_next_image();
        }

        /// <summary>
        /// Advances to the next displayed slot, wrapping around. It hides every displayed slot
        /// except the new one, then resets and fits that slot to the panel. Both the slideshow
        /// timer and pressing the slideshow toggle call it.
        /// </summary>
        private void load_next_image()
        {
            // Examples: with 4 shown, index 3 wraps to 0 and index -1 (nothing selected) steps to
            // 0. With 0 shown, -1 >= -1 is true, so index 0 is chosen.
            if (m_selected_pic_index >= m_num_of_pics_displayed - 1)
            {
                m_selected_pic_index = 0;
            }
            else
            {
                m_selected_pic_index++;
            }

            m_gallery_image_mutex.WaitOne();
            for (int i = 0; i < m_num_of_pics_displayed; i++)
            {
                m_gallery_image[i].visible = false;
            }
            m_gallery_image[m_selected_pic_index].visible = true;
            m_gallery_image_mutex.ReleaseMutex();

            reset_pic_edit_params(m_selected_pic_index);
            calculate_best_zoom(m_selected_pic_index);
            panel_Pics.Invalidate();

        }

        /// <summary>
        /// Sets the zoom to the smaller of the panel/image width and height ratios, so the whole
        /// image fits inside the panel. For example, an 800x600 panel and a 1600x800 image give
        /// ratios of 0.5 and 0.75, so the zoom is 0.5 and the image is drawn at 800x400. Nothing
        /// changes when no slot is selected or the slot holds no image.
        /// </summary>
        private void calculate_best_zoom(int p_index)
        {
            m_gallery_image_mutex.WaitOne();
            if ((m_selected_pic_index != -1) && (m_gallery_image[p_index].image != null))
            {
                float width_ratio =
                    (float)panel_Pics.Width /
                    (float)m_gallery_image[p_index].image.Width;


                float height_ratio =
                    (float)panel_Pics.Height /
                    (float)m_gallery_image[p_index].image.Height;

                if (width_ratio < height_ratio)
                {
                    m_zoom_factor[p_index] = width_ratio;
                }
                else
                {
                    m_zoom_factor[p_index] = height_ratio;
                }
            }
            m_gallery_image_mutex.ReleaseMutex();
        }

        /// <summary>
        /// Pressing the toggle enters slideshow mode, shows the next slot at once and starts the
        /// timer. Releasing it makes every displayed slot visible again, rebuilds the slide-viewer
        /// layout and stops the timer.
        /// </summary>
        private void toggleButton_Cycle_Pics_PressedChanged(object sender, EventArgs e)
        {
            if (toggleButton_Cycle_Pics.Pressed)
            {
                m_panel_view_mode = PANEL_VIEW_MODE.SLIDE_SHOW;

                load_next_image();
                toggleButton_Cycle_Pics.Text = "Stop";
                timer_Pics.Enabled = true;
            }
            else
            {
                m_gallery_image_mutex.WaitOne();
                for (int i = 0; i < m_num_of_pics_displayed; i++)
                {
                    m_gallery_image[i].visible = true;
                }
                m_gallery_image_mutex.ReleaseMutex();

                cleanup_display(true);
                toggleButton_Cycle_Pics.Text = "Start";
                timer_Pics.Enabled = false;
                m_panel_view_mode = PANEL_VIEW_MODE.SLIDE_VIEWER;
                panel_Pics.Invalidate();
            }
        }

        private void button_Select_Pics_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Moves slot 0 left by 150 pixels per tick until its left edge lies farther from zero than
        /// its scaled width, then stops the timer. For example, with a 800 px panel, a 400 px image
        /// at zoom 1 and offset 0, the left edge goes 200, 50, -100, -250, -400, -550, and the
        /// timer stops at -550. Slot 0 must hold an image.
        /// </summary>
        private void timer_Fade_Tick(object sender, EventArgs e)
        {
            m_gallery_image_mutex.WaitOne();
            int x = (int)((double)(panel_Pics.Width) / 2.0 -
                    (double)(m_gallery_image[0].image.Width * m_zoom_factor[0]) / 2.0) +
                    m_x_pan_offset[0];

            // The test runs before the step, so the last move happens on the tick before the one
            // that disables the timer.
            if ((double)Math.Abs(x) > (m_gallery_image[0].image.Width * m_zoom_factor[0]))
            {
                m_gallery_image_mutex.ReleaseMutex();

                timer_Fade.Enabled = false;

            }
            else
            {
                m_gallery_image_mutex.ReleaseMutex();

                m_x_pan_offset[0] -= 150;
                panel_Pics.Invalidate();
            }
        }

        /// <summary>
        /// A click switches between docked and full screen only in picture mode while the slideshow
        /// is running. Every click redraws the panel.
        /// </summary>
        private void panel_Pics_Click(object sender, EventArgs e)
        {
            if ((m_gui_mode == GUI_MODE.PICTURE) && (toggleButton_Cycle_Pics.Pressed))
            {
                toggle_panel_pics_window_state();
            }
            panel_Pics.Invalidate();
        }

        /// <summary>
        /// While in calibration mode, reports the touch count to the wizard when it is shown. Once
        /// the count reaches NumCalPoints, leaves calibration mode, returns the panel from full
        /// screen when no wizard is shown, restores the device mode after a begin-screen
        /// calibration and blocks the calling thread for 500 ms. Before that point the panel is
        /// redrawn.
        /// </summary>
        private void respond_to_cal_touches()
        {
            if (Communications.m_we_are_in_cal_mode)
            {
                if (m_wizard_is_displayed)
                {
                    Wizard.m_thread_signal_wizard_cal_status(m_num_calibration_touches);
                }

                if (m_num_calibration_touches == ARConfigurationUtility.Properties.Settings.Default.NumCalPoints)
                {
                    Communications.m_we_are_in_cal_mode = false;
                    if (!m_wizard_is_displayed)
                    {
                        // The delegate's BeginInvoke runs the toggle asynchronously.
                        // toggle_panel_pics_window_state then re-posts itself to the UI thread
                        // when InvokeRequired is true.
                        m_thread_toggle_panel_pics_state.BeginInvoke(null, null);
                    }

                    if (mb_this_is_a_begin_screen_cal)
                    {
                        return_AR1100_to_correct_mode();
                    }
                    Thread.Sleep(500);
                    return;
                }

                if (!m_wizard_is_displayed)
                {
                    panel_Pics.Invalidate();
                }
            }
        }

        /// <summary>
        /// Saves the form's bounds and window state for restore(), then makes the form borderless
        /// and sizes it to the whole primary screen or the configured monitor. Border width is half
        /// the difference between the outer and client widths: 816 and 800 give 8. Taskbar height
        /// is screen height minus working-area height: 1080 and 1040 give 40.
        /// </summary>
        private void fullScreen()
        {
            currentLeft = Left;
            currentTop = Top;
            currentWidth = Width;
            currentHeight = Height;
            currentWindowState = WindowState;

            Int32 currentFormWidth = Width;
            Int32 currentClientWidth = ClientSize.Width;
            currentBorderWidth =
                (currentFormWidth - currentClientWidth) / 2;

            Int32 screenHeight = Screen.PrimaryScreen.Bounds.Height;
            Int32 workingHeight = Screen.PrimaryScreen.WorkingArea.Height;
            taskBarHeight = screenHeight - workingHeight;


            // The form is switched to Normal first because a maximized form does not take the Top,
            // Left, Width and Height values set below.
            WindowState = FormWindowState.Normal;

            Taskbar.Hide();

            FormBorderStyle = FormBorderStyle.None;

            if (!Settings.Default.StartOnSecondaryMonitor)
            {
                Top = Screen.PrimaryScreen.Bounds.Y;
                Left = Screen.PrimaryScreen.Bounds.X;
                Width = Screen.PrimaryScreen.Bounds.Width;
                Height = Screen.PrimaryScreen.Bounds.Height;
            }
            else
            {
                // StartupMonitorIndex must be a valid index into Screen.AllScreens, otherwise the
                // array access throws.
                Top = Screen.AllScreens[Settings.Default.StartupMonitorIndex].Bounds.Y;
                Left = Screen.AllScreens[Settings.Default.StartupMonitorIndex].Bounds.X;
                Width = Screen.AllScreens[Settings.Default.StartupMonitorIndex].Bounds.Width;
                Height = Screen.AllScreens[Settings.Default.StartupMonitorIndex].Bounds.Height;
            }

            ribbon1.Visible = false;
            statusBar1.Visible = false;

            isFullScreen = true;
        }

        /// <summary>
        /// Undoes fullScreen() using the values it saved, so it must only run after fullScreen. For
        /// a form that was maximized on the primary screen, the height loses the taskbar height.
        /// Otherwise the border is subtracted: a saved 1024x768 with an 8 px border gives 1008x760.
        /// </summary>
        private void restore()
        {
            Left = currentLeft;
            Top = currentTop;

            if (!Settings.Default.StartOnSecondaryMonitor && (FormWindowState.Maximized == currentWindowState))
            {
                Height = currentHeight - taskBarHeight;
            }
            else
            {
                Width = currentWidth - (currentBorderWidth * 2);
                Height = currentHeight - currentBorderWidth;
            }
            // The form goes through Normal and back to Sizable before the saved state is reapplied
            // below, so a maximized form is maximized again with its border.
            WindowState = FormWindowState.Normal;
            FormBorderStyle = FormBorderStyle.Sizable;

            Taskbar.Show();

            WindowState = currentWindowState;

            ribbon1.Visible = true;
            statusBar1.Visible = true;

            isFullScreen = false;

        }

        /// <summary>
        /// Full screen undocks the scribble panel and sizes it to the whole form; leaving full
        /// screen docks it to fill again. The scribble buttons are set up again in both cases.
        /// </summary>
        private void toggle_scribble_panel_window_state(bool p_fullscreen)
        {
            if (p_fullscreen)
            {
                fullScreen();
                panel_Scribble.Dock = DockStyle.None;
                panel_Scribble.Size = Size;
                panel_Scribble.Location = new Point(0, 0);
            }
            else
            {
                restore();
                panel_Scribble.Dock = DockStyle.Fill;
            }
            setup_full_screen_scribble_buttons();
        }

        /// <summary>
        /// Switches the picture panel between docked and full screen, following m_panel_mode. Going
        /// full screen hides every slot except the front one and covers the form with the panel.
        /// Going back stops the slideshow, shows all slots again and hides the panel in picture and
        /// calibration modes.
        /// </summary>
        private void toggle_panel_pics_window_state()
        {
            // Calls from other threads, such as the calibration delegate, are re-posted to the UI
            // thread because the code below changes controls.
            if (InvokeRequired)
            {
                BeginInvoke(new thread_toggle_panel_pics_state(toggle_panel_pics_window_state));
                return;
            }

            if (m_panel_mode == PANEL_PICS_MODE.DOCKED)
            {
                change_image_array_visibility(false);
                if (m_gui_mode == GUI_MODE.PICTURE || m_gui_mode == GUI_MODE.TOUCH_CALIBRATION)
                {
                    panel_Pics.Visible = true;
                    panel_Pics.BringToFront();
                }

                fullScreen();
                m_panel_mode = PANEL_PICS_MODE.FULL;
                panel_Pics.Dock = DockStyle.None;
                // The size is read after fullScreen() so the panel takes the screen-sized form
                // bounds.
                panel_Pics.Size = Size;
                panel_Pics.Location = new Point(0, 0);
            }
            else
            {
                toggleButton_Cycle_Pics.Pressed = false;
                change_image_array_visibility(true);
                if (m_gui_mode == GUI_MODE.PICTURE || m_gui_mode == GUI_MODE.TOUCH_CALIBRATION)
                {
                    panel_Pics.Visible = false;
                }

                m_panel_mode = PANEL_PICS_MODE.DOCKED;
                restore();
                panel_Pics.Dock = DockStyle.Fill;
            }

        }

        /// <summary>
        /// Shortens the slideshow interval by one MIN_SLIDESHOW_INTERVAL step, with
        /// MIN_SLIDESHOW_INTERVAL as the floor; an interval of three steps becomes two. The
        /// progress bar gets 100 minus m_slope times the interval plus b_intercept, truncated to
        /// int.
        /// </summary>
        private void button_Fast_Sildeshow_Click(object sender, EventArgs e)
        {
            if (timer_Pics.Interval > MIN_SLIDESHOW_INTERVAL)
            {
                timer_Pics.Interval -= MIN_SLIDESHOW_INTERVAL;
            }
            else
            {
                timer_Pics.Interval = MIN_SLIDESHOW_INTERVAL;
            }
            update_progress_bar((int)(100.0 - (m_slope * (float)(timer_Pics.Interval) + b_intercept)));
        }

        /// <summary>
        /// Lengthens the interval by one MIN_SLIDESHOW_INTERVAL step while it is below
        /// MAX_SLIDESHOW_INTERVAL, and at or above the maximum sets it to that maximum. The
        /// progress bar uses the same mapping as the faster button.
        /// </summary>
        private void button_Slow_Slideshow_Click(object sender, EventArgs e)
        {
            if (timer_Pics.Interval < MAX_SLIDESHOW_INTERVAL)
            {
                timer_Pics.Interval += MIN_SLIDESHOW_INTERVAL;
            }
            else
            {
                timer_Pics.Interval = MAX_SLIDESHOW_INTERVAL;
            }
            update_progress_bar((int)(100.0 - (m_slope * (float)(timer_Pics.Interval) + b_intercept)));
        }

        /// <summary>
        /// Moves m_selected_pic_index to position 0 and shifts the entries in front of it back by
        /// one, keeping the rest in order. For example, selecting 0 in [3,1,0,2,...] finds it at
        /// position 2 and gives [0,3,1,2,...]. The selected index must already be in the array.
        /// </summary>
        private void reorder_picture_display_order()
        {
            int i = 0, j = 0;

            for (i = 0; i < 10; i++)
                if (m_picture_display_order_array[i] == m_selected_pic_index) break;

            for (j = i; j > 0; j--)
                m_picture_display_order_array[j] = m_picture_display_order_array[j - 1];

            m_picture_display_order_array[0] = m_selected_pic_index;

        }

        /// <summary>
        /// Starts at position 1, so the front picture keeps its state while the other nine slots,
        /// displayed or not, take the given visibility.
        /// </summary>
        private void change_image_array_visibility(bool p_visible)
        {
            m_gallery_image_mutex.WaitOne();
            for (int i = 1; i < 10; i++)
            {
                m_gallery_image[m_picture_display_order_array[i]].visible = p_visible;
            }
            m_gallery_image_mutex.ReleaseMutex();
        }

        private void panel_Pics_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// In picture mode, takes the first slot in display order whose region exists, moves it to
        /// the front and switches it between maximized and slide-viewer views. Maximizing hides the
        /// other slots and fits the slot to the panel; leaving maximized view shows them again and
        /// rebuilds the layout.
        /// </summary>
        private void touch_report_double_click()
        {
            if (m_gui_mode == GUI_MODE.PICTURE)
            {
                for (int i = 0; i < m_num_of_pics_displayed; i++)
                {
                    if (m_picture_region[m_picture_display_order_array[i]] != null)
                    {
                        m_selected_pic_index = m_picture_display_order_array[i];
                        reorder_picture_display_order();

                        if (m_panel_view_mode == PANEL_VIEW_MODE.MAXIMIZED)
                        {
                            change_image_array_visibility(true);
                            m_panel_view_mode = PANEL_VIEW_MODE.SLIDE_VIEWER;
                            cleanup_display(true);
                        }
                        else
                        {
                            change_image_array_visibility(false);
                            reset_pic_edit_params(m_selected_pic_index);
                            calculate_best_zoom(m_selected_pic_index);
                            m_panel_view_mode = PANEL_VIEW_MODE.MAXIMIZED;
                        }
                        panel_Pics.Invalidate();
                        break;
                    }
                }
            }
        }

        private void panel_Pics_MouseDown(object sender, MouseEventArgs e)
        {
            mousedown(e.Location.X, e.Location.Y);
        }

        /// <summary>
        /// Hit-tests displayed slots front to back, so the topmost picture under the point wins and
        /// moves to the front. Inside the inner pan region in slide-viewer mode the gesture zooms
        /// and rotates; anywhere else on the picture it pans. The press position, its distance from
        /// the picture centre and its starting angle become the base for mousemove.
        /// </summary>
        private void mousedown(int p_X, int p_Y)
        {
            bool found_new_index = false;
            // Clearing the selection first means a press that misses every picture leaves
            // mousemove and mouseup with nothing to act on.
            m_selected_pic_index = -1;
            int i;

            for (i = 0; i < m_num_of_pics_displayed; i++)
            {
                if (m_picture_region[m_picture_display_order_array[i]] != null)
                {
                    if (m_picture_region[m_picture_display_order_array[i]].IsVisible(new Point(p_X, p_Y)))
                    {
                        m_selected_pic_index = m_picture_display_order_array[i];
                        if ((m_pan_picture_region[m_picture_display_order_array[i]].IsVisible(new Point(p_X, p_Y))) &&
                            (m_panel_view_mode == PANEL_VIEW_MODE.SLIDE_VIEWER))
                        {
                            m_editing_mode = EDITING_MODE.ZOOM;
                        }
                        else
                        {
                            m_editing_mode = EDITING_MODE.PAN;
                        }

                        reorder_picture_display_order();
                        found_new_index = true;
                        break;
                    }
                }
            }

            if (found_new_index)
            {

                m_last_x_position[m_selected_pic_index] = p_X;
                m_last_y_position[m_selected_pic_index] = p_Y;

                // The picture centre is the panel centre moved by the slot's pan offset. For
                // example, an 800x600 panel with zero offsets and a press at (500,300) gives x =
                // -100, y = 0 and a distance of 100.
                Int32 x = (int)((double)(panel_Pics.Width) / 2.0 + m_x_pan_offset[m_selected_pic_index] - p_X);
                Int32 y = (int)((double)(panel_Pics.Height) / 2.0 + m_y_pan_offset[m_selected_pic_index] - p_Y);

                m_last_mouse_position[m_selected_pic_index] = (int)Math.Sqrt(x * x + y * y);

                m_mouse_down = true;

                if (m_editing_mode == EDITING_MODE.ZOOM)
                {
                    Point center = new Point(panel_Pics.Width / 2 + m_x_pan_offset[m_selected_pic_index], panel_Pics.Height / 2 + m_y_pan_offset[m_selected_pic_index]);

                    double hypotenuse = Math.Sqrt(((p_X - center.X) * (p_X - center.X)) + ((p_Y - center.Y) * (p_Y - center.Y)));
                    // Asin only returns values from -π/2 to π/2, so it cannot tell the left side
                    // from the right; mousemove flips the sign left of centre. A press at
                    // (400,400) in the example gives asin(100/100) = π/2. A press exactly on the
                    // centre divides 0 by 0 and stores NaN.
                    m_starting_angle[m_selected_pic_index] = (float)Math.Asin((p_Y - center.Y) / hypotenuse);
                }

                panel_Pics.Invalidate();

            }
        }

        private void panel_Pics_MouseUp(object sender, MouseEventArgs e)
        {
            mouseup();
        }

        /// <summary>
        /// Stores the current pan offsets and angle as the base for the next drag and clears the
        /// selection. The selection is cleared even when nothing was selected.
        /// </summary>
        private void mouseup()
        {
            if (m_selected_pic_index != -1)
            {
                m_mouse_down = false;

                m_x_prior_pan_offset[m_selected_pic_index] = m_x_pan_offset[m_selected_pic_index];
                m_y_prior_pan_offset[m_selected_pic_index] = m_y_pan_offset[m_selected_pic_index];

                m_total_angle[m_selected_pic_index] = m_current_angle[m_selected_pic_index];
                Invalidate();
            }

            m_selected_pic_index = -1;

        }

        private void panel_Pics_MouseMove(object sender, MouseEventArgs e)
        {
            mousemove(e.Location.X, e.Location.Y);
        }

        /// <summary>
        /// Zoom mode scales by the change in distance from the centre and rotates by the change in
        /// angle since the press. Pan mode moves the slot by the pointer's movement since the
        /// press; in maximized view, a drag that pushes an edge past the panel starts a slide to
        /// the next slot.
        /// </summary>
        private void mousemove(int p_X, int p_Y)
        {

            if (m_mouse_down && m_selected_pic_index != -1)
            {
                if (m_editing_mode == EDITING_MODE.ZOOM)
                {
                    int x = (int)((double)(panel_Pics.Width) / 2.0 + m_x_pan_offset[m_selected_pic_index] - p_X);
                    int y = (int)((double)(panel_Pics.Height) / 2.0 + m_y_pan_offset[m_selected_pic_index] - p_Y);

                    int new_mouse_position = (int)Math.Sqrt(x * x + y * y);

                    // Each pixel of distance change moves the zoom by 1/300. Moving from 100 to
                    // 160 pixels away adds 0.2, and moving closer subtracts. The result is held
                    // between 0.1 and 3.0.
                    m_zoom_factor[m_selected_pic_index] = m_zoom_factor[m_selected_pic_index] - (float)(m_last_mouse_position[m_selected_pic_index] - new_mouse_position) / (float)300.0;

                    if (m_zoom_factor[m_selected_pic_index] > 3.0f)
                    {
                        m_zoom_factor[m_selected_pic_index] = 3.0f;
                    }
                    else if (m_zoom_factor[m_selected_pic_index] < 0.1f)
                    {
                        m_zoom_factor[m_selected_pic_index] = 0.1f;
                    }

                    m_last_mouse_position[m_selected_pic_index] = new_mouse_position;

                    Point center = new Point(panel_Pics.Width / 2 + m_x_pan_offset[m_selected_pic_index], panel_Pics.Height / 2 + m_y_pan_offset[m_selected_pic_index]);

                    double hypotenuse = Math.Sqrt(((p_X - center.X) * (p_X - center.X)) + ((p_Y - center.Y) * (p_Y - center.Y)));
                    float angle = (float)Math.Asin((p_Y - center.Y) / hypotenuse);

                    // Asin jumps when the pointer crosses the vertical line through the centre. On
                    // a crossing, or exactly on the line, the base is reset: offsets and angle are
                    // committed, and the press position, distance and starting angle are taken
                    // again from this point.
                    if ((p_X == center.X) ||
                        ((p_X > center.X) && (m_last_x_position[m_selected_pic_index] < center.X)) ||
                        ((p_X < center.X) && (m_last_x_position[m_selected_pic_index] > center.X)))
                    {
                        //// reset the "base" rotation angle
                        m_mouse_down = false;

                        m_x_prior_pan_offset[m_selected_pic_index] = m_x_pan_offset[m_selected_pic_index];
                        m_y_prior_pan_offset[m_selected_pic_index] = m_y_pan_offset[m_selected_pic_index];

                        m_total_angle[m_selected_pic_index] = m_current_angle[m_selected_pic_index];

                        m_last_x_position[m_selected_pic_index] = p_X;
                        m_last_y_position[m_selected_pic_index] = p_Y;

                        x = (int)((double)(panel_Pics.Width) / 2.0 + m_x_pan_offset[m_selected_pic_index] - p_X);
                        y = (int)((double)(panel_Pics.Height) / 2.0 + m_y_pan_offset[m_selected_pic_index] - p_Y);

                        m_last_mouse_position[m_selected_pic_index] = (int)Math.Sqrt(x * x + y * y);

                        m_mouse_down = true;

                        {
                            Point cntr = new Point(panel_Pics.Width / 2 + m_x_pan_offset[m_selected_pic_index], panel_Pics.Height / 2 + m_y_pan_offset[m_selected_pic_index]);

                            double hypo = Math.Sqrt(((p_X - cntr.X) * (p_X - cntr.X)) + ((p_Y - cntr.Y) * (p_Y - cntr.Y)));
                            m_starting_angle[m_selected_pic_index] = (float)Math.Asin((p_Y - center.Y) / hypo);
                        }
                    }

                    // Continuing the mousedown example, a press at (500,300) stores 0. Moving to
                    // (500,400) gives asin(100/141.4) = π/4, so delta is π/4, which becomes 45°.
                    // It stays positive on the right side and is added to the committed angle.
                    float delta_angle = angle - m_starting_angle[m_selected_pic_index];

                    angle = delta_angle;

                    angle = (angle / (2f * (float)Math.PI)) * 360f;

                    if (p_X < center.X)
                    {
                        angle *= -1f;
                    }

                    angle += m_total_angle[m_selected_pic_index];
                    // Float % keeps the sign of the left operand, so stored angles lie between
                    // -360 and 360.
                    angle %= 360f;
                    m_current_angle[m_selected_pic_index] = angle;

                }
                else if (m_editing_mode == EDITING_MODE.PAN)
                {
                    // The offset is the committed offset plus the movement since the press.
                    // Vertical movement is applied only in slide-viewer mode, so a maximized
                    // picture pans only horizontally.
                    m_x_pan_offset[m_selected_pic_index] = m_x_prior_pan_offset[m_selected_pic_index] + (p_X - m_last_x_position[m_selected_pic_index]);
                    if (m_panel_view_mode == PANEL_VIEW_MODE.SLIDE_VIEWER)
                    {
                        m_y_pan_offset[m_selected_pic_index] = m_y_prior_pan_offset[m_selected_pic_index] + (p_Y - m_last_y_position[m_selected_pic_index]);
                    }

                    if (m_panel_view_mode == PANEL_VIEW_MODE.MAXIMIZED)
                    {
                        m_gallery_image_mutex.WaitOne();
                        // This is the left edge of the scaled image on the panel. With an 800 px
                        // panel and an image fitted to 800 px, it equals the pan offset, so any
                        // leftward drag makes it negative.
                        Int32 offsetLeft =
                            (int)((double)panel_Pics.Width / 2.0 -
                                (double)(m_gallery_image[m_selected_pic_index].image.Width * m_zoom_factor[m_selected_pic_index]) / 2.0) +
                                m_x_pan_offset[m_selected_pic_index];

                        // The mutex is released on each path before returning. Clearing
                        // m_mouse_down ignores further moves until a new press, and
                        // m_OK_to_send_mouse_commands stays false until the slide timer finishes.
                        if ((offsetLeft < 0) && (m_num_of_pics_displayed > 1))
                        {
                            m_gallery_image_mutex.ReleaseMutex();
                            m_sliding_pic = m_selected_pic_index;
                            calculate_next_pic_for_slide(0);
                            m_OK_to_send_mouse_commands = false;
                            m_mouse_down = false;

                            picTimerLeft.Enabled = true;

                            return;
                        }
                        else if (((offsetLeft + ((int)(m_gallery_image[m_selected_pic_index].image.Width * m_zoom_factor[m_selected_pic_index]))) > panel_Pics.Width) &&
                                    (m_num_of_pics_displayed > 1))
                        {
                            m_gallery_image_mutex.ReleaseMutex();
                            m_sliding_pic = m_selected_pic_index;
                            calculate_next_pic_for_slide(1);
                            m_OK_to_send_mouse_commands = false;
                            m_mouse_down = false;

                            picTimerRight.Enabled = true;

                            return;
                        }
                        m_gallery_image_mutex.ReleaseMutex();
                    }
                }

                panel_Pics.Invalidate();

            }
        }

        /// <summary>
        /// The next slot is the one after the sliding slot, wrapping to 0: with 3 shown, sliding
        /// slot 2 gives 0. The next slot is reset, fitted and made visible. For a left slide (0) it
        /// is placed one panel width to the right; for a right slide (1) it starts left of centre
        /// by the sliding picture's scaled width. With one picture the next slot is -1.
        /// </summary>
        private void calculate_next_pic_for_slide(int p_direction)
        {
            if (m_num_of_pics_displayed > 1)
            {
                m_next_sliding_pic = m_sliding_pic + 1;
                if (m_next_sliding_pic >= m_num_of_pics_displayed)
                {
                    m_next_sliding_pic = 0;
                }

                reset_pic_edit_params(m_next_sliding_pic);
                calculate_best_zoom(m_next_sliding_pic);

                m_gallery_image_mutex.WaitOne();
                if (p_direction == 0)
                {
                    m_x_pan_offset[m_next_sliding_pic] = panel_Pics.Width;
                }
                else
                {
                    m_x_pan_offset[m_next_sliding_pic] = -(int)(m_gallery_image[m_sliding_pic].image.Width * m_zoom_factor[m_sliding_pic]);
                }
                m_gallery_image[m_next_sliding_pic].visible = true;
                m_gallery_image_mutex.ReleaseMutex();
            }
            else
            {
                m_next_sliding_pic = -1;
            }
        }

        /// <summary>
        /// Each tick moves both the sliding and the next slot left by PEN_UP_TIMEOUT pixels. It
        /// stops once the sliding picture's left edge lies farther from zero than its scaled width
        /// and the next slot's left edge is left of its centred position, which leaves it within
        /// one step of centre. Stopping clears both slide indexes and allows mouse commands again.
        /// </summary>
        private void move_pic_offscreen_to_left(object source, ElapsedEventArgs e)
        {
            m_gallery_image_mutex.WaitOne();
            if (m_sliding_pic != -1)
            {
                Int32 offsetLeft =
                    (int)((double)panel_Pics.Width / 2.0 -
                    (m_gallery_image[m_sliding_pic].image.Width * m_zoom_factor[m_sliding_pic] / 2.0)) +
                    m_x_pan_offset[m_sliding_pic];

                Int32 offsetLeftNext =
                    (int)((double)panel_Pics.Width / 2.0 -
                    (double)(m_gallery_image[m_next_sliding_pic].image.Width * m_zoom_factor[m_next_sliding_pic] / 2.0)) +
                    m_x_pan_offset[m_next_sliding_pic];

                if (((double)Math.Abs(offsetLeft) > (m_gallery_image[m_sliding_pic].image.Width * m_zoom_factor[m_sliding_pic])) && (offsetLeftNext < (int)((double)panel_Pics.Width / 2.0 -
                    (double)((m_gallery_image[m_next_sliding_pic].image.Width) * (m_zoom_factor[m_next_sliding_pic])) / 2.0)))
                {
                    m_gallery_image_mutex.ReleaseMutex();
                    picTimerLeft.Enabled = false;
                    panel_Pics.Invalidate();
                    m_next_sliding_pic = -1;
                    m_sliding_pic = -1;
                    m_OK_to_send_mouse_commands = true;
                }
                else
                {
                    m_gallery_image_mutex.ReleaseMutex();
                    m_x_pan_offset[m_sliding_pic] -= PEN_UP_TIMEOUT;
                    if (m_next_sliding_pic != -1)
                    {
                        m_x_pan_offset[m_next_sliding_pic] -= PEN_UP_TIMEOUT;
                    }
                    panel_Pics.Invalidate();
                }
            }
            else
            {
                m_gallery_image_mutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Mirrors the left slide, moving both slots right by PEN_UP_TIMEOUT pixels per tick. It
        /// stops once the sliding picture's left edge lies farther from zero than the panel width
        /// and the next slot's left edge is right of its centred position.
        /// </summary>
        private void move_pic_offscreen_to_right(object source, ElapsedEventArgs e)
        {
            m_gallery_image_mutex.WaitOne();
            if (m_sliding_pic != -1)
            {
                Int32 offsetLeft =
                    (int)((double)panel_Pics.Width / 2.0 -
                            ((double)m_gallery_image[m_sliding_pic].image.Width * (double)m_zoom_factor[m_sliding_pic] / 2.0)) +
                            m_x_pan_offset[m_sliding_pic];

                Int32 offsetLeftNext =
                    (int)((double)panel_Pics.Width / 2.0 -
                            ((double)m_gallery_image[m_next_sliding_pic].image.Width * (double)m_zoom_factor[m_next_sliding_pic] / 2.0)) +
                            m_x_pan_offset[m_next_sliding_pic];

                if ((Math.Abs(offsetLeft) > panel_Pics.Width) && (offsetLeftNext >
                    (int)((double)panel_Pics.Width / 2.0 -
                    (double)((m_gallery_image[m_next_sliding_pic].image.Width) * (m_zoom_factor[m_next_sliding_pic])) / 2.0)))
                {
                    m_gallery_image_mutex.ReleaseMutex();
                    picTimerRight.Enabled = false;
                    panel_Pics.Invalidate();
                    m_next_sliding_pic = -1;
                    m_sliding_pic = -1;
                    m_OK_to_send_mouse_commands = true;
                }
                else
                {
                    m_gallery_image_mutex.ReleaseMutex();
                    m_x_pan_offset[m_sliding_pic] += PEN_UP_TIMEOUT;
                    if (m_next_sliding_pic != -1)
                    {
                        m_x_pan_offset[m_next_sliding_pic] += PEN_UP_TIMEOUT;
                    }
                    panel_Pics.Invalidate();
                }
            }
            else
            {
                m_gallery_image_mutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Returns to slide-viewer mode, stops the slideshow and empties every slot.
        /// </summary>
        private void button_Edit_Reset_Click(object sender, EventArgs e)
        {
            m_panel_view_mode = PANEL_VIEW_MODE.SLIDE_VIEWER;
            toggleButton_Cycle_Pics.Pressed = false;
            clear_panel_of_pics();
        }

        /// <summary>
        /// After the slots are reset, the slot count and selection are also cleared, so the next
        /// add_pic_to_panel fills slot 0.
        /// </summary>
        private void clear_panel_of_pics()
        {
            initialize_pic_parameters();
            m_selected_pic_index = -1;
            m_num_of_pics_displayed = 0; // panel empty
            panel_Pics.Invalidate();
        }

        /// <summary>
        /// Puts one slot back to zoom 1 with no pan or rotation; -1 means no selection and is
        /// ignored. The press positions are left as they are because mousedown sets them again.
        /// </summary>
        private void reset_pic_edit_params(int p_index)
        {
            if (p_index != -1)
            {
                m_zoom_factor[p_index] = 1.0F;
                m_x_pan_offset[p_index] = 0;
                m_y_pan_offset[p_index] = 0;
                m_x_prior_pan_offset[p_index] = 0;
                m_y_prior_pan_offset[p_index] = 0;

                m_total_angle[p_index] = 0.0F;
                m_current_angle[p_index] = 0.0F;

                panel_Pics.Invalidate();
            }
        }

        private void button_Calibrate_Click(object sender, EventArgs e)
        {
            // This is a reference comparison with the shared EventArgs.Empty instance, so calls
            // that pass it do nothing and only other argument objects start calibration.
            if (e != System.EventArgs.Empty)
            {
                button_checkBox_FullScreenCalibrate();
            }
        }

        /// <summary>
        /// Returns true only when calibration mode was entered. Digitizer and mouse modes are
        /// refused. When the comm mode is neither USB nor RS232USART, the point count is forced to
        /// 4. A zero mb_num_cal_points skips calibration and sets it to 9. On success the panel is
        /// cleared, the touch count reset and the panel taken full screen for the targets.
        /// </summary>
        public bool button_checkBox_FullScreenCalibrate()
        {
            if (m_AR1100_is_a_digitizer)
            {
                Communications.display_error_string("Cannot calibrate while AR1100 is in digitizer mode.  Reconfigure AR1100 as an HID-Generic device first.\n\nCalibration aborted.");
                return false;
            }

            if (m_AR1100_is_a_mouse)
            {
                Communications.display_error_string("Cannot calibrate while AR1100 is in mouse mode.  Reconfigure AR1100 as an HID-Generic device first.\n\nCalibration aborted.");
                return false;
            }

            if (Communications.ReadRamRegisters())
            {
                if ((Communications.m_CommMode == Communications.COMM_MODE.USB) || (Communications.m_CommMode == Communications.COMM_MODE.RS232USART))
                {
                }
                else
                {
                    Settings.Default.NumCalPoints = 4;
                }

                if (mb_num_cal_points == 0)
                {
                    Communications.display_status_string(false, Color.Blue, "Calibration skipped");
                    mb_num_cal_points = 9; // flag that calibration is skipped and points have been used
                    return false;
                }
                else
                {

                    // The point count is cast to Byte, so a setting above 255 wraps in an
                    // unchecked context.
                    if (Communications.EnterCalibrationMode((Byte)Settings.Default.NumCalPoints))
                    {
                        // The touch count must be zero before calibration starts, because
                        // respond_to_cal_touches compares it with NumCalPoints to end calibration.
                        clear_panel_of_pics();
                        m_num_calibration_touches = 0;
                        toggle_panel_pics_window_state();
                        return true;
                    }
                    else
                    {
                        Communications.display_error_string("Error: Could not enter calibration mode.\n\nCalibration aborted.");
                        return false;
                    }
                }
            }
            else
            {
                Communications.display_error_string("Error: Could not read Calibration Inset Register.\n\nCalibration aborted.");
                return false;
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// In digitizer or mouse mode, only an error is shown. Otherwise it writes the registers to
        /// EEPROM and, if the EEPROM window is shown and the write succeeded, asks that window to
        /// read it again asynchronously.
        /// </summary>
        private void button_Save_To_EE_Click(object sender, EventArgs e)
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

            if (e != System.EventArgs.Empty)
            {
                if (Communications.WriteRegToEEPROM())
                {
                    if (m_eeprom_is_displayed)
                    {
                        EEPROM.m_thread_read_EEPROM.BeginInvoke(null, null);
                    }

                }
            }
        }

        /// <summary>
        /// Uses the same mode guards, then resets the serial adapter. After this, packet monitoring
        /// stays off until touch is enabled again.
        /// </summary>
        private void button_Reset_PKSA_Click(object sender, EventArgs e)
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

            if (e != System.EventArgs.Empty)
            {
                Communications.Reset_PKSA();
                Communications.display_status_string(false, Color.Blue, "PICkit Serial reset.  Packet monitoring disabled. To resume, click 'Enable Touch' button.");
            }
        }

        /// <summary>
        /// Opens the scripts window, or brings the existing one to the front so only one is shown.
        /// </summary>
        private void button_Scripts_Click(object sender, EventArgs e)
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

            if (!m_scripts_is_displayed)
            {
                display_scripts_window();
            }
            else
            {
                m_scripts.BringToFront();
            }
        }

        /// <summary>
        /// In the diagnostic view, the command is refused for digitizer or mouse mode and for USB
        /// or RS232USART links. Otherwise event-driven listening is turned off while the power
        /// command is sent and the read-report macro is re-armed afterward, whether or not the
        /// toggle succeeded. Other views start the wizard.
        /// </summary>
        private void button_Toggle_Power_Click(object sender, EventArgs e)
        {
            if (e != System.EventArgs.Empty)
            {

                if (m_view == VIEW.DIAGNOSTIC)
                {
                    if (m_AR1100_is_a_digitizer || m_AR1100_is_a_mouse ||
                        (Communications.m_CommMode == Communications.COMM_MODE.USB) ||
                        (Communications.m_CommMode == Communications.COMM_MODE.RS232USART))
                    {
                        Communications.display_error_string("The Toggle Power command is not applicable for the AR1100.\n\n");
                        return;
                    }
                    else
                    {
                        m_listen_for_event_driven_data = false;
                        Communications.display_status_string(false, Color.Blue, "Toggle Power cmd sent");
                        if (!Communications.Toggle_Power(false))
                        {
                            Communications.display_error_string("Error: attempting to toggle power");
                        }
                        Communications.turn_on_read_report_script_macro();
                        m_listen_for_event_driven_data = true;
                    }
                }
                else
                {
                    start_up_wizard();
                }
            }
        }

    }

}
