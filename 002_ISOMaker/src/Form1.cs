/*
 * Builds ISO images by composing a command line for an external imaging tool and running it
 * through the Wscript.Shell COM object with late-bound calls. Form1_Load restores a colour scheme
 * from the Theme.acstyle text file and disables each bundled boot-image option whose file is
 * missing from the working directory. TrackBar1_Scroll writes the chosen scheme back to that file.
 * The browse buttons fill the source, output and boot-image fields, and Button9_Click checks them
 * before launching the tool. TextBox5 keeps the last output path so Button11_Click_1 can hand it
 * to the system burner, while Timer1 steps ProgressBar1 and its percentage label.
 */
using Elegant.Ui;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ISO_Maker
{
    public partial class Form1
    {

        private void Button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies SelectedPath whatever the dialog returns, so cancelling writes back the
        /// previously chosen folder, or an empty string on first use.
        /// </summary>
        private void Button6_Click(object sender, EventArgs e)
        {
            fbd.ShowDialog();
            TextBox1.Text = fbd.SelectedPath.ToString();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The designer creates Timer1 with Enabled set to true, so it is stopped here to keep
            // the progress bar still until a build starts.
            Timer1.Stop();
            Label7.Text = "0%";
            ProgressBar1.Value = 0;
            BackColor = Color.AliceBlue;
            // The bootable-image controls stay hidden until CheckBox1 is ticked;
            // CheckBox1_CheckedChanged shows and hides them together.
            TextBox4.Visible = false;
            Label4.Visible = false;
            Button8.Visible = false;
            xp.Visible = false;
            vista.Visible = false;
            // Applies the default skin first, so any scheme value outside 0 to 3 read below leaves
            // this skin in place.
            SkinManager.LoadEmbeddedTheme(EmbeddedTheme.DeepBlue, Product.Elegant);
            string path;
            // Relative names resolve against the current working directory. A disabled box makes
            // its CheckedChanged handler show an error instead of acting.
            if (!System.IO.File.Exists("xpboot.img"))
                xp.Enabled = false;
            if (!System.IO.File.Exists("vistaboot.img"))
                vista.Enabled = false;
            // Creates or opens the key under HKEY_LOCAL_MACHINE and discards the returned handle.
            My.MyProject.Computer.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Dratenia\ISO Image Maker");
            // On first run the file is created and seeded with "0", so the parse below always has
            // a number to read. Disposing the stream releases the handle before WriteAllText
            // reopens the file.
            if ((!System.IO.File.Exists("Theme.acstyle")))
            {
                System.IO.File.Create("Theme.acstyle").Dispose();
                SkinManager.LoadEmbeddedTheme(EmbeddedTheme.DeepBlue, Product.Elegant);
                System.IO.File.WriteAllText("Theme.acstyle", Conversions.ToString(0));
            }

            path = System.IO.File.ReadAllText("Theme.acstyle");
            if ((Conversions.ToDouble(path) == 0))
            {
                TrackBar1.Value = 0;
                SkinManager.LoadEmbeddedTheme(EmbeddedTheme.DeepBlue, Product.Elegant);
                BackColor = Color.AliceBlue;
                // Rewriting the matched value normalises the file, so "0.0" is read as 0 and saved
                // back as "0".
                System.IO.File.WriteAllText("Theme.acstyle", Conversions.ToString(0));
            }
            else
            {
                if ((Conversions.ToDouble(path) == 1))
                {
                    TrackBar1.Value = 1;
                    SkinManager.LoadEmbeddedTheme(EmbeddedTheme.Silver, Product.Elegant);
                    BackColor = Color.WhiteSmoke;
                    System.IO.File.WriteAllText("Theme.acstyle", Conversions.ToString(1));
                }
                else
                {
                    if ((Conversions.ToDouble(path) == 2))
                    {
                        TrackBar1.Value = 2;
                        SkinManager.LoadEmbeddedTheme(EmbeddedTheme.Silver, Product.Elegant);
                        BackColor = Color.Gainsboro;
                        System.IO.File.WriteAllText("Theme.acstyle", Conversions.ToString(2));
                    }
                    else
                    {
                        if ((Conversions.ToDouble(path) == 3))
                        {
                            TrackBar1.Value = 3;
                            SkinManager.LoadEmbeddedTheme(EmbeddedTheme.Silver, Product.Elegant);
                            BackColor = Color.GhostWhite;
                            System.IO.File.WriteAllText("Theme.acstyle", Conversions.ToString(3));
                        }
                    }
                }
            }
        }

        private void Button7_Click(object sender, EventArgs e)
        {
            sfd.ShowDialog();
            TextBox2.Text = sfd.FileName.ToString();
        }

        private void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking also clears xp and vista, so ticking CheckBox1 again starts with no
            // bundled boot image chosen.
            if (CheckBox1.Checked == true)
            {
                TextBox4.Visible = true;
                Label4.Visible = true;
                Button8.Visible = true;
                xp.Visible = true;
                vista.Visible = true;
                TextBox4.Focus();
            }
            else
            {
                TextBox4.Visible = false;
                Label4.Visible = false;
                Button8.Visible = false;
                xp.Visible = false;
                vista.Visible = false;
                xp.Checked = false;
                vista.Checked = false;
            }
        }

        private void Button8_Click(object sender, EventArgs e)
        {
            // FileName keeps its previous value if the dialog is cancelled, so the field is
            // overwritten with that value.
            opd.ShowDialog();
            TextBox4.Text = opd.FileName.ToString();
        }

        private void Button9_Click(object sender, EventArgs e)
        {
            // Resets the progress display before validation, so each attempt starts from the bar's
            // Minimum.
            Timer1.Enabled = false;
            ProgressBar1.Value = ProgressBar1.Minimum;
            Label7.Text = "0%";
            object path;
            object shell;
            // Checks run in order: the source directory must exist, then the volume label in
            // TextBox3 must be non-empty.
            if (!System.IO.Directory.Exists(TextBox1.Text))
            {
                Interaction.MsgBox("Source directory does not exist.", MsgBoxStyle.Exclamation, "Error");
                TextBox1.Focus();
            }
            else if ((Operators.CompareString(TextBox3.Text, "", false) == 0))
            {
                if ((Operators.CompareString(TextBox1.Text, "", false) == 0))
                {
                    Interaction.MsgBox("Plaese enter path of source directory.", MsgBoxStyle.Information, "Source directory");
                    TextBox1.Focus();
                }
                else
                {
                    Interaction.MsgBox("Please enter a label.", MsgBoxStyle.Information, "Disc Label");
                    TextBox3.Focus();
                }
                
            }
            else
            {
                // The custom boot image in TextBox4 is checked only when bootable is ticked and
                // neither bundled box is chosen. It must be non-empty and name an existing file.
                if (CheckBox1.Checked == true && !(xp.Checked || vista.Checked))
                {
                    if ((Operators.CompareString(TextBox4.Text, "", false) == 0))
                    {
                        Interaction.MsgBox("Please enter specific bootable image file path.", MsgBoxStyle.Information, "File path");
                        return;
                    }

                    if ((!System.IO.File.Exists(TextBox4.Text)))
                    {
                        Interaction.MsgBox("Invalid image file path, please enter correct path.", MsgBoxStyle.Exclamation, "Error");
                        return;
                    }

                }

                // The save dialog's result is checked here. If it is cancelled, nothing is run.
                if (sfd.ShowDialog() == DialogResult.Cancel)
                    return;
                TextBox2.Text = sfd.FileName.ToString();
                TextBox5.Text = TextBox2.Text;
                // Every launch below goes through this COM object by name, so the shell must be
                // registered on the machine. Run is called with a single argument, so it returns
                // without waiting for the tool to finish.
                shell = RuntimeHelpers.GetObjectValue(Interaction.CreateObject("Wscript.Shell", ""));
                // Double quotes and backslashes are removed before the label is wrapped in the
                // quotes resource, so the label stays one argument. For example, My "Disc\ becomes
                // My Disc.
                string label = My.Resources.Resources.quotes.ToString() + TextBox3.Text.Replace("\"", "").Replace("\\", "") + My.Resources.Resources.quotes.ToString();
                if (CheckBox1.Checked == true)
                {
                    if (xp.Checked)
                    {
                        // A bundled image replaces any custom path, so the custom field is
                        // cleared.
                        TextBox4.Text = "";
                        // Argument order is the label, the fixed switches, -b with the boot image,
                        // then the source folder and the output file, each wrapped in the quotes
                        // resource. For example, label Backup with source C:\Data gives -l,
                        // Backup, the switches, -bxpboot.img, C:\Data, then the output path.
                        path = "cdimg.exe -l" + label + " -h -n -o -m -b" + My.Resources.Resources.quotes.ToString() + "xpboot.img" + My.Resources.Resources.quotes.ToString() + " " + My.Resources.Resources.quotes.ToString() + TextBox1.Text + My.Resources.Resources.quotes.ToString() + " " + My.Resources.Resources.quotes.ToString() + TextBox2.Text + My.Resources.Resources.quotes.ToString();
                        object[] Args;
                        bool[] CopyBack;
                        Args = new object[1] { RuntimeHelpers.GetObjectValue(path) };
                        CopyBack = new bool[1] { true };
                        // CopyBack set to true lets LateCall write a by-reference argument back
                        // into Args[0], which the next line copies into path.
                        NewLateBinding.LateCall(shell, null, "Run", Args, null, null, CopyBack, true);
                        if (CopyBack[0])
                            path = RuntimeHelpers.GetObjectValue(Args[0]);
                        // The output field is cleared after launch, while TextBox5 keeps the same
                        // path for Button11_Click_1.
                        TextBox2.Text = "";
                    }
                    else if (vista.Checked)
                    {
                        TextBox4.Text = "";
                        path = "cdimg.exe -l" + label + " -h -n -o -m -b" + My.Resources.Resources.quotes.ToString() + "vistaboot.img" + My.Resources.Resources.quotes.ToString() + " " + My.Resources.Resources.quotes.ToString() + TextBox1.Text + My.Resources.Resources.quotes.ToString() + " " + My.Resources.Resources.quotes.ToString() + TextBox2.Text + My.Resources.Resources.quotes.ToString();
                        object[] Args1;
                        bool[] CopyBack1;
                        Args1 = new object[1] { RuntimeHelpers.GetObjectValue(path) };
                        CopyBack1 = new bool[1] { true };
                        NewLateBinding.LateCall(shell, null, "Run", Args1, null, null, CopyBack1, true);
                        if (CopyBack1[0])
                            path = RuntimeHelpers.GetObjectValue(Args1[0]);
                        TextBox2.Text = "";
                    }
                    else
                    {
                        // The same layout as the bundled cases, with the user's file from TextBox4
                        // after -b.
                        path = "cdimg.exe -l" + label + " -h -n -o -m -b" + My.Resources.Resources.quotes.ToString() + TextBox4.Text + My.Resources.Resources.quotes.ToString() + " " + My.Resources.Resources.quotes.ToString() + TextBox1.Text + My.Resources.Resources.quotes.ToString() + " " + My.Resources.Resources.quotes.ToString() + TextBox2.Text + My.Resources.Resources.quotes.ToString();
                        object[] Args2;
                        bool[] CopyBack2;
                        Args2 = new object[1] { RuntimeHelpers.GetObjectValue(path) };
                        CopyBack2 = new bool[1] { true };
                        NewLateBinding.LateCall(shell, null, "Run", Args2, null, null, CopyBack2, true);
                        if (CopyBack2[0])
                            path = RuntimeHelpers.GetObjectValue(Args2[0]);
                        TextBox2.Text = "";
                        // The bootable branches never start Timer1, so the progress bar is not
                        // advanced for these builds.
                        Timer1.Stop();
                        Timer1.Enabled = false;
                    }
                    // Returning here keeps bootable builds from reaching the plain-image path
                    // below.
                    return;
                }

                // Cancelling this dialog also stops Timer1, so no progress ticks run without a
                // launch.
                if (sfd.ShowDialog() == DialogResult.Cancel)
                {
                    Timer1.Stop();
                    Timer1.Enabled = false;
                    return;
                }
                TextBox2.Text = sfd.FileName.ToString();
                TextBox5.Text = TextBox2.Text;

                // The same command as the bootable branches, without the -b boot-image argument.
                path = "cdimg.exe -l" + label + " -h -n -o -m " + My.Resources.Resources.quotes.ToString() + TextBox1.Text + My.Resources.Resources.quotes.ToString() + " " + My.Resources.Resources.quotes.ToString() + TextBox2.Text + My.Resources.Resources.quotes.ToString();
                // Progress is driven by time, not by the tool: one step now, then Timer1_Tick adds
                // 1 every 50 ms. Starting from 0, the bar reaches 100 after 99 ticks, about 5
                // seconds.
                Timer1.Enabled = true;
                Timer1.Start();
                ProgressBar1.Value += 1;
                // Value is shown directly as a percentage, which holds because Maximum is 100.
                Label7.Text = Conversions.ToString(ProgressBar1.Value) + "%";
                if ((ProgressBar1.Value == 100))
                    Timer1.Stop();
                object[] Args3;
                bool[] CopyBack3;
                Args3 = new object[1] { RuntimeHelpers.GetObjectValue(path) };
                CopyBack3 = new bool[1] { true };
                NewLateBinding.LateCall(shell, null, "Run", Args3, null, null, CopyBack3, true);
                if (CopyBack3[0])
                    path = RuntimeHelpers.GetObjectValue(Args3[0]);
                TextBox2.Text = "";
            }
        }

        private void Button7_Click_1(object sender, EventArgs e)
        {
            TextBox1.Text = "";
            TextBox2.Text = "";
            TextBox3.Text = "";
            TextBox4.Text = "";
            TextBox5.Text = "";
            // Unticking CheckBox1 raises its CheckedChanged handler, which hides the bootable
            // controls again.
            CheckBox1.Checked = false;
            xp.Checked = false;
            vista.Checked = false;
            var bar = ProgressBar1;
            // With Minimum raised to 1, the reset in Button9_Click later sets Value to 1 rather
            // than 0.
            bar.Minimum = 1;
            bar.Maximum = 100;
            bar.Value = 1;
            bar.Step = 1;
            Label7.Text = "0%";
        }

        private void Button10_Click(object sender, EventArgs e)
        {
            // Opens SplashScreen1 modally and blocks this form until it closes.
            My.MyProject.Forms.SplashScreen1.ShowDialog();
        }

        private void xp_CheckedChanged(object sender, EventArgs e)
        {
            // This handler runs for both check and uncheck. Ticking a box clears the other, which
            // keeps at most one bundled boot sector selected at a time.
            if ((xp.Enabled == false))
                Interaction.MsgBox("'xpboot.img' file is missing, application does not allows to use this option.", MsgBoxStyle.Exclamation, "Error");
            else if (xp.Checked && (vista.Checked == true))
                vista.Checked = false;
        }

        private void vista_CheckedChanged(object sender, EventArgs e)
        {
            // Works like xp_CheckedChanged with the boxes swapped. The message appears on any
            // change while the box is disabled, which Form1_Load does when vistaboot.img is
            // absent.
            if ((vista.Enabled == false))
                Interaction.MsgBox("'vistaboot.img' file is missing, application does not allows to use this option.", MsgBoxStyle.Exclamation, "Error");
            else if (vista.Checked && (xp.Checked == true))
                xp.Checked = false;
        }

        private void fbd_HelpRequest(object sender, EventArgs e)
        {
        }

        private void Button11_Click(object sender, EventArgs e)
        {
        }

        private void TrackBar1_Scroll(object sender, EventArgs e)
        {
            string label8Text;
            // Creates an empty scheme file if none exists, so the read that follows does not
            // throw.
            if(!System.IO.File.Exists("Theme.acstyle"))
                System.IO.File.Create("Theme.acstyle").Dispose();
            label8Text = System.IO.File.ReadAllText("Theme.acstyle");

            // TrackBar1 runs from 0 to 3, and each position sets a skin and a background and saves
            // its index. For example, position 2 loads the Black skin, sets Gainsboro and writes
            // "2".
            if (TrackBar1.Value == 0)
            {
                SkinManager.LoadEmbeddedTheme(EmbeddedTheme.DeepBlue, Product.Elegant);
                BackColor = Color.AliceBlue;
                System.IO.File.WriteAllText("Theme.acstyle", Conversions.ToString(0));
            }

            if (TrackBar1.Value == 1)
            {
                SkinManager.LoadEmbeddedTheme(EmbeddedTheme.Silver, Product.Elegant);
                BackColor = Color.WhiteSmoke;
                System.IO.File.WriteAllText("Theme.acstyle", Conversions.ToString(1));
            }

            if (TrackBar1.Value == 2)
            {
                SkinManager.LoadEmbeddedTheme(EmbeddedTheme.Black, Product.Elegant);
                BackColor = Color.Gainsboro;
                System.IO.File.WriteAllText("Theme.acstyle", Conversions.ToString(2));
            }

            if (TrackBar1.Value == 3)
            {
                SkinManager.LoadEmbeddedTheme(EmbeddedTheme.Office2010Silver, Product.Elegant);
                BackColor = Color.White;
                System.IO.File.WriteAllText("Theme.acstyle", Conversions.ToString(3));
            }

        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            // Runs every 50 ms and raises Value by 1 until it reaches 100. Calling Start on the
            // running timer leaves it running.
            Timer1.Start();
            ProgressBar1.Value += 1;
            Label7.Text = Conversions.ToString(ProgressBar1.Value) + "%";
            if ((ProgressBar1.Value == 100))
                Timer1.Stop();
        }

        private void Button11_Click_1(object sender, EventArgs e)
        {
            string x86;
            // The fixed system path decides whether burning is offered at all: if that file is
            // absent, only a message is shown.
            x86 = "C:\\Windows\\SYSTEM32\\isoburn.exe";
            object Wscript;
            object Exe;
            if ((!System.IO.File.Exists(x86)))
                Interaction.MsgBox("Burn ISO feature supports only in Windows 7", MsgBoxStyle.Information, "Burn ISO");
            else if (System.IO.File.Exists(TextBox5.Text))
            {
                Wscript = RuntimeHelpers.GetObjectValue(Interaction.CreateObject("Wscript.shell", ""));
                Exe = x86;
                // Builds the burner path, a space, then the ISO path wrapped in the quotes
                // resource, as the single argument to the shell's run method.
                object[] argsArray = new object[1] { Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Exe, " "), My.Resources.Resources.quotes), TextBox5.Text), My.Resources.Resources.quotes) };
                NewLateBinding.LateCall(Wscript, null, "run", argsArray, null, null, null, true);
            }
            else
            {
                Interaction.MsgBox("Destination ISO file not found.", MsgBoxStyle.Information, "Burn ISO");
            }
        }

        private void sfd_Disposed(object sender, EventArgs e)
        {
            // Wired to the save dialog's Disposed event in the sfd property setter, so disposing
            // that dialog closes the form.
            Close();
        }

        private void sfd_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

    }

}
