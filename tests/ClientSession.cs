using System;
using System.IO;
using Autofac;
using AutoMapper;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Infrastructure;
using Evvetia.Common.StationLogic;
using Evvetia.Common.WMI;
using Evvetia.Crypto.PasswordKeyServices;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client;
using Evvetia.KEGE.Client.Core.Common;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Core.VersionConfiguration;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Wizard.Configuration;
using Evvetia.Serializer.Serializer;

namespace Evvetia.Tests
{
    /// <summary>
    /// The client's session for its tests: a home folder, the store, the services in the Autofac container
    /// behind AutofacBuilder, and the exam of 15.03.2027 (subject 25) in the schedule.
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

            var builder = new ContainerBuilder();
            builder.RegisterInstance(logger).As<ILogger>();
            builder.RegisterInstance(Datasource).As<IVoiceDatasourceService>();
            builder.RegisterType<BSerializer>().As<IBSerializer>();
            builder.RegisterType<ActivationCodeImpl>().As<IActivationCodeImpl>();
            builder.RegisterType<CryptoConfiguration>().As<ICryptoConfiguration>();
            builder.RegisterType<Configurator>().As<IConfigurator>().SingleInstance();
            builder.RegisterType<CdRomUtils>().As<ICdRomUtils>();
            builder.RegisterType<EvvetiaValidatorService>().As<IEvvetiaValidatorService>();
            builder.RegisterType<EvvetiaDataService>().As<IEvvetiaDataService>().SingleInstance();
            builder.RegisterType<CertificatePackageService>().As<ICertificatePackageService>();
            builder.RegisterType<KeyPasswordService>().As<IKeyPasswordService>();
            builder.Register(c => VersionConfiguration.VersionConfigure()).As<IVersionConfiguration>().SingleInstance();
            AutofacBuilder.Build(builder, typeof(WmiUtility).Assembly, typeof(DatasourceService).Assembly, typeof(AppConfigContainer).Assembly);
            Mapper.Initialize(c => c.AddProfiles(typeof(AppConfigContainer).Assembly));

            Start();
            Datasource.Save(new Subject(25, "Информатика"));
            Datasource.Save(new Exam(2, 25, 1, ExamDate, null));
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
