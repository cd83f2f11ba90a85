#region USING DIRECTIVES

using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Collections.Generic;


#endregion USING DIRECTIVES
namespace ARConfigurationUtility
{
	public partial class Form1 : System.Windows.Forms.Form
	{



        #region Windows Form Designer generated code

        /// <summary>
        /// Images and icon load by name-keyed resources, so renaming a control needs matching
        /// resource keys.
        /// </summary>
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));

            // 
            // button4
            // 
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(170, 120);
            this.button4.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("button4.SmallImages.Images"))))});
            this.button4.TabStop = true;
            this.button4.TabIndex = 12;
            this.button4.Text = "Hand Saw";
            this.button4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button4.Click += new System.EventHandler(this.button4_Click);



            this.button_Num8.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Num8.Id = "6b6b960b-ae83-4d88-bbb6-d1b0bcd45716";
            this.button_Num8.Location = new System.Drawing.Point(713, 238);
            this.button_Num8.Name = "button_Num8";
            this.button_Num8.Size = new System.Drawing.Size(87, 68);
            this.button_Num8.TabStop = true;
            this.button_Num8.TabIndex = 23;
            this.button_Num8.Text = "8";
            this.button_Num8.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.button_Num8.Click += new System.EventHandler(this.button_Num8_Click);





            this.button14.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button14.Id = "0703bba9-f616-480b-b486-91d2c6199759";
            this.button14.Location = new System.Drawing.Point(43, 267);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(170, 120);
            this.button14.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("button14.SmallImages.Images"))))});
            this.button14.TabStop = true;
            this.button14.TabIndex = 16;
            this.button14.Text = "Paintbrush";
            this.button14.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button14.Click += new System.EventHandler(this.button14_Click);





            this.button_Num7.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Num7.Id = "22606334-ac9d-468f-8826-9ee46e8d25b6";
            this.button_Num7.Location = new System.Drawing.Point(622, 238);
            this.button_Num7.Name = "button_Num7";
            this.button_Num7.Size = new System.Drawing.Size(87, 68);
            this.button_Num7.TabStop = true;
            this.button_Num7.TabIndex = 22;
            this.button_Num7.Text = "7";
            this.button_Num7.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.button_Num7.Click += new System.EventHandler(this.button_Num7_Click);






            this.button15.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button15.Id = "c82c76d0-47a3-4a58-a2eb-863442c929c5";
            this.button15.Location = new System.Drawing.Point(413, 267);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(170, 120);
            this.button15.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("button15.SmallImages.Images"))))});
            this.button15.TabStop = true;
            this.button15.TabIndex = 18;
            this.button15.Text = "Level";
            this.button15.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button15.Click += new System.EventHandler(this.button15_Click);



            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.MidnightBlue;
            this.ClientSize = new System.Drawing.Size(1130, 1061);
            this.Controls.Add(this.panel_Pics);
            this.Controls.Add(this.panel_Scribble);
            this.Controls.Add(this.panel_Commands);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.ribbon1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.Name = "Form1";
            this.Text = "Norvador AR Configuration Utility";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.LocationChanged += new System.EventHandler(this.Form1_LocationChanged);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PenStateReportDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PenUpDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TouchReport_Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CalibrationInset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SleepDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SpeedThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAccuracyFilterSlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AccuracyFilterFast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SensitivityFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TouchThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Config)).EndInit();
            this.Config.ResumeLayout(false);
            this.Config.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup_Tools)).EndInit();
            this.ribbonGroup_Tools.ResumeLayout(false);
            this.ribbonGroup_Tools.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup_Threshold)).EndInit();
            this.ribbonGroup_Threshold.ResumeLayout(false);
            this.ribbonGroup_Threshold.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup_Filter)).EndInit();
            this.ribbonGroup_Filter.ResumeLayout(false);
            this.ribbonGroup_Filter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup_Calibration)).EndInit();
            this.ribbonGroup_Calibration.ResumeLayout(false);
            this.ribbonGroup_Calibration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup_Pen)).EndInit();
            this.ribbonGroup_Pen.ResumeLayout(false);
            this.ribbonGroup_Pen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup9)).EndInit();
            this.ribbonGroup9.ResumeLayout(false);
            this.ribbonGroup9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup_AR1100)).EndInit();
            this.ribbonGroup_AR1100.ResumeLayout(false);
            this.ribbonGroup_AR1100.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Risetime_Default)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Risetime_Correction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Dither)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrawDemo)).EndInit();
            this.DrawDemo.ResumeLayout(false);
            this.DrawDemo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup5)).EndInit();
            this.ribbonGroup5.ResumeLayout(false);
            this.ribbonGroup5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PenColorGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrawingGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EqualizerDemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.POSDemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureDemo)).EndInit();
            this.PictureDemo.ResumeLayout(false);
            this.PictureDemo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup6)).EndInit();
            this.ribbonGroup6.ResumeLayout(false);
            this.ribbonGroup6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gallery_Pics.Popup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gallery_Pics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup7)).EndInit();
            this.ribbonGroup7.ResumeLayout(false);
            this.ribbonGroup7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Sales)).EndInit();
            //
            //statusBar1
            //
            this.statusBar1.ResumeLayout(false);
            this.statusBar1.PerformLayout();
            //
            //notificationsArea1
            //
            this.statusBarNotificationsArea1.ResumeLayout(false);
            this.statusBarNotificationsArea1.PerformLayout();
            this.statusBarPane2.ResumeLayout(false);
            this.statusBarPane2.PerformLayout();
            this.statusBarPane3.ResumeLayout(false);
            this.statusBarPane3.PerformLayout();
            //
            //controlsArea1
            //
            this.statusBarControlsArea1.ResumeLayout(false);
            this.statusBarControlsArea1.PerformLayout();
            this.statusBarPane1.ResumeLayout(false);
            this.statusBarPane1.PerformLayout();
            this.statusBarPane_Version.ResumeLayout(false);
            this.statusBarPane_Version.PerformLayout();

            ((System.Windows.Forms.Control)panel_Commands).ResumeLayout(false);
            ((System.Windows.Forms.Control)panel_Commands).PerformLayout();
            
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Enumdelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Iterations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnumWait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_toddtest)).EndInit();
        
            this.panel_Scribble.ResumeLayout(false);
            this.panel_Pics.ResumeLayout(false);
            this.panel_Equalizer.ResumeLayout(false);
            this.panel_Begin.ResumeLayout(false);
            this.panel_Begin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.Windows.Forms.Control)panel_Webbrowser).ResumeLayout(false);
            ((System.Windows.Forms.Control)panel_Webbrowser).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeContainer_Trebel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeContainer_Freq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeContainer_High)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeContainer_Volume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeContainer_Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeContainer_Bass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeContainer_Mid)).EndInit();
            this.panel_POS.ResumeLayout(false);

            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
