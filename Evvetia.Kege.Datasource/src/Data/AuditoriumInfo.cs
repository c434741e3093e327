/*
 * Serializable record of where an exam runs: region, station, auditorium and computer position,
 * with reserve and master flags. ToString looks up the region name through the shared data source.
 */
using System;
using System.Text;
using Evvetia.Common.Services;
using Evvetia.Common.StationLogic;

namespace Evvetia.Kege.Datasource.Data
{
	[Serializable]
	public class AuditoriumInfo : DatasourceEnity
    {
        public int RegionCode { get; set; }
		public int StationCode { get; set; }
		public int AuditoriumCode { get; set; }
		public bool IsMaster { get; set; }
		public int PositionNumber { get; set; }
		public bool IsReserve { get; set; }
		public SourceType Source { get; set; }

		/// <summary>
		/// A reserve auditorium counts as complete without an auditorium code. Region and station
		/// codes must still be non-zero.
		/// </summary>
		public bool IsComplete => RegionCode != 0 && StationCode != 0 && 
		                          (AuditoriumCode != 0 || IsReserve);

		/// <summary>
		/// Codes are zero-padded, so region 7 prints as 07 and position 5 prints as 005.
		/// </summary>
		public override string ToString()
		{
			var sb = new StringBuilder();
			sb.AppendLine($"Код региона: {RegionCode:00}");
			sb.AppendLine("Наименование региона: " + this.GetRegionName());
			sb.AppendLine($"Код ППЭ: {StationCode:0000}");
			sb.AppendLine($"Код аудитории: {AuditoriumCode:0000}");
			sb.AppendLine($"№ компьютера: {PositionNumber:000}");
			return sb.ToString();
		}

		public bool IsChange { get; set; }
	}
}
