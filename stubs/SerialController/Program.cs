// Stand-in for an AR1100 controller on an RS232 port: bytes from stdin go to the simulated controller,
// its replies and touch reports go to stdout (start-serial.sh puts this behind a pseudo-terminal).
using System;
using System.IO;
using SimulatedController;

namespace SerialController
{
    static class Program
    {
        static void Main()
        {
            Stream input = Console.OpenStandardInput();
            Stream output = Console.OpenStandardOutput();
            Controller controller = new Controller(ControllerFamily.AR1100);
            controller.Output += data =>
            {
                lock (output)
                {
                    output.Write(data, 0, data.Length);
                    output.Flush();
                }
            };
            byte[] buffer = new byte[256];
            int count;
            while ((count = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                controller.Receive(buffer, count);
            }
        }
    }
}
