/*
 * A diagnostic dialog for the AR1100 that disables or enables touch and runs a touch check,
 * showing resistance and risetime each as a text label plus a small two-state indicator. Each
 * indicator's value picks a state: 25 falls in the dark green state (0 to 50) for no valid
 * reading, and 75 falls in the bright green state (51 and up) for a valid one. Every check first
 * resets both displays, so stale results never remain on screen. Closing the dialog clears a
 * static flag on Form1.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;


namespace ARConfigurationUtility
{
	/// <summary>
	/// Form to collect all of the AR1100 diagnostic Commands into a single display.
	/// </summary>
	public class AR1100Diagnostic : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private Elegant.Ui.FormFrameSkinner formFrameSkinner1;
		private Elegant.Ui.Panel panel1;
		private Elegant.Ui.Button button_Touch_Check;
		private Elegant.Ui.Label label1;
		private Elegant.Ui.Button button_Enable;
		private Elegant.Ui.Button button_Disable;
		private Elegant.Ui.Label label2;
		private Dundas.Gauges.WinControl.GaugeContainer gaugeContainer_Resistance;
		private Elegant.Ui.Label label3;
		private Elegant.Ui.Label label4;
		private Elegant.Ui.Label label_Risetime;
		private Elegant.Ui.Label label_Resistance;
		private Dundas.Gauges.WinControl.GaugeContainer gaugeContainer_Risetime;
	
		public AR1100Diagnostic()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Puts both displays into the no-reading state and repaints them now; DoEvents plus the
		/// 100 ms sleep keep that blank state visible, so a new result with the same numbers still
		/// looks like a fresh update.
		/// </summary>
		private void flash_objects()
		{
			this.gaugeContainer_Resistance.StateIndicators[0].Value = 25.0;
			this.label_Resistance.Text = "--";
			
			this.gaugeContainer_Risetime.StateIndicators[0].Value = 25.0;
			this.gaugeContainer_Risetime.Refresh();
			this.gaugeContainer_Resistance.Refresh();
	
			this.label_Risetime.Text = "--";
			
			Application.DoEvents();
			Thread.Sleep(100);

		}

		private void button_Touch_Check_Click(object sender, System.EventArgs e)
		{
			bool resistance_is_valid = false;
			bool risetime_is_valid = false;
			int resistance_value = 0;
			int risetime_value = 0;

			// Flash the objects. Forces them to update with the latest code results.
			flash_objects();

			// Fills all four ref values; each reading is shown only if its own valid flag is set,
			// otherwise its label shows "--" whatever number came back.
			Communications.AR1100.TouchCheck(ref resistance_is_valid, ref resistance_value, ref risetime_is_valid, ref risetime_value);

			// Resistance
			if (resistance_is_valid)
			{
				this.gaugeContainer_Resistance.StateIndicators[0].Value = 75.0;
				this.label_Resistance.Text = resistance_value.ToString();
			}
			else
			{
				this.gaugeContainer_Resistance.StateIndicators[0].Value = 25.0;
				this.label_Resistance.Text = "--";
			}
			
			// Risetime
			if (risetime_is_valid)
			{
				this.gaugeContainer_Risetime.StateIndicators[0].Value = 75.0;
				this.label_Risetime.Text = risetime_value.ToString();
			}
			else
			{
				this.gaugeContainer_Risetime.StateIndicators[0].Value = 25.0;
				this.label_Risetime.Text = "--";
			}
		}

		/// <summary>
		/// Replaces the designer's placeholder texts "Resis" and "Risetime" with the no-reading
		/// state before the dialog is first shown.
		/// </summary>
		private void AR1100Diagnostic_Load(object sender, System.EventArgs e)
		{
			this.gaugeContainer_Resistance.StateIndicators[0].Value = 25.0;
			this.gaugeContainer_Risetime.StateIndicators[0].Value = 25.0;

			this.label_Resistance.Text = "--";
			this.label_Risetime.Text = "--";
		}

		private void AR1100Diagnostic_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Records on Form1 that this dialog is no longer displayed.
			Form1.m_ar1100_is_displayed = false;
		}

		private void button_Disable_Click(object sender, System.EventArgs e)
		{
			// False asks Communications to turn touch reporting off; the Enable handler passes
			// true.
			Communications.EnableDisableTouch(false);
		}

		private void button_Enable_Click(object sender, System.EventArgs e)
		{
			Communications.EnableDisableTouch(true);
		}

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
			Dundas.Gauges.WinControl.StateIndicator stateIndicator1 = new Dundas.Gauges.WinControl.StateIndicator();
			Dundas.Gauges.WinControl.State state1 = new Dundas.Gauges.WinControl.State();
			Dundas.Gauges.WinControl.State state2 = new Dundas.Gauges.WinControl.State();
			Dundas.Gauges.WinControl.InputValue inputValue1 = new Dundas.Gauges.WinControl.InputValue();
			Dundas.Gauges.WinControl.StateIndicator stateIndicator2 = new Dundas.Gauges.WinControl.StateIndicator();
			Dundas.Gauges.WinControl.State state3 = new Dundas.Gauges.WinControl.State();
			Dundas.Gauges.WinControl.State state4 = new Dundas.Gauges.WinControl.State();
			Dundas.Gauges.WinControl.InputValue inputValue2 = new Dundas.Gauges.WinControl.InputValue();
			this.formFrameSkinner1 = new Elegant.Ui.FormFrameSkinner();
			this.panel1 = new Elegant.Ui.Panel();
			this.gaugeContainer_Risetime = new Dundas.Gauges.WinControl.GaugeContainer();
			this.label_Risetime = new Elegant.Ui.Label();
			this.label_Resistance = new Elegant.Ui.Label();
			this.label4 = new Elegant.Ui.Label();
			this.label3 = new Elegant.Ui.Label();
			this.gaugeContainer_Resistance = new Dundas.Gauges.WinControl.GaugeContainer();
			this.label2 = new Elegant.Ui.Label();
			this.label1 = new Elegant.Ui.Label();
			this.button_Enable = new Elegant.Ui.Button();
			this.button_Disable = new Elegant.Ui.Button();
			this.button_Touch_Check = new Elegant.Ui.Button();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gaugeContainer_Risetime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gaugeContainer_Resistance)).BeginInit();
			this.SuspendLayout();
			//
			// formFrameSkinner1
			//
			this.formFrameSkinner1.Form = this;
			//
			// panel1
			//
			this.panel1.Controls.Add(this.gaugeContainer_Risetime);
			this.panel1.Controls.Add(this.label_Risetime);
			this.panel1.Controls.Add(this.label_Resistance);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.gaugeContainer_Resistance);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.button_Enable);
			this.panel1.Controls.Add(this.button_Disable);
			this.panel1.Controls.Add(this.button_Touch_Check);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Id = "7804dc5a-dba5-47cf-9071-a6d3d8ccb3e9";
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(420, 234);
			this.panel1.TabIndex = 1;
			this.panel1.Text = "panel1";
			//
			// gaugeContainer_Risetime
			//
			this.gaugeContainer_Risetime.BackColor = System.Drawing.Color.Transparent;
			this.gaugeContainer_Risetime.BackFrame.FrameWidth = 0F;
			this.gaugeContainer_Risetime.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Circular;
			this.gaugeContainer_Risetime.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.None;
			this.gaugeContainer_Risetime.Location = new System.Drawing.Point(189, 136);
			this.gaugeContainer_Risetime.Name = "gaugeContainer_Risetime";
			this.gaugeContainer_Risetime.Size = new System.Drawing.Size(15, 15);
			stateIndicator1.Location.X = 2F;
			stateIndicator1.Location.Y = 2F;
			stateIndicator1.Name = "StateIndicator1";
			stateIndicator1.Parent = "";
			stateIndicator1.ShadowOffset = 0F;
			stateIndicator1.Size.Height = 95F;
			stateIndicator1.Size.Width = 95F;
			state1.EndValue = 50D;
			state1.FillColor = System.Drawing.Color.DarkGreen;
			state1.FillGradientEndColor = System.Drawing.Color.DarkGreen;
			state1.Name = "State1";
			state1.StartValue = 0D;
			state2.FillColor = System.Drawing.Color.LawnGreen;
			state2.FillGradientEndColor = System.Drawing.Color.DarkGreen;
			state2.Name = "State2";
			state2.StartValue = 51D;
			stateIndicator1.States.Add(state1);
			stateIndicator1.States.Add(state2);
			this.gaugeContainer_Risetime.StateIndicators.Add(stateIndicator1);
			this.gaugeContainer_Risetime.TabIndex = 18;
			inputValue1.Name = "Default";
			this.gaugeContainer_Risetime.Values.Add(inputValue1);
			//
			// label_Risetime
			//
			this.label_Risetime.Id = "5ccf5064-adbe-415b-951c-84001e577c4c";
			this.label_Risetime.Location = new System.Drawing.Point(320, 136);
			this.label_Risetime.Name = "label_Risetime";
			this.label_Risetime.Size = new System.Drawing.Size(70, 16);
			this.label_Risetime.TabIndex = 17;
			this.label_Risetime.Text = "Risetime";
			//
			// label_Resistance
			//
			this.label_Resistance.Id = "c7954182-a9df-4614-bffc-d6cd7fa7aeb6";
			this.label_Resistance.Location = new System.Drawing.Point(320, 120);
			this.label_Resistance.Name = "label_Resistance";
			this.label_Resistance.Size = new System.Drawing.Size(70, 16);
			this.label_Resistance.TabIndex = 16;
			this.label_Resistance.Text = "Resis";
			//
			// label4
			//
			this.label4.Id = "f937d4e8-cefe-435b-8ea2-f41d683c53c5";
			this.label4.Location = new System.Drawing.Point(217, 136);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(75, 16);
			this.label4.TabIndex = 15;
			this.label4.Text = "Risetime (usec):";
			//
			// label3
			//
			this.label3.Id = "7de8eb42-c9d8-45d7-b3eb-d1654024d006";
			this.label3.Location = new System.Drawing.Point(217, 120);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(90, 16);
			this.label3.TabIndex = 14;
			this.label3.Text = "Resistance (ohms):";
			//
			// gaugeContainer_Resistance
			//
			this.gaugeContainer_Resistance.BackColor = System.Drawing.Color.Transparent;
			this.gaugeContainer_Resistance.BackFrame.FrameWidth = 0F;
			this.gaugeContainer_Resistance.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Circular;
			this.gaugeContainer_Resistance.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.None;
			this.gaugeContainer_Resistance.Location = new System.Drawing.Point(189, 120);
			this.gaugeContainer_Resistance.Name = "gaugeContainer_Resistance";
			this.gaugeContainer_Resistance.Size = new System.Drawing.Size(15, 15);
			stateIndicator2.Location.X = 2F;
			stateIndicator2.Location.Y = 2F;
			stateIndicator2.Name = "StateIndicator1";
			stateIndicator2.Parent = "";
			stateIndicator2.ShadowOffset = 0F;
			stateIndicator2.Size.Height = 95F;
			stateIndicator2.Size.Width = 95F;
			state3.EndValue = 50D;
			state3.FillColor = System.Drawing.Color.DarkGreen;
			state3.FillGradientEndColor = System.Drawing.Color.DarkGreen;
			state3.Name = "State1";
			state3.StartValue = 0D;
			state4.FillColor = System.Drawing.Color.LawnGreen;
			state4.FillGradientEndColor = System.Drawing.Color.DarkGreen;
			state4.Name = "State2";
			state4.StartValue = 51D;
			stateIndicator2.States.Add(state3);
			stateIndicator2.States.Add(state4);
			this.gaugeContainer_Resistance.StateIndicators.Add(stateIndicator2);
			this.gaugeContainer_Resistance.TabIndex = 13;
			inputValue2.Name = "Default";
			this.gaugeContainer_Resistance.Values.Add(inputValue2);
			//
			// label2
			//
			this.label2.AutoSize = false;
			this.label2.Id = "f21a6950-764d-4f25-bcd7-94fb8420d44f";
			this.label2.Location = new System.Drawing.Point(9, 106);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(171, 59);
			this.label2.TabIndex = 12;
			this.label2.Text = "1. Make sure debug bits are set\r\n2. Disable touch\r\n3. Touch sensor\r\n4. Press Touch Check button";
			//
			// label1
			//
			this.label1.Id = "13793895-1896-439d-94bc-61ccf2ab9a1e";
			this.label1.Location = new System.Drawing.Point(9, 83);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(408, 13);
			this.label1.TabIndex = 11;
			this.label1.Text = "____________________________________________________________________";
			//
			// button_Enable
			//
			this.button_Enable.Id = "2b61ff05-2a64-486b-9249-03393f9d6359";
			this.button_Enable.Location = new System.Drawing.Point(9, 46);
			this.button_Enable.Name = "button_Enable";
			this.button_Enable.ScreenTip.Caption = "Enable Touch";
			this.button_Enable.ScreenTip.Text = "Issues command 0x12 to\r\nenable touch reporting in\r\nthe AR1100.\r\n\r\nResults are displayed in \r\nthe Transactions window.";
			this.button_Enable.Size = new System.Drawing.Size(87, 23);
			this.button_Enable.TabIndex = 10;
			this.button_Enable.Text = "Enable Touch";
			this.button_Enable.Click += new System.EventHandler(this.button_Enable_Click);
			//
			// button_Disable
			//
			this.button_Disable.Id = "32e99695-3288-4053-aa4b-a67d5177f244";
			this.button_Disable.Location = new System.Drawing.Point(9, 14);
			this.button_Disable.Name = "button_Disable";
			this.button_Disable.ScreenTip.Caption = "Disable Touch";
			this.button_Disable.ScreenTip.Text = "Issues command 0x13 to\r\ndisable touch reporting in\r\nthe AR1100.\r\n\r\nResults are displayed in \r\nthe Transactions window.\r\n";
			this.button_Disable.Size = new System.Drawing.Size(87, 23);
			this.button_Disable.TabIndex = 9;
			this.button_Disable.Text = "Disable Touch";
			this.button_Disable.Click += new System.EventHandler(this.button_Disable_Click);
			//
			// button_Touch_Check
			//
			this.button_Touch_Check.Id = "806dc6bb-8664-4cf6-92ba-1a063fe7cf07";
			this.button_Touch_Check.Location = new System.Drawing.Point(9, 165);
			this.button_Touch_Check.Name = "button_Touch_Check";
			this.button_Touch_Check.ScreenTip.Caption = "Touch Check";
			this.button_Touch_Check.ScreenTip.Text = "Press to issue AR1100\r\ndiagnostic command.";
			this.button_Touch_Check.Size = new System.Drawing.Size(87, 23);
			this.button_Touch_Check.TabIndex = 0;
			this.button_Touch_Check.Text = "Touch Check";
			this.button_Touch_Check.Click += new System.EventHandler(this.button_Touch_Check_Click);
			//
			// AR1100Diagnostic
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(420, 234);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "AR1100Diagnostic";
			this.ShowIcon = false;
			this.Text = "AR1100 Diagnostics";
			this.Load += new System.EventHandler(this.AR1100Diagnostic_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AR1100Diagnostic_FormClosing);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gaugeContainer_Risetime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gaugeContainer_Resistance)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
