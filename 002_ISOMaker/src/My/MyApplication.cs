// The Visual Basic application start (My.MyApplication) that the VB compiler generates for this program.
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;

namespace ISO_Maker.My
{
    internal class MyApplication : WindowsFormsApplicationBase
    {
        public MyApplication() : base(AuthenticationMode.Windows)
        {
            IsSingleInstance = false;
            EnableVisualStyles = true;
            SaveMySettingsOnExit = true;
            ShutdownStyle = ShutdownMode.AfterMainFormCloses;
        }

        [STAThread]
        internal static void Main(string[] args)
        {
            Application.SetCompatibleTextRenderingDefault(false);
            MyProject.Application.Run(args);
        }

        // Form1 is the main form; SplashScreen1 is the About window that Form1 opens, not a startup splash.
        protected override void OnCreateMainForm()
        {
            MainForm = MyProject.Forms.Form1;
        }
    }
}
