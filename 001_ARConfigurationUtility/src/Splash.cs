using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ARConfigurationUtility
{
    /// <summary>
    /// The start-up screen. It runs on its own thread with its own message loop, so it shows while
    /// the main window loads; it sets Program.m_splashscreen_displayed once shown and
    /// Program.m_splashscreen_done once closed.
    /// </summary>
    public class Splash : System.Windows.Forms.Form
    {
        private static Splash m_splash;
        private static volatile bool m_close_requested = false;

        private Label label_Title;
        private Label label_Version;
        private Label label_Loading;

        public Splash()
        {
            InitializeComponent();
            label_Version.Text = "Version " + Application.ProductVersion;
        }

        public static void ShowSplashScreen()
        {
            Thread thread = new Thread(new ThreadStart(run_splash_screen));
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        private static void run_splash_screen()
        {
            m_splash = new Splash();
            Application.Run(m_splash);
            Program.m_splashscreen_done.Set();
        }

        /// <summary>
        /// Called from the main window's thread. A splash not shown yet closes as soon as it shows.
        /// </summary>
        public static void CloseForm()
        {
            m_close_requested = true;
            Splash splash = m_splash;
            if ((splash != null) && splash.IsHandleCreated && !splash.IsDisposed)
            {
                splash.BeginInvoke(new MethodInvoker(splash.Close));
            }
        }

        private void Splash_Shown(object sender, EventArgs e)
        {
            Program.m_splashscreen_displayed.Set();
            if (m_close_requested)
            {
                Close();
            }
        }

        private void InitializeComponent()
        {
            this.label_Title = new System.Windows.Forms.Label();
            this.label_Version = new System.Windows.Forms.Label();
            this.label_Loading = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_Title
            // 
            this.label_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.label_Title.ForeColor = System.Drawing.Color.White;
            this.label_Title.Location = new System.Drawing.Point(0, 50);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(440, 32);
            this.label_Title.Text = "Contoso AR Configuration Utility";
            this.label_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Version
            // 
            this.label_Version.ForeColor = System.Drawing.Color.White;
            this.label_Version.Location = new System.Drawing.Point(0, 90);
            this.label_Version.Name = "label_Version";
            this.label_Version.Size = new System.Drawing.Size(440, 20);
            this.label_Version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Loading
            // 
            this.label_Loading.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.label_Loading.Location = new System.Drawing.Point(0, 150);
            this.label_Loading.Name = "label_Loading";
            this.label_Loading.Size = new System.Drawing.Size(440, 20);
            this.label_Loading.Text = "Loading . . .";
            this.label_Loading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Splash
            // 
            this.BackColor = System.Drawing.Color.MidnightBlue;
            this.ClientSize = new System.Drawing.Size(440, 200);
            this.Controls.Add(this.label_Title);
            this.Controls.Add(this.label_Version);
            this.Controls.Add(this.label_Loading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Splash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Splash";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.Splash_Shown);
            this.ResumeLayout(false);
        }
    }
}
