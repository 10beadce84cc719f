using autoUpd;
using log4net;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Serialization;

namespace PKCS_Standard.common
{
    /// <summary>
    /// The update check at start. It reads the same local version list and update list as the
    /// updater, and hands over to the updater when there is something newer.
    /// </summary>
    public static class AutoUpdate
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(Program));

        /// <summary>
        /// Starts autoUpd.exe from the program folder and returns true when the server lists a
        /// version newer than the last local one. An update list that cannot be read is logged and
        /// gives false, so the program opens.
        /// </summary>
        public static bool Update()
        {
            try
            {
                // The program folder, where the updater and its local version list are kept.
                string folder = Path.GetDirectoryName(typeof(CONST).Assembly.Location);
                Version versionCurrent = new Version("0.0.0.0");
                FileInfo fileInfo = new FileInfo(Path.Combine(folder, CONST.LocalVersionApp));
                if (fileInfo.Exists)
                {
                    using (StreamReader streamReader = new StreamReader(fileInfo.FullName))
                    {
                        UpdateAppLocal local = (UpdateAppLocal)new XmlSerializer(typeof(UpdateAppLocal)).Deserialize(streamReader);
                        foreach (VersionAppLocal va in local.item)
                            versionCurrent = new Version(va.number);
                    }
                }
                UpdateApp update;
                using (TextReader reader = new StringReader(new WebClient().DownloadString(CONST.linkXML).Trim()))
                {
                    update = (UpdateApp)new XmlSerializer(typeof(UpdateApp)).Deserialize(reader);
                }
                if (update.item.Any(item => new Version(item.number).CompareTo(versionCurrent) > 0))
                {
                    Process.Start(Path.Combine(folder, "autoUpd.exe"));
                    return true;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
            return false;
        }

        /// <summary>
        /// True when a process of that name, less ".exe", runs.
        /// </summary>
        public static bool IsProcessOpen(string name)
        {
            return Process.GetProcessesByName(Path.GetFileNameWithoutExtension(name)).Length > 0;
        }
    }
}
