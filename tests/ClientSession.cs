using System;
using System.IO;
using Evvetia.Common.Infrastructure;
using Evvetia.Common.StationLogic;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client;
using Evvetia.KEGE.Client.Core.Loggers;

namespace Evvetia.Tests
{
    /// <summary>
    /// The client's session for its tests: a home folder, the store, the services in the program's own container
    /// behind AutofacBuilder, and the exam of 15.03.2027 (subject 25, stage 2, region 77) in the schedule.
    /// </summary>
    public static class ClientSession
    {
        public static readonly string Home = Path.Combine(Path.GetTempPath(), "kege-core-" + Guid.NewGuid().ToString("N"));

        public static readonly DateTime ExamDate = new DateTime(2027, 3, 15);

        private static readonly DatasourceService Datasource;

        static ClientSession()
        {
            Directory.CreateDirectory(Home);
            SetHome();
            var logger = new FileLogger(Path.Combine(Home, "kege.log"));
            Datasource = new DatasourceService(logger, "core-" + Guid.NewGuid().ToString("N"), "Kege", null);

            Program.BuildContainer(logger, Datasource);

            Start();
            Datasource.Save(new Subject(25, "Информатика"));
            Datasource.Save(new Exam(2, 25, 1, ExamDate, null));
            Datasource.Save(new Region(77, "Москва"));
            Datasource.Save(new Wave(2, "Основной период"));
        }

        /// <summary>Makes this session current again: the store's tests set HOME and the store's instance to their own.</summary>
        public static void Start()
        {
            SetHome();
            Datasource.SetInstance(Datasource);
        }

        /// <summary>The station placed in region 77, station 12, room 12 for the exam, made current as the placement step does.</summary>
        public static ExamInfo PlaceStation(SourceType source = SourceType.Cd)
        {
            var exam = new ExamInfo(2, 25, 1)
            {
                AuditoriumInfo = new AuditoriumInfo { RegionCode = 77, StationCode = 12, AuditoriumCode = 12, PositionNumber = 3, Source = source }
            };
            Events.SaveAuditoriumInfo(exam);
            return exam;
        }

        private static void SetHome()
        {
            Environment.SetEnvironmentVariable("HOME", Home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, ".config"));
        }
    }
}
