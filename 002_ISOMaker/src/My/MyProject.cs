// The Visual Basic "My" members this program uses (the VB compiler generates them; the converted code lacks them).
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.Devices;

namespace ISO_Maker.My
{
    [HideModuleName()]
    [StandardModule()]
    internal static class MyProject
    {
        private static readonly MyApplication application = new MyApplication();
        private static readonly Computer computer = new Computer();
        [ThreadStatic]
        private static MyForms forms;

        internal static MyApplication Application
        {
            get { return application; }
        }

        internal static Computer Computer
        {
            get { return computer; }
        }

        internal static MyForms Forms
        {
            get { return forms ?? (forms = new MyForms()); }
        }

        // Default form instances: a form that was closed (disposed) is made anew on next use.
        internal sealed class MyForms
        {
            private Form1 form1;
            private SplashScreen1 splashScreen1;

            public Form1 Form1
            {
                get { return Create(ref form1); }
            }

            public SplashScreen1 SplashScreen1
            {
                get { return Create(ref splashScreen1); }
            }

            private static T Create<T>(ref T form) where T : Form, new()
            {
                if (form == null || form.IsDisposed)
                    form = new T();
                return form;
            }
        }
    }
}
