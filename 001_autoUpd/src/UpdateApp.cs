using System.Collections.Generic;
using System.Xml.Serialization;

namespace autoUpd
{
    /// <summary>
    /// The update list on the server: one item a version.
    /// </summary>
    public class UpdateApp
    {
        [XmlElement]
        public List<VersionApp> item = new List<VersionApp>();
    }

    public class VersionApp
    {
        public string number;
        public string linkUrl;
        [XmlElement]
        public List<string> fileName;
    }

    /// <summary>
    /// The local version list: one item a version installed.
    /// </summary>
    public class UpdateAppLocal
    {
        [XmlElement]
        public List<VersionAppLocal> item = new List<VersionAppLocal>();
    }

    public class VersionAppLocal
    {
        public string number;
        public string dateModified;
    }
}
