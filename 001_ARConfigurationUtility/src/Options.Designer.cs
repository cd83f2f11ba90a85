namespace ARConfigurationUtility
{
    partial class Options
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox_CommMode = new System.Windows.Forms.GroupBox();
            this.radioButton_HID = new System.Windows.Forms.RadioButton();
            this.radioButton_Mouse = new System.Windows.Forms.RadioButton();
            this.radioButton_Digitizer = new System.Windows.Forms.RadioButton();
            this.groupBox_NumWires = new System.Windows.Forms.GroupBox();
            this.comboBox_NumWires = new System.Windows.Forms.ComboBox();
            this.groupBox_CmdDock = new System.Windows.Forms.GroupBox();
            this.radioButton_CmdLeft = new System.Windows.Forms.RadioButton();
            this.radioButton_CmdRight = new System.Windows.Forms.RadioButton();
            this.groupBox_HelpDock = new System.Windows.Forms.GroupBox();
            this.radioButton_HelpLeft = new System.Windows.Forms.RadioButton();
            this.radioButton_HelpRight = new System.Windows.Forms.RadioButton();
            this.radioButton_HelpFloating = new System.Windows.Forms.RadioButton();
            this.button_HideConfig = new System.Windows.Forms.Button();
            this.groupBox_CommMode.SuspendLayout();
            this.groupBox_NumWires.SuspendLayout();
            this.groupBox_CmdDock.SuspendLayout();
            this.groupBox_HelpDock.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_CommMode
            // 
            this.groupBox_CommMode.Controls.Add(this.radioButton_HID);
            this.groupBox_CommMode.Controls.Add(this.radioButton_Mouse);
            this.groupBox_CommMode.Controls.Add(this.radioButton_Digitizer);
            this.groupBox_CommMode.Location = new System.Drawing.Point(8, 8);
            this.groupBox_CommMode.Name = "groupBox_CommMode";
            this.groupBox_CommMode.Size = new System.Drawing.Size(234, 92);
            this.groupBox_CommMode.TabIndex = 0;
            this.groupBox_CommMode.TabStop = false;
            this.groupBox_CommMode.Text = "AR1100 USB Mode";
            this.radioButton_HID.AutoSize = true;
            this.radioButton_HID.Location = new System.Drawing.Point(12, 20);
            this.radioButton_HID.Name = "radioButton_HID";
            this.radioButton_HID.Text = "HID-Generic";
            this.radioButton_HID.Click += new System.EventHandler(this.radioButton_CommMode_Click);
            this.radioButton_Mouse.AutoSize = true;
            this.radioButton_Mouse.Location = new System.Drawing.Point(12, 44);
            this.radioButton_Mouse.Name = "radioButton_Mouse";
            this.radioButton_Mouse.Text = "Mouse";
            this.radioButton_Mouse.Click += new System.EventHandler(this.radioButton_CommMode_Click);
            this.radioButton_Digitizer.AutoSize = true;
            this.radioButton_Digitizer.Location = new System.Drawing.Point(12, 68);
            this.radioButton_Digitizer.Name = "radioButton_Digitizer";
            this.radioButton_Digitizer.Text = "Digitizer";
            this.radioButton_Digitizer.Click += new System.EventHandler(this.radioButton_CommMode_Click);
            // 
            // groupBox_NumWires
            // 
            this.groupBox_NumWires.Controls.Add(this.comboBox_NumWires);
            this.groupBox_NumWires.Location = new System.Drawing.Point(8, 106);
            this.groupBox_NumWires.Name = "groupBox_NumWires";
            this.groupBox_NumWires.Size = new System.Drawing.Size(234, 50);
            this.groupBox_NumWires.TabIndex = 1;
            this.groupBox_NumWires.TabStop = false;
            this.groupBox_NumWires.Text = "Number of Wires";
            this.comboBox_NumWires.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NumWires.Items.AddRange(new object[] { "4", "5", "8" });
            this.comboBox_NumWires.Location = new System.Drawing.Point(12, 19);
            this.comboBox_NumWires.Name = "comboBox_NumWires";
            this.comboBox_NumWires.Size = new System.Drawing.Size(80, 21);
            this.comboBox_NumWires.SelectedIndexChanged += new System.EventHandler(this.comboBox_NumWires_SelectedIndexChanged);
            // 
            // groupBox_CmdDock
            // 
            this.groupBox_CmdDock.Controls.Add(this.radioButton_CmdLeft);
            this.groupBox_CmdDock.Controls.Add(this.radioButton_CmdRight);
            this.groupBox_CmdDock.Location = new System.Drawing.Point(8, 162);
            this.groupBox_CmdDock.Name = "groupBox_CmdDock";
            this.groupBox_CmdDock.Size = new System.Drawing.Size(234, 46);
            this.groupBox_CmdDock.TabIndex = 2;
            this.groupBox_CmdDock.TabStop = false;
            this.groupBox_CmdDock.Text = "Command Panel";
            this.radioButton_CmdLeft.AutoSize = true;
            this.radioButton_CmdLeft.Location = new System.Drawing.Point(12, 19);
            this.radioButton_CmdLeft.Name = "radioButton_CmdLeft";
            this.radioButton_CmdLeft.Text = "Left";
            this.radioButton_CmdLeft.Click += new System.EventHandler(this.radioButton_CmdDock_Click);
            this.radioButton_CmdRight.AutoSize = true;
            this.radioButton_CmdRight.Location = new System.Drawing.Point(120, 19);
            this.radioButton_CmdRight.Name = "radioButton_CmdRight";
            this.radioButton_CmdRight.Text = "Right";
            this.radioButton_CmdRight.Click += new System.EventHandler(this.radioButton_CmdDock_Click);
            // 
            // groupBox_HelpDock
            // 
            this.groupBox_HelpDock.Controls.Add(this.radioButton_HelpLeft);
            this.groupBox_HelpDock.Controls.Add(this.radioButton_HelpRight);
            this.groupBox_HelpDock.Controls.Add(this.radioButton_HelpFloating);
            this.groupBox_HelpDock.Location = new System.Drawing.Point(8, 214);
            this.groupBox_HelpDock.Name = "groupBox_HelpDock";
            this.groupBox_HelpDock.Size = new System.Drawing.Size(234, 70);
            this.groupBox_HelpDock.TabIndex = 3;
            this.groupBox_HelpDock.TabStop = false;
            this.groupBox_HelpDock.Text = "Help Window";
            this.radioButton_HelpLeft.AutoSize = true;
            this.radioButton_HelpLeft.Location = new System.Drawing.Point(12, 19);
            this.radioButton_HelpLeft.Name = "radioButton_HelpLeft";
            this.radioButton_HelpLeft.Text = "Docked Left";
            this.radioButton_HelpLeft.Click += new System.EventHandler(this.radioButton_HelpDock_Click);
            this.radioButton_HelpRight.AutoSize = true;
            this.radioButton_HelpRight.Location = new System.Drawing.Point(120, 19);
            this.radioButton_HelpRight.Name = "radioButton_HelpRight";
            this.radioButton_HelpRight.Text = "Docked Right";
            this.radioButton_HelpRight.Click += new System.EventHandler(this.radioButton_HelpDock_Click);
            this.radioButton_HelpFloating.AutoSize = true;
            this.radioButton_HelpFloating.Location = new System.Drawing.Point(12, 43);
            this.radioButton_HelpFloating.Name = "radioButton_HelpFloating";
            this.radioButton_HelpFloating.Text = "Floating";
            this.radioButton_HelpFloating.Click += new System.EventHandler(this.radioButton_HelpDock_Click);
            // 
            // button_HideConfig
            // 
            this.button_HideConfig.Location = new System.Drawing.Point(8, 292);
            this.button_HideConfig.Name = "button_HideConfig";
            this.button_HideConfig.Size = new System.Drawing.Size(234, 26);
            this.button_HideConfig.TabIndex = 4;
            this.button_HideConfig.Text = "Hide Configuration Page";
            this.button_HideConfig.Click += new System.EventHandler(this.button_HideConfig_Click);
            // 
            // Options
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(250, 326);
            this.Controls.Add(this.groupBox_CommMode);
            this.Controls.Add(this.groupBox_NumWires);
            this.Controls.Add(this.groupBox_CmdDock);
            this.Controls.Add(this.groupBox_HelpDock);
            this.Controls.Add(this.button_HideConfig);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "Options";
            this.ShowIcon = false;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.Options_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Options_FormClosed);
            this.groupBox_CommMode.ResumeLayout(false);
            this.groupBox_CommMode.PerformLayout();
            this.groupBox_NumWires.ResumeLayout(false);
            this.groupBox_CmdDock.ResumeLayout(false);
            this.groupBox_CmdDock.PerformLayout();
            this.groupBox_HelpDock.ResumeLayout(false);
            this.groupBox_HelpDock.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox_CommMode;
        private System.Windows.Forms.RadioButton radioButton_HID;
        private System.Windows.Forms.RadioButton radioButton_Mouse;
        private System.Windows.Forms.RadioButton radioButton_Digitizer;
        private System.Windows.Forms.GroupBox groupBox_NumWires;
        private System.Windows.Forms.ComboBox comboBox_NumWires;
        private System.Windows.Forms.GroupBox groupBox_CmdDock;
        private System.Windows.Forms.RadioButton radioButton_CmdLeft;
        private System.Windows.Forms.RadioButton radioButton_CmdRight;
        private System.Windows.Forms.GroupBox groupBox_HelpDock;
        private System.Windows.Forms.RadioButton radioButton_HelpLeft;
        private System.Windows.Forms.RadioButton radioButton_HelpRight;
        private System.Windows.Forms.RadioButton radioButton_HelpFloating;
        private System.Windows.Forms.Button button_HideConfig;
    }
}
