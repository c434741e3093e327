/*
 * Produces the exam activation code in two ways. GenerateActivationCode derives a four-digit
 * string from the exam date and the auditorium code. StoreActivationCode draws the activation code
 * already held in the exam info onto a white 650x200 PNG in the given folder, then queues a
 * journal entry for it through the data source. Both read the current exam from
 * Events.GetAuditoriumInfo, and only the generator checks it for null.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Evvetia.Common.Services;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.Kege.Datasource.Loggers;
using Evvetia.KEGE.Client.Core.Loggers;

namespace Evvetia.KEGE.Client.Core.Common
{
    public class ActivationCodeImpl : IActivationCodeImpl
    {
        private readonly IVoiceDatasourceService _datasource;

        public ActivationCodeImpl(IVoiceDatasourceService datasource)
        {
            _datasource = datasource;
        }

        public void StoreActivationCode(string path)
        {
            ExamInfo examInfo = Events.GetAuditoriumInfo();

            // Name fields are zero-padded: region to 2 digits, station and auditorium to 4,
            // position to 3, subject to 2, then the date as yyyy-MM-dd, so the same exam info
            // always yields the same file name.
            var fileName = string.Format("activationcode_{0:00}_{1:0000}_{2:0000}_{3:000}_{4:00}_{5:yyyy-MM-dd}.png",
                            examInfo.AuditoriumInfo.RegionCode, examInfo.AuditoriumInfo.StationCode, examInfo.AuditoriumInfo.AuditoriumCode,
                            examInfo.AuditoriumInfo.PositionNumber, examInfo.SubjectCode.SubjectCode, examInfo.ExamDateDate);

            using (var bitmap = new Bitmap(650, 200))
            {
                using (Graphics gfx = Graphics.FromImage(bitmap))
                {
                    using (Brush br = new SolidBrush(Color.White))
                    using (Brush tbr = new SolidBrush(Color.Black))
                    using (Font f = new Font("Arial", 14, FontStyle.Regular))
                    using (Font fth = new Font("Arial", 17, FontStyle.Regular))
                    {
                        gfx.CompositingQuality = CompositingQuality.HighQuality;
                        gfx.SmoothingMode = SmoothingMode.HighQuality;
                        gfx.InterpolationMode = InterpolationMode.HighQualityBilinear;
                        gfx.FillRectangle(br, 0, 0, bitmap.Size.Width, bitmap.Size.Height);

                        // Each text line gets a 24-pixel-high box, and top steps by 26 within a
                        // group and by 42 between groups, giving rows at 8, 34, 76, 102 and 144,
                        // all inside the 200-pixel height.
                        int top = 8;

                        gfx.DrawString("Код активации экзамена:", fth, tbr, new RectangleF(10, top, bitmap.Width, 24));
                        top += 26;
                        gfx.DrawString(string.Format("дата {0:dd.MM.yyyy}, предмет {1}", examInfo.ExamDateDate, examInfo.SubjectCodeName), f, tbr, new RectangleF(10, top, bitmap.Width, 24));
                        top += 42;
                        gfx.DrawString("Данный код необходимо передать ответственному организатору в", f, tbr, new RectangleF(10, top, bitmap.Width, 24));
                        top += 26;
                        gfx.DrawString(string.Format("АУДИТОРИЮ НОМЕР: {0:0000}", examInfo.AuditoriumInfo.AuditoriumCode), fth, tbr, new RectangleF(10, top, bitmap.Width, 24));
                        top += 42;
                        gfx.DrawString(string.Format("КОД АКТИВАЦИИ ЭКЗАМЕНА: {0:0000}", examInfo.ActivationCode), fth, tbr, new RectangleF(10, top, bitmap.Width, 24));

                        ImageCodecInfo myImageCodecInfo = GetEncoderInfo(ImageFormat.Png);
                        EncoderParameters myEncoderParameters = new EncoderParameters(1);
                        myEncoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L);

                        bitmap.Save(Path.Combine(path, fileName), myImageCodecInfo, myEncoderParameters);
                        // The journal entry is queued only after Save returns, so a failed write
                        // throws before anything is logged.
                        TaskPool.WorkItem(() =>
                                        {
                                            _datasource.SaveJournal(LoggerLournalExtensions.Set(Evvetia.Common.Infrastructure.Enums.ActionEnum.GenerationActivationCode, examInfo.ActivationCode));
                                        });
                    }
                }
            }
        }

        public string GenerateActivationCode()
        {
            ExamInfo examInfo = Events.GetAuditoriumInfo();
            if (examInfo == null)
            {
                return string.Empty;
            }
            // Example: a 15 June exam gives dateHash 1506, and auditorium 12 is padded on the left
            // with '5' to 5512 (a reserve auditorium always uses 5555); 1506 XOR 5512 = 4202,
            // times 29 plus 1258 = 123116, and the last four digits give "3116". Results under
            // four digits are zero-padded first.
            var dateHash = int.Parse(string.Format("{0:ddMM}", examInfo.ExamDateDate));
            var auditoriumHash = int.Parse(examInfo.AuditoriumInfo.IsReserve
                                                                    ? "5555"
                                                                    : string.Format("{0}", examInfo.AuditoriumInfo.AuditoriumCode).PadLeft(4, '5'));
            string n = string.Format("{0:0000}", ((dateHash ^ auditoriumHash) * 29 + 1258));
            return n.Substring(n.Length - 4);
        }

        private ImageCodecInfo GetEncoderInfo(ImageFormat format)
        {
            // Returns null when no installed encoder matches the format's GUID.
            return ImageCodecInfo.GetImageEncoders().ToList().Find((ImageCodecInfo codec) => codec.FormatID == format.Guid);
        }
    }
}
