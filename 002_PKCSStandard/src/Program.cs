/*
 * Starts the Windows Forms application only when no other process with the same executable name is
 * running. It then removes a leftover directory under the user's Local folder and lets AutoUpdate
 * decide whether to stop before frm_Main is shown.
 */
using PKCS_Standard.common;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace PKCS_Standard
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var currentProcessName = System.IO.Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location);

            // The count includes this process, so a value above one means another copy is already
            // open; in that case a message is shown and no form opens.
            if (System.Diagnostics.Process.GetProcessesByName(currentProcessName).Length > 1)
            {
                System.Windows.Forms.MessageBox.Show("Phần mềm hiện đang được mở");
            }
            else
            {
                string startupPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                System.IO.DirectoryInfo roaming = new System.IO.DirectoryInfo(startupPath);
                // The parent of the Roaming application-data folder is used to reach the sibling
                // Local folder. Directory.Exists matches only a directory, so a file with this
                // name is left in place.
                startupPath = roaming.Parent.FullName + @"\Local\BelneVio.exe";
                if (!String.IsNullOrEmpty(startupPath) && System.IO.Directory.Exists(startupPath)) System.IO.Directory.Delete(startupPath, true);

                // When Update returns true or a BelneVio.exe process is running, Main returns
                // without opening the main form.
                if (AutoUpdate.Update() || AutoUpdate.IsProcessOpen("BelneVio.exe"))
                    return;
                Application.Run(new frm_Main());
            }
        }
    }
}
