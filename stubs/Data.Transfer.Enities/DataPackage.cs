// Stand-in for the maker's Data.Transfer.Enities library (not served by any registry): an exported
// data package (.kbnk): what it holds, for which exam, station and rooms.
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Evvetia.Common.Infrastructure.Enums;

namespace Data.Transfer.Enities
{
    [Serializable]
    [XmlInclude(typeof(KegeAuditoryPackage))]
    public class DataPackage
    {
        public TypeFile File { get; set; }

        public DateTime CreateDate { get; set; }

        public int RegionCode { get; set; }

        public int StationCode { get; set; }

        public int SubjectCode { get; set; }

        public string SubjectName { get; set; }

        /// <summary>As "dd.MM.yyyy".</summary>
        public string ExamDate { get; set; }

        public List<AuditoryPackageBase> Auditorium { get; set; }

        public List<DataPackageItem> DataPackageItem { get; set; }
    }
}
