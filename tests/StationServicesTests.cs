using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using CommonServiceLocator;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.StationLogic;
using Evvetia.Common.WMI;
using Evvetia.Crypto.Infrastructure.KeyExchangeItems.KeyExchangeEntities;
using Evvetia.Crypto.Interfaces;
using Evvetia.Crypto.PasswordKeyServices;
using Evvetia.Entities.Entity;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client;
using Evvetia.KEGE.Client.Common;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Services;
using Evvetia.Serializer.Serializer;
using Evvetia.ValidationMessage.Enums;
using Xunit;

namespace Evvetia.Tests
{
    /// <summary>The station's jobs through the client's services, with inputs made by StationInputs.</summary>
    public class StationServicesTests
    {
        private const int Region = 77, Station = 12, Room = 12, Subject = 25;
        private static readonly DateTime Date = ClientSession.ExamDate;
        private static readonly string[] Forms = { StationInputs.RegistrationNumber("401932807047") };
        private static readonly byte[] KimKey = Guid.NewGuid().ToByteArray();

        /// <summary>The CD drive: the folder the tests' setting CdRomFolders names.</summary>
        private static readonly string Cd = Path.Combine(ClientSession.Home, "cd");

        public StationServicesTests()
        {
            ClientSession.Start();
            if (Directory.Exists(Cd))
                Directory.Delete(Cd, true);
        }

        private static string Folder() => Path.Combine(ClientSession.Home, Guid.NewGuid().ToString("N"));

        /// <summary>Loads an access key file as the KeyUpload step does; the codes of its refusal.</summary>
        private static int[] LoadKey(DateTime date, byte[] kimKey)
        {
            var file = StationInputs.KeyFile(Folder(), WmiUtility.GetUniqueHash(out _), date, Region, Station, Room, Subject, kimKey);
            AppConfigContainer.SetKey(ServiceLocator.Current.GetInstance<IBSerializer>().Deserialize<KeyExchangeMetadata>(File.ReadAllBytes(file)), file);
            return AppConfigContainer.GetErrors().Select(e => (int)e.MessageType).ToArray();
        }

        /// <summary>The materials read from the source as the CheckToken step reads and checks them.</summary>
        private static IEnumerable<Tuple<string, EvvetiaHeader, Guid>> ReadChecked()
        {
            var kims = AutofacBuilder.Get<ICdRomUtils>().ReadEvvetia(out _, false, out var noCd);
            Assert.True(AutofacBuilder.Get<IEvvetiaValidatorService>().Validate(ref kims, noCd));
            return kims;
        }

        [Fact]
        public void KimsOnTheMediaAreReadCheckedAndKept()
        {
            var exam = ClientSession.PlaceStation();
            var kim = StationInputs.Kim(Cd, Date, Region, Subject, 101, Forms, KimKey);

            var kims = AutofacBuilder.Get<ICdRomUtils>().ReadEvvetia(out var invalid, true, out var noCd);
            Assert.True(AutofacBuilder.Get<IEvvetiaValidatorService>().Validate(ref kims, true, false, true));
            Assert.Empty(invalid);
            Assert.False(noCd);
            Assert.True(PackageManager.CheckCdPack(PackageManager.SavePackage(exam, kims)));
            Assert.NotEqual(Cd, Path.GetDirectoryName(ReadChecked().Single().Item2.FileName));
            Assert.Equal(File.ReadAllBytes(kim), File.ReadAllBytes(Path.Combine(exam.Package.PackageFolder, Path.GetFileName(kim))));
        }

        [Fact]
        public void AccessKeyOfThisStationLoadsAndTheKimsDecryptWithIt()
        {
            ClientSession.PlaceStation();
            StationInputs.Kim(Cd, Date, Region, Subject, 101, Forms, KimKey);

            Assert.Empty(LoadKey(Date, KimKey));
            Assert.Equal(KeyLoadStatus.Loaded, AppConfigContainer.IsKeyToDecryptEvvetiaLoad());
            var data = AutofacBuilder.Get<IEvvetiaDataService>();
            Assert.True(data.DecryptFiles(ReadChecked()));
            var variant = data.Container.VoiceEvvetiaItems.Single();
            Assert.Equal(101, variant.VariantCode);
            Assert.Equal(Forms, variant.RegistrationNumbers.Select(r => r.RegistrationNumber));
        }

