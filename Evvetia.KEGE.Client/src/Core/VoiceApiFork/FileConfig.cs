/*
 * Holds a recording device name and a ForceLegacy flag tied to a file path. The constructor calls
 * Save when no file exists at that path.
 */
using System.IO;
using System.Xml.Serialization;

namespace Evvetia.KEGE.Client.Core.VoiceApiFork
{
	public partial class FileConfig : IConfig
	{
		private readonly string _filename;

		public FileConfig(string filename)
		{
			_filename = filename;
			if (!File.Exists(filename))
				Save();
		}

		public string RecordingDevice { get; set; }
		public bool ForceLegacy { get; set; }
	}
}
