namespace ISO_Maker {
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    
    
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Form1 : System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components;
        [System.Runtime.CompilerServices.AccessedThroughProperty("formFrameSkinner")]
        private Elegant.Ui.FormFrameSkinner _formFrameSkinner;  
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button3")]
        private Elegant.Ui.Button _Button3;      
        [System.Runtime.CompilerServices.AccessedThroughProperty("Separator1")]
        private Elegant.Ui.Separator _Separator1;       
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button2")]
        private Elegant.Ui.Button _Button2;       
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button1")]
        private Elegant.Ui.Button _Button1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("ApplicationMenu1")]
        private Elegant.Ui.ApplicationMenu _ApplicationMenu1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button4")]
        private Elegant.Ui.Button _Button4;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button5")]
        private Elegant.Ui.Button _Button5;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label2")]
        private Elegant.Ui.Label _Label2;
        [System.Runtime.CompilerServices.AccessedThroughProperty("TextBox2")]
        private Elegant.Ui.TextBox _TextBox2;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label1")]
        private Elegant.Ui.Label _Label1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("TextBox1")]
        private Elegant.Ui.TextBox _TextBox1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("CheckBox1")]
        private Elegant.Ui.CheckBox _CheckBox1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button6")]
        private Elegant.Ui.Button _Button6;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label3")]
        private Elegant.Ui.Label _Label3;
        [System.Runtime.CompilerServices.AccessedThroughProperty("TextBox3")]
        private Elegant.Ui.TextBox _TextBox3;
        [System.Runtime.CompilerServices.AccessedThroughProperty("fbd")]
        private System.Windows.Forms.FolderBrowserDialog _fbd;
        [System.Runtime.CompilerServices.AccessedThroughProperty("sfd")]
        private System.Windows.Forms.SaveFileDialog _sfd;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label4")]
        private Elegant.Ui.Label _Label4;
        [System.Runtime.CompilerServices.AccessedThroughProperty("TextBox4")]
        private Elegant.Ui.TextBox _TextBox4;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button8")]
        private Elegant.Ui.Button _Button8;
        [System.Runtime.CompilerServices.AccessedThroughProperty("opd")]
        private System.Windows.Forms.OpenFileDialog _opd;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button9")]
        private Elegant.Ui.Button _Button9;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button7")]
        private Elegant.Ui.Button _Button7;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button10")]
        private Elegant.Ui.Button _Button10;
        [System.Runtime.CompilerServices.AccessedThroughProperty("vista")]
        private Elegant.Ui.CheckBox _vista;
        [System.Runtime.CompilerServices.AccessedThroughProperty("xp")]
        private Elegant.Ui.CheckBox _xp;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label5")]
        private Elegant.Ui.Label _Label5;
        [System.Runtime.CompilerServices.AccessedThroughProperty("TrackBar1")]
        private System.Windows.Forms.TrackBar _TrackBar1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Timer1")]
        private System.Windows.Forms.Timer _Timer1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("tip1")]
        private Elegant.Ui.ScreenTip _tip1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label7")]
        private System.Windows.Forms.Label _Label7;
        [System.Runtime.CompilerServices.AccessedThroughProperty("ProgressBar1")]
        private System.Windows.Forms.ProgressBar _ProgressBar1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Process")]
        private System.Diagnostics.Process _Process;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button11")]
        private Elegant.Ui.Button _Button11;
        [System.Runtime.CompilerServices.AccessedThroughProperty("TextBox5")]
        private Elegant.Ui.TextBox _TextBox5;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public Form1() {
            this.Load += this.Form1_Load;
            InitializeComponent();
        }
        
        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            try {
                if ((disposing && (this.components != null))) {
                    this.components.Dispose();
                }
            }
            finally {
                base.Dispose(disposing);
            }
        }
        
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.formFrameSkinner = new Elegant.Ui.FormFrameSkinner();
            this.Button3 = new Elegant.Ui.Button();
            this.Separator1 = new Elegant.Ui.Separator();
            this.Button2 = new Elegant.Ui.Button();
            this.Button1 = new Elegant.Ui.Button();
            this.ApplicationMenu1 = new Elegant.Ui.ApplicationMenu();
            this.Button4 = new Elegant.Ui.Button();
            this.Button5 = new Elegant.Ui.Button();
            this.TextBox1 = new Elegant.Ui.TextBox();
            this.Label1 = new Elegant.Ui.Label();
            this.Label2 = new Elegant.Ui.Label();
            this.TextBox2 = new Elegant.Ui.TextBox();
            this.CheckBox1 = new Elegant.Ui.CheckBox();
            this.Label3 = new Elegant.Ui.Label();
            this.TextBox3 = new Elegant.Ui.TextBox();
            this.Button6 = new Elegant.Ui.Button();
            this.fbd = new System.Windows.Forms.FolderBrowserDialog();
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            this.TextBox4 = new Elegant.Ui.TextBox();
            this.Label4 = new Elegant.Ui.Label();
            this.Button8 = new Elegant.Ui.Button();
            this.opd = new System.Windows.Forms.OpenFileDialog();
            this.Button9 = new Elegant.Ui.Button();
            this.Button7 = new Elegant.Ui.Button();
            this.Button10 = new Elegant.Ui.Button();
            this.xp = new Elegant.Ui.CheckBox();
            this.vista = new Elegant.Ui.CheckBox();
            this.Label5 = new Elegant.Ui.Label();
            this.TrackBar1 = new System.Windows.Forms.TrackBar();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.tip1 = new Elegant.Ui.ScreenTip();
            this.Label7 = new System.Windows.Forms.Label();
            this.ProgressBar1 = new System.Windows.Forms.ProgressBar();
            this.Process = new System.Diagnostics.Process();
            this.Button11 = new Elegant.Ui.Button();
            this.TextBox5 = new Elegant.Ui.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.ApplicationMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // formFrameSkinner
            // 
            this.formFrameSkinner.Form = this;
            // 
            // Button3
            // 
            this.Button3.Id = "0040948e-999e-44ae-974c-d41fe4d4b15d";
            this.Button3.Location = new System.Drawing.Point(0, 0);
            this.Button3.Name = "Button3";
            this.Button3.Size = new System.Drawing.Size(138, 23);
            this.Button3.TabIndex = 6;
            this.Button3.Text = "E&xit";
            // 
            // Separator1
            // 
            this.Separator1.Id = "65841f15-33c5-4439-b1e5-d6c0a1fba6cf";
            this.Separator1.Location = new System.Drawing.Point(0, 0);
            this.Separator1.Name = "Separator1";
            this.Separator1.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.Separator1.Size = new System.Drawing.Size(138, 5);
            this.Separator1.TabIndex = 5;
            this.Separator1.Text = "Separator1";
            // 
            // Button2
            // 
            this.Button2.Id = "d0751353-5373-4466-9972-b5a5ff590d40";
            this.Button2.Location = new System.Drawing.Point(0, 0);
            this.Button2.Name = "Button2";
            this.Button2.Size = new System.Drawing.Size(138, 23);
            this.Button2.TabIndex = 4;
            this.Button2.Text = "&Create";
            // 
            // Button1
            // 
            this.Button1.Id = "ba2fa3a2-3a41-4268-9d4c-a764c0c7472b";
            this.Button1.Location = new System.Drawing.Point(0, 0);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(138, 23);
            this.Button1.TabIndex = 3;
            this.Button1.Text = "&New";
            // 
            // ApplicationMenu1
            // 
            this.ApplicationMenu1.ContentMinimumHeight = 0;
            this.ApplicationMenu1.ExitButtonAccessibleDescription = null;
            this.ApplicationMenu1.ExitButtonAccessibleName = null;
            this.ApplicationMenu1.ExitButtonCommandName = null;
            this.ApplicationMenu1.Items.AddRange(new System.Windows.Forms.Control[] {
            this.Button1,
            this.Button2,
            this.Separator1,
            this.Button3});
            this.ApplicationMenu1.OptionsButtonAccessibleDescription = null;
            this.ApplicationMenu1.OptionsButtonAccessibleName = null;
            this.ApplicationMenu1.OptionsButtonCommandName = null;
            this.ApplicationMenu1.PlacementMode = Elegant.Ui.PopupPlacementMode.TopLeft;
            this.ApplicationMenu1.Size = new System.Drawing.Size(100, 100);
            // 
            // Button4
            // 
            this.Button4.Id = "d9e5d8e1-69c8-46c0-b63f-2285dfc7ee14";
            this.Button4.Location = new System.Drawing.Point(0, 0);
            this.Button4.Name = "Button4";
            this.Button4.Size = new System.Drawing.Size(138, 23);
            this.Button4.TabIndex = 3;
            this.Button4.Text = "&New";
            // 
            // Button5
            // 
            this.Button5.Id = "eef53971-9e9b-4846-ad1b-a5413f802945";
            this.Button5.Location = new System.Drawing.Point(0, 23);
            this.Button5.Name = "Button5";
            this.Button5.Size = new System.Drawing.Size(138, 23);
            this.Button5.TabIndex = 4;
            this.Button5.Text = "C&reate";
            // 
            // TextBox1
            // 
            this.TextBox1.AcceptsTab = true;
            this.TextBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.TextBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.TextBox1.Id = "b5bf3254-e649-44b5-82b6-48f4f71d7eeb";
            this.TextBox1.LabelText = "";
            this.TextBox1.Location = new System.Drawing.Point(114, 17);
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.ScreenTip.Caption = "Source";
            this.TextBox1.ScreenTip.Text = "Enter Source directory path.";
            this.TextBox1.Size = new System.Drawing.Size(303, 21);
            this.TextBox1.TabIndex = 1;
            this.TextBox1.TextEditorWidth = 297;
            // 
            // Label1
            // 
            this.Label1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1.Id = "770816dc-36ff-46bf-89c4-e248523c27a3";
            this.Label1.Location = new System.Drawing.Point(9, 19);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(78, 19);
            this.Label1.TabIndex = 2;
            this.Label1.Text = "Source Root:";
            // 
            // Label2
            // 
            this.Label2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label2.Id = "7f0efd72-9ff8-440e-b2d8-daf97af98890";
            this.Label2.Location = new System.Drawing.Point(15, 305);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(70, 19);
            this.Label2.TabIndex = 4;
            this.Label2.Text = "Destination:";
            // 
            // TextBox2
            // 
            this.TextBox2.Enabled = false;
            this.TextBox2.Id = "6bc55705-a23b-40c3-a679-c14ed6ec8a6f";
            this.TextBox2.LabelText = "";
            this.TextBox2.Location = new System.Drawing.Point(114, 303);
            this.TextBox2.Name = "TextBox2";
            this.TextBox2.ScreenTip.Caption = "Target";
            this.TextBox2.ScreenTip.Text = "Target image file path where image is saved.";
            this.TextBox2.Size = new System.Drawing.Size(392, 21);
            this.TextBox2.TabIndex = 3;
            this.TextBox2.TextEditorWidth = 386;
            // 
            // CheckBox1
            // 
            this.CheckBox1.Id = "e34ce8bf-6299-4a92-b826-f981e2877191";
            this.CheckBox1.Location = new System.Drawing.Point(9, 99);
            this.CheckBox1.Name = "CheckBox1";
            this.CheckBox1.ScreenTip.Caption = "Bootable";
            this.CheckBox1.ScreenTip.Text = "Tick here to make bootable image.";
            this.CheckBox1.Size = new System.Drawing.Size(64, 25);
            this.CheckBox1.TabIndex = 5;
            this.CheckBox1.Text = "Bootable";
            // 
            // Label3
            // 
            this.Label3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label3.Id = "46f9a875-2060-4cc3-b391-07a4a359375f";
            this.Label3.Location = new System.Drawing.Point(10, 58);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(86, 19);
            this.Label3.TabIndex = 7;
            this.Label3.Text = "Volume Label:";
            // 
            // TextBox3
            // 
            this.TextBox3.Id = "51e38513-16c1-49d7-8895-bfb9f08732bd";
            this.TextBox3.LabelText = "";
            this.TextBox3.Location = new System.Drawing.Point(114, 56);
            this.TextBox3.Name = "TextBox3";
            this.TextBox3.ScreenTip.Caption = "Label";
            this.TextBox3.ScreenTip.Text = "Enter a Volume Label for ISO Image.";
            this.TextBox3.Size = new System.Drawing.Size(303, 21);
            this.TextBox3.TabIndex = 6;
            this.TextBox3.TextEditorWidth = 297;
            // 
            // Button6
            // 
            this.Button6.Id = "371b3935-8b47-484f-ad2f-80703ea36de8";
            this.Button6.Location = new System.Drawing.Point(432, 11);
            this.Button6.Name = "Button6";
            this.Button6.ScreenTip.Caption = "Browse";
            this.Button6.ScreenTip.Text = "Click Browse to select source directory.";
            this.Button6.Size = new System.Drawing.Size(98, 30);
            this.Button6.TabIndex = 8;
            this.Button6.Text = "Browse...";
            // 
            // fbd
            // 
            this.fbd.Description = "Locate a directory...";
            // 
            // sfd
            // 
            this.sfd.DefaultExt = "iso";
            this.sfd.Filter = "ISO Files|*.iso";
            this.sfd.Title = "Save Image File";
            // 
            // TextBox4
            // 
            this.TextBox4.Id = "4017ea3b-85f2-48d4-a68f-9c45e64ac54e";
            this.TextBox4.LabelText = "";
            this.TextBox4.Location = new System.Drawing.Point(146, 135);
            this.TextBox4.Name = "TextBox4";
            this.TextBox4.ScreenTip.Caption = "Bootable";
            this.TextBox4.ScreenTip.Text = "Enter bootable file path.";
            this.TextBox4.Size = new System.Drawing.Size(271, 21);
            this.TextBox4.TabIndex = 10;
            this.TextBox4.TextEditorWidth = 265;
            // 
            // Label4
            // 
            this.Label4.BackColor = System.Drawing.Color.White;
            this.Label4.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label4.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Label4.Id = "50f08f15-1928-4584-95dd-28ff054682ff";
            this.Label4.Location = new System.Drawing.Point(10, 137);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(124, 19);
            this.Label4.TabIndex = 11;
            this.Label4.Text = "Bootable Image File:";
            // 
            // Button8
            // 
            this.Button8.Id = "44a8e7d2-c02b-4b12-8ff0-6788f244ab59";
            this.Button8.Location = new System.Drawing.Point(432, 131);
            this.Button8.Name = "Button8";
            this.Button8.ScreenTip.Caption = "Browse";
            this.Button8.ScreenTip.Text = "Click Browse to select bootable file.";
            this.Button8.Size = new System.Drawing.Size(98, 30);
            this.Button8.TabIndex = 12;
            this.Button8.Text = "Browse...";
            // 
            // opd
            // 
            this.opd.Filter = "Bootable File|*.*";
            this.opd.Title = "Open Bootable Image File";
            // 
            // Button9
            // 
            this.Button9.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button9.Id = "798f85b3-69ca-4f78-a2f2-c2fee4a72e96";
            this.Button9.Location = new System.Drawing.Point(6, 363);
            this.Button9.Name = "Button9";
            this.Button9.ScreenTip.Caption = "Create";
            this.Button9.ScreenTip.Text = "Click Create to make the ISO image.";
            this.Button9.Size = new System.Drawing.Size(132, 30);
            this.Button9.TabIndex = 14;
            this.Button9.Text = "&Create";
            // 
            // Button7
            // 
            this.Button7.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button7.Id = "da2ec3d9-f34c-415a-adb5-7a9d3001abfe";
            this.Button7.Location = new System.Drawing.Point(270, 363);
            this.Button7.Name = "Button7";
            this.Button7.ScreenTip.Caption = "New";
            this.Button7.ScreenTip.Text = "Click New to make new ISO.";
            this.Button7.Size = new System.Drawing.Size(132, 30);
            this.Button7.TabIndex = 15;
            this.Button7.Text = "&New";
            // 
            // Button10
            // 
            this.Button10.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button10.Id = "63bf8fd8-b394-4629-a9ce-37e93d915e99";
            this.Button10.Location = new System.Drawing.Point(402, 363);
            this.Button10.Name = "Button10";
            this.Button10.Size = new System.Drawing.Size(132, 30);
            this.Button10.TabIndex = 16;
            this.Button10.Text = "About";
            // 
            // xp
            // 
            this.xp.Id = "51c780f6-7087-4919-adb3-4adf7e0ce97f";
            this.xp.Location = new System.Drawing.Point(35, 186);
            this.xp.Name = "xp";
            this.xp.ScreenTip.Caption = "Bootable";
            this.xp.ScreenTip.Text = "Tick here to make \r\nWindows XP/2000/2003 Bootable Image.";
            this.xp.Size = new System.Drawing.Size(249, 25);
            this.xp.TabIndex = 18;
            this.xp.Text = "Make Windows XP/2000/2003 Bootable";
            // 
            // vista
            // 
            this.vista.Id = "a3dca431-b898-4427-a236-a174e850e1c7";
            this.vista.Location = new System.Drawing.Point(292, 186);
            this.vista.Name = "vista";
            this.vista.ScreenTip.Caption = "Bootable";
            this.vista.ScreenTip.Text = "Tick here to make Windows Vista / 7 Bootable Image.";
            this.vista.Size = new System.Drawing.Size(209, 25);
            this.vista.TabIndex = 19;
            this.vista.Text = "Make Windows Vista/ 7 Bootable";
            // 
            // Label5
            // 
            this.Label5.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label5.Id = "c459974b-44c1-4f10-93b0-081aae3db30e";
            this.Label5.Location = new System.Drawing.Point(14, 413);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(88, 19);
            this.Label5.TabIndex = 20;
            this.Label5.Text = "Color Scheme:";
            // 
            // TrackBar1
            // 
            this.TrackBar1.LargeChange = 1;
            this.TrackBar1.Location = new System.Drawing.Point(106, 409);
            this.TrackBar1.Maximum = 3;
            this.TrackBar1.Name = "TrackBar1";
            this.tip1.GetScreenTip(this.TrackBar1).Caption = "Color Scheme";
            this.tip1.GetScreenTip(this.TrackBar1).Text = "Scroll it to change color scheme.";
            this.TrackBar1.Size = new System.Drawing.Size(137, 45);
            this.TrackBar1.TabIndex = 24;
            // 
            // Timer1
            // 
            this.Timer1.Enabled = true;
            this.Timer1.Interval = 50;
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.Label7.Location = new System.Drawing.Point(494, 413);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(21, 13);
            this.Label7.TabIndex = 26;
            this.Label7.Text = "0%";
            // 
            // ProgressBar1
            // 
            this.ProgressBar1.Location = new System.Drawing.Point(249, 415);
            this.ProgressBar1.Name = "ProgressBar1";
            this.ProgressBar1.Size = new System.Drawing.Size(239, 11);
            this.ProgressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ProgressBar1.TabIndex = 27;
            // 
            // Process
            // 
            this.Process.StartInfo.CreateNoWindow = true;
            this.Process.StartInfo.Domain = "";
            this.Process.StartInfo.FileName = "F:\\ELBEBEX\\Backup\\Visual Studio 2008\\Projects\\CD_DVD Image Maker\\CD_DVD Image Maker\\" +
    "cdimg.exe";
            this.Process.StartInfo.LoadUserProfile = false;
            this.Process.StartInfo.Password = null;
            this.Process.StartInfo.StandardErrorEncoding = null;
            this.Process.StartInfo.StandardOutputEncoding = null;
            this.Process.StartInfo.UserName = "";
            this.Process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            this.Process.SynchronizingObject = this;
            // 
            // Button11
            // 
            this.Button11.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button11.Id = "e1d7d3e0-5d89-4889-96b9-05c9bd523b12";
            this.Button11.Location = new System.Drawing.Point(138, 363);
            this.Button11.Name = "Button11";
            this.Button11.Size = new System.Drawing.Size(132, 30);
            this.Button11.TabIndex = 28;
            this.Button11.Text = "Burn ISO";
            // 
            // TextBox5
            // 
            this.TextBox5.Enabled = false;
            this.TextBox5.Id = "22ea693f-5df0-4925-9a3d-a8394b3d7d34";
            this.TextBox5.LabelText = "";
            this.TextBox5.Location = new System.Drawing.Point(114, 303);
            this.TextBox5.Name = "TextBox5";
            this.TextBox5.ScreenTip.Caption = "Target";
            this.TextBox5.ScreenTip.Text = "Target image file path where image is saved.";
            this.TextBox5.Size = new System.Drawing.Size(392, 21);
            this.TextBox5.TabIndex = 29;
            this.TextBox5.TextEditorWidth = 386;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(539, 448);
            this.Controls.Add(this.TextBox5);
            this.Controls.Add(this.Button11);
            this.Controls.Add(this.ProgressBar1);
            this.Controls.Add(this.Label7);
            this.Controls.Add(this.TrackBar1);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.vista);
            this.Controls.Add(this.xp);
            this.Controls.Add(this.Button10);
            this.Controls.Add(this.Button7);
            this.Controls.Add(this.Button9);
            this.Controls.Add(this.Button8);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.TextBox4);
            this.Controls.Add(this.Button6);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.TextBox3);
            this.Controls.Add(this.CheckBox1);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.TextBox2);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.TextBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ISO Maker 1.0";
            ((System.ComponentModel.ISupportInitialize)(this.ApplicationMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        internal virtual Elegant.Ui.FormFrameSkinner formFrameSkinner {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._formFrameSkinner;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._formFrameSkinner = value;
            }
        }    
        
        internal virtual Elegant.Ui.Button Button3 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._Button3;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Button3 = value;
            }
        }
        
        internal virtual Elegant.Ui.Separator Separator1 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._Separator1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Separator1 = value;
            }
        }
        
        internal virtual Elegant.Ui.Button Button2 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._Button2;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Button2 = value;
            }
        }
        
        internal virtual Elegant.Ui.Button Button1 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._Button1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value__EventHandler = new System.EventHandler(this.Button1_Click);
                if ((this._Button1 != null)) {
                    this._Button1.Click -= value__EventHandler;
                }
                this._Button1 = value;
                if ((this._Button1 != null)) {
                    this._Button1.Click += value__EventHandler;
                }
            }
        }
        
        internal virtual Elegant.Ui.ApplicationMenu ApplicationMenu1 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._ApplicationMenu1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._ApplicationMenu1 = value;
            }
        }
        
        internal virtual Elegant.Ui.Button Button4 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._Button4;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Button4 = value;
            }
        }
        
        internal virtual Elegant.Ui.Button Button5 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._Button5;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Button5 = value;
            }
        }
        
        internal virtual Elegant.Ui.Label Label2 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._Label2;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label2 = value;
            }
        }
        
        internal virtual Elegant.Ui.TextBox TextBox2 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._TextBox2;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._TextBox2 = value;
            }
        }
        
        internal virtual Elegant.Ui.Label Label1 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._Label1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label1 = value;
            }
        }
        
        internal virtual Elegant.Ui.TextBox TextBox1 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._TextBox1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._TextBox1 = value;
            }
        }
        
        internal virtual Elegant.Ui.CheckBox CheckBox1 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._CheckBox1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value__EventHandler = new System.EventHandler(this.CheckBox1_CheckedChanged);
                if ((this._CheckBox1 != null)) {
                    this._CheckBox1.CheckedChanged -= value__EventHandler;
                }
                this._CheckBox1 = value;
                if ((this._CheckBox1 != null)) {
                    this._CheckBox1.CheckedChanged += value__EventHandler;
                }
            }
        }
        
        internal virtual Elegant.Ui.Button Button6 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._Button6;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value__EventHandler = new System.EventHandler(this.Button6_Click);
                if ((this._Button6 != null)) {
                    this._Button6.Click -= value__EventHandler;
                }
                this._Button6 = value;
                if ((this._Button6 != null)) {
                    this._Button6.Click += value__EventHandler;
                }
            }
        }
        
        internal virtual Elegant.Ui.Label Label3 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._Label3;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label3 = value;
            }
        }
        
        internal virtual Elegant.Ui.TextBox TextBox3 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._TextBox3;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._TextBox3 = value;
            }
        }
        
        internal virtual System.Windows.Forms.FolderBrowserDialog fbd {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._fbd;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value__EventHandler = new System.EventHandler(this.fbd_HelpRequest);
                if ((this._fbd != null)) {
                    this._fbd.HelpRequest -= value__EventHandler;
                }
                this._fbd = value;
                if ((this._fbd != null)) {
                    this._fbd.HelpRequest += value__EventHandler;
                }
            }
        }
        
        internal virtual System.Windows.Forms.SaveFileDialog sfd {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._sfd;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.ComponentModel.CancelEventHandler value__CancelEventHandler = new System.ComponentModel.CancelEventHandler(this.sfd_FileOk);
                System.EventHandler value__EventHandler = new System.EventHandler(this.sfd_Disposed);
                if ((this._sfd != null)) {
                    this._sfd.FileOk -= value__CancelEventHandler;
                    this._sfd.Disposed -= value__EventHandler;
                }
                this._sfd = value;
                if ((this._sfd != null)) {
                    this._sfd.FileOk += value__CancelEventHandler;
                    this._sfd.Disposed += value__EventHandler;
                }
            }
        }
        
        internal virtual Elegant.Ui.Label Label4 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._Label4;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label4 = value;
            }
        }
        
        internal virtual Elegant.Ui.TextBox TextBox4 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._TextBox4;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._TextBox4 = value;
            }
        }
        
        internal virtual Elegant.Ui.Button Button8 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._Button8;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value__EventHandler = new System.EventHandler(this.Button8_Click);
                if ((this._Button8 != null)) {
                    this._Button8.Click -= value__EventHandler;
                }
                this._Button8 = value;
                if ((this._Button8 != null)) {
                    this._Button8.Click += value__EventHandler;
                }
            }
        }
        
        internal virtual System.Windows.Forms.OpenFileDialog opd {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._opd;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._opd = value;
            }
        }
        
        internal virtual Elegant.Ui.Button Button9 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._Button9;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value__EventHandler = new System.EventHandler(this.Button9_Click);
                if ((this._Button9 != null)) {
                    this._Button9.Click -= value__EventHandler;
                }
                this._Button9 = value;
                if ((this._Button9 != null)) {
                    this._Button9.Click += value__EventHandler;
                }
            }
        }
        
        internal virtual Elegant.Ui.Button Button7 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._Button7;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value__EventHandler = new System.EventHandler(this.Button7_Click_1);
                if ((this._Button7 != null)) {
                    this._Button7.Click -= value__EventHandler;
                }
                this._Button7 = value;
                if ((this._Button7 != null)) {
                    this._Button7.Click += value__EventHandler;
                }
            }
        }
        
        internal virtual Elegant.Ui.Button Button10 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._Button10;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value__EventHandler = new System.EventHandler(this.Button10_Click);
                if ((this._Button10 != null)) {
                    this._Button10.Click -= value__EventHandler;
                }
                this._Button10 = value;
                if ((this._Button10 != null)) {
                    this._Button10.Click += value__EventHandler;
                }
            }
        }
        
        internal virtual Elegant.Ui.CheckBox vista {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._vista;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value__EventHandler = new System.EventHandler(this.vista_CheckedChanged);
                if ((this._vista != null)) {
                    this._vista.CheckedChanged -= value__EventHandler;
                }
                this._vista = value;
                if ((this._vista != null)) {
                    this._vista.CheckedChanged += value__EventHandler;
                }
            }
        }
        
        internal virtual Elegant.Ui.CheckBox xp {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._xp;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value__EventHandler = new System.EventHandler(this.xp_CheckedChanged);
                if ((this._xp != null)) {
                    this._xp.CheckedChanged -= value__EventHandler;
                }
                this._xp = value;
                if ((this._xp != null)) {
                    this._xp.CheckedChanged += value__EventHandler;
                }
            }
        }
        
        internal virtual Elegant.Ui.Label Label5 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._Label5;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label5 = value;
            }
        }
        
        internal virtual System.Windows.Forms.TrackBar TrackBar1 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._TrackBar1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value__EventHandler = new System.EventHandler(this.TrackBar1_Scroll);
                if ((this._TrackBar1 != null)) {
                    this._TrackBar1.Scroll -= value__EventHandler;
                }
                this._TrackBar1 = value;
                if ((this._TrackBar1 != null)) {
                    this._TrackBar1.Scroll += value__EventHandler;
                }
            }
        }
        
        internal virtual System.Windows.Forms.Timer Timer1 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._Timer1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value__EventHandler = new System.EventHandler(this.Timer1_Tick);
                if ((this._Timer1 != null)) {
                    this._Timer1.Tick -= value__EventHandler;
                }
                this._Timer1 = value;
                if ((this._Timer1 != null)) {
                    this._Timer1.Tick += value__EventHandler;
                }
            }
        }
        
        internal virtual Elegant.Ui.ScreenTip tip1 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._tip1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._tip1 = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label Label7 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._Label7;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label7 = value;
            }
        }
        
        internal virtual System.Windows.Forms.ProgressBar ProgressBar1 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._ProgressBar1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._ProgressBar1 = value;
            }
        }
        
        internal virtual System.Diagnostics.Process Process {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._Process;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Process = value;
            }
        }
        
        internal virtual Elegant.Ui.Button Button11 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._Button11;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value__EventHandler = new System.EventHandler(this.Button11_Click_1);
                if ((this._Button11 != null)) {
                    this._Button11.Click -= value__EventHandler;
                }
                this._Button11 = value;
                if ((this._Button11 != null)) {
                    this._Button11.Click += value__EventHandler;
                }
            }
        }
        
        internal virtual Elegant.Ui.TextBox TextBox5 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return this._TextBox5;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._TextBox5 = value;
            }
        }
    }
}
