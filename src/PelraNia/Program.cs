using System;
using System.IO;
using System.Windows.Forms;
using GenericUILib;

namespace PelraNia
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // The tabs and the device catalogue keep their files in one folder. It is made before
            // GeneralLib is first touched, as GeneralLib.device reads the catalogue into it.
            Directory.CreateDirectory(DeviceInfo.DeviceInfo.SAVE_FILE_LOCATION);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new GardatixLoggingApp());
        }
    }
}
