namespace ARConfigurationUtility
{
    partial class Form1
    {
        /// <summary>
        /// Slideshow speed buttons, Sales tab, status bar, command panel, timers and the demo panels.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.button_Fast_Sildeshow.Click += new System.EventHandler(this.button_Fast_Sildeshow_Click);
            this.button_Slow_Slideshow.InformativenessFixedLevel = "Elegant.Ui.RibbonGroupButtonInformativenessLevel:LargeImageWithText";
            this.button_Slow_Slideshow.Location = new System.Drawing.Point(226, 2);
            this.button_Slow_Slideshow.Name = "button_Slow_Slideshow";
            this.button_Slow_Slideshow.Size = new System.Drawing.Size(52, 0);
            this.button_Slow_Slideshow.TabStop = false;
            this.button_Slow_Slideshow.Text = "Slow Down Slideshow";
            this.button_Slow_Slideshow.Click += new System.EventHandler(this.button_Slow_Slideshow_Click);
            this.ribbon1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ribbon1_Keypress);
            this.ribbon1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ribbon1_Keypress2);
            this.Sales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Sales.Location = new System.Drawing.Point(0, 0);
            this.Sales.Name = "Sales";
            this.Sales.Size = new System.Drawing.Size(1130, 95);
            this.Sales.TabStop = false;
            this.Sales.Text = "Sales Demo";
            // 
            // statusBar1: notifications (status text, progress, X/Y) left, controls area (device, version) right
            // 
            this.statusBar1.Controls.Add(this.statusBarNotificationsArea1);
            this.statusBar1.Controls.Add(this.statusBarControlsArea1);
            this.statusBar1.ControlsArea = this.statusBarControlsArea1;
            this.statusBar1.NotificationsArea = this.statusBarNotificationsArea1;
            this.statusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBar1.Location = new System.Drawing.Point(0, 1039);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Size = new System.Drawing.Size(1130, 22);
            this.statusBar1.TabIndex = 2;
            this.statusBarNotificationsArea1.Controls.Add(this.statusBarPane2);
            this.statusBarNotificationsArea1.Controls.Add(this.statusBarPane3);
            this.statusBarNotificationsArea1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusBarNotificationsArea1.Name = "statusBarNotificationsArea1";
            this.statusBarNotificationsArea1.Size = new System.Drawing.Size(870, 22);
            this.statusBarPane2.Controls.Add(this.label_Status);
            this.statusBarPane2.Controls.Add(this.progressBar_Status);
            this.statusBarPane2.Location = new System.Drawing.Point(0, 0);
            this.statusBarPane2.Name = "statusBarPane2";
            this.statusBarPane2.Size = new System.Drawing.Size(380, 22);
            this.label_Status.Location = new System.Drawing.Point(5, 3);
            this.label_Status.Name = "label_Status";
            this.label_Status.Size = new System.Drawing.Size(215, 16);
            this.label_Status.Text = "Status:";
            this.progressBar_Status.Location = new System.Drawing.Point(222, 4);
            this.progressBar_Status.Name = "progressBar_Status";
            this.progressBar_Status.Size = new System.Drawing.Size(150, 14);
            this.statusBarPane3.Controls.Add(this.label_XY);
            this.statusBarPane3.Location = new System.Drawing.Point(380, 0);
            this.statusBarPane3.Name = "statusBarPane3";
            this.statusBarPane3.Size = new System.Drawing.Size(150, 22);
            this.label_XY.Location = new System.Drawing.Point(5, 3);
            this.label_XY.Name = "label_XY";
            this.label_XY.Size = new System.Drawing.Size(140, 16);
            this.label_XY.Text = "X: 0, Y: 0";
            this.statusBarControlsArea1.Controls.Add(this.statusBarPane1);
            this.statusBarControlsArea1.Controls.Add(this.statusBarPane_Version);
            this.statusBarControlsArea1.Dock = System.Windows.Forms.DockStyle.Right;
            this.statusBarControlsArea1.Location = new System.Drawing.Point(870, 0);
            this.statusBarControlsArea1.Name = "statusBarControlsArea1";
            this.statusBarControlsArea1.Size = new System.Drawing.Size(260, 22);
            this.statusBarPane1.Controls.Add(this.label_PKSA);
            this.statusBarPane1.Location = new System.Drawing.Point(0, 0);
            this.statusBarPane1.Name = "statusBarPane1";
            this.statusBarPane1.Size = new System.Drawing.Size(110, 22);
            this.label_PKSA.Location = new System.Drawing.Point(26, 3);
            this.label_PKSA.Name = "label_PKSA";
            this.label_PKSA.Size = new System.Drawing.Size(80, 16);
            this.statusBarPane_Version.Controls.Add(this.label_Version);
            this.statusBarPane_Version.Location = new System.Drawing.Point(110, 0);
            this.statusBarPane_Version.Name = "statusBarPane_Version";
            this.statusBarPane_Version.Size = new System.Drawing.Size(150, 22);
            this.label_Version.Location = new System.Drawing.Point(5, 3);
            this.label_Version.Name = "label_Version";
            this.label_Version.Size = new System.Drawing.Size(140, 16);
            this.label_Version.Text = "Ver:";
            // 
            // panel_Commands: docked left or right by Form1_Load (CmdDockStyle); the enum test controls stay hidden
            // 
            this.panel_Commands.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label_AR1100, this.label_Commands, this.label21, this.radioButton_Basic, this.radioButton_Diagnostic,
            this.button_Calibrate, this.button_Save_To_EE, this.button_Read_Config, this.button_Enable, this.button_Disable,
            this.button_Veriify_Comm, this.button_Restore_Defaults, this.button_Download_FW, this.button_Toggle_Power,
            this.button_Reset_PKSA, this.button_Read_Offset, this.button_Load_EE_File, this.checkBox_read_fw,
            this.label4, this.radioButton_HID, this.radioButton_Dig, this.radioButton_Mouse, this.radioButton_Rotate,
            this.label3, this.numericUpDown_EnumWait, this.label7, this.numericUpDown_toddtest, this.label5,
            this.numericUpDown_Iterations, this.label6, this.numericUpDown_Enumdelay, this.button_Todd, this.button_ToddTest2});
            this.panel_Commands.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_Commands.Location = new System.Drawing.Point(0, 144);
            this.panel_Commands.Name = "panel_Commands";
            this.panel_Commands.Size = new System.Drawing.Size(150, 895);
            this.panel_Commands.TabIndex = 3;
            this.label_AR1100.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_AR1100.Location = new System.Drawing.Point(5, 5);
            this.label_AR1100.Name = "label_AR1100";
            this.label_AR1100.Size = new System.Drawing.Size(140, 18);
            this.label_AR1100.Text = "AR1100";
            this.label_Commands.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_Commands.Location = new System.Drawing.Point(5, 25);
            this.label_Commands.Name = "label_Commands";
            this.label_Commands.Size = new System.Drawing.Size(140, 18);
            this.label_Commands.Text = "Commands";
            this.label_Commands.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label_Commands_MouseDown);
            this.label21.Location = new System.Drawing.Point(5, 48);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(140, 16);
            this.label21.Text = "View";
            this.radioButton_Basic.Location = new System.Drawing.Point(5, 66);
            this.radioButton_Basic.Name = "radioButton_Basic";
            this.radioButton_Basic.RadioGroupName = "View";
            this.radioButton_Basic.Size = new System.Drawing.Size(60, 22);
            this.radioButton_Basic.Text = "Basic";
            this.radioButton_Basic.CheckedChanged += new System.EventHandler(this.radioButton_Basic_CheckedChanged);
            this.radioButton_Diagnostic.Location = new System.Drawing.Point(66, 66);
            this.radioButton_Diagnostic.Name = "radioButton_Diagnostic";
            this.radioButton_Diagnostic.RadioGroupName = "View";
            this.radioButton_Diagnostic.Size = new System.Drawing.Size(80, 22);
            this.radioButton_Diagnostic.Text = "Diagnostic";
            this.radioButton_Diagnostic.CheckedChanged += new System.EventHandler(this.radioButton_Diagnostic_CheckedChanged);
            this.button_Calibrate.Location = new System.Drawing.Point(5, 96);
            this.button_Calibrate.Name = "button_Calibrate";
            this.button_Calibrate.Size = new System.Drawing.Size(140, 26);
            this.button_Calibrate.Text = "Ca&librate";
            this.button_Calibrate.Click += new System.EventHandler(this.button_Calibrate_Click);
            this.button_Save_To_EE.Location = new System.Drawing.Point(5, 126);
            this.button_Save_To_EE.Name = "button_Save_To_EE";
            this.button_Save_To_EE.Size = new System.Drawing.Size(140, 26);
            this.button_Save_To_EE.Text = "&Save to EEPROM";
            this.button_Save_To_EE.Click += new System.EventHandler(this.button_Save_To_EE_Click);
            this.button_Read_Config.Location = new System.Drawing.Point(5, 156);
            this.button_Read_Config.Name = "button_Read_Config";
            this.button_Read_Config.Size = new System.Drawing.Size(140, 26);
            this.button_Read_Config.Text = "&Read Config";
            this.button_Read_Config.Click += new System.EventHandler(this.button_Read_Config_Click);
            this.button_Enable.Location = new System.Drawing.Point(5, 186);
            this.button_Enable.Name = "button_Enable";
            this.button_Enable.Size = new System.Drawing.Size(140, 26);
            this.button_Enable.Text = "Enable &Touch";
            this.button_Enable.Click += new System.EventHandler(this.button_Enable_Click);
            this.button_Disable.Location = new System.Drawing.Point(5, 216);
            this.button_Disable.Name = "button_Disable";
            this.button_Disable.Size = new System.Drawing.Size(140, 26);
            this.button_Disable.Text = "Disable T&ouch";
            this.button_Disable.Click += new System.EventHandler(this.button_Disable_Click);
            this.button_Veriify_Comm.Location = new System.Drawing.Point(5, 246);
            this.button_Veriify_Comm.Name = "button_Veriify_Comm";
            this.button_Veriify_Comm.Size = new System.Drawing.Size(140, 26);
            this.button_Veriify_Comm.Text = "&Verify Comm";
            this.button_Veriify_Comm.Click += new System.EventHandler(this.button_Veriify_Comm_Click);
            this.button_Restore_Defaults.Location = new System.Drawing.Point(5, 276);
            this.button_Restore_Defaults.Name = "button_Restore_Defaults";
            this.button_Restore_Defaults.Size = new System.Drawing.Size(140, 26);
            this.button_Restore_Defaults.Text = "Restore Defa&ults";
            this.button_Restore_Defaults.Click += new System.EventHandler(this.button_Restore_Defaults_Click);
            this.button_Download_FW.Location = new System.Drawing.Point(5, 306);
            this.button_Download_FW.Name = "button_Download_FW";
            this.button_Download_FW.Size = new System.Drawing.Size(140, 26);
            this.button_Download_FW.Text = "Update Fir&mware";
            this.button_Download_FW.Click += new System.EventHandler(this.button_Download_FW_Click);
            this.button_Toggle_Power.Location = new System.Drawing.Point(5, 336);
            this.button_Toggle_Power.Name = "button_Toggle_Power";
            this.button_Toggle_Power.Size = new System.Drawing.Size(140, 26);
            this.button_Toggle_Power.Text = "Toggle &Power";
            this.button_Toggle_Power.Click += new System.EventHandler(this.button_Toggle_Power_Click);
            this.button_Reset_PKSA.Location = new System.Drawing.Point(5, 366);
            this.button_Reset_PKSA.Name = "button_Reset_PKSA";
            this.button_Reset_PKSA.Size = new System.Drawing.Size(140, 26);
            this.button_Reset_PKSA.Text = "Reset P&KSA";
            this.button_Reset_PKSA.Click += new System.EventHandler(this.button_Reset_PKSA_Click);
            this.button_Read_Offset.Location = new System.Drawing.Point(5, 396);
            this.button_Read_Offset.Name = "button_Read_Offset";
            this.button_Read_Offset.Size = new System.Drawing.Size(140, 26);
            this.button_Read_Offset.Text = "Read RAM Offset";
            this.button_Read_Offset.Click += new System.EventHandler(this.button_Read_Offset_Click);
            this.button_Load_EE_File.Location = new System.Drawing.Point(5, 426);
            this.button_Load_EE_File.Name = "button_Load_EE_File";
            this.button_Load_EE_File.Size = new System.Drawing.Size(140, 26);
            this.button_Load_EE_File.Text = "Load EE File";
            this.button_Load_EE_File.Visible = false;
            this.button_Load_EE_File.Click += new System.EventHandler(this.button_Load_EE_File_Click);
            this.checkBox_read_fw.Location = new System.Drawing.Point(5, 456);
            this.checkBox_read_fw.Name = "checkBox_read_fw";
            this.checkBox_read_fw.Size = new System.Drawing.Size(140, 22);
            this.checkBox_read_fw.Text = "Read FW";
            this.checkBox_read_fw.Visible = false;
            this.label4.Location = new System.Drawing.Point(5, 482);
            this.label4.Name = "label4";
            this.label4.Text = "Enum Type";
            this.label4.Visible = false;
            this.radioButton_HID.Location = new System.Drawing.Point(5, 500);
            this.radioButton_HID.Name = "radioButton_HID";
            this.radioButton_HID.RadioGroupName = "EnumType";
            this.radioButton_HID.Text = "HID";
            this.radioButton_HID.Visible = false;
            this.radioButton_HID.CheckedChanged += new System.EventHandler(this.radioButton_HID_CheckedChanged);
            this.radioButton_Dig.Location = new System.Drawing.Point(75, 500);
            this.radioButton_Dig.Name = "radioButton_Dig";
            this.radioButton_Dig.RadioGroupName = "EnumType";
            this.radioButton_Dig.Text = "Digitizer";
            this.radioButton_Dig.Visible = false;
            this.radioButton_Dig.CheckedChanged += new System.EventHandler(this.radioButton_Dig_CheckedChanged);
            this.radioButton_Mouse.Location = new System.Drawing.Point(5, 522);
            this.radioButton_Mouse.Name = "radioButton_Mouse";
            this.radioButton_Mouse.RadioGroupName = "EnumType";
            this.radioButton_Mouse.Text = "Mouse";
            this.radioButton_Mouse.Visible = false;
            this.radioButton_Mouse.CheckedChanged += new System.EventHandler(this.radioButton_Mouse_CheckedChanged);
            this.radioButton_Rotate.Location = new System.Drawing.Point(75, 522);
            this.radioButton_Rotate.Name = "radioButton_Rotate";
            this.radioButton_Rotate.RadioGroupName = "EnumType";
            this.radioButton_Rotate.Text = "Rotate";
            this.radioButton_Rotate.Visible = false;
            this.radioButton_Rotate.CheckedChanged += new System.EventHandler(this.radioButton_Rotate_CheckedChanged);
            this.label3.Location = new System.Drawing.Point(5, 550);
            this.label3.Name = "label3";
            this.label3.Text = "Enum Wait";
            this.label3.Visible = false;
            this.numericUpDown_EnumWait.Location = new System.Drawing.Point(85, 548);
            this.numericUpDown_EnumWait.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDown_EnumWait.Name = "numericUpDown_EnumWait";
            this.numericUpDown_EnumWait.Size = new System.Drawing.Size(60, 22);
            this.numericUpDown_EnumWait.Visible = false;
            this.numericUpDown_EnumWait.ValueChanged += new System.EventHandler(this.numericUpDown_EnumWait_ValueChanged);
            this.label7.Location = new System.Drawing.Point(5, 576);
            this.label7.Name = "label7";
            this.label7.Text = "Enum Delay";
            this.label7.Visible = false;
            this.numericUpDown_toddtest.Location = new System.Drawing.Point(85, 574);
            this.numericUpDown_toddtest.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDown_toddtest.Name = "numericUpDown_toddtest";
            this.numericUpDown_toddtest.Size = new System.Drawing.Size(60, 22);
            this.numericUpDown_toddtest.Visible = false;
            this.numericUpDown_toddtest.ValueChanged += new System.EventHandler(this.numericUpDown_toddtest_ValueChanged);
            this.label5.Location = new System.Drawing.Point(5, 602);
            this.label5.Name = "label5";
            this.label5.Text = "Iterations";
            this.label5.Visible = false;
            this.numericUpDown_Iterations.Location = new System.Drawing.Point(85, 600);
            this.numericUpDown_Iterations.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDown_Iterations.Name = "numericUpDown_Iterations";
            this.numericUpDown_Iterations.Size = new System.Drawing.Size(60, 22);
            this.numericUpDown_Iterations.Visible = false;
            this.numericUpDown_Iterations.ValueChanged += new System.EventHandler(this.numericUpDown_Iterations_ValueChanged);
            this.label6.Location = new System.Drawing.Point(5, 628);
            this.label6.Name = "label6";
            this.label6.Text = "Detect Delay";
            this.label6.Visible = false;
            this.numericUpDown_Enumdelay.Location = new System.Drawing.Point(85, 626);
            this.numericUpDown_Enumdelay.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDown_Enumdelay.Name = "numericUpDown_Enumdelay";
            this.numericUpDown_Enumdelay.Size = new System.Drawing.Size(60, 22);
            this.numericUpDown_Enumdelay.Visible = false;
            this.numericUpDown_Enumdelay.ValueChanged += new System.EventHandler(this.numericUpDown_Enumdelay_ValueChanged);
            this.button_Todd.Location = new System.Drawing.Point(5, 654);
            this.button_Todd.Name = "button_Todd";
            this.button_Todd.Size = new System.Drawing.Size(68, 26);
            this.button_Todd.Text = "Test 1";
            this.button_Todd.Visible = false;
            this.button_Todd.Click += new System.EventHandler(this.button_Norvetro_Click);
            this.button_ToddTest2.Location = new System.Drawing.Point(77, 654);
            this.button_ToddTest2.Name = "button_ToddTest2";
            this.button_ToddTest2.Size = new System.Drawing.Size(68, 26);
            this.button_ToddTest2.Text = "Test 2";
            this.button_ToddTest2.Visible = false;
            this.button_ToddTest2.Click += new System.EventHandler(this.button_NorvetroTest2_Click);
            // 
            // timers
            // 
            this.timer_Pics.Interval = 3000;
            this.timer_Pics.Tick += new System.EventHandler(this.timer_Pics_Tick);
            this.timer_Fade.Interval = 20;
            this.timer_Fade.Tick += new System.EventHandler(this.timer_Fade_Tick);
            this.timer_Equalizer.Interval = 100;
            this.timer_Equalizer.Tick += new System.EventHandler(this.timer_Equalizer_Tick);
            // 
            // panel_Scribble (docked by Form1_Load); its two buttons show only in full screen
            // 
            this.panel_Scribble.BackColor = System.Drawing.Color.White;
            this.panel_Scribble.Controls.Add(this.button_Full_Screen_Back);
            this.panel_Scribble.Controls.Add(this.button_Full_Screen_Clear);
            this.panel_Scribble.Location = new System.Drawing.Point(150, 144);
            this.panel_Scribble.Name = "panel_Scribble";
            this.panel_Scribble.Size = new System.Drawing.Size(980, 895);
            this.panel_Scribble.TabIndex = 4;
            this.panel_Scribble.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Scribble_Paint);
            this.panel_Scribble.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_Scribble_MouseDown);
            this.panel_Scribble.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_Scribble_MouseMove);
            this.panel_Scribble.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_Scribble_MouseUp);
            this.panel_Scribble.Resize += new System.EventHandler(this.panel_Scribble_Resize);
            this.button_Full_Screen_Back.Name = "button_Full_Screen_Back";
            this.button_Full_Screen_Back.Size = new System.Drawing.Size(100, 40);
            this.button_Full_Screen_Back.Text = "Back";
            this.button_Full_Screen_Back.Visible = false;
            this.button_Full_Screen_Back.Click += new System.EventHandler(this.button_Full_Screen_Back_Click);
            this.button_Full_Screen_Clear.Name = "button_Full_Screen_Clear";
            this.button_Full_Screen_Clear.Size = new System.Drawing.Size(100, 40);
            this.button_Full_Screen_Clear.Text = "Clear";
            this.button_Full_Screen_Clear.Visible = false;
            this.button_Full_Screen_Clear.Click += new System.EventHandler(this.button_Full_Screen_Clear_Click);
            // 
            // panel_Pics (docked by Form1_Load) holds the equalizer, POS, begin and browser panels
            // 
            this.panel_Pics.BackColor = System.Drawing.Color.MidnightBlue;
            this.panel_Pics.Controls.Add(this.panel_Equalizer);
            this.panel_Pics.Controls.Add(this.panel_POS);
            this.panel_Pics.Controls.Add(this.panel_Begin);
            this.panel_Pics.Controls.Add(this.panel_Webbrowser);
            this.panel_Pics.Controls.Add(this.webBrowser1);
            this.panel_Pics.Location = new System.Drawing.Point(150, 144);
            this.panel_Pics.Name = "panel_Pics";
            this.panel_Pics.Size = new System.Drawing.Size(980, 895);
            this.panel_Pics.TabIndex = 5;
            this.panel_Pics.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Pics_Paint);
            this.panel_Pics.Click += new System.EventHandler(this.panel_Pics_Click);
            this.panel_Pics.DoubleClick += new System.EventHandler(this.panel_Pics_DoubleClick);
            this.panel_Pics.Resize += new System.EventHandler(this.panel_Pics_Resize);
            this.panel_Webbrowser.Visible = false;
            this.webBrowser1.Visible = false;
            this.panel_Equalizer.BackColor = System.Drawing.Color.MidnightBlue;
            this.panel_Equalizer.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.gaugeContainer_Freq, this.gaugeContainer_Bass, this.gaugeContainer_Low, this.gaugeContainer_Mid,
            this.gaugeContainer_High, this.gaugeContainer_Trebel, this.gaugeContainer_Volume});
            this.panel_Equalizer.Location = new System.Drawing.Point(5, 5);
            this.panel_Equalizer.Name = "panel_Equalizer";
            this.panel_Equalizer.Size = new System.Drawing.Size(1032, 680);
            this.panel_Equalizer.Resize += new System.EventHandler(this.panel_Equalizer_Resize);
            // 
            // panel_Begin (moved onto the form by display_begin_window); its controls are set up in Part4
            // 
            this.panel_Begin.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label20, this.label19, this.button_Begin_Wizard, this.label18, this.label17, this.label16,
            this.button_Manual, this.label15, this.label14, this.label11, this.dropDown_Comm, this.label12,
            this.dropDown_Num_Wires, this.label13, this.dropDown_Cal_Points, this.label8, this.button_Expert,
            this.label10, this.label9, this.checkBox_Begin_Screen});
            this.panel_Begin.Location = new System.Drawing.Point(150, 100);
            this.panel_Begin.Name = "panel_Begin";
            this.panel_Begin.Size = new System.Drawing.Size(670, 490);
            this.panel_Begin.TabIndex = 6;
            this.label12.Location = new System.Drawing.Point(394, 254);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 13);
            this.label12.Text = "Wires";
            this.label13.Location = new System.Drawing.Point(394, 286);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(72, 13);
            this.label13.Text = "Calibration";
        }
    }
}
