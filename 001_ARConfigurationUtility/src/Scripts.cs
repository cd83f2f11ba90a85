using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace ARConfigurationUtility
{
    /// <summary>
    /// Runs the command scripts of Communications.SCRIPT_PATH (in the working directory) once, or
    /// in expert mode in a loop that ends on Stop or when a send or read fails.
    /// File format, one script per line; blank lines and lines starting with '#' are skipped:
    ///     Name: command; command; ...
    /// A command is hex bytes, sent as written, optionally followed by "> n", the number of reply
    /// bytes to read: 4 when left out (the controller's acknowledgement), 0 reads nothing.
    /// </summary>
    public partial class Scripts : Form
    {
        public static thread_set_script_expert_mode m_thread_set_script_expert_mode;

        /// <summary>
        /// Set by Communications whenever a read from the device fails, and here when a send fails
        /// or a reply reports an error.
        /// </summary>
        public static volatile bool m_signal_script_loop_error_occured = false;

        private volatile bool m_stop_loop = false;

        private class Script
        {
            public string Name;
            public List<byte[]> Commands = new List<byte[]>();
            public List<int> ReplyLengths = new List<int>();

            public override string ToString()
            {
                return Name;
            }
        }

        public Scripts()
        {
            m_thread_set_script_expert_mode = new thread_set_script_expert_mode(set_expert_mode);
            InitializeComponent();
        }

        private void Scripts_Load(object sender, EventArgs e)
        {
            load_scripts();
            if (Form1.m_expert_mode)
            {
                set_expert_mode();
            }
        }

        private void load_scripts()
        {
            if (!File.Exists(Communications.SCRIPT_PATH))
            {
                Communications.display_error_string("Cannot find script file " + Path.GetFullPath(Communications.SCRIPT_PATH));
                return;
            }

            string[] lines = File.ReadAllLines(Communications.SCRIPT_PATH);
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if ((line.Length == 0) || line.StartsWith("#"))
                {
                    continue;
                }

                Script script = parse_script(line);
                if (script == null)
                {
                    Communications.display_error_string(String.Format("Error: line {0} of {1} is not a valid script, skipped.", i + 1, Communications.SCRIPT_PATH));
                }
                else
                {
                    listBox_Scripts.Items.Add(script);
                }
            }

            if (listBox_Scripts.Items.Count > 0)
            {
                listBox_Scripts.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Returns null when the line does not follow the format.
        /// </summary>
        private static Script parse_script(string p_line)
        {
            int colon = p_line.IndexOf(':');
            if (colon < 1)
            {
                return null;
            }

            Script script = new Script();
            script.Name = p_line.Substring(0, colon).Trim();
            foreach (string command in p_line.Substring(colon + 1).Split(';'))
            {
                if (command.Trim().Length == 0)
                {
                    continue;
                }

                string[] parts = command.Split('>');
                int reply_length = 4;
                if ((parts.Length > 2) ||
                    ((parts.Length == 2) && !int.TryParse(parts[1].Trim(), out reply_length)) ||
                    (reply_length < 0) || (reply_length > 255))
                {
                    return null;
                }

                string[] tokens = parts[0].Split(new char[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
                if ((tokens.Length == 0) || (tokens.Length > 255))
                {
                    return null;
                }

                byte[] data = new byte[tokens.Length];
                for (int i = 0; i < tokens.Length; i++)
                {
                    if (!byte.TryParse(tokens[i], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out data[i]))
                    {
                        return null;
                    }
                }
                script.Commands.Add(data);
                script.ReplyLengths.Add(reply_length);
            }

            return (script.Commands.Count > 0) ? script : null;
        }

        private void button_Run_Click(object sender, EventArgs e)
        {
            Script script = listBox_Scripts.SelectedItem as Script;
            if (script == null)
            {
                return;
            }

            bool loop = checkBox_Loop.Visible && checkBox_Loop.Checked;
            m_stop_loop = false;
            m_signal_script_loop_error_occured = false;
            set_running(true);

            // The commands wait on the device, so they run off the UI thread and Stop stays live.
            Thread thread = new Thread(() => run_script(script, loop));
            thread.IsBackground = true;
            thread.Start();
        }

        private void button_Stop_Click(object sender, EventArgs e)
        {
            m_stop_loop = true;
        }

        private void run_script(Script p_script, bool p_loop)
        {
            // As in EnableDisableTouch: touch reports must not be taken for replies.
            Form1.m_listen_for_event_driven_data = false;
            Communications.Reset_PKSA();

            int passes = 0;
            do
            {
                Communications.display_status_string(false, Color.Blue, "Script: " + p_script.Name);
                for (int i = 0; (i < p_script.Commands.Count) && !m_signal_script_loop_error_occured; i++)
                {
                    run_command(p_script.Commands[i], p_script.ReplyLengths[i]);
                }
                passes++;
                show_on_form(() => label_Passes.Text = "Passes: " + passes.ToString());
            } while (p_loop && !m_stop_loop && !m_signal_script_loop_error_occured);

            if (m_signal_script_loop_error_occured)
            {
                Communications.display_error_string(String.Format("Script \"{0}\" stopped on an error after {1} pass(es).", p_script.Name, passes));
            }
            else
            {
                Communications.display_status_string(false, Color.Blue, String.Format("Script \"{0}\" done, {1} pass(es).", p_script.Name, passes));
            }
            show_on_form(() => set_running(false));
        }

        private static void run_command(byte[] p_command, int p_reply_length)
        {
            byte[] data = (byte[])p_command.Clone();
            string send_str = "";
            if (!Communications.SendData((byte)data.Length, ref data, ref send_str))
            {
                m_signal_script_loop_error_occured = true;
                return;
            }

            if (p_reply_length == 0)
            {
                return;
            }

            // ReadData logs the reply and signals a failed read itself.
            byte[] reply = new byte[Math.Max(p_reply_length, 64)];
            string reply_str = "";
            if (Communications.ReadData((byte)p_reply_length, ref reply, ref reply_str, true))
            {
                // Every reply starts sync, length, status, where status 0 is success.
                if ((p_reply_length >= 3) && ((reply[0] != 0x55) || (reply[2] != 0x00)))
                {
                    Communications.display_error_string(String.Format("Error: script command failed, reply status 0x{0:X2}", reply[2]));
                    m_signal_script_loop_error_occured = true;
                }
            }
        }

        private void show_on_form(MethodInvoker p_update)
        {
            if (!IsDisposed && IsHandleCreated)
            {
                BeginInvoke(p_update);
            }
        }

        private void set_running(bool p_running)
        {
            button_Run.Enabled = !p_running;
            listBox_Scripts.Enabled = !p_running;
            checkBox_Loop.Enabled = !p_running;
            button_Stop.Enabled = p_running;
        }

        /// <summary>
        /// Shows the loop controls.
        /// </summary>
        private void set_expert_mode()
        {
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }

            if (InvokeRequired)
            {
                BeginInvoke(new thread_set_script_expert_mode(set_expert_mode));
                return;
            }

            checkBox_Loop.Visible = true;
            button_Stop.Visible = true;
            label_Passes.Visible = true;
        }

        private void Scripts_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A running loop ends after its current pass.
            m_stop_loop = true;
            Form1.m_scripts_is_displayed = false;
        }
    }
}
