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
            // The tabs and the device catalogue keep their files in one folder.
            Directory.CreateDirectory(GeneralLib.SAVE_FILES_PATH);
            DeviceInfo.DeviceInfo.SAVE_FILE_LOCATION = GeneralLib.SAVE_FILES_PATH;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new GardatixLoggingApp());
        }
    }
}
