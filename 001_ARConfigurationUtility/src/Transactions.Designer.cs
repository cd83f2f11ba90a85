namespace ARConfigurationUtility
{
    partial class Transactions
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
            Dundas.Gauges.WinControl.LinearGauge linearGauge1 = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer linearPointer1 = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale linearScale1 = new Dundas.Gauges.WinControl.LinearScale();
            this.richTextBox_Trans = new System.Windows.Forms.RichTextBox();
            this.panel_Gauge = new System.Windows.Forms.Panel();
            this.gaugeContainer_Rate = new Dundas.Gauges.WinControl.GaugeContainer();
            this.label_RPS = new System.Windows.Forms.Label();
            this.label_Errors = new System.Windows.Forms.Label();
            this.label_Pen = new System.Windows.Forms.Label();
            this.button_Save = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeContainer_Rate)).BeginInit();
            this.panel_Gauge.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBox_Trans
            // 
            this.richTextBox_Trans.BackColor = System.Drawing.Color.White;
            this.richTextBox_Trans.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_Trans.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            this.richTextBox_Trans.Name = "richTextBox_Trans";
            this.richTextBox_Trans.ReadOnly = true;
            this.richTextBox_Trans.TabIndex = 0;
            this.richTextBox_Trans.Text = "";
            // 
            // panel_Gauge
            // 
            this.panel_Gauge.Controls.Add(this.gaugeContainer_Rate);
            this.panel_Gauge.Controls.Add(this.label_RPS);
            this.panel_Gauge.Controls.Add(this.label_Errors);
            this.panel_Gauge.Controls.Add(this.label_Pen);
            this.panel_Gauge.Controls.Add(this.button_Save);
            this.panel_Gauge.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Gauge.Name = "panel_Gauge";
            this.panel_Gauge.Size = new System.Drawing.Size(520, 36);
            this.panel_Gauge.TabIndex = 1;
            // 
            // gaugeContainer_Rate: reports per second, a bar on a 0..200 scale
            // 
            linearScale1.Name = "Default";
            linearScale1.Maximum = 200;
            linearScale1.Interval = 50;
            linearPointer1.Name = "Default";
            linearPointer1.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            linearPointer1.FillColor = System.Drawing.Color.LimeGreen;
            linearGauge1.Name = "Default";
            linearGauge1.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Horizontal;
            linearGauge1.Scales.Add(linearScale1);
            linearGauge1.Pointers.Add(linearPointer1);
            this.gaugeContainer_Rate.LinearGauges.Add(linearGauge1);
            this.gaugeContainer_Rate.Location = new System.Drawing.Point(4, 2);
            this.gaugeContainer_Rate.Name = "gaugeContainer_Rate";
            this.gaugeContainer_Rate.Size = new System.Drawing.Size(180, 32);
            this.gaugeContainer_Rate.TabStop = false;
            // 
            // label_RPS
            // 
            this.label_RPS.AutoSize = true;
            this.label_RPS.Location = new System.Drawing.Point(190, 11);
            this.label_RPS.Name = "label_RPS";
            this.label_RPS.Text = "0 RPS";
            // 
            // label_Errors
            // 
            this.label_Errors.AutoSize = true;
            this.label_Errors.Location = new System.Drawing.Point(250, 11);
            this.label_Errors.Name = "label_Errors";
            this.label_Errors.Text = "Errors: 0";
            // 
            // label_Pen
            // 
            this.label_Pen.AutoSize = true;
            this.label_Pen.Location = new System.Drawing.Point(320, 11);
            this.label_Pen.Name = "label_Pen";
            this.label_Pen.Text = "Pen: -";
            // 
            // button_Save
            // 
            this.button_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Save.Location = new System.Drawing.Point(440, 6);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new System.Drawing.Size(75, 23);
            this.button_Save.TabIndex = 2;
            this.button_Save.Text = "Save...";
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // Transactions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 360);
            this.Controls.Add(this.richTextBox_Trans);
            this.Controls.Add(this.panel_Gauge);
            this.Name = "Transactions";
            this.ShowIcon = false;
            this.Text = "Transactions";
            ((System.ComponentModel.ISupportInitialize)(this.gaugeContainer_Rate)).EndInit();
            this.panel_Gauge.ResumeLayout(false);
            this.panel_Gauge.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RichTextBox richTextBox_Trans;
        private System.Windows.Forms.Panel panel_Gauge;
        private Dundas.Gauges.WinControl.GaugeContainer gaugeContainer_Rate;
        private System.Windows.Forms.Label label_RPS;
        private System.Windows.Forms.Label label_Errors;
        private System.Windows.Forms.Label label_Pen;
        private System.Windows.Forms.Button button_Save;
    }
}
