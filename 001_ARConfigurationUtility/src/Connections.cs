/*
 * Shows a small fixed tool window with the wiring picture for the current communication mode. On
 * load, and whenever the static delegate is invoked, the form reads Communications.m_CommMode,
 * makes at most one of three picture boxes visible and sets the title to match. Closing the form
 * clears Form1.m_connections_is_displayed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ARConfigurationUtility
{
	public class Connections : System.Windows.Forms.Form
	{
        /// <summary>
        /// Static, so each new instance overwrites it with a delegate bound to that instance's
        /// load_correct_image, letting other code request a refresh without holding the form.
        /// </summary>
        public static thread_display_correct_connection m_thread_display_correct_connection;

		private System.ComponentModel.IContainer components;
        private Elegant.Ui.FormFrameSkinner formFrameSkinner1;
        private PictureBox pictureBox_SPI;
        private PictureBox pictureBox_I2C;
        private PictureBox pictureBox_USART;

		public Connections()
		{
            m_thread_display_correct_connection = new thread_display_correct_connection(load_correct_image);
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        private void Connections_Load( object sender, EventArgs e )
        {
            load_correct_image();
        }

        private void load_correct_image()
        {
            // Off the UI thread, the method queues itself on the form's thread with BeginInvoke
            // and returns, so the caller does not wait for the redraw.
            if( InvokeRequired )
            {
                BeginInvoke( new thread_display_correct_connection( load_correct_image ) );
                return;
            }

            // All three boxes fill the same client area, so the single visible one decides the
            // picture; a mode not listed here leaves visibility and title unchanged.
            switch( Communications.m_CommMode )
            {
                case Communications.COMM_MODE.I2C:
                    pictureBox_I2C.Visible = true;
                    pictureBox_SPI.Visible = false;
                    pictureBox_USART.Visible = false;
                    Text = "Connections-I2C";
                    break;

                case Communications.COMM_MODE.SPI:
                    pictureBox_I2C.Visible = false;
                    pictureBox_SPI.Visible = true;
                    pictureBox_USART.Visible = false;
                    Text = "Connections-SPI";
                    break;

                case Communications.COMM_MODE.USART:
                    pictureBox_I2C.Visible = false;
                    pictureBox_SPI.Visible = false;
                    pictureBox_USART.Visible = true;
                    Text = "Connections-USART";
                    break;

                // These modes have no picture, so all boxes are hidden and the window stays blank.
                case Communications.COMM_MODE.USB:
                case Communications.COMM_MODE.RS232USART:
                case Communications.COMM_MODE.DIGITIZER:
                case Communications.COMM_MODE.MOUSE:
                    pictureBox_I2C.Visible = false;
                    pictureBox_SPI.Visible = false;
                    pictureBox_USART.Visible = false;
                    Text = "Connections not shown";
                    break;
            }
        }

        private void Connections_FormClosed( object sender, FormClosedEventArgs e )
        {
            // Resets the flag on Form1 that records whether this window is open.
            Form1.m_connections_is_displayed = false;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources =  new System.ComponentModel.ComponentResourceManager(typeof(Connections));
            this.formFrameSkinner1 = new Elegant.Ui.FormFrameSkinner();
            this.pictureBox_I2C = new System.Windows.Forms.PictureBox();
            this.pictureBox_SPI = new System.Windows.Forms.PictureBox();
            this.pictureBox_USART = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_I2C)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_USART)).BeginInit();
            this.SuspendLayout();
            // 
            // formFrameSkinner1
            // 
            this.formFrameSkinner1.Form = this;
            // 
            // pictureBox_I2C
            // 
            this.pictureBox_I2C.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_I2C.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_I2C.Image")));
            this.pictureBox_I2C.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_I2C.Name = "pictureBox_I2C";
            this.pictureBox_I2C.Size = new System.Drawing.Size(202, 307);
            this.pictureBox_I2C.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_I2C.TabIndex = 1;
            this.pictureBox_I2C.TabStop = false;
            // 
            // pictureBox_SPI
            // 
            this.pictureBox_SPI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_SPI.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_SPI.Image")));
            this.pictureBox_SPI.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_SPI.Name = "pictureBox_SPI";
            this.pictureBox_SPI.Size = new System.Drawing.Size(202, 307);
            this.pictureBox_SPI.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_SPI.TabIndex = 2;
            this.pictureBox_SPI.TabStop = false;
            // 
            // pictureBox_USART
            // 
            this.pictureBox_USART.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_USART.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_USART.Image")));
            this.pictureBox_USART.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_USART.Name = "pictureBox_USART";
            this.pictureBox_USART.Size = new System.Drawing.Size(202, 307);
            this.pictureBox_USART.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_USART.TabIndex = 3;
            this.pictureBox_USART.TabStop = false;
            // 
            // Connections
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(202, 307);
            this.Controls.Add(this.pictureBox_USART);
            this.Controls.Add(this.pictureBox_SPI);
            this.Controls.Add(this.pictureBox_I2C);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "Connections";
            this.ShowIcon = false;
            this.Text = "Connections";
            this.Load += new System.EventHandler(this.Connections_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Connections_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_I2C)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_USART)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion
	}
}
