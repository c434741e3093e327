// Stand-in for the maker's Evvetia.ProtocolEntities library (not served by any registry): the
// station journal of one exam, written to the drive.
using System;
using System.Collections.Generic;
using Evvetia.Common.Infrastructure.Entities;
using Evvetia.Common.Infrastructure.Enums;
using Evvetia.ProtocolEntities.Enums;
using Evvetia.ProtocolEntities.Items;
using Scheduler.Core.Enums;

namespace Evvetia.ProtocolEntities.Protocols
{
    [Serializable]
    public class ProtocolKegeReport
    {
        public string EvvetiaNumber { get; set; }

        public int RegionCode { get; set; }

        public int StationCode { get; set; }

        public int AuditoryCode { get; set; }

        public int PositionNumber { get; set; }

        public string Place { get; set; }

        public int SubjectCode { get; set; }

        public string SubjectName { get; set; }

        public DateTime ExamDate { get; set; }

        public int WaveCode { get; set; }

        public ExamType ExamType { get; set; }

        public bool IsReserve { get; set; }

        public StationVersion StationVersion { get; set; }

        public string SoftVersion { get; set; }

        public ComputerInfo ComputerInfo { get; set; }

        public string ComputerUniqueHash { get; set; }

        public string ComputerUniqueValue { get; set; }

        public DateTime KeyUploadDate { get; set; }

        public List<ReservePack> ReservePacks { get; set; }

        public DateTime? InputRegisterNumber { get; set; }

        public DateTime BeginExam { get; set; }

        public DateTime? CompleteExam { get; set; }

        public DateTime? AgreementDate { get; set; }

        public DateTime? DateTimeExportRecords { get; set; }

        public int TaskCount { get; set; }

        public List<string> AnswerDumps { get; set; }

        public string CheckSum { get; set; }

        public EndExamReason Reason { get; set; }

        public int FinishType { get; set; }
    }
}
