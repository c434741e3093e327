// Stand-in for the maker's Evvetia.ProtocolEntities library (not served by any registry): the act of a
// station's technical readiness, written next to its passport. Written from its callers. The passport,
// computer data, exam type and station version are the protocol types the caller passes; they are held
// as object here.
using System;
using System.Collections.Generic;
using Evvetia.ProtocolEntities.Items;

namespace Evvetia.ProtocolEntities.Acts
{
    [Serializable]
    public class ActKegeReport
    {
        public CertificateInfo CertificateInfo { get; set; }
        public string CertificatePackageHash { get; set; }
        public DateTime? CertificatePackageCreateTime { get; set; }
        public object Passport { get; set; }
        public int AuditoryCode { get; set; }
        public int RegionCode { get; set; }
        public int WaveCode { get; set; }
        public DateTime ExamDate { get; set; }
        public int SubjectCode { get; set; }
        public string SubjectName { get; set; }
        public int StationCode { get; set; }
        public string Place { get; set; }
        public string SoftVersion { get; set; }
        public string ComputerUniqueValue { get; set; }
        public string ComputerUniqueHash { get; set; }
        public object ComputerInfo { get; set; }
        public bool IsReserve { get; set; }
        public int PositionNumber { get; set; }
        public string FullPackageFileName { get; set; }
        public DateTime? FullPackageLoadDate { get; set; }
        public string FullPackageFileHash { get; set; }
        public object ExamType { get; set; }
        public object StationVersion { get; set; }
        public string WorkingDir { get; set; }
        public List<RegisteredSoftware> RegisteredSoftwares { get; set; }

        /// <summary>
        /// File name of the act: region, site, exam date, subject, auditorium and place, e.g.
        /// "ACT_KEGE_05_0123_20240619_02_0042_007.dat".
        /// </summary>
        public string GetReportName()
        {
            return $"ACT_KEGE_{RegionCode:00}_{StationCode:0000}_{ExamDate:yyyyMMdd}_{SubjectCode:00}_{AuditoryCode:0000}_{Place}.dat";
        }
    }
}
