namespace ARConfigurationUtility
{
    using System;
    using System.IO.Ports;
    using System.Windows.Forms;
    using System.Collections;																	// this namespace used ot store collections (used instead of array); lists and strings included under this namespace

    public partial class Form1 : Form
    {

        private void InitializeComponentPart5()
            
        {
            Dundas.Gauges.WinControl.LinearGauge gauge1 = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer pointer1 = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale scale1 = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.LinearGauge gauge2 = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer pointer2 = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale scale2 = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.LinearGauge gauge3 = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer pointer3 = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale scale3 = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.LinearGauge gauge4 = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer pointer4 = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale scale4 = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.LinearGauge gauge5 = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer pointer5 = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale scale5 = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.LinearGauge gauge6 = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer pointer6 = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale scale6 = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.LinearGauge gauge7 = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer pointer7 = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale scale7 = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.LinearGauge gauge8 = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer pointer8 = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale scale8 = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.LinearGauge gauge9 = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer pointer9 = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale scale9 = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.LinearGauge gauge10 = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer pointer10 = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale scale10 = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.LinearGauge gauge11 = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer pointer11 = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale scale11 = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.LinearGauge gauge12 = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer pointer12 = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale scale12 = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.LinearGauge gauge13 = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer pointer13 = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale scale13 = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.LinearGauge gauge14 = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer pointer14 = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale scale14 = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.LinearGauge gauge15 = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer pointer15 = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale scale15 = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.LinearGauge gauge16 = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer pointer16 = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale scale16 = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.LinearGauge gauge17 = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer pointer17 = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale scale17 = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.LinearGauge gauge18 = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer pointer18 = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale scale18 = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.LinearGauge gauge19 = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer pointer19 = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale scale19 = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.LinearGauge gauge20 = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer pointer20 = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale scale20 = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.LinearGauge gauge21 = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer pointer21 = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale scale21 = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.LinearGauge gauge22 = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer pointer22 = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale scale22 = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.LinearGauge gauge23 = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer pointer23 = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale scale23 = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.LinearGauge gauge24 = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer pointer24 = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale scale24 = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.LinearGauge gauge25 = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer pointer25 = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearScale scale25 = new Dundas.Gauges.WinControl.LinearScale();
            // 
            // gauge1
            // 
            gauge1.BackFrame.BackColor = System.Drawing.Color.Black;
            gauge1.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
            gauge1.BackFrame.FrameWidth = 0F;
            gauge1.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
            gauge1.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.BlackBorder;
            gauge1.Location.X = 0F;
            gauge1.Location.Y = 0F;
            gauge1.Name = "Default";
            gauge1.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Vertical;
            // 
            // pointer1
            // 
            pointer1.BorderColor = System.Drawing.Color.SteelBlue;
            pointer1.BorderWidth = 0;
            pointer1.FillColor = System.Drawing.Color.Blue;
            pointer1.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
            pointer1.Name = "Default";
            pointer1.Placement = Dundas.Gauges.WinControl.Placement.Inside;
            pointer1.ShadowOffset = 0F;
            pointer1.ThermometerBackColor = System.Drawing.Color.Empty;
            pointer1.ThermometerBackGradientEndColor = System.Drawing.Color.Empty;
            pointer1.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            pointer1.Value = 33.811515569686889D;
            pointer1.Width = 65F;
            gauge1.Pointers.Add(pointer1);
            // 
            // scale1
            // 
            scale1.EndMargin = 0F;
            scale1.LabelStyle.ShowEndLabels = false;
            scale1.LabelStyle.Visible = false;
            scale1.MajorTickMark.Visible = false;
            scale1.MinorTickMark.BorderWidth = 0;
            scale1.MinorTickMark.EnableGradient = false;
            scale1.MinorTickMark.FillColor = System.Drawing.Color.Black;
            scale1.MinorTickMark.Length = 70F;
            scale1.MinorTickMark.Width = 20F;
            scale1.Name = "Default";
            scale1.ShadowOffset = 0F;
            scale1.StartMargin = 0F;
            scale1.TickMarksOnTop = true;
            scale1.Width = 0F;
            gauge1.Scales.Add(scale1);
            gauge1.Size.Height = 100F;
            gauge1.Size.Width = 5F;
            // 
            // gauge2
            // 
            gauge2.BackFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            gauge2.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
            gauge2.BackFrame.FrameWidth = 0F;
            gauge2.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
            gauge2.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.BlackBorder;
            gauge2.Location.X = 4F;
            gauge2.Location.Y = 0F;
            gauge2.Name = "Gauge1";
            gauge2.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Vertical;
            // 
            // pointer2
            // 
            pointer2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            pointer2.BorderWidth = 0;
            pointer2.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            pointer2.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
            pointer2.Name = "Default";
            pointer2.Placement = Dundas.Gauges.WinControl.Placement.Inside;
            pointer2.ShadowOffset = 0F;
            pointer2.ThermometerBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer2.ThermometerBackGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer2.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            pointer2.Value = 33.811515569686889D;
            pointer2.Width = 65F;
            gauge2.Pointers.Add(pointer2);
            // 
            // scale2
            // 
            scale2.EndMargin = 0F;
            scale2.LabelStyle.ShowEndLabels = false;
            scale2.LabelStyle.Visible = false;
            scale2.MajorTickMark.Visible = false;
            scale2.MinorTickMark.BorderWidth = 0;
            scale2.MinorTickMark.EnableGradient = false;
            scale2.MinorTickMark.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scale2.MinorTickMark.Length = 70F;
            scale2.MinorTickMark.Width = 20F;
            scale2.Name = "Default";
            scale2.ShadowOffset = 0F;
            scale2.StartMargin = 0F;
            scale2.TickMarksOnTop = true;
            scale2.Width = 0F;
            gauge2.Scales.Add(scale2);
            gauge2.Size.Height = 100F;
            gauge2.Size.Width = 5F;
            // 
            // gauge3
            // 
            gauge3.BackFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            gauge3.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
            gauge3.BackFrame.FrameWidth = 0F;
            gauge3.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
            gauge3.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.BlackBorder;
            gauge3.Location.X = 8F;
            gauge3.Location.Y = 0F;
            gauge3.Name = "Gauge2";
            gauge3.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Vertical;
            // 
            // pointer3
            // 
            pointer3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            pointer3.BorderWidth = 0;
            pointer3.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            pointer3.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
            pointer3.Name = "Default";
            pointer3.Placement = Dundas.Gauges.WinControl.Placement.Inside;
            pointer3.ShadowOffset = 0F;
            pointer3.ThermometerBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer3.ThermometerBackGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer3.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            pointer3.Value = 33.811515569686889D;
            pointer3.Width = 65F;
            gauge3.Pointers.Add(pointer3);
            // 
            // scale3
            // 
            scale3.EndMargin = 0F;
            scale3.LabelStyle.ShowEndLabels = false;
            scale3.LabelStyle.Visible = false;
            scale3.MajorTickMark.Visible = false;
            scale3.MinorTickMark.BorderWidth = 0;
            scale3.MinorTickMark.EnableGradient = false;
            scale3.MinorTickMark.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scale3.MinorTickMark.Length = 70F;
            scale3.MinorTickMark.Width = 20F;
            scale3.Name = "Default";
            scale3.ShadowOffset = 0F;
            scale3.StartMargin = 0F;
            scale3.TickMarksOnTop = true;
            scale3.Width = 0F;
            gauge3.Scales.Add(scale3);
            gauge3.Size.Height = 100F;
            gauge3.Size.Width = 5F;
            // 
            // gauge4
            // 
            gauge4.BackFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            gauge4.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
            gauge4.BackFrame.FrameWidth = 0F;
            gauge4.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
            gauge4.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.BlackBorder;
            gauge4.Location.X = 12F;
            gauge4.Location.Y = 0F;
            gauge4.Name = "Gauge3";
            gauge4.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Vertical;
            // 
            // pointer4
            // 
            pointer4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            pointer4.BorderWidth = 0;
            pointer4.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            pointer4.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
            pointer4.Name = "Default";
            pointer4.Placement = Dundas.Gauges.WinControl.Placement.Inside;
            pointer4.ShadowOffset = 0F;
            pointer4.ThermometerBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer4.ThermometerBackGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer4.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            pointer4.Value = 33.811515569686889D;
            pointer4.Width = 65F;
            gauge4.Pointers.Add(pointer4);
            // 
            // scale4
            // 
            scale4.EndMargin = 0F;
            scale4.LabelStyle.ShowEndLabels = false;
            scale4.LabelStyle.Visible = false;
            scale4.MajorTickMark.Visible = false;
            scale4.MinorTickMark.BorderWidth = 0;
            scale4.MinorTickMark.EnableGradient = false;
            scale4.MinorTickMark.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scale4.MinorTickMark.Length = 70F;
            scale4.MinorTickMark.Width = 20F;
            scale4.Name = "Default";
            scale4.ShadowOffset = 0F;
            scale4.StartMargin = 0F;
            scale4.TickMarksOnTop = true;
            scale4.Width = 0F;
            gauge4.Scales.Add(scale4);
            gauge4.Size.Height = 100F;
            gauge4.Size.Width = 5F;
            // 
            // gauge5
            // 
            gauge5.BackFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            gauge5.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
            gauge5.BackFrame.FrameWidth = 0F;
            gauge5.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
            gauge5.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.BlackBorder;
            gauge5.Location.X = 16F;
            gauge5.Location.Y = 0F;
            gauge5.Name = "Gauge4";
            gauge5.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Vertical;
            // 
            // pointer5
            // 
            pointer5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            pointer5.BorderWidth = 0;
            pointer5.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            pointer5.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
            pointer5.Name = "Default";
            pointer5.Placement = Dundas.Gauges.WinControl.Placement.Inside;
            pointer5.ShadowOffset = 0F;
            pointer5.ThermometerBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer5.ThermometerBackGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer5.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            pointer5.Value = 33.811515569686889D;
            pointer5.Width = 65F;
            gauge5.Pointers.Add(pointer5);
            // 
            // scale5
            // 
            scale5.EndMargin = 0F;
            scale5.LabelStyle.ShowEndLabels = false;
            scale5.LabelStyle.Visible = false;
            scale5.MajorTickMark.Visible = false;
            scale5.MinorTickMark.BorderWidth = 0;
            scale5.MinorTickMark.EnableGradient = false;
            scale5.MinorTickMark.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scale5.MinorTickMark.Length = 70F;
            scale5.MinorTickMark.Width = 20F;
            scale5.Name = "Default";
            scale5.ShadowOffset = 0F;
            scale5.StartMargin = 0F;
            scale5.TickMarksOnTop = true;
            scale5.Width = 0F;
            gauge5.Scales.Add(scale5);
            gauge5.Size.Height = 100F;
            gauge5.Size.Width = 5F;
            // 
            // gauge6
            // 
            gauge6.BackFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            gauge6.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
            gauge6.BackFrame.FrameWidth = 0F;
            gauge6.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
            gauge6.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.BlackBorder;
            gauge6.Location.X = 20F;
            gauge6.Location.Y = 0F;
            gauge6.Name = "Gauge5";
            gauge6.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Vertical;
            // 
            // pointer6
            // 
            pointer6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            pointer6.BorderWidth = 0;
            pointer6.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            pointer6.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
            pointer6.Name = "Default";
            pointer6.Placement = Dundas.Gauges.WinControl.Placement.Inside;
            pointer6.ShadowOffset = 0F;
            pointer6.ThermometerBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer6.ThermometerBackGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer6.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            pointer6.Value = 33.811515569686889D;
            pointer6.Width = 65F;
            gauge6.Pointers.Add(pointer6);
            // 
            // scale6
            // 
            scale6.EndMargin = 0F;
            scale6.LabelStyle.ShowEndLabels = false;
            scale6.LabelStyle.Visible = false;
            scale6.MajorTickMark.Visible = false;
            scale6.MinorTickMark.BorderWidth = 0;
            scale6.MinorTickMark.EnableGradient = false;
            scale6.MinorTickMark.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scale6.MinorTickMark.Length = 70F;
            scale6.MinorTickMark.Width = 20F;
            scale6.Name = "Default";
            scale6.ShadowOffset = 0F;
            scale6.StartMargin = 0F;
            scale6.TickMarksOnTop = true;
            scale6.Width = 0F;
            gauge6.Scales.Add(scale6);
            gauge6.Size.Height = 100F;
            gauge6.Size.Width = 5F;
            // 
            // gauge7
            // 
            gauge7.BackFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            gauge7.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
            gauge7.BackFrame.FrameWidth = 0F;
            gauge7.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
            gauge7.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.BlackBorder;
            gauge7.Location.X = 24F;
            gauge7.Location.Y = 0F;
            gauge7.Name = "Gauge6";
            gauge7.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Vertical;
            // 
            // pointer7
            // 
            pointer7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            pointer7.BorderWidth = 0;
            pointer7.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            pointer7.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
            pointer7.Name = "Default";
            pointer7.Placement = Dundas.Gauges.WinControl.Placement.Inside;
            pointer7.ShadowOffset = 0F;
            pointer7.ThermometerBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer7.ThermometerBackGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer7.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            pointer7.Value = 33.811515569686889D;
            pointer7.Width = 65F;
            gauge7.Pointers.Add(pointer7);
            // 
            // scale7
            // 
            scale7.EndMargin = 0F;
            scale7.LabelStyle.ShowEndLabels = false;
            scale7.LabelStyle.Visible = false;
            scale7.MajorTickMark.Visible = false;
            scale7.MinorTickMark.BorderWidth = 0;
            scale7.MinorTickMark.EnableGradient = false;
            scale7.MinorTickMark.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scale7.MinorTickMark.Length = 70F;
            scale7.MinorTickMark.Width = 20F;
            scale7.Name = "Default";
            scale7.ShadowOffset = 0F;
            scale7.StartMargin = 0F;
            scale7.TickMarksOnTop = true;
            scale7.Width = 0F;
            gauge7.Scales.Add(scale7);
            gauge7.Size.Height = 100F;
            gauge7.Size.Width = 5F;
            // 
            // gauge8
            // 
            gauge8.BackFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            gauge8.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
            gauge8.BackFrame.FrameWidth = 0F;
            gauge8.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
            gauge8.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.BlackBorder;
            gauge8.Location.X = 28F;
            gauge8.Location.Y = 0F;
            gauge8.Name = "Gauge7";
            gauge8.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Vertical;
            // 
            // pointer8
            // 
            pointer8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            pointer8.BorderWidth = 0;
            pointer8.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            pointer8.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
            pointer8.Name = "Default";
            pointer8.Placement = Dundas.Gauges.WinControl.Placement.Inside;
            pointer8.ShadowOffset = 0F;
            pointer8.ThermometerBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer8.ThermometerBackGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer8.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            pointer8.Value = 33.811515569686889D;
            pointer8.Width = 65F;
            gauge8.Pointers.Add(pointer8);
            // 
            // scale8
            // 
            scale8.EndMargin = 0F;
            scale8.LabelStyle.ShowEndLabels = false;
            scale8.LabelStyle.Visible = false;
            scale8.MajorTickMark.Visible = false;
            scale8.MinorTickMark.BorderWidth = 0;
            scale8.MinorTickMark.EnableGradient = false;
            scale8.MinorTickMark.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scale8.MinorTickMark.Length = 70F;
            scale8.MinorTickMark.Width = 20F;
            scale8.Name = "Default";
            scale8.ShadowOffset = 0F;
            scale8.StartMargin = 0F;
            scale8.TickMarksOnTop = true;
            scale8.Width = 0F;
            gauge8.Scales.Add(scale8);
            gauge8.Size.Height = 100F;
            gauge8.Size.Width = 5F;
            // 
            // gauge9
            // 
            gauge9.BackFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            gauge9.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
            gauge9.BackFrame.FrameWidth = 0F;
            gauge9.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
            gauge9.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.BlackBorder;
            gauge9.Location.X = 32F;
            gauge9.Location.Y = 0F;
            gauge9.Name = "Gauge8";
            gauge9.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Vertical;
            // 
            // pointer9
            // 
            pointer9.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            pointer9.BorderWidth = 0;
            pointer9.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            pointer9.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
            pointer9.Name = "Default";
            pointer9.Placement = Dundas.Gauges.WinControl.Placement.Inside;
            pointer9.ShadowOffset = 0F;
            pointer9.ThermometerBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer9.ThermometerBackGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer9.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            pointer9.Value = 33.811515569686889D;
            pointer9.Width = 65F;
            gauge9.Pointers.Add(pointer9);
            // 
            // scale9
            // 
            scale9.EndMargin = 0F;
            scale9.LabelStyle.ShowEndLabels = false;
            scale9.LabelStyle.Visible = false;
            scale9.MajorTickMark.Visible = false;
            scale9.MinorTickMark.BorderWidth = 0;
            scale9.MinorTickMark.EnableGradient = false;
            scale9.MinorTickMark.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scale9.MinorTickMark.Length = 70F;
            scale9.MinorTickMark.Width = 20F;
            scale9.Name = "Default";
            scale9.ShadowOffset = 0F;
            scale9.StartMargin = 0F;
            scale9.TickMarksOnTop = true;
            scale9.Width = 0F;
            gauge9.Scales.Add(scale9);
            gauge9.Size.Height = 100F;
            gauge9.Size.Width = 5F;
            // 
            // gauge10
            // 
            gauge10.BackFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            gauge10.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
            gauge10.BackFrame.FrameWidth = 0F;
            gauge10.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
            gauge10.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.BlackBorder;
            gauge10.Location.X = 36F;
            gauge10.Location.Y = 0F;
            gauge10.Name = "Gauge9";
            gauge10.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Vertical;
            // 
            // pointer10
            // 
            pointer10.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            pointer10.BorderWidth = 0;
            pointer10.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            pointer10.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
            pointer10.Name = "Default";
            pointer10.Placement = Dundas.Gauges.WinControl.Placement.Inside;
            pointer10.ShadowOffset = 0F;
            pointer10.ThermometerBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer10.ThermometerBackGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer10.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            pointer10.Value = 33.811515569686889D;
            pointer10.Width = 65F;
            gauge10.Pointers.Add(pointer10);
            // 
            // scale10
            // 
            scale10.EndMargin = 0F;
            scale10.LabelStyle.ShowEndLabels = false;
            scale10.LabelStyle.Visible = false;
            scale10.MajorTickMark.Visible = false;
            scale10.MinorTickMark.BorderWidth = 0;
            scale10.MinorTickMark.EnableGradient = false;
            scale10.MinorTickMark.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scale10.MinorTickMark.Length = 70F;
            scale10.MinorTickMark.Width = 20F;
            scale10.Name = "Default";
            scale10.ShadowOffset = 0F;
            scale10.StartMargin = 0F;
            scale10.TickMarksOnTop = true;
            scale10.Width = 0F;
            gauge10.Scales.Add(scale10);
            gauge10.Size.Height = 100F;
            gauge10.Size.Width = 5F;
            // 
            // gauge11
            // 
            gauge11.BackFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            gauge11.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
            gauge11.BackFrame.FrameWidth = 0F;
            gauge11.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
            gauge11.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.BlackBorder;
            gauge11.Location.X = 40F;
            gauge11.Location.Y = 0F;
            gauge11.Name = "Gauge10";
            gauge11.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Vertical;
            // 
            // pointer11
            // 
            pointer11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            pointer11.BorderWidth = 0;
            pointer11.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            pointer11.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
            pointer11.Name = "Default";
            pointer11.Placement = Dundas.Gauges.WinControl.Placement.Inside;
            pointer11.ShadowOffset = 0F;
            pointer11.ThermometerBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer11.ThermometerBackGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer11.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            pointer11.Value = 33.811515569686889D;
            pointer11.Width = 65F;
            gauge11.Pointers.Add(pointer11);
            // 
            // scale11
            // 
            scale11.EndMargin = 0F;
            scale11.LabelStyle.ShowEndLabels = false;
            scale11.LabelStyle.Visible = false;
            scale11.MajorTickMark.Visible = false;
            scale11.MinorTickMark.BorderWidth = 0;
            scale11.MinorTickMark.EnableGradient = false;
            scale11.MinorTickMark.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scale11.MinorTickMark.Length = 70F;
            scale11.MinorTickMark.Width = 20F;
            scale11.Name = "Default";
            scale11.ShadowOffset = 0F;
            scale11.StartMargin = 0F;
            scale11.TickMarksOnTop = true;
            scale11.Width = 0F;
            gauge11.Scales.Add(scale11);
            gauge11.Size.Height = 100F;
            gauge11.Size.Width = 5F;
            // 
            // gauge12
            // 
            gauge12.BackFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            gauge12.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
            gauge12.BackFrame.FrameWidth = 0F;
            gauge12.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
            gauge12.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.BlackBorder;
            gauge12.Location.X = 44F;
            gauge12.Location.Y = 0F;
            gauge12.Name = "Gauge11";
            gauge12.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Vertical;
            // 
            // pointer12
            // 
            pointer12.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            pointer12.BorderWidth = 0;
            pointer12.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            pointer12.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
            pointer12.Name = "Default";
            pointer12.Placement = Dundas.Gauges.WinControl.Placement.Inside;
            pointer12.ShadowOffset = 0F;
            pointer12.ThermometerBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer12.ThermometerBackGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer12.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            pointer12.Value = 33.811515569686889D;
            pointer12.Width = 65F;
            gauge12.Pointers.Add(pointer12);
            // 
            // scale12
            // 
            scale12.EndMargin = 0F;
            scale12.LabelStyle.ShowEndLabels = false;
            scale12.LabelStyle.Visible = false;
            scale12.MajorTickMark.Visible = false;
            scale12.MinorTickMark.BorderWidth = 0;
            scale12.MinorTickMark.EnableGradient = false;
            scale12.MinorTickMark.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scale12.MinorTickMark.Length = 70F;
            scale12.MinorTickMark.Width = 20F;
            scale12.Name = "Default";
            scale12.ShadowOffset = 0F;
            scale12.StartMargin = 0F;
            scale12.TickMarksOnTop = true;
            scale12.Width = 0F;
            gauge12.Scales.Add(scale12);
            gauge12.Size.Height = 100F;
            gauge12.Size.Width = 5F;
            // 
            // gauge13
            // 
            gauge13.BackFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            gauge13.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
            gauge13.BackFrame.FrameWidth = 0F;
            gauge13.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
            gauge13.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.BlackBorder;
            gauge13.Location.X = 48F;
            gauge13.Location.Y = 0F;
            gauge13.Name = "Gauge12";
            gauge13.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Vertical;
            // 
            // pointer13
            // 
            pointer13.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            pointer13.BorderWidth = 0;
            pointer13.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            pointer13.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
            pointer13.Name = "Default";
            pointer13.Placement = Dundas.Gauges.WinControl.Placement.Inside;
            pointer13.ShadowOffset = 0F;
            pointer13.ThermometerBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer13.ThermometerBackGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer13.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            pointer13.Value = 33.811515569686889D;
            pointer13.Width = 65F;
            gauge13.Pointers.Add(pointer13);
            // 
            // scale13
            // 
            scale13.EndMargin = 0F;
            scale13.LabelStyle.ShowEndLabels = false;
            scale13.LabelStyle.Visible = false;
            scale13.MajorTickMark.Visible = false;
            scale13.MinorTickMark.BorderWidth = 0;
            scale13.MinorTickMark.EnableGradient = false;
            scale13.MinorTickMark.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scale13.MinorTickMark.Length = 70F;
            scale13.MinorTickMark.Width = 20F;
            scale13.Name = "Default";
            scale13.ShadowOffset = 0F;
            scale13.StartMargin = 0F;
            scale13.TickMarksOnTop = true;
            scale13.Width = 0F;
            gauge13.Scales.Add(scale13);
            gauge13.Size.Height = 100F;
            gauge13.Size.Width = 5F;
            // 
            // gauge14
            // 
            gauge14.BackFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            gauge14.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
            gauge14.BackFrame.FrameWidth = 0F;
            gauge14.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
            gauge14.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.BlackBorder;
            gauge14.Location.X = 52F;
            gauge14.Location.Y = 0F;
            gauge14.Name = "Gauge13";
            gauge14.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Vertical;
            // 
            // pointer14
            // 
            pointer14.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            pointer14.BorderWidth = 0;
            pointer14.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            pointer14.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
            pointer14.Name = "Default";
            pointer14.Placement = Dundas.Gauges.WinControl.Placement.Inside;
            pointer14.ShadowOffset = 0F;
            pointer14.ThermometerBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer14.ThermometerBackGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer14.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            pointer14.Value = 33.811515569686889D;
            pointer14.Width = 65F;
            gauge14.Pointers.Add(pointer14);
            // 
            // scale14
            // 
            scale14.EndMargin = 0F;
            scale14.LabelStyle.ShowEndLabels = false;
            scale14.LabelStyle.Visible = false;
            scale14.MajorTickMark.Visible = false;
            scale14.MinorTickMark.BorderWidth = 0;
            scale14.MinorTickMark.EnableGradient = false;
            scale14.MinorTickMark.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scale14.MinorTickMark.Length = 70F;
            scale14.MinorTickMark.Width = 20F;
            scale14.Name = "Default";
            scale14.ShadowOffset = 0F;
            scale14.StartMargin = 0F;
            scale14.TickMarksOnTop = true;
            scale14.Width = 0F;
            gauge14.Scales.Add(scale14);
            gauge14.Size.Height = 100F;
            gauge14.Size.Width = 5F;
            // 
            // gauge15
            // 
            gauge15.BackFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            gauge15.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
            gauge15.BackFrame.FrameWidth = 0F;
            gauge15.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
            gauge15.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.BlackBorder;
            gauge15.Location.X = 56F;
            gauge15.Location.Y = 0F;
            gauge15.Name = "Gauge14";
            gauge15.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Vertical;
            // 
            // pointer15
            // 
            pointer15.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            pointer15.BorderWidth = 0;
            pointer15.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            pointer15.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
            pointer15.Name = "Default";
            pointer15.Placement = Dundas.Gauges.WinControl.Placement.Inside;
            pointer15.ShadowOffset = 0F;
            pointer15.ThermometerBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer15.ThermometerBackGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer15.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            pointer15.Value = 33.811515569686889D;
            pointer15.Width = 65F;
            gauge15.Pointers.Add(pointer15);
            // 
            // scale15
            // 
            scale15.EndMargin = 0F;
            scale15.LabelStyle.ShowEndLabels = false;
            scale15.LabelStyle.Visible = false;
            scale15.MajorTickMark.Visible = false;
            scale15.MinorTickMark.BorderWidth = 0;
            scale15.MinorTickMark.EnableGradient = false;
            scale15.MinorTickMark.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scale15.MinorTickMark.Length = 70F;
            scale15.MinorTickMark.Width = 20F;
            scale15.Name = "Default";
            scale15.ShadowOffset = 0F;
            scale15.StartMargin = 0F;
            scale15.TickMarksOnTop = true;
            scale15.Width = 0F;
            gauge15.Scales.Add(scale15);
            gauge15.Size.Height = 100F;
            gauge15.Size.Width = 5F;
            // 
            // gauge16
            // 
            gauge16.BackFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            gauge16.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
            gauge16.BackFrame.FrameWidth = 0F;
            gauge16.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
            gauge16.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.BlackBorder;
            gauge16.Location.X = 60F;
            gauge16.Location.Y = 0F;
            gauge16.Name = "Gauge15";
            gauge16.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Vertical;
            // 
            // pointer16
            // 
            pointer16.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            pointer16.BorderWidth = 0;
            pointer16.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            pointer16.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
            pointer16.Name = "Default";
            pointer16.Placement = Dundas.Gauges.WinControl.Placement.Inside;
            pointer16.ShadowOffset = 0F;
            pointer16.ThermometerBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer16.ThermometerBackGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer16.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            pointer16.Value = 33.811515569686889D;
            pointer16.Width = 65F;
            gauge16.Pointers.Add(pointer16);
            // 
            // scale16
            // 
            scale16.EndMargin = 0F;
            scale16.LabelStyle.ShowEndLabels = false;
            scale16.LabelStyle.Visible = false;
            scale16.MajorTickMark.Visible = false;
            scale16.MinorTickMark.BorderWidth = 0;
            scale16.MinorTickMark.EnableGradient = false;
            scale16.MinorTickMark.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scale16.MinorTickMark.Length = 70F;
            scale16.MinorTickMark.Width = 20F;
            scale16.Name = "Default";
            scale16.ShadowOffset = 0F;
            scale16.StartMargin = 0F;
            scale16.TickMarksOnTop = true;
            scale16.Width = 0F;
            gauge16.Scales.Add(scale16);
            gauge16.Size.Height = 100F;
            gauge16.Size.Width = 5F;
            // 
            // gauge17
            // 
            gauge17.BackFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            gauge17.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
            gauge17.BackFrame.FrameWidth = 0F;
            gauge17.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
            gauge17.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.BlackBorder;
            gauge17.Location.X = 64F;
            gauge17.Location.Y = 0F;
            gauge17.Name = "Gauge16";
            gauge17.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Vertical;
            // 
            // pointer17
            // 
            pointer17.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            pointer17.BorderWidth = 0;
            pointer17.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            pointer17.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
            pointer17.Name = "Default";
            pointer17.Placement = Dundas.Gauges.WinControl.Placement.Inside;
            pointer17.ShadowOffset = 0F;
            pointer17.ThermometerBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer17.ThermometerBackGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer17.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            pointer17.Value = 33.811515569686889D;
            pointer17.Width = 65F;
            gauge17.Pointers.Add(pointer17);
            // 
            // scale17
            // 
            scale17.EndMargin = 0F;
            scale17.LabelStyle.ShowEndLabels = false;
            scale17.LabelStyle.Visible = false;
            scale17.MajorTickMark.Visible = false;
            scale17.MinorTickMark.BorderWidth = 0;
            scale17.MinorTickMark.EnableGradient = false;
            scale17.MinorTickMark.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scale17.MinorTickMark.Length = 70F;
            scale17.MinorTickMark.Width = 20F;
            scale17.Name = "Default";
            scale17.ShadowOffset = 0F;
            scale17.StartMargin = 0F;
            scale17.TickMarksOnTop = true;
            scale17.Width = 0F;
            gauge17.Scales.Add(scale17);
            gauge17.Size.Height = 100F;
            gauge17.Size.Width = 5F;
            // 
            // gauge18
            // 
            gauge18.BackFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            gauge18.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
            gauge18.BackFrame.FrameWidth = 0F;
            gauge18.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
            gauge18.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.BlackBorder;
            gauge18.Location.X = 68F;
            gauge18.Location.Y = 0F;
            gauge18.Name = "Gauge17";
            gauge18.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Vertical;
            // 
            // pointer18
            // 
            pointer18.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            pointer18.BorderWidth = 0;
            pointer18.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            pointer18.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
            pointer18.Name = "Default";
            pointer18.Placement = Dundas.Gauges.WinControl.Placement.Inside;
            pointer18.ShadowOffset = 0F;
            pointer18.ThermometerBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer18.ThermometerBackGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer18.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            pointer18.Value = 33.811515569686889D;
            pointer18.Width = 65F;
            gauge18.Pointers.Add(pointer18);
            // 
            // scale18
            // 
            scale18.EndMargin = 0F;
            scale18.LabelStyle.ShowEndLabels = false;
            scale18.LabelStyle.Visible = false;
            scale18.MajorTickMark.Visible = false;
            scale18.MinorTickMark.BorderWidth = 0;
            scale18.MinorTickMark.EnableGradient = false;
            scale18.MinorTickMark.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scale18.MinorTickMark.Length = 70F;
            scale18.MinorTickMark.Width = 20F;
            scale18.Name = "Default";
            scale18.ShadowOffset = 0F;
            scale18.StartMargin = 0F;
            scale18.TickMarksOnTop = true;
            scale18.Width = 0F;
            gauge18.Scales.Add(scale18);
            gauge18.Size.Height = 100F;
            gauge18.Size.Width = 5F;
            // 
            // gauge19
            // 
            gauge19.BackFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            gauge19.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
            gauge19.BackFrame.FrameWidth = 0F;
            gauge19.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
            gauge19.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.BlackBorder;
            gauge19.Location.X = 72F;
            gauge19.Location.Y = 0F;
            gauge19.Name = "Gauge18";
            gauge19.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Vertical;
            // 
            // pointer19
            // 
            pointer19.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            pointer19.BorderWidth = 0;
            pointer19.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            pointer19.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
            pointer19.Name = "Default";
            pointer19.Placement = Dundas.Gauges.WinControl.Placement.Inside;
            pointer19.ShadowOffset = 0F;
            pointer19.ThermometerBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer19.ThermometerBackGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer19.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            pointer19.Value = 33.811515569686889D;
            pointer19.Width = 65F;
            gauge19.Pointers.Add(pointer19);
            // 
            // scale19
            // 
            scale19.EndMargin = 0F;
            scale19.LabelStyle.ShowEndLabels = false;
            scale19.LabelStyle.Visible = false;
            scale19.MajorTickMark.Visible = false;
            scale19.MinorTickMark.BorderWidth = 0;
            scale19.MinorTickMark.EnableGradient = false;
            scale19.MinorTickMark.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scale19.MinorTickMark.Length = 70F;
            scale19.MinorTickMark.Width = 20F;
            scale19.Name = "Default";
            scale19.ShadowOffset = 0F;
            scale19.StartMargin = 0F;
            scale19.TickMarksOnTop = true;
            scale19.Width = 0F;
            gauge19.Scales.Add(scale19);
            gauge19.Size.Height = 100F;
            gauge19.Size.Width = 5F;
            // 
            // gauge20
            // 
            gauge20.BackFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            gauge20.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
            gauge20.BackFrame.FrameWidth = 0F;
            gauge20.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
            gauge20.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.BlackBorder;
            gauge20.Location.X = 76F;
            gauge20.Location.Y = 0F;
            gauge20.Name = "Gauge19";
            gauge20.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Vertical;
            // 
            // pointer20
            // 
            pointer20.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            pointer20.BorderWidth = 0;
            pointer20.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            pointer20.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
            pointer20.Name = "Default";
            pointer20.Placement = Dundas.Gauges.WinControl.Placement.Inside;
            pointer20.ShadowOffset = 0F;
            pointer20.ThermometerBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer20.ThermometerBackGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer20.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            pointer20.Value = 33.811515569686889D;
            pointer20.Width = 65F;
            gauge20.Pointers.Add(pointer20);
            // 
            // scale20
            // 
            scale20.EndMargin = 0F;
            scale20.LabelStyle.ShowEndLabels = false;
            scale20.LabelStyle.Visible = false;
            scale20.MajorTickMark.Visible = false;
            scale20.MinorTickMark.BorderWidth = 0;
            scale20.MinorTickMark.EnableGradient = false;
            scale20.MinorTickMark.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scale20.MinorTickMark.Length = 70F;
            scale20.MinorTickMark.Width = 20F;
            scale20.Name = "Default";
            scale20.ShadowOffset = 0F;
            scale20.StartMargin = 0F;
            scale20.TickMarksOnTop = true;
            scale20.Width = 0F;
            gauge20.Scales.Add(scale20);
            gauge20.Size.Height = 100F;
            gauge20.Size.Width = 5F;
            // 
            // gauge21
            // 
            gauge21.BackFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            gauge21.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
            gauge21.BackFrame.FrameWidth = 0F;
            gauge21.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
            gauge21.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.BlackBorder;
            gauge21.Location.X = 80F;
            gauge21.Location.Y = 0F;
            gauge21.Name = "Gauge20";
            gauge21.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Vertical;
            // 
            // pointer21
            // 
            pointer21.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            pointer21.BorderWidth = 0;
            pointer21.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            pointer21.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
            pointer21.Name = "Default";
            pointer21.Placement = Dundas.Gauges.WinControl.Placement.Inside;
            pointer21.ShadowOffset = 0F;
            pointer21.ThermometerBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer21.ThermometerBackGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer21.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            pointer21.Value = 33.811515569686889D;
            pointer21.Width = 65F;
            gauge21.Pointers.Add(pointer21);
            // 
            // scale21
            // 
            scale21.EndMargin = 0F;
            scale21.LabelStyle.ShowEndLabels = false;
            scale21.LabelStyle.Visible = false;
            scale21.MajorTickMark.Visible = false;
            scale21.MinorTickMark.BorderWidth = 0;
            scale21.MinorTickMark.EnableGradient = false;
            scale21.MinorTickMark.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scale21.MinorTickMark.Length = 70F;
            scale21.MinorTickMark.Width = 20F;
            scale21.Name = "Default";
            scale21.ShadowOffset = 0F;
            scale21.StartMargin = 0F;
            scale21.TickMarksOnTop = true;
            scale21.Width = 0F;
            gauge21.Scales.Add(scale21);
            gauge21.Size.Height = 100F;
            gauge21.Size.Width = 5F;
            // 
            // gauge22
            // 
            gauge22.BackFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            gauge22.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
            gauge22.BackFrame.FrameWidth = 0F;
            gauge22.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
            gauge22.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.BlackBorder;
            gauge22.Location.X = 84F;
            gauge22.Location.Y = 0F;
            gauge22.Name = "Gauge21";
            gauge22.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Vertical;
            // 
            // pointer22
            // 
            pointer22.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            pointer22.BorderWidth = 0;
            pointer22.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            pointer22.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
            pointer22.Name = "Default";
            pointer22.Placement = Dundas.Gauges.WinControl.Placement.Inside;
            pointer22.ShadowOffset = 0F;
            pointer22.ThermometerBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer22.ThermometerBackGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer22.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            pointer22.Value = 33.811515569686889D;
            pointer22.Width = 65F;
            gauge22.Pointers.Add(pointer22);
            // 
            // scale22
            // 
            scale22.EndMargin = 0F;
            scale22.LabelStyle.ShowEndLabels = false;
            scale22.LabelStyle.Visible = false;
            scale22.MajorTickMark.Visible = false;
            scale22.MinorTickMark.BorderWidth = 0;
            scale22.MinorTickMark.EnableGradient = false;
            scale22.MinorTickMark.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scale22.MinorTickMark.Length = 70F;
            scale22.MinorTickMark.Width = 20F;
            scale22.Name = "Default";
            scale22.ShadowOffset = 0F;
            scale22.StartMargin = 0F;
            scale22.TickMarksOnTop = true;
            scale22.Width = 0F;
            gauge22.Scales.Add(scale22);
            gauge22.Size.Height = 100F;
            gauge22.Size.Width = 5F;
            // 
            // gauge23
            // 
            gauge23.BackFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            gauge23.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
            gauge23.BackFrame.FrameWidth = 0F;
            gauge23.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
            gauge23.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.BlackBorder;
            gauge23.Location.X = 88F;
            gauge23.Location.Y = 0F;
            gauge23.Name = "Gauge22";
            gauge23.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Vertical;
            // 
            // pointer23
            // 
            pointer23.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            pointer23.BorderWidth = 0;
            pointer23.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            pointer23.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
            pointer23.Name = "Default";
            pointer23.Placement = Dundas.Gauges.WinControl.Placement.Inside;
            pointer23.ShadowOffset = 0F;
            pointer23.ThermometerBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer23.ThermometerBackGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer23.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            pointer23.Value = 33.811515569686889D;
            pointer23.Width = 65F;
            gauge23.Pointers.Add(pointer23);
            // 
            // scale23
            // 
            scale23.EndMargin = 0F;
            scale23.LabelStyle.ShowEndLabels = false;
            scale23.LabelStyle.Visible = false;
            scale23.MajorTickMark.Visible = false;
            scale23.MinorTickMark.BorderWidth = 0;
            scale23.MinorTickMark.EnableGradient = false;
            scale23.MinorTickMark.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scale23.MinorTickMark.Length = 70F;
            scale23.MinorTickMark.Width = 20F;
            scale23.Name = "Default";
            scale23.ShadowOffset = 0F;
            scale23.StartMargin = 0F;
            scale23.TickMarksOnTop = true;
            scale23.Width = 0F;
            gauge23.Scales.Add(scale23);
            gauge23.Size.Height = 100F;
            gauge23.Size.Width = 5F;
            // 
            // gauge24
            // 
            gauge24.BackFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            gauge24.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
            gauge24.BackFrame.FrameWidth = 0F;
            gauge24.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
            gauge24.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.BlackBorder;
            gauge24.Location.X = 92F;
            gauge24.Location.Y = 0F;
            gauge24.Name = "Gauge23";
            gauge24.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Vertical;
            // 
            // pointer24
            // 
            pointer24.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            pointer24.BorderWidth = 0;
            pointer24.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            pointer24.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
            pointer24.Name = "Default";
            pointer24.Placement = Dundas.Gauges.WinControl.Placement.Inside;
            pointer24.ShadowOffset = 0F;
            pointer24.ThermometerBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer24.ThermometerBackGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer24.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            pointer24.Value = 33.811515569686889D;
            pointer24.Width = 65F;
            gauge24.Pointers.Add(pointer24);
            // 
            // scale24
            // 
            scale24.EndMargin = 0F;
            scale24.LabelStyle.ShowEndLabels = false;
            scale24.LabelStyle.Visible = false;
            scale24.MajorTickMark.Visible = false;
            scale24.MinorTickMark.BorderWidth = 0;
            scale24.MinorTickMark.EnableGradient = false;
            scale24.MinorTickMark.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scale24.MinorTickMark.Length = 70F;
            scale24.MinorTickMark.Width = 20F;
            scale24.Name = "Default";
            scale24.ShadowOffset = 0F;
            scale24.StartMargin = 0F;
            scale24.TickMarksOnTop = true;
            scale24.Width = 0F;
            gauge24.Scales.Add(scale24);
            gauge24.Size.Height = 100F;
            gauge24.Size.Width = 5F;
            // 
            // gauge25
            // 
            gauge25.BackFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            gauge25.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
            gauge25.BackFrame.FrameWidth = 0F;
            gauge25.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
            gauge25.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.BlackBorder;
            gauge25.Location.X = 96F;
            gauge25.Location.Y = 0F;
            gauge25.Name = "Gauge24";
            gauge25.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Vertical;
            // 
            // pointer25
            // 
            pointer25.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            pointer25.BorderWidth = 0;
            pointer25.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            pointer25.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
            pointer25.Name = "Default";
            pointer25.Placement = Dundas.Gauges.WinControl.Placement.Inside;
            pointer25.ShadowOffset = 0F;
            pointer25.ThermometerBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer25.ThermometerBackGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pointer25.Type = Dundas.Gauges.WinControl.LinearPointerType.Bar;
            pointer25.Value = 33.811515569686889D;
            pointer25.Width = 65F;
            gauge25.Pointers.Add(pointer25);
            // 
            // scale25
            // 
            scale25.EndMargin = 0F;
            scale25.LabelStyle.ShowEndLabels = false;
            scale25.LabelStyle.Visible = false;
            scale25.MajorTickMark.Visible = false;
            scale25.MinorTickMark.BorderWidth = 0;
            scale25.MinorTickMark.EnableGradient = false;
            scale25.MinorTickMark.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scale25.MinorTickMark.Length = 70F;
            scale25.MinorTickMark.Width = 20F;
            scale25.Name = "Default";
            scale25.ShadowOffset = 0F;
            scale25.StartMargin = 0F;
            scale25.TickMarksOnTop = true;
            scale25.Width = 0F;
            gauge25.Scales.Add(scale25);
            gauge25.Size.Height = 100F;
            gauge25.Size.Width = 5F;
            // 
            // gaugeContainer_Freq
            // 
            this.gaugeContainer_Freq.LinearGauges.Add(gauge1);
            this.gaugeContainer_Freq.LinearGauges.Add(gauge2);
            this.gaugeContainer_Freq.LinearGauges.Add(gauge3);
            this.gaugeContainer_Freq.LinearGauges.Add(gauge4);
            this.gaugeContainer_Freq.LinearGauges.Add(gauge5);
            this.gaugeContainer_Freq.LinearGauges.Add(gauge6);
            this.gaugeContainer_Freq.LinearGauges.Add(gauge7);
            this.gaugeContainer_Freq.LinearGauges.Add(gauge8);
            this.gaugeContainer_Freq.LinearGauges.Add(gauge9);
            this.gaugeContainer_Freq.LinearGauges.Add(gauge10);
            this.gaugeContainer_Freq.LinearGauges.Add(gauge11);
            this.gaugeContainer_Freq.LinearGauges.Add(gauge12);
            this.gaugeContainer_Freq.LinearGauges.Add(gauge13);
            this.gaugeContainer_Freq.LinearGauges.Add(gauge14);
            this.gaugeContainer_Freq.LinearGauges.Add(gauge15);
            this.gaugeContainer_Freq.LinearGauges.Add(gauge16);
            this.gaugeContainer_Freq.LinearGauges.Add(gauge17);
            this.gaugeContainer_Freq.LinearGauges.Add(gauge18);
            this.gaugeContainer_Freq.LinearGauges.Add(gauge19);
            this.gaugeContainer_Freq.LinearGauges.Add(gauge20);
            this.gaugeContainer_Freq.LinearGauges.Add(gauge21);
            this.gaugeContainer_Freq.LinearGauges.Add(gauge22);
            this.gaugeContainer_Freq.LinearGauges.Add(gauge23);
            this.gaugeContainer_Freq.LinearGauges.Add(gauge24);
            this.gaugeContainer_Freq.LinearGauges.Add(gauge25);
        }
    }

}
