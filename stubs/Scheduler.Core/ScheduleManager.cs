// Stand-in for the Scheduler.Core library (not served by any registry): reads the schedule from the
// XML file that ships with the client. Its path is the SchedulePath setting, by default
// Data/schedule.xml next to the program. Layout:
//   <Schedule>
//     <Region RegionCode="77" RegionName="Москва" />
//     <Subject SubjectCode="25" SubjectName="..." SubjectType="None" />
//     <Wave WaveCode="1" WaveName="..." />
//     <Exam WaveCode="1" SubjectCode="25" ExamDate="2027-06-19" AlternativeExamDate="2027-06-20" />
//   </Schedule>
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Scheduler.Core.Enums;

namespace Scheduler.Core
{
    public class ScheduleManager : IScheduleManager
    {
        private readonly string _path;

        public ScheduleManager()
            : this(ConfigurationManager.AppSettings["SchedulePath"]
                   ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "schedule.xml"))
        {
        }

        public ScheduleManager(string path)
        {
            _path = path;
        }

        public IEnumerable<ScheduleRegion> GetRegions()
        {
            return Items("Region").Select(x => new ScheduleRegion
            {
                RegionCode = (int)x.Attribute("RegionCode"),
                RegionName = (string)x.Attribute("RegionName")
            }).ToList();
        }

        public IEnumerable<ScheduleSubject> GetSubjects()
        {
            return Items("Subject").Select(x => new ScheduleSubject
            {
                SubjectCode = (int)x.Attribute("SubjectCode"),
                SubjectName = (string)x.Attribute("SubjectName"),
                SubjectType = (SubjectType)Enum.Parse(typeof(SubjectType), (string)x.Attribute("SubjectType") ?? "None")
            }).ToList();
        }

        public IEnumerable<ScheduleWave> GetWaves()
        {
            return Items("Wave").Select(x => new ScheduleWave
            {
                WaveCode = (int)x.Attribute("WaveCode"),
                WaveName = (string)x.Attribute("WaveName")
            }).ToList();
        }

        public IEnumerable<ScheduleExam> GetExams()
        {
            return Items("Exam").Select(x => new ScheduleExam
            {
                WaveCode = (int)x.Attribute("WaveCode"),
                SubjectCode = (int)x.Attribute("SubjectCode"),
                ExamDate = (DateTime?)x.Attribute("ExamDate"),
                AlternativeExamDate = (DateTime?)x.Attribute("AlternativeExamDate")
            }).ToList();
        }

        private IEnumerable<XElement> Items(string name)
        {
            return XDocument.Load(_path).Root.Elements(name);
        }
    }
}
