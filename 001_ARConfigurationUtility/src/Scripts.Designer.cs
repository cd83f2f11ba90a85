namespace ARConfigurationUtility
{
    partial class Scripts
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
            this.listBox_Scripts = new System.Windows.Forms.ListBox();
            this.button_Run = new System.Windows.Forms.Button();
            this.checkBox_Loop = new System.Windows.Forms.CheckBox();
            this.button_Stop = new System.Windows.Forms.Button();
            this.label_Passes = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listBox_Scripts
            // 
            this.listBox_Scripts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBox_Scripts.IntegralHeight = false;
            this.listBox_Scripts.Location = new System.Drawing.Point(8, 8);
            this.listBox_Scripts.Name = "listBox_Scripts";
            this.listBox_Scripts.Size = new System.Drawing.Size(240, 170);
            this.listBox_Scripts.TabIndex = 0;
            this.listBox_Scripts.DoubleClick += new System.EventHandler(this.button_Run_Click);
            // 
            // button_Run
            // 
            this.button_Run.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Run.Location = new System.Drawing.Point(256, 8);
            this.button_Run.Name = "button_Run";
            this.button_Run.Size = new System.Drawing.Size(80, 23);
            this.button_Run.TabIndex = 1;
            this.button_Run.Text = "Run";
            this.button_Run.Click += new System.EventHandler(this.button_Run_Click);
            // 
            // checkBox_Loop (expert mode)
            // 
            this.checkBox_Loop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_Loop.AutoSize = true;
            this.checkBox_Loop.Location = new System.Drawing.Point(258, 40);
            this.checkBox_Loop.Name = "checkBox_Loop";
            this.checkBox_Loop.TabIndex = 2;
            this.checkBox_Loop.Text = "Loop";
            this.checkBox_Loop.Visible = false;
            // 
            // button_Stop (expert mode)
            // 
            this.button_Stop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Stop.Enabled = false;
            this.button_Stop.Location = new System.Drawing.Point(256, 64);
            this.button_Stop.Name = "button_Stop";
            this.button_Stop.Size = new System.Drawing.Size(80, 23);
            this.button_Stop.TabIndex = 3;
            this.button_Stop.Text = "Stop";
            this.button_Stop.Visible = false;
            this.button_Stop.Click += new System.EventHandler(this.button_Stop_Click);
            // 
            // label_Passes (expert mode)
            // 
            this.label_Passes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Passes.AutoSize = true;
            this.label_Passes.Location = new System.Drawing.Point(256, 96);
            this.label_Passes.Name = "label_Passes";
            this.label_Passes.Text = "Passes: 0";
            this.label_Passes.Visible = false;
            // 
            // Scripts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 186);
            this.Controls.Add(this.listBox_Scripts);
            this.Controls.Add(this.button_Run);
            this.Controls.Add(this.checkBox_Loop);
            this.Controls.Add(this.button_Stop);
            this.Controls.Add(this.label_Passes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "Scripts";
            this.ShowIcon = false;
            this.Text = "Scripts";
            this.Load += new System.EventHandler(this.Scripts_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Scripts_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox listBox_Scripts;
        private System.Windows.Forms.Button button_Run;
        private System.Windows.Forms.CheckBox checkBox_Loop;
        private System.Windows.Forms.Button button_Stop;
        private System.Windows.Forms.Label label_Passes;
    }
}
