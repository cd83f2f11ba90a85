/*
 * Fills a picture gallery from the image files in a folder and draws the swatches for the pen
 * color buttons. Each loaded image is copied into a 32bpp premultiplied ARGB bitmap and kept in
 * m_gallery_data; a scaled thumbnail of it becomes a gallery item, so slot i of m_gallery_data
 * matches gallery item i. Picking a color swaps the pen at m_scribble_index for a new pen in that
 * color.
 */
namespace ARConfigurationUtility
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows.Forms;
    using Elegant.Ui;
    using Control = System.Windows.Forms.Control;

    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Acts only when the command's Data turns true. The invoking control's Tag must hold a
        /// Color. The old pen is disposed before its slot gets a new pen with the chosen color and
        /// Program.PenThickness.
        /// </summary>
        private static void PenColorCommand_DataChanged(object sender, CommandDataEventArgs e)
        {
            if ((bool)e.Command.Data)
            {
                Control invoker = e.Invoker;
                object tag = invoker.Tag;
                if (tag != null)
                {
                    Program.CurrentPenColor = (Color)tag;
                    m_scribble_pen[m_scribble_index].Dispose();
                    m_scribble_pen[m_scribble_index] = new Pen(Program.CurrentPenColor, (float)Program.PenThickness);
                }
            }
        }

        /// <summary>
        /// Draws a 16x16 swatch filled with the color and edged with a 1-pixel gray border.
        /// </summary>
        private static Image GenerateImageForColorButton(Color color)
        {
            Size size = new Size(0x10, 0x10);
            Image image = new Bitmap(size.Width, size.Height);
            using (Graphics graphics = Graphics.FromImage(image))
            {
                using (Brush brush = new SolidBrush(color))
                {
                    graphics.FillRectangle(brush, new Rectangle(new Point(), size));
                }
                using (Pen pen = new Pen(Color.Gray, 1f))
                {
                    // The border rectangle is one pixel smaller because DrawRectangle covers
                    // width+1 pixels, so 15x15 lands on pixels 0 to 15.
                    graphics.DrawRectangle(pen, new Rectangle(new Point(), Size.Subtract(size, new Size(1, 1))));
                }

                graphics.Dispose();
            }

            return image;
        }

        /// <summary>
        /// Draws the same swatch at 32x32 for large buttons.
        /// </summary>
        private static Image GenerateLargeImageForColorButton(Color color)
        {
            Size size = new Size(0x20, 0x20);
            Image image = new Bitmap(size.Width, size.Height);
            using (Graphics graphics = Graphics.FromImage(image))
            {
                using (Brush brush = new SolidBrush(color))
                {
                    graphics.FillRectangle(brush, new Rectangle(new Point(), size));
                }
                using (Pen pen = new Pen(Color.Gray, 1f))
                {
                    graphics.DrawRectangle(pen, new Rectangle(new Point(), Size.Subtract(size, new Size(1, 1))));
                }

                graphics.Dispose();
            }

            return image;
        }

        /// <summary>
        /// Shows a wait cursor while the folder is scanned.
        /// </summary>
        private void load_gallery()
        {
            this.Cursor = Cursors.WaitCursor;

            this.gallery_Pics.Items.Clear();
            m_pics_count = 0;
            for (int index = 0; index < m_pics_count; ++index)
            {
                m_gallery_data[index].picture = null;
                m_gallery_data[index].thumbnail = null;
            }

            try
            {
                string[] strDir =
                    Directory.GetFiles(m_pics_folder_path, "*.*");

                foreach (string path in strDir)
                {
                    // Stops once NUM_GALLERY_ITEMS images are loaded, because m_gallery_data is
                    // indexed by m_pics_count.
                    if (m_pics_count == NUM_GALLERY_ITEMS)
                    {
                        break;
                    }

                    // Lowercasing makes the extension check ignore case, so ".JPG" is accepted.
                    string pathExtension = Path.GetExtension(path).ToLower();
                    if (pathExtension == ".jpg" || pathExtension == ".jpeg" || pathExtension == ".png"
                        || pathExtension == ".bmp" || pathExtension == ".gif")
                    {
                        // The decoded image is copied and then disposed, because Image.FromFile
                        // keeps the file locked until then.
                        using (System.Drawing.Image loadedImage = System.Drawing.Image.FromFile(path))
                        {
                            m_gallery_data[m_pics_count].picture = Change_to_Bitmap32PArgb(loadedImage);
                        }

                        GalleryItem galleryItem = new GalleryItem();
                        galleryItem.Image = create_thumbnail_from_image(m_gallery_data[m_pics_count].picture);
                        this.gallery_Pics.Items.Add(galleryItem);

                        m_pics_count++;
                    }
                }

                // Sets the count from the gallery's item total.
                get_pics_count();
            }
            catch
            {
            }

            this.Cursor = Cursors.Default;
        }

        private System.Drawing.Image create_thumbnail_from_image(System.Drawing.Image p_image)
        {
            if (p_image == null)
                return null;

            System.Drawing.Size s = p_image.Size;
            // If either side is larger than PEN_UP_TIMEOUT, both sides are divided by the larger
            // of width/100 and height/100, so the longer side becomes 100 and the aspect ratio is
            // kept. For example, 400x200 gives rates 4 and 2, so the thumbnail is 100x50.
            if (p_image.Width > PEN_UP_TIMEOUT || p_image.Height > PEN_UP_TIMEOUT)
            {
                float RateX = (float)(p_image.Width / 100d);
                float RateY = (float)(p_image.Height / 100d);
                float Rate = RateX > RateY ? RateX : RateY;

                s.Width = Convert.ToInt32(s.Width / Rate);
                s.Height = Convert.ToInt32(s.Height / Rate);
            }
            // Otherwise the thumbnail keeps the image's own size.
            return new Bitmap(p_image, s);
        }

        private void get_pics_count()
        {
            m_pics_count = this.gallery_Pics.Items.Count;
        }

        /// <summary>
        /// Redraws the image at its own size into a new 32bpp premultiplied ARGB bitmap, using
        /// nearest-neighbor and high-speed settings. The result does not depend on the source
        /// object, which can then be disposed.
        /// </summary>
        private System.Drawing.Bitmap Change_to_Bitmap32PArgb(System.Drawing.Image original)
        {
            System.Drawing.Bitmap destBitmap = new System.Drawing.Bitmap(original.Width, original.Height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            using (System.Drawing.Graphics gr = System.Drawing.Graphics.FromImage(destBitmap))
            {
                gr.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                gr.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;
                gr.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
                gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                gr.DrawImage(original, new System.Drawing.Rectangle(System.Drawing.Point.Empty, original.Size));
                gr.Dispose();
            }

            return destBitmap;
        }
    }
}
