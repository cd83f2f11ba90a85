namespace ARConfigurationUtility
{
    partial class Help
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
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.linkLabel_Close = new System.Windows.Forms.LinkLabel();
            this.linkLabel_Config = new System.Windows.Forms.LinkLabel();
            this.linkLabel_Demonstration = new System.Windows.Forms.LinkLabel();
            this.linkLabel_EEPROM = new System.Windows.Forms.LinkLabel();
            this.linkLabel_Options = new System.Windows.Forms.LinkLabel();
            this.linkLabel_About = new System.Windows.Forms.LinkLabel();
            this.linkLabel_Home = new System.Windows.Forms.LinkLabel();
            this.panel_Links = new System.Windows.Forms.Panel();
            this.linkLabel_Wizard = new System.Windows.Forms.LinkLabel();
            this.linkLabel_PKSA = new System.Windows.Forms.LinkLabel();
            this.linkLabel_Commands = new System.Windows.Forms.LinkLabel();
            this.linkLabel_Scripts = new System.Windows.Forms.LinkLabel();
            this.linkLabel_Trans_Window = new System.Windows.Forms.LinkLabel();
            this.linkLabel_Diagnostics = new System.Windows.Forms.LinkLabel();
            this.linkLabel_KeyboardShortcuts = new System.Windows.Forms.LinkLabel();
            this.panel_Links.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Info;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Location = new System.Drawing.Point(0, 142);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(292, 345);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "";
            // 
            // linkLabel_Close
            // 
            this.linkLabel_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel_Close.AutoSize = true;
            this.linkLabel_Close.Location = new System.Drawing.Point(231, 10);
            this.linkLabel_Close.Name = "linkLabel_Close";
            this.linkLabel_Close.Size = new System.Drawing.Size(33, 13);
            this.linkLabel_Close.TabIndex = 2;
            this.linkLabel_Close.TabStop = true;
            this.linkLabel_Close.Text = "Close";
            this.linkLabel_Close.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Close_LinkClicked);
            // 
            // linkLabel_Config
            // 
            this.linkLabel_Config.AutoSize = true;
            this.linkLabel_Config.Location = new System.Drawing.Point(12, 47);
            this.linkLabel_Config.Name = "linkLabel_Config";
            this.linkLabel_Config.Size = new System.Drawing.Size(59, 13);
            this.linkLabel_Config.TabIndex = 3;
            this.linkLabel_Config.TabStop = true;
            this.linkLabel_Config.Text = "Config Tab";
            this.linkLabel_Config.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Config_LinkClicked);
            // 
            // linkLabel_Demonstration
            // 
            this.linkLabel_Demonstration.AutoSize = true;
            this.linkLabel_Demonstration.Location = new System.Drawing.Point(12, 71);
            this.linkLabel_Demonstration.Name = "linkLabel_Demonstration";
            this.linkLabel_Demonstration.Size = new System.Drawing.Size(62, 13);
            this.linkLabel_Demonstration.TabIndex = 4;
            this.linkLabel_Demonstration.TabStop = true;
            this.linkLabel_Demonstration.Text = "Demo Tabs";
            this.linkLabel_Demonstration.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Demonstration_LinkClicked);
            // 
            // linkLabel_EEPROM
            // 
            this.linkLabel_EEPROM.AutoSize = true;
            this.linkLabel_EEPROM.Location = new System.Drawing.Point(122, 47);
            this.linkLabel_EEPROM.Name = "linkLabel_EEPROM";
            this.linkLabel_EEPROM.Size = new System.Drawing.Size(53, 13);
            this.linkLabel_EEPROM.TabIndex = 5;
            this.linkLabel_EEPROM.TabStop = true;
            this.linkLabel_EEPROM.Text = "EEPROM";
            this.linkLabel_EEPROM.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_EEPROM_LinkClicked);
            // 
            // linkLabel_Options
            // 
            this.linkLabel_Options.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel_Options.AutoSize = true;
            this.linkLabel_Options.Location = new System.Drawing.Point(231, 95);
            this.linkLabel_Options.Name = "linkLabel_Options";
            this.linkLabel_Options.Size = new System.Drawing.Size(43, 13);
            this.linkLabel_Options.TabIndex = 6;
            this.linkLabel_Options.TabStop = true;
            this.linkLabel_Options.Text = "Options";
            this.linkLabel_Options.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Options_LinkClicked);
            // 
            // linkLabel_About
            // 
            this.linkLabel_About.AutoSize = true;
            this.linkLabel_About.Location = new System.Drawing.Point(12, 10);
            this.linkLabel_About.Name = "linkLabel_About";
            this.linkLabel_About.Size = new System.Drawing.Size(35, 13);
            this.linkLabel_About.TabIndex = 8;
            this.linkLabel_About.TabStop = true;
            this.linkLabel_About.Text = "About";
            this.linkLabel_About.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_About_LinkClicked);
            // 
            // linkLabel_Home
            // 
            this.linkLabel_Home.AutoSize = true;
            this.linkLabel_Home.Location = new System.Drawing.Point(122, 10);
            this.linkLabel_Home.Name = "linkLabel_Home";
            this.linkLabel_Home.Size = new System.Drawing.Size(35, 13);
            this.linkLabel_Home.TabIndex = 9;
            this.linkLabel_Home.TabStop = true;
            this.linkLabel_Home.Text = "Home";
            this.linkLabel_Home.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Home_LinkClicked);
            // 
            // panel_Links
            // 
            this.panel_Links.BackColor = System.Drawing.SystemColors.Info;
            this.panel_Links.Controls.Add(this.linkLabel_KeyboardShortcuts);
            this.panel_Links.Controls.Add(this.linkLabel_Diagnostics);
            this.panel_Links.Controls.Add(this.linkLabel_Wizard);
            this.panel_Links.Controls.Add(this.linkLabel_PKSA);
            this.panel_Links.Controls.Add(this.linkLabel_Commands);
            this.panel_Links.Controls.Add(this.linkLabel_Scripts);
            this.panel_Links.Controls.Add(this.linkLabel_Trans_Window);
            this.panel_Links.Controls.Add(this.linkLabel_Config);
            this.panel_Links.Controls.Add(this.linkLabel_Home);
            this.panel_Links.Controls.Add(this.linkLabel_Close);
            this.panel_Links.Controls.Add(this.linkLabel_About);
            this.panel_Links.Controls.Add(this.linkLabel_Demonstration);
            this.panel_Links.Controls.Add(this.linkLabel_EEPROM);
            this.panel_Links.Controls.Add(this.linkLabel_Options);
            this.panel_Links.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Links.Location = new System.Drawing.Point(0, 0);
            this.panel_Links.Name = "panel_Links";
            this.panel_Links.Size = new System.Drawing.Size(292, 138);
            this.panel_Links.TabIndex = 10;
            this.panel_Links.Resize += new System.EventHandler(this.panel_Links_Resize);
            // 
            // linkLabel_Wizard
            // 
            this.linkLabel_Wizard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel_Wizard.AutoSize = true;
            this.linkLabel_Wizard.Location = new System.Drawing.Point(231, 47);
            this.linkLabel_Wizard.Name = "linkLabel_Wizard";
            this.linkLabel_Wizard.Size = new System.Drawing.Size(40, 13);
            this.linkLabel_Wizard.TabIndex = 12;
            this.linkLabel_Wizard.TabStop = true;
            this.linkLabel_Wizard.Text = "Wizard";
            this.linkLabel_Wizard.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Wizard_LinkClicked);
            // 
            // linkLabel_PKSA
            // 
            this.linkLabel_PKSA.AutoSize = true;
            this.linkLabel_PKSA.Location = new System.Drawing.Point(122, 95);
            this.linkLabel_PKSA.Name = "linkLabel_PKSA";
            this.linkLabel_PKSA.Size = new System.Drawing.Size(64, 13);
            this.linkLabel_PKSA.TabIndex = 11;
            this.linkLabel_PKSA.TabStop = true;
            this.linkLabel_PKSA.Text = "PICkit Serial";
            this.linkLabel_PKSA.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_PKSA_LinkClicked);
            // 
            // linkLabel_Commands
            // 
            this.linkLabel_Commands.AutoSize = true;
            this.linkLabel_Commands.Location = new System.Drawing.Point(12, 95);
            this.linkLabel_Commands.Name = "linkLabel_Commands";
            this.linkLabel_Commands.Size = new System.Drawing.Size(59, 13);
            this.linkLabel_Commands.TabIndex = 12;
            this.linkLabel_Commands.TabStop = true;
            this.linkLabel_Commands.Text = "Commands";
            this.linkLabel_Commands.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Commands_LinkClicked);
            // 
            // linkLabel_Scripts
            // 
            this.linkLabel_Scripts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel_Scripts.AutoSize = true;
            this.linkLabel_Scripts.Location = new System.Drawing.Point(231, 71);
            this.linkLabel_Scripts.Name = "linkLabel_Scripts";
            this.linkLabel_Scripts.Size = new System.Drawing.Size(39, 13);
            this.linkLabel_Scripts.TabIndex = 11;
            this.linkLabel_Scripts.TabStop = true;
            this.linkLabel_Scripts.Text = "Scripts";
            this.linkLabel_Scripts.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Scripts_LinkClicked);
            // 
            // linkLabel_Trans_Window
            // 
            this.linkLabel_Trans_Window.AutoSize = true;
            this.linkLabel_Trans_Window.Location = new System.Drawing.Point(122, 71);
            this.linkLabel_Trans_Window.Name = "linkLabel_Trans_Window";
            this.linkLabel_Trans_Window.Size = new System.Drawing.Size(76, 13);
            this.linkLabel_Trans_Window.TabIndex = 10;
            this.linkLabel_Trans_Window.TabStop = true;
            this.linkLabel_Trans_Window.Text = "Trans Window";
            this.linkLabel_Trans_Window.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Trans_Window_LinkClicked);
            // 
            // linkLabel_Diagnostics
            // 
            this.linkLabel_Diagnostics.AutoSize = true;
            this.linkLabel_Diagnostics.Location = new System.Drawing.Point(122, 117);
            this.linkLabel_Diagnostics.Name = "linkLabel_Diagnostics";
            this.linkLabel_Diagnostics.Size = new System.Drawing.Size(62, 13);
            this.linkLabel_Diagnostics.TabIndex = 13;
            this.linkLabel_Diagnostics.TabStop = true;
            this.linkLabel_Diagnostics.Text = "Diagnostics";
            this.linkLabel_Diagnostics.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Diagnostics_LinkClicked);
            // 
            // linkLabel_KeyboardShortcuts
            // 
            this.linkLabel_KeyboardShortcuts.AutoSize = true;
            this.linkLabel_KeyboardShortcuts.Location = new System.Drawing.Point(12, 117);
            this.linkLabel_KeyboardShortcuts.Name = "linkLabel_KeyboardShortcuts";
            this.linkLabel_KeyboardShortcuts.Size = new System.Drawing.Size(62, 13);
            this.linkLabel_KeyboardShortcuts.TabIndex = 14;
            this.linkLabel_KeyboardShortcuts.TabStop = true;
            this.linkLabel_KeyboardShortcuts.Text = "Keyboard Shortcuts";
            this.linkLabel_KeyboardShortcuts.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_KeyboardShortcuts_LinkClicked);
            // 
            // Help
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.ClientSize = new System.Drawing.Size(292, 488);
            this.Controls.Add(this.panel_Links);
            this.Controls.Add(this.richTextBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "Help";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.Help_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Help_FormClosing);
            this.panel_Links.ResumeLayout(false);
            this.panel_Links.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.LinkLabel linkLabel_Close;
        private System.Windows.Forms.LinkLabel linkLabel_Config;
        private System.Windows.Forms.LinkLabel linkLabel_Demonstration;
        private System.Windows.Forms.LinkLabel linkLabel_EEPROM;
        private System.Windows.Forms.LinkLabel linkLabel_Options;
        private System.Windows.Forms.LinkLabel linkLabel_About;
        private System.Windows.Forms.LinkLabel linkLabel_Home;
        private System.Windows.Forms.Panel panel_Links;
        private System.Windows.Forms.LinkLabel linkLabel_Scripts;
        private System.Windows.Forms.LinkLabel linkLabel_Trans_Window;
        private System.Windows.Forms.LinkLabel linkLabel_Wizard;
        private System.Windows.Forms.LinkLabel linkLabel_PKSA;
        private System.Windows.Forms.LinkLabel linkLabel_Commands;
        private System.Windows.Forms.LinkLabel linkLabel_Diagnostics;
        private System.Windows.Forms.LinkLabel linkLabel_KeyboardShortcuts;
    }
}
