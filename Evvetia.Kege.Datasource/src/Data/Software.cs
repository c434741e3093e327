/*
 * Software catalog entry whose category, name and version flag are XML attributes. EmptySoftware
 * is the fallback entry named "Другое".
 */
using Evvetia.ProtocolEntities.Enums;
using Evvetia.Serializer.Serializer;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Evvetia.Kege.Datasource.Data
{
    public class Software
    {
        [XmlAttribute]
        public SoftwareTypes Category { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public bool VersionRequired { get; set; }

        /// <summary>
        /// Each call deserializes a new list from the embedded Softwares resource string. It
        /// expects the root element Softwares.
        /// </summary>
        public static List<Software> Load()
        {
            var root = new XmlRootAttribute("Softwares");
            return XSerializer.DeserializeFromStr<List<Software>>(Properties.Resources.Softwares, root);
        }
    }

    /// <summary>
    /// Only Name is set, so Category is the enum's default value and VersionRequired is false.
    /// </summary>
    public class EmptySoftware : Software
    {
        public EmptySoftware()
        {
            Name = "Другое";
        }
    }
}