        [Fact]
        public void KeyForAnotherDateIsRefusedAndKimsOfAnotherKeyDoNotDecrypt()
        {
            ClientSession.PlaceStation();
            Assert.Equal(new[] { 103 }, LoadKey(Date.AddDays(1), KimKey));
            Assert.Equal(KeyLoadStatus.Empty, AppConfigContainer.IsKeyToDecryptEvvetiaLoad());

            var kim = StationInputs.Kim(Cd, Date, Region, Subject, 101, Forms, Guid.NewGuid().ToByteArray());
            Assert.Empty(LoadKey(Date, KimKey));
            var data = AutofacBuilder.Get<IEvvetiaDataService>();
            string refusal = null;
            var reported = new ManualResetEventSlim();
            Action<string, CheckRuleResult, DataError> onMessage = (text, result, error) =>
            {
                refusal = error?.Title;
                reported.Set();
            };
            data.Message += onMessage;
            try
            {
                Assert.False(data.DecryptFiles(ReadChecked()));
                // The service lets the next file go before it raises the refusal; the step shows it when it comes.
                Assert.True(reported.Wait(TimeSpan.FromSeconds(10)));
            }
            finally
            {
                data.Message -= onMessage;
            }
            Assert.Equal("Код 301. КИМ не расшифрован", refusal);
        }

        [Fact]
        public void KeyByPasswordLoadsAndTheKimsDecryptWithIt()
        {
            ClientSession.PlaceStation();
            var file = StationInputs.PasswordKeyFile(Folder(), Date, Region, Station, Subject, out var kimKey);
            var kim = StationInputs.Kim(Folder(), Date, Region, Subject, 101, Forms, kimKey);
            var service = AutofacBuilder.Get<IKeyPasswordService>();
            // As KeyUploadPresenter's handler: the key file's content is stored as the key by password.
            service.OnCheckKeyPassword += (password, name) => AppConfigContainer.SetKeyByPassword(File.ReadAllBytes(file), Path.GetFileName(file));

            Assert.Equal(ValidatorMessageTypes.MessageCompleted, service.LoadKey(File.ReadAllBytes(file), file, Subject, int.MinValue));
            Assert.Equal(KeyLoadStatus.PasswordLoaded, AppConfigContainer.IsKeyToDecryptEvvetiaLoad());
            var data = AutofacBuilder.Get<IEvvetiaDataService>();
            Assert.True(data.DecryptPackage(new[] { Tuple.Create(Path.GetFileName(kim), File.ReadAllBytes(kim)) }));
            Assert.Equal(101, data.Container.VoiceEvvetiaItems.Single().VariantCode);
        }

        [Fact]
        public void CertificatePackageSavedForTheRegionIsFound()
        {
            ClientSession.PlaceStation();
            var service = AutofacBuilder.Get<ICertificatePackageService>();
            var file = StationInputs.CertificatePackage(Folder(), Region, DateTime.Now.AddYears(1));

            // On the UI thread, as in the program: the wizard's steps show the change.
            Ui.Run(() => service.SaveCertificatePackage(file, Region));
            var package = service.GetCertPackage(Region);
            Assert.Equal(Path.GetFileName(file), package.FileName);
            var certificate = new X509Certificate2(package.Certificates.Single().Data);
            // Export encrypts for these certificates only when their key algorithm is the token's.
            Assert.Equal(AutofacBuilder.Get<ICryptoService>().GetCertificate().GetKeyAlgorithm(), certificate.GetKeyAlgorithm());
            Assert.True(certificate.NotAfter > DateTime.Now);

            Ui.Run(() => service.SaveCertificatePackage(StationInputs.CertificatePackage(Folder(), 78, DateTime.Now.AddYears(1)), Region));
            Assert.Null(service.GetCertPackage(Region));
        }

        [Fact]
        public void InternetPackageIsReadByFullPackageManagerAndItsKimsDecrypt()
        {
            var exam = ClientSession.PlaceStation(SourceType.Internet);
            var kim = StationInputs.Kim(Folder(), Date, Region, Subject, 101, Forms, KimKey);
            var file = StationInputs.FullPackage(FullPackageManager.FullPackageFolder, Guid.NewGuid(), Date, Region, Subject, kim);
            exam.FullPackage = new FullPackage { FullPackageFileName = Path.GetFileName(file), RegionCode = Region, SubjectCode = Subject, ExamDate = Date };
            Events.SaveAuditoriumInfo(exam);

            Assert.True(FullPackageManager.CheckFullPackage(exam, out _));
            Assert.Empty(LoadKey(Date, KimKey));
            var data = AutofacBuilder.Get<IEvvetiaDataService>();
            Assert.True(data.DecryptFiles(ReadChecked()));
            Assert.Equal(Forms, data.Container.VoiceEvvetiaItems.Single().RegistrationNumbers.Select(r => r.RegistrationNumber));
        }
    }
}
