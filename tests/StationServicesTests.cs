/*
 * Runs the station's media and key jobs through the client's services, using files written by
 * StationInputs. KIMs are read from the CD folder, validated, saved into the exam's package and
 * read back. An access key made for this machine's hardware hash is loaded before the KIMs are
 * decrypted. Each test starts a new session and empties the CD folder first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CommonServiceLocator;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.WMI;
using Evvetia.Crypto.Infrastructure.KeyExchangeItems.KeyExchangeEntities;
using Evvetia.Crypto.Interfaces;
using Evvetia.Entities.Entity;
using Evvetia.KEGE.Client;
using Evvetia.KEGE.Client.Common;
using Evvetia.KEGE.Client.Services;
using Evvetia.Serializer.Serializer;
using Xunit;

namespace Evvetia.Tests
{
    /// <summary>The station's jobs through the client's services, with inputs made by StationInputs.</summary>
    public class StationServicesTests
    {
        /// <summary>
        /// Station and Room share the value 12. The key file carries both codes, and KIMs are made
        /// for the same Region and Subject.
        /// </summary>
        private const int Region = 77, Station = 12, Room = 12, Subject = 25;
        private static readonly DateTime Date = ClientSession.ExamDate;
        /// <summary>
        /// A single form number, 4019328070479 once its check digit 9 is added.
        /// </summary>
        private static readonly string[] Forms = { StationInputs.RegistrationNumber("401932807047") };
        /// <summary>
        /// The same random bytes encrypt the KIM and travel in the key file, which is why
        /// decryption can succeed.
        /// </summary>
        private static readonly byte[] KimKey = Guid.NewGuid().ToByteArray();

        /// <summary>The CD drive: the folder the tests' setting CdRomFolders names.</summary>
        private static readonly string Cd = Path.Combine(ClientSession.Home, "cd");

        public StationServicesTests()
        {
            ClientSession.Start();
            // Removing the folder keeps KIMs written by earlier tests from being read as this
            // test's media.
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
            // The read's list of invalid files is discarded; its no-CD flag is passed on to
            // Validate.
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
            // Once the package is saved, the checked read no longer points into the CD folder, and
            // the next assertion shows the package folder holds a byte-for-byte copy.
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
    }
}
