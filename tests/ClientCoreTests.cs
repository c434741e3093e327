/*
 * Checks three client services against the shared session set up by ClientSession: the answers'
 * checksum, the activation code with its saved picture, and the reader of the registered-software
 * file. The constructor calls ClientSession.Start before each test, so HOME and the store's
 * instance point at this session again even after the store's own tests have switched them. The
 * assembly attribute stops tests running side by side for the same reason. Services come from
 * AutofacBuilder, which the program's own container fills.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using AutoMapper;
using Evvetia.Common.AutofacImpl;
using Evvetia.Integrations.Enums;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client.Core.Common;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Utils;
using Evvetia.KEGE.Client.Wizard.Controls;
using Xunit;

// The client keeps its session in statics (Events, AutofacBuilder, the store's instance), as the program does.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Evvetia.Tests
{
    public class ClientCoreTests
    {
        private static string Home => ClientSession.Home;

        public ClientCoreTests()
        {
            ClientSession.Start();
        }

        private static ExamInfo PlaceStation() => ClientSession.PlaceStation();

        private static string CheckSum(params string[] answers)
        {
            // One dump is built per answer, all with the same blank number, and question numbers
            // 1, 2, … in argument order. AutoMapper turns them into AnswerTableDto, and they are
            // hashed with the same fixed argument each time, so two calls can differ only through
            // the answers' text and their order.
            var dumps = answers.Select((a, i) => new AnswersDump("0000000000001", 1, i + 1, new[,] { { a } }, AnswerType.PRIMARY_FIELD, (i + 1).ToString(), 1, 1));
            return Mapper.Map<IEnumerable<AnswerTableDto>>(dumps).GetAnswersHash("1234567");
        }

        [Fact]
        public void CheckSumFollowsTheAnswers()
        {
            // The same answers must give the same hash, and a change of a single character in one
            // answer must change it.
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

            Ui.Run(() => activation.StoreActivationCode(Home)); // drawn on the UI thread, as the step does
            // The expected name carries the placement from ClientSession (region 77, station 12 as
            // 0012, room 12 as 0012, position 3 as 003), then subject 25 and the exam date.
            using (var image = Image.FromFile(Path.Combine(Home, "activationcode_77_0012_0012_003_25_2027-03-15.png")))
                Assert.Equal(ImageFormat.Png, image.RawFormat);
        }

        [Fact]
        public void SoftwareListIsReadFromItsFileAndAnotherFormatIsRefused()
        {
            // StationInputs.SoftwareList writes a list file for the two entries under Home and
            // returns its path. Its text is decoded from Base64 and the bytes are written to
            // software.xml, which gives the same content without the outer encoding.
            var list = StationInputs.SoftwareList(Home, "Python 3.12", "Pascal ABC 3.9");
            var plain = Path.Combine(Home, "software.xml");
            File.WriteAllBytes(plain, Convert.FromBase64String(File.ReadAllText(list)));

            var manager = new RegisteredSoftwareFileManager();
            Assert.Equal(new[] { "Python 3.12", "Pascal ABC 3.9" }, manager.Download(list).Select(s => s.Name + " " + s.Version));
            // Download must reject the decoded file with this exact message, so it accepts only
            // the encoded form.
            Assert.Equal("Неверный формат файла.", Assert.Throws<FormatException>(() => manager.Download(plain)).Message);
        }
    }
}
