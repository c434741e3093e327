/*
 * Pairs a file name with its hash string.
 */
namespace Evvetia.Kege.Datasource.Data
{
	public class CdFile
	{
		public string FileName { get; set; }

		public string Hash { get; set; }
	}
}
