/*
 * Keeps one synchronized settings object holding a single user-scoped string, and saves it when
 * the application shuts down. Code reaches it through MySettingsProperty.Settings, which returns
 * MySettings.Default. The first read of Default subscribes AutoSaveSettings to the Shutdown event,
 * and later reads skip that step.
 */
using System;
using System.Configuration;

namespace ISO_Maker.My {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal sealed class MySettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static bool addedHandler;
        
        /// <summary>
        /// SettingsBase.Synchronized wraps the instance so that property reads and writes are
        /// thread-safe, and every caller shares this one object.
        /// </summary>
        private static MySettings defaultInstance = ((MySettings)(global::System.Configuration.SettingsBase.Synchronized(new MySettings())));
        
        private static object addedHandlerLockObject = new object();

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MySettings() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private static void AutoSaveSettings(object sender, global::System.EventArgs e) {
            // Saving is skipped unless the application's SaveMySettingsOnExit flag is true at
            // shutdown.
            if (MyProject.Application.SaveMySettingsOnExit) {
                MySettingsProperty.Settings.Save();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Product")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Setting {
            get {
                // Reads from the settings store, falling back to "Product" when no value has been
                // saved.
                return ((string)(this["Setting"]));
            }
            set {
                this["Setting"] = value;
            }
        }
        
        public static MySettings Default {
            get {
                // Double-checked locking: the outer test lets later reads skip the lock, and the
                // inner test stops a thread that waited on the lock from adding a second handler,
                // which would save twice.
                if ((addedHandler == false)) {
                    lock (addedHandlerLockObject) {
                        if ((addedHandler == false)) {
                            MyProject.Application.Shutdown += new global::Microsoft.VisualBasic.ApplicationServices.ShutdownEventHandler(AutoSaveSettings);
                            addedHandler = true;
                        }
                    }
                }
                return defaultInstance;
            }
        }
    }
}

namespace ISO_Maker.My {
    [global::Microsoft.VisualBasic.HideModuleName()]
    [global::Microsoft.VisualBasic.CompilerServices.StandardModule()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class MySettingsProperty {
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Settings")]
        internal static global::ISO_Maker.My.MySettings Settings {
            get {
                return global::ISO_Maker.My.MySettings.Default;
            }
        }
    }
}
