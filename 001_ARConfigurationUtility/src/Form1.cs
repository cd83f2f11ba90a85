/*
 * Builds the form's ribbon interface by constructing every control, suspending layout, setting
 * register editors and pen-mode lists, wiring their change handlers, then continuing setup in
 * numbered helper methods.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Microsoft.Win32;
using System.Drawing.Imaging;
using System.Device.Location;
using System.Security.Permissions;
using System.Threading;
using System.Runtime.ExceptionServices;
using Tub;
using Dundas.Gauges.WinControl;
using Elegant.Ui;

namespace ARConfigurationUtility
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The helper calls must stay last, because each control is created and its layout
        /// suspended here before the helpers continue configuring it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.formFrameSkinner1 = new Elegant.Ui.FormFrameSkinner();
            this.comboBox_PenUpMode = new Elegant.Ui.ComboBox();
            this.comboBox_PenDownMode = new Elegant.Ui.ComboBox();
            this.comboBox_PenMovementMode = new Elegant.Ui.ComboBox();
            this.numericUpDown_PenStateReportDelay = new Elegant.Ui.NumericUpDown();
            this.numericUpDown_PenUpDelay = new Elegant.Ui.NumericUpDown();
            this.checkBox_Enable_Calibrated_Coord = new Elegant.Ui.CheckBox();
            this.numericUpDown_TouchReport_Delay = new Elegant.Ui.NumericUpDown();
            this.numericUpDown_CalibrationInset = new Elegant.Ui.NumericUpDown();
            this.numericUpDown_SleepDelay = new Elegant.Ui.NumericUpDown();
            this.numericUpDown_SpeedThreshold = new Elegant.Ui.NumericUpDown();
            this.numericUpDownAccuracyFilterSlow = new Elegant.Ui.NumericUpDown();
            this.numericUpDown_AccuracyFilterFast = new Elegant.Ui.NumericUpDown();
            this.comboBox_SamplingSlow = new Elegant.Ui.ComboBox();
            this.comboBox_SamplingFast = new Elegant.Ui.ComboBox();
            this.numericUpDown_SensitivityFilter = new Elegant.Ui.NumericUpDown();
            this.numericUpDown_TouchThreshold = new Elegant.Ui.NumericUpDown();
            this.ribbon1 = new Elegant.Ui.Ribbon();
            this.Config = new Elegant.Ui.RibbonTabPage();
            this.ribbonGroup_Tools = new Elegant.Ui.RibbonGroup();
            this.button_PKSA = new Elegant.Ui.Button();
            this.button_EEPROM = new Elegant.Ui.Button();
            this.button_Transactions = new Elegant.Ui.Button();
            this.button_Scripts = new Elegant.Ui.Button();
            this.button_Wizard = new Elegant.Ui.Button();
            this.button_Options = new Elegant.Ui.Button();
            this.ribbonGroup_Threshold = new Elegant.Ui.RibbonGroup();
            this.ribbonGroup_Filter = new Elegant.Ui.RibbonGroup();
            this.ribbonGroup_Calibration = new Elegant.Ui.RibbonGroup();
            this.ribbonGroup_Pen = new Elegant.Ui.RibbonGroup();
            this.ribbonGroup9 = new Elegant.Ui.RibbonGroup();
            this.textBox_Ram_Offset = new Elegant.Ui.TextBox();
            this.textBox_Ram_Value = new Elegant.Ui.TextBox();
            this.button_Ram_Read = new Elegant.Ui.Button();
            this.button_Ram_Write = new Elegant.Ui.Button();
            this.ribbonGroup_AR1100 = new Elegant.Ui.RibbonGroup();
            this.checkBox_EEV = new Elegant.Ui.CheckBox();
            this.checkBox_CALV = new Elegant.Ui.CheckBox();
            this.checkBox_DRT = new Elegant.Ui.CheckBox();
            this.separator1 = new Elegant.Ui.Separator();
            this.numericUpDown_Risetime_Default = new Elegant.Ui.NumericUpDown();
            this.numericUpDown_Risetime_Correction = new Elegant.Ui.NumericUpDown();
            this.numericUpDown_Dither = new Elegant.Ui.NumericUpDown();
            this.checkBox_TEN = new Elegant.Ui.CheckBox();
            this.checkBox_Verbose_Cal = new Elegant.Ui.CheckBox();
            this.checkBox_DRT_Write = new Elegant.Ui.CheckBox();
            this.label1 = new Elegant.Ui.Label();
            this.checkBox_Rise_Time = new Elegant.Ui.CheckBox();
            this.checkBox_RTC = new Elegant.Ui.CheckBox();
            this.checkBox_RTR = new Elegant.Ui.CheckBox();
            this.checkBox_SP = new Elegant.Ui.CheckBox();
            this.checkBox_MM = new Elegant.Ui.CheckBox();
            this.DrawDemo = new Elegant.Ui.RibbonTabPage();
            this.ribbonGroup5 = new Elegant.Ui.RibbonGroup();
            this.button3 = new Elegant.Ui.Button();
            this.button2 = new Elegant.Ui.Button();
            this.toggleButton_Cursor = new Elegant.Ui.ToggleButton();
            this.button8 = new Elegant.Ui.Button();
            this.button_Full_Screen = new Elegant.Ui.Button();
            this.PenColorGroup = new Elegant.Ui.RibbonGroup();
            this.DrawingGroup = new Elegant.Ui.RibbonGroup();
            this.EqualizerDemo = new Elegant.Ui.RibbonTabPage();
            this.POSDemo = new Elegant.Ui.RibbonTabPage();
            this.PictureDemo = new Elegant.Ui.RibbonTabPage();
            this.ribbonGroup6 = new Elegant.Ui.RibbonGroup();
            this.button_Select_Pics = new Elegant.Ui.Button();
            this.gallery_Pics = new Elegant.Ui.Gallery();
            this.button_Edit_Reset = new Elegant.Ui.Button();
            this.button_ArrangePics = new Elegant.Ui.Button();
            this.ribbonGroup7 = new Elegant.Ui.RibbonGroup();
            this.label2 = new Elegant.Ui.Label();
            this.toggleButton_Cycle_Pics = new Elegant.Ui.ToggleButton();
            this.button_Fast_Sildeshow = new Elegant.Ui.Button();
            this.button_Slow_Slideshow = new Elegant.Ui.Button();
            this.Sales = new Elegant.Ui.RibbonTabPage();
            this.progressBar_Status = new Elegant.Ui.ProgressBar();
            this.statusBar1 = new Elegant.Ui.StatusBar();
            this.statusBarNotificationsArea1 = new Elegant.Ui.StatusBarNotificationsArea();
            this.statusBarPane2 = new Elegant.Ui.StatusBarPane();
            this.label_Status = new Elegant.Ui.Label();
            this.statusBarPane3 = new Elegant.Ui.StatusBarPane();
            this.label_XY = new Elegant.Ui.Label();
            this.statusBarControlsArea1 = new Elegant.Ui.StatusBarControlsArea();
            this.statusBarPane1 = new Elegant.Ui.StatusBarPane();
            this.label_PKSA = new Elegant.Ui.Label();
            this.statusBarPane_Version = new Elegant.Ui.StatusBarPane();
            this.label_Version = new Elegant.Ui.Label();
            this.button_Calibrate = new Elegant.Ui.Button();
            this.button_Save_To_EE = new Elegant.Ui.Button();
            this.button_Read_Offset = new Elegant.Ui.Button();
            this.button_Disable = new Elegant.Ui.Button();
            this.button_Enable = new Elegant.Ui.Button();
            this.button_Read_Config = new Elegant.Ui.Button();
            this.panel_Commands = new Elegant.Ui.Panel();
            this.radioButton_Diagnostic = new Elegant.Ui.RadioButton();
            this.radioButton_Basic = new Elegant.Ui.RadioButton();
            this.label21 = new Elegant.Ui.Label();
            this.button_Load_EE_File = new Elegant.Ui.Button();
            this.label6 = new Elegant.Ui.Label();
            this.numericUpDown_Enumdelay = new Elegant.Ui.NumericUpDown();
            this.checkBox_read_fw = new Elegant.Ui.CheckBox();
            this.label5 = new Elegant.Ui.Label();
            this.numericUpDown_Iterations = new Elegant.Ui.NumericUpDown();
            this.label4 = new Elegant.Ui.Label();
            this.radioButton_Rotate = new Elegant.Ui.RadioButton();
            this.radioButton_Mouse = new Elegant.Ui.RadioButton();
            this.radioButton_Dig = new Elegant.Ui.RadioButton();
            this.radioButton_HID = new Elegant.Ui.RadioButton();
            this.label3 = new Elegant.Ui.Label();
            this.numericUpDown_EnumWait = new Elegant.Ui.NumericUpDown();
            this.numericUpDown_toddtest = new Elegant.Ui.NumericUpDown();
            this.button_ToddTest2 = new Elegant.Ui.Button();
            this.button_Todd = new Elegant.Ui.Button();
            this.label_AR1100 = new Elegant.Ui.Label();
            this.label7 = new Elegant.Ui.Label();
            this.label_Commands = new Elegant.Ui.Label();
            this.button_Download_FW = new Elegant.Ui.Button();
            this.button_Toggle_Power = new Elegant.Ui.Button();
            this.button_Reset_PKSA = new Elegant.Ui.Button();
            this.button_Veriify_Comm = new Elegant.Ui.Button();
            this.button_Restore_Defaults = new Elegant.Ui.Button();
            this.timer_Pics = new System.Windows.Forms.Timer(this.components);
            this.timer_Fade = new System.Windows.Forms.Timer(this.components);
            this.timer_Equalizer = new System.Windows.Forms.Timer(this.components);
            this.panel_Scribble = new System.Windows.Forms.Panel();
            this.button_Full_Screen_Back = new Elegant.Ui.Button();
            this.button_Full_Screen_Clear = new Elegant.Ui.Button();
            this.panel_Pics = new Form1.DoubleBufferPicturePanel();
            this.panel_Equalizer = new System.Windows.Forms.Panel();
            this.panel_Begin = new Elegant.Ui.Panel();
            this.label13 = new Elegant.Ui.Label();
            this.label12 = new Elegant.Ui.Label();
            this.label11 = new Elegant.Ui.Label();
            this.dropDown_Cal_Points = new Elegant.Ui.DropDown();
            this.popupMenu3 = new Elegant.Ui.PopupMenu();
            this.button_DD_SkipCalibration = new Elegant.Ui.Button();
            this.button_DD_4Point = new Elegant.Ui.Button();
            this.button_DD_9Point = new Elegant.Ui.Button();
            this.button_DD_25Point = new Elegant.Ui.Button();
            this.dropDown_Num_Wires = new Elegant.Ui.DropDown();
            this.popupMenu2 = new Elegant.Ui.PopupMenu();
            this.button_DD_4Wire = new Elegant.Ui.Button();
            this.button_DD_5Wire = new Elegant.Ui.Button();
            this.button_DD_8Wire = new Elegant.Ui.Button();
            this.dropDown_Comm = new Elegant.Ui.DropDown();
            this.popupMenu1 = new Elegant.Ui.PopupMenu();
            this.button_DD_Mouse = new Elegant.Ui.Button();
            this.button_DD_Digitizer = new Elegant.Ui.Button();
            this.button_DD_HID = new Elegant.Ui.Button();
            this.button_DD_Serial = new Elegant.Ui.Button();
            this.separator2 = new Elegant.Ui.Separator();
            this.button_DD_I2C = new Elegant.Ui.Button();
            this.button_DD_SPI = new Elegant.Ui.Button();
            this.button_DD_USART = new Elegant.Ui.Button();
            this.checkBox_Begin_Screen = new Elegant.Ui.CheckBox();
            this.label9 = new Elegant.Ui.Label();
            this.label10 = new Elegant.Ui.Label();
            this.button_Expert = new Elegant.Ui.Button();
            this.label8 = new Elegant.Ui.Label();
            this.label14 = new Elegant.Ui.Label();
            this.label15 = new Elegant.Ui.Label();
            this.button_Manual = new Elegant.Ui.Button();
            this.label16 = new Elegant.Ui.Label();
            this.label17 = new Elegant.Ui.Label();
            this.label18 = new Elegant.Ui.Label();
            this.label19 = new Elegant.Ui.Label();
            this.label20 = new Elegant.Ui.Label();
            this.button_Begin_Wizard = new Elegant.Ui.Button();
            this.panel_Webbrowser = new Elegant.Ui.Panel();
            this.button_Down = new Elegant.Ui.Button();
            this.button_Up = new Elegant.Ui.Button();
            this.button_Home = new Elegant.Ui.Button();
            this.textBox_Address = new System.Windows.Forms.TextBox();
            this.button_Nav_Right = new Elegant.Ui.Button();
            this.button_Nav_Left = new Elegant.Ui.Button();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.gaugeContainer_Trebel = new Dundas.Gauges.WinControl.GaugeContainer();
            this.gaugeContainer_Freq = new Dundas.Gauges.WinControl.GaugeContainer();
            this.gaugeContainer_High = new Dundas.Gauges.WinControl.GaugeContainer();
            this.gaugeContainer_Volume = new Dundas.Gauges.WinControl.GaugeContainer();
            this.gaugeContainer_Low = new Dundas.Gauges.WinControl.GaugeContainer();
            this.gaugeContainer_Bass = new Dundas.Gauges.WinControl.GaugeContainer();
            this.gaugeContainer_Mid = new Dundas.Gauges.WinControl.GaugeContainer();
            this.panel_POS = new System.Windows.Forms.Panel();
            this.button_Numdec = new Elegant.Ui.Button();
            this.button16 = new Elegant.Ui.Button();
            this.button_Num3 = new Elegant.Ui.Button();
            this.richTextBox_food_items = new System.Windows.Forms.RichTextBox();
            this.button_Num2 = new Elegant.Ui.Button();
            this.button13 = new Elegant.Ui.Button();
            this.button_NumEnter = new Elegant.Ui.Button();
            this.button12 = new Elegant.Ui.Button();
            this.button_Num6 = new Elegant.Ui.Button();
            this.button11 = new Elegant.Ui.Button();
            this.button_Num5 = new Elegant.Ui.Button();
            this.button6 = new Elegant.Ui.Button();
            this.button_Num0 = new Elegant.Ui.Button();
            this.button7 = new Elegant.Ui.Button();
            this.button_Num1 = new Elegant.Ui.Button();
            this.button5 = new Elegant.Ui.Button();
            this.button_Num4 = new Elegant.Ui.Button();
            this.button9 = new Elegant.Ui.Button();
            this.button_NumCL = new Elegant.Ui.Button();
            this.button10 = new Elegant.Ui.Button();
            this.button_Num9 = new Elegant.Ui.Button();
            this.button4 = new Elegant.Ui.Button();
            this.button_Num8 = new Elegant.Ui.Button();
            this.button14 = new Elegant.Ui.Button();
            this.button_Num7 = new Elegant.Ui.Button();
            this.button15 = new Elegant.Ui.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PenStateReportDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PenUpDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TouchReport_Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CalibrationInset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SleepDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SpeedThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAccuracyFilterSlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AccuracyFilterFast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SensitivityFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TouchThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Config)).BeginInit();
            this.Config.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup_Tools)).BeginInit();
            this.ribbonGroup_Tools.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup_Threshold)).BeginInit();
            this.ribbonGroup_Threshold.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup_Filter)).BeginInit();
            this.ribbonGroup_Filter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup_Calibration)).BeginInit();
            this.ribbonGroup_Calibration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup_Pen)).BeginInit();
            this.ribbonGroup_Pen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup9)).BeginInit();
            this.ribbonGroup9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup_AR1100)).BeginInit();
            this.ribbonGroup_AR1100.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Risetime_Default)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Risetime_Correction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Dither)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrawDemo)).BeginInit();
            this.DrawDemo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup5)).BeginInit();
            this.ribbonGroup5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PenColorGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrawingGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EqualizerDemo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.POSDemo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureDemo)).BeginInit();
            this.PictureDemo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup6)).BeginInit();
            this.ribbonGroup6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gallery_Pics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gallery_Pics.Popup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup7)).BeginInit();
            this.ribbonGroup7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Sales)).BeginInit();
            this.statusBar1.SuspendLayout();
            this.statusBarNotificationsArea1.SuspendLayout();
            this.statusBarPane2.SuspendLayout();
            this.statusBarPane3.SuspendLayout();
            this.statusBarControlsArea1.SuspendLayout();
            this.statusBarPane1.SuspendLayout();
            this.statusBarPane_Version.SuspendLayout();
            this.panel_Commands.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Enumdelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Iterations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnumWait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_toddtest)).BeginInit();
            this.panel_Scribble.SuspendLayout();
            this.panel_Pics.SuspendLayout();
            this.panel_Equalizer.SuspendLayout();
            this.panel_Begin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.panel_Webbrowser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeContainer_Trebel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeContainer_Freq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeContainer_High)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeContainer_Volume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeContainer_Low)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeContainer_Bass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeContainer_Mid)).BeginInit();
            this.panel_POS.SuspendLayout();
            this.SuspendLayout();
            // 
            // formFrameSkinner1
            // 
            this.formFrameSkinner1.Form = this;
            // 
            // comboBox_PenUpMode
            // 
            this.comboBox_PenUpMode.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox_PenUpMode.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_PenUpMode.DroppedDown = false;
            this.comboBox_PenUpMode.Editable = false;
            this.comboBox_PenUpMode.FormatInfo = null;
            this.comboBox_PenUpMode.FormatString = "";
            this.comboBox_PenUpMode.FormattingEnabled = false;
            this.comboBox_PenUpMode.Id = "322ddbe6-81b3-4468-a364-b21bf8b5ccc8";
            this.comboBox_PenUpMode.Items.AddRange(new object[] {
            "No Touch Report",
            "P=0",
            "P=1",
            "P=1,P=0",
            "P=0,P=1,P=0",
            "P=0,P=1"});
            this.comboBox_PenUpMode.LabelAreaWidthTemplate = "Movement Mode";
            this.comboBox_PenUpMode.LabelText = "Up Mode";
            this.comboBox_PenUpMode.Location = new System.Drawing.Point(4, 46);
            this.comboBox_PenUpMode.Name = "comboBox_PenUpMode";
            this.comboBox_PenUpMode.ScreenTip.Caption = "TouchMode Register";
            this.comboBox_PenUpMode.ScreenTip.Text = resources.GetString("comboBox_PenUpMode.ScreenTip.Text");
            this.comboBox_PenUpMode.Size = new System.Drawing.Size(103, 22);
            this.comboBox_PenUpMode.Sorted = false;
            this.comboBox_PenUpMode.TabStop = false;
            this.comboBox_PenUpMode.KeyTip = "EU";
            this.comboBox_PenUpMode.Text = "No Touch Report";
            this.comboBox_PenUpMode.TextEditorWidth = 84;
            this.comboBox_PenUpMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_PenUpMode_SelectedIndexChanged);
            // 
            // comboBox_PenDownMode
            // 
            this.comboBox_PenDownMode.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox_PenDownMode.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_PenDownMode.DroppedDown = false;
            this.comboBox_PenDownMode.Editable = false;
            this.comboBox_PenDownMode.FormatInfo = null;
            this.comboBox_PenDownMode.FormatString = "";
            this.comboBox_PenDownMode.FormattingEnabled = false;
            this.comboBox_PenDownMode.Id = "b7ce8297-026c-41d3-ad40-c220cb4ba548";
            this.comboBox_PenDownMode.Items.AddRange(new object[] {
            "No Touch Report",
            "P=0",
            "P=1",
            "P=1,P=0",
            "P=0,P=1,P=0",
            "P=0,P=1"});
            this.comboBox_PenDownMode.LabelAreaWidthTemplate = "Movement Mode";
            this.comboBox_PenDownMode.LabelText = "Down Mode";
            this.comboBox_PenDownMode.Location = new System.Drawing.Point(4, 2);
            this.comboBox_PenDownMode.Name = "comboBox_PenDownMode";
            this.comboBox_PenDownMode.ScreenTip.Caption = "TouchMode Register";
            this.comboBox_PenDownMode.ScreenTip.Text = resources.GetString("comboBox_PenDownMode.ScreenTip.Text");
            this.comboBox_PenDownMode.Size = new System.Drawing.Size(103, 22);
            this.comboBox_PenDownMode.Sorted = false;
            this.comboBox_PenDownMode.TabStop = false;
            this.comboBox_PenDownMode.KeyTip = "ED";
            this.comboBox_PenDownMode.Text = "No Touch Report";
            this.comboBox_PenDownMode.TextEditorWidth = 84;
            this.comboBox_PenDownMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_PenDownMode_SelectedIndexChanged);
            // 
            // comboBox_PenMovementMode
            // 
            this.comboBox_PenMovementMode.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox_PenMovementMode.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_PenMovementMode.DroppedDown = false;
            this.comboBox_PenMovementMode.Editable = false;
            this.comboBox_PenMovementMode.FormatInfo = null;
            this.comboBox_PenMovementMode.FormatString = "";
            this.comboBox_PenMovementMode.FormattingEnabled = false;
            this.comboBox_PenMovementMode.Id = "e61e6799-2c93-4101-8e94-03db5a301a93";
            this.comboBox_PenMovementMode.Items.AddRange(new object[] {
            "No Touch Report",
            "P=0",
            "P=1"});
            this.comboBox_PenMovementMode.LabelAreaWidthTemplate = "Movement Mode";
            this.comboBox_PenMovementMode.LabelText = "Movement Mode";
            this.comboBox_PenMovementMode.Location = new System.Drawing.Point(4, 24);
            this.comboBox_PenMovementMode.Name = "comboBox_PenMovementMode";
            this.comboBox_PenMovementMode.ScreenTip.Caption = "TouchMode Register";
            this.comboBox_PenMovementMode.ScreenTip.Text = resources.GetString("comboBox_PenMovementMode.ScreenTip.Text");
            this.comboBox_PenMovementMode.Size = new System.Drawing.Size(103, 22);
            this.comboBox_PenMovementMode.Sorted = false;
            this.comboBox_PenMovementMode.TabStop = false;
            this.comboBox_PenMovementMode.KeyTip = "EM";
            this.comboBox_PenMovementMode.Text = "No Touch Report";
            this.comboBox_PenMovementMode.TextEditorWidth = 84;
            this.comboBox_PenMovementMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_PenMovementMode_SelectedIndexChanged);
            // 
            // numericUpDown_PenStateReportDelay
            // 
            this.numericUpDown_PenStateReportDelay.BackColor = System.Drawing.SystemColors.Window;
            this.numericUpDown_PenStateReportDelay.BannerTextStyle = System.Drawing.FontStyle.Regular;
            this.numericUpDown_PenStateReportDelay.EditorImage = null;
            this.numericUpDown_PenStateReportDelay.Id = "404192d1-cb98-49d1-84e9-40c7c57e3a2a";
            this.numericUpDown_PenStateReportDelay.LabelAreaWidthTemplate = "State Rprt Delay";
            this.numericUpDown_PenStateReportDelay.LabelText = "State Rprt Delay";
            this.numericUpDown_PenStateReportDelay.Location = new System.Drawing.Point(109, 24);
            this.numericUpDown_PenStateReportDelay.Maximum = new decimal(new int[] {
            
            WM_INPUT,
            0,
            0,
            0});
            this.numericUpDown_PenStateReportDelay.Name = "numericUpDown_PenStateReportDelay";
            this.numericUpDown_PenStateReportDelay.ScreenTip.Caption = "PenStateReportDelay Register";
            this.numericUpDown_PenStateReportDelay.ScreenTip.Text = resources.GetString("numericUpDown_PenStateReportDelay.ScreenTip.Text");
            this.numericUpDown_PenStateReportDelay.Size = new System.Drawing.Size(128, 22);
            this.numericUpDown_PenStateReportDelay.TabStop = false;
            this.numericUpDown_PenStateReportDelay.KeyTip = "ER";
            this.numericUpDown_PenStateReportDelay.TextEditorWidth = 22;
            this.numericUpDown_PenStateReportDelay.ValueChanged += new System.EventHandler(this.numericUpDown_PenStateReportDelay_ValueChanged);
            // 
            // numericUpDown_PenUpDelay
            // 
            this.numericUpDown_PenUpDelay.BackColor = System.Drawing.SystemColors.Window;
            this.numericUpDown_PenUpDelay.BannerTextStyle = System.Drawing.FontStyle.Regular;
            this.numericUpDown_PenUpDelay.EditorImage = null;
            this.numericUpDown_PenUpDelay.Id = "e1e0e0d7-9612-4f65-8126-df743981e3a6";
            this.numericUpDown_PenUpDelay.LabelAreaWidthTemplate = "State Rprt Delay";
            this.numericUpDown_PenUpDelay.LabelText = "Up Delay";
            this.numericUpDown_PenUpDelay.Location = new System.Drawing.Point(109, 2);
            this.numericUpDown_PenUpDelay.Maximum = new decimal(new int[] {
            
            WM_INPUT,
            0,
            0,
            0});
            this.numericUpDown_PenUpDelay.Name = "numericUpDown_PenUpDelay";
            this.numericUpDown_PenUpDelay.ScreenTip.Caption = "PenUpDelay Register";
            this.numericUpDown_PenUpDelay.ScreenTip.Text = resources.GetString("numericUpDown_PenUpDelay.ScreenTip.Text");
            this.numericUpDown_PenUpDelay.Size = new System.Drawing.Size(128, 22);
            this.numericUpDown_PenUpDelay.TabStop = false;
            this.numericUpDown_PenUpDelay.KeyTip = "EP";
            this.numericUpDown_PenUpDelay.TextEditorWidth = 22;
            this.numericUpDown_PenUpDelay.ValueChanged += new System.EventHandler(this.numericUpDown_PenUpDelay_ValueChanged);
            // 
            // checkBox_Enable_Calibrated_Coord
            // 
            this.checkBox_Enable_Calibrated_Coord.Id = "28ad923f-6897-4dc6-bae8-ab43a45850c2";
            this.checkBox_Enable_Calibrated_Coord.Location = new System.Drawing.Point(4, 24);
            this.checkBox_Enable_Calibrated_Coord.Name = "checkBox_Enable_Calibrated_Coord";
            this.checkBox_Enable_Calibrated_Coord.ScreenTip.Caption = "Enable Calibrated Coordinates";
            this.checkBox_Enable_Calibrated_Coord.ScreenTip.Text = "Bit 0 of the TouchOptions Register\r\n\r\nCalibrated Coordinates Enable bit\r\n1 = Enable" +
                "s calibrated coordinates, \r\n       if the controller has been calibrated\r\n0 = Disabl" +
                "es calibrated coordinates";
            this.checkBox_Enable_Calibrated_Coord.Size = new System.Drawing.Size(136, 22);
            this.checkBox_Enable_Calibrated_Coord.TabStop = false;
            this.checkBox_Enable_Calibrated_Coord.KeyTip = "DE";
            this.checkBox_Enable_Calibrated_Coord.Text = "Enable Calibrated Coord";
            this.checkBox_Enable_Calibrated_Coord.CheckedChanged += new System.EventHandler(this.checkBox_Enable_Calibrated_Coord_CheckedChanged);
            // 
            // numericUpDown_TouchReport_Delay
            // 
            this.numericUpDown_TouchReport_Delay.BackColor = System.Drawing.SystemColors.Window;
            this.numericUpDown_TouchReport_Delay.BannerTextStyle = System.Drawing.FontStyle.Regular;
            this.numericUpDown_TouchReport_Delay.EditorImage = null;
            this.numericUpDown_TouchReport_Delay.Id = "00ec6f62-7725-4982-83c1-b46f8c61b170";
            this.numericUpDown_TouchReport_Delay.LabelAreaWidthTemplate = "Touch Report Delay";
            this.numericUpDown_TouchReport_Delay.LabelText = "Touch Report Delay";
            this.numericUpDown_TouchReport_Delay.Location = new System.Drawing.Point(4, 46);
            this.numericUpDown_TouchReport_Delay.Maximum = new decimal(new int[] {
            
            WM_INPUT,
            0,
            0,
            0});
            this.numericUpDown_TouchReport_Delay.Name = "numericUpDown_TouchReport_Delay";
            this.numericUpDown_TouchReport_Delay.ScreenTip.Caption = "TouchReportDelay Register";
            this.numericUpDown_TouchReport_Delay.ScreenTip.Text = resources.GetString("numericUpDown_TouchReport_Delay.ScreenTip.Text");
            this.numericUpDown_TouchReport_Delay.Size = new System.Drawing.Size(45, 22);
            this.numericUpDown_TouchReport_Delay.TabStop = false;
            this.numericUpDown_TouchReport_Delay.KeyTip = "BD";
            this.numericUpDown_TouchReport_Delay.TextEditorWidth = 22;
            this.numericUpDown_TouchReport_Delay.ValueChanged += new System.EventHandler(this.numericUpDown_TouchReport_Delay_ValueChanged);
            // 
            // numericUpDown_CalibrationInset
            // 
            this.numericUpDown_CalibrationInset.BackColor = System.Drawing.SystemColors.Window;
            this.numericUpDown_CalibrationInset.BannerTextStyle = System.Drawing.FontStyle.Regular;
            this.numericUpDown_CalibrationInset.EditorImage = null;
            this.numericUpDown_CalibrationInset.Id = "be4617af-95e7-4943-9e5d-1c6f7cd148db";
            this.numericUpDown_CalibrationInset.LabelAreaWidthTemplate = "Calibration Inset";
            this.numericUpDown_CalibrationInset.LabelText = "Calibration Inset";
            this.numericUpDown_CalibrationInset.Location = new System.Drawing.Point(4, 2);
            this.numericUpDown_CalibrationInset.Maximum = new decimal(new int[] {
            
            40,
            0,
            0,
            0});
            this.numericUpDown_CalibrationInset.Name = "numericUpDown_CalibrationInset";
            this.numericUpDown_CalibrationInset.ScreenTip.Caption = "CalibrationInset Register";
            this.numericUpDown_CalibrationInset.ScreenTip.Text = resources.GetString("numericUpDown_CalibrationInset.ScreenTip.Text");
            this.numericUpDown_CalibrationInset.Size = new System.Drawing.Size(127, 22);
            this.numericUpDown_CalibrationInset.TabStop = false;
            this.numericUpDown_CalibrationInset.KeyTip = "DI";
            this.numericUpDown_CalibrationInset.TextEditorWidth = 22;
            this.numericUpDown_CalibrationInset.ValueChanged += new System.EventHandler(this.numericUpDown_CalibrationInset_ValueChanged);
            // 
            // numericUpDown_SleepDelay
            // 
            this.numericUpDown_SleepDelay.BackColor = System.Drawing.SystemColors.Window;
            this.numericUpDown_SleepDelay.BannerTextStyle = System.Drawing.FontStyle.Regular;
            this.numericUpDown_SleepDelay.EditorImage = null;
            this.numericUpDown_SleepDelay.Id = "2fc11052-fc93-4a62-929a-7fcb975a116a";
            this.numericUpDown_SleepDelay.LabelAreaWidthTemplate = "Sampling Slow";
            this.numericUpDown_SleepDelay.LabelText = "Sleep Delay";
            this.numericUpDown_SleepDelay.Location = new System.Drawing.Point(51, 2);
            this.numericUpDown_SleepDelay.Maximum = new decimal(new int[] {
            
            WM_INPUT,
            0,
            0,
            0});
            this.numericUpDown_SleepDelay.Name = "numericUpDown_SleepDelay";
            this.numericUpDown_SleepDelay.ScreenTip.Caption = "SleepDelay Register";
            this.numericUpDown_SleepDelay.ScreenTip.Text = resources.GetString("numericUpDown_SleepDelay.ScreenTip.Text");
            this.numericUpDown_SleepDelay.Size = new System.Drawing.Size(115, 22);
            this.numericUpDown_SleepDelay.TabStop = false;
            this.numericUpDown_SleepDelay.KeyTip = "BP";
            this.numericUpDown_SleepDelay.TextEditorWidth = 22;
            this.numericUpDown_SleepDelay.ValueChanged += new System.EventHandler(this.numericUpDown_SleepDelay_ValueChanged);
            // 
            // numericUpDown_SpeedThreshold
            // 
            this.numericUpDown_SpeedThreshold.BackColor = System.Drawing.SystemColors.Window;
            this.numericUpDown_SpeedThreshold.BannerTextStyle = System.Drawing.FontStyle.Regular;
            this.numericUpDown_SpeedThreshold.EditorImage = null;
            this.numericUpDown_SpeedThreshold.Id = "3f6d988c-43dc-4114-8ce2-3ac85643cee8";
            this.numericUpDown_SpeedThreshold.LabelAreaWidthTemplate = "Touch Report Delay";
            this.numericUpDown_SpeedThreshold.LabelText = "Speed Threshold";
            this.numericUpDown_SpeedThreshold.Location = new System.Drawing.Point(4, 24);
            this.numericUpDown_SpeedThreshold.Maximum = new decimal(new int[] {
            
            WM_INPUT,
            0,
            0,
            0});
            this.numericUpDown_SpeedThreshold.Name = "numericUpDown_SpeedThreshold";
            this.numericUpDown_SpeedThreshold.ScreenTip.Caption = "SpeedThreshold Register";
            this.numericUpDown_SpeedThreshold.ScreenTip.Text = resources.GetString("numericUpDown_SpeedThreshold.ScreenTip.Text");
            this.numericUpDown_SpeedThreshold.Size = new System.Drawing.Size(45, 22);
            this.numericUpDown_SpeedThreshold.TabStop = false;
            this.numericUpDown_SpeedThreshold.KeyTip = "BS";
            this.numericUpDown_SpeedThreshold.TextEditorWidth = 22;
            this.numericUpDown_SpeedThreshold.ValueChanged += new System.EventHandler(this.numericUpDown_SpeedThreshold_ValueChanged);
            // 
            // numericUpDownAccuracyFilterSlow
            // 
            this.numericUpDownAccuracyFilterSlow.BackColor = System.Drawing.SystemColors.Window;
            this.numericUpDownAccuracyFilterSlow.BannerTextStyle = System.Drawing.FontStyle.Regular;
            this.numericUpDownAccuracyFilterSlow.EditorImage = null;
            this.numericUpDownAccuracyFilterSlow.Id = "d3eefe23-f5f6-492d-9333-4556396263ea";
            this.numericUpDownAccuracyFilterSlow.LabelAreaWidthTemplate = "Accuracy Filter Slow";
            this.numericUpDownAccuracyFilterSlow.LabelText = "Accuracy Filter Slow";
            this.numericUpDownAccuracyFilterSlow.Location = new System.Drawing.Point(4, 2);
            this.numericUpDownAccuracyFilterSlow.Maximum = new decimal(new int[] {
            
            8,
            0,
            0,
            0});
            this.numericUpDownAccuracyFilterSlow.Minimum = new decimal(new int[] {
            
            1,
            0,
            0,
            0});
            this.numericUpDownAccuracyFilterSlow.Name = "numericUpDownAccuracyFilterSlow";
            this.numericUpDownAccuracyFilterSlow.ScreenTip.Caption = "AccuracyFilterSlow Register";
            this.numericUpDownAccuracyFilterSlow.ScreenTip.Text = resources.GetString("numericUpDownAccuracyFilterSlow.ScreenTip.Text");
            this.numericUpDownAccuracyFilterSlow.Size = new System.Drawing.Size(45, 22);
            this.numericUpDownAccuracyFilterSlow.TabStop = false;
            this.numericUpDownAccuracyFilterSlow.KeyTip = "CW";
            this.numericUpDownAccuracyFilterSlow.TextEditorWidth = 22;
            this.numericUpDownAccuracyFilterSlow.Value = new decimal(new int[] {
            
            1,
            0,
            0,
            0});
            this.numericUpDownAccuracyFilterSlow.ValueChanged += new System.EventHandler(this.numericUpDownAccuracyFilterSlow_ValueChanged);
            // 
            // numericUpDown_AccuracyFilterFast
            // 
            this.numericUpDown_AccuracyFilterFast.BackColor = System.Drawing.SystemColors.Window;
            this.numericUpDown_AccuracyFilterFast.BannerTextStyle = System.Drawing.FontStyle.Regular;
            this.numericUpDown_AccuracyFilterFast.EditorImage = null;
            this.numericUpDown_AccuracyFilterFast.Id = "231c0917-b8ea-4a35-8262-7203ce377991";
            this.numericUpDown_AccuracyFilterFast.LabelAreaWidthTemplate = "Accuracy Filter Slow";
            this.numericUpDown_AccuracyFilterFast.LabelText = "Accuracy Filter Fast";
            this.numericUpDown_AccuracyFilterFast.Location = new System.Drawing.Point(4, 24);
            this.numericUpDown_AccuracyFilterFast.Maximum = new decimal(new int[] {
            
            8,
            0,
            0,
            0});
            this.numericUpDown_AccuracyFilterFast.Minimum = new decimal(new int[] {
            
            1,
            0,
            0,
            0});
            this.numericUpDown_AccuracyFilterFast.Name = "numericUpDown_AccuracyFilterFast";
            this.numericUpDown_AccuracyFilterFast.ScreenTip.Caption = "AccuracyFilterFast Register";
            this.numericUpDown_AccuracyFilterFast.ScreenTip.Text = resources.GetString("numericUpDown_AccuracyFilterFast.ScreenTip.Text");
            this.numericUpDown_AccuracyFilterFast.Size = new System.Drawing.Size(45, 22);
            this.numericUpDown_AccuracyFilterFast.TabStop = false;
            this.numericUpDown_AccuracyFilterFast.KeyTip = "CF";
            this.numericUpDown_AccuracyFilterFast.TextEditorWidth = 22;
            this.numericUpDown_AccuracyFilterFast.Value = new decimal(new int[] {
            
            1,
            0,
            0,
            0});
            this.numericUpDown_AccuracyFilterFast.ValueChanged += new System.EventHandler(this.numericUpDown_AccuracyFilterFast_ValueChanged);
            // 
            // comboBox_SamplingSlow
            // 
            this.comboBox_SamplingSlow.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox_SamplingSlow.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_SamplingSlow.DroppedDown = false;
            this.comboBox_SamplingSlow.Editable = false;
            this.comboBox_SamplingSlow.FormatInfo = null;
            this.comboBox_SamplingSlow.FormatString = "";
            this.comboBox_SamplingSlow.FormattingEnabled = false;
            this.comboBox_SamplingSlow.Id = "e54a3799-df53-4f1b-9bef-e2bc0abf4354";
            this.comboBox_SamplingSlow.Items.AddRange(new object[] {
            "1",
            "2",
            "4",
            "8",
            "16",
            "32",
            "64",
            "128"});
            this.comboBox_SamplingSlow.LabelAreaWidthTemplate = "Sampling Slow";
            this.comboBox_SamplingSlow.LabelText = "Sampling Slow";
            this.comboBox_SamplingSlow.Location = new System.Drawing.Point(51, 46);
            this.comboBox_SamplingSlow.Name = "comboBox_SamplingSlow";
            this.comboBox_SamplingSlow.ScreenTip.Caption = "SamplingSlow Register";
            this.comboBox_SamplingSlow.ScreenTip.Text = resources.GetString("comboBox_SamplingSlow.ScreenTip.Text");
            this.comboBox_SamplingSlow.Size = new System.Drawing.Size(115, 22);
            this.comboBox_SamplingSlow.Sorted = false;
            this.comboBox_SamplingSlow.TabStop = false;
            this.comboBox_SamplingSlow.KeyTip = "BW";
            this.comboBox_SamplingSlow.Text = "1";
            this.comboBox_SamplingSlow.TextEditorWidth = 26;
            this.comboBox_SamplingSlow.SelectedIndexChanged += new System.EventHandler(this.comboBox_SamplingSlow_SelectedIndexChanged);
            // 
            // comboBox_SamplingFast
            // 
            this.comboBox_SamplingFast.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox_SamplingFast.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_SamplingFast.DroppedDown = false;
            this.comboBox_SamplingFast.Editable = false;
            this.comboBox_SamplingFast.FormatInfo = null;
            this.comboBox_SamplingFast.FormatString = "";
            this.comboBox_SamplingFast.FormattingEnabled = false;
            this.comboBox_SamplingFast.Id = "efe23134-4122-414d-aa51-6b33d5f846b7";
            this.comboBox_SamplingFast.Items.AddRange(new object[] {
            "1",
            "2",
            "4",
            "8",
            "16",
            "32",
            "64",
            "128"});
            this.comboBox_SamplingFast.LabelAreaWidthTemplate = "Sampling Slow";
            this.comboBox_SamplingFast.LabelText = "Sampling Fast";
            this.comboBox_SamplingFast.Location = new System.Drawing.Point(51, 24);
            this.comboBox_SamplingFast.Name = "comboBox_SamplingFast";
            this.comboBox_SamplingFast.ScreenTip.Caption = "SamplingFast Register";
            this.comboBox_SamplingFast.ScreenTip.Text = resources.GetString("comboBox_SamplingFast.ScreenTip.Text");
            this.comboBox_SamplingFast.Size = new System.Drawing.Size(115, 22);
            this.comboBox_SamplingFast.Sorted = false;
            this.comboBox_SamplingFast.TabStop = false;
            this.comboBox_SamplingFast.KeyTip = "BF";
            this.comboBox_SamplingFast.Text = "1";
            this.comboBox_SamplingFast.TextEditorWidth = 26;
            this.comboBox_SamplingFast.SelectedIndexChanged += new System.EventHandler(this.comboBox_SamplingFast_SelectedIndexChanged);
            // 
            // numericUpDown_SensitivityFilter
            // 
            this.numericUpDown_SensitivityFilter.BackColor = System.Drawing.SystemColors.Window;
            this.numericUpDown_SensitivityFilter.BannerTextStyle = System.Drawing.FontStyle.Regular;
            this.numericUpDown_SensitivityFilter.EditorImage = null;
            this.numericUpDown_SensitivityFilter.Id = "fbfaec03-6622-4547-8756-88bd265b4300";
            this.numericUpDown_SensitivityFilter.LabelAreaWidthTemplate = "Accuracy Filter Slow";
            this.numericUpDown_SensitivityFilter.LabelText = "Sensitivity Filter";
            this.numericUpDown_SensitivityFilter.Location = new System.Drawing.Point(4, 46);
            this.numericUpDown_SensitivityFilter.Maximum = new decimal(new int[] {
            
            WM_INPUT,
            0,
            0,
            0});
            this.numericUpDown_SensitivityFilter.Name = "numericUpDown_SensitivityFilter";
            this.numericUpDown_SensitivityFilter.ScreenTip.Caption = "SensitivityFilter Register";
            this.numericUpDown_SensitivityFilter.ScreenTip.Text = resources.GetString("numericUpDown_SensitivityFilter.ScreenTip.Text");
            this.numericUpDown_SensitivityFilter.Size = new System.Drawing.Size(45, 22);
            this.numericUpDown_SensitivityFilter.TabStop = false;
            this.numericUpDown_SensitivityFilter.KeyTip = "CS";
            this.numericUpDown_SensitivityFilter.TextEditorWidth = 22;
            this.numericUpDown_SensitivityFilter.ValueChanged += new System.EventHandler(this.numericUpDown_SensitivityFilter_ValueChanged);
            // 
            // numericUpDown_TouchThreshold
            // 
            this.numericUpDown_TouchThreshold.BackColor = System.Drawing.SystemColors.Window;
            this.numericUpDown_TouchThreshold.BannerTextStyle = System.Drawing.FontStyle.Regular;
            this.numericUpDown_TouchThreshold.EditorImage = null;
            this.numericUpDown_TouchThreshold.Id = "5dd6e2b4-1c95-495c-80a9-f7afd9bde26f";
            this.numericUpDown_TouchThreshold.LabelAreaWidthTemplate = "Touch Report Delay";
            this.numericUpDown_TouchThreshold.LabelText = "Touch Threshold";
            this.numericUpDown_TouchThreshold.Location = new System.Drawing.Point(4, 2);
            this.numericUpDown_TouchThreshold.Maximum = new decimal(new int[] {
            
            WM_INPUT,
            0,
            0,
            0});
            this.numericUpDown_TouchThreshold.Name = "numericUpDown_TouchThreshold";
            this.numericUpDown_TouchThreshold.ScreenTip.Caption = "TouchThreshold Register";
            this.numericUpDown_TouchThreshold.ScreenTip.Text = resources.GetString("numericUpDown_TouchThreshold.ScreenTip.Text");
            this.numericUpDown_TouchThreshold.Size = new System.Drawing.Size(45, 22);
            this.numericUpDown_TouchThreshold.TabStop = true;
            this.numericUpDown_TouchThreshold.KeyTip = "BT";
            this.numericUpDown_TouchThreshold.TextEditorWidth = 22;
            this.numericUpDown_TouchThreshold.ValueChanged += new System.EventHandler(this.numericUpDown_TouchThreshold_ValueChanged);
            // 
            // ribbon1
            // 
            this.ribbon1.AllowTabPagesSwitchingByMouseWheel = false;
            this.ribbon1.ApplicationButtonAccessibleDescription = null;
            this.ribbon1.ApplicationButtonAccessibleName = null;
            this.ribbon1.ApplicationButtonAnimationEnabled = false;
            this.ribbon1.ApplicationButtonImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("ribbon1.ApplicationButtonImages.Images"))))});
            this.ribbon1.ApplicationButtonStyle = Elegant.Ui.RibbonApplicationButtonStyle.Circular;
            this.ribbon1.CurrentTabPage = this.Config;
            this.ribbon1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbon1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ribbon1.HelpButtonAccessibleDescription = null;
            this.ribbon1.HelpButtonAccessibleName = null;
            this.ribbon1.HelpButtonImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("ribbon1.HelpButtonImages.Images"))))});
            this.ribbon1.HelpButtonVisible = true;
            this.ribbon1.Id = "30cbb171-6653-4a4a-bd36-2d712a36155b";
            this.ribbon1.Location = new System.Drawing.Point(0, 0);
            this.ribbon1.MinimizeButtonAccessibleDescription = null;
            this.ribbon1.MinimizeButtonAccessibleName = null;
            this.ribbon1.MinimizeButtonVisible = false;
            this.ribbon1.Name = "ribbon1";
            this.ribbon1.QuickAccessToolbarPlacementMode = Elegant.Ui.QuickAccessToolbarPlacementMode.AboveRibbon;
            this.ribbon1.Size = new System.Drawing.Size(1130, 144);
            this.ribbon1.TabStop = false;
            this.ribbon1.TabPages.AddRange(new Elegant.Ui.RibbonTabPage[] {
            this.Config,
            this.DrawDemo,
            this.EqualizerDemo,
            this.POSDemo,
            this.PictureDemo,
            this.Sales});
            this.ribbon1.Text = "ribbon1";
            this.ribbon1.HelpButtonClick += new System.EventHandler(this.ribbon1_HelpButtonClick);
            this.ribbon1.CurrentTabPageChanged += new System.EventHandler(this.ribbon1_CurrentTabPageChanged);
            this.ribbon1.PreviewMouseDown += new Elegant.Ui.PreviewMouseEventHandler(this.ribbon1_PreviewMouseDown_1);
            // 
            // Config
            // 
            this.Config.Controls.Add(this.ribbonGroup_Tools);
            this.Config.Controls.Add(this.ribbonGroup_Threshold);
            this.Config.Controls.Add(this.ribbonGroup_Filter);
            this.Config.Controls.Add(this.ribbonGroup_Calibration);
            this.Config.Controls.Add(this.ribbonGroup_Pen);
            this.Config.Controls.Add(this.ribbonGroup9);
            this.Config.Controls.Add(this.ribbonGroup_AR1100);
            this.Config.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Config.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Config.Id = "17212952-6817-4a98-aaa2-c836e2e4b7b2";
            this.Config.KeyTip = null;
            this.Config.Location = new System.Drawing.Point(0, 0);
            this.Config.Name = "Config";
            this.Config.Size = new System.Drawing.Size(1130, 95);
            this.Config.TabStop = false;
            this.Config.Text = "AR1000 Configuration";
            // 
            // ribbonGroup_Tools
            // 
            this.ribbonGroup_Tools.Controls.Add(this.button_PKSA);
            this.ribbonGroup_Tools.Controls.Add(this.button_EEPROM);
            this.ribbonGroup_Tools.Controls.Add(this.button_Transactions);
            this.ribbonGroup_Tools.Controls.Add(this.button_Scripts);
            this.ribbonGroup_Tools.Controls.Add(this.button_Wizard);
            this.ribbonGroup_Tools.Controls.Add(this.button_Options);
            this.ribbonGroup_Tools.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.ribbonGroup_Tools.Id = "892d32ae-04bc-422b-b42c-9cc69099db01";
            this.ribbonGroup_Tools.Location = new System.Drawing.Point(4, 3);
            this.ribbonGroup_Tools.Name = "ribbonGroup_Tools";
            this.ribbonGroup_Tools.Size = new System.Drawing.Size(166, 88);
            this.ribbonGroup_Tools.TabStop = false;
            this.ribbonGroup_Tools.Text = "Tools";
            this.ribbonGroup_Tools.DialogLauncherButtonVisible = false;
            // 
            // button_PKSA
            // 
            this.button_PKSA.Id = "d3448143-a76f-479e-bef5-e1935d55061f";
            this.button_PKSA.InformativenessFixedLevel = "Elegant.Ui.RibbonGroupButtonInformativenessLevel:SmallImageWithText";
            this.button_PKSA.Location = new System.Drawing.Point(4, 2);
            this.button_PKSA.Name = "button_PKSA";
            this.button_PKSA.ScreenTip.Caption = "PICkit Serial Analyzer";
            this.button_PKSA.ScreenTip.Text = "Opens the PICkit Serial\r\nAnalyzer window.";
            this.button_PKSA.Size = new System.Drawing.Size(50, 22);
            this.button_PKSA.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("button_PKSA.SmallImages.Images"))))});
            this.button_PKSA.TabStop = false;
            this.button_PKSA.KeyTip = "AP";
            this.button_PKSA.Text = "PKSA";
            this.button_PKSA.Click += new System.EventHandler(this.button_PKSA_Click);
            // 
            // button_EEPROM
            // 
            this.button_EEPROM.Id = "be16abca-708f-423d-846b-e4eb2c29a34c";
            this.button_EEPROM.InformativenessFixedLevel = "Elegant.Ui.RibbonGroupButtonInformativenessLevel:SmallImageWithText";
            this.button_EEPROM.Location = new System.Drawing.Point(4, 24);
            this.button_EEPROM.Name = "button_EEPROM";
            this.button_EEPROM.ScreenTip.Caption = "EEPROM";
            this.button_EEPROM.ScreenTip.Text = "Opens the EERPOM window.";
            this.button_EEPROM.Size = new System.Drawing.Size(66, 22);
            this.button_EEPROM.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("button_EEPROM.SmallImages.Images"))))});
            this.button_EEPROM.TabStop = false;
            this.button_EEPROM.KeyTip = "AE";
            this.button_EEPROM.Text = "EEPROM";
            this.button_EEPROM.Click += new System.EventHandler(this.button_EEPROM_Click);
            // 
            // button_Transactions
            // 
            this.button_Transactions.Id = "760be2d5-a08e-4c81-8d0a-aa7bae218fc9";
            this.button_Transactions.InformativenessFixedLevel = "Elegant.Ui.RibbonGroupButtonInformativenessLevel:SmallImageWithText";
            this.button_Transactions.Location = new System.Drawing.Point(4, 46);
            this.button_Transactions.Name = "button_Transactions";
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
            InitializeComponentPart7();
        }
    }
}
