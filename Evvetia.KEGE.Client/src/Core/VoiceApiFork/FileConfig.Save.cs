using System.IO;
using System.Xml.Serialization;

namespace Evvetia.KEGE.Client.Core.VoiceApiFork
{
    public partial class FileConfig
    {
        /// <summary>
        /// For the XML serializer, which needs a constructor without parameters.
        /// </summary>
        private FileConfig()
        {
        }

        /// <summary>
        /// Writes the settings to the file as XML, replacing what the file held.
        /// </summary>
        public void Save()
        {
            var serializer = new XmlSerializer(typeof(FileConfig));
            using (var stream = new FileStream(_filename, FileMode.Create, FileAccess.Write))
            {
                serializer.Serialize(stream, this);
            }
        }
    }
}
