/*
 * Serializable record of a package folder: region, subject, load time and its files.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Evvetia.Common.Services;

namespace Evvetia.Kege.Datasource.Data
{
	[Serializable]
	public class Package : DatasourceEnity
	{
		public string PackageFolder { get; set; }

		public int RegionCode { get; set; }

		public int SubjectCode { get; set; }

		public DateTime? LoadDate { get; set; }

		public List<CdFile> Files { get; set; }

		/// <summary>
		/// Files starts as an empty list, so code can add to it without a null check unless it is
		/// reassigned to null.
		/// </summary>
		public Package()
		{
			Files = new List<CdFile>();
		}

		/// <summary>
		/// Lists only the folder, region and subject. The load date and files are left out.
		/// </summary>
		public override string ToString()
		{
			var sb = new StringBuilder();

			sb.AppendFormat("\nИмя пакета - {0} ", PackageFolder);
			sb.AppendFormat("\nРегион - {0:00} ", RegionCode);
			sb.AppendFormat("\nПредмет - {0:00} ", SubjectCode);

			return sb.ToString();
		}
	}
}
