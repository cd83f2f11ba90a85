/*
 * Paints the picture gallery panel and, during touch calibration, the current calibration target,
 * and resets the gallery into a column layout. The paint handler walks the ten display-order slots
 * from back to front under m_gallery_image_mutex. It draws each visible picture through a scale,
 * pan and rotate matrix and stores the picture's outline and its four corner pan triangles as
 * regions in panel coordinates. It then resets the transform and, in TOUCH_CALIBRATION mode, draws
 * an exit hint and one crosshair chosen by NumCalPoints and m_num_calibration_touches. The Arrange
 * button switches to SLIDE_VIEWER, calls cleanup_display to recompute zoom, offsets and angles
 * under the same mutex, and invalidates the panel so the paint handler draws the new layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using Elegant.Ui;
using System.Drawing.Drawing2D;

using Microsoft.Win32.SafeHandles;

namespace ARConfigurationUtility
{
    /// <summary>
    /// Summary description for Form1.
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs on every repaint of panel_Pics. Picture geometry comes entirely from the
        /// per-picture arrays (zoom, pan offsets, angle), indexed by slot numbers taken from
        /// m_picture_display_order_array, so code that changes those arrays only has to invalidate
        /// the panel for the change to appear. Besides drawing, the handler rebuilds
        /// m_picture_region and m_pan_picture_region for each drawn slot, so those regions match
        /// the last painted frame rather than the current contents of the arrays.
        /// </summary>
        private void panel_Pics_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Leg length, in unscaled image pixels, of the right triangles cut into each image
            // corner as pan areas. The triangles are built before the matrix is applied, so their
            // on-screen size follows the zoom factor: at zoom 0.3 a 150-pixel leg appears about 45
            // pixels long.
            int pan_threshold_inset = 150;

            // Held across the whole image loop so cleanup_display, which takes the same mutex,
            // cannot rearrange the arrays in the middle of a frame. It is released before the
            // calibration overlay, which reads none of the gallery arrays.
            this.m_gallery_image_mutex.WaitOne();

            #region --- Go through each image ---

            // Walks display positions from 9 down to 0, so position 0 is painted last and lies on
            // top of any picture it overlaps. The loop needs at least ten entries in
            // m_picture_display_order_array, and each entry must be a valid index into
            // m_gallery_image and the other per-picture arrays.
            for (int ndx = 9; ndx >= 0; ndx--)
            {
                // Null or hidden slots are skipped entirely, so their m_picture_region and
                // m_pan_picture_region entries keep whatever an earlier paint stored.
                if (m_gallery_image[(int)m_picture_display_order_array[ndx]].image != null
                    && m_gallery_image[(int)m_picture_display_order_array[ndx]].visible)
                {

                    #region Center and Rotate Image

                    // Offset that puts the centre of the scaled image on the panel centre.
                    // Example: panel width 800, image width 1000 and zoom 0.3 give 400 - 150 =
                    // 250, so before panning the 300-pixel-wide scaled image spans 250 to 550. The
                    // int cast truncates the result to a whole pixel.
                    float translate_x = (int)(this.panel_Pics.Width / 2.0 - m_gallery_image[(int)m_picture_display_order_array[ndx]].image.Width * m_zoom_factor[m_picture_display_order_array[ndx]] / 2.0);
                    // Same centring on the vertical axis: panel height 600, image height 800 and
                    // zoom 0.3 give 300 - 120 = 180.
                    float translate_y = (int)(this.panel_Pics.Height / 2.0 - m_gallery_image[(int)m_picture_display_order_array[ndx]].image.Height * m_zoom_factor[m_picture_display_order_array[ndx]] / 2.0);

                    // Uniform scale by the slot's zoom factor, then a translation by the centring
                    // offset plus the pan offset. A pan offset of zero therefore leaves the
                    // picture centred, and the offsets written by cleanup_display are distances
                    // from the panel centre.
                    Matrix matrix = new System.Drawing.Drawing2D.Matrix(m_zoom_factor[m_picture_display_order_array[ndx]], 0f, 0f, m_zoom_factor[m_picture_display_order_array[ndx]], translate_x + m_x_pan_offset[m_picture_display_order_array[ndx]], translate_y + m_y_pan_offset[m_picture_display_order_array[ndx]]);
                    // Centre of the unscaled image in image pixels, saved per slot; it is the
                    // pivot for the rotation on the next line.
                    this.m_center[m_picture_display_order_array[ndx]] = new Point((int)(m_gallery_image[m_picture_display_order_array[ndx]].image.Width / 2.0), (int)(m_gallery_image[m_picture_display_order_array[ndx]].image.Height / 2.0));
                    // RotateAt prepends by default, so the rotation is applied before the scale
                    // and translation. The picture turns about its own centre in image space and
                    // is then scaled and moved; appending instead would rotate about a point in
                    // panel space.
                    matrix.RotateAt(m_current_angle[m_picture_display_order_array[ndx]], m_center[m_picture_display_order_array[ndx]]);
                    // Apply the matrix to the graphics
                    e.Graphics.Transform = matrix;
                    // From here on every drawing call through g is in image coordinates, because
                    // the graphics transform is this slot's matrix.
                    Graphics g = e.Graphics;
                    // Corners of the unscaled image, clockwise from the top-left, used to build
                    // the outline that becomes the slot's picture region.
                    Point[] point = new Point[4];
                    point[0] = new Point(0, 0);
                    point[1] = new Point(m_gallery_image[m_picture_display_order_array[ndx]].image.Width, 0);
                    point[2] = new Point(m_gallery_image[m_picture_display_order_array[ndx]].image.Width, m_gallery_image[m_picture_display_order_array[ndx]].image.Height);
                    point[3] = new Point(0, m_gallery_image[m_picture_display_order_array[ndx]].image.Height);

                    GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

                    //  Add polygon *before* applying transform matrix to it, otherwise weird regions will get calculated
                    path.AddPolygon(point);

                    // GraphicsPath.Transform rewrites the stored points, so after this line the
                    // outline is in panel coordinates and lines up with what DrawImage produces
                    // through the same matrix.
                    path.Transform(matrix);

                    // The outline region replaces the slot's previous one on every paint, so it
                    // follows the zoom, pan and rotation of this frame.
                    this.m_picture_region[m_picture_display_order_array[ndx]] = new System.Drawing.Region(path);

                    #region Draw Image and Border

                    // Drawn at the image's own size in image space; the graphics transform set
                    // above does all the scaling, panning and rotation.
                    g.DrawImage(this.m_gallery_image[m_picture_display_order_array[ndx]].image, new RectangleF(0, 0, this.m_gallery_image[m_picture_display_order_array[ndx]].image.Width, this.m_gallery_image[m_picture_display_order_array[ndx]].image.Height));

                    // Used only for the pan-area border. The pen is drawn under the picture's
                    // matrix, so its 3-unit width is in image space and the visible line thickness
                    // scales with the zoom factor.
                    Pen blackPen = new Pen(Color.Azure, 3);
                    #endregion

                    #region Define and Draw Pan Areas for big pic
                    // One three-point buffer is reused for every corner triangle. AddPolygon
                    // copies each triangle into its paths before the buffer is overwritten for the
                    // next corner.
                    Point[] corner_point = new Point[3];
                    // pan_path collects all four triangles untransformed, for drawing under the
                    // graphics transform. The four per-corner paths are transformed into panel
                    // coordinates to build the hit region. Transforming pan_path as well would
                    // make DrawPath apply the matrix twice.
                    GraphicsPath pan_path = new System.Drawing.Drawing2D.GraphicsPath();
                    GraphicsPath pan_path_upper_left = new System.Drawing.Drawing2D.GraphicsPath();
                    GraphicsPath pan_path_upper_right = new System.Drawing.Drawing2D.GraphicsPath();
                    GraphicsPath pan_path_lower_right = new System.Drawing.Drawing2D.GraphicsPath();
                    GraphicsPath pan_path_lower_left = new System.Drawing.Drawing2D.GraphicsPath();

                    // Upper-left triangle: the corner itself plus the points 150 pixels along the
                    // top and left edges.
                    corner_point[0] = new Point(0, 0);
                    corner_point[1] = new Point(pan_threshold_inset, 0);
                    corner_point[2] = new Point(0, pan_threshold_inset);
                    pan_path.AddPolygon(corner_point);

                    pan_path_upper_left.AddPolygon(corner_point);
                    // The first transformed corner seeds a new pan region for the slot. The other
                    // three corners are merged in with Union, which changes the region in place.
                    pan_path_upper_left.Transform(matrix);
                    this.m_pan_picture_region[m_picture_display_order_array[ndx]] = new System.Drawing.Region(pan_path_upper_left);

                    // Upper-right triangle. For a 1000 x 800 image the points are (850,0),
                    // (1000,0) and (1000,150).
                    corner_point[0] = new Point(m_gallery_image[m_picture_display_order_array[ndx]].image.Width - pan_threshold_inset, 0);
                    corner_point[1] = new Point(m_gallery_image[m_picture_display_order_array[ndx]].image.Width, 0);
                    corner_point[2] = new Point(m_gallery_image[m_picture_display_order_array[ndx]].image.Width, pan_threshold_inset);
                    pan_path.AddPolygon(corner_point);

                    pan_path_upper_right.AddPolygon(corner_point);
                    pan_path_upper_right.Transform(matrix);
                    // Adds the upper-right corner to the region seeded by the upper-left triangle.
                    this.m_pan_picture_region[m_picture_display_order_array[ndx]].Union(pan_path_upper_right);

                    // Lower-right triangle; for a 1000 x 800 image the points are (1000,650),
                    // (1000,800) and (850,800).
                    corner_point[0] = new Point(m_gallery_image[m_picture_display_order_array[ndx]].image.Width, m_gallery_image[m_picture_display_order_array[ndx]].image.Height - pan_threshold_inset);
                    corner_point[1] = new Point(m_gallery_image[m_picture_display_order_array[ndx]].image.Width, m_gallery_image[m_picture_display_order_array[ndx]].image.Height);
                    corner_point[2] = new Point(m_gallery_image[m_picture_display_order_array[ndx]].image.Width - pan_threshold_inset, m_gallery_image[m_picture_display_order_array[ndx]].image.Height);
                    pan_path.AddPolygon(corner_point);

                    pan_path_lower_right.AddPolygon(corner_point);
                    pan_path_lower_right.Transform(matrix);
                    this.m_pan_picture_region[m_picture_display_order_array[ndx]].Union(pan_path_lower_right);

                    // Lower-left triangle; for a 1000 x 800 image the points are (150,800),
                    // (0,800) and (0,650). After this union the slot's pan region holds four
                    // separate corner triangles.
                    corner_point[0] = new Point(pan_threshold_inset, m_gallery_image[m_picture_display_order_array[ndx]].image.Height);
                    corner_point[1] = new Point(0, m_gallery_image[m_picture_display_order_array[ndx]].image.Height);
                    corner_point[2] = new Point(0, m_gallery_image[m_picture_display_order_array[ndx]].image.Height - pan_threshold_inset);
                    pan_path.AddPolygon(corner_point);

                    pan_path_lower_left.AddPolygon(corner_point);
                    pan_path_lower_left.Transform(matrix);
                    this.m_pan_picture_region[m_picture_display_order_array[ndx]].Union(pan_path_lower_left);

                    // The border is drawn only on the top-most picture (display position 0), only
                    // while the mouse button is held, and only in SPOTLIGHT_VIEW. The regions
                    // above are rebuilt in every mode regardless.
                    if ((ndx == 0) && m_mouse_down == true && this.m_panel_view_mode == PANEL_VIEW_MODE.SPOTLIGHT_VIEW)
                    {
                        //  Draw Pan Area Border
                        g.DrawPath(blackPen, pan_path);
                    }

                    // The paths, pen and matrix created for this slot are released here, once per
                    // iteration. The regions stored in the member arrays are separate objects
                    // built from the paths and are not disposed here.
                    pan_path.Dispose();
                    pan_path_upper_left.Dispose();
                    pan_path_upper_right.Dispose();
                    pan_path_lower_right.Dispose();
                    pan_path_lower_left.Dispose();
                    blackPen.Dispose();
                    path.Dispose();
                    matrix.Dispose();
                    #endregion

                    #endregion
                }
            }

            // Pairs with the WaitOne before the loop; the mutex is released once, after every slot
            // has been drawn.
            this.m_gallery_image_mutex.ReleaseMutex();

            #endregion

            #region ----- Do calibration of touch screen -----

            #region ----- Draw calibration points on gallery images -----
            // The calibration crosshair is drawn over the gallery in the same paint pass, and only
            // while the GUI is in TOUCH_CALIBRATION mode.
            if (this.m_gui_mode == GUI_MODE.TOUCH_CALIBRATION)
            {
                Graphics g = e.Graphics;
                // Clears the matrix left by the last picture drawn in the loop, so the message and
                // crosshair coordinates below are plain panel pixels.
                g.ResetTransform();
                // One-pixel azure pen for the crosshair lines.
                Pen blackPen = new Pen(Color.Azure);

                // Chooses the order of the last two targets in the 4-point pattern; both branches
                // below assign it.
                bool use_touch_panel = true;
                // Target positions are computed from the stored screen size, not from the size of
                // panel_Pics.
                int width = m_screen_width;
                int height = m_screen_height;

                int x_inset;
                int y_inset;
                //  Set inset values depending on which class of controller is connected
                if (Communications.m_CommMode == Communications.COMM_MODE.I2C ||
                    Communications.m_CommMode == Communications.COMM_MODE.SPI ||
                    Communications.m_CommMode == Communications.COMM_MODE.VINCULUM)
                {
                    // For I2C, SPI and VINCULUM controllers the register value is taken as a
                    // percentage and halved for each side. Example: calibrationinset 10 on a
                    // 1920-pixel width gives 10 / 2 = 5 percent, so x_inset is 96.
                    x_inset = (int)((m_RAM_Registers.calibrationinset / 2.0)
                    * width * 0.01);
                    y_inset = (int)((m_RAM_Registers.calibrationinset / 2.0)
                    * height * 0.01);
                    use_touch_panel = true;
                }
                else
                {
                    // Other controllers use the same formula with an extra division by 2.56.
                    // Example: calibrationinset 10 on a 1920-pixel width gives 5 / 2.56 * 19.2 =
                    // 37.5, which truncates to 37.
                    x_inset = (int)((m_RAM_Registers.calibrationinset / 2.0) /
                    2.56 * width * 0.01);
                    y_inset = (int)((m_RAM_Registers.calibrationinset / 2.0) /
                    2.56 * height * 0.01);
                    use_touch_panel = false;
                }

                // Arm length measured from the centre: each target is two lines of length 2 *
                // line_length that cross at the target point.
                int line_length = NUM_GALLERY_ITEMS;

                // The exit hint is drawn on every calibration repaint, whatever point count is
                // configured.
                string escape_exit_string = "Press 'Esc' to exit calibration mode";
                Font messageFont0 = new Font("Arial", 18);
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                // A band one font line tall, spanning the full width and starting at the vertical
                // middle, so the centred text sits just below the screen centre.
                Rectangle r0 = new Rectangle(0, height / 2, width, messageFont0.Height);
                g.DrawString(escape_exit_string, messageFont0, Brushes.Azure, r0, sf);
                // The font is only needed for this one DrawString call and is disposed straight
                // after it.
                messageFont0.Dispose();

                // Only 4, 9 and 25 are handled; any other NumCalPoints value shows just the exit
                // hint. In each case m_num_calibration_touches picks a single target, and a count
                // beyond the last target draws no crosshair.
                switch (ARConfigurationUtility.Properties.Settings.Default.NumCalPoints)
                {
                    #region 4 Point Touch Configuration
                    case 4:
                        {
                            #region Upper Left
                            // First 4-point target, the upper-left corner at (x_inset, y_inset).
                            // On a 1920 x 1080 screen with insets 96 and 54 the crosshair centre
                            // is (96, 54).
                            if (m_num_calibration_touches == 0)
                            {
                                // Vertical arm from y_inset - line_length to y_inset +
                                // line_length; p3 and p4 form the horizontal arm. Every target
                                // below uses this same four-point pattern around its own centre.
                                Point p1 = new Point(x_inset, y_inset - line_length);
                                Point p2 = new Point(x_inset, y_inset + line_length);
                                Point p3 = new Point(x_inset - line_length, y_inset);
                                Point p4 = new Point(x_inset + line_length, y_inset);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region Upper Right
                            else if (m_num_calibration_touches == 1)
                            {
                                // The second target mirrors the first across the vertical centre
                                // line at (width - x_inset, y_inset), for example (1824, 54).
                                Point p1 = new Point(width - x_inset, y_inset - line_length);
                                Point p2 = new Point(width - x_inset, y_inset + line_length);
                                Point p3 = new Point(width - x_inset - line_length,
                                    y_inset);
                                Point p4 = new Point(width - x_inset + line_length,
                                    y_inset);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region Lower Right
                            else if (m_num_calibration_touches == 2)
                            {
                                // The third and fourth targets swap with the controller class.
                                // I2C, SPI and VINCULUM controllers go upper-left, upper-right,
                                // lower-right, lower-left. Other controllers go upper-left,
                                // upper-right, lower-left, lower-right.
                                if (use_touch_panel == true)
                                {
                                    // Lower-right corner at (width - x_inset, height - y_inset),
                                    // for example (1824, 1026).
                                    Point p1 = new Point(width - x_inset, height - y_inset - line_length);
                                    Point p2 = new Point(width - x_inset, height - y_inset + line_length);
                                    Point p3 = new Point(width - x_inset - line_length,
                                        height - y_inset);
                                    Point p4 = new Point(width - x_inset + line_length,
                                        height - y_inset);

                                    g.DrawLine(blackPen, p1, p2);
                                    g.DrawLine(blackPen, p3, p4);
                                }
                                else
                                {
                                    // Lower-left corner, used as the third target for the other
                                    // controllers.
                                    Point p1 = new Point(x_inset, height - y_inset - line_length);
                                    Point p2 = new Point(x_inset, height - y_inset + line_length);
                                    Point p3 = new Point(x_inset - line_length, height - y_inset);
                                    Point p4 = new Point(x_inset + line_length,
                                        height - y_inset);

                                    g.DrawLine(blackPen, p1, p2);
                                    g.DrawLine(blackPen, p3, p4);
                                }
                            }
                            #endregion

                            #region Lower Left
                            else if (m_num_calibration_touches == 3)
                            {
                                if (use_touch_panel == true)
                                {
                                    // Lower-left corner as the fourth target for I2C, SPI and
                                    // VINCULUM controllers, completing a clockwise round of the
                                    // corners.
                                    Point p1 = new Point(x_inset, height - y_inset - line_length);
                                    Point p2 = new Point(x_inset, height - y_inset + line_length);
                                    Point p3 = new Point(x_inset - line_length,
                                        height - y_inset);
                                    Point p4 = new Point(x_inset + line_length,
                                        height - y_inset);

                                    g.DrawLine(blackPen, p1, p2);
                                    g.DrawLine(blackPen, p3, p4);
                                }
                                else
                                {
                                    // Lower-right corner as the fourth target for the other
                                    // controllers.
                                    Point p1 = new Point(width - x_inset, height - y_inset -
                                        line_length);
                                    Point p2 = new Point(width - x_inset, height - y_inset +
                                        line_length);
                                    Point p3 = new Point(width - x_inset - line_length,
                                        height - y_inset);
                                    Point p4 = new Point(width - x_inset + line_length,
                                        height - y_inset);

                                    g.DrawLine(blackPen, p1, p2);
                                    g.DrawLine(blackPen, p3, p4);
                                }
                            }
                            #endregion
                        }
                        break;
                    #endregion

                    #region 9 Point Calibration
                    // Nine targets on a 3 x 3 grid, visited row by row from the top-left. Columns
                    // are x_inset, width / 2 and width - x_inset, and rows are y_inset, height / 2
                    // and height - y_inset. At 1920 x 1080 with insets 96 and 54 the columns are
                    // 96, 960 and 1824, and the rows are 54, 540 and 1026.
                    case 9:
                        {
                            #region 1st Point: Upper Left
                            if (m_num_calibration_touches == 0)
                            {
                                Point p1 = new Point(x_inset, y_inset - line_length);
                                Point p2 = new Point(x_inset, y_inset + line_length);
                                Point p3 = new Point(x_inset - line_length, y_inset);
                                Point p4 = new Point(x_inset + line_length, y_inset);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 2nd Point: Upper Middle
                            else if (m_num_calibration_touches == 1)
                            {
                                // Top-middle target at (width / 2, y_inset). Integer division
                                // floors odd widths, so 1921 gives 960.
                                Point p1 = new Point(width / 2, y_inset - line_length);
                                Point p2 = new Point(width / 2, y_inset + line_length);
                                Point p3 = new Point(width / 2 - line_length, y_inset);
                                Point p4 = new Point(width / 2 + line_length, y_inset);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 3rd Point: Upper Right
                            else if (m_num_calibration_touches == 2)
                            {
                                // Top-right target, the last of the top row.
                                Point p1 = new Point(width - x_inset, y_inset - line_length);
                                Point p2 = new Point(width - x_inset, y_inset + line_length);
                                Point p3 = new Point(width - x_inset - line_length,
                                    y_inset);
                                Point p4 = new Point(width - x_inset + line_length,
                                    y_inset);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 4th Point: Center Left
                            else if (m_num_calibration_touches == 3)
                            {
                                // The middle row begins with the centre-left target at (x_inset,
                                // height / 2).
                                Point p1 = new Point(x_inset, height / 2 - line_length);
                                Point p2 = new Point(x_inset, height / 2 + line_length);
                                Point p3 = new Point(x_inset - line_length, height / 2);
                                Point p4 = new Point(x_inset + line_length, height / 2);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 5th Point: Center
                            else if (m_num_calibration_touches == 4)
                            {
                                // Screen centre at (width / 2, height / 2), for example (960,
                                // 540).
                                Point p1 = new Point(width / 2, height / 2 - line_length);
                                Point p2 = new Point(width / 2, height / 2 + line_length);
                                Point p3 = new Point(width / 2 - line_length, height / 2);
                                Point p4 = new Point(width / 2 + line_length, height / 2);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 6th Point: Center Right
                            else if (m_num_calibration_touches == 5)
                            {
                                // Centre-right target at (width - x_inset, height / 2).
                                Point p1 = new Point(width - x_inset, height / 2 - line_length);
                                Point p2 = new Point(width - x_inset, height / 2 + line_length);
                                Point p3 = new Point(width - x_inset - line_length,
                                    height / 2);
                                Point p4 = new Point(width - x_inset + line_length,
                                    height / 2);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 7th Point: Lower Left
                            else if (m_num_calibration_touches == 6)
                            {
                                // The bottom row begins at (x_inset, height - y_inset).
                                Point p1 = new Point(x_inset, height - y_inset - line_length);
                                Point p2 = new Point(x_inset, height - y_inset + line_length);
                                Point p3 = new Point(x_inset - line_length,
                                    height - y_inset);
                                Point p4 = new Point(x_inset + line_length,
                                    height - y_inset);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 8th Point: Lower Center
                            else if (m_num_calibration_touches == 7)
                            {
                                // Bottom-middle target at (width / 2, height - y_inset).
                                Point p1 = new Point(width / 2, height - y_inset -
                                    line_length);
                                Point p2 = new Point(width / 2, height - y_inset +
                                    line_length);
                                Point p3 = new Point(width / 2 - line_length,
                                    height - y_inset);
                                Point p4 = new Point(width / 2 + line_length,
                                    height - y_inset);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 9th Point: Lower Right
                            else if (m_num_calibration_touches == 8)
                            {
                                // Last of the nine targets, the lower-right corner; touch counts
                                // above 8 draw no crosshair.
                                Point p1 = new Point(width - x_inset, height - y_inset -
                                    line_length);
                                Point p2 = new Point(width - x_inset, height - y_inset +
                                    line_length);
                                Point p3 = new Point(width - x_inset - line_length,
                                    height - y_inset);
                                Point p4 = new Point(width - x_inset + line_length,
                                    height - y_inset);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion
                        }
                        break;
                    #endregion

                    #region 25 Point Calibration
                    // Twenty-five targets on a 5 x 5 grid, row by row from the top-left. The
                    // in-between columns, width / 4 + x_inset / 2 and width * 3 / 4 - x_inset / 2,
                    // are the midpoints between the edge and centre columns, so the five columns
                    // are evenly spaced. Example at width 1920 with x_inset 96: 96, 528, 960, 1392
                    // and 1824, a step of 432. Rows follow the same scheme with height and
                    // y_inset.
                    case 25:
                        {
                            #region 1st Point: Upper Left
                            if (m_num_calibration_touches == 0)
                            {
                                Point p1 = new Point(x_inset, y_inset - line_length);
                                Point p2 = new Point(x_inset, y_inset + line_length);
                                Point p3 = new Point(x_inset - line_length, y_inset);
                                Point p4 = new Point(x_inset + line_length, y_inset);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 2nd Point: Upper Left-Center
                            else if (m_num_calibration_touches == 1)
                            {
                                // Midpoint between the left column and the centre, (x_inset +
                                // width / 2) / 2, written as width / 4 + x_inset / 2. Each term is
                                // divided separately in integer arithmetic, so odd values can move
                                // the result by one pixel.
                                Point p1 = new Point((width / 4) + (x_inset / 2),
                                    y_inset - line_length);
                                Point p2 = new Point((width / 4) + (x_inset / 2),
                                    y_inset + line_length);
                                Point p3 = new Point((width / 4) + (x_inset / 2) - line_length,
                                    y_inset);
                                Point p4 = new Point((width / 4) + (x_inset / 2) + line_length,
                                    y_inset);


                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 3rd Point: Upper Center
                            else if (m_num_calibration_touches == 2)
                            {
                                // Top-row centre target, the third of five.
                                Point p1 = new Point(width / 2, y_inset - line_length);
                                Point p2 = new Point(width / 2, y_inset + line_length);
                                Point p3 = new Point(width / 2 - line_length, y_inset);
                                Point p4 = new Point(width / 2 + line_length, y_inset);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 4th Point: Upper Right-Center
                            else if (m_num_calibration_touches == 3)
                            {
                                // Midpoint between the centre and right columns. width * 3 / 4
                                // multiplies before it divides, so 1920 gives 1440, and the column
                                // is 1440 - 48 = 1392.
                                Point p1 = new Point((width * 3 / 4) - (x_inset / 2),
                                    y_inset - line_length);
                                Point p2 = new Point((width * 3 / 4) - (x_inset / 2),
                                    y_inset + line_length);
                                Point p3 = new Point((width * 3 / 4) - (x_inset / 2) - line_length,
                                    y_inset);
                                Point p4 = new Point((width * 3 / 4) - (x_inset / 2) + line_length,
                                    y_inset);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 5th Point: Upper Right
                            else if (m_num_calibration_touches == 4)
                            {
                                // The top-right target closes the first row; the next touch count
                                // moves to the second row.
                                Point p1 = new Point(width - x_inset, y_inset - line_length);
                                Point p2 = new Point(width - x_inset, y_inset + line_length);
                                Point p3 = new Point(width - x_inset - line_length, y_inset);
                                Point p4 = new Point(width - x_inset + line_length, y_inset);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 6th Point: Upper Middle Left
                            else if (m_num_calibration_touches == 5)
                            {
                                // Second row at y = height / 4 + y_inset / 2, halfway between the
                                // top row and the centre row. At height 1080 with y_inset 54 that
                                // is 270 + 27 = 297.
                                Point p1 = new Point(x_inset, height / 4 + (y_inset / 2) -
                                    line_length);
                                Point p2 = new Point(x_inset, height / 4 + (y_inset / 2) +
                                    line_length);
                                Point p3 = new Point(x_inset - line_length,
                                    height / 4 + (y_inset / 2));
                                Point p4 = new Point(x_inset + line_length,
                                    height / 4 + (y_inset / 2));

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 7th Point: Upper Middle Left-Center
                            else if (m_num_calibration_touches == 6)
                            {
                                // Second row, second column.
                                Point p1 = new Point((width / 4) + (x_inset / 2),
                                    height / 4 + (y_inset / 2) - line_length);
                                Point p2 = new Point((width / 4) + (x_inset / 2),
                                    height / 4 + (y_inset / 2) + line_length);
                                Point p3 = new Point((width / 4) + (x_inset / 2) - line_length,
                                    height / 4 + (y_inset / 2));
                                Point p4 = new Point((width / 4) + (x_inset / 2) + line_length,
                                    height / 4 + (y_inset / 2));

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 8th Point: Upper Middle Center
                            else if (m_num_calibration_touches == 7)
                            {
                                // Second row, centre column.
                                Point p1 = new Point(width / 2,
                                    height / 4 + (y_inset / 2) - line_length);
                                Point p2 = new Point(width / 2,
                                    height / 4 + (y_inset / 2) + line_length);
                                Point p3 = new Point(width / 2 - line_length,
                                    height / 4 + (y_inset / 2));
                                Point p4 = new Point(width / 2 + line_length,
                                    height / 4 + (y_inset / 2));

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 9th Point: Upper Middle Right-Center
                            else if (m_num_calibration_touches == 8)
                            {
                                // Second row, fourth column.
                                Point p1 = new Point((width * 3 / 4) - (x_inset / 2),
                                    height / 4 + (y_inset / 2) - line_length);
                                Point p2 = new Point((width * 3 / 4) - (x_inset / 2),
                                    height / 4 + (y_inset / 2) + line_length);
                                Point p3 = new Point((width * 3 / 4) - (x_inset / 2) - line_length,
                                    height / 4 + (y_inset / 2));
                                Point p4 = new Point((width * 3 / 4) - (x_inset / 2) + line_length,
                                    height / 4 + (y_inset / 2));

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 10th Point: Upper Middle Right
                            else if (m_num_calibration_touches == 9)
                            {
                                // The second row ends at the right column.
                                Point p1 = new Point(width - x_inset,
                                    height / 4 + (y_inset / 2) - line_length);
                                Point p2 = new Point(width - x_inset,
                                    height / 4 + (y_inset / 2) + line_length);
                                Point p3 = new Point(width - x_inset - line_length,
                                    height / 4 + (y_inset / 2));
                                Point p4 = new Point(width - x_inset + line_length,
                                    height / 4 + (y_inset / 2));

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 11th Point: Center Left
                            else if (m_num_calibration_touches == 10)
                            {
                                // The third row lies on height / 2 and starts at the left column.
                                Point p1 = new Point(x_inset, height / 2 - line_length);
                                Point p2 = new Point(x_inset, height / 2 + line_length);
                                Point p3 = new Point(x_inset - line_length, height / 2);
                                Point p4 = new Point(x_inset + line_length, height / 2);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 12th Point: Center Left-Center
                            else if (m_num_calibration_touches == 11)
                            {
                                // Third row, second column.
                                Point p1 = new Point(width / 4 + x_inset / 2,
                                    height / 2 - line_length);
                                Point p2 = new Point(width / 4 + x_inset / 2,
                                    height / 2 + line_length);
                                Point p3 = new Point(width / 4 + x_inset / 2 - line_length,
                                    height / 2);
                                Point p4 = new Point(width / 4 + x_inset / 2 + line_length,
                                    height / 2);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 13th Point: Center
                            else if (m_num_calibration_touches == 12)
                            {
                                // Thirteenth target, the exact screen centre.
                                Point p1 = new Point(width / 2, height / 2 - line_length);
                                Point p2 = new Point(width / 2, height / 2 + line_length);
                                Point p3 = new Point(width / 2 - line_length,
                                    height / 2);
                                Point p4 = new Point(width / 2 + line_length,
                                    height / 2);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 14th Point: Center Right-Center
                            else if (m_num_calibration_touches == 13)
                            {
                                // Third row, fourth column.
                                Point p1 = new Point(width * 3 / 4 - x_inset / 2,
                                    height / 2 - line_length);
                                Point p2 = new Point(width * 3 / 4 - x_inset / 2,
                                    height / 2 + line_length);
                                Point p3 = new Point(width * 3 / 4 - x_inset / 2 - line_length,
                                    height / 2);
                                Point p4 = new Point(width * 3 / 4 - x_inset / 2 + line_length,
                                    height / 2);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 15th Point: Center Right
                            else if (m_num_calibration_touches == 14)
                            {
                                // The third row ends at the right column.
                                Point p1 = new Point(width - x_inset,
                                    height / 2 - line_length);
                                Point p2 = new Point(width - x_inset,
                                    height / 2 + line_length);
                                Point p3 = new Point(width - x_inset - line_length,
                                    height / 2);
                                Point p4 = new Point(width - x_inset + line_length,
                                    height / 2);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 16th Point: Lower Middle Left
                            else if (m_num_calibration_touches == 15)
                            {
                                // Fourth row at y = height * 3 / 4 - y_inset / 2, halfway between
                                // the centre row and the bottom row. At height 1080 with y_inset
                                // 54 that is 810 - 27 = 783.
                                Point p1 = new Point(x_inset,
                                    height * 3 / 4 - y_inset / 2 - line_length);
                                Point p2 = new Point(x_inset,
                                    height * 3 / 4 - y_inset / 2 + line_length);
                                Point p3 = new Point(x_inset - line_length,
                                    height * 3 / 4 - y_inset / 2);
                                Point p4 = new Point(x_inset + line_length,
                                    height * 3 / 4 - y_inset / 2);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 17th Point: Lower Middle Left-Center
                            else if (m_num_calibration_touches == 16)
                            {
                                // Fourth row, second column.
                                Point p1 = new Point(width / 4 + x_inset / 2,
                                    height * 3 / 4 - y_inset / 2 - line_length);
                                Point p2 = new Point(width / 4 + x_inset / 2,
                                    height * 3 / 4 - y_inset / 2 + line_length);
                                Point p3 = new Point(width / 4 + x_inset / 2 - line_length,
                                    height * 3 / 4 - y_inset / 2);
                                Point p4 = new Point(width / 4 + x_inset / 2 + line_length,
                                    height * 3 / 4 - y_inset / 2);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 18th Point: Lower Middle Center
                            else if (m_num_calibration_touches == 17)
                            {
                                // Fourth row, centre column.
                                Point p1 = new Point(width / 2,
                                    height * 3 / 4 - y_inset / 2 - line_length);
                                Point p2 = new Point(width / 2,
                                    height * 3 / 4 - y_inset / 2 + line_length);
                                Point p3 = new Point(width / 2 - line_length,
                                    height * 3 / 4 - y_inset / 2);
                                Point p4 = new Point(width / 2 + line_length,
                                    height * 3 / 4 - y_inset / 2);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 19th Point: Lower Middle Right-Center
                            else if (m_num_calibration_touches == 18)
                            {
                                // Fourth row, fourth column.
                                Point p1 = new Point(width * 3 / 4 - x_inset / 2,
                                    height * 3 / 4 - y_inset / 2 - line_length);
                                Point p2 = new Point(width * 3 / 4 - x_inset / 2,
                                    height * 3 / 4 - y_inset / 2 + line_length);
                                Point p3 = new Point(width * 3 / 4 - x_inset / 2 - line_length,
                                    height * 3 / 4 - y_inset / 2);
                                Point p4 = new Point(width * 3 / 4 - x_inset / 2 + line_length,
                                    height * 3 / 4 - y_inset / 2);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 20th Point: Lower Middle Right
                            else if (m_num_calibration_touches == 19)
                            {
                                // The fourth row ends at the right column.
                                Point p1 = new Point(width - x_inset,
                                    height * 3 / 4 - y_inset / 2 - line_length);
                                Point p2 = new Point(width - x_inset,
                                    height * 3 / 4 - y_inset / 2 + line_length);
                                Point p3 = new Point(width - x_inset - line_length,
                                    height * 3 / 4 - y_inset / 2);
                                Point p4 = new Point(width - x_inset + line_length,
                                    height * 3 / 4 - y_inset / 2);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 21st Point: Lower Left
                            else if (m_num_calibration_touches == NUM_GALLERY_ITEMS)
                            {
                                // The bottom row begins at (x_inset, height - y_inset).
                                Point p1 = new Point(x_inset,
                                    height - y_inset - line_length);
                                Point p2 = new Point(x_inset,
                                    height - y_inset + line_length);
                                Point p3 = new Point(x_inset - line_length,
                                    height - y_inset);
                                Point p4 = new Point(x_inset + line_length,
                                    height - y_inset);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 22nd Point: Lower Left-Center
                            else if (m_num_calibration_touches == 21)
                            {
                                // Bottom row, second column.
                                Point p1 = new Point(width / 4 + x_inset / 2,
                                    height - y_inset - line_length);
                                Point p2 = new Point(width / 4 + x_inset / 2,
                                    height - y_inset + line_length);
                                Point p3 = new Point(width / 4 + x_inset / 2 - line_length,
                                    height - y_inset);
                                Point p4 = new Point(width / 4 + x_inset / 2 + line_length,
                                    height - y_inset);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 23rd Point: Lower Center
                            else if (m_num_calibration_touches == 22)
                            {
                                // Bottom row, centre column.
                                Point p1 = new Point(width / 2,
                                    height - y_inset - line_length);
                                Point p2 = new Point(width / 2,
                                    height - y_inset + line_length);
                                Point p3 = new Point(width / 2 - line_length,
                                    height - y_inset);
                                Point p4 = new Point(width / 2 + line_length,
                                    height - y_inset);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 24th Point: Lower Right-Center
                            else if (m_num_calibration_touches == 23)
                            {
                                // Bottom row, fourth column.
                                Point p1 = new Point(width * 3 / 4 - x_inset / 2,
                                    height - y_inset - line_length);
                                Point p2 = new Point(width * 3 / 4 - x_inset / 2,
                                    height - y_inset + line_length);
                                Point p3 = new Point(width * 3 / 4 - x_inset / 2 - line_length,
                                    height - y_inset);
                                Point p4 = new Point(width * 3 / 4 - x_inset / 2 + line_length,
                                    height - y_inset);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion

                            #region 25th Point: Lower Right
                            else if (m_num_calibration_touches == 24)
                            {
                                // Final target, the lower-right corner; touch counts above 24 draw
                                // no crosshair.
                                Point p1 = new Point(width - x_inset,
                                    height - y_inset - line_length);
                                Point p2 = new Point(width - x_inset,
                                    height - y_inset + line_length);
                                Point p3 = new Point(width - x_inset - line_length,
                                    height - y_inset);
                                Point p4 = new Point(width - x_inset + line_length,
                                    height - y_inset);

                                g.DrawLine(blackPen, p1, p2);
                                g.DrawLine(blackPen, p3, p4);
                            }
                            #endregion
                        }
                        break;
                        #endregion
                }
            }
            #endregion
            #endregion
        }


        #region Button_arrange_pic
        /// <summary>
        /// Returns the panel to the slide layout. It leaves any other view mode, releases the
        /// picture-cycling toggle, rearranges every picture and invalidates panel_Pics, so
        /// panel_Pics_Paint redraws with the new positions and rebuilt regions.
        /// </summary>
        private void button_ArrangePics_Click(object sender, System.EventArgs e)
        {
            this.m_panel_view_mode = PANEL_VIEW_MODE.SLIDE_VIEWER;
            toggleButton_Cycle_Pics.Pressed = false;

            // Passing true resets zoom, pan and rotation for every displayed picture, not just the
            // last one.
            cleanup_display(true);

            // Needed because cleanup_display only changes the arrays; nothing new appears until
            // the next paint.
            panel_Pics.Invalidate();
        }
        #endregion

        /// <summary>
        /// This method puts the gallery back into array mode and rebases
        /// the images on a moved gallery.
        /// </summary>
        /// <param name="p_arrange_all">True to reset every image; otherwise only the last one.</param>
        private void cleanup_display(bool p_arrange_all)
        {
            // x and y are pan offsets measured from the panel centre, matching the way
            // panel_Pics_Paint centres each picture before adding its offset.
            int x = 0;
            int y = 0;
            // Starts true so that the first picture sets the x of the first column.
            bool new_x_set = true;
            // Every picture is laid out at 30 percent of its natural size, and the same value
            // becomes its zoom factor.
            float scale = .30f;

            // Held for the whole layout so panel_Pics_Paint cannot draw from half-updated arrays.
            this.m_gallery_image_mutex.WaitOne();

            // Iterates slots 0 to m_num_of_pics_displayed - 1 directly, not through the display
            // order; with zero pictures nothing changes. Every slot in that range needs a non-null
            // image, because its height and width are read without a check.
            for (int ndx = 0; ndx < m_num_of_pics_displayed; ndx++)
            {
                // Every laid-out picture is made visible, even when p_arrange_all is false and its
                // position is left unchanged.
                m_gallery_image[ndx].visible = true;
                if (ndx == 0)
                {
                    // Offset that puts the top edge of the scaled image 10 pixels below the top of
                    // the panel. Example: panel height 600 and image height 800 give -(300 - 120)
                    // + 10 = -170, and the paint handler then places the top at 300 - 120 - 170 =
                    // 10.
                    y = -(int)(panel_Pics.Height / 2 - m_gallery_image[ndx].image.Height * scale / 2.0f) + 10;
                }
                else
                {
                    // Step from the previous picture: its scaled height plus a 10-pixel gap.
                    // Offsets move centres, so pictures of the same height end up exactly 10
                    // pixels apart; mixed heights change the gap.
                    int image_spacing = (int)(m_gallery_image[ndx - 1].image.Height * scale) + 10;
                    // A new column starts when the next centre offset would pass half the panel
                    // height. Continuing the example, -170 + 250 = 80 still fits, but 80 + 250 =
                    // 330 > 300, so the third picture starts a new column at -170.
                    if (y + image_spacing > panel_Pics.Height / 2)
                    {
                        y = -(int)(panel_Pics.Height / 2 - m_gallery_image[ndx].image.Height * scale / 2.0f) + 10;
                        new_x_set = true;
                    }
                    else
                    {
                        y = y + image_spacing;
                    }
                }

                // Runs for the first picture and for the first picture of each new column.
                if (new_x_set == true)
                {
                    new_x_set = false;

                    if (ndx == 0)
                    {
                        // The same top-edge rule applied horizontally: the left edge of the first
                        // column sits 10 pixels from the left of the panel. With panel width 800
                        // and image width 1000 this gives -(400 - 150) + 10 = -240.
                        x = -(int)(panel_Pics.Width / 2 - m_gallery_image[ndx].image.Width * scale / 2.0f) + 10;
                    }
                    else
                    {
                        // Advances by the current picture's scaled width plus 30. Example: -240 +
                        // 300 + 30 = 90, which puts the new column's left edge at 400 - 150 + 90 =
                        // 340, 30 pixels after the first column ends at 310.
                        x = x + (int)(m_gallery_image[ndx].image.Width * scale) + 30;
                    }
                }

                // With p_arrange_all false only the last slot is reset. The loop still walks every
                // earlier slot so that the running x and y reach that slot's grid position.
                if ((p_arrange_all == true) || (ndx == (m_num_of_pics_displayed - 1)))
                {
                    // Zoom, pan offsets, their prior copies and all three angle fields are reset
                    // together, so on the next paint the picture shows unrotated, at 30 percent,
                    // at its grid position.
                    this.m_zoom_factor[ndx] = scale;
                    this.m_last_mouse_position[ndx] = 0;
                    this.m_last_x_position[ndx] = 0;
                    this.m_last_y_position[ndx] = 0;
                    this.m_y_pan_offset[ndx] = y;
                    // The prior offsets are set equal to the new ones so the stored prior and
                    // current offsets agree after arranging.
                    this.m_y_prior_pan_offset[ndx] = this.m_y_pan_offset[ndx];
                    this.m_x_pan_offset[ndx] = x;
                    this.m_x_prior_pan_offset[ndx] = this.m_x_pan_offset[ndx];
                    this.m_current_angle[ndx] = 0;
                    this.m_starting_angle[ndx] = 0;
                    this.m_total_angle[ndx] = 0;
                    this.m_last_x_position[ndx] = 0;
                    this.m_last_y_position[ndx] = 0;
                }
            }

            // Released only after every slot has been updated.
            this.m_gallery_image_mutex.ReleaseMutex();
        }
    }
}
