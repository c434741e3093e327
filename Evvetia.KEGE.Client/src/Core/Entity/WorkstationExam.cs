/*
 * XML-serializable record of one workstation's exam result, built from the exam info, the
 * candidate's info and the per-question answer dumps. Most scalar properties become attributes,
 * questions become repeated Question elements, and XmlIgnore members stay in memory only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Evvetia.Extension;
using Evvetia.Kege.Datasource.Data;

namespace Evvetia.KEGE.Client.Core.Entity
{
    [Serializable]
    public class WorkstationExam
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the object while
        /// reading.
        /// </summary>
        public WorkstationExam()
        {}

        public WorkstationExam(ExamInfo ei, EvvetiaInfo ki, IList<AnswersDump> ads)
        {
            RegionCode = ei.AuditoriumInfo.RegionCode;
            SubjectCode = ei.SubjectCode.SubjectCode;
            ExamDate = ei.ExamDateDate;
            Number = ki.RegistrationNumber;
            StuffCode = ki.EvvetiaNumber;
            StationCode = ei.AuditoriumInfo.StationCode;
            Variant = ki.VariantCode;
            AuditoriumNumber = ei.AuditoriumInfo.AuditoriumCode;
            Place = ei.AuditoriumInfo.PositionNumber;
            CheckSum = ki.CheckSum;
            // A timestamp of -1 marks an unanswered question: with 3 dumps and one at -1,
            // RecordCount is "2", AnswersCount is 2 and QuestionsCount is 3.
            RecordCount = ads.Count(x => x.AnswerTimestamp != -1).ToString();
            AnswersCount = ads.Count(x => x.AnswerTimestamp != -1);
            QuestionsCount = ads.Count;
            // Stays empty when no agreement result is set; otherwise it holds the date and time to
            // the second.
            AgreementDate = "";
            if (ki.AgreeResult.HasValue)
            {
                AgreementDate = ki.AgreeResult.Value.ToString("dd.MM.yyyy HH:mm:ss");
            }
            Question = new Question[ads.Count];
            for (var i = 0; i < ads.Count; i++)
            {
                // Unanswered questions keep their number, label, page and type but get an empty
                // answer string.
                Question[i] = new Question(ads[i].QuestionNumber,
                                           ads[i].Label,
                                           ads[i].PdfPageNumber,
                                           ads[i].Answertype, 
                                           ads[i].AnswerTimestamp == -1 ? "" : ads[i].AnswerAsString);
            }
        }

        [XmlAttribute]
        public string Number { get; set; }
        [XmlAttribute]
        public string StuffCode { get; set; }
        [XmlAttribute]
        public string CheckSum { get; set; }
        [XmlIgnore]
        public string RecordCount { get; set; }
        [XmlIgnore]
        public bool IsSaved { get; set; }
        [XmlIgnore]
        public int QuestionsCount { get; set; }
        [XmlAttribute]
        public int AnswersCount { get; set; }
        /// <summary>
        /// ComputerHashID, IsReserveStation, FinishType, StationType and StationVersion are not set
        /// by the constructor and keep their default values unless assigned.
        /// </summary>
        [XmlAttribute]
        public string ComputerHashID { get; set; }
        [XmlAttribute]
        public string AgreementDate { get; set; }
        [XmlAttribute]
        public bool IsReserveStation { get; set; }
        [XmlAttribute]
        public int FinishType { get; set; }
        [XmlAttribute]
        public int StationType { get; set; }
        [XmlAttribute]
        public string StationVersion { get; set; }
        [XmlIgnore]
        public DateTime ExamDate { get; set; }
        /// <summary>
        /// ExamDate is ignored by the serializer and is carried through this string as dd.MM.yyyy;
        /// reading XML parses it back with the To&lt;DateTime&gt; extension.
        /// </summary>
        [XmlAttribute("ExamDate")]
        public string ExamDateStr
        {
            get
            {
                return ExamDate.ToString("dd.MM.yyyy");
            }
            set
            {
                ExamDate = value.To<DateTime>();
            }
        }
        [XmlAttribute]
        public int AuditoriumNumber { get; set; }
        [XmlAttribute]
        public int RegionCode { get; set; }
        [XmlAttribute]
        public int StationCode { get; set; }
        [XmlAttribute]
        public int SubjectCode { get; set; }
        [XmlAttribute] 
        public int Place { get; set; }
        [XmlAttribute]
        public int Variant;
        [XmlElement("Question")]
        public Question[] Question;
    }
}
