using System;
using System.Windows.Forms;

namespace ARConfigurationUtility
{
    /// <summary>
    /// AR1100 USB mode, number of wires, where the command panel and help window dock, and hiding
    /// the configuration page. Every change goes through the main window's own methods.
    /// </summary>
    public partial class Options : Form
    {
        public static thread_update_comm_mode_buttons m_thread_update_comm_mode_buttons;
        public static thread_update_num_wires_combobox m_thread_update_num_wires_combobox;

        /// <summary>
        /// The page is removed once per run, so a later Options window must not remove another tab.
        /// </summary>
        private static bool m_config_page_hidden = false;

        /// <summary>
        /// False while the combo box is filled from the settings and registers, so only a user
        /// choice writes the wire count.
        /// </summary>
        private bool m_OK_to_write_num_wires = true;

        public Options()
        {
            m_thread_update_comm_mode_buttons = new thread_update_comm_mode_buttons(update_comm_mode_buttons);
            m_thread_update_num_wires_combobox = new thread_update_num_wires_combobox(update_num_wires_combobox);
            InitializeComponent();
        }

        private void Options_Load(object sender, EventArgs e)
        {
            update_comm_mode_buttons();
            update_num_wires_combobox();

            // Command panel: 0 left, anything else right. Help: 0 left, 1 right, 2 floating.
            radioButton_CmdLeft.Checked = (Properties.Settings.Default.CmdDockStyle == 0);
            radioButton_CmdRight.Checked = !radioButton_CmdLeft.Checked;
            radioButton_HelpLeft.Checked = (Properties.Settings.Default.HelpDockStyle == 0);
            radioButton_HelpRight.Checked = (Properties.Settings.Default.HelpDockStyle == 1);
            radioButton_HelpFloating.Checked = (Properties.Settings.Default.HelpDockStyle == 2);

            button_HideConfig.Enabled = !m_config_page_hidden;
        }

        private void update_comm_mode_buttons()
        {
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }

            if (InvokeRequired)
            {
                BeginInvoke(new thread_update_comm_mode_buttons(update_comm_mode_buttons));
                return;
            }

            // The AR1100 switches between these three only over USB.
            Communications.COMM_MODE mode = Communications.m_CommMode;
            groupBox_CommMode.Enabled = (mode == Communications.COMM_MODE.USB) ||
                                        (mode == Communications.COMM_MODE.MOUSE) ||
                                        (mode == Communications.COMM_MODE.DIGITIZER);
            radioButton_HID.Checked = (mode == Communications.COMM_MODE.USB);
            radioButton_Mouse.Checked = (mode == Communications.COMM_MODE.MOUSE);
            radioButton_Digitizer.Checked = (mode == Communications.COMM_MODE.DIGITIZER);
        }

        private void update_num_wires_combobox()
        {
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }

            if (InvokeRequired)
            {
                BeginInvoke(new thread_update_num_wires_combobox(update_num_wires_combobox));
                return;
            }

            m_OK_to_write_num_wires = false;

            // The Touch Options register only tells 8 wires (bit 0x02) from 4 or 5.
            int num_wires = Properties.Settings.Default.NumWires;
            if ((Form1.m_RAM_Registers.touchoptions & 0x02) == 0x02)
            {
                num_wires = 8;
            }
            comboBox_NumWires.SelectedItem = num_wires.ToString();
            comboBox_NumWires.Enabled = !(Form1.m_AR1100_is_a_digitizer || Form1.m_AR1100_is_a_mouse);

            m_OK_to_write_num_wires = true;
        }

        private void radioButton_CommMode_Click(object sender, EventArgs e)
        {
            // The controller re-enumerates in the new mode; its arrival updates these buttons.
            if ((sender == radioButton_HID) && (Communications.m_CommMode != Communications.COMM_MODE.USB))
            {
                Form1.m_thread_startup_HID.BeginInvoke(null, null);
            }
            else if ((sender == radioButton_Mouse) && (Communications.m_CommMode != Communications.COMM_MODE.MOUSE))
            {
                Form1.m_thread_startup_mouse.BeginInvoke(null, null);
            }
            else if ((sender == radioButton_Digitizer) && (Communications.m_CommMode != Communications.COMM_MODE.DIGITIZER))
            {
                Form1.m_thread_startup_digitizer.BeginInvoke(null, null);
            }
        }

        private void comboBox_NumWires_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_OK_to_write_num_wires || (comboBox_NumWires.SelectedItem == null))
            {
                return;
            }

            int num_wires = Convert.ToInt32(comboBox_NumWires.SelectedItem);
            Properties.Settings.Default.NumWires = num_wires;
            Communications.UpdateNumWiresBit(num_wires);
        }

        private void radioButton_CmdDock_Click(object sender, EventArgs e)
        {
            Form1.m_thread_update_cmd_pannel_dock((sender == radioButton_CmdLeft) ? 0 : 1);
        }

        private void radioButton_HelpDock_Click(object sender, EventArgs e)
        {
            int style = 2;
            if (sender == radioButton_HelpLeft)
            {
                style = 0;
            }
            else if (sender == radioButton_HelpRight)
            {
                style = 1;
            }
            Form1.m_thread_update_help_dock(style);
        }

        private void button_HideConfig_Click(object sender, EventArgs e)
        {
            m_config_page_hidden = true;
            button_HideConfig.Enabled = false;
            Form1.m_thread_hide_config_page();
        }

        private void Options_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form1.m_options_is_displayed = false;
        }
    }
}
