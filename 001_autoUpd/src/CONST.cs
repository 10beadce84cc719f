using System;
using System.Configuration;
using System.Windows.Forms;

namespace autoUpd
{
    public static class CONST
    {
        /// <summary>
        /// The local version list, kept in the program folder.
        /// </summary>
        public static string LocalVersionApp = "VersionLocal.xml";
        /// <summary>
        /// The update list on the server, read from the updater's own config file whichever
        /// program asks for it.
        /// </summary>
        public static string linkXML = ConfigurationManager.OpenExeConfiguration(typeof(CONST).Assembly.Location).AppSettings.Settings["linkXML"].Value;
        /// <summary>
        /// The program started when the update is done.
        /// </summary>
        public static string CapBuFileStart = "PKCS_Standard.exe";

        public static void ShowException(Exception ex)
        {
            MessageBox.Show(ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
