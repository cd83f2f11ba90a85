using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using PICkitS;

namespace ARConfigurationUtility
{
    /// <summary>
    /// This form is used to update firmware in AR1100 and PICkit Serial.
    /// </summary>
    public class Firmware : Form
    {
        private const int m_upper_fw_addr = 0x8000;
        private const int m_lower_fw_addr = 0x2000;
        private double m_slope = 1.0;
        private double m_offset = 1.0;

        private static byte[] m_flash_data_array;
        private byte[] m_prior_flash_data_array;

        private const int m_NUM_CONFIG_BYTES = 14;
        private byte[] m_config_bytes_array = new byte[m_NUM_CONFIG_BYTES];
        private bool[] m_config_bool_array = new bool[m_NUM_CONFIG_BYTES];

        private int m_bootloader_delay = 30;
        private string m_hex_file_name = "";
        private const byte BOOT_CMND_RECORD_TYPE = 0x4B;

        public static thread_write_fw m_thread_write_fw;
        public static thread_flash_AR1100 m_thread_flash_AR1100;


        private void InitializeComponent()
        {
            Dundas.Gauges.WinControl.GaugeLabel gaugeLabel_Download = new Dundas.Gauges.WinControl.GaugeLabel();
            Dundas.Gauges.WinControl.GaugeLabel gaugeLabel_Verify = new Dundas.Gauges.WinControl.GaugeLabel();
            Dundas.Gauges.WinControl.GaugeLabel gaugeLabel_Clear = new Dundas.Gauges.WinControl.GaugeLabel();
            Dundas.Gauges.WinControl.GaugeLabel gaugeLabel_Read = new Dundas.Gauges.WinControl.GaugeLabel();
            Dundas.Gauges.WinControl.LinearGauge linearGauge_Download = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer linearPointer_Download = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale linearScale_Download = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.LinearGauge linearGauge_Verify = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer linearPointer_Verify = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale linearScale_Verify = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.LinearGauge linearGauge_Clear = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer linearPointer_Clear = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale linearScale_Clear = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.LinearGauge linearGauge_Read = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer linearPointer_Read = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale linearScale_Read = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.StateIndicator stateIndicator_Download = new Dundas.Gauges.WinControl.StateIndicator();
            Dundas.Gauges.WinControl.StateIndicator stateIndicator_Verify = new Dundas.Gauges.WinControl.StateIndicator();
            Dundas.Gauges.WinControl.StateIndicator stateIndicator_Clear = new Dundas.Gauges.WinControl.StateIndicator();
            Dundas.Gauges.WinControl.StateIndicator stateIndicator_Read = new Dundas.Gauges.WinControl.StateIndicator();
            Dundas.Gauges.WinControl.InputValue Default_Value = new Dundas.Gauges.WinControl.InputValue();
            this.gaugeContainer_Progress = new Dundas.Gauges.WinControl.GaugeContainer();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeContainer_Progress)).BeginInit();
            this.SuspendLayout();
            // 
            // gaugeContainer_Progress
            // 
            this.gaugeContainer_Progress.AutoLayout = false;
            this.gaugeContainer_Progress.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Rectangular;
            this.gaugeContainer_Progress.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.None;
            gaugeLabel_Download.BackColor = System.Drawing.Color.Empty;
            gaugeLabel_Download.BackGradientEndColor = System.Drawing.Color.Empty;
            gaugeLabel_Download.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            gaugeLabel_Download.Location.X = 40F;
            gaugeLabel_Download.Location.Y = 19.49217F;
            gaugeLabel_Download.Name = "Label1";
            gaugeLabel_Download.Parent = "LinearGauges.Download";
            gaugeLabel_Download.Size.Height = 24F;
            gaugeLabel_Download.Size.Width = 65F;
            gaugeLabel_Download.Text = "Download";
            gaugeLabel_Verify.BackColor = System.Drawing.Color.Empty;
            gaugeLabel_Verify.BackGradientEndColor = System.Drawing.Color.Empty;
            gaugeLabel_Verify.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            gaugeLabel_Verify.Location.X = 44F;
            gaugeLabel_Verify.Location.Y = 19.60729F;
            gaugeLabel_Verify.Name = "Label2";
            gaugeLabel_Verify.Parent = "LinearGauges.Verify";
            gaugeLabel_Verify.Size.Height = 24F;
            gaugeLabel_Verify.Size.Width = 64F;
            gaugeLabel_Verify.Text = "Verify";
            gaugeLabel_Clear.BackColor = System.Drawing.Color.Empty;
            gaugeLabel_Clear.BackGradientEndColor = System.Drawing.Color.Empty;
            gaugeLabel_Clear.Location.X = 45F;
            gaugeLabel_Clear.Location.Y = 19.60729F;
            gaugeLabel_Clear.Name = "Label_Clear";
            gaugeLabel_Clear.Parent = "LinearGauges.Clear";
            gaugeLabel_Clear.Size.Height = 24F;
            gaugeLabel_Clear.Size.Width = 65F;
            gaugeLabel_Clear.Text = "Clear";
            gaugeLabel_Read.BackColor = System.Drawing.Color.Empty;
            gaugeLabel_Read.BackGradientEndColor = System.Drawing.Color.Empty;
            gaugeLabel_Read.Location.X = 44F;
            gaugeLabel_Read.Location.Y = 19.60729F;
            gaugeLabel_Read.Name = "Label_Read";
            gaugeLabel_Read.Parent = "LinearGauges.Read";
            gaugeLabel_Read.Size.Height = 24F;
            gaugeLabel_Read.Size.Width = 65F;
            gaugeLabel_Read.Text = "Read";
            this.gaugeContainer_Progress.Labels.Add(gaugeLabel_Download);
            this.gaugeContainer_Progress.Labels.Add(gaugeLabel_Verify);
            this.gaugeContainer_Progress.Labels.Add(gaugeLabel_Clear);
            this.gaugeContainer_Progress.Labels.Add(gaugeLabel_Read);
            linearGauge_Download.BackFrame.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (225)))));
            linearGauge_Download.BackFrame.BackGradientEndColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (225)))));
            linearGauge_Download.BackFrame.FrameColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (225)))));
            linearGauge_Download.BackFrame.FrameGradientEndColor = System.Drawing.Color.FromArgb(((int) (((byte) (212)))), ((int) (((byte) (208)))), ((int) (((byte) (200)))));
            linearGauge_Download.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.RoundedRectangular;
            linearGauge_Download.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.Edged;
            linearGauge_Download.Location.X = 0F;
            linearGauge_Download.Location.Y = 25F;
            linearGauge_Download.Name = "Download";
            linearGauge_Download.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Horizontal;
            linearPointer_Download.BorderWidth = 0;
            linearPointer_Download.DampeningEnabled = true;
            linearPointer_Download.DampeningSweepTime = 2D;
            linearPointer_Download.FillColor = System.Drawing.Color.FromArgb(((int) (((byte) (236)))), ((int) (((byte) (233)))), ((int) (((byte) (216)))));
            linearPointer_Download.FillGradientEndColor = System.Drawing.Color.FromArgb(((int) (((byte) (172)))), ((int) (((byte) (168)))), ((int) (((byte) (153)))));
            linearPointer_Download.Name = "Default";
            linearPointer_Download.Placement = Dundas.Gauges.WinControl.Placement.Cross;
            linearPointer_Download.ShadowOffset = 0F;
            linearPointer_Download.ThermometerBackColor = System.Drawing.Color.Empty;
            linearPointer_Download.ThermometerBackGradientEndColor = System.Drawing.Color.Empty;
            linearPointer_Download.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            linearPointer_Download.Width = 11F;
            linearGauge_Download.Pointers.Add(linearPointer_Download);
            linearScale_Download.FillColor = System.Drawing.Color.FromArgb(((int) (((byte) (236)))), ((int) (((byte) (233)))), ((int) (((byte) (216)))));
            linearScale_Download.LabelStyle.DistanceFromScale = 6F;
            linearScale_Download.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular);
            linearScale_Download.LabelStyle.Placement = Dundas.Gauges.WinControl.Placement.Outside;
            linearScale_Download.MajorTickMark.Length = 5F;
            linearScale_Download.MajorTickMark.Width = 1F;
            linearScale_Download.MinorTickMark.Length = 3F;
            linearScale_Download.MinorTickMark.Width = 1F;
            linearScale_Download.Name = "Default";
            linearScale_Download.TickMarksOnTop = true;
            linearGauge_Download.Scales.Add(linearScale_Download);
            linearGauge_Download.Size.Height = 25F;
            linearGauge_Download.Size.Width = 100F;
            linearGauge_Verify.BackFrame.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (225)))));
            linearGauge_Verify.BackFrame.BackGradientEndColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (225)))));
            linearGauge_Verify.BackFrame.FrameColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (225)))));
            linearGauge_Verify.BackFrame.FrameGradientEndColor = System.Drawing.Color.FromArgb(((int) (((byte) (212)))), ((int) (((byte) (208)))), ((int) (((byte) (200)))));
            linearGauge_Verify.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.RoundedRectangular;
            linearGauge_Verify.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.Edged;
            linearGauge_Verify.Location.X = 0F;
            linearGauge_Verify.Location.Y = 74.99998F;
            linearGauge_Verify.Name = "Verify";
            linearPointer_Verify.BorderWidth = 0;
            linearPointer_Verify.DampeningEnabled = true;
            linearPointer_Verify.DampeningSweepTime = 2D;
            linearPointer_Verify.FillColor = System.Drawing.Color.FromArgb(((int) (((byte) (236)))), ((int) (((byte) (233)))), ((int) (((byte) (216)))));
            linearPointer_Verify.FillGradientEndColor = System.Drawing.Color.FromArgb(((int) (((byte) (172)))), ((int) (((byte) (168)))), ((int) (((byte) (153)))));
            linearPointer_Verify.Name = "Default";
            linearPointer_Verify.Placement = Dundas.Gauges.WinControl.Placement.Cross;
            linearPointer_Verify.ShadowOffset = 0F;
            linearPointer_Verify.ThermometerBackColor = System.Drawing.Color.Empty;
            linearPointer_Verify.ThermometerBackGradientEndColor = System.Drawing.Color.Empty;
            linearPointer_Verify.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            linearPointer_Verify.Width = 11F;
            linearGauge_Verify.Pointers.Add(linearPointer_Verify);
            linearScale_Verify.FillColor = System.Drawing.Color.FromArgb(((int) (((byte) (236)))), ((int) (((byte) (233)))), ((int) (((byte) (216)))));
            linearScale_Verify.LabelStyle.DistanceFromScale = 6F;
            linearScale_Verify.LabelStyle.Placement = Dundas.Gauges.WinControl.Placement.Outside;
            linearScale_Verify.MajorTickMark.Length = 5F;
            linearScale_Verify.MajorTickMark.Width = 1F;
            linearScale_Verify.MinorTickMark.Length = 3F;
            linearScale_Verify.MinorTickMark.Width = 1F;
            linearScale_Verify.Name = "Default";
            linearScale_Verify.TickMarksOnTop = true;
            linearGauge_Verify.Scales.Add(linearScale_Verify);
            linearGauge_Verify.Size.Height = 25F;
            linearGauge_Verify.Size.Width = 100F;
            linearGauge_Clear.BackFrame.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (225)))));
            linearGauge_Clear.BackFrame.BackGradientEndColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (225)))));
            linearGauge_Clear.BackFrame.FrameColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (225)))));
            linearGauge_Clear.BackFrame.FrameGradientEndColor = System.Drawing.Color.FromArgb(((int) (((byte) (212)))), ((int) (((byte) (208)))), ((int) (((byte) (200)))));
            linearGauge_Clear.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.RoundedRectangular;
            linearGauge_Clear.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.Edged;
            linearGauge_Clear.Location.X = 0F;
            linearGauge_Clear.Location.Y = 0F;
            linearGauge_Clear.Name = "Clear";
            linearPointer_Clear.BorderWidth = 0;
            linearPointer_Clear.DampeningEnabled = true;
            linearPointer_Clear.DampeningSweepTime = 2D;
            linearPointer_Clear.FillColor = System.Drawing.Color.FromArgb(((int) (((byte) (236)))), ((int) (((byte) (233)))), ((int) (((byte) (216)))));
            linearPointer_Clear.FillGradientEndColor = System.Drawing.Color.FromArgb(((int) (((byte) (172)))), ((int) (((byte) (168)))), ((int) (((byte) (153)))));
            linearPointer_Clear.Name = "Default";
            linearPointer_Clear.Placement = Dundas.Gauges.WinControl.Placement.Cross;
            linearPointer_Clear.ShadowOffset = 0F;
            linearPointer_Clear.ThermometerBackColor = System.Drawing.Color.Empty;
            linearPointer_Clear.ThermometerBackGradientEndColor = System.Drawing.Color.Empty;
            linearPointer_Clear.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            linearPointer_Clear.Width = 11F;
            linearGauge_Clear.Pointers.Add(linearPointer_Clear);
            linearScale_Clear.FillColor = System.Drawing.Color.FromArgb(((int) (((byte) (236)))), ((int) (((byte) (233)))), ((int) (((byte) (216)))));
            linearScale_Clear.LabelStyle.DistanceFromScale = 6F;
            linearScale_Clear.LabelStyle.Placement = Dundas.Gauges.WinControl.Placement.Outside;
            linearScale_Clear.MajorTickMark.Length = 5F;
            linearScale_Clear.MajorTickMark.Width = 1F;
            linearScale_Clear.MinorTickMark.Length = 3F;
            linearScale_Clear.MinorTickMark.Width = 1F;
            linearScale_Clear.Name = "Default";
            linearScale_Clear.TickMarksOnTop = true;
            linearGauge_Clear.Scales.Add(linearScale_Clear);
            linearGauge_Clear.Size.Height = 25F;
            linearGauge_Clear.Size.Width = 100F;
            linearGauge_Read.BackFrame.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (225)))));
            linearGauge_Read.BackFrame.BackGradientEndColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (225)))));
            linearGauge_Read.BackFrame.FrameColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (225)))));
            linearGauge_Read.BackFrame.FrameGradientEndColor = System.Drawing.Color.FromArgb(((int) (((byte) (212)))), ((int) (((byte) (208)))), ((int) (((byte) (200)))));
            linearGauge_Read.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.RoundedRectangular;
            linearGauge_Read.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.Edged;
            linearGauge_Read.Location.X = 0F;
            linearGauge_Read.Location.Y = 49.99998F;
            linearGauge_Read.Name = "Read";
            linearPointer_Read.BorderWidth = 0;
            linearPointer_Read.DampeningEnabled = true;
            linearPointer_Read.DampeningSweepTime = 2D;
            linearPointer_Read.FillColor = System.Drawing.Color.FromArgb(((int) (((byte) (236)))), ((int) (((byte) (233)))), ((int) (((byte) (216)))));
            linearPointer_Read.FillGradientEndColor = System.Drawing.Color.FromArgb(((int) (((byte) (172)))), ((int) (((byte) (168)))), ((int) (((byte) (153)))));
            linearPointer_Read.Name = "Default";
            linearPointer_Read.Placement = Dundas.Gauges.WinControl.Placement.Cross;
            linearPointer_Read.ShadowOffset = 0F;
            linearPointer_Read.ThermometerBackColor = System.Drawing.Color.Empty;
            linearPointer_Read.ThermometerBackGradientEndColor = System.Drawing.Color.Empty;
            linearPointer_Read.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            linearPointer_Read.Width = 11F;
            linearGauge_Read.Pointers.Add(linearPointer_Read);
            linearScale_Read.FillColor = System.Drawing.Color.FromArgb(((int) (((byte) (236)))), ((int) (((byte) (233)))), ((int) (((byte) (216)))));
            linearScale_Read.LabelStyle.DistanceFromScale = 6F;
            linearScale_Read.LabelStyle.Placement = Dundas.Gauges.WinControl.Placement.Outside;
            linearScale_Read.MajorTickMark.Length = 5F;
            linearScale_Read.MajorTickMark.Width = 1F;
            linearScale_Read.MinorTickMark.Length = 3F;
            linearScale_Read.MinorTickMark.Width = 1F;
            linearScale_Read.Name = "Default";
            linearScale_Read.TickMarksOnTop = true;
            linearGauge_Read.Scales.Add(linearScale_Read);
            linearGauge_Read.Size.Height = 25F;
            linearGauge_Read.Size.Width = 100F;
            this.gaugeContainer_Progress.LinearGauges.Add(linearGauge_Download);
            this.gaugeContainer_Progress.LinearGauges.Add(linearGauge_Verify);
            this.gaugeContainer_Progress.LinearGauges.Add(linearGauge_Clear);
            this.gaugeContainer_Progress.LinearGauges.Add(linearGauge_Read);
            this.gaugeContainer_Progress.Location = new System.Drawing.Point(13, 14);
            this.gaugeContainer_Progress.Name = "gaugeContainer_Progress";
            this.gaugeContainer_Progress.Size = new System.Drawing.Size(335, 285);
            stateIndicator_Download.Location.X = 79.99998F;
            stateIndicator_Download.Location.Y = 19.35439F;
            stateIndicator_Download.Name = "StateIndicator_Download";
            stateIndicator_Download.Parent = "LinearGauges.Download";
            stateIndicator_Download.Size.Height = 17F;
            stateIndicator_Download.Size.Width = 12F;
            stateIndicator_Download.Style = Dundas.Gauges.WinControl.StateIndicatorStyle.CircularLed;
            stateIndicator_Verify.Location.X = 79.99998F;
            stateIndicator_Verify.Location.Y = 19.07395F;
            stateIndicator_Verify.Name = "StateIndicator_Verify";
            stateIndicator_Verify.Parent = "LinearGauges.Verify";
            stateIndicator_Verify.Size.Height = 17F;
            stateIndicator_Verify.Size.Width = 12F;
            stateIndicator_Verify.Style = Dundas.Gauges.WinControl.StateIndicatorStyle.CircularLed;
            stateIndicator_Clear.Location.X = 79.99998F;
            stateIndicator_Clear.Location.Y = 19.07395F;
            stateIndicator_Clear.Name = "StateIndicator_Clear";
            stateIndicator_Clear.Parent = "LinearGauges.Clear";
            stateIndicator_Clear.Size.Height = 17F;
            stateIndicator_Clear.Size.Width = 12F;
            stateIndicator_Clear.Style = Dundas.Gauges.WinControl.StateIndicatorStyle.CircularLed;
            stateIndicator_Read.Location.X = 79.99998F;
            stateIndicator_Read.Location.Y = 19.07395F;
            stateIndicator_Read.Name = "StateIndicator_Read";
            stateIndicator_Read.Parent = "LinearGauges.Read";
            stateIndicator_Read.Size.Height = 17F;
            stateIndicator_Read.Size.Width = 12F;
            stateIndicator_Read.Style = Dundas.Gauges.WinControl.StateIndicatorStyle.CircularLed;
            this.gaugeContainer_Progress.StateIndicators.Add(stateIndicator_Download);
            this.gaugeContainer_Progress.StateIndicators.Add(stateIndicator_Verify);
            this.gaugeContainer_Progress.StateIndicators.Add(stateIndicator_Clear);
            this.gaugeContainer_Progress.StateIndicators.Add(stateIndicator_Read);
            this.gaugeContainer_Progress.TabIndex = 58;
            Default_Value.Name = "Default";
            this.gaugeContainer_Progress.Values.Add(Default_Value);

            // 
            // Firmware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 312);
            this.Controls.Add(this.gaugeContainer_Progress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Firmware";
            this.Text = "Firmware Update";
            this.Load += new System.EventHandler(this.Firmware_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Firmware_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.gaugeContainer_Progress)).EndInit();
            this.ResumeLayout(false);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private Dundas.Gauges.WinControl.GaugeContainer gaugeContainer_Progress;



        /// <summary>
        /// Constructor, intializes form.
        /// </summary>
        public Firmware()
        {
            InitializeComponent();
        }



        /// <summary>
        /// Initialize form prior to display.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Firmware_Load(object sender, EventArgs e)
        {
            if(Communications.m_CommMode == Communications.COMM_MODE.RS232USART ||
                Communications.m_CommMode == Communications.COMM_MODE.USB)
            {
                this.gaugeContainer_Progress.Labels[2].Text = "Initialize";
            }

            m_thread_write_fw = new thread_write_fw(write_firmware);
            m_thread_flash_AR1100 = new thread_flash_AR1100(Boot_Entire_Image);

            change_state_of_progress_led(0, 0);
            change_state_of_progress_led(1, 0);
            change_state_of_progress_led(2, 0);
            change_state_of_progress_led(3, 0);

            m_slope = 100.0 / (float)(m_upper_fw_addr - m_lower_fw_addr);
            m_offset = -m_slope * (float)m_lower_fw_addr;

            // Create 24K byte array, one for current firmware, the other for the
            // prior array.  It's used after a firmware update to determine which
            // bytes are new and which are different.
            m_flash_data_array = new byte[m_upper_fw_addr - m_lower_fw_addr];
            m_prior_flash_data_array = new byte[m_upper_fw_addr - m_lower_fw_addr];

            // Clear the firmware arrays.
            initialize_fw_array(m_flash_data_array);
            initialize_fw_array(m_prior_flash_data_array);

        }



        /// <summary>
        /// Reads a hex file containing new firmware, and stores its contents
        /// in PICkitSerial_FW_Data_Array[].
        /// This data array is used in conjunction with software to write new
        /// firmware to PICkit Serial, as well as to display the current
        /// firmware version number.
        /// </summary>
        public bool read_and_display_hex_file()
        {
            bool return_status = false;
            string n;
            OpenFileDialog OpenFileDialog_ReadUserFile = new OpenFileDialog();
            OpenFileDialog_ReadUserFile.Filter = "hex files (*.hex)|*.hex|All files (*.*)|*.*";
            string initialDirectory = Application.StartupPath;
            OpenFileDialog_ReadUserFile.InitialDirectory = initialDirectory;
            OpenFileDialog_ReadUserFile.RestoreDirectory = true;


            // Display dialog to select a hex file.
            if (OpenFileDialog_ReadUserFile.ShowDialog() == DialogResult.OK)
            {
                // Get the hex file name entered by the user.
                n = OpenFileDialog_ReadUserFile.FileName.ToString();

                copy_current_fw_array_into_prior_array();

                initialize_fw_array(m_flash_data_array);

                if (parse_hex_file_put_in_array(n))
                {
                    return_status = true;
                }
                else
                {
                    Communications.display_error_string("Error: parsing hex file.  Cannot download.");
                }
            }

            OpenFileDialog_ReadUserFile.Dispose();
            Application.DoEvents();

            return return_status;
        }



        private void copy_current_fw_array_into_prior_array()
        {
            int count;

            for (count = 0; count < m_flash_data_array.Length; count++)
            {
                m_prior_flash_data_array[count] = m_flash_data_array[count];
            }
        }



        /// <summary>
        /// Function to parse the hex file that contains new PICkit Serial
        /// firmware.
        /// </summary>
        /// <param name="p_file_name"></param>
        /// <returns></returns>
        private bool parse_hex_file_put_in_array(string p_file_name)
        {
            string line = "";
            string Byte_Count_String;
            string address_str;
            string data_byte_str;
            string type_str;
            int address_int;
            int byte_count_int;
            bool return_status = true;
            byte record_type = 0;
            int lines_with_top_addr = 0;

            if (File.Exists(p_file_name))
            {
                string wrap_symbol = " ,\t";
                char[] wrap = wrap_symbol.ToCharArray();

                try
                {
                    StreamReader HexFile_reader = File.OpenText(p_file_name);
                    m_hex_file_name = p_file_name;

                    // Clear the 14-element array and bool flags of user
                    // configuration bytes.
                    for (int ii = 0; ii < m_config_bool_array.Length; ii++)
                    {
                        m_config_bool_array[ii] = false;
                    }

                    while (HexFile_reader.Peek() >= 0)
                    {
                        line = HexFile_reader.ReadLine();
                        if ((line != "") && (line[0] == ':'))
                        {
                            Byte_Count_String = "0x";
                            address_str = "0x";
                            data_byte_str = "0x";
                            type_str = "0x";
                            Byte_Count_String += line[1];
                            Byte_Count_String += line[2];
                            byte_count_int =
                                PICkitS.Utilities.Convert_Value_To_Int(
                                Byte_Count_String);
                            address_str += line[3];
                            address_str += line[4];
                            address_str += line[5];
                            address_str += line[6];
                            type_str += line[7];
                            type_str += line[8];
                            address_int =
                                PICkitS.Utilities.Convert_Value_To_Int(address_str);
                            // This uses the record type and upper address, which
                            // will be executed prior to this record.
                            record_type =
                                (byte)PICkitS.Utilities.Convert_Value_To_Int(type_str);

                            // Count extended linear address records.
                            if (record_type == 0x04)
                            {
                                lines_with_top_addr++;
                            }

                            // Entry stored the 24K byte array.
                            if ((address_int >= m_lower_fw_addr) &&
                                (address_int < m_upper_fw_addr) &&
                                (record_type == 0x00))
                            {
                                for (int ii = 0; ii < (2 * byte_count_int); ii += 2)
                                {
                                    data_byte_str = "0x";
                                    data_byte_str += line[9 + ii];
                                    data_byte_str += line[10 + ii];

                                    m_flash_data_array[(address_int + ii / 2) - m_lower_fw_addr] =
                                        (byte)PICkitS.Utilities.Convert_Value_To_Int(
                                        data_byte_str);
                                }
                            }
                            // Entry is a user configuration byte.
                            else if ((lines_with_top_addr >= 2) &&
                                     (byte_count_int > 0) &&
                                     (record_type == 0x00))
                            {
                                for (int ii = 0; ii < (2 * byte_count_int); ii += 2)
                                {
                                    data_byte_str = "0x";
                                    data_byte_str += line[9 + ii];
                                    data_byte_str += line[10 + ii];

                                    m_config_bytes_array[address_int + (ii / 2)] =
                                        (byte)PICkitS.Utilities.Convert_Value_To_Int(
                                        data_byte_str);
                                    m_config_bool_array[address_int + (ii / 2)] =
                                        true;
                                }

                            }

                        }
                    }
                    HexFile_reader.Close();
                }
                catch (Exception)
                {
                    return_status = false;
                }

            }
            else
            {
                return_status = false;
            }
            return return_status;
        }



        /// <summary>
        /// This function creates an intel hex file using the completely
        /// parsed AR1100 firmware read from AR1100.
        /// </summary>
        public static void create_intel_hex_file()
        {
            int check_sum, address;
            byte BytesInDataRecord = 16;
            byte rec_type = 0x00;
            int app_array_element = 0;
            int lines, array_elements, index;
            int appArrayLen;
            string wr_data, temp;
            SaveFileDialog SaveFileDialog_writeUserFile = new SaveFileDialog();

            SaveFileDialog_writeUserFile.Filter = "Hex File (*.hex)|*.hex";
            SaveFileDialog_writeUserFile.Title = "Save To Hex File";
            SaveFileDialog_writeUserFile.RestoreDirectory = true;
            SaveFileDialog_writeUserFile.ShowDialog();

            if (SaveFileDialog_writeUserFile.FileName != "")
            {
                StreamWriter SW = new StreamWriter(SaveFileDialog_writeUserFile.FileName);

                SW.WriteLine(";WARNING:  DO NOT EDIT THIS FILE BY HAND.\n;\n");
                DateTime day = DateTime.Now;
                string str = day.ToLongDateString();
                string str2 = day.ToLongTimeString();
                SW.WriteLine(str + "   " + str2 + "\n");
                SW.WriteLine(";Filename: {0}\n\n", SaveFileDialog_writeUserFile.FileName);

                lines = m_flash_data_array.Length / 16;
                array_elements = m_flash_data_array.Length % 16;
                if (array_elements != 0) { lines++; }


                for (index = 0; index < lines; index++)
                {
                    address = m_lower_fw_addr + (index * 16);
                    if ((index == lines - 1) && (array_elements != 0))
                    {
                        BytesInDataRecord = (byte)array_elements;
                    }
                    wr_data = string.Format(":{0:X2}{1:X4}{2:X2}",
                                BytesInDataRecord, address, rec_type);

                    check_sum = BytesInDataRecord + ((byte)address)
                                  + ((byte)(address >> 8)) + rec_type;
                    for (appArrayLen = 0; appArrayLen < BytesInDataRecord;
                                                              appArrayLen++)
                    {
                        temp = string.Format("{0:X2}", m_flash_data_array[app_array_element]);
                        wr_data += temp;
                        check_sum += m_flash_data_array[app_array_element++];
                    }
                    check_sum = 0x100 - ((byte)check_sum);

                    temp = string.Format("{0:X2}", (byte)check_sum);
                    wr_data += temp;
                    SW.WriteLine(wr_data);
                }
                SW.WriteLine(":00000001FF");

                SW.Close();
            }
        }



        private void initialize_fw_array(byte[] p_array)
        {
            for (int ii = 0; ii < p_array.Length; ii++)
            {
                p_array[ii] = 0xFF;
            }
        }




        /// <summary>
        /// Reads the firmware version from the bootloader and reports
        /// an error if it cannot be read.
        /// </summary>
        public void read_and_display_fw_ver()
        {
            ushort fw_ver = 0;


            // Send command to Microchip Bootloader to return FW version
            // that was built into it.
            if (PICkitS.Bootloader.Retrieve_BL_FW_Version_Cmd(ref fw_ver) == false)
            {
                Communications.display_error_string("Error: reading FW Version.");
            }
        }



        /// <summary>
        /// This function writes an fw hex file to the target AR1100 device.
        /// </summary>
        /// <param name="p_data"></param>
        /// <returns></returns>
        public bool Write_BL_Flash(ref byte[] p_data)
        {
            bool return_status = true;
            int data_ptr = 0;
            byte size = 32;
            byte[] write_data = new byte[size];

            change_state_of_progress_led(0, 3);

            for (int addr = m_lower_fw_addr;
                    addr < m_upper_fw_addr; addr += size)
            {
                Thread.Sleep(m_bootloader_delay);
                for (int ii = 0; ii < size; ii++)
                {
                    write_data[ii] = p_data[data_ptr++];
                }

                if (PICkitS.Bootloader.Write_32_Bytes_to_Flash((ushort)addr,
                                                               ref write_data) == false)
                {
                    return_status = false;
                    break;
                }


                // Update status bar every 256 bytes
                if ((addr % 256) == 0)
                {
                    this.gaugeContainer_Progress.LinearGauges[0].Pointers[0].Value =
                            (double)(addr * m_slope + m_offset);
                    gaugeContainer_Progress.Refresh();
                }
            }
            this.gaugeContainer_Progress.LinearGauges[0].Pointers[0].Value = 100.0;
            gaugeContainer_Progress.Refresh();

            return return_status;
        }



        public bool Clear_BL_Flash()
        {
            bool return_status = true;
            byte size = 64;
            change_state_of_progress_led(2, 3);
            for (int addr = m_lower_fw_addr;
                     addr < m_upper_fw_addr; addr += size)
            {
                Thread.Sleep(m_bootloader_delay);
                if (PICkitS.Bootloader.Clear_64_Bytes_of_Flash((ushort)addr) == false)
                {
                    return_status = false;
                    break;
                }

                // Update status bar every 192 bytes
                if ((addr % 192) == 0)
                {
                    this.gaugeContainer_Progress.LinearGauges[2].Pointers[0].Value =
                            (double)(addr * m_slope + m_offset);
                    gaugeContainer_Progress.Refresh();
                }
            }
            this.gaugeContainer_Progress.LinearGauges[2].Pointers[0].Value = 100.0;
            gaugeContainer_Progress.Refresh();
            return return_status;
        }



        public bool Read_BL_Flash(ushort p_start_addr,
                                  int p_byte_count, ref byte[] p_data)
        {
            bool return_status = true;
            bool extra_packet_needed = false;
            int ptr = 0;
            byte[] data_array = new byte[58];
            ushort address = p_start_addr;
            // Determine number of packets required to read all data.
            int packet_count = p_byte_count / 58;
            byte actual_byte_count;
            change_state_of_progress_led(3, 3);

            // If there is a remainder, an extra packet must be sent
            // containing the remaining bytes.
            if ((p_byte_count % 58) != 0)
            {
                extra_packet_needed = true;
                packet_count++;
            }

            for (int ii = 0; ii < packet_count; ii++)
            {
                Thread.Sleep(m_bootloader_delay);
                if ((ii == (packet_count - 1)) && (extra_packet_needed != false))
                {
                    actual_byte_count = (byte)(p_byte_count % 58);
                }
                else
                {
                    actual_byte_count = 58;
                }
                if (PICkitS.Bootloader.Read_One_BL_Flash_USB_Packet(address,
                                                                     actual_byte_count,
                                                                     ref data_array) == false)
                {
                    return_status = false;
                    break;
                }

                // Put the data just read into the user's array.
                for (int jj = 0; jj < actual_byte_count; jj++)
                {
                    p_data[ptr++] = data_array[jj];
                }

                // Go to the next starting address.
                address += actual_byte_count;
                // Update variable every 8 packets.
                if ((ii % 8) == 0)
                {
                    this.gaugeContainer_Progress.LinearGauges[3].Pointers[0].Value =
                        (double)(((double)ii / (double)packet_count) * 100.0);
                    gaugeContainer_Progress.Refresh();
                }
            }
            this.gaugeContainer_Progress.LinearGauges[3].Pointers[0].Value = 100.0;
            gaugeContainer_Progress.Refresh();
            return return_status;
        }



        public void write_firmware()
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new thread_write_fw(write_firmware));
            }
            else
            {
                bool verify_error = false;
                byte[] config_bytes = new byte[m_NUM_CONFIG_BYTES];

                if (read_and_display_hex_file())
                {
                    Communications.display_status_string(false, Color.Blue, "Update PKSA firmware request invoked.");
                    this.Visible = true;

                    if (Force_PKS_Into_Prog_Mode_Cmd())
                    {
                        gaugeContainer_Progress.LinearGauges[2].Pointers[0].Value = 0;
                        gaugeContainer_Progress.LinearGauges[3].Pointers[0].Value = 0;
                        gaugeContainer_Progress.LinearGauges[0].Pointers[0].Value = 0;
                        gaugeContainer_Progress.LinearGauges[1].Pointers[0].Value = 0;
                        change_state_of_progress_led(0, 0);
                        change_state_of_progress_led(1, 0);
                        change_state_of_progress_led(2, 0);
                        change_state_of_progress_led(3, 0);

                        // Erase AR1100 Flash.
                        if (Clear_BL_Flash() != false)
                        {
                            change_state_of_progress_led(2, 1);
                            // Write new hex file to AR1100.
                            if (Write_BL_Flash(ref m_flash_data_array) == false)
                            {
                                change_state_of_progress_led(0, 2);
                                Communications.display_error_string("Error: writing FW.");
                            }
                            else
                            {
                                gaugeContainer_Progress.Refresh();
                                if (PICkitS.Bootloader.Write_BL_Config_Bytes(ref m_config_bytes_array,
                                                                       ref m_config_bool_array) == false)
                                {
                                    change_state_of_progress_led(0, 2);
                                    Communications.display_error_string("Error: writing Config Bytes.");
                                }
                                else
                                {
                                    change_state_of_progress_led(0, 1);
                                    // Copy what has just been written into a prior array
                                    // to compare against what is read from flash.
                                    copy_current_fw_array_into_prior_array();
                                    // Once written, read back from AR1100 to verify.
                                    // This means everything has been erased and
                                    // reprogrammed, so the first 24K bytes are read.
                                    if (Read_BL_Flash(m_lower_fw_addr,
                                                      m_upper_fw_addr - m_lower_fw_addr,
                                                      ref m_flash_data_array) != false)
                                    {
                                        change_state_of_progress_led(3, 1);
                                        change_state_of_progress_led(1, 3);
                                        // Byte-by-byte verify.
                                        for (int ii = 0; ii < m_flash_data_array.Length; ii++)
                                        {
                                            if (m_flash_data_array[ii] != m_prior_flash_data_array[ii])
                                            {
                                                change_state_of_progress_led(1, 2);
                                                string temp_str_ = String.Format("Error: Verification error:  byte {0:X2} reads as {1:X2}\nbut should be {2:X2}\n",
                                                                                ii, m_flash_data_array[ii], m_prior_flash_data_array[ii]);
                                                Communications.display_error_string(temp_str_);
                                                verify_error = true;
                                                break;
                                            }


                                            // Update verify progress variable every 192 bytes.
                                            if ((ii % 192) == 0)
                                            {
                                                this.gaugeContainer_Progress.LinearGauges[1].Pointers[0].Value =
                                                    ((ii / (double)m_flash_data_array.Length) * 100.0);
                                                gaugeContainer_Progress.Refresh();
                                            }
                                        }
                                        this.gaugeContainer_Progress.LinearGauges[1].Pointers[0].Value = 100.0;
                                        gaugeContainer_Progress.Refresh();

                                        // Now read back user configuration bytes.
                                        if (PICkitS.Bootloader.Read_BL_Config_Data(ref config_bytes) != false)
                                        {
                                            for (int ii = 0; ii < config_bytes.Length; ii++)
                                            {
                                                if ((m_config_bool_array[ii] != false) &&
                                                    (config_bytes[ii] != m_config_bytes_array[ii]))
                                                {
                                                    change_state_of_progress_led(1, 2);
                                                    string temp_str_ = String.Format("Error: Verification error:  Config byte {0:X2} reads as {1:X2}\nbut should be {2:X2}\n",
                                                                                        ii, config_bytes[ii], m_config_bytes_array[ii]);
                                                    Communications.display_error_string(temp_str_);
                                                    verify_error = true;
                                                    break;
                                                }

                                            }
                                        }
                                        else
                                        {
                                            verify_error = true;
                                            change_state_of_progress_led(1, 2);
                                            Communications.display_error_string("Error: reading Config bytes.");
                                        }
                                    }
                                    else
                                    {
                                        verify_error = true;
                                        change_state_of_progress_led(3, 2);
                                        Communications.display_error_string("Error: reading Firmware.");
                                    }
                                }
                            }
                        }
                        else
                        {
                            change_state_of_progress_led(2, 2);
                            verify_error = true;
                            Communications.display_error_string("Error: clearing flash prior to writing FW.");
                        }

                        if (verify_error == false)
                        {
                            change_state_of_progress_led(1, 1);
                            gaugeContainer_Progress.Refresh();
                            string temp_str_ = String.Format("PICkit Serial firmware written and verified using hex file {0}.", m_hex_file_name);
                            Communications.display_status_string(false, Color.Blue, temp_str_);
                        }
                        // Issue a reset command.
                        if (PICkitS.Bootloader.Issue_BL_Reset() == false)
                        {
                            Communications.display_error_string("Error: sending BL Reset Command.  Firmware may not have been updated correctly.");
                        }
                    }
                    else
                    {
                        Communications.display_error_string("Error: Could not enter programming mode prior to updating firmware\n\nFirmware download aborted.");
                    }
                }
            }
        }



        /// <summary>
        /// This function controls the color of the LEDs on the status bar at
        /// the bottom of the window.
        /// </summary>
        /// <param name="p_index">0 = download, 1 = verify, 2 = clear, 3 = read.</param>
        /// <param name="p_state">0 = gray, 1 = green, 2 = red, 3 = yellow.</param>
        private
        void change_state_of_progress_led(int p_index, int p_state)
        {
            switch (p_state)
            {
                case 0:
                    gaugeContainer_Progress.StateIndicators[p_index].FillColor = Color.DarkOliveGreen;
                    gaugeContainer_Progress.StateIndicators[p_index].FillGradientEndColor = Color.DarkOliveGreen;
                    break;
                case 1:
                    gaugeContainer_Progress.StateIndicators[p_index].FillColor = Color.LawnGreen;
                    gaugeContainer_Progress.StateIndicators[p_index].FillGradientEndColor = Color.DarkOliveGreen;
                    break;
                case 2:
                    gaugeContainer_Progress.StateIndicators[p_index].FillColor = Color.Red;
                    gaugeContainer_Progress.StateIndicators[p_index].FillGradientEndColor = Color.Maroon;
                    break;
                case 3:
                    gaugeContainer_Progress.StateIndicators[p_index].FillColor = Color.Yellow;
                    gaugeContainer_Progress.StateIndicators[p_index].FillGradientEndColor = Color.Gold;
                    break;
            }
            gaugeContainer_Progress.Refresh();
        }




        /// <summary>
        /// This function forces PICkit Serial into programming mode.
        /// RETURN TRUE = PICkit Serial is in programming mode.
        /// RETURN FALSE = PICkit Serial is in application mode.
        /// </summary>
        /// <returns></returns>
        public static bool Force_PKS_Into_Prog_Mode_Cmd()
        {
            // Assume the worst.
            bool return_status = false;

            try
            {
                // The user is presently using the PK Serial as an application device.
                // If the user wants to update firmware, we have to force the device
                // into programming mode before continuing.
                if (Form1.m_pksa_in_bl_mode == false)
                {
                    byte[] data = new byte[65];
                    Array.Clear(data, 0, data.Length);
                    data[1] = 0x42;
                    data[2] = 0;

                    if (USBWrite.Send_Data_Packet_To_PICkitS(ref data) != false)
                    {
                        Form1.PKS_was_just_attached.Reset();
                        bool temp = Form1.PKS_was_just_attached.WaitOne(6000, false);
                        if ((temp != false) && (Form1.m_pksa_in_bl_mode != false))
                        {
                            return_status = true;
                        }
                    }
                }
                else
                {
                    return_status = true;
                }
            }
            catch
            {
                Communications.display_generic_pksa_comm_error_msg();
            }

            return return_status;
        }





        /// <summary>
        /// This function writes the three-part AR1100 firmware (the boot
        /// hex file and its sister A and B hex files) into the AR1100.
        /// </summary>
        public void Boot_Entire_Image()
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new thread_flash_AR1100(Boot_Entire_Image));
            }
            else
            {
                bool file_parse_error = false;
                string AR1100_FW_Version = "";
                byte device_id = 0;


                OpenFileDialog OpenFileDialog_ReadUserFile = new OpenFileDialog();
                OpenFileDialog_ReadUserFile.Filter = "hex files (*.hex)|*.hex|All files (*.*)|*.*";
                string initialDirectory = Application.StartupPath;
                OpenFileDialog_ReadUserFile.InitialDirectory = initialDirectory;
                OpenFileDialog_ReadUserFile.RestoreDirectory = true;
                string Firmware_File_Root = "";

                // Display dialog to select a hex file.
                if (OpenFileDialog_ReadUserFile.ShowDialog() == DialogResult.OK)
                {
                    OpenFileDialog_ReadUserFile.Dispose();

                    // Get the hex file name entered by the user.
                    string temp_file_name = OpenFileDialog_ReadUserFile.FileName.ToString();
                    temp_file_name = temp_file_name.ToUpper();
                    // The boot file name must end in BOOT.HEX.
                    if (!(temp_file_name.Contains("BOOT.HEX")))
                    {
                        OpenFileDialog_ReadUserFile.Dispose();
                        Communications.display_error_string("Error: file name must end in 'boot.hex', firmware update aborted.");
                        file_parse_error = true;
                        return;
                    }

                    // Get the index to the string BOOT in the 
                    // participating hex files.  All other hex files
                    // in this update have the same prefix.
                    int index = temp_file_name.LastIndexOf("BOOT.HEX");
                    Firmware_File_Root = OpenFileDialog_ReadUserFile.FileName.Substring(0, index);
                    // Check to see if the A hex file exists.
                    if (File.Exists(Firmware_File_Root + "A.HEX") == false)
                    {
                        OpenFileDialog_ReadUserFile.Dispose();
                        Communications.display_error_string("Error: sister file ending in 'A.hex' does not exist, firmware update aborted.");
                        file_parse_error = true;
                        return;
                    }

                    // Check to see if the B hex file exists.
                    if (File.Exists(Firmware_File_Root + "B.HEX") == false)
                    {
                        OpenFileDialog_ReadUserFile.Dispose();
                        Communications.display_error_string("Error: sister file ending in 'B.hex' does not exist, firmware update aborted.");
                        file_parse_error = true;
                        return;
                    }

                    Communications.display_status_string(false, Color.Blue, "Beginning AR1100 firmware update . . .");



                    // Read current firmware version.
                    if (Communications.Bootloader.Read_AR1100_FW_Version(ref AR1100_FW_Version, ref device_id) != true)
                    {
                        Communications.display_error_string("Error: Could not read firmware version prior to download, firmware update aborted.");
                        file_parse_error = true;
                        return;
                    }

                    // Disable devices from listening for USB data as events.
                    Form1.m_listen_for_event_driven_data = false;
                    Communications.Bootloader.m_OK_to_display_data = false;

                    // If tube mode, reassign commport to Bootloader events
                    Communications.Bootloader.reassign_commport_event();



                    // Initialize the interface (set up fragmenting feature)
                    if (Communications.Bootloader.Init() != true)
                    {
                        Communications.display_error_string("Error: Could not initialize bootloader for firmware update.");

                        change_state_of_progress_led(0, 2);
                        gaugeContainer_Progress.Refresh();
                        file_parse_error = true;
                        Application.DoEvents();
                        post_fw_update_cleanup();
                        return;
                    }


                    this.Text = "Firmware Update: File 1 of 3";
                    bool a_result = false;
                    for (int ii = 0; ii < 3 && !a_result; ii++)
                    {
                        string temp_str = String.Format("Boot partial image, write mode 1 - attempt {0}",ii+1);
                        Communications.display_status_string(false, Color.Blue, temp_str);
                        a_result = Boot_Partial_Image(1,
                                            OpenFileDialog_ReadUserFile.FileName,
                                            true, device_id);
                    }
                    if (a_result == false)
                    {
                        file_parse_error = true;
                        Communications.display_error_string("Error: Booting partial image, write mode 1");
                        Communications.display_error_string("Firmware not updated in AR1100.");
                        Communications.display_error_string("Try downloading firmware again.");
                        Application.DoEvents();
                        post_fw_update_cleanup();
                        return;
                    }
                    Communications.display_status_string(false, Color.Blue, "Firmware update: Step one of three completed.");
                    this.Text = "Firmware Update: File 2 of 3";
                    a_result = false;
                    for (int ii = 0; ii < 3 && !a_result; ii++)
                    {
                        string temp_str = String.Format("Boot partial image, write mode 2 - attempt {0}",ii+1);
                        Communications.display_status_string(false, Color.Blue, temp_str);
                        a_result = Boot_Partial_Image(2, 
                                            Firmware_File_Root + "A.HEX",
                                            true, device_id);
                    }
                    if (a_result == false)
                    {
                        file_parse_error = true;
                        Communications.display_error_string("Error: Booting partial image, write mode 2");
                        Communications.display_error_string("Firmware not updated in AR1100.");
                        Communications.display_error_string("Try downloading firmware again.");
                        Application.DoEvents();
                        post_fw_update_cleanup();
                        return;
                    }
                    Communications.display_status_string(false, Color.Blue, "Firmware update: Step two of three completed.");
                    this.Text = "Firmware Update: File 3 of 3";
                    a_result = false;
                    for (int ii = 0; ii < 3 && !a_result; ii++)
                    {
                        string temp_str = String.Format("Boot partial image, write mode 3 - attempt {0}",ii+1);
                        Communications.display_status_string(false, Color.Blue, temp_str);
                        a_result = Boot_Partial_Image(3,
                                            Firmware_File_Root + "B.HEX",
                                            true, device_id);
                    }
                    if (a_result == false)
                    {
                        file_parse_error = true;
                        Communications.display_error_string("Error: Booting partial image, write mode 3");
                        Communications.display_error_string("Firmware not updated in AR1100.");
                        Communications.display_error_string("Try downloading firmware again.");
                        Application.DoEvents();
                        post_fw_update_cleanup();
                        return;
                    }
                    Communications.display_status_string(false, Color.Blue, "Firmware update: Step three of three completed.");


                }
                else
                {
                    OpenFileDialog_ReadUserFile.Dispose();
                    return;
                }

                // Change the application to write mode 0.
                if (Communications.Bootloader.Write_Mode(0) == false)
                {
                    file_parse_error = true;
                    change_state_of_progress_led(1, 2);
                    Communications.display_error_string("Error: Write_Mode(0) command failed after final write in Firmware.Boot_Entire_Image.");
                    Application.DoEvents();
                    post_fw_update_cleanup();
                    return;
                }



                // When communicating via USB, prepare to wait for re-enumeration.
                if (Communications.m_CommMode == Communications.COMM_MODE.USB)
                {
                    Form1.PKS_was_just_attached.Reset();
                }
                // Do a reset.
                if (Communications.Bootloader.Reset() != true)
                {
                    file_parse_error = true;
                    change_state_of_progress_led(1, 2);
                    Communications.display_error_string("Error: Reset command failed after final write in Firmware.Boot_Entire_Image.");
                    Application.DoEvents();
                    post_fw_update_cleanup();
                    return;
                }


                // If you're updating a USB bootloader, give time for
                // PKSA to re-enumerate, and reinitialize AR1100.
                if (Communications.m_CommMode == Communications.COMM_MODE.USB)
                {
                    bool pksa_attached;
                    pksa_attached = Form1.PKS_was_just_attached.WaitOne(12000, false);
                    if (pksa_attached == false)
                    {
                        Communications.display_error_string("Error: USB Bootloader update; AR1100 did not re-enumerate in function Boot_Entire_Image");
                        change_state_of_progress_led(1, 2);
                        gaugeContainer_Progress.Refresh();
                        Application.DoEvents();
                        post_fw_update_cleanup();
                        return;
                    }
                    else
                    {
                        // Just attached event stopped waiting, re-initialize the bootloader
                        Communications.Bootloader.Init();
                    }
                }




                if (file_parse_error == false)
                {
                    string temp_str = String.Format("AR1100 correctly updated with firmware files {0}xxx.hex", Firmware_File_Root);
                    Communications.display_status_string(false, Color.Blue, temp_str);
                }
                else
                {
                    Communications.display_error_string("Firmware not updated in AR1100.");
                    Communications.display_error_string("Try downloading firmware again.");
                }
                post_fw_update_cleanup();
            }
        }



        private void post_fw_update_cleanup()
        {
            Communications.Bootloader.return_commport_event_to_form1();
            Communications.Bootloader.m_OK_to_display_data = true;
            Form1.m_listen_for_event_driven_data = true;

            Form1.m_AR1100_FW_Update_In_Progress = false;

        }


        private bool Boot_Partial_Image(byte p_mode,
                                        string p_file_name,
                                        bool p_reset,
                                        byte p_starting_mode)
        {
            string wrap_symbol = " ,\t";
            char[] wrap = wrap_symbol.ToCharArray();
            string line = "";
            string Byte_Count_String;
            string address_str;
            string data_byte_str;
            string type_str;
            int address_int;
            int byte_count_int;
            bool file_parse_error = false;
            byte record_type = 0;
            byte[] line_data = new byte[64];
            byte[] read_data = new byte[64];
            int lines_in_file = 0;
            int lines_programmed = 0;


            // Reset progress bar and progress indicators.
            this.gaugeContainer_Progress.LinearGauges[2].Pointers[0].Value = 0;
            this.gaugeContainer_Progress.LinearGauges[3].Pointers[0].Value = 0;
            this.gaugeContainer_Progress.LinearGauges[0].Pointers[0].Value = 0;
            this.gaugeContainer_Progress.LinearGauges[1].Pointers[0].Value = 0;

            change_state_of_progress_led(0, 0);
            change_state_of_progress_led(1, 0);
            change_state_of_progress_led(2, 0);
            change_state_of_progress_led(3, 0);

            Application.DoEvents();

            // If it's a mode 1 partial image update,
            // and we're currently in mode 2 or 3 already, then
            // we need only return true - bail out.
            if (p_starting_mode == 2 || p_starting_mode == 3)
            {
                if (p_mode == 1)
                {
                    return true;
                }
            }

            // If it's a mode 2 partial image update,
            // and we're currently in mode 3 already, then
            // we need only return true - bail out.
            if (p_starting_mode == 3 && p_mode == 2)
            {
                return true;
            }


            if (File.Exists(p_file_name))
            {
                try
                {
                    // Set the address upper byte to something different
                    // than the three allowable file options.
                    Communications.Bootloader.m_addr_upper_byte = 0x00;

                    // Clear progress indicator while flash is cleared.
                    change_state_of_progress_led(0, 3);
                    this.gaugeContainer_Progress.LinearGauges[2].Pointers[0].Value = (50.0);
                    gaugeContainer_Progress.Refresh();

                    // Issue command to go into programming mode for
                    // this mode of update to erase user flash area.
                    if (Communications.Bootloader.Write_Mode(p_mode) == false)
                    {
                        change_state_of_progress_led(0, 2);
                        gaugeContainer_Progress.Refresh();
                        file_parse_error = true;
                        Application.DoEvents();
                        return false;
                    }

                    // Check to see if they've requested a reset.
                    // Pass-through USB does not require it, and USB to RS232
                    // translator doesn't need it.
                    if (p_reset == true)
                    {
                        // When communicating via USB, prepare to wait for
                        // re-enumeration.
                        if(Communications.m_CommMode == Communications.COMM_MODE.USB)
                        {
                            Form1.PKS_was_just_attached.Reset();
                        }
                        // Do a reset.
                        if (Communications.Bootloader.Reset() != true)
                        {
                            change_state_of_progress_led(0, 2);
                            gaugeContainer_Progress.Refresh();
                            file_parse_error = true;
                            Application.DoEvents();
                            return false;
                        }

                        // If you're updating a USB bootloader, give time for
                        // PKSA to re-enumerate, and reinitialize AR1100.
                        if (Communications.m_CommMode == Communications.COMM_MODE.USB)
                        {
                            bool pksa_attached;
                            pksa_attached = Form1.PKS_was_just_attached.WaitOne(12000, false);
                            if (pksa_attached == false)
                            {
                                Communications.display_error_string("Error: USB Bootloader update; AR1100 did not re-enumerate");
                                change_state_of_progress_led(0, 2);
                                gaugeContainer_Progress.Refresh();
                                file_parse_error = true;
                                Application.DoEvents();
                                return false;
                            }
                            else
                            {
                                // Just attached event stopped waiting, re-initialize
                                // the bootloader
                                Communications.Bootloader.Init();
                            }
                        }
                    }



                    change_state_of_progress_led(2, 1);
                    this.gaugeContainer_Progress.LinearGauges[2].Pointers[0].Value = (100.0);
                    change_state_of_progress_led(0, 3);
                    gaugeContainer_Progress.Refresh();


                    // First read through the whole file to determine the number of lines.
                    StreamReader HexFile_reader = File.OpenText(p_file_name);
                    while (HexFile_reader.Peek() >= 0)
                    {
                        line = HexFile_reader.ReadLine();
                        if ((line != "") && (line[0] == ':'))
                        {
                            lines_in_file++;
                        }
                    }
                    HexFile_reader.Close();



                    // Read through the whole file and get data.
                    HexFile_reader = File.OpenText(p_file_name);
                    while (HexFile_reader.Peek() >= 0)
                    {
                        line = HexFile_reader.ReadLine();
                        if ((line != "") && (line[0] == ':'))
                        {
                            Byte_Count_String = "0x";
                            address_str = "0x";
                            data_byte_str = "0x";
                            type_str = "0x";
                            Byte_Count_String += line[1];
                            Byte_Count_String += line[2];
                            byte_count_int =
                                PICkitS.Utilities.Convert_Value_To_Int(
                                Byte_Count_String);

                            address_str += line[3];
                            address_str += line[4];
                            address_str += line[5];
                            address_str += line[6];
                            type_str += line[7];
                            type_str += line[8];
                            address_int =
                                PICkitS.Utilities.Convert_Value_To_Int(address_str);
                            // This uses the record type and upper address, which
                            // will be executed prior to this record.
                            record_type =
                                (byte)PICkitS.Utilities.Convert_Value_To_Int(type_str);

                            if (record_type == 0x04)
                            {
                                // New base address.
                                // This is the address of the upper byte.
                                string tempa = "0x";
                                tempa += line[11];
                                tempa += line[12];
                                Communications.Bootloader.m_addr_upper_byte =
                                    (byte)PICkitS.Utilities.Convert_Value_To_Int(tempa);
                            }
                            else if (record_type == BOOT_CMND_RECORD_TYPE)
                            {
                                if (byte_count_int == 0x04)
                                {
                                    string temp1 = "0x" + line[9]
                                                        + line[10]
                                                        + line[11]
                                                        + line[12]
                                                        + line[13]
                                                        + line[14]
                                                        + line[15]
                                                        + line[16];
                                    uint key = (uint)PICkitS.Utilities.Convert_Value_To_Int(temp1);
                                    if (Communications.Bootloader.BL_Cmd_Key(key) == false)
                                    {
                                        file_parse_error = true;
                                        change_state_of_progress_led(0, 2);
                                        Communications.display_error_string("Error: BL Cmd command failed prior to Write in Firmware.Boot_Partial_Image.");
                                    }
                                }
                                else
                                {
                                    file_parse_error = true;
                                    change_state_of_progress_led(0, 2);
                                    Communications.display_error_string("Error: BL Cmd command byte count incorrect prior to Write in Firmware.Boot_Partial_Image.");
                                }
                            }
                            else
                            {
                                Array.Clear(line_data, 0, line_data.Length);
                                for (int ii = 0; ii < (2 * byte_count_int); ii += 2)
                                {
                                    data_byte_str = "0x";
                                    data_byte_str += line[9 + ii];
                                    data_byte_str += line[10 + ii];

                                    line_data[ii / 2] =
                                        (byte)PICkitS.Utilities.Convert_Value_To_Int(
                                        data_byte_str);
                                }



                                if (Communications.Bootloader.Write((Int16)address_int,
                                                                    (byte)byte_count_int,
                                                                    ref line_data) == false)
                                {
                                    change_state_of_progress_led(0, 2);
                                    file_parse_error = true;
                                    break;
                                }

                            }
                            lines_programmed++;
                            if ((lines_programmed % 25) == 0)
                            {
                                this.gaugeContainer_Progress.LinearGauges[0].Pointers[0].Value =
                                    (double)(((double)lines_programmed / (double)lines_in_file) * 100.0);
                                gaugeContainer_Progress.Refresh();
                            }
                        }

                        if (file_parse_error)
                        {
                            break;
                        }
                    }

                    // Sending the flush command releases the CPU to reset and go 
                    // second half.
                    if (Communications.Bootloader.Flush() != true)
                    {
                        file_parse_error = true;
                        change_state_of_progress_led(0, 2);
                        Communications.display_error_string("Error: Flush command failed after final write in Firmware.Boot_Partial_Image.");
                    }

                    if (file_parse_error == false)
                    {
                        this.gaugeContainer_Progress.LinearGauges[0].Pointers[0].Value = 100.0;
                        change_state_of_progress_led(0, 1);
                        change_state_of_progress_led(3, 3);
                        change_state_of_progress_led(1, 3);
                    }
                    gaugeContainer_Progress.Refresh();

                    HexFile_reader.Close();


                    Communications.Bootloader.m_addr_upper_byte = 0x00;
                    lines_programmed = 0;
                    HexFile_reader = File.OpenText(p_file_name);

                    while ((HexFile_reader.Peek() >= 0) && (file_parse_error == false))
                    {
                        line = HexFile_reader.ReadLine();
                        if ((line != "") && (line[0] == ':'))
                        {
                            Byte_Count_String = "0x";
                            address_str = "0x";
                            data_byte_str = "0x";
                            type_str = "0x";
                            Byte_Count_String += line[1];
                            Byte_Count_String += line[2];
                            byte_count_int =
                                PICkitS.Utilities.Convert_Value_To_Int(
                                Byte_Count_String);

                            address_str += line[3];
                            address_str += line[4];
                            address_str += line[5];
                            address_str += line[6];
                            type_str += line[7];
                            type_str += line[8];
                            address_int =
                                PICkitS.Utilities.Convert_Value_To_Int(
                                address_str);
                            // This uses the record type and upper address, which
                            // will be executed prior to this record.
                            record_type =
                                (byte)PICkitS.Utilities.Convert_Value_To_Int(
                                type_str);
                            if (record_type == 0x04)
                            {
                                // New base address.
                                // This is the address of the upper byte.
                                string tempa = "0x";
                                tempa += line[11];
                                tempa += line[12];
                                Communications.Bootloader.m_addr_upper_byte =
                                    (byte)PICkitS.Utilities.Convert_Value_To_Int(
                                    tempa);
                            }
                            else if (record_type == BOOT_CMND_RECORD_TYPE)
                            {
                                if (byte_count_int == 0x04)
                                {
                                    string temp1 = "0x" + line[9]
                                                        + line[10]
                                                        + line[11]
                                                        + line[12]
                                                        + line[13]
                                                        + line[14]
                                                        + line[15]
                                                        + line[16];
                                    uint key = (uint)PICkitS.Utilities.Convert_Value_To_Int(temp1);
                                    if (Communications.Bootloader.BL_Cmd_Key(key) == false)
                                    {
                                        file_parse_error = true;
                                        change_state_of_progress_led(0, 2);
                                        Communications.display_error_string("Error: BL Cmd command failed prior to Verify in Firmware.Boot_Partial_Image.");
                                    }
                                }
                                else
                                {
                                    file_parse_error = true;
                                    change_state_of_progress_led(0, 2);
                                    Communications.display_error_string("Error: BL Cmd command byte count incorrect prior to Verify in Firmware.Boot_Partial_Image.");
                                }
                            }
                            else
                            {
                                Array.Clear(line_data, 0, line_data.Length);
                                for (int ii = 0; ii < (2 * byte_count_int); ii += 2)
                                {
                                    data_byte_str = "0x";
                                    data_byte_str += line[9 + ii];
                                    data_byte_str += line[10 + ii];

                                    line_data[ii / 2] =
                                        (byte)PICkitS.Utilities.Convert_Value_To_Int(data_byte_str);
                                } // for


                                Array.Clear(read_data, 0, read_data.Length);
                                if (Communications.Bootloader.Read((Int16)address_int,
                                                                    (byte)byte_count_int,
                                                                    ref read_data) == false)
                                {
                                    change_state_of_progress_led(3, 2);
                                    file_parse_error = true;
                                    break;
                                }
                                for (int ii = 0; ii < byte_count_int; ii++)
                                {
                                    if (read_data[ii] != line_data[ii])
                                    {
                                        change_state_of_progress_led(1, 2);
                                        file_parse_error = true;
                                        string actual_value_str = "";
                                        string val_should_be_str = "";
                                        for (int jj = 0; jj < byte_count_int; jj++)
                                        {
                                            actual_value_str += String.Format("{0:X2} ", read_data[jj]);
                                            val_should_be_str += String.Format("{0:X2} ", line_data[jj]);
                                        }

                                        string error_str = String.Format("Verification Error:\n\nShould be: {0}\nActual   : {1} in line {2}",
                                                                         val_should_be_str, actual_value_str, line);
                                        Communications.display_error_string(error_str);
                                        break;
                                    }

                                } // for
                            } // else

                            lines_programmed++;
                            if ((lines_programmed % 25) == 0)
                            {
                                this.gaugeContainer_Progress.LinearGauges[3].Pointers[0].Value =
                                    (double)(((double)lines_programmed / (double)lines_in_file) * 100.0);
                                this.gaugeContainer_Progress.LinearGauges[1].Pointers[0].Value =
                                    (double)(((double)lines_programmed / (double)lines_in_file) * 100.0);
                                gaugeContainer_Progress.Refresh();
                            }

                        }
                        if (file_parse_error)
                        {
                            break;
                        }
                    }

                    if (file_parse_error == false)
                    {
                        this.gaugeContainer_Progress.LinearGauges[3].Pointers[0].Value = 100.0;
                        this.gaugeContainer_Progress.LinearGauges[1].Pointers[0].Value = 100.0;
                        change_state_of_progress_led(3, 1);
                        change_state_of_progress_led(1, 1);
                    }

                    gaugeContainer_Progress.Refresh();

                    HexFile_reader.Close();
                    Application.DoEvents();

                } // try
                catch (Exception)
                {
                    file_parse_error = true;
                }
            } // if (File.Exists(p_file_name))
            else
            {
                file_parse_error = true;
            }
            return (!file_parse_error);
        }

        /// <summary>
        /// Client determines we're finished with firmware.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Firmware_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form1.m_firmware_is_displayed = false;
        }

    }
}
