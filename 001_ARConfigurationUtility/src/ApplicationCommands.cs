using System.Windows.Forms;
using Elegant.Ui;

namespace ARConfigurationUtility
{
    /*
    This class contains all of application commands defined for the current process.
    */
    public class ApplicationCommands
    {
        /// <summary>
        /// Static fields, so every form in the process shares these four command instances, each
        /// identified by its name string.
        /// </summary>
        public static Command ClearDrawing = new Command("ClearDrawing");
        public static Command IncreasePenThickness = new Command("IncreasePenThickness");
        public static Command DecreasePenThickness = new Command("DecreasePenThickness");
        public static Command SelectImage = new Command("SelectImage");
    }
}
