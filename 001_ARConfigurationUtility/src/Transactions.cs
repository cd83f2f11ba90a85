using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ARConfigurationUtility
{
    /// <summary>
    /// The log window every message goes to, with the report-rate gauge. Only the newest window
    /// is active: each new one takes over the two static delegates, so older ones stop getting
    /// messages, and a closed window drops what is still sent to it.
    /// </summary>
    public partial class Transactions : Form
    {
        public static thread_update_trans_form m_thread_update_trans_form;
        public static thread_update_report_gauge m_thread_update_report_gauge;

        public Transactions()
        {
            // Assigned here, not in Load: callers log right after Show.
            m_thread_update_trans_form = new thread_update_trans_form(update_trans_form);
            m_thread_update_report_gauge = new thread_update_report_gauge(update_report_gauge);
            InitializeComponent();
        }

        /// <summary>
        /// Appends s in colour c. A leader starts it on a new line and a follow ends its line; a
        /// touch report batch is headed by its own line.
        /// </summary>
        private void update_trans_form(bool p_touch_report, string s, Color c, bool p_add_leader, bool p_add_follow)
        {
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }

            if (InvokeRequired)
            {
                BeginInvoke(new thread_update_trans_form(update_trans_form), new object[] { p_touch_report, s, c, p_add_leader, p_add_follow });
                return;
            }

            string text = s;
            if (p_touch_report)
            {
                text = "\nTouch Reports:\n" + text;
            }
            if (p_add_leader)
            {
                text = "\n" + text;
            }
            if (p_add_follow)
            {
                text += "\n";
            }

            int start = richTextBox_Trans.TextLength;
            richTextBox_Trans.AppendText(text);
            richTextBox_Trans.Select(start, richTextBox_Trans.TextLength - start);
            richTextBox_Trans.SelectionColor = c;
            richTextBox_Trans.Select(richTextBox_Trans.TextLength, 0);
            richTextBox_Trans.ScrollToCaret();
        }

        private void update_report_gauge(int p_rps_value, int p_err_value, Form1.PEN_MODE p_pen_mode)
        {
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }

            if (InvokeRequired)
            {
                BeginInvoke(new thread_update_report_gauge(update_report_gauge), new object[] { p_rps_value, p_err_value, p_pen_mode });
                return;
            }

            // The bar stops at the end of the scale; the label keeps the exact count.
            Dundas.Gauges.WinControl.LinearGauge gauge = gaugeContainer_Rate.LinearGauges[0];
            gauge.Pointers[0].Value = Math.Min(p_rps_value, gauge.Scales[0].Maximum);
            label_RPS.Text = String.Format("{0} RPS", p_rps_value);
            label_Errors.Text = String.Format("Errors: {0}", p_err_value);
            label_Errors.ForeColor = (p_err_value > 0) ? Color.Red : SystemColors.ControlText;
            label_Pen.Text = "Pen: " + p_pen_mode.ToString();
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Rich Text (*.rtf)|*.rtf|Text (*.txt)|*.txt";
            dialog.InitialDirectory = Environment.CurrentDirectory;
            dialog.FileName = "Transactions.rtf";

            // Set while the dialog is up, so the main window can tell the log is being saved.
            Form1.m_trans_window_file_dialog_opened = true;
            try
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    if (Path.GetExtension(dialog.FileName).ToLower() == ".txt")
                    {
                        richTextBox_Trans.SaveFile(dialog.FileName, RichTextBoxStreamType.PlainText);
                    }
                    else
                    {
                        richTextBox_Trans.SaveFile(dialog.FileName, RichTextBoxStreamType.RichText);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not save the log: " + ex.Message, Text);
            }
            finally
            {
                Form1.m_trans_window_file_dialog_opened = false;
                dialog.Dispose();
            }
        }
    }
}
