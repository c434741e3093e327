using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using Autofac;
using AutoMapper;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Infrastructure;
using Evvetia.Common.StationLogic;
using Evvetia.Common.WMI;
using Evvetia.Crypto.Infrastructure.KeyExchangeItems.KeyExchangeEntities;
using Evvetia.Crypto.Interfaces;
using Evvetia.Integrations.Enums;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client;
using Evvetia.KEGE.Client.Core.Common;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Utils;
using Evvetia.KEGE.Client.Wizard.Controls;
using Evvetia.Serializer.Serializer;
using Xunit;

// The client keeps its session in statics (Events, AutofacBuilder, the store's instance), as the program does.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Evvetia.Tests
{
    public class ClientCoreTests
    {
        private static readonly string Home = Path.Combine(Path.GetTempPath(), "kege-core-" + Guid.NewGuid().ToString("N"));

        static ClientCoreTests()
        {
            Directory.CreateDirectory(Home);
            Environment.SetEnvironmentVariable("HOME", Home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, ".config"));
            var logger = new FileLogger(Path.Combine(Home, "kege.log"));
            var datasource = new DatasourceService(logger, "core-" + Guid.NewGuid().ToString("N"), "Kege", null);
            datasource.SetInstance(datasource);

            var builder = new ContainerBuilder();
            builder.RegisterInstance(logger).As<ILogger>();
            builder.RegisterInstance(datasource).As<IVoiceDatasourceService>();
            builder.RegisterType<BSerializer>().As<IBSerializer>();
            builder.RegisterType<ActivationCodeImpl>().As<IActivationCodeImpl>();
            AutofacBuilder.Build(builder, typeof(WmiUtility).Assembly, typeof(DatasourceService).Assembly, typeof(AppConfigContainer).Assembly);
            Mapper.Initialize(c => c.AddProfiles(typeof(AppConfigContainer).Assembly));

            datasource.Save(new Subject(25, "Информатика"));
            datasource.Save(new Exam(2, 25, 1, new DateTime(2027, 3, 15), null));
        }

        /// <summary>The station placed in room 12 for the exam of 15.03.2027, made current as the placement step does.</summary>
        private static ExamInfo PlaceStation()
        {
            var exam = new ExamInfo(2, 25, 1)
            {
                AuditoriumInfo = new AuditoriumInfo { RegionCode = 77, StationCode = 12, AuditoriumCode = 12, PositionNumber = 3, Source = SourceType.Cd }
            };
            Events.SaveAuditoriumInfo(exam);
            return exam;
        }

        private static string CheckSum(params string[] answers)
        {
            var dumps = answers.Select((a, i) => new AnswersDump("0000000000001", 1, i + 1, new[,] { { a } }, AnswerType.PRIMARY_FIELD, (i + 1).ToString(), 1, 1));
            return Mapper.Map<IEnumerable<AnswerTableDto>>(dumps).GetAnswersHash("1234567");
        }

        [Fact]
        public void CheckSumFollowsTheAnswers()
        {
            Assert.Equal(CheckSum("42", "abc"), CheckSum("42", "abc"));
            Assert.NotEqual(CheckSum("42", "abc"), CheckSum("43", "abc"));
        }

        [Fact]
        public void ActivationCodeComesFromDayMonthAndRoomAndIsSavedAsPng()
        {
            var exam = PlaceStation();
            var activation = AutofacBuilder.Get<IActivationCodeImpl>();
            exam.ActivationCode = activation.GenerateActivationCode();
            Assert.Equal("2565", exam.ActivationCode); // 1503 ^ 5512 = 4183; 4183 * 29 + 1258 = 122565

            activation.StoreActivationCode(Home);
            using (var image = Image.FromFile(Path.Combine(Home, "activationcode_77_0012_0012_003_25_2027-03-15.png")))
                Assert.Equal(ImageFormat.Png, image.RawFormat);
        }

        [Fact]
        public void SoftwareListIsReadFromItsFileAndAnotherFormatIsRefused()
        {
            var xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><ArrayOfRegisteredSoftware>"
                      + "<RegisteredSoftware><Name>Python</Name><Version>3.12</Version></RegisteredSoftware>"
                      + "<RegisteredSoftware><Name>Pascal ABC</Name><Version>3.9</Version></RegisteredSoftware>"
                      + "</ArrayOfRegisteredSoftware>";
            var list = Path.Combine(Home, "software.txt");
            File.WriteAllText(list, Convert.ToBase64String(Encoding.UTF8.GetBytes(xml)));
            var plain = Path.Combine(Home, "software.xml");
            File.WriteAllText(plain, xml);

            var manager = new RegisteredSoftwareFileManager();
            Assert.Equal(new[] { "Python 3.12", "Pascal ABC 3.9" }, manager.Download(list).Select(s => s.Name + " " + s.Version));
            Assert.Equal("Неверный формат файла.", Assert.Throws<FormatException>(() => manager.Download(plain)).Message);
        }

        [Fact]
        public void KeyOfThisStationIsTakenAndAnotherStationsKeyIsRefusedWith106()
        {
            var exam = PlaceStation();
            KeyExchangeMetadata Key(string hash) => new KeyExchangeMetadata
            {
                ExamDate = exam.ExamDateDate, RegionCode = 77, StationCode = 12,
                KeyExchanges = new[] { new KeyExchange { ComputerUniqueHash = hash, SubjectCode = 25, AuditoryCode = 12 } }
            };

            Assert.True(AppConfigContainer.SetKey(Key(WmiUtility.GetUniqueHash(out _)), "key.dat"));
            Assert.Empty(AppConfigContainer.GetErrors());
            Assert.Equal(KeyLoadStatus.Loaded, AppConfigContainer.IsKeyToDecryptEvvetiaLoad());
            Assert.Single(AppConfigContainer.GetKey());

            AppConfigContainer.SetKey(Key("ANOTHER-STATION"), "key.dat");
            Assert.Equal(106, (int)AppConfigContainer.GetErrors().Single().MessageType);
            Assert.Null(AppConfigContainer.GetKey());
        }
    }
}
