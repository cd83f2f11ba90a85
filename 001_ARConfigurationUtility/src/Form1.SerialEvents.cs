using System;
using System.IO.Ports;
using System.Reflection;
using System.Threading;

namespace ARConfigurationUtility
{
    /// <summary>
    /// Mono's SerialPort never raises DataReceived (on Windows the framework raises it from its own thread when bytes
    /// arrive). Where the framework does not, this thread raises it for m_serialPort while bytes are waiting.
    /// </summary>
    public partial class Form1
    {
        static Form1()
        {
            MethodInfo raise = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.Instance | BindingFlags.NonPublic,
                null, new Type[] { typeof(SerialDataReceivedEventArgs) }, null);
            if (raise == null || Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                return;
            }
            object args = Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), BindingFlags.Instance | BindingFlags.NonPublic,
                null, new object[] { SerialData.Chars }, null);
            new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(5);
                    SerialPort port = m_serialPort;
                    try
                    {
                        if (port != null && port.IsOpen && port.BytesToRead > 0)
                        {
                            raise.Invoke(port, new object[] { args });
                        }
                    }
                    catch (InvalidOperationException)
                    {
                        // The port was closed while it was being looked at.
                    }
                    catch (System.IO.IOException)
                    {
                    }
                }
            }) { IsBackground = true, Name = "SerialPort events" }.Start();
        }
    }
}
