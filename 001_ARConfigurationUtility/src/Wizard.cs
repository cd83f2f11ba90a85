/*
 * Runs a step-by-step Windows Forms wizard for a touch controller. It collects the setup (dev kit
 * or custom, sensor wires, device, protocol), shows jumper and cabling pictures, checks
 * communication, can write a CSV register profile to the controller EEPROM, and drives a
 * four-point calibration. The integer m_step names the current page. The Next and Back handlers
 * pick its new value, then configure_page_for_this_step redraws the page and starts any device
 * work for it. Other threads report back through the two static delegates built in Wizard_Load,
 * and the user's choices are also written into shared static state in Communications, Form1 and
 * Settings.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.ComponentModel;
using ARConfigurationUtility.Properties;

namespace ARConfigurationUtility
{
    /// <summary>
    /// The owning Form1 instance is passed to the constructor. The wizard also reads and writes
    /// Form1's static flags, such as m_wizard_is_displayed and m_load_default_profile_from_wizard.
    /// The Cancel, Finish and FormClosing paths reset these flags as the wizard goes away.
    /// </summary>
    public class Wizard : Form
    {
        /// <summary>
        /// File name, relative to Application.StartupPath, of the CSV profile that Next on step 3
        /// parses and writes to the EEPROM. The step 3 page sets it for the single-profile case,
        /// and checkBox_profile_Click and comboBox_csv_Click set it for the others. It is static,
        /// so it keeps its value between wizard instances.
        /// </summary>
        public static string m_profile_to_be_loaded;
        /// <summary>
        /// Set to true only when Finish is pressed on step 12. Wizard_FormClosing logs "Wizard
        /// aborted" while it is still false, so Cancel and the window's close box both count as an
        /// abort.
        /// </summary>
        private bool m_finished_wizard = false;
        /// <summary>
        /// Static, so the communication-check work that step 8 starts through Form1 can report
        /// progress without holding a reference to this form. Wizard_Load replaces it each time a
        /// wizard opens, so it always targets the wizard that opened most recently.
        /// </summary>
        public static thread_signal_wizard_comm_status m_thread_signal_wizard_comm_status;
        /// <summary>
        /// Static callback for calibration progress, created in Wizard_Load. update_cal_status
        /// receives the number of touches reported, and codes 1 to 4 move the picture to the next
        /// mark.
        /// </summary>
        public static thread_signal_wizard_cal_status m_thread_signal_wizard_cal_status;
        /// <summary>
        /// Current page index. The values are 0 Welcome, 1 kit or custom, 2 wire count, 3 register
        /// profile, 4 device type, 5 protocol, 6 jumpers, 7 installation, 8 communication check, 9
        /// communication verified and calibration choice, 10 place template, 11 calibrate and 12
        /// finished. Any other value falls to the default branches, which change nothing.
        /// </summary>
        int m_step = 0;
        /// <summary>
        /// Receives the value Invoke returns when update_cal_status re-runs itself on the UI
        /// thread.
        /// </summary>
        Thread m_update_cal_status;
        /// <summary>
        /// Unknown is the starting value, and the pages that come before or collect the device
        /// reset it to Unknown. On the installation page a custom setup treats Unknown the same as
        /// AR1010 and AR1020.
        /// </summary>
        enum DEVICE_TYPE
        {
            AR1010,
            AR1020,
            AR1100,
            Unknown
        };
        /// <summary>
        /// Only the three radio buttons on page 1 set this value, and most of the navigation
        /// branches on it. Either kit makes Next from page 1 skip straight to the protocol page.
        /// Only Dev_Kit sends Next from step 8 to the register profile page.
        /// </summary>
        enum DEV_KIT_TYPE
        {
            Dev_Kit,
            Custom,
            AR1100_Dev_Kit,
            Unknown
        }
        /// <summary>
        /// I2C and SPI go through the PKSA path. USB and RS232 reuse the same two radio buttons,
        /// relabelled for an AR1100. USART is set only by choosing AR1010, and it makes Next from
        /// page 4 skip the protocol page.
        /// </summary>
        enum PROTOCOL
        {
            I2C,
            SPI,
            USART,
            USB,
            RS232,
            Unknown
        }
        /// <summary>
        /// Chooses the jumper picture on step 6. The Dev_Kit button forces W4 and the AR1100 kit
        /// button forces W5, so neither kit path ever shows the wire-count page.
        /// </summary>
        enum WIRE_COUNT
        {
            W4,
            W5,
            W8,
            Unknown
        }
        /// <summary>
        /// Codes the AR1100 path (USB, RS232) passes to update_comm_status.
        /// </summary>
        public static class COMM_STATUS
        {
            /// <summary>
            /// Each pair shares one number, so a caller can name a code either way.
            /// update_comm_status switches on the raw number and acts on it only while m_step is 8.
            /// </summary>
            public const int DEVICE_ERROR = 6, COMM_ERROR = 6;  // failed communication with AR1100
            public const int LOOKING = 7, DEVICE_FOUND = 7;     // USB established - checking AR1100
            public const int DEVICE_OK = 8;                     // AR1100 established
            public const int COMM_SUCCESS = 9;                  // serial port established - checking AR1100
        }
        /// <summary>
        /// Codes the PKSA path passes to update_comm_status; check_if_ar1000_attached reports the
        /// AR1100 result on the same codes 2 and 3.
        /// </summary>
        public enum E_WIZARD_STATE
        {
            /// <summary>
            /// Names that share a value compile to the same number, so the receiver cannot tell
            /// SEARCHING_FOR_AR1000 from PROGRESS. update_comm_status treats 0 to 4 as the
            /// PKSA-path messages.
            /// </summary>
            SEARCHING_FOR_PKSA = 0,     // PKSA failed (not found)
            PROGRESS = 1,
            SEARCHING_FOR_AR1000 = 1,   // PKSA OK, checking AR1000
            NO_AR1000 = 2,
            NO_LEGACY_AR1000 = 2,       // AR1000 / AR1100 failed
            AR1000_WITH_EEPROM = 3,
            AR1000_WITHOUT_EEPROM = 3,  // AR1000 / AR1100 OK
            FAILED = 4                  // error, detail in the Transactions window
        }

        /// <summary>
        /// The four selection fields start as Unknown. configure_page_for_this_step resets each one
        /// on the page that collects it and on the earlier pages of the custom path (0, 1, 2, 4,
        /// 5), so moving back and forward does not carry a stale choice into later branches.
        /// </summary>
        DEVICE_TYPE m_device_type = DEVICE_TYPE.Unknown;
        DEV_KIT_TYPE m_dev_kit_type = DEV_KIT_TYPE.Unknown;
        WIRE_COUNT m_wire_count = WIRE_COUNT.Unknown;
        PROTOCOL m_protocol = PROTOCOL.Unknown;

        /// <summary>
        /// The owner is stored before InitializeComponent runs, and it is used later only to start
        /// full-screen calibration from step 9. InitializeComponent also fills comboBox_csv from
        /// CsvFinder, so the drop-down list reflects the CSV files present when the wizard was
        /// constructed.
        /// </summary>
        public Wizard(Form1 Form1Instance)
        {
            m_Form1Instance = Form1Instance;
            InitializeComponent();
        }

        /// <summary>
        /// The status delegates must exist before any page starts background work, so they are
        /// created first. Then the button handlers are hooked and the Welcome page is drawn,
        /// because m_step starts at 0 from its field initializer.
        /// </summary>
        private void Wizard_Load(object sender, EventArgs e)
        {
            // Step 8 hands the check to Form1 delegates that report through these statics.
            // Assigning them here ties every report to this form's UI thread.
            m_thread_signal_wizard_comm_status = new thread_signal_wizard_comm_status(update_comm_status);
            m_thread_signal_wizard_cal_status  = new thread_signal_wizard_cal_status(update_cal_status);

            // These handlers are hooked to Click. The Mouse, Digitizer and HID buttons, and the
            // profile check box and CSV combo box, are instead hooked inside InitializeComponent.
            radioButton_SPI.Click += new System.EventHandler(this.radioButton_SPI_Click);
            radioButton_I2C.Click += new System.EventHandler(this.radioButton_I2C_Click);
            radioButton_8_Wire.Click += new System.EventHandler(this.radioButton_8_Wire_Click);
            radioButton_5_Wire.Click += new System.EventHandler(this.radioButton_5_Wire_Click);
            radioButton_4_Wire.Click += new System.EventHandler(this.radioButton_4_Wire_Click);
            radioButton_AR1020.Click += new System.EventHandler(this.radioButton_AR1020_Click);
            radioButton_AR1100.Click += new System.EventHandler(this.radioButton_AR1100_Click);
            radioButton_AR1010.Click += new System.EventHandler(this.radioButton_AR1010_Click);
            radioButton_Custom.Click += new System.EventHandler(this.radioButton_Custom_Click);
            radioButton_Dev_Kit.Click += new System.EventHandler(this.radioButton_Dev_Kit_Click);
            radioButton_DevKit1100.Click += new System.EventHandler(this.radioButton_DevKit1100_Click);
            button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            button_Next.Click += new System.EventHandler(this.button_Next_Click);
            checkBox_Calibrate.Click += new System.EventHandler(this.button_checkBox_Calibrate_Click);
            checkBox_TemplateCalibrate.Click += new System.EventHandler(this.button_checkBox_TemplateCalibrate_Click);
            checkBox_FullScreenCalibrate.Click += new System.EventHandler(this.button_checkBox_FullScreenCalibrate_Click);
            button_Back.Click += new System.EventHandler(this.button_Back_Click);

            // m_step is still 0, so this draws the Welcome page and resets all four selections to
            // Unknown.
            configure_page_for_this_step();
            CenterToParent();
            // Writes an entry to the shared status display, alongside the other "Wizard set ..."
            // messages the choice handlers log.
            Communications.display_status_string(false, Color.Blue, "Wizard opened . . .");
        }

        /// <summary>
        /// The three calibration choices are radio buttons without a shared RadioGroupName, so each
        /// handler clears the other two by hand to keep at most one selected. On step 9 the handler
        /// then sets Next to enabled exactly when one of the three is checked. The two sibling
        /// handlers below follow the same pattern.
        /// </summary>
        private void button_checkBox_Calibrate_Click(object sender, EventArgs e)
        {
            if (checkBox_Calibrate.Checked == true)
            {
                checkBox_FullScreenCalibrate.Checked = false;
                checkBox_TemplateCalibrate.Checked = false;
            }

            // On any other step these controls are hidden, so the state of the Next button is left
            // to the page logic.
            if (m_step == 9)
            {
                if (checkBox_Calibrate.Checked == true || checkBox_TemplateCalibrate.Checked == true || checkBox_FullScreenCalibrate.Checked == true)
                {
                    button_Next.Enabled = true;
                }

                else
                {
                    button_Next.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Same rule as the skip-calibration handler: a checked template choice clears the other
        /// two, and on step 9 Next follows whether any choice is checked.
        /// </summary>
        private void button_checkBox_TemplateCalibrate_Click(object sender, EventArgs e)
        {
            if (checkBox_TemplateCalibrate.Checked == true)
            {
                checkBox_Calibrate.Checked = false;
                checkBox_FullScreenCalibrate.Checked = false;
            }

            if (m_step == 9)
            {
                if (checkBox_Calibrate.Checked == true || checkBox_TemplateCalibrate.Checked == true || checkBox_FullScreenCalibrate.Checked == true)
                {
                    button_Next.Enabled = true;
                }

                else
                {
                    button_Next.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Same rule again for the full-screen choice. button_Next_Click tests this choice first,
        /// so it takes priority if more than one were ever checked.
        /// </summary>
        private void button_checkBox_FullScreenCalibrate_Click(object sender, EventArgs e)
        {
            if (checkBox_FullScreenCalibrate.Checked == true)
            {
                checkBox_Calibrate.Checked = false;
                checkBox_TemplateCalibrate.Checked = false;
            }

            if (m_step == 9)
            {
                if (checkBox_Calibrate.Checked == true || checkBox_TemplateCalibrate.Checked == true || checkBox_FullScreenCalibrate.Checked == true)
                {
                    button_Next.Enabled = true;
                }

                else
                {
                    button_Next.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Shows the mark to touch next after each calibration touch the controller reports. A
        /// status of 1, 2 or 3 shows mark 2, 3 or 4, and 4 shows the finished template and enables
        /// Next. Codes 5 and above change nothing but the repaint. The USB and RS232USART comm
        /// modes use the pictures with the _1100 suffix, and every other mode uses the plain set.
        /// </summary>
        private void update_cal_status(int p_status)
        {
            // A call from a non-UI thread is re-posted with Invoke, which runs this method on the
            // UI thread and blocks the caller until it finishes. The return stops the original
            // call from touching controls off-thread.
            if (this.InvokeRequired)
            {
                this.m_update_cal_status = (Thread)this.Invoke(new thread_signal_wizard_cal_status(update_cal_status), p_status);
                return;
            }

            switch (p_status)
            {
                // Trace: step 11 enters calibration mode and shows mark 1. The first touch reports
                // 1 and shows mark 2, and so on until a report of 4.
                case 1:

                    if (Communications.m_CommMode == Communications.COMM_MODE.USB
                        || Communications.m_CommMode == Communications.COMM_MODE.RS232USART)
                    {
                        pictureBox_JPEG.Location = new System.Drawing.Point(111, 120);
                        pictureBox_JPEG.Size = new System.Drawing.Size(200, 130);
                        pictureBox_JPEG.Image = ARConfigurationUtility.Properties.Resources.AR1000_Calibration_2_1100;
                    }

                    else
                    {
                        pictureBox_JPEG.Location = new System.Drawing.Point(111, 120);
                        pictureBox_JPEG.Size = new System.Drawing.Size(200, 130);
                        pictureBox_JPEG.Image = ARConfigurationUtility.Properties.Resources.AR1000_Calibration_2;
                    }

                    label_Instructions.Text = "Press the second calibration mark.";
                    break;

                case 2:

                    if (Communications.m_CommMode == Communications.COMM_MODE.USB
                        || Communications.m_CommMode == Communications.COMM_MODE.RS232USART)
                    {
                        pictureBox_JPEG.Location = new System.Drawing.Point(111, 120);
                        pictureBox_JPEG.Size = new System.Drawing.Size(200, 130);
                        pictureBox_JPEG.Image = ARConfigurationUtility.Properties.Resources.AR1000_Calibration_3_1100;
                    }

                    else
                    {
                        pictureBox_JPEG.Location = new System.Drawing.Point(111, 120);
                        pictureBox_JPEG.Size = new System.Drawing.Size(200, 130);
                        pictureBox_JPEG.Image = ARConfigurationUtility.Properties.Resources.AR1000_Calibration_3;
                    }

                    label_Instructions.Text = "Press the third calibration mark.";
                    break;

                case 3:

                    if (Communications.m_CommMode == Communications.COMM_MODE.USB
                        || Communications.m_CommMode == Communications.COMM_MODE.RS232USART)
                    {
                        pictureBox_JPEG.Location = new System.Drawing.Point(111, 120);
                        pictureBox_JPEG.Size = new System.Drawing.Size(200, 130);
                        pictureBox_JPEG.Image = ARConfigurationUtility.Properties.Resources.AR1000_Calibration_4_1100;
                    }

                    else
                    {
                        pictureBox_JPEG.Location = new System.Drawing.Point(111, 120);
                        pictureBox_JPEG.Size = new System.Drawing.Size(200, 130);
                        pictureBox_JPEG.Image = ARConfigurationUtility.Properties.Resources.AR1000_Calibration_4;
                    }

                    label_Instructions.Text = "Press the fourth calibration mark.";
                    break;

                case 4:

                    if (Communications.m_CommMode == Communications.COMM_MODE.USB
                        || Communications.m_CommMode == Communications.COMM_MODE.RS232USART)
                    {
                        pictureBox_JPEG.Location = new System.Drawing.Point(111, 120);
                        pictureBox_JPEG.Size = new System.Drawing.Size(200, 130);
                        pictureBox_JPEG.Image = ARConfigurationUtility.Properties.Resources.AR1000_Calibration_1100;
                    }

                    else
                    {
                        pictureBox_JPEG.Location = new System.Drawing.Point(111, 120);
                        pictureBox_JPEG.Size = new System.Drawing.Size(200, 130);
                        pictureBox_JPEG.Image = ARConfigurationUtility.Properties.Resources.AR1000_Calibration;
                    }
                    // Only case 4 enables Next. The step 11 page disables it, so the user cannot
                    // move past calibration until four touches are reported, though Back still
                    // works.
                    label_Instructions.Text = "Calibration complete.  Press 'Next' to continue.";
                    button_Next.Enabled = true;
                    break;
                case 5:
                    break;
                default:
                    break;
            }
            // Forces an immediate repaint, so the new picture and text appear even if the UI
            // thread stays busy afterward.
            Refresh();
        }

        /// <summary>
        /// Shows progress of the communication check that step 8 starts. Codes 0 to 4 come from the
        /// PKSA path and 6 to 9 from the AR1100 path. Codes 3 and 8 are the only ones that enable
        /// Next. Failures 0, 2 and 6 show Try Again, which reruns step 8.
        /// </summary>
        private void update_comm_status(int p_status)
        {
            // As in update_cal_status, Invoke runs the update on the UI thread and blocks the
            // reporting thread until it is done.
            if (this.InvokeRequired)
            {
                this.Invoke(new thread_signal_wizard_comm_status(update_comm_status), p_status);
                return;
            }

            // A report that arrives after the user has left step 8, for example by pressing Back
            // while the check was running, is dropped so it cannot rewrite another page.
            if (m_step == 8)
            {
                switch (p_status)
                {
                    // The failure codes restore the default cursor, which step 8 set to
                    // WaitCursor. The interim codes 1, 7 and 9 keep the wait cursor because a
                    // second result is still expected.
                    case 0: // PKSA failed
                        checkBox_PKSA.Checked = false;
                        label_Instructions.Text = "Failed communication with PICkit Serial.  Please check your connections.";
                        button_Try_Again.Visible = true;
                        this.Cursor = Cursors.Default;
                        break;
                    case 1: // PKSA OK, checking AR1000 . . .
                        checkBox_PKSA.Checked = true;
                        label_Instructions.Text = "Communication with PICkit Serial established - checking AR1000 . . .";
                        break;
                    case 2: // AR1000 failed
                        checkBox_AR1000.Checked = false;
                        label_Instructions.Text = "Failed communication with AR1000.  Please check your jumper connections.";
                        button_Try_Again.Visible = true;
                        this.Cursor = Cursors.Default;
                        break;
                    // One of the two success codes. It hides Try Again and enables Next, which
                    // step 8 disabled when it started the check.
                    case 3: // AR1000 OK
                        checkBox_AR1000.Checked = true;
                        label_Instructions.Text = "Communication with AR1000 established.  Press 'Next' to continue";
                        button_Try_Again.Visible = false;
                        button_Next.Enabled = true;
                        this.Cursor = Cursors.Default;
                        break;
                    // Try Again is hidden here, so the only way forward is to close the wizard, as
                    // the message says.
                    case 4: // Error
                        checkBox_PKSA.Checked = false;
                        label_Instructions.Text = "Error encountered while checking comms.  Please see Transactions window for detail.  Close and restart this wizard after the issue is resolved.";
                        button_Try_Again.Visible = false;
                        this.Cursor = Cursors.Default;
                        break;
                    // The AR1100 failure clears the first box, which step 8 relabelled "USB" or
                    // "COMM Port", rather than the AR1100 box.
                    case 6:
                        checkBox_PKSA.Checked = false;
                        label_Instructions.Text = "Failed communication with AR1100.  Please check your connections.";
                        button_Try_Again.Visible = true;
                        this.Cursor = Cursors.Default;
                        break;
                    // Code 7 is the interim report on the USB path, and code 9 below is the
                    // matching report on the serial path. Both tick the first box and keep the
                    // wait cursor.
                    case 7:
                        checkBox_PKSA.Checked = true;
                        label_Instructions.Text = "Communication with USB established - checking AR1100 . . .";
                        break;
                    case 8:
                        checkBox_AR1000.Checked = true;
                        label_Instructions.Text = "Communication with AR1100 established.  Press 'Next' to continue";
                        button_Try_Again.Visible = false;
                        button_Next.Enabled = true;
                        this.Cursor = Cursors.Default;
                        break;
                    case 9:
                        checkBox_PKSA.Checked = true;
                        label_Instructions.Text = "Communication with Serial port established - checking AR1100 . . .";
                        break;


                    default:
                        break;
                }
                Refresh();
            }
        }

        /// <summary>
        /// Draws the page for m_step. The pages share one set of controls, so the cases set the
        /// visibility of nearly every control explicitly, and a new control has to be hidden in
        /// each case. Some cases also do work: 3 reads the firmware version and lists the CSV
        /// files, 8 starts the communication check, and 11 puts the controller into calibration
        /// mode.
        /// </summary>
        private void configure_page_for_this_step()
        {
            switch (m_step)
            {
                // Welcome page
                case 0:
                    radioButton_Mouse.Visible = false;
                    radioButton_Digitizer.Visible = false;
                    radioButton_HID.Visible = false;

                    this.Text = "Welcome";
                    // The Welcome page clears every selection, so a fresh pass starts with no kit,
                    // device, wire count or protocol.
                    m_device_type = DEVICE_TYPE.Unknown;
                    m_dev_kit_type = DEV_KIT_TYPE.Unknown;
                    m_wire_count = WIRE_COUNT.Unknown;
                    m_protocol = PROTOCOL.Unknown;
                    checkBox_profile.Visible = false;
                    comboBox_csv.Visible = false;
                    button_Back.Enabled = false;
                    button_Next.Enabled = true;
                    pictureBox_Top.Visible = false;
                    pictureBox_Intro.Visible = true;
                    label_Title.Visible = true;
                    radioButton_Custom.Visible = false;
                    radioButton_Dev_Kit.Visible = false;
                    radioButton_DevKit1100.Visible = false;
                    radioButton_AR1010.Visible = false;
                    radioButton_AR1020.Visible = false;
                    radioButton_AR1100.Visible = false;
                    radioButton_4_Wire.Visible = false;
                    radioButton_5_Wire.Visible = false;
                    radioButton_8_Wire.Visible = false;
                    radioButton_I2C.Visible = false;
                    radioButton_SPI.Visible = false;
                    label_Info.Visible = true;
                    label_Instructions.Visible = false;
                    pictureBox_JPEG.Visible = false;
                    checkBox_AR1000.Visible = false;
                    checkBox_PKSA.Visible = false;
                    checkBox_Startup.Visible = false;
                    checkBox_Calibrate.Visible = false;
                    checkBox_TemplateCalibrate.Visible = false;
                    checkBox_FullScreenCalibrate.Visible = false;
                    button_Next.Text = "Next >";
                    break;

                // Dev Kit or Custom setup page
                case 1:
                    radioButton_Mouse.Visible = false;
                    radioButton_Digitizer.Visible = false;
                    radioButton_HID.Visible = false;

                    // Page 1 clears all selections and unchecks its three buttons, so Next stays
                    // disabled until one of them is clicked.
                    m_device_type = DEVICE_TYPE.Unknown;
                    m_dev_kit_type = DEV_KIT_TYPE.Unknown;
                    m_wire_count = WIRE_COUNT.Unknown;
                    m_protocol = PROTOCOL.Unknown;
                    checkBox_profile.Visible = false;
                    comboBox_csv.Visible = false;
                    button_Back.Enabled = true;
                    button_Next.Enabled = false;
                    pictureBox_Top.Visible = true;
                    pictureBox_Intro.Visible = false;
                    label_Title.Visible = false;
                    this.Text = "Dev Kit or Custom Configuration";
                    radioButton_Custom.Visible = true;
                    radioButton_Dev_Kit.Visible = true;
                    radioButton_DevKit1100.Visible = true;
                    radioButton_Custom.Checked = false;
                    radioButton_Dev_Kit.Checked = false;
                    radioButton_DevKit1100.Checked = false;
                    radioButton_AR1010.Visible = false;
                    radioButton_AR1020.Visible = false;
                    radioButton_AR1100.Visible = false;
                    radioButton_4_Wire.Visible = false;
                    radioButton_5_Wire.Visible = false;
                    radioButton_8_Wire.Visible = false;
                    radioButton_I2C.Visible = false;
                    radioButton_SPI.Visible = false;
                    label_Info.Visible = false;
                    pictureBox_JPEG.Visible = false;
                    checkBox_AR1000.Visible = false;
                    checkBox_PKSA.Visible = false;
                    checkBox_TemplateCalibrate.Visible = false;
                    checkBox_Calibrate.Visible = false;
                    checkBox_FullScreenCalibrate.Visible = false;
                    checkBox_Startup.Visible = false;
                    label_Instructions.Visible = true;
                    label_Instructions.Text = "Do you have an AR1000, AR1100 Dev Kit, or a custom configuration?";
                    button_Next.Text = "Next >";
                    break;

                // Wire count
                case 2:
                    radioButton_Mouse.Visible = false;
                    radioButton_Digitizer.Visible = false;
                    radioButton_HID.Visible = false;

                    // Only the custom path reaches page 2, so the kit type (Custom) is kept while
                    // the later selections are cleared.
                    m_device_type = DEVICE_TYPE.Unknown;
                    m_wire_count = WIRE_COUNT.Unknown;
                    m_protocol = PROTOCOL.Unknown;
                    checkBox_profile.Visible = false;
                    comboBox_csv.Visible = false;
                    button_Back.Enabled = true;
                    button_Next.Enabled = false;
                    pictureBox_Top.Visible = true;
                    pictureBox_Intro.Visible = false;
                    label_Title.Visible = false;
                    this.Text = "Touch Sensor Type";
                    radioButton_Custom.Visible = false;
                    radioButton_Dev_Kit.Visible = false;
                    radioButton_DevKit1100.Visible = false;
                    radioButton_AR1010.Visible = false;
                    radioButton_AR1020.Visible = false;
                    radioButton_AR1100.Visible = false;
                    radioButton_4_Wire.Visible = true;
                    radioButton_5_Wire.Visible = true;
                    radioButton_8_Wire.Visible = true;
                    radioButton_4_Wire.Checked = false;
                    radioButton_5_Wire.Checked = false;
                    radioButton_8_Wire.Checked = false;
                    radioButton_I2C.Visible = false;
                    radioButton_SPI.Visible = false;
                    label_Info.Visible = false;
                    label_Instructions.Visible = true;
                    pictureBox_JPEG.Visible = false;
                    checkBox_AR1000.Visible = false;
                    checkBox_PKSA.Visible = false;
                    checkBox_Startup.Visible = false;
                    checkBox_Calibrate.Visible = false;
                    checkBox_TemplateCalibrate.Visible = false;
                    checkBox_FullScreenCalibrate.Visible = false;
                    label_Instructions.Text = "What Type Of Touch Screen Are You Using?";
                    button_Next.Text = "Next >";
                    break;

                // Default configuration register profile
                case 3:
                    // The register profile page is reached only by Next from step 8 on the Dev_Kit
                    // path, or by Back from step 9. It reads the firmware version from the
                    // controller and re-lists the CSV files every time it is shown.
                    radioButton_Mouse.Visible = false;
                    radioButton_Digitizer.Visible = false;
                    radioButton_HID.Visible = false;
                    radioButton_Custom.Visible = false;
                    radioButton_Dev_Kit.Visible = false;
                    radioButton_DevKit1100.Visible = false;
                    radioButton_AR1010.Visible = false;
                    radioButton_AR1020.Visible = false;
                    radioButton_AR1100.Visible = false;
                    radioButton_4_Wire.Visible = false;
                    radioButton_5_Wire.Visible = false;
                    radioButton_8_Wire.Visible = false;
                    radioButton_I2C.Visible = false;
                    radioButton_SPI.Visible = false;
                    pictureBox_JPEG.Visible = false;
                    checkBox_AR1000.Visible = false;
                    checkBox_PKSA.Visible = false;
                    checkBox_Startup.Visible = false;
                    checkBox_Calibrate.Visible = false;
                    checkBox_TemplateCalibrate.Visible = false;
                    checkBox_FullScreenCalibrate.Visible = false;
                    label_Title.Visible = false;
                    // The load flag starts true here, and the branches below clear it where no
                    // profile can be offered.
                    Form1.m_load_default_profile_from_wizard = true;
                    button_Back.Enabled = true;
                    button_Next.Enabled = true;
                    pictureBox_Top.Visible = true;
                    pictureBox_Intro.Visible = false;

                    // CsvFinder returns the bare names of the .csv files in the start directory.
                    // The count is written to the status display.
                    Object[] csv_list = CsvFinder();
                    Communications.display_status_string(false, Color.AliceBlue, csv_list.Length.ToString());

                    ushort firmware_version = FirmwareCheck();
                    if (firmware_version == 4096)
                    {
                        // Because && binds tighter than ||, this reads as: no files, or exactly
                        // one file that is not V1000-9519.csv. Example: firmware 4096 with only
                        // "other.csv" shows the unavailable message and clears the flag, so Next
                        // moves on without writing.
                        if (csv_list.Length == 0 || csv_list.Length == 1 && csv_list[0].ToString() != "V1000-9519.csv")
                        {
                            label_Instructions.Text = "There is an optimized configuration register profile available for use with the supplied touch sensor.  Unfortunately, we detected that this profile is currently not accessible.  Please visit www.touchvendor.example to download the latest version of this utility which contains the profile.";
                            Form1.m_load_default_profile_from_wizard = false;
                            comboBox_csv.Visible = false;
                            checkBox_profile.Visible = false;
                            checkBox_profile.Checked = false;
                            this.Text = "Default Configuration Register Profile";
                            button_Next.Text = "Next >";
                            break;
                        }
                    }

                    // When this runs with firmware 4096 and a single file, the file must be
                    // V1000-9519.csv, because the other one-file case already broke out above. The
                    // profile name can therefore be fixed.
                    if (firmware_version == 4096 && csv_list.Length == 1)
                    {
                        label_Instructions.Text = "There is an optimized configuration register profile available for use with the supplied touch sensor in the AR1000 Development Kit.  Would you like to write it to the controller’s EEPROM?";
                        Form1.m_load_default_profile_from_wizard = true;
                        m_profile_to_be_loaded = "V1000-9519.csv";

                        checkBox_profile.Visible = true;
                        checkBox_profile.Checked = true;
                        comboBox_csv.Visible = false;
                        this.Text = "Default Configuration Register Profile";
                        button_Next.Text = "Next >";
                        break;
                    }

                    else if ((firmware_version == 4096 && csv_list.Length > 1) || (firmware_version == 4100 && csv_list.Length > 1))
                    {
                        // Firmware 4096 or 4100 with two or more files lets the user pick from
                        // comboBox_csv. The first entry is preselected when nothing is selected
                        // yet, and comboBox_csv_Click maps the selection to
                        // m_profile_to_be_loaded.
                        label_Instructions.Text = "There are multiple register profiles detected.  Would you like to install one?  It is recommended that a profile is chosen that is tuned to your attached sensor.";
                        Form1.m_load_default_profile_from_wizard = true;

                        checkBox_profile.Visible = true;
                        checkBox_profile.Checked = true;
                        comboBox_csv.Visible = true;
                        if (comboBox_csv.SelectedIndex < 0 && comboBox_csv.Items.Count > 0)
                        {
                            comboBox_csv.SelectedIndex = 0;
                        }
                        this.Text = "Default Configuration Register Profile";
                        button_Next.Text = "Next >";
                        break;
                    }

                    else
                    {
                        // Firmware 4100 with at most one file, and any other firmware value, skip
                        // this page. m_step becomes 9 and the method calls itself to draw that
                        // page. The recursion is one level deep, because case 9 does not recurse.
                        this.Text = "Default Configuration Register Profile";
                        button_Next.Text = "Next >";
                        m_step = 9;
                        // Back from step 9 applies the same test (Dev_Kit and firmware 4096, or
                        // 4100 with more than one CSV), so it returns here in exactly the cases
                        // where this page is not skipped.
                        this.configure_page_for_this_step();
                        break;
                    }


                // Device type
                case 4:
                    radioButton_Mouse.Visible = false;
                    radioButton_Digitizer.Visible = false;
                    radioButton_HID.Visible = false;

                    // The device type and the protocol are chosen on or after this page, so both
                    // are cleared. The wire count chosen on page 2 is kept.
                    m_device_type = DEVICE_TYPE.Unknown;
                    m_protocol = PROTOCOL.Unknown;
                    button_Back.Enabled = true;
                    checkBox_profile.Visible = false;
                    comboBox_csv.Visible = false;
                    button_Next.Enabled = false;
                    pictureBox_Top.Visible = true;
                    pictureBox_Intro.Visible = false;
                    label_Title.Visible = false;
                    label_Instructions.Text = "Which Device Are You Using?";
                    this.Text = "Device Type";
                    radioButton_Custom.Visible = false;
                    radioButton_Dev_Kit.Visible = false;
                    radioButton_DevKit1100.Visible = false;
                    radioButton_AR1010.Visible = true;
                    radioButton_AR1020.Visible = true;
                    radioButton_AR1100.Visible = true;
                    radioButton_AR1010.Checked = false;
                    radioButton_AR1020.Checked = false;
                    radioButton_AR1100.Checked = false;
                    radioButton_4_Wire.Visible = false;
                    radioButton_5_Wire.Visible = false;
                    radioButton_8_Wire.Visible = false;
                    radioButton_I2C.Visible = false;
                    radioButton_SPI.Visible = false;
                    pictureBox_JPEG.Visible = false;
                    checkBox_AR1000.Visible = false;
                    checkBox_PKSA.Visible = false;
                    checkBox_Startup.Visible = false;
                    checkBox_Calibrate.Visible = false;
                    checkBox_TemplateCalibrate.Visible = false;
                    checkBox_FullScreenCalibrate.Visible = false;
                    button_Next.Text = "Next >";
                    break;

                // Communications protocol
                case 5:
                    // The Mouse, Digitizer and HID buttons are revealed only after the USB choice
                    // is clicked, so they are hidden and unchecked each time this page is shown.
                    radioButton_Mouse.Visible = false;
                    radioButton_Digitizer.Visible = false;
                    radioButton_HID.Visible = false;
                    radioButton_Mouse.Checked = false;
                    radioButton_Digitizer.Checked = false;
                    radioButton_HID.Checked = false;

                    m_protocol = PROTOCOL.Unknown;
                    button_Back.Enabled = true;
                    checkBox_profile.Visible = false;
                    comboBox_csv.Visible = false;
                    button_Next.Enabled = false;
                    pictureBox_Top.Visible = true;
                    pictureBox_Intro.Visible = false;
                    label_Title.Visible = false;
                    label_Instructions.Text = "Which Protocol Are You Using?";
                    this.Text = "Communications Protocol";
                    radioButton_Custom.Visible = false;
                    radioButton_Dev_Kit.Visible = false;
                    radioButton_DevKit1100.Visible = false;
                    radioButton_AR1010.Visible = false;
                    radioButton_AR1020.Visible = false;
                    radioButton_AR1100.Visible = false;
                    radioButton_4_Wire.Visible = false;
                    radioButton_5_Wire.Visible = false;
                    radioButton_8_Wire.Visible = false;
                    radioButton_I2C.Visible = true;
                    radioButton_SPI.Visible = true;

                    // The same two buttons serve both device families. For an AR1100 they read USB
                    // and RS232, and the click handlers use a matching test to set the USB or
                    // RS232 modes instead of I2C or SPI.
                    if ((m_dev_kit_type == DEV_KIT_TYPE.AR1100_Dev_Kit) || m_device_type == DEVICE_TYPE.AR1100)
                    {
                        radioButton_I2C.Text = "USB";
                        radioButton_SPI.Text = "RS232";
                    }

                    else
                    {
                        radioButton_I2C.Text = "I2C";
                        radioButton_SPI.Text = "SPI";
                    }

                    radioButton_I2C.Checked = false;
                    radioButton_SPI.Checked = false;
                    pictureBox_JPEG.Visible = false;
                    checkBox_AR1000.Visible = false;
                    checkBox_PKSA.Visible = false;
                    checkBox_Startup.Visible = false;
                    checkBox_Calibrate.Visible = false;
                    checkBox_TemplateCalibrate.Visible = false;
                    checkBox_FullScreenCalibrate.Visible = false;
                    button_Next.Text = "Next >";
                    break;

                // Connections
                case 6:
                    radioButton_Mouse.Visible = false;
                    radioButton_Digitizer.Visible = false;
                    radioButton_HID.Visible = false;

                    // Only the kit paths reach this page. The Dev_Kit button fixes W4 with I2C or
                    // SPI, and the AR1100 kit fixes W5 with USB or RS232, so in practice the
                    // 4-wire I2C/SPI pictures and the AR1100 5-wire picture are the ones shown.
                    switch (m_protocol)
                    {
                        case PROTOCOL.I2C:
                            if (m_wire_count == WIRE_COUNT.W5)
                            {
                                pictureBox_JPEG.Location = new System.Drawing.Point(111, 120);
                                pictureBox_JPEG.Size = new System.Drawing.Size(200, 130);
                                label_Instructions.Text = "Attach jumpers as shown below for I2C communication and a 5-wire touch panel.";
                                pictureBox_JPEG.Image = ARConfigurationUtility.Properties.Resources.AR_i2c_5_wire;
                            }
                            else if (m_wire_count == WIRE_COUNT.W8)
                            {
                                pictureBox_JPEG.Location = new System.Drawing.Point(111, 120);
                                pictureBox_JPEG.Size = new System.Drawing.Size(200, 130);
                                label_Instructions.Text = "Attach jumpers as shown below for I2C communication and an 8-wire touch panel.";
                                pictureBox_JPEG.Image = ARConfigurationUtility.Properties.Resources.AR_i2c_5_wire;
                            }
                            else
                            {
                                pictureBox_JPEG.Location = new System.Drawing.Point(111, 120);
                                pictureBox_JPEG.Size = new System.Drawing.Size(200, 130);
                                label_Instructions.Text = "Attach jumpers as shown below for I2C communication and a 4-wire touch panel.";
                                pictureBox_JPEG.Image = ARConfigurationUtility.Properties.Resources.AR_i2c_4_Wire;
                            }
                            break;

                        case PROTOCOL.SPI:
                            if (m_wire_count == WIRE_COUNT.W5)
                            {
                                pictureBox_JPEG.Location = new System.Drawing.Point(111, 120);
                                pictureBox_JPEG.Size = new System.Drawing.Size(200, 130);
                                label_Instructions.Text = "Attach jumpers as shown below for SPI communication and a 5-wire touch panel.";
                                pictureBox_JPEG.Image = ARConfigurationUtility.Properties.Resources.AR_spi_5_wire;
                            }
                            else if (m_wire_count == WIRE_COUNT.W8)
                            {
                                label_Instructions.Text = "Attach jumpers as shown below for SPI communication and an 8-wire touch panel.";
                                pictureBox_JPEG.Image = ARConfigurationUtility.Properties.Resources.AR_spi_5_wire;
                            }
                            else
                            {
                                pictureBox_JPEG.Location = new System.Drawing.Point(111, 120);
                                pictureBox_JPEG.Size = new System.Drawing.Size(200, 130);
                                label_Instructions.Text = "Attach jumpers as shown below for SPI communication and a 4-wire touch panel.";
                                pictureBox_JPEG.Image = ARConfigurationUtility.Properties.Resources.AR_spi_4_wire;
                            }
                            break;

                        // USB and RS232 share one picture choice. Any wire count other than W5
                        // shows the picture without the jumper.
                        case PROTOCOL.USB:
                        case PROTOCOL.RS232:
                            if (m_wire_count == WIRE_COUNT.W5)
                            {
                                pictureBox_JPEG.Location = new System.Drawing.Point(111, 113);
                                pictureBox_JPEG.Size = new System.Drawing.Size(200, 130);
                                label_Instructions.Text = "Attach jumper as shown below for a 5-wire touch panel.";
                                pictureBox_JPEG.Image = ARConfigurationUtility.Properties.Resources.AR1100_5_wire;
                            }
                            else
                            {
                                pictureBox_JPEG.Location = new System.Drawing.Point(111, 113);
                                pictureBox_JPEG.Size = new System.Drawing.Size(200, 130);
                                label_Instructions.Text = "Make sure jumper is not attached as shown below.";
                                pictureBox_JPEG.Image = ARConfigurationUtility.Properties.Resources.AR1100_48_wire;
                            }
                            break;

                        default:
                            break;
                    }

                    // No choice is needed on the jumper page, so Next is enabled as soon as it is
                    // drawn.
                    button_Next.Enabled = true;
                    checkBox_profile.Visible = false;
                    comboBox_csv.Visible = false;
                    pictureBox_Top.Visible = true;
                    pictureBox_Intro.Visible = false;
                    label_Title.Visible = false;
                    this.Text = "Jumper Selection";
                    radioButton_Custom.Visible = false;
                    radioButton_Dev_Kit.Visible = false;
                    radioButton_DevKit1100.Visible = false;
                    radioButton_AR1010.Visible = false;
                    radioButton_AR1020.Visible = false;
                    radioButton_AR1100.Visible = false;
                    radioButton_4_Wire.Visible = false;
                    radioButton_5_Wire.Visible = false;
                    radioButton_8_Wire.Visible = false;
                    radioButton_I2C.Visible = false;
                    radioButton_SPI.Visible = false;
                    pictureBox_JPEG.Visible = true;
                    checkBox_AR1000.Visible = false;
                    checkBox_PKSA.Visible = false;
                    checkBox_Startup.Visible = false;
                    checkBox_Calibrate.Visible = false;
                    checkBox_TemplateCalibrate.Visible = false;
                    checkBox_FullScreenCalibrate.Visible = false;
                    button_Next.Text = "Next >";
                    break;

                // Installation
                case 7:
                    // The installation text depends on the kit. Dev kits also get a picture of the
                    // cabling. Custom setups only get instructions, with separate wording for the
                    // AR1100.
                    switch (m_dev_kit_type)
                    {
                        case DEV_KIT_TYPE.Dev_Kit:
                            pictureBox_JPEG.Location = new System.Drawing.Point(111, 131);
                            pictureBox_JPEG.Size = new System.Drawing.Size(200, 120);
                            pictureBox_JPEG.Image = ARConfigurationUtility.Properties.Resources.Connections;
                            pictureBox_JPEG.Visible = true;
                            label_Instructions.Text = "Make sure the touch panel is connected to the AR1020 Dev Board, and the Dev Board to the PICkit Serial Analyzer; then press 'Next' to verify communication.";
                            break;

                        case DEV_KIT_TYPE.AR1100_Dev_Kit:
                            switch (m_protocol)
                            {
                                case PROTOCOL.USB:
                                    pictureBox_JPEG.Location = new System.Drawing.Point(111, 131);
                                    pictureBox_JPEG.Size = new System.Drawing.Size(200, 120);
                                    pictureBox_JPEG.Image = ARConfigurationUtility.Properties.Resources.PCB1100;
                                    pictureBox_JPEG.Visible = true;
                                    label_Instructions.Text = "Make sure the touch panel is connected to the AR1100 Dev Board, and the Dev Board to the USB Adapter; then press 'Next' to verify communication.";
                                    break;

                                case PROTOCOL.RS232:
                                    pictureBox_JPEG.Location = new System.Drawing.Point(111, 131);
                                    pictureBox_JPEG.Size = new System.Drawing.Size(200, 120);
                                    pictureBox_JPEG.Image = ARConfigurationUtility.Properties.Resources.PCB1100;
                                    pictureBox_JPEG.Visible = true;
                                    label_Instructions.Text = "Make sure the touch panel is connected to the AR1100 Dev Board, and the Dev Board to the Serial Adapter; then press 'Next' to verify communication.";
                                    break;

                                default:
                                    break;
                            }
                            break;

                        case DEV_KIT_TYPE.Custom:
                            switch (m_device_type)
                            {
                                case DEVICE_TYPE.AR1010:
                                case DEVICE_TYPE.AR1020:
                                case DEVICE_TYPE.Unknown:
                                    pictureBox_JPEG.Visible = false;
                                    label_Instructions.Text = "Attach the touch panel connector to your Dev Board, and the Dev Board to the PICkit Serial Analyzer; then press 'Next' to verify communication.";
                                    break;

                                case DEVICE_TYPE.AR1100:
                                    pictureBox_JPEG.Visible = false;
                                    label_Instructions.Text = "Attach the touch panel connector to your Dev Board, and the Dev Board to the AR1100; then press 'Next' to verify communication.";
                                    break;

                                default:
                                    break;
                            }

                            break;

                        default:
                            break;
                    }

                    radioButton_Mouse.Visible = false;
                    radioButton_Digitizer.Visible = false;
                    radioButton_HID.Visible = false;

                    checkBox_profile.Visible = false;
                    comboBox_csv.Visible = false;
                    // Hides Try Again in case the user came Back here from a failed communication
                    // check.
                    button_Try_Again.Visible = false;
                    button_Back.Enabled = true;
                    button_Next.Enabled = true;
                    pictureBox_Top.Visible = true;
                    pictureBox_Intro.Visible = false;
                    label_Title.Visible = false;
                    this.Text = "Installation";
                    radioButton_Custom.Visible = false;
                    radioButton_Dev_Kit.Visible = false;
                    radioButton_DevKit1100.Visible = false;
                    radioButton_AR1010.Visible = false;
                    radioButton_AR1020.Visible = false;
                    radioButton_AR1100.Visible = false;
                    radioButton_4_Wire.Visible = false;
                    radioButton_5_Wire.Visible = false;
                    radioButton_8_Wire.Visible = false;
                    radioButton_I2C.Visible = false;
                    radioButton_SPI.Visible = false;
                    checkBox_AR1000.Visible = false;
                    checkBox_PKSA.Visible = false;
                    checkBox_Startup.Visible = false;
                    checkBox_Calibrate.Visible = false;
                    checkBox_TemplateCalibrate.Visible = false;
                    checkBox_FullScreenCalibrate.Visible = false;
                    button_Next.Text = "Next >";
                    break;

                // Communications
                case 8:
                    // Starts the communication check and waits for it. Next stays disabled and the
                    // wait cursor stays on until update_comm_status receives code 3 or 8. Each
                    // work delegate is started with BeginInvoke, so this method returns at once
                    // and the results arrive later through m_thread_signal_wizard_comm_status.
                    checkBox_profile.Visible = false;
                    comboBox_csv.Visible = false;
                    button_Back.Enabled = true;
                    this.Cursor = Cursors.WaitCursor;
                    button_Next.Enabled = false;
                    pictureBox_Top.Visible = true;
                    pictureBox_Intro.Visible = false;
                    label_Title.Visible = false;

                    // Both the AR1100 kit and a custom setup with an AR1100 device take the AR1100
                    // path. Everything else checks through the PKSA.
                    if ((m_dev_kit_type == DEV_KIT_TYPE.AR1100_Dev_Kit) || m_device_type == DEVICE_TYPE.AR1100)
                    {
                        label_Instructions.Text = "Verifying communication with the AR1100 . . .";
                    }

                    else
                    {
                        label_Instructions.Text = "Verifying communication with the PKSA . . .";
                    }

                    this.Text = "Communication";
                    radioButton_Mouse.Visible = false;
                    radioButton_Digitizer.Visible = false;
                    radioButton_HID.Visible = false;
                    
                    radioButton_Custom.Visible = false;
                    radioButton_Dev_Kit.Visible = false;
                    radioButton_DevKit1100.Visible = false;
                    radioButton_AR1010.Visible = false;
                    radioButton_AR1020.Visible = false;
                    radioButton_AR1100.Visible = false;
                    radioButton_4_Wire.Visible = false;
                    radioButton_5_Wire.Visible = false;
                    radioButton_8_Wire.Visible = false;
                    radioButton_I2C.Visible = false;
                    radioButton_SPI.Visible = false;
                    pictureBox_JPEG.Visible = false;
                    checkBox_AR1000.Visible = true;
                    checkBox_PKSA.Visible = true;
                    // Both indicator boxes are cleared, so ticks from an earlier attempt do not
                    // survive a retry.
                    checkBox_AR1000.Checked = false;
                    checkBox_PKSA.Checked = false;
                    checkBox_Startup.Visible = false;
                    checkBox_Calibrate.Visible = false;
                    checkBox_TemplateCalibrate.Visible = false;
                    checkBox_FullScreenCalibrate.Visible = false;
                    button_Next.Text = "Next >";

                    if ((m_dev_kit_type == DEV_KIT_TYPE.AR1100_Dev_Kit) || m_device_type == DEVICE_TYPE.AR1100)
                    {
                        checkBox_AR1000.Text = "AR1100";
                        // The RS232 path starts Form1's comm-port setup with false passed for its
                        // by-ref flag.
                        if (m_protocol == PROTOCOL.RS232)
                        {
                            checkBox_PKSA.Text = "COMM Port";
                            bool bool_RS232_Wizard_Configuration = false;
                            Form1.m_thread_setup_commport.BeginInvoke(ref bool_RS232_Wizard_Configuration, null, null);
                        }


                        else
                        {
                            checkBox_PKSA.Text = "USB";
                            // The USB path picks the startup delegate from
                            // Communications.m_CommMode, which the Mouse, Digitizer and HID
                            // handlers set on the protocol page.
                            if (Communications.m_CommMode == Communications.COMM_MODE.MOUSE)
                            {
                                Form1.m_thread_startup_mouse.BeginInvoke(null, null);
                            }
                            else if (Communications.m_CommMode == Communications.COMM_MODE.USB)
                            {
                                Form1.m_thread_startup_HID.BeginInvoke(null, null);
                            }
                            else if (Communications.m_CommMode == Communications.COMM_MODE.DIGITIZER)
                            {
                                Form1.m_thread_startup_digitizer.BeginInvoke(null, null);
                            }
                        }
                    }

                    else
                    {
                        checkBox_AR1000.Text = "AR1000";
                        checkBox_PKSA.Text = "PKSA";
                        Form1.m_thread_setup_pksa.BeginInvoke(null, null);
                    }

                    break;

                // Calibration
                case 9:
                    // Clears the touch counter that the calibration steps use. The calibration
                    // choices are shown for the AR1000 dev kit, and for the AR1100 kit only in the
                    // USB or RS232USART comm modes. Custom setups get no choices.
                    Form1.m_num_calibration_touches = 0;
                    switch (m_dev_kit_type)
                    {
                        case DEV_KIT_TYPE.Dev_Kit:
                            checkBox_Calibrate.Visible = true;
                            checkBox_TemplateCalibrate.Visible = true;
                            checkBox_FullScreenCalibrate.Visible = true;
                            label_Instructions.Text = "Communication has been verified.  Select one of the choices below then press 'Next' to continue.";
                            break;

                        case DEV_KIT_TYPE.AR1100_Dev_Kit:
                            // In the Mouse or Digitizer modes the choices stay hidden. Next from
                            // this page then goes straight to step 12, because button_Next_Click
                            // sends those modes to Finish.
                            if (Communications.m_CommMode == Communications.COMM_MODE.USB
                                || Communications.m_CommMode == Communications.COMM_MODE.RS232USART)
                            {
                                checkBox_Calibrate.Visible = true;
                                checkBox_TemplateCalibrate.Visible = true;
                                checkBox_FullScreenCalibrate.Visible = true;
                                label_Instructions.Text = "Communication has been verified.  Select one of the choices below then press 'Next' to continue.";
                            }

                            else
                            {
                                checkBox_Calibrate.Visible = false;
                                checkBox_TemplateCalibrate.Visible = false;
                                checkBox_FullScreenCalibrate.Visible = false;
                                label_Instructions.Text = "Communication has been verified.  Calibration cannot be performed.  The controller must be in HID-Generic mode to perform a calibration.";
                            }
                            break;

                        case DEV_KIT_TYPE.Custom:
                            checkBox_Calibrate.Visible = false;
                            checkBox_TemplateCalibrate.Visible = false;
                            checkBox_FullScreenCalibrate.Visible = false;
                            label_Instructions.Text = "\nCommunication has been verified.";
                            break;

                        default:
                            break;
                    }
                    radioButton_Mouse.Visible = false;
                    radioButton_Digitizer.Visible = false;
                    radioButton_HID.Visible = false;

                    button_Try_Again.Visible = false;
                    checkBox_profile.Visible = false;
                    comboBox_csv.Visible = false;
                    // Next is enabled even before a choice is made. With nothing checked on a dev
                    // kit, button_Next_Click takes the template path to step 10.
                    button_Next.Enabled = true;
                    pictureBox_Top.Visible = true;
                    pictureBox_Intro.Visible = false;
                    label_Title.Visible = false;
                    this.Text = "Communication Verified";
                    radioButton_Custom.Visible = false;
                    radioButton_Dev_Kit.Visible = false;
                    radioButton_DevKit1100.Visible = false;
                    radioButton_AR1010.Visible = false;
                    radioButton_AR1020.Visible = false;
                    radioButton_AR1100.Visible = false;
                    radioButton_4_Wire.Visible = false;
                    radioButton_5_Wire.Visible = false;
                    radioButton_8_Wire.Visible = false;
                    radioButton_I2C.Visible = false;
                    radioButton_SPI.Visible = false;
                    pictureBox_JPEG.Visible = false;
                    checkBox_AR1000.Visible = false;
                    checkBox_PKSA.Visible = false;
                    checkBox_Startup.Visible = false;
                    // The captions are reset on every visit. The radio buttons' Checked state is
                    // not reset, so an earlier choice is still selected when the user returns.
                    checkBox_Calibrate.Text = "Skip calibration, I will calibrate at a later time.";
                    checkBox_TemplateCalibrate.Text = "     Template calibration.";
                    checkBox_FullScreenCalibrate.Text = "     Fullscreen calibration.";
                    button_Next.Text = "Next >";
                    break;

                // Place calibration guide on display
                case 10:
                    // Step 10 shows the whole calibration template for the current comm mode.
                    // Pressing Next (the default branch, 10 to 11) starts calibration.
                    if (Communications.m_CommMode == Communications.COMM_MODE.USB
                        || Communications.m_CommMode == Communications.COMM_MODE.RS232USART)
                    {
                        pictureBox_JPEG.Location = new System.Drawing.Point(111, 120);
                        pictureBox_JPEG.Size = new System.Drawing.Size(200, 130);
                        pictureBox_JPEG.Image = ARConfigurationUtility.Properties.Resources.AR1000_Calibration_1100;
                    }

                    else
                    {
                        pictureBox_JPEG.Location = new System.Drawing.Point(111, 120);
                        pictureBox_JPEG.Size = new System.Drawing.Size(200, 130);
                        pictureBox_JPEG.Image = ARConfigurationUtility.Properties.Resources.AR1000_Calibration;
                    }

                    button_Back.Enabled = true;
                    checkBox_profile.Visible = false;
                    comboBox_csv.Visible = false;
                    button_Next.Enabled = true;
                    pictureBox_Top.Visible = true;
                    pictureBox_Intro.Visible = false;
                    label_Title.Visible = false;
                    label_Instructions.Text = "Place the calibration template underneath the touch screen and press 'Next'.";
                    this.Text = "Calibration";
                    radioButton_Mouse.Visible = false;
                    radioButton_Digitizer.Visible = false;
                    radioButton_HID.Visible = false;  
                    
                    radioButton_Custom.Visible = false;
                    radioButton_Dev_Kit.Visible = false;
                    radioButton_DevKit1100.Visible = false;
                    radioButton_AR1010.Visible = false;
                    radioButton_AR1020.Visible = false;
                    radioButton_AR1100.Visible = false;
                    radioButton_4_Wire.Visible = false;
                    radioButton_5_Wire.Visible = false;
                    radioButton_8_Wire.Visible = false;
                    radioButton_I2C.Visible = false;
                    radioButton_SPI.Visible = false;
                    pictureBox_JPEG.Visible = true;
                    checkBox_AR1000.Visible = false;
                    checkBox_PKSA.Visible = false;
                    checkBox_Calibrate.Visible = false;
                    checkBox_TemplateCalibrate.Visible = false;
                    checkBox_FullScreenCalibrate.Visible = false;
                    checkBox_Startup.Visible = false;
                    button_Next.Text = "Next >";
                    break;

                // Apply calibration mode
                case 11:
                    // Step 11 first draws the template, then asks the controller to enter
                    // four-point calibration. On success the picture switches to mark 1.
                    if (Communications.m_CommMode == Communications.COMM_MODE.USB
                        || Communications.m_CommMode == Communications.COMM_MODE.RS232USART)
                    {
                        pictureBox_JPEG.Location = new System.Drawing.Point(111, 120);
                        pictureBox_JPEG.Size = new System.Drawing.Size(200, 130);
                        pictureBox_JPEG.Image = ARConfigurationUtility.Properties.Resources.AR1000_Calibration_1100;
                    }

                    else
                    {
                        pictureBox_JPEG.Location = new System.Drawing.Point(111, 120);
                        pictureBox_JPEG.Size = new System.Drawing.Size(200, 130);
                        pictureBox_JPEG.Image = ARConfigurationUtility.Properties.Resources.AR1000_Calibration;
                    }

                    button_Back.Enabled = true;
                    checkBox_profile.Visible = false;
                    comboBox_csv.Visible = false;
                    // Stays disabled until update_cal_status receives 4, after the fourth touch.
                    button_Next.Enabled = false;
                    pictureBox_Top.Visible = true;
                    pictureBox_Intro.Visible = false;
                    label_Title.Visible = false;
                    label_Instructions.Text = "Sending calibration command to AR1000 . . .";
                    this.Text = "Calibration";
                    radioButton_Mouse.Visible = false;
                    radioButton_Digitizer.Visible = false;
                    radioButton_HID.Visible = false;
                    
                    radioButton_Custom.Visible = false;
                    radioButton_Dev_Kit.Visible = false;
                    radioButton_DevKit1100.Visible = false;
                    radioButton_AR1010.Visible = false;
                    radioButton_AR1020.Visible = false;
                    radioButton_AR1100.Visible = false;
                    radioButton_4_Wire.Visible = false;
                    radioButton_5_Wire.Visible = false;
                    radioButton_8_Wire.Visible = false;
                    radioButton_I2C.Visible = false;
                    radioButton_SPI.Visible = false;
                    pictureBox_JPEG.Visible = true;
                    checkBox_AR1000.Visible = false;
                    checkBox_PKSA.Visible = false;
                    checkBox_Calibrate.Visible = false;
                    checkBox_TemplateCalibrate.Visible = false;
                    checkBox_FullScreenCalibrate.Visible = false;
                    checkBox_Startup.Visible = false;
                    button_Next.Text = "Next >";
                    // The touch counter and the four-point setting are set before
                    // EnterCalibrationMode(4) is called.
                    Form1.m_num_calibration_touches = 0;
                    Settings.Default.NumCalPoints = 4;
                    if (Communications.EnterCalibrationMode(4) == true)
                    {
                        if (Communications.m_CommMode == Communications.COMM_MODE.USB
                            || Communications.m_CommMode == Communications.COMM_MODE.RS232USART)
                        {
                            pictureBox_JPEG.Location = new System.Drawing.Point(111, 120);
                            pictureBox_JPEG.Size = new System.Drawing.Size(200, 130);
                            pictureBox_JPEG.Image = ARConfigurationUtility.Properties.Resources.AR1000_Calibration_1_1100;
                        }

                        else
                        {
                            pictureBox_JPEG.Location = new System.Drawing.Point(111, 120);
                            pictureBox_JPEG.Size = new System.Drawing.Size(200, 130);
                            pictureBox_JPEG.Image = ARConfigurationUtility.Properties.Resources.AR1000_Calibration_1;
                        }
                        label_Instructions.Text = "Press the first calibration mark.";
                        button_Try_Cal_Again.Visible = false;
                    }
                    else
                    {
                        // On failure Try Again is shown. Its handler only redraws the page, and
                        // since m_step is still 11 that retries entering calibration mode.
                        label_Instructions.Text = "Error entering calibration mode.";
                        button_Try_Cal_Again.Visible = true;
                    }

                    break;

                // Finished
                case 12:
                    // The completion text depends on the kit. The Next button becomes "Finish",
                    // and its step 12 handler closes the wizard.
                    switch (m_dev_kit_type)
                    {
                        case DEV_KIT_TYPE.Dev_Kit:
                        label_Instructions.Text = "The AR1020 configuration is complete.  You can run this wizard again at any time by choosing the Wizard button from the Tools group in the ribbon.";
                        break;

                        case DEV_KIT_TYPE.AR1100_Dev_Kit:
                        label_Instructions.Text = "The AR1100 configuration is complete.  You can run this wizard again at any time by choosing the Wizard button from the Tools group in the ribbon.";
                        break;

                        case DEV_KIT_TYPE.Custom:
                            label_Instructions.Text = "Configuration is complete.  You can run this wizard again at any time by choosing the Wizard button from the Tools group in the ribbon.";
                        break;

                        default:
                        break;
                    }

                    radioButton_Mouse.Visible = false;
                    radioButton_Digitizer.Visible = false;
                    radioButton_HID.Visible = false;

                    button_Next.Enabled = true;
                    checkBox_profile.Visible = false;
                    comboBox_csv.Visible = false;
                    pictureBox_Top.Visible = true;
                    pictureBox_Intro.Visible = false;
                    label_Title.Visible = false;
                    this.Text = "Configuration Complete";
                    radioButton_Custom.Visible = false;
                    radioButton_Dev_Kit.Visible = false;
                    radioButton_DevKit1100.Visible = false;
                    radioButton_AR1010.Visible = false;
                    radioButton_AR1020.Visible = false;
                    radioButton_AR1100.Visible = false;
                    radioButton_4_Wire.Visible = false;
                    radioButton_5_Wire.Visible = false;
                    radioButton_8_Wire.Visible = false;
                    radioButton_I2C.Visible = false;
                    radioButton_SPI.Visible = false;
                    pictureBox_JPEG.Visible = false;
                    checkBox_AR1000.Visible = false;
                    checkBox_PKSA.Visible = false;
                    checkBox_Calibrate.Visible = false;
                    checkBox_TemplateCalibrate.Visible = false;
                    checkBox_FullScreenCalibrate.Visible = false;
                    button_Next.Text = "Finish";
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Clears both Form1 flags, then closes. Close raises FormClosing, which logs the abort
        /// because m_finished_wizard is still false, and exits calibration mode if it is active.
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            Form1.m_wizard_is_displayed = false;
            Form1.m_load_default_profile_from_wizard = false;

            Close();
        }

        /// <summary>
        /// Chooses the next step from the current one and the selections, then redraws. The custom
        /// path runs 0, 1, 2, 4, then 5 (or 7 for AR1010), 7, 8, 9. The kit paths run 0, 1, 5, 6,
        /// 7, 8, then 3 for Dev_Kit only, then 9. After step 9 the route is 10, 11, 12, or straight
        /// to 12.
        /// </summary>
        private void button_Next_Click(object sender, EventArgs e)
        {
            switch (m_step)
            {
                // Welcome page
                case 0:
                    m_step = 1;
                    break;

                // Dev Kit or Custom Setup
                case 1:
                    // Both kit buttons already fixed the device and wire count, so the kit paths
                    // skip the wire-count and device pages.
                    if (m_dev_kit_type == DEV_KIT_TYPE.Dev_Kit)
                    {
                        m_step = 5;
                    }
                    else if (m_dev_kit_type == DEV_KIT_TYPE.AR1100_Dev_Kit)
                    {
                        m_step = 5;
                    }

                    else
                    {
                        m_step = 2;
                    }

                    break;

                // Wire count
                case 2:
                    m_step = 4;
                    break;

                // Default configuration register profile
                case 3:
                    // Moves to step 9 whether or not the profile is written. A failure only means
                    // "Loaded profile" is not logged.
                    m_step = 9;

                    // The flag is true unless the user unticked checkBox_profile or no usable
                    // profile was found. The name is joined to the start directory to form the
                    // full path.
                    if (Form1.m_load_default_profile_from_wizard == true)
                    {
                        String s = System.IO.Path.Combine(Application.StartupPath, m_profile_to_be_loaded);
                        // Each stage runs only if the one before it returned true. The CSV is
                        // parsed into the EEPROM array, the whole array is written, and then power
                        // is cycled so the new registers are loaded into RAM.
                        if (Communications.parse_file_into_eeprom_array(s) == true)
                        {
                            // Write registers . . .
                            if (Communications.WriteEntireEEPROM() == true)
                            {
                                String t = String.Format("Loaded profile {0}", m_profile_to_be_loaded);
                                Communications.display_status_string(false, Color.Blue, t);

                                // Cycle power on EEPROM to get newly updated registers uploaded to RAM
                                Communications.Toggle_Power(true);
                            }
                        }

                        // Runs whether or not the write succeeded.
                        Communications.m_display_status_messages = true;
                    }
                    break;

                // Device type
                case 4:
                    // Only the AR1010 button sets USART. That device has no protocol choice, so
                    // its path skips page 5 and goes straight to installation.
                    if (m_protocol == PROTOCOL.USART)
                    {
                        m_step = 7;
                    }
                    else
                    {
                        m_step = 5;
                    }
                    break;

                // Communications protocol
                case 5:
                    // The kits show the jumper page next. Custom setups go straight to
                    // installation.
                    if ((m_dev_kit_type == DEV_KIT_TYPE.Dev_Kit) || (m_dev_kit_type == DEV_KIT_TYPE.AR1100_Dev_Kit))
                    {
                        m_step = 6;
                    }

                    else
                    {
                        m_step = 7;
                    }
                    break;

                // Calibration page
                case 9:
                    // Full-screen calibration is handed to the owning Form1. The wizard then jumps
                    // to Finish with m_wizard_is_displayed cleared and the cal-mode flag set. If
                    // that flag is still true when the wizard closes, Wizard_FormClosing calls
                    // ExitCalibrationMode.
                    if (checkBox_FullScreenCalibrate.Checked == true)
                    {
                        Settings.Default.NumCalPoints = 4;
                        m_Form1Instance.button_checkBox_FullScreenCalibrate();
                        Communications.m_we_are_in_cal_mode = true;
                        Form1.m_wizard_is_displayed = false;
                        m_step = 12;
                    }
                    
                    else if (checkBox_Calibrate.Checked == true 
                        || m_dev_kit_type == DEV_KIT_TYPE.Custom
                        || Communications.m_CommMode == Communications.COMM_MODE.MOUSE
                        || Communications.m_CommMode == Communications.COMM_MODE.DIGITIZER)
                    {
                        // Reached by the skip choice, by any custom setup, or by the USB Mouse or
                        // Digitizer modes. The wizard goes straight to Finish.
                        m_step = 12;
                        Form1.m_wizard_is_displayed = true;
                    }
                    
                    else
                    {
                        // Template calibration: step 10 places the template, and its Next starts
                        // calibration on step 11.
                        m_step = 10;
                        Form1.m_wizard_is_displayed = true;
                    }

                    break;

                // Finished
                case 12:
                    // Marked before Close, so Wizard_FormClosing does not log an abort. RAM
                    // registers are read back unless Form1 reports the AR1100 as a digitizer or a
                    // mouse.
                    m_finished_wizard = true;

                    if (Form1.m_AR1100_is_a_digitizer == false
                        && Form1.m_AR1100_is_a_mouse == false)
                    {
                        Communications.ReadRamRegisters();
                    }

                    // The load flag is cleared on both Finish and Cancel.
                    Form1.m_load_default_profile_from_wizard = false;

                    Close();
                    break;
               
                default:
                    // Covers steps 6, 7, 8, 10 and 11. On the Dev_Kit path step 8 goes to the
                    // profile page 3, whose Next then returns to 9. Otherwise the step is
                    // incremented: 6 to 7, 7 to 8, 8 to 9, 10 to 11 and 11 to 12.
                    if (m_step == 8 && m_dev_kit_type == DEV_KIT_TYPE.Dev_Kit)
                    {
                        m_step = 3;
                    }

                    else
                    {
                        m_step++;
                    }
                    break;
            }
            this.configure_page_for_this_step();
        }

        /// <summary>
        /// Follows the same routes as button_Next_Click in reverse, then redraws. Step 0 has no
        /// case because Back is disabled there. Returning to step 8 restarts the communication
        /// check, and leaving 11 or 12 exits calibration mode.
        /// </summary>
        private void button_Back_Click(object sender, EventArgs e)
        {
            switch (m_step)
            {
                // Back to Welcome
                case 1:
                    m_step = 0;
                    break;

                case 2:
                    m_step = 1;
                    break;

                // Going back from the profile page returns to step 8, and redrawing that page
                // starts a new communication check.
                case 3:
                    m_step = 8;
                    break;

                // Back to wire count
                case 4:
                    m_step = 2;
                    break;

                // Go back to "Dev Kit or Custom Setup"
                case 5:
                    // The kits came to the protocol page from page 1. The custom path came from
                    // device type, page 4.
                    if (m_dev_kit_type == DEV_KIT_TYPE.Dev_Kit)
                    {
                        m_step = 1;
                    }
                    else if (m_dev_kit_type == DEV_KIT_TYPE.AR1100_Dev_Kit)
                    {
                        m_step = 1;
                    }

                    else
                    {
                        m_step = 4;
                    }
                    break;

                // Back to comm protocol
                case 6:
                    m_step = 5;
                    break;

                // Installation
                case 7:
                    // Kits return to the jumper page. AR1010 returns to device type because it
                    // skipped the protocol page. Other custom setups return to protocol.
                    if (m_dev_kit_type == DEV_KIT_TYPE.Dev_Kit || m_dev_kit_type == DEV_KIT_TYPE.AR1100_Dev_Kit)
                    {
                        m_step = 6;
                    }

                    else if (m_device_type == DEVICE_TYPE.AR1010)
                    {
                        m_step = 4;
                    }

                    else
                    {
                        m_step = 5;
                    }
                    break;

                // Detect communications
                case 8:
                    // The wait cursor from step 8 is restored here because no result may have
                    // arrived yet. A late result is dropped by the m_step check in
                    // update_comm_status.
                    this.Cursor = Cursors.Default;
                    m_step = 7;
                    break;

                // Calibration
                case 9:
                    // Back from step 9 reads the firmware version again. A Dev_Kit with firmware
                    // 4096, or 4100 with more than one CSV, returns to the profile page, matching
                    // the cases in which step 3 did not skip itself. Every other case returns to
                    // step 8 and reruns the check.
                    ushort firmware_version = FirmwareCheck();
                    if (m_dev_kit_type == DEV_KIT_TYPE.Dev_Kit)
                    {
                        if (firmware_version ==  4096 || (firmware_version == 4100 && CsvFinder().Length > 1))
                        {
                            Form1.m_wizard_is_displayed = true;
                            m_step = 3;
                            break;
                        }
                    }

                        Form1.m_wizard_is_displayed = true;
                        m_step = 8;
                    break;

                // Place calibration guide on display
                case 10:
                    m_step = 9;
                    break;

                // Ready for calibration
                case 11:
                    // Calibration mode is left only if the cal-mode flag is set, for example after
                    // a successful EnterCalibrationMode on step 11.
                    m_step = 9;
                    if (Communications.m_we_are_in_cal_mode == true)
                    {
                        Communications.ExitCalibrationMode();
                    }

                    break;

                // Finished
                case 12:
                    // Returns to the calibration choice, and calls ExitCalibrationMode without
                    // checking the flag.
                    m_step = 9;

                    Communications.ExitCalibrationMode();
                    break;

                default:
                    break;
            }

            configure_page_for_this_step();
        }

        /// <summary>
        /// For an AR1100 this button is the USB choice. It sets the USB comm mode, reveals the
        /// Mouse, Digitizer and HID buttons, and disables Next again until one of them is clicked.
        /// For other devices it selects I2C and saves that mode as the last PKSA mode in Settings.
        /// </summary>
        private void radioButton_I2C_Click(object sender, EventArgs e)
        {
            button_Next.Enabled = true;
            if (m_dev_kit_type == DEV_KIT_TYPE.AR1100_Dev_Kit
                || ((m_device_type == DEVICE_TYPE.AR1100) && (m_dev_kit_type == DEV_KIT_TYPE.Custom)))
            {
                Communications.m_CommMode = Communications.COMM_MODE.USB;
                m_protocol = PROTOCOL.USB;
                radioButton_Mouse.Visible = true;
                radioButton_Digitizer.Visible = true;
                radioButton_HID.Visible = true;
                button_Next.Enabled = false;
            }

            else
            {
                Communications.m_CommMode = Communications.COMM_MODE.I2C;
                Settings.Default.Last_PKSA_Comm_Mode = (int)Communications.m_CommMode;
                m_protocol = PROTOCOL.I2C;
                Communications.display_status_string(false, Color.Blue, "Wizard set protocol to I2C");
            }
        }

        /// <summary>
        /// The USB sub-mode buttons revealed by the USB choice are hidden and unchecked, so
        /// switching from USB to serial leaves no sub-mode selected. For an AR1100 this button sets
        /// RS232USART. Otherwise it sets SPI and saves it as the last PKSA mode.
        /// </summary>
        private void radioButton_SPI_Click(object sender, EventArgs e)
        {
            radioButton_Mouse.Visible = false;
            radioButton_Digitizer.Visible = false;
            radioButton_HID.Visible = false;

            radioButton_Mouse.Checked = false;
            radioButton_Digitizer.Checked = false;
            radioButton_HID.Checked = false;

            if ((m_dev_kit_type == DEV_KIT_TYPE.AR1100_Dev_Kit)
                || ((m_device_type == DEVICE_TYPE.AR1100) && (m_dev_kit_type == DEV_KIT_TYPE.Custom)))
            {
                Communications.m_CommMode = Communications.COMM_MODE.RS232USART;
                m_protocol = PROTOCOL.RS232;
                Communications.display_status_string(false, Color.Blue, "Wizard set protocol to RS2323");
            }

            else
            {
                Communications.m_CommMode = Communications.COMM_MODE.SPI;
                Settings.Default.Last_PKSA_Comm_Mode = (int)Communications.m_CommMode;
                m_protocol = PROTOCOL.SPI;
                Communications.display_status_string(false, Color.Blue, "Wizard set protocol to SPI");
            }
            button_Next.Enabled = true;
        }

        /// <summary>
        /// Choosing AR1010 fixes both the device and the USART protocol, and saves the mode in
        /// Settings. Next from page 4 then skips the protocol page.
        /// </summary>
        private void radioButton_AR1010_Click(object sender, EventArgs e)
        {
            button_Next.Enabled = true;
            m_protocol = PROTOCOL.USART;
            Communications.m_CommMode = Communications.COMM_MODE.USART;
            Settings.Default.Last_PKSA_Comm_Mode = (int)Communications.m_CommMode;
            m_device_type = DEVICE_TYPE.AR1010;
            Communications.display_status_string(false, Color.Blue, "Wizard set device type to 1010, protocol to USART");
        }

        /// <summary>
        /// Sets only the device. The protocol is chosen on page 5, and for AR1020 it will be I2C or
        /// SPI.
        /// </summary>
        private void radioButton_AR1020_Click(object sender, EventArgs e)
        {
            button_Next.Enabled = true;
            m_device_type = DEVICE_TYPE.AR1020;
            Communications.display_status_string(false, Color.Blue, "Wizard set device type to 1020");
        }

        /// <summary>
        /// Sets only the device. With a custom kit this makes the protocol page offer USB and
        /// RS232, and step 8 take the AR1100 path.
        /// </summary>
        private void radioButton_AR1100_Click(object sender, EventArgs e)
        {
            button_Next.Enabled = true;
            m_device_type = DEVICE_TYPE.AR1100;
            Communications.display_status_string(false, Color.Blue, "Wizard set device type to 1100");
        }

        /// <summary>
        /// Fixes the device as AR1020 and the sensor as 4-wire, and stores 4 in Settings. That is
        /// why Next from page 1 can skip pages 2 and 4.
        /// </summary>
        private void radioButton_Dev_Kit_Click(object sender, EventArgs e)
        {
            button_Next.Enabled = true;
            m_dev_kit_type = DEV_KIT_TYPE.Dev_Kit;
            m_device_type = DEVICE_TYPE.AR1020;
            m_wire_count = WIRE_COUNT.W4;
            Settings.Default.NumWires = 4;
            Communications.display_status_string(false, Color.Blue, "Wizard set dev kit type to AR1020, number of touch sensor wires to 4");
        }

        /// <summary>
        /// Fixes the device as AR1100 and the sensor as 5-wire, and stores 5 in Settings. The
        /// protocol page will then offer USB and RS232.
        /// </summary>
        private void radioButton_DevKit1100_Click(object sender, EventArgs e)
        {
            button_Next.Enabled = true;
            m_dev_kit_type = DEV_KIT_TYPE.AR1100_Dev_Kit;
            m_device_type = DEVICE_TYPE.AR1100;
            m_wire_count = WIRE_COUNT.W5;
            Settings.Default.NumWires = 5;
            Communications.display_status_string(false, Color.Blue, "Wizard set dev kit type to AR1100, number of touch sensor wires to 5");
        }

        /// <summary>
        /// Leaves the device and wire count as Unknown. The custom path collects them on pages 2
        /// and 4.
        /// </summary>
        private void radioButton_Custom_Click(object sender, EventArgs e)
        {
            button_Next.Enabled = true;
            m_dev_kit_type = DEV_KIT_TYPE.Custom;
            Communications.display_status_string(false, Color.Blue, "Wizard set dev kit type to custom");
        }

        /// <summary>
        /// Each wire-count button stores its count in both Settings.Default.NumWires and
        /// m_wire_count. The jumper page reads the latter.
        /// </summary>
        private void radioButton_4_Wire_Click(object sender, EventArgs e)
        {
            button_Next.Enabled = true;
            Settings.Default.NumWires = 4;
            m_wire_count = WIRE_COUNT.W4;
            Communications.display_status_string(false, Color.Blue, "Wizard set number of touch sensor wires to 4");
        }

        private void radioButton_5_Wire_Click(object sender, EventArgs e)
        {
            button_Next.Enabled = true;
            Settings.Default.NumWires = 5;
            m_wire_count = WIRE_COUNT.W5;
            Communications.display_status_string(false, Color.Blue, "Wizard set number of touch sensor wires to 5");
        }

        private void radioButton_8_Wire_Click(object sender, EventArgs e)
        {
            button_Next.Enabled = true;
            Settings.Default.NumWires = 8;
            m_wire_count = WIRE_COUNT.W8;
            Communications.display_status_string(false, Color.Blue, "Wizard set number of touch sensor wires to 8");
        }

        /// <summary>
        /// Runs for Cancel, Finish and the window's close box. Only the PKSA modes (I2C, SPI,
        /// USART) are saved as the last PKSA mode. The handler logs an abort unless Finish was
        /// pressed and clears m_wizard_is_displayed.
        /// </summary>
        private void Wizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Communications.m_CommMode == Communications.COMM_MODE.I2C
                || Communications.m_CommMode == Communications.COMM_MODE.SPI
                || Communications.m_CommMode == Communications.COMM_MODE.USART)
            {
                Settings.Default.Last_PKSA_Comm_Mode = (int)Communications.m_CommMode;
            }

            if (m_finished_wizard != true)
            {
                Communications.display_error_string("Wizard aborted . . .");
            }

            Form1.m_wizard_is_displayed = false;

            // The early return skips the message below whenever calibration mode had to be exited.
            if (Communications.m_we_are_in_cal_mode == true)
            {
                Communications.ExitCalibrationMode();
                return;
            }

            // Display message only if communications were not yet established
            if ((m_step < 9) && Form1.m_PKS_attached == false)
            {
                Communications.display_status_string(false, Color.Blue, "Wizard aborted before communications established.  Open the Options window from the Tools section of the ribbon to set communications mode.");
            }
        }

        /// <summary>
        /// Returns to step 8 and redraws it, which clears the indicators and starts the
        /// communication check again.
        /// </summary>
        private void button_Try_Again_Click(object sender, EventArgs e)
        {
            m_step = 8;
            checkBox_PKSA.Checked = false;
            checkBox_AR1000.Checked = false;
            configure_page_for_this_step();
        }

        /// <summary>
        /// m_step is still 11 here, so redrawing the page calls EnterCalibrationMode(4) again.
        /// </summary>
        private void button_Try_Cal_Again_Click(object sender, EventArgs e)
        {
            configure_page_for_this_step();
        }

        /// <summary>
        /// Ticking the box sets the load flag. If more than one CSV exists the combo box is shown
        /// for a choice; otherwise the single file is used. The box is visible only when step 3
        /// found at least one CSV, so index 0 exists. Unticking clears the flag, so Next on step 3
        /// writes nothing.
        /// </summary>
        private void checkBox_profile_Click(object sender, EventArgs e)
        {
            if (checkBox_profile.Checked == true)
            {
                Form1.m_load_default_profile_from_wizard = true;
                if (CsvFinder().Length > 1)
                {
                    comboBox_csv.Visible = true;
                }

                else
                {
                    m_profile_to_be_loaded = CsvFinder()[0].ToString();
                }
            }
            else
            {
                Form1.m_load_default_profile_from_wizard = false;
                comboBox_csv.Visible = false;
            }
        }

        /// <summary>
        /// Hooked to SelectedIndexChanged in InitializeComponent. It relies on CsvFinder returning
        /// the same files in the same order as when the combo box items were added at construction.
        /// </summary>
        private void comboBox_csv_Click(object sender, EventArgs e)
        {
                m_profile_to_be_loaded = CsvFinder()[comboBox_csv.SelectedIndex].ToString();
        }
 
        /// <summary>
        /// Hooked to CheckedChanged. It sets the USB HID-Generic mode, re-enables the Next button
        /// that the USB click disabled, and logs the choice. On the AR1100 kit, step 9 offers
        /// calibration only in this mode or RS232USART.
        /// </summary>
        private void radioButton_HID_CheckedChanged(object sender, EventArgs e)
        {
            button_Next.Enabled = true;
            Communications.m_CommMode = Communications.COMM_MODE.USB;

            Communications.display_status_string(false, Color.Blue, "Wizard set protocol to USB HID-Generic");
        }

        /// <summary>
        /// The Digitizer mode makes step 8 start the digitizer startup and step 9 skip the
        /// calibration choices.
        /// </summary>
        private void radioButton_Digitizer_CheckedChanged(object sender, EventArgs e)
        {
            button_Next.Enabled = true;
            Communications.m_CommMode = Communications.COMM_MODE.DIGITIZER;

            Communications.display_status_string(false, Color.Blue, "Wizard set protocol to USB Digitizer");
        }

        /// <summary>
        /// The Mouse mode makes step 8 start the mouse startup. As with Digitizer, Next on step 9
        /// goes straight to Finish.
        /// </summary>
        private void radioButton_Mouse_CheckedChanged(object sender, EventArgs e)
        {
            button_Next.Enabled = true;
            Communications.m_CommMode = Communications.COMM_MODE.MOUSE;

            Communications.display_status_string(false, Color.Blue, "Wizard set protocol to USB Mouse");
        }
        /// <summary>
        /// Calls ReadFWVersion and then returns GetFWVersion's value. The step 3 page and Back from
        /// step 9 compare the result with 4096 and 4100.
        /// </summary>
        private ushort FirmwareCheck()
        {
            Communications.ReadFWVersion();
            return Communications.GetFWVersion();
        }

        /// <summary>
        /// Designer container for components. InitializeComponent adds none, so Dispose skips it
        /// while it is null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wizard));
            this.formFrameSkinner = new Elegant.Ui.FormFrameSkinner();
            this.panel_Main = new Elegant.Ui.Panel();
            this.radioButton_Mouse = new Elegant.Ui.RadioButton();
            this.radioButton_AR1100 = new Elegant.Ui.RadioButton();
            this.radioButton_Digitizer = new Elegant.Ui.RadioButton();
            this.radioButton_DevKit1100 = new Elegant.Ui.RadioButton();
            this.radioButton_HID = new Elegant.Ui.RadioButton();
            this.checkBox_profile = new Elegant.Ui.CheckBox();
            this.comboBox_csv = new Elegant.Ui.ComboBox();
            this.button_Try_Cal_Again = new Elegant.Ui.Button();
            this.button_Try_Again = new Elegant.Ui.Button();
            this.checkBox_Startup = new Elegant.Ui.CheckBox();
            this.checkBox_Calibrate = new Elegant.Ui.RadioButton();
            this.checkBox_TemplateCalibrate = new Elegant.Ui.RadioButton();
            this.checkBox_FullScreenCalibrate = new Elegant.Ui.RadioButton();
            this.checkBox_AR1000 = new Elegant.Ui.CheckBox();
            this.checkBox_PKSA = new Elegant.Ui.CheckBox();
            this.pictureBox_JPEG = new System.Windows.Forms.PictureBox();
            this.radioButton_SPI = new Elegant.Ui.RadioButton();
            this.radioButton_I2C = new Elegant.Ui.RadioButton();
            this.radioButton_8_Wire = new Elegant.Ui.RadioButton();
            this.radioButton_5_Wire = new Elegant.Ui.RadioButton();
            this.radioButton_4_Wire = new Elegant.Ui.RadioButton();
            this.radioButton_AR1020 = new Elegant.Ui.RadioButton();
            this.radioButton_AR1010 = new Elegant.Ui.RadioButton();
            this.label_Instructions = new Elegant.Ui.Label();
            this.radioButton_Custom = new Elegant.Ui.RadioButton();
            this.radioButton_Dev_Kit = new Elegant.Ui.RadioButton();
            this.pictureBox_Top = new System.Windows.Forms.PictureBox();
            this.label_Info = new Elegant.Ui.Label();
            this.label_Title = new Elegant.Ui.Label();
            this.pictureBox_Intro = new System.Windows.Forms.PictureBox();
            this.panel_Buttons = new System.Windows.Forms.Panel();
            this.button_Cancel = new Elegant.Ui.Button();
            this.button_Next = new Elegant.Ui.Button();
            this.button_Back = new Elegant.Ui.Button();
            this.panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_JPEG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Top)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Intro)).BeginInit();
            this.panel_Buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // formFrameSkinner
            // 
            this.formFrameSkinner.Form = this;
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.radioButton_Mouse);
            this.panel_Main.Controls.Add(this.radioButton_AR1100);
            this.panel_Main.Controls.Add(this.radioButton_Digitizer);
            this.panel_Main.Controls.Add(this.radioButton_DevKit1100);
            this.panel_Main.Controls.Add(this.radioButton_HID);
            this.panel_Main.Controls.Add(this.checkBox_profile);
            this.panel_Main.Controls.Add(this.comboBox_csv);
            this.panel_Main.Controls.Add(this.button_Try_Cal_Again);
            this.panel_Main.Controls.Add(this.button_Try_Again);
            this.panel_Main.Controls.Add(this.checkBox_Startup);
            this.panel_Main.Controls.Add(this.checkBox_Calibrate);
            this.panel_Main.Controls.Add(this.checkBox_TemplateCalibrate);
            this.panel_Main.Controls.Add(this.checkBox_FullScreenCalibrate);
            this.panel_Main.Controls.Add(this.checkBox_AR1000);
            this.panel_Main.Controls.Add(this.checkBox_PKSA);
            this.panel_Main.Controls.Add(this.pictureBox_JPEG);
            this.panel_Main.Controls.Add(this.radioButton_SPI);
            this.panel_Main.Controls.Add(this.radioButton_I2C);
            this.panel_Main.Controls.Add(this.radioButton_8_Wire);
            this.panel_Main.Controls.Add(this.radioButton_5_Wire);
            this.panel_Main.Controls.Add(this.radioButton_4_Wire);
            this.panel_Main.Controls.Add(this.radioButton_AR1020);
            this.panel_Main.Controls.Add(this.radioButton_AR1010);
            this.panel_Main.Controls.Add(this.label_Instructions);
            this.panel_Main.Controls.Add(this.radioButton_Custom);
            this.panel_Main.Controls.Add(this.radioButton_Dev_Kit);
            this.panel_Main.Controls.Add(this.pictureBox_Top);
            this.panel_Main.Controls.Add(this.label_Info);
            this.panel_Main.Controls.Add(this.label_Title);
            this.panel_Main.Controls.Add(this.pictureBox_Intro);
            this.panel_Main.Controls.Add(this.panel_Buttons);
            this.panel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Main.Id = "ad8b3b66-071f-48c6-b1d0-0fbcf4284234";
            this.panel_Main.Location = new System.Drawing.Point(0, 0);
            this.panel_Main.Name = "panel_Main";
            this.panel_Main.Size = new System.Drawing.Size(422, 299);
            this.panel_Main.TabIndex = 2;
            this.panel_Main.Text = "panel1";
            // 
            // radioButton_Mouse
            // 
            this.radioButton_Mouse.Id = "98091352-8764-4238-a903-0708afaa3a82";
            this.radioButton_Mouse.Location = new System.Drawing.Point(285, 193);
            this.radioButton_Mouse.Name = "radioButton_Mouse";
            this.radioButton_Mouse.RadioGroupName = "Mode";
            this.radioButton_Mouse.ScreenTip.Caption = "USB";
            this.radioButton_Mouse.ScreenTip.Text = "Select USB communication\r\nprotocol for the AR1100\r\n";
            this.radioButton_Mouse.Size = new System.Drawing.Size(54, 23);
            this.radioButton_Mouse.TabIndex = 33;
            this.radioButton_Mouse.Text = "Mouse";
            this.radioButton_Mouse.CheckedChanged += new System.EventHandler(this.radioButton_Mouse_CheckedChanged);
            // 
            // radioButton_AR1100
            // 
            this.radioButton_AR1100.Id = "18a0e5d5-0f11-4ad9-a50f-01a790f86c9c";
            this.radioButton_AR1100.Location = new System.Drawing.Point(168, 201);
            this.radioButton_AR1100.Name = "radioButton_AR1100";
            this.radioButton_AR1100.RadioGroupName = "DeviceType";
            this.radioButton_AR1100.Size = new System.Drawing.Size(134, 23);
            this.radioButton_AR1100.TabIndex = 26;
            this.radioButton_AR1100.Text = "AR1100 (USB, Serial)";
            // 
            // radioButton_Digitizer
            // 
            this.radioButton_Digitizer.Id = "dafe28ab-5934-4f9e-b4f0-16bac4382504";
            this.radioButton_Digitizer.Location = new System.Drawing.Point(285, 170);
            this.radioButton_Digitizer.Name = "radioButton_Digitizer";
            this.radioButton_Digitizer.RadioGroupName = "Mode";
            this.radioButton_Digitizer.ScreenTip.Caption = "USB";
            this.radioButton_Digitizer.ScreenTip.Text = "Select USB communication\r\nprotocol for the AR1100\r\n";
            this.radioButton_Digitizer.Size = new System.Drawing.Size(60, 23);
            this.radioButton_Digitizer.TabIndex = 32;
            this.radioButton_Digitizer.Text = "Digitizer";
            this.radioButton_Digitizer.CheckedChanged += new System.EventHandler(this.radioButton_Digitizer_CheckedChanged);
            // 
            // radioButton_DevKit1100
            // 
            this.radioButton_DevKit1100.Id = "6295369a-bf26-4d97-b86e-8c9b9c962c08";
            this.radioButton_DevKit1100.Location = new System.Drawing.Point(168, 188);
            this.radioButton_DevKit1100.Name = "radioButton_DevKit1100";
            this.radioButton_DevKit1100.RadioGroupName = "DevKit";
            this.radioButton_DevKit1100.Size = new System.Drawing.Size(171, 23);
            this.radioButton_DevKit1100.TabIndex = 8;
            this.radioButton_DevKit1100.Text = "AR1100 Dev Kit";
            // 
            // radioButton_HID
            // 
            this.radioButton_HID.Id = "11f98c8f-904d-4153-b283-5b4a8473e925";
            this.radioButton_HID.Location = new System.Drawing.Point(285, 147);
            this.radioButton_HID.Name = "radioButton_HID";
            this.radioButton_HID.RadioGroupName = "Mode";
            this.radioButton_HID.ScreenTip.Caption = "USB";
            this.radioButton_HID.ScreenTip.Text = "Select USB communication\r\nprotocol for the AR1100\r\n";
            this.radioButton_HID.Size = new System.Drawing.Size(79, 23);
            this.radioButton_HID.TabIndex = 31;
            this.radioButton_HID.Text = "HID-Generic";
            this.radioButton_HID.CheckedChanged += new System.EventHandler(this.radioButton_HID_CheckedChanged);
            // 
            // checkBox_profile
            // 
            this.checkBox_profile.Id = "aac9bf1f-e562-4e23-b9e7-af834d65f3b6";
            this.checkBox_profile.Location = new System.Drawing.Point(168, 144);
            this.checkBox_profile.Name = "checkBox_profile";
            this.checkBox_profile.Size = new System.Drawing.Size(143, 23);
            this.checkBox_profile.TabIndex = 24;
            this.checkBox_profile.Text = "Yes, load register profile.";
            this.checkBox_profile.Click += new System.EventHandler(this.checkBox_profile_Click);
            // 
            // comboBox_csv
            // 
            this.comboBox_csv.Id = "87F4929C-A36E-49DA-A82B-6EB8308A4B53";
            this.comboBox_csv.Items.AddRange(this.CsvFinder());
            this.comboBox_csv.Location = new System.Drawing.Point(168, 174);
            this.comboBox_csv.Name = "comboBox1";
            this.comboBox_csv.Size = new System.Drawing.Size(132, 21);
            this.comboBox_csv.TabIndex = 25;
            this.comboBox_csv.SelectedIndexChanged += new System.EventHandler(this.comboBox_csv_Click);
            // 
            // button_Try_Cal_Again
            // 
            this.button_Try_Cal_Again.Id = "2180219b-eaf0-4d16-a7ed-7ff4be2e05f8";
            this.button_Try_Cal_Again.Location = new System.Drawing.Point(330, 164);
            this.button_Try_Cal_Again.Name = "button_Try_Cal_Again";
            this.button_Try_Cal_Again.Size = new System.Drawing.Size(66, 23);
            this.button_Try_Cal_Again.TabIndex = 23;
            this.button_Try_Cal_Again.Text = "Try Again";
            this.button_Try_Cal_Again.Visible = false;
            this.button_Try_Cal_Again.Click += new System.EventHandler(this.button_Try_Cal_Again_Click);
            // 
            // button_Try_Again
            // 
            this.button_Try_Again.Id = "060ac554-6cde-4fda-9e01-cd5931bb316a";
            this.button_Try_Again.Location = new System.Drawing.Point(273, 164);
            this.button_Try_Again.Name = "button_Try_Again";
            this.button_Try_Again.Size = new System.Drawing.Size(66, 23);
            this.button_Try_Again.TabIndex = 22;
            this.button_Try_Again.Text = "Try Again";
            this.button_Try_Again.Visible = false;
            this.button_Try_Again.Click += new System.EventHandler(this.button_Try_Again_Click);
            // 
            // checkBox_Startup
            // 
            this.checkBox_Startup.Id = "7c0c790a-a8c5-447d-b0fc-e1d07e4fba66";
            this.checkBox_Startup.Location = new System.Drawing.Point(168, 167);
            this.checkBox_Startup.Name = "checkBox_Startup";
            this.checkBox_Startup.Size = new System.Drawing.Size(145, 44);
            this.checkBox_Startup.TabIndex = 21;
            this.checkBox_Startup.Text = "Do not run this wizard at start-up next time";
            // 
            // checkBox_Calibrate
            // 
            this.checkBox_Calibrate.Id = "c941b18b-1a3f-496a-8685-c89a844728f1";
            this.checkBox_Calibrate.Location = new System.Drawing.Point(168, 130);
            this.checkBox_Calibrate.Name = "checkBox_Calibrate";
            this.checkBox_Calibrate.Size = new System.Drawing.Size(145, 44);
            this.checkBox_Calibrate.TabIndex = 20;
            this.checkBox_Calibrate.Text = "Skip calibration, I will calibrate at a later time.";
            // 
            // checkBox_TemplateCalibrate
            // 
            this.checkBox_TemplateCalibrate.Id = "0DC16DAA-F581-4491-9E5D-3CE0328347C0";
            this.checkBox_TemplateCalibrate.Location = new System.Drawing.Point(168, 170);
            this.checkBox_TemplateCalibrate.Name = "checkBox_TemplateCalibrate";
            this.checkBox_TemplateCalibrate.Size = new System.Drawing.Size(145, 44);
            this.checkBox_TemplateCalibrate.TabIndex = 21;
            this.checkBox_TemplateCalibrate.Text = "Template calibration.";
            // 
            // checkBox_FullScreenCalibrate
            // 
            this.checkBox_FullScreenCalibrate.Id = "c941b18b-1a2f-496a-8685-c89a844728f1";
            this.checkBox_FullScreenCalibrate.Location = new System.Drawing.Point(168, 210);
            this.checkBox_FullScreenCalibrate.Name = "checkBox_FullScreenCalibrate";
            this.checkBox_FullScreenCalibrate.Size = new System.Drawing.Size(145, 44);
            this.checkBox_FullScreenCalibrate.TabIndex = 21;
            this.checkBox_FullScreenCalibrate.Text = "Fullscreen calibration.";
            // 
            // checkBox_AR1000
            // 
            this.checkBox_AR1000.Id = "9e227676-5d31-4bf2-ae3b-28457ce0949c";
            this.checkBox_AR1000.Location = new System.Drawing.Point(168, 178);
            this.checkBox_AR1000.Name = "checkBox_AR1000";
            this.checkBox_AR1000.Size = new System.Drawing.Size(75, 23);
            this.checkBox_AR1000.TabIndex = 19;
            this.checkBox_AR1000.Text = "AR1000";
            this.checkBox_AR1000.UserInteractionEnabled = false;
            // 
            // checkBox_PKSA
            // 
            this.checkBox_PKSA.Id = "69a44e9f-e2e6-4a70-82fc-4e86ec0f3add";
            this.checkBox_PKSA.Location = new System.Drawing.Point(168, 155);
            this.checkBox_PKSA.Name = "checkBox_PKSA";
            this.checkBox_PKSA.Size = new System.Drawing.Size(75, 23);
            this.checkBox_PKSA.TabIndex = 18;
            this.checkBox_PKSA.Text = "PKSA";
            this.checkBox_PKSA.UserInteractionEnabled = false;
            // 
            // pictureBox_JPEG
            // 
            this.pictureBox_JPEG.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_JPEG.Location = new System.Drawing.Point(121, 132);
            this.pictureBox_JPEG.Name = "pictureBox_JPEG";
            this.pictureBox_JPEG.Size = new System.Drawing.Size(200, 130);
            this.pictureBox_JPEG.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_JPEG.TabIndex = 17;
            this.pictureBox_JPEG.TabStop = false;
            // 
            // radioButton_SPI
            // 
            this.radioButton_SPI.Id = "7db138e8-2d3d-4165-93e2-f03561ec8e3d";
            this.radioButton_SPI.Location = new System.Drawing.Point(168, 178);
            this.radioButton_SPI.Name = "radioButton_SPI";
            this.radioButton_SPI.RadioGroupName = "Protocol";
            this.radioButton_SPI.Size = new System.Drawing.Size(75, 23);
            this.radioButton_SPI.TabIndex = 16;
            this.radioButton_SPI.Text = "SPI";
            // 
            // radioButton_I2C
            // 
            this.radioButton_I2C.Id = "c07622e6-faa8-4c97-83be-429fe37e8142";
            this.radioButton_I2C.Location = new System.Drawing.Point(168, 155);
            this.radioButton_I2C.Name = "radioButton_I2C";
            this.radioButton_I2C.RadioGroupName = "Protocol";
            this.radioButton_I2C.Size = new System.Drawing.Size(75, 23);
            this.radioButton_I2C.TabIndex = 15;
            this.radioButton_I2C.Text = "I2C";
            // 
            // radioButton_8_Wire
            // 
            this.radioButton_8_Wire.Id = "a411e341-eea7-4a61-9d78-8de082d14f25";
            this.radioButton_8_Wire.Location = new System.Drawing.Point(168, 201);
            this.radioButton_8_Wire.Name = "radioButton_8_Wire";
            this.radioButton_8_Wire.RadioGroupName = "ScreenType";
            this.radioButton_8_Wire.Size = new System.Drawing.Size(75, 23);
            this.radioButton_8_Wire.TabIndex = 14;
            this.radioButton_8_Wire.Text = "8 Wire";
            // 
            // radioButton_5_Wire
            // 
            this.radioButton_5_Wire.Id = "69f25c61-7ae5-40d1-b2bc-032d261834d6";
            this.radioButton_5_Wire.Location = new System.Drawing.Point(168, 178);
            this.radioButton_5_Wire.Name = "radioButton_5_Wire";
            this.radioButton_5_Wire.RadioGroupName = "ScreenType";
            this.radioButton_5_Wire.Size = new System.Drawing.Size(75, 23);
            this.radioButton_5_Wire.TabIndex = 13;
            this.radioButton_5_Wire.Text = "5 Wire";
            // 
            // radioButton_4_Wire
            // 
            this.radioButton_4_Wire.Id = "9700eefe-ef77-420e-95b0-ef68399e7796";
            this.radioButton_4_Wire.Location = new System.Drawing.Point(168, 155);
            this.radioButton_4_Wire.Name = "radioButton_4_Wire";
            this.radioButton_4_Wire.RadioGroupName = "ScreenType";
            this.radioButton_4_Wire.Size = new System.Drawing.Size(75, 23);
            this.radioButton_4_Wire.TabIndex = 12;
            this.radioButton_4_Wire.Text = "4 Wire";
            // 
            // radioButton_AR1020
            // 
            this.radioButton_AR1020.Id = "8c434815-2398-4921-908a-ae0af36f5cf4";
            this.radioButton_AR1020.Location = new System.Drawing.Point(168, 178);
            this.radioButton_AR1020.Name = "radioButton_AR1020";
            this.radioButton_AR1020.RadioGroupName = "DeviceType";
            this.radioButton_AR1020.Size = new System.Drawing.Size(117, 23);
            this.radioButton_AR1020.TabIndex = 11;
            this.radioButton_AR1020.Text = "AR102X (I2C, SPI)";
            // 
            // radioButton_AR1010
            // 
            this.radioButton_AR1010.Id = "b56ff8b0-b039-4d46-ac91-59ff85249c63";
            this.radioButton_AR1010.Location = new System.Drawing.Point(168, 155);
            this.radioButton_AR1010.Name = "radioButton_AR1010";
            this.radioButton_AR1010.RadioGroupName = "DeviceType";
            this.radioButton_AR1010.Size = new System.Drawing.Size(117, 23);
            this.radioButton_AR1010.TabIndex = 10;
            this.radioButton_AR1010.Text = "AR101X (USART)";
            // 
            // label_Instructions
            // 
            this.label_Instructions.AutoSize = false;
            this.label_Instructions.Id = "eb7d2053-a458-4b8f-a1a1-563570ac996f";
            this.label_Instructions.Location = new System.Drawing.Point(44, 88);
            this.label_Instructions.Name = "label_Instructions";
            this.label_Instructions.Size = new System.Drawing.Size(316, 65);
            this.label_Instructions.TabIndex = 9;
            this.label_Instructions.Text = "label1";
            this.label_Instructions.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // radioButton_Custom
            // 
            this.radioButton_Custom.Id = "da931033-92a9-4780-8149-c8283dba4bca";
            this.radioButton_Custom.Location = new System.Drawing.Point(168, 211);
            this.radioButton_Custom.Name = "radioButton_Custom";
            this.radioButton_Custom.RadioGroupName = "DevKit";
            this.radioButton_Custom.Size = new System.Drawing.Size(171, 23);
            this.radioButton_Custom.TabIndex = 9;
            this.radioButton_Custom.Text = "Custom Setup";
            // 
            // radioButton_Dev_Kit
            // 
            this.radioButton_Dev_Kit.Id = "7c976f17-56ec-4747-8cd9-d4d87cb7378f";
            this.radioButton_Dev_Kit.Location = new System.Drawing.Point(168, 165);
            this.radioButton_Dev_Kit.Name = "radioButton_Dev_Kit";
            this.radioButton_Dev_Kit.RadioGroupName = "DevKit";
            this.radioButton_Dev_Kit.Size = new System.Drawing.Size(105, 23);
            this.radioButton_Dev_Kit.TabIndex = 7;
            this.radioButton_Dev_Kit.Text = "AR1000 Dev Kit";
            // 
            // pictureBox_Top
            // 
            this.pictureBox_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox_Top.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Top.Image")));
            this.pictureBox_Top.Location = new System.Drawing.Point(165, 0);
            this.pictureBox_Top.Name = "pictureBox_Top";
            this.pictureBox_Top.Size = new System.Drawing.Size(257, 75);
            this.pictureBox_Top.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_Top.TabIndex = 5;
            this.pictureBox_Top.TabStop = false;
            // 
            // label_Info
            // 
            this.label_Info.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Info.Id = "fb23e238-d685-4948-a3ea-eb979a81ebf6";
            this.label_Info.Location = new System.Drawing.Point(253, 149);
            this.label_Info.Name = "label_Info";
            this.label_Info.Size = new System.Drawing.Size(130, 15);
            this.label_Info.TabIndex = 4;
            this.label_Info.Text = "Press \'Next\' to begin.";
            // 
            // label_Title
            // 
            this.label_Title.AutoSize = false;
            this.label_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Title.Id = "4cdb733e-f66e-4f73-9b80-b2339ee35681";
            this.label_Title.Location = new System.Drawing.Point(188, 37);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(243, 38);
            this.label_Title.TabIndex = 3;
            this.label_Title.Text = "Welcome To The AR Configuration Wizard";
            this.label_Title.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBox_Intro
            // 
            this.pictureBox_Intro.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox_Intro.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Intro.Image")));
            this.pictureBox_Intro.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_Intro.Name = "pictureBox_Intro";
            this.pictureBox_Intro.Size = new System.Drawing.Size(165, 261);
            this.pictureBox_Intro.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_Intro.TabIndex = 2;
            this.pictureBox_Intro.TabStop = false;
            // 
            // panel_Buttons
            // 
            this.panel_Buttons.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(213)))), ((int)(((byte)(235)))));
            this.panel_Buttons.Controls.Add(this.button_Cancel);
            this.panel_Buttons.Controls.Add(this.button_Next);
            this.panel_Buttons.Controls.Add(this.button_Back);
            this.panel_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Buttons.Location = new System.Drawing.Point(0, 261);
            this.panel_Buttons.Name = "panel_Buttons";
            this.panel_Buttons.Size = new System.Drawing.Size(422, 38);
            this.panel_Buttons.TabIndex = 1;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Id = "4e782070-5501-4a4b-a109-f2ba1c9e52cd";
            this.button_Cancel.Location = new System.Drawing.Point(341, 8);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(66, 23);
            this.button_Cancel.TabIndex = 2;
            this.button_Cancel.Text = "Cancel";
            // 
            // button_Next
            // 
            this.button_Next.Id = "697f4f20-6b8a-48ed-b7c1-64785d44128c";
            this.button_Next.Location = new System.Drawing.Point(253, 8);
            this.button_Next.Name = "button_Next";
            this.button_Next.Size = new System.Drawing.Size(66, 23);
            this.button_Next.TabIndex = 1;
            this.button_Next.Text = "Next >";
            // 
            // button_Back
            // 
            this.button_Back.Id = "8f119c83-b85e-4e0b-9ee7-9996b8f70914";
            this.button_Back.Location = new System.Drawing.Point(182, 8);
            this.button_Back.Name = "button_Back";
            this.button_Back.Size = new System.Drawing.Size(66, 23);
            this.button_Back.TabIndex = 0;
            this.button_Back.Text = "< Back";
            // 
            // Wizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 299);
            this.Controls.Add(this.panel_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Wizard";
            this.ShowIcon = false;
            this.Text = "AR1000 Configuration Wizard";
            this.Load += new System.EventHandler(this.Wizard_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Wizard_FormClosing);
            this.panel_Main.ResumeLayout(false);
            this.panel_Main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_JPEG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Top)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Intro)).EndInit();
            this.panel_Buttons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
 
        #endregion

        private Elegant.Ui.FormFrameSkinner formFrameSkinner;
        private Elegant.Ui.Panel panel_Main;
        private Elegant.Ui.CheckBox checkBox_Startup;
        /// <summary>
        /// The three calibration choices are radio buttons despite their checkBox_ names.
        /// InitializeComponent gives them no RadioGroupName, so their click handlers enforce the
        /// single selection.
        /// </summary>
        private Elegant.Ui.RadioButton checkBox_Calibrate;
        private Elegant.Ui.RadioButton checkBox_TemplateCalibrate;
        private Elegant.Ui.RadioButton checkBox_FullScreenCalibrate;
        /// <summary>
        /// Status indicators only: UserInteractionEnabled is false, update_comm_status ticks them,
        /// and step 8 relabels them for the AR1100 or PKSA path.
        /// </summary>
        private Elegant.Ui.CheckBox checkBox_AR1000;
        private Elegant.Ui.CheckBox checkBox_PKSA;
        private System.Windows.Forms.PictureBox pictureBox_JPEG;
        /// <summary>
        /// The SPI button doubles as the RS232 choice and the I2C button as the USB choice. Both
        /// are in the "Protocol" radio group.
        /// </summary>
        private Elegant.Ui.RadioButton radioButton_SPI;
        private Elegant.Ui.RadioButton radioButton_I2C;
        private Elegant.Ui.RadioButton radioButton_8_Wire;
        private Elegant.Ui.RadioButton radioButton_5_Wire;
        private Elegant.Ui.RadioButton radioButton_4_Wire;
        private Elegant.Ui.RadioButton radioButton_AR1020;
        private Elegant.Ui.RadioButton radioButton_AR1010;
        private Elegant.Ui.Label label_Instructions;
        private Elegant.Ui.RadioButton radioButton_Custom;
        private Elegant.Ui.RadioButton radioButton_Dev_Kit;
        private System.Windows.Forms.PictureBox pictureBox_Top;
        private Elegant.Ui.Label label_Info;
        private Elegant.Ui.Label label_Title;
        private System.Windows.Forms.PictureBox pictureBox_Intro;
        private System.Windows.Forms.Panel panel_Buttons;
        private Elegant.Ui.Button button_Cancel;
        private Elegant.Ui.Button button_Next;
        private Elegant.Ui.Button button_Back;
        /// <summary>
        /// update_comm_status shows this button on failure codes 0, 2 and 6. Steps 7 and 9 and the
        /// success codes hide it.
        /// </summary>
        private Elegant.Ui.Button button_Try_Again;
        private Elegant.Ui.Button button_Try_Cal_Again;
        private Elegant.Ui.CheckBox checkBox_profile;
        /// <summary>
        /// Items are added once, from CsvFinder, in InitializeComponent. Its Name is set to
        /// "comboBox1" there.
        /// </summary>
        private Elegant.Ui.ComboBox comboBox_csv;
        private Elegant.Ui.RadioButton radioButton_DevKit1100;
        private Elegant.Ui.RadioButton radioButton_AR1100;
        /// <summary>
        /// The Mouse, Digitizer and HID buttons form the "Mode" radio group, which is shown only
        /// after the USB choice on the protocol page.
        /// </summary>
        private Elegant.Ui.RadioButton radioButton_Mouse;
        private Elegant.Ui.RadioButton radioButton_Digitizer;
        private Elegant.Ui.RadioButton radioButton_HID;
 
        #region  File Finders

        /// <summary>
        /// Lists the .csv files in the application's start directory and strips the directory
        /// prefix, so each entry is a bare file name. The string array is returned as object[] so
        /// it can feed ComboBox.Items.AddRange. With no CSV files the array is empty.
        /// </summary>
        private object[] CsvFinder()
        {
            String[] csv_list = System.IO.Directory.GetFiles(Application.StartupPath, "*.csv");
            for (int k = 0; k < csv_list.Length; k++)
            {
                // The + 1 also removes the directory separator. Example: with StartupPath
                // "D:\Tool" (7 characters), "D:\Tool\V1000-9519.csv" loses its first 8 characters
                // and becomes "V1000-9519.csv".
                csv_list[k] = csv_list[k].Remove(0, Application.StartupPath.Length + 1);
            }
            return csv_list;
        }

        #endregion
        /// <summary>
        /// The owning form from the constructor. It is used only to start full-screen calibration
        /// from step 9.
        /// </summary>
        Form1 m_Form1Instance;
    }

}
