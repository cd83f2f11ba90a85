using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ISO_Maker {
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public sealed class SplashScreen1 : global::System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components;
        
        private static global::System.Collections.Generic.List<global::System.WeakReference> __ENCList = new global::System.Collections.Generic.List<global::System.WeakReference>();
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public SplashScreen1() {
            base.Load += new global::System.EventHandler(this.SplashScreen1_Load);
            global::System.Collections.Generic.List<global::System.WeakReference> instances = __ENCList;
            lock (instances) {
                __ENCList.Add(new global::System.WeakReference(this));
            }
            this.InitializeComponent();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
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
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            LinkLabel1 = new System.Windows.Forms.LinkLabel();
            Button1 = new System.Windows.Forms.Button();
            Label2 = new Elegant.Ui.Label();
            SuspendLayout();
            // 
            // LinkLabel1
            // 
            LinkLabel1.ActiveLinkColor = SystemColors.Highlight;
            LinkLabel1.AutoSize = true;
            LinkLabel1.BackColor = Color.Transparent;
            LinkLabel1.DisabledLinkColor = Color.FromArgb(224, 224, 224);
            LinkLabel1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            LinkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            LinkLabel1.LinkColor = SystemColors.ActiveCaption;
            LinkLabel1.Location = new Point(291, 256);
            LinkLabel1.Name = "LinkLabel1";
            LinkLabel1.Size = new Size(192, 16);
            LinkLabel1.TabIndex = 0;
            LinkLabel1.TabStop = true;
            LinkLabel1.Text = "Email: contact@mail.example";
            // 
            // Button1
            // 
            Button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button1.Location = new Point(12, 248);
            Button1.Name = "Button1";
            Button1.Size = new Size(74, 24);
            Button1.TabIndex = 1;
            Button1.Text = "Close";
            Button1.UseVisualStyleBackColor = true;
            // 
            // Label2
            // 
            Label2.Font = new Font("Calibri", 21.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Label2.ForeColor = SystemColors.ControlLight;
            Label2.Id = "04fde0e3-61d1-4d48-9b1a-43c88bb4a96b";
            Label2.Location = new Point(294, 195);
            Label2.Name = "Label2";
            Label2.Size = new Size(165, 36);
            Label2.TabIndex = 3;
            Label2.Text = "ISO Maker 1.0";
            // 
            // SplashScreen1
            // 
            AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.AliceBlue;
            this.BackgroundImage = My.Resources.Resources.splash_bg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new Size(489, 293);
            this.ControlBox = false;
            Controls.Add(Label2);
            Controls.Add(Button1);
            Controls.Add(LinkLabel1);
            this.DoubleBuffered = true;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplashScreen1";
            this.Opacity = 0.9;
            this.ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TransparencyKey = Color.FromArgb(0, 166, 81);
            ResumeLayout(false);
            PerformLayout();
        }
        
        internal LinkLabel LinkLabel1 {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return _LinkLabel1; }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                LinkLabelLinkClickedEventHandler value1 = new LinkLabelLinkClickedEventHandler(this.LinkLabel1_LinkClicked);
                if ((this._LinkLabel1 != null)) {
                    this._LinkLabel1.LinkClicked -= value1;
                }
                this._LinkLabel1 = value;
                if ((this._LinkLabel1 != null)) {
                    this._LinkLabel1.LinkClicked += value1;
                }
            }
        }
        private LinkLabel _LinkLabel1;
        
        internal Button Button1 {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return _Button1; }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                EventHandler value1 = new EventHandler(this.Button1_Click);
                if ((this._Button1 != null)) {
                    this._Button1.Click -= value1;
                }
                this._Button1 = value;
                if ((this._Button1 != null)) {
                    this._Button1.Click += value1;
                }
            }
        }
        private Button _Button1;
        
        internal Elegant.Ui.Label Label2 {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return _Label2; }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _Label2 = value;
            }
        }
        private Elegant.Ui.Label _Label2;
        
        private void ApplicationTitle_Click(object sender, EventArgs e) {
        }
        
        private void LinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            Process.Start("mailto:contact@mail.example");
        }
        
        private void Button1_Click(object sender, EventArgs e) {
            Close();
        }
        
        private void SplashScreen1_Load(object sender, EventArgs e) {
        }
    }
}
