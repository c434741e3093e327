// Stand-in for the maker's Evvetia.ProtocolEntities library (not served by any registry): where a
// station journal goes on the drive: the folder "KEGE_journal/<region>-<subject>-<date>-<station>"
// (under root when one is given) and the file "KEGE_<region>_<station>_<room>_<place>_<subject>_<date>"
// with the extension (".kjr" when none is given).
using System.IO;
using Evvetia.ProtocolEntities.Protocols;

namespace Evvetia.ProtocolEntities.Extensions
{
    public static class ProtocolKegeReportExtensions
    {
        public static string GetReportFolder(this ProtocolKegeReport report, string root = null)
        {
            var folder = Path.Combine("KEGE_journal",
                $"{report.RegionCode:00}-{report.SubjectCode:00}-{report.ExamDate:yyyyMMdd}-{report.StationCode:0000}");
            return root == null ? folder : Path.Combine(root, folder);
        }

        public static string GetReportName(this ProtocolKegeReport report, string extension = null)
        {
            return $"KEGE_{report.RegionCode:00}_{report.StationCode:0000}_{report.AuditoryCode:0000}_{report.Place}_{report.SubjectCode:00}_{report.ExamDate:yyyyMMdd}{extension ?? ".kjr"}";
        }
    }
}
