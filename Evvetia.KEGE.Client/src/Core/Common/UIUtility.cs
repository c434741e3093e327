/*
 * Static helpers that build status rows for the WinForms UI. Each CreateRowItem returns a
 * top-docked, auto-sized TableLayoutPanel holding an icon and a label. GetColor and GetImageType
 * turn a CheckRuleResult into the red or black text colour and the icon that the first overload
 * uses. GetMessageKeyMetadata builds the multi-line text describing the loaded key container: exam
 * date, region, station, optionally the auditoriums registered for this computer, and the key
 * creation time.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Evvetia.Crypto.Infrastructure.KeyExchangeItems.KeyExchangeEntities;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Wizard;
using Evvetia.KEGE.Client.Wizard.Controls;
using Evvetia.KEGE.Client.Wizard.Dialogs;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.ValidationMessage.Enums;
using Evvetia.Common.WMI;

namespace Evvetia.KEGE.Client.Core.Common
{
    public class UIUtility
    {
        public static Control CreateRowItem(string message, CheckRuleResult checkRuleResult, DataError dataError)
        {
            // The icon and the optional link size to their content, and the label's 100 percent
            // column takes the remaining width; controls added without a cell fill the columns
            // left to right.
            var wrapRowItemHorizontal = new TableLayoutPanel
                                        {
                                            AutoScroll = false,
                                            VerticalScroll = { Enabled = false },
                                            HorizontalScroll = { Enabled = false },
                                            Margin = new Padding(3, 5, 3, 3),
                                            Dock = DockStyle.Top,
                                            AutoSize = true,
                                            ColumnCount = 3,
                                            ColumnStyles =
                                            {
                                                new ColumnStyle { SizeType = SizeType.AutoSize },
                                                new ColumnStyle { SizeType = SizeType.Percent, Width = 100 },
                                                new ColumnStyle { SizeType = SizeType.AutoSize }
                                            }
                                        };

            var ciPict = new CustomPictureBox {AutoSize = true};
            ciPict.SetImage(GetImageType(checkRuleResult));
            wrapRowItemHorizontal.Controls.Add(ciPict);

            var labelInfo = new Label
                            {
                                AutoSize = true,
                                ForeColor = GetColor(checkRuleResult),
                                Text = message,
                                Margin = new Padding(3, 3, 3, 0)
                            };
            wrapRowItemHorizontal.Controls.Add(labelInfo);

            // The "Подробнее" link is added only when there is error detail to show, and clicking
            // it opens a MessageErrorForm for the captured dataError as a modal dialog.
            if (dataError != null)
            {
                var linkLabel = new LinkLabel
                {
                    Text = "Подробнее",
                    Margin = new Padding(3, 3, 3, 0)
                };
                linkLabel.LinkClicked += (sender, args) =>
                                         {
                                             var messageErrorForm = new MessageErrorForm(dataError);
                                             messageErrorForm.ShowDialog();
                                         };
                wrapRowItemHorizontal.Controls.Add(linkLabel);
            }
            return wrapRowItemHorizontal;
        }

        public static Control CreateRowItem(string message, Color color, ImageType imageType)
        {
            // Uses the same layout as the other overload without the link column, and takes the
            // colour and icon directly instead of deriving them from a CheckRuleResult.
            var wrapRowItemHorizontal = new TableLayoutPanel
                                        {
                                            AutoScroll = false,
                                            VerticalScroll = { Enabled = false },
                                            HorizontalScroll = { Enabled = false },
                                            Margin = new Padding(3, 5, 3, 3),
                                            Dock = DockStyle.Top,
                                            AutoSize = true,
                                            RowCount = 1,
                                            ColumnCount = 2,
                                            ColumnStyles =
                                            {
                                                new ColumnStyle { SizeType = SizeType.AutoSize },
                                                new ColumnStyle { SizeType = SizeType.Percent, Width = 100 }
                                            }
                                        };

            var ciPict = new CustomPictureBox { AutoSize = true };
            ciPict.SetImage(imageType);
            wrapRowItemHorizontal.Controls.Add(ciPict);

            var labelInfo = new Label
            {
                AutoSize = true,
                ForeColor = color,
                Text = message,
                Margin = new Padding(3, 3, 3, 0)
            };
            wrapRowItemHorizontal.Controls.Add(labelInfo);
            return wrapRowItemHorizontal;
        }

        public static Color GetColor(CheckRuleResult checkRuleResult)
        {
            // Only Stop is shown in red; every other result, including Ignore, uses black.
            return checkRuleResult == CheckRuleResult.Stop ? Color.Red : Color.Black;
        }

        public static ImageType GetImageType(CheckRuleResult checkRuleResult)
        {
            switch (checkRuleResult)
            {
                case CheckRuleResult.Allow:
                    return ImageType.Good;
                case CheckRuleResult.Ignore:
                    return ImageType.Warning;
                case CheckRuleResult.Stop:
                    return ImageType.Bad;
                case CheckRuleResult.Info:
                    return ImageType.Info;
                default:
                    // Any value outside the four listed cases falls back to the Find icon.
                    return ImageType.Find;
            }
        }

        public static string GetMessageKeyMetadata(bool addAuditorium = true)
        {
            KeyExchangeMetadata keyExchangeMetadata = AppConfigContainer.GetContainerMetadata();
            string region = string.Empty;
            string auditorium = string.Empty;
            // Without metadata or its KeyExchanges list, region and auditorium stay empty, and the
            // null-conditional reads below give null, which string.Format renders as empty text,
            // so the labelled lines are still returned.
            if (keyExchangeMetadata != null && keyExchangeMetadata.KeyExchanges != null)
            {
                // Region is the code padded to two digits plus its name, so code 5 gives "05 - "
                // followed by the name from GetRegionName.
                region = string.Format("{0:00} - {1}", keyExchangeMetadata.RegionCode, keyExchangeMetadata.RegionCode.GetRegionName());
                if (addAuditorium)
                {
                    string uniqueHash;
                    var computerUniqueHash = WmiUtility.GetUniqueHash(out uniqueHash);

                    // Only exchanges whose ComputerUniqueHash equals this machine's WMI hash are
                    // counted, so the auditorium line lists the auditoriums keyed for this
                    // computer.
                    var exchangeMetadatas = keyExchangeMetadata.KeyExchanges.Where(x => x.ComputerUniqueHash == computerUniqueHash);
                    if (exchangeMetadatas.Any())
                    {
                        // Codes are formatted to four digits, de-duplicated and joined with
                        // commas, so 12, 7 and 12 give "0012,0007"; Aggregate needs a non-empty
                        // sequence, which the Any check guarantees.
                        auditorium = string.Format("\n№ аудитории: {0}", exchangeMetadatas.Select(x => x.AuditoryCode.ToString("0000")).Distinct().Aggregate((f, n) => f + "," + n));
                    }
                    else
                    {
                        // With no matching exchange the label is still shown with an empty value;
                        // when addAuditorium is false the line is left out entirely.
                        auditorium = "\n№ аудитории:";
                    }
                }
            }
            string messageMetadata = string.Format("\nДата экзамена: {0:dd.MM.yyyy}\nКод региона: {1}\nКод ППЭ: {2}{3}\nДата и время формирования ключа: {4:dd.MM.yyyy HH:mm:ss}",
                                                       keyExchangeMetadata?.ExamDate,
                                                       region,
                                                       keyExchangeMetadata?.StationCode,
                                                       auditorium,
                                                       keyExchangeMetadata?.FileCreateDate);
            return messageMetadata;
        }
    }
}
