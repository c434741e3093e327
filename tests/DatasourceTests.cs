/*
 * Exercises the store (DatasourceService) and its helpers on their own, outside the program's
 * container. The static constructor points HOME and XDG_CONFIG_HOME at a fresh temp folder and
 * creates one file logger that every test shares. Each test opens a store through Open under a
 * version string no other test uses, and Open makes that store the current instance. Opening the
 * same version twice, with the first store disposed in between, stands in for a second run of the
 * program.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Evvetia.Common.Infrastructure;
using Evvetia.Common.Infrastructure.Enums;
using Evvetia.Integrations.Enums;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.Kege.Datasource.Loggers;
using Scheduler.Core;
using Xunit;

namespace Evvetia.Tests
{
    public class DatasourceTests
    {
        private static readonly string Home = Path.Combine(Path.GetTempPath(), "kege-tests-" + Guid.NewGuid().ToString("N"));
        private static readonly ILogger Logger;

        static DatasourceTests()
        {
            Directory.CreateDirectory(Home);
            Environment.SetEnvironmentVariable("HOME", Home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, ".config"));
            Logger = new FileLogger(Path.Combine(Home, "kege.log"));
        }

        private static DatasourceService Open(string version)
        {
            var datasource = new DatasourceService(Logger, version, "Kege", null);
            // Makes this store the current instance, which ClientSession.Start also sets;
            // whichever call runs last decides which store the static helpers, such as
            // GetRegionName below, work on.
            datasource.SetInstance(datasource);
            return datasource;
        }

        /// <summary>
        /// A fresh GUID per call, so a test never shares a version with another test.
        /// </summary>
        private static string NewVersion() => "db-" + Guid.NewGuid().ToString("N");

        [Fact]
        public void WhatOneRunSavesTheNextRunReads()
        {
            var version = NewVersion();
            using (var datasource = Open(version))
            {
                datasource.Save(new Subject(25, "Информатика"));
                var exam = new ExamInfo(2, 25, 1) { AuditoriumInfo = new AuditoriumInfo { RegionCode = 77, StationCode = 12 } };
                // The exam is saved before the EvvetiaInfo that refers to it, and the Subject
                // before the exam that uses code 25, so the second run can resolve both links.
                datasource.Save(exam);
                datasource.Save(new EvvetiaInfo { ExamInfo = exam, ExamGlobalId = 1, EvvetiaNumber = "1234567" });
                datasource.Save(new AnswersDump("0000000000001", 1, 3, new[,] { { "42" } }, AnswerType.Type, "3", 1, 1));
                datasource.SaveJournal(ActionEnum.StartExam.Set("Начало экзамена"));
            }

            using (var datasource = Open(version))
            {
                var exam = datasource.Get<ExamInfo>(x => x.ExamGlobalId == 1);
                Assert.Equal(12, exam.AuditoriumInfo.StationCode);
                // Assert.Same checks that the reopened store returns the very Subject object as
                // the exam's SubjectCode, and the very ExamInfo object inside the EvvetiaInfo,
                // rather than separate copies.
                Assert.Same(datasource.Get<Subject>(x => x.SubjectCode == 25), exam.SubjectCode);
                Assert.Same(exam, datasource.Get<EvvetiaInfo>(x => x.EvvetiaNumber == "1234567").ExamInfo);
                Assert.Equal("42", datasource.Get<AnswersDump>(x => x.BrNumber == "0000000000001").AnswerAsString);
                // The journal entry is read back through GetAll, matched on both its action and
                // the text given to Set.
                Assert.Contains(datasource.GetAll<LoggerLournal>(), x => x.Action == ActionEnum.StartExam && x.Content == "Начало экзамена");
            }
        }

        [Fact]
        public void LoadScheduleImportsTheScheduleFile()
        {
            using (var datasource = Open(NewVersion()))
            {
                // The default ScheduleManager reads the SchedulePath setting or else
                // Data/schedule.xml beside the program. This test therefore holds only if that
                // file lists region 77 and an exam of subject 25 on 18 June 2027.
                new ScheduleLoaderService(datasource).LoadSchedule(new ScheduleManager());

                Assert.Equal("Москва", 77.GetRegionName());
                Assert.Contains(datasource.GetAll<Exam>(), x => x.SubjectCode == 25 && x.ExamDate == new DateTime(2027, 6, 18));
            }
        }

        [Fact]
        public void StartAndEndOfTheExamAreStamped()
        {
            // Setting Status to ExamStarted must stamp the begin time and leave the completion
            // time at its default. Moving on to ExamStartProtocolReady must stamp a completion
            // time no earlier than the begin time.
            var info = new EvvetiaInfo { Status = EvvetiaInfoStatusEnum.ExamStarted };
            Assert.NotEqual(default(DateTime), info.DateTimeBeginExam);
            Assert.Equal(default(DateTime), info.DateTimeCompleteExam);

            info.Status = EvvetiaInfoStatusEnum.ExamStartProtocolReady;
            Assert.True(info.DateTimeCompleteExam >= info.DateTimeBeginExam);
        }

        [Fact]
        public void CertificatePackageSavedForARegionIsFoundForIt()
        {
            var file = Path.Combine(Home, "certificates.xml");
            new XElement("CertificatePackage", new XAttribute("Region", 77), new XAttribute("Date", new DateTime(2026, 12, 1)),
                new XElement("Certificate", Convert.ToBase64String(new byte[] { 1, 2, 3 }))).Save(file);
            using (var datasource = Open(NewVersion()))
            {
                var service = new CertificatePackageService(datasource, Logger);
                // On the UI thread, as in the program: the wizard's steps show the change.
                Ui.Run(() => service.SaveCertificatePackage(file, 77));

                Assert.Equal(new byte[] { 1, 2, 3 }, service.GetCertPackage(77).Certificates.Single().Data);
                Assert.Null(service.GetCertPackage(50));
            }
        }
    }
}
