/*
 * Serializable description of a full package: file name, region, exam date, subject, package count
 * and two MD5 strings.
 */
using System;
using System.Text;
using Evvetia.Common.Services;

namespace Evvetia.Kege.Datasource.Data
{
	[Serializable]
	public class FullPackage : DatasourceEnity
	{
        public string FullPackageFileName { get; set; }

		public int RegionCode { get; set; }

		public DateTime ExamDate { get; set; }

		public int SubjectCode { get; set; }

		public int PackageCount { get; set; }

		public string DataMd5Hash { get; set; }

		public string FileMd5Hash { get; set; }

		/// <summary>
		/// Only the file name, region and subject appear, zero-padded to two digits. The date,
		/// count and hashes are left out.
		/// </summary>
		public override string ToString()
		{
			var sb = new StringBuilder();

			sb.AppendFormat("\nИмя интернет-пакета - {0} ", FullPackageFileName);
			sb.AppendFormat("\nРегион - {0:00} ", RegionCode);
			sb.AppendFormat("\nПредмет - {0:00} ", SubjectCode);

			return sb.ToString();
		}
	}
}
