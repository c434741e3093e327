/*
 * Holds the values for one answer report: mostly preformatted strings, plus the protocol answers
 * and a flag for an agreed result.
 */
using System.Collections.Generic;
using Evvetia.KEGE.Client.Wizard.MVP.Presenters;

namespace Evvetia.KEGE.Client.Services.Reports
{
    public class KegeReportModel
    {
        public string ExamDate { get; set; }
        public string EvvetiaNumber { get; set; }
        public string RegistrationNubmer { get; set; }
        public string AnswersCount { get; set; }
        public IEnumerable<ProtocolAnswer> Answers { get; set; }
        public string CheckSum { get; set; }
        public string CreateDate { get; set; }
        public bool HasAgreeResult { get; set; }
    }
}
