/*
 * Starts the exam station: it runs a single copy, opens the local store, builds the Autofac
 * container and shows the wizard. The container is built even when the store fails to open, so the
 * error can go through the usual exception filter before the program stops. Once the container
 * exists, the environment sets culture and fonts and checks the database; depending on the result
 * the program exits, restarts or runs the wizard. BuildContainer registers every service and
 * wizard step, and Step gives each step's presenter its view type and wizard type.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Autofac;
using AutoMapper;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Helper;
using Evvetia.Common.Infrastructure;
using Evvetia.Crypto.PasswordKeyServices;
using Evvetia.Crypto.UI;
using Evvetia.Common.WMI;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client.Common;
using Evvetia.KEGE.Client.Core.Common;
using Evvetia.KEGE.Client.Core.Extensions;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Core.VersionConfiguration;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Services.Export;
using Evvetia.KEGE.Client.Services.Reports;
using Evvetia.KEGE.Client.Utils;
using Evvetia.KEGE.Client.Wizard;
using Evvetia.KEGE.Client.Wizard.Configuration;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.KEGE.Client.Wizard.MVP.Presenters;
using Evvetia.KEGE.Client.Wizard.MVP.Views;
using Evvetia.KEGE.Client.Wizard.View;
using Evvetia.KEGE.Client.Wizard.View.EvvetiaShowEvvetia;
using Evvetia.Serializer.Serializer;
using Scheduler.Core;

[assembly: DataBaseVersion("1.0.0")]

namespace Evvetia.KEGE.Client
{
    public static class Program
    {
        /// <summary>
        /// The station's data folder under the user's application data.
        /// </summary>
        public const string DataFolder = "EGE_KEGE";

        [STAThread]
        static void Main()
        {
            // A false result means another copy already holds the instance name, so this copy
            // stops before touching the store or the UI.
            if (!SingleInstance.Start(typeof(Program).FullName))
                return;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Exceptions raised on the UI thread go to the same filter that reports a failed
            // database open below.
            Application.ThreadException += (s, e) => EnvironmentService.FilterException(e.Exception);

            // The log sits in the station's data folder under the user's application data, named
            // station.log.
            var logger = new FileLogger(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), DataFolder, "station.log"));
            DatasourceService datasource = null;
            Exception failure = null;
            try
            {
                // Only FailDatabaseException is caught here; any other exception from opening the
                // store or loading the schedule leaves Main.
                datasource = OpenDatasource(logger);
            }
            catch (FailDatabaseException e)
            {
                failure = e;
            }
            // This runs even when the open failed; datasource is then null and is left out of the
            // container, so the filter below can still get its services.
            BuildContainer(logger, datasource);
            if (failure != null)
            {
                // The failure is reported only after the container exists, and Main then returns
                // without showing the wizard.
                EnvironmentService.FilterException(failure);
                return;
            }

            // AutofacBuilder.Get is called only after BuildContainer has passed the builder to
            // AutofacBuilder.Build.
            var environment = AutofacBuilder.Get<IAppEnvironment>();
            environment.SetCulture();
            environment.FontInit();
            // Only Exit and Restart end Main here; any other state falls through to the wizard.
            switch (environment.IsValidDatabase())
            {
                case AppState.Exit:
                    SingleInstance.CloseMutex();
                    return;
                case AppState.Restart:
                    environment.Restart();
                    return;
            }
            // Application.Run blocks until the wizard form closes, and the mutex is released after
            // that.
            Application.Run(new WizardForm());
            SingleInstance.CloseMutex();
        }

        /// <summary>
        /// Opens the station's store and imports the schedule into it.
        /// </summary>
        public static DatasourceService OpenDatasource(ILogger logger)
        {
            // The store gets the logger, the database version from AppEnvironment, the data folder
            // name and the version of this assembly.
            var datasource = new DatasourceService(logger, AppEnvironment.VersionDB(), DataFolder, typeof(Program).Assembly.GetName().Version);
            // The service is handed to SetInstance before the schedule is loaded.
            datasource.SetInstance(datasource);
            // The schedule import runs inside this method, so a failure while importing reaches
            // Main's catch in the same way as a failure while opening.
            new ScheduleLoaderService(datasource).LoadSchedule(new ScheduleManager());
            return datasource;
        }

        /// <summary>
        /// Registers the services and the wizard's steps, each presenter with its view and type.
        /// </summary>
        public static IContainer BuildContainer(ILogger logger, IVoiceDatasourceService datasource)
        {
            // Types registered without SingleInstance get a new instance on each resolve, which is
            // Autofac's default; those marked SingleInstance share one instance for the
            // container's lifetime.
            var builder = new ContainerBuilder();
            builder.RegisterInstance(logger).As<ILogger>();
            if (datasource != null)
                builder.RegisterInstance(datasource).As<IVoiceDatasourceService>();
            // ResolveOptional gives AppEnvironment null in place of the store when the store is
            // missing, so the environment can still be resolved after a failed open.
            builder.Register(c => new AppEnvironment(c.ResolveOptional<IVoiceDatasourceService>(), c.Resolve<ILogger>())).As<IAppEnvironment>();
            builder.RegisterType<CertificatePackageService>().As<ICertificatePackageService>();
            builder.RegisterType<BSerializer>().As<IBSerializer>();
            builder.RegisterType<CryptoConfiguration>().As<ICryptoConfiguration>().SingleInstance();
            builder.RegisterType<Configurator>().As<IConfigurator>().SingleInstance();
            builder.Register(c => VersionConfiguration.VersionConfigure()).As<IVersionConfiguration>().SingleInstance();
            builder.RegisterType<ActivationCodeImpl>().As<IActivationCodeImpl>();
            builder.RegisterType<CdRomUtils>().As<ICdRomUtils>();
            builder.RegisterType<EvvetiaDataService>().As<IEvvetiaDataService>().SingleInstance();
            builder.RegisterType<EvvetiaValidatorService>().As<IEvvetiaValidatorService>();
            builder.RegisterType<KeyValidatorService>().As<IKeyValidatorService>();
            builder.RegisterType<ReportService>().As<IReportService>();
            builder.RegisterType<ExportRecords>().As<IExportRecords>();
            builder.RegisterType<ExportService>();
            builder.RegisterType<KegeJournalManager>();
            builder.RegisterType<RegisteredSoftwareFileManager>();
            builder.RegisterType<KeyPasswordService>().As<IKeyPasswordService>();
            builder.RegisterType<LogInFormService>();
            builder.RegisterType<WmiEvents>().As<IWMIEvents>().SingleInstance();
            // The selector reads each package's metadata, passing false as the second argument.
            builder.Register(c => new FullPackageFileSelector(p => FullPackageManager.ReadFullPackageMetadata(p, false))).As<IFullPackageFileSelector>();

            // Steps are registered by wizard type: TechSpec for the auditorium and requirement
            // checks, TechSpecAdditional for applications and the demo, and Organizator for the
            // exam itself, from the token check to the export.
            Step<AuditoriumInfoPresenter, AuditoriumInfoView>(builder, WizardType.TechSpec);
            Step<CheckRequirementsPresenter, TechRequirementsView>(builder, WizardType.TechSpec);
            // KeyUploadPresenter gets a wizard type but no form type, unlike the steps registered
            // through Step.
            builder.RegisterType<KeyUploadPresenter>().WithParameter("wizardType", WizardType.TechSpec).SingleInstance();
            Step<RegAppsPresenter, RegAppsView>(builder, WizardType.TechSpecAdditional);
            Step<DemoEvvetiaPreparePresenter, DemoEvvetiaPrepareView>(builder, WizardType.TechSpecAdditional);
            Step<DemoEvvetiaShowPresenter, DemoEvvetiaShowView>(builder, WizardType.TechSpecAdditional);
            Step<CheckTokenPresenter, CheckTokenView>(builder, WizardType.Organizator);
            Step<RegistrationNumberPresenter, RegistrationNumberView>(builder, WizardType.Organizator);
            Step<EvvetiaInstructionsPresenter, EvvetiaInstructionsView>(builder, WizardType.Organizator);
            Step<VerifideSelectedEvvetiaPresenter, VerifideSelectedEvvetiaView>(builder, WizardType.Organizator);
            Step<ActivationExamPresenter, ActivationExamView>(builder, WizardType.Organizator);
            Step<ExaminationPresenter, Examination>(builder, WizardType.Organizator);
            Step<EarlyFinishPresenter, EarlyFinishView>(builder, WizardType.Organizator);
            Step<AgreeAnswersPresenter, AgreeAnswersView>(builder, WizardType.Organizator);
            Step<AnswersProtocolPresenter, AnswersProtocolView>(builder, WizardType.Organizator);
            Step<HashStoreFormPresenter, HashStoreFormView>(builder, WizardType.Organizator);
            Step<SaveResultsPresenter, SaveResultsView>(builder, WizardType.Organizator);
            Step<ExportPresenter, ExportView>(builder, WizardType.Organizator);

            var container = AutofacBuilder.Build(builder, typeof(AutofacBuilder).Assembly, typeof(Program).Assembly);
            // The static AutoMapper configuration is cleared before the profile is added, so
            // calling BuildContainer again starts from an empty configuration.
            Mapper.Reset();
            Mapper.Initialize(c => c.AddProfile<Mappings.MappingProfile>());
            return container;
        }

        /// <summary>
        /// Each presenter is a single shared instance. Autofac matches the named parameters "form"
        /// and "wizardType" to constructor parameters of those names, so a presenter's constructor
        /// has to use the same names.
        /// </summary>
        private static void Step<TPresenter, TView>(ContainerBuilder builder, WizardType wizardType)
        {
            builder.RegisterType<TPresenter>()
                .WithParameter("form", typeof(TView))
                .WithParameter("wizardType", wizardType)
                .SingleInstance();
        }
    }
}
