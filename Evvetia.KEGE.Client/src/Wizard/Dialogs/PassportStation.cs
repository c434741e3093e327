/*
 * Workstation passport form: a technician answers four radio groups and may edit the generated
 * passport number and an inventory number, and btnClose_Click goes on only when FormCorrect
 * accepts the number and finds every radio group answered. SaveReport then builds a PassportData
 * from radio Tags, auditorium info and WMI computer info, stores it through
 * IVoiceDatasourceService and asks for a target drive. A work item writes the PDF with
 * CreateDocument and then the act with CreateAct into the folder from CreateAktFolder, while a
 * modal wait form holds SaveReport until it finishes. AnswerState is shared by the verdict radio
 * handlers, which set Returns or Ok, and by SaveReport, which overrides it with Error on a
 * cancelled drive choice or a failed write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using CommonServiceLocator;
using Files.Core;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Dialog;
using Evvetia.Common.Helper;
using Evvetia.Common.Infrastructure;
using Evvetia.Common.Services;
using Evvetia.Common.WMI;
using Evvetia.Extension;
using Evvetia.KEGE.Client.Core.Extensions;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Core.VersionConfiguration;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Utils;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.Print.PdfHelper;
using Evvetia.ProtocolEntities.Acts;
using Evvetia.ProtocolEntities.Enums;
using Evvetia.ProtocolEntities.Extensions;
using Evvetia.ProtocolEntities.Items;
using Evvetia.Serializer.Serializer;
using RegisteredSoftware = Evvetia.ProtocolEntities.Items.RegisteredSoftware;

namespace Evvetia.KEGE.Client.Wizard.Dialogs
{
    /// <summary>
    /// Modal dialog collecting a workstation passport; on save it stores the data, then writes a
    /// PDF passport and a serialized act under the chosen drive. The caller reads AnswerState for
    /// the outcome.
    /// </summary>
    public class PassportStation : Form
    {
        /// <summary>
        /// Read by the caller after the dialog closes. The pn_Result handlers switch it between
        /// Returns and Ok as the verdict changes, and SaveReport may overwrite it with Error
        /// afterwards, so its final value reflects the save as well as the verdict.
        /// </summary>
        public AnswerState AnswerState { get; private set; }


        /// <summary>
        /// Placeholders are detected by exact text, so editing these strings changes what counts as
        /// an untouched field.
        /// </summary>
        private const string NumberText = @"Введите номер";
        /// <summary>
        /// tb_Invenrary_Leave puts this text back whenever the inventory field is left empty;
        /// tb_Number has no Leave handler, so NumberText reappears there only if typed.
        /// </summary>
        private const string InvenraryText = @"Укажите, если имеется";

        private IContainer components;
        private Panel panel1;
        private Button btnClose;
        private Button btnCancel;
        private Panel panel2;
        private Label label2;
        /// <summary>
        /// Starts with the name from CreateFileName; its trimmed text becomes PassportData.Number
        /// and the PDF heading, but not the PDF file name.
        /// </summary>
        private TextBox tb_Number;
        /// <summary>
        /// Holds only the requirements label and link, so HasChecked treats it as answered;
        /// PassportInterfaceRefresh also uses it to find the table row to shrink.
        /// </summary>
        private Panel panel3;
        private LinkLabel linkLabel1;
        private Label lblTechReq;
        private Label label9;
        /// <summary>
        /// Item 7 group: "Без замечаний" carries Tag '3' and "Неудовлетворительно" Tag '0'; the tag
        /// is stored, the caption is printed.
        /// </summary>
        private Panel pn_QualityDisplay;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private Label lblDemokim;
        /// <summary>
        /// Final verdict group whose CheckedChanged handlers drive AnswerState; its tag is stored
        /// as Result and its caption appears in the PDF and in the success log line.
        /// </summary>
        private Panel pn_Result;
        private RadioButton rdOK;
        private RadioButton rbNo;
        private Label lbTextSpecial;
        /// <summary>
        /// Root of the validation walk in FormCorrect; its direct children are the panels, labels
        /// and text box placed in InitializeComponent.
        /// </summary>
        private TableLayoutPanel table;
        /// <summary>
        /// Technical requirements group: "Соответствует" (radioTechNo) has Tag '3' and "Не
        /// соответствует" (radioTechYes) Tag '0'. Only its caption is used, in item 8 of the PDF.
        /// </summary>
        private Panel panel4;
        private RadioButton radioTechYes;
        private RadioButton radioTechNo;
        private TextBox tb_Invenrary;
        private Label label3;
        /// <summary>
        /// Software group: rdSoftOK "Да" has Tag '1' and rdSoftNo "Нет" Tag '0'; CreateDocument
        /// compares the tag with '1'.
        /// </summary>
        private Panel pnSoftware;
        private RadioButton rdSoftOK;
        private RadioButton rdSoftNo;

        public PassportStation()
        {
            // Must run first, since each later statement reads or changes controls created by the
            // designer code.
            InitializeComponent();

            // Stays Returns until "Да" is chosen in the final verdict group.
            AnswerState = AnswerState.Returns;

            // Replaces the designer's NumberText, so the number field does not open on the
            // placeholder and tb_Number_Enter leaves the generated name in place for editing.
            tb_Number.Text = CreateFileName();
            // Only the caption depends on IsUseCsp; SaveReport writes the act in both cases.
            btnClose.Text = VersionConfiguration.IsUseCsp
                ? @"Сохранить паспорт и акт"
                : @"Сохранить паспорт";
            
            // Runs after InitializeComponent because it resizes a table row located through panel3
            // and changes the form height set there.
            PassportInterfaceRefresh();
        }

        /// <summary>
        /// Clears the field only when it holds exactly NumberText; any other content, including the
        /// generated name, is kept for editing.
        /// </summary>
        private void tb_Number_Enter(object sender, EventArgs e)
        {
            if (tb_Number.Text == NumberText)
            {
                tb_Number.Text = string.Empty;
                tb_Number.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// e.Cancel is never set, so focus can always leave; a blank field only gets black text and
        /// stays blank, because nothing restores the placeholder here.
        /// </summary>
        private void tb_Number_Validating(object sender, CancelEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(tb_Number.Text))
                tb_Number.ForeColor = Color.Black;
        }

        /// <summary>
        /// WinForms raises Leave before Validating, so an empty field already holds the placeholder
        /// by now and only whitespace-only text reaches the color change.
        /// </summary>
        private void tb_Invenrary_Validating(object sender, CancelEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(tb_Invenrary.Text))
                tb_Invenrary.ForeColor = Color.Black;
        }

        /// <summary>
        /// Clears the placeholder on entry so typing does not append to it; text entered earlier is
        /// left as is.
        /// </summary>
        private void tb_Invenrary_Enter(object sender, EventArgs e)
        {
            if (tb_Invenrary.Text == InvenraryText)
            {
                tb_Invenrary.Text = string.Empty;
                tb_Invenrary.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// async void event handler: the form stays open while SaveReport awaits WMI data, the
        /// drive dialog and the wait form, and closes only after all of that returns.
        /// </summary>
        private async void btnClose_Click(object sender, EventArgs e)
        {
            // Checks both the number placeholder and that each radio group in table has an answer.
            if (FormCorrect())
            {
                await SaveReport();
                // OK is set even when saving failed or the drive choice was cancelled; the outcome
                // is carried by AnswerState, not by DialogResult.
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // The form stays open, so the user can complete the missing answers and press the
                // button again.
                MessageBox.Show(this, "Форма заполнена не полностью", @"Ошибка заполнения формы", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private bool FormCorrect()
        {
            // Only the exact placeholder counts as a missing number; any other text, including an
            // empty field, is accepted. The constructor already fills the field with the generated
            // name.
            if (tb_Number.Text == NumberText)
            {
                return false;
            }
            
            return IsButtonsChecked(table);
        }

        /// <summary>
        /// Walks the layout recursively. Every Panel it meets must hold at least one checked radio
        /// button, but a Panel is not searched further, so a radio group nested inside another
        /// panel is never examined. Other containers are descended into; leaf controls such as
        /// labels and text boxes have no children and pass.
        /// </summary>
        private bool IsButtonsChecked(Control parent)
        {
            // For this layout the direct Panel children of table are panel4, pn_QualityDisplay,
            // pnSoftware, pn_Result and panel3; the first four need an answer and panel3 passes,
            // so four answers are required.
            foreach (Control control in parent.Controls)
            {
                // TableLayoutPanel derives from Panel, so a table nested here would be checked as
                // a single radio group rather than walked.
                if (control is Panel)
                {
                    if (!HasChecked(control))
                    {
                        return false;
                    }
                }
                else 
                {
                    // Recursion stops at the first failing branch; leaf controls return true
                    // because their Controls collection is empty.
                    if (!IsButtonsChecked(control))
                    {
                        return false;
                    }
                }
            }
            
            return true;
        }

        /// <summary>
        /// A panel with no direct radio children, such as the one holding the requirements link,
        /// counts as answered. Otherwise any single checked button is enough; radio buttons inside
        /// child controls are not seen.
        /// </summary>
        private bool HasChecked(Control parent)
        {
            if (!ExistRadioControl(parent))
            {
                return true;
            }
            
            var result = false;
            foreach (Control control in parent.Controls)
            {
                if (control is RadioButton btn)
                {
                    // The loop does not stop at the first checked button; the result is the OR
                    // over all direct radio children.
                    result = result || btn.Checked;
                }
            }

            return result;
        }

        /// <summary>
        /// Looks at direct children only, matching what HasChecked counts.
        /// </summary>
        private bool ExistRadioControl(Control control)
        {
            foreach (Control cntrl in control.Controls)
            {
                if (cntrl is RadioButton)
                {
                    return true;
                }   
            }

            return false;
        }

        private async Task SaveReport()
        {
            // Tags, not captions, go into the stored data: display quality '3' or '0', and Result
            // '0' for "Да" and '1' for "Нет". An unanswered group yields an empty string.
            var passportData = new PassportData
            {
                Number = tb_Number.Text.Trim(),
                Region = Core.Loggers.Events.GetAuditoriumInfo().AuditoriumInfo.RegionCode,
                StationCode = Core.Loggers.Events.GetAuditoriumInfo().AuditoriumInfo.StationCode,
                QualityDisplay = GetCheckboxTag(pn_QualityDisplay),
                Result = GetCheckboxTag(pn_Result),
                InvenraryNumber = tb_Invenrary.Text == InvenraryText ? string.Empty : tb_Invenrary.Text.Trim(),
                ComputerInfo = await AutofacBuilder.Get<IWmiService>().GetComputerInfo()
            };
            
            // The passport is stored before the drive is chosen, so it persists even when no files
            // are written.
            AutofacBuilder.Get<IVoiceDatasourceService>().SaveSingle(passportData);
            
            // Cancelling this dialog skips all file writing and sets AnswerState to Error,
            // overriding an Ok verdict.
            var driveDialog = new SelectDriveDialog();
            // The drive dialog is parented to AppManager.Owner instead of this form.
            if (driveDialog.ShowDialog(AppManager.Owner) == DialogResult.OK)
            {
                // Created before the work item starts, so the work item's closure closes this same
                // instance.
                WaitPassportForm frm = new WaitPassportForm { ShowInTaskbar = false, StartPosition = FormStartPosition.CenterScreen };
                TaskPool.WorkItem(async () =>
                {
                    try
                    {
                        // CreateFileName is called again, so the file name follows the auditorium
                        // data rather than an edited tb_Number; a generated name 05_0123_..._007
                        // gives PASSPORT_KEGE_05_0123_..._007.pdf.
                        string fileName = Path.Combine(CreateAktFolder(driveDialog.SelectedDrive),
                            $"PASSPORT_KEGE_{CreateFileName()}.pdf");
                        // CreateDocument rethrows on failure, which skips CreateAct and lands in
                        // the catch below.
                        await CreateDocument(fileName, passportData);
                        
                        await CreateAct(CreateAktFolder(driveDialog.SelectedDrive), passportData);
                        
                        // Logged only when both calls return; the message names the PDF path and
                        // the verdict caption.
                        AutofacBuilder.Get<ILogger>().Info($"{fileName} и акт были успешно сохранены. Заключение об использовании станции: {GetCheckboxValue(pn_Result)}");
                    }
                    catch (Exception ex)
                    {
                        AutofacBuilder.Get<ILogger>().Error(ex, true);
                        AppManager.Invoke(() =>
                        {
                            // The work item runs off the UI thread, so the state is set through
                            // AppManager.Invoke, as is the closing of the wait form.
                            AnswerState = AnswerState.Error;
                        });
                    }
                    // Reached on both success and failure; without it the modal wait form would
                    // never close.
                    AppManager.Invoke(frm.Close);
                });
                // ShowDialog blocks until the work item closes the form, so SaveReport, and with
                // it btnClose_Click, continues only after the PDF and act are written or have
                // failed.
                frm.ShowDialog();
            }
            else
                AnswerState = AnswerState.Error;
        }

        /// <summary>
        /// Writes the main part (items 1 to 9 with the hardware table, verdict, package details and
        /// signature block), then an appendix on a new page with exam details and the registered
        /// software table.
        /// </summary>
        private async Task CreateDocument(string fileName, PassportData passportData)
        {
            // Declared outside the try so the catch can dispose a writer that was already created;
            // it stays null if the constructor throws.
            PdfTextWriter pdf = null;
            try
            {
                // Used by the appendix; item 5 resolves the same service again.
                var versionConfiguration = AutofacBuilder.Get<IVersionConfiguration>();
                
                // Captured once so every page footer shows the same time.
                var dateCreate = DateTime.Now;

                // Most auditorium and package values below come from this one call; RegionName
                // fetches its own.
                var examInfo = Core.Loggers.Events.GetAuditoriumInfo();
                // Every font below is obtained from this writer through GetFont.
                pdf = new PdfTextWriter(FontName.TIMES_ROMAN, fileName);
                
                // Registered before any content so the footer appears on every page, the appendix
                // included.
                pdf.AddPageEvent(new PdfFooter
                {
                    Font = pdf.GetFont(9, FontType.ITALIC),
                    FooterText = $"Дата формирования: {dateCreate:dd.MM.yyyy HH:mm}"
                });

                // Uses the trimmed form text, the same value saved as PassportData.Number.
                pdf.AddText($"Паспорт станции КЕГЭ \n№ {tb_Number.Text.Trim()}", 14, FontType.BOLD, 1);
                pdf.AddText("1. Код и наименование субъекта Российской Федерации", 11);
                pdf.AddText(RegionName(), 11, 20, FontType.ITALIC);
                pdf.AddText("2. Код ППЭ", 11);
                // Zero-padded to four digits, for example 123 prints as "0123".
                pdf.AddText(passportData.StationCode.ToString("0000"), 11, 20, FontType.ITALIC);
                pdf.AddText("3. Аудитория", 11);
                // A reserve place prints "Резерв" instead of the four-digit auditorium code.
                pdf.AddText(examInfo.AuditoriumInfo.IsReserve
                    ? "Резерв"
                    : examInfo.AuditoriumInfo.AuditoriumCode.ToString("0000"), 11, 20, FontType.ITALIC); 
                pdf.AddText("4. Номер компьютера", 11);
                // Position numbers are padded to three digits, so 7 prints as "007".
                pdf.AddText(examInfo.AuditoriumInfo.PositionNumber.ToString("000"), 11, 20, FontType.ITALIC);
                pdf.AddText("5. Тип установки", 11);
                pdf.AddText(AutofacBuilder.Get<IVersionConfiguration>().IsOvz ? "Версия для участников с ОВЗ" : "Стандартная", 11, 20, FontType.ITALIC);
                pdf.AddText("6. Инвентарный номер", 11);
                // SaveReport already maps the placeholder to an empty string, so both an untouched
                // field and a whitespace-only one print "Не указан".
                pdf.AddText(!string.IsNullOrEmpty(passportData.InvenraryNumber) ? passportData.InvenraryNumber : "Не указан", 11, 20, FontType.ITALIC);
                // Item 7 lists four checks in one 10-point block; the answer printed after it is
                // the display-quality caption.
                pdf.AddText("7. Проверка технического КИМ: ", 11);
                var pdfText =
                    $"- качество отображения текста каждого задания;\n" +
                    $"- возможность ввода и сохранения значения в поле ответа или в ячейки таблицы, сохранения файлов вложений;\n" +
                    $"- наличие и работоспособность установленного стандартного ПО, предоставляемого участнику во время экзамена;\n" +
                    $"- работоспособность кнопок вызова инструкции и сворачивания станции. \n";
                pdf.AddText(pdfText, 10);
                // Prints the caption of the checked button, not the stored tag; FormCorrect has
                // already required one to be checked.
                pdf.AddText(GetCheckboxValue(pn_QualityDisplay), 11, 20, FontType.ITALIC);
                pdf.AddText("8. Соответствие техническим требованиям", 11);
                pdf.AddText(GetCheckboxValue(panel4), 11, 20, FontType.ITALIC);

                pdf.NEWLINE();

                // Relative widths summing to 1: component 20%, station values 35%, requirements
                // 45%.
                var widths = new[] { 0.2f, 0.35f, 0.45f };
                // Three columns, matching the three strings per row passed to HeaderTable and
                // AddCells.
                var table = new CreateTable(3, widths);
                table.HeaderTable("Компонент", "Xарактеристики рабочей станции", "Минимальные требования");
                
                // Built from the ComputerInfo captured in SaveReport, so the table shows the same
                // values as the stored passport.
                var processorInfo = $"{passportData.ComputerInfo.Processor}\n Количество ядер: {passportData.ComputerInfo.Cores}";
                var memoryInfo = $"Всего: {passportData.ComputerInfo.Memory} МБ\n Доступно: {passportData.ComputerInfo.PhysicalMemoryFree} МБ";
                
                // Twelve strings fill four rows of three; each row takes component, station value
                // and requirement in that order.
                table.AddCells(new []
                {
                    "Операционная система:",
                    passportData.ComputerInfo.Os,
                    "Windows 8.1/10 (сборка 1607 и выше) платформы: ia32 (x86), x64",
                    "Процессор:",
                    processorInfo,
                    "Четырехъядерный от 2,0 ГГц",
                    "Оперативная память:",
                    memoryInfo,
                    "Всего: от 4096 МБ\nДоступно: не менее 1024 МБ",
                    "Экран:",
                    $"Разрешение: {passportData.ComputerInfo.ScreenWidth} x {passportData.ComputerInfo.ScreenHeight}",
                    "Разрешение: не менее 1280 по горизонтали, не менее 1024 по вертикали. " +
                    "Диагональ экрана: от 13 дюймов для ноутбуков, от 15 дюймов мониторов и моноблоков.\n" +
                    "Размер шрифта: 100% стандартный."
                });
                pdf.AddTable(table);

                pdf.AddText("9. В соответствии с перечнем, определенным субъектом Российской Федерации, установлено " +
                            "стандартное программное обеспечение, предоставляемое участнику для выполнения " +
                            "экзаменационной работы (редакторы электронных таблиц, текстовые редакторы, среды программирования на " +
                            "языках: C#, C++, Pascal, Java, Python)", 11, FontType.NORMAL, 3);
                // Tag '1' belongs to rdSoftOK; any other value, including no answer, prints "Не
                // установлено".
                pdf.AddText(GetCheckboxTag(pnSoftware) == "1" ? "Установлено" : "Не установлено", 11, 20, FontType.ITALIC);
                
                var pdfTextSpecial = "Заключение технического специалиста о возможности использования рабочей станции для " +
                                     "проведения единого государственного экзамена по Информатике";
                pdf.AddText(pdfTextSpecial, 11, FontType.BOLD);
                // The verdict caption is printed bold, unlike the italic answers above it.
                pdf.AddText(GetCheckboxValue(pn_Result), 11, 20, FontType.BOLD);
                // Online, package lines appear only when a full package is present; otherwise
                // nothing is printed here.
                if (Core.Loggers.Events.IsInternet() && examInfo.FullPackage != null)
                {
                    pdf.AddText("Интернет-пакет успешно загружен:", 11);
                    pdf.AddText(examInfo.FullPackage.FullPackageFileName, 11, 20, FontType.ITALIC);
                    pdf.AddText(examInfo.FullPackage.Date.ToString("dd.MM.yyyy HH:mm:ss"), 11, 20, FontType.ITALIC);
                }

                // Offline, the main package and the reserve package are each printed when present,
                // under one shared heading.
                if (!Core.Loggers.Events.IsInternet())
                {
                    if (examInfo.Package != null || examInfo.GetReservePackage() != null)
                    {
                        pdf.AddText("КИМ успешно загружены в присутствии члена ГЭК: ", 11);
                        if (examInfo.Package != null)
                        {
                            // Aggregate without a seed throws InvalidOperationException when the
                            // package has no files; that ends the PDF and is rethrown.
                            pdf.AddText(examInfo.Package.Files.Select(x => Path.GetFileName(x.FileName))
                                .Aggregate((f, n) => f + ", " + n), 11, 20, FontType.ITALIC);
                            pdf.AddText(examInfo.Package.Date.ToString("dd.MM.yyyy HH:mm:ss"), 11, 20, FontType.ITALIC);
                        }

                        if (examInfo.GetReservePackage() != null)
                        {
                            pdf.AddText(Path.GetFileName(examInfo.GetReservePackage().FullFileName), 11, 20,
                                FontType.ITALIC);
                            pdf.AddText(examInfo.GetReservePackage().LoadDateTime.ToString("dd.MM.yyyy HH:mm:ss"), 11,
                                20, FontType.ITALIC);
                        }
                    }
                }
                
                pdf.NEWLINE();
                pdf.NEWLINE();

                var listData = new List<PdfTableWriter>
                {
                    new PdfTableWriter { Content = "Член ГЭК", Aligment = Aligment.LEFT, FontSize = 11, NoWrap = true },
                    new PdfTableWriter { Content = "____________________/____________________/"  , Aligment = Aligment.CENTER, FontSize = 11 },
                    new PdfTableWriter { Content = "", FontSize = 6, Width = 200, NoWrap = true },
                    new PdfTableWriter { Content = "(подпись)                                                             (ФИО)", Aligment = Aligment.CENTER, FontSize = 6 },
                    new PdfTableWriter { Content = "Технический специалист", Aligment = Aligment.LEFT, FontSize = 11, Width = 200, NoWrap = true },
                    new PdfTableWriter { Content = "____________________/____________________/", Aligment = Aligment.CENTER, FontSize = 11 },
                    new PdfTableWriter { Content = "", FontSize = 6, Width = 200, NoWrap = true },
                    new PdfTableWriter { Content = "(подпись)                                                             (ФИО)", Aligment = Aligment.CENTER, FontSize = 6 }
                };
                // Two columns: the eight cells fill four rows, a role label beside its signature
                // line, then a blank cell beside the small caption under that line.
                pdf.AddTable(new[] { 400f, 400f }, listData, 11);
                // The appendix always starts on its own page.
                pdf.NewPage();

                // The appendix heading is added as an iTextSharp Paragraph so it can be aligned
                // right, which AddText does not offer here.
                pdf.AddElement(new Paragraph(new Phrase("Приложение к паспорту станции КЕГЭ", 
                    pdf.GetFont(14, FontType.BOLD)))
                {
                    Alignment = Element.ALIGN_RIGHT
                });
                pdf.NEWLINE();
                // Collection initializers add each Phrase to the Paragraph, so the label and its
                // bold value share one line.
                pdf.AddElement(new Paragraph
                {
                    new Phrase("Дата экзамена: ", pdf.GetFont(10)),
                    new Phrase($"{examInfo.ExamDateDate:dd.MM.yyyy}", 
                        pdf.GetFont(10, FontType.BOLD))
                });
                pdf.AddElement(new Paragraph
                {
                    new Phrase("Аудитория: ", pdf.GetFont(10)),
                    new Phrase(examInfo.AuditoriumInfo.IsReserve
                        ? "Резерв"
                        : $"{examInfo.AuditoriumInfo.AuditoriumCode:0000}", pdf.GetFont(10, FontType.BOLD))
                });
                pdf.AddElement(new Paragraph
                {
                    new Phrase("Номер компьютера: ", pdf.GetFont(10)),
                    new Phrase($"{examInfo.AuditoriumInfo.PositionNumber:000}",
                        pdf.GetFont(10, FontType.BOLD))
                });
                pdf.AddElement(new Paragraph
                {
                    new Phrase("Тип установки: ", pdf.GetFont(10)),
                    new Phrase(versionConfiguration.IsOvz
                        ? "ОВЗ"
                        : "Стандартная", pdf.GetFont(10, FontType.BOLD))
                });
                // The newline Phrase puts the working directory on its own line under the label.
                pdf.AddElement(new Paragraph
                {
                    new Phrase("Рабочая папка экзамена для сохранения файлов-вложений к КИМ :", 
                        pdf.GetFont(10)),
                    new Phrase("\n"),
                    new Phrase(examInfo.GetExamWorkingDirectory(), pdf.GetFont(10, FontType.BOLD))
                });

                pdf.AddText($"Файлы вложений к заданиям КИМ будут сохранены в подпапку рабочей папки экзамена, в имени которой будет" +
                            $" указан Ваш номер КИМ. К имени каждого сохраненного файла будет добавлен Ваш номер КИМ.", 10);

                pdf.NEWLINE();
                pdf.AddElement(new Paragraph
                {
                    new Phrase
                    {
                        new Chunk("При выполнении экзаменационной работы Вы можете использовать " +
                                  "установленное ", pdf.GetFont(10)),
                        new Chunk("стандартное программное обеспечение:", pdf.GetFont(10, FontType.BOLD))
                    }
                });

                // Cells fill the table row by row, so the header and each software entry must add
                // exactly four cells; iTextSharp does not render a row left incomplete.
                var pdfPTable = new PdfPTable(4)
                {
                    SpacingBefore = 10,
                    WidthPercentage = 100
                };
                
                pdfPTable.AddCell(new Phrase("Категория ПО", pdf.GetFont(10, FontType.BOLD)));
                pdfPTable.AddCell(new Phrase("Наименование ПО", pdf.GetFont(10, FontType.BOLD)));
                pdfPTable.AddCell(new Phrase("Версия ПО", pdf.GetFont(10, FontType.BOLD)));
                pdfPTable.AddCell(new Phrase("Языки программирования", pdf.GetFont(10, FontType.BOLD)));
                foreach (var software in Core.Loggers.Events.GetRegisteredSoftware(examInfo.Key))
                {
                    // The ?? "" fallbacks keep a null description or field from reaching Phrase,
                    // leaving an empty cell instead.
                    pdfPTable.AddCell(new Phrase(software.SoftwareType.GetDescription() ?? "", pdf.GetFont(10)));
                    pdfPTable.AddCell(new Phrase(software.Name ?? "", pdf.GetFont(10)));
                    pdfPTable.AddCell(new Phrase(software.Version ?? "", pdf.GetFont(10)));
                    // None prints as an empty cell rather than its description.
                    pdfPTable.AddCell(new Phrase((software.ProgrammingLanguage == ProgrammingLanguage.None ? string.Empty : software.ProgrammingLanguage.GetDescription()) ?? "", pdf.GetFont(10)));
                }

                // The software table is the last element; Dispose after it ends the document on
                // success.
                pdf.AddElement(pdfPTable);
                pdf.Dispose();
            }
            catch (Exception e)
            {
                // Only the message is logged here; the exception goes on to SaveReport, whose
                // catch logs it again and sets AnswerState to Error.
                AutofacBuilder.Get<ILogger>().Error(e.Message, true);
                pdf?.Dispose();
                throw e;
            }
        }

        /// <summary>
        /// Builds an ActKegeReport from the auditorium info, the selected certificate container,
        /// WMI data and the passport, then serializes it into folder under the name from
        /// report.GetReportName().
        /// </summary>
        private async Task CreateAct(string folder, PassportData data)
        {
            var exam = Core.Loggers.Events.GetAuditoriumInfo();
            var ai = exam.AuditoriumInfo;
            // Both the hash and the source it was made from are stored, as ComputerUniqueHash and
            // ComputerUniqueValue.
            var uniqueValue = WmiUtility.GetNewUniqueHash(out var uniqueHashSource);
            // Defaults come from the internet package, and the hash is taken from it in every
            // branch. Offline, the main package wins over the reserve one; its file names are
            // joined with ';', unlike the ', ' in the PDF, and its LoadDate is used where the PDF
            // prints Date.
            var fullPackageFileName = exam.FullPackage?.FullPackageFileName;
            var fullPackageLoadDate = exam.FullPackage?.Date;
            var fullPackageFileHash = exam.FullPackage?.FileMd5Hash;
            // This branch assigns the same values the defaults already hold.
            if (Core.Loggers.Events.IsInternet())
            {
                fullPackageFileName = exam.FullPackage?.FullPackageFileName;
                fullPackageLoadDate = exam.FullPackage?.Date;
            }
            else if (exam.Package != null)
            {
                // Example: files named f1 and f2 give "f1;f2". An empty file list makes Aggregate
                // throw before the try below, so that error reaches SaveReport.
                fullPackageFileName = exam.Package.Files.Select(x => Path.GetFileName(x.FileName))
                    .Aggregate((f, n) => f + ";" + n);
                fullPackageLoadDate = exam.Package.LoadDate;
            }
            else if(exam.GetReservePackage() != null)
            {
                var reservePackage = exam.GetReservePackage();
                fullPackageFileName = Path.GetFileName(reservePackage.FullFileName);
                fullPackageLoadDate = reservePackage.LoadDateTime;
            }

            // certPackage may be null; the ?. accesses below then leave the package hash and
            // creation time null.
            var certPackage = ServiceLocator.Current.GetInstance<ICertificatePackageService>()
                .GetCertPackage(ai.RegionCode);
            // The act lists software only when it was registered for this exam, while the PDF
            // appendix queries the list unconditionally.
            List<Evvetia.Kege.Datasource.Data.RegisteredSoftware> regSoft = exam.SoftwareRegisterd
                ? Core.Loggers.Events.GetRegisteredSoftware(exam.Key)
                : new List<Evvetia.Kege.Datasource.Data.RegisteredSoftware>();
            // Computer info is queried from WMI again instead of reusing data.ComputerInfo, and
            // exam date and subject come from fresh GetAuditoriumInfo calls; software entries are
            // copied field by field into the protocol RegisteredSoftware type aliased among the
            // usings.
            var report = new ActKegeReport
            {
                CertificateInfo = new CertificateInfo
                {
                    RegNumber = Core.Loggers.Events.CspContainerSelected.RegNumber,
                    SerialNumber = Core.Loggers.Events.CspContainerSelected.SerialNumber,
                    Thumbprint = Core.Loggers.Events.CspContainerSelected.Thumbprint
                },
                CertificatePackageHash = certPackage?.Md5,
                CertificatePackageCreateTime = certPackage?.PackageDateTime,
                Passport = data.ConvertToPassport(),
                AuditoryCode = ai.AuditoriumCode,
                RegionCode = ai.RegionCode,
                WaveCode = exam.WaveCode,
                ExamDate = Core.Loggers.Events.GetAuditoriumInfo().ExamDateDate,
                SubjectCode = Core.Loggers.Events.GetAuditoriumInfo().SubjectCode.SubjectCode,
                SubjectName = Core.Loggers.Events.GetAuditoriumInfo().SubjectCode.SubjectName,
                StationCode = ai.StationCode,
                Place = $"{ai.PositionNumber:000}",
                SoftVersion = VersionHelper.ApplicationVersionFull(Assembly.GetExecutingAssembly()),
                ComputerUniqueValue = uniqueHashSource,
                ComputerUniqueHash = uniqueValue,
                ComputerInfo = await ServiceLocator.Current.GetInstance<IWmiService>().GetComputerInfo(),
                IsReserve = ai.IsReserve,
                PositionNumber = ai.PositionNumber,
                FullPackageFileName = fullPackageFileName,
                FullPackageLoadDate = fullPackageLoadDate,
                FullPackageFileHash = fullPackageFileHash,
                ExamType = global::Scheduler.Core.Enums.ExamType.GiaStation,
                StationVersion = ServiceLocator.Current.GetInstance<IVersionConfiguration>().IsOvz ? StationVersion.OVZ : StationVersion.Standart,
                WorkingDir = exam.GetExamWorkingDirectory(),
                RegisteredSoftwares = regSoft.Select(s =>
                    new RegisteredSoftware
                    {
                        SoftwareType = s.SoftwareType, RegisterType = s.RegisterType, Name = s.Name, Version = s.Version,
                        ProgrammingLanguage = s.ProgrammingLanguage
                    }).ToList()
            };
            // Serialization and save errors are logged and swallowed here, so the caller still
            // logs success and AnswerState is not set to Error. Errors while building the report,
            // before this block, do reach the caller.
            try
            {
                var fileBytes = ServiceLocator.Current.GetInstance<IBSerializer>().Serialize(report);
                Files.Core.FileManager.SaveFile(Path.Combine(folder, report.GetReportName()), fileBytes, true, false);
            }
            catch (Exception ex)
            {
                ServiceLocator.Current.GetInstance<ILogger>().Error(ex, true);
            }
        }

        /// <summary>
        /// Called from the constructor and again in SaveReport; each call reads the auditorium info
        /// current at that moment.
        /// </summary>
        private string CreateFileName()
        {
            var exam = Core.Loggers.Events.GetAuditoriumInfo();
            var ai = exam.AuditoriumInfo;
            // Without auditorium data the name is empty, and so is the default passport number.
            if (ai == null)
                return "";
            
            // SubjectName must have at least three characters, otherwise Substring throws.
            var subjectName = $"{exam.SubjectCode.SubjectCode:00}-{exam.SubjectCode.SubjectName.Substring(0, 3).ToUpper()}";
            // Auditorium codes 0 and 7777 are left out of the name entirely, together with their
            // underscore.
            var auditoriumCode = ai.AuditoriumCode != 0 && ai.AuditoriumCode != 7777 
                ? $"_{ai.AuditoriumCode:0000}" 
                : string.Empty;
            var reserve = ai.IsReserve ? "_Резерв" : "";

            // Example: region 5, station 123, subject 2 named "Abcdef", auditorium 42, position 7
            // gives "05_0123_<yyyyMMdd>_02-ABC_0042_007"; a reserve place adds "_Резерв". The same
            // string is the default passport number and part of the PDF file name.
            return $"{ai.RegionCode:00}_{ai.StationCode:0000}_{exam.ExamDateDate:yyyyMMdd}_{subjectName}{auditoriumCode}_{ai.PositionNumber:000}{reserve}";
        }

        /// <summary>
        /// Returns the caption of the first checked radio button among direct children, or an empty
        /// string when none is checked.
        /// </summary>
        private string GetCheckboxValue(Panel panel)
        {
            // Controls are scanned in collection order, the order they were added in
            // InitializeComponent; radio buttons in one container uncheck each other, so normally
            // at most one matches.
            foreach (Control control in panel.Controls)
            {
                if (control is RadioButton)
                {
                    if ((control as RadioButton).Checked)
                        return (control as RadioButton).Text;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Same search as GetCheckboxValue but returns the Tag; a null Tag gives an empty string.
        /// </summary>
        private string GetCheckboxTag(Panel panel)
        {
            // Example: with rdOK checked, pn_Result yields "0"; with rbNo, "1".
            foreach (Control control in panel.Controls)
            {
                if (control is RadioButton)
                {
                    if ((control as RadioButton).Checked)
                        return (control as RadioButton).Tag == null ? string.Empty : (control as RadioButton).Tag.ToString();
                }
            }

            return string.Empty;
        }

        private string RegionName()
        {
            var exam = Core.Loggers.Events.GetAuditoriumInfo();
            // Example: region code 5 gives "05 - " followed by the name from GetRegionName.
            return $"{exam.AuditoriumInfo.RegionCode:00} - {exam.AuditoriumInfo.GetRegionName()}";
        }

        /// <summary>
        /// Wired to rbNo ("Нет"), which leaves the dialog in the Returns state it starts with.
        /// </summary>
        private void radioButton14_CheckedChanged(object sender, EventArgs e)
        {
            AnswerState = AnswerState.Returns;
        }

        /// <summary>
        /// Wired to rdOK ("Да"). CheckedChanged is also raised when a button is unchecked, so both
        /// handlers run on every switch within pn_Result.
        /// </summary>
        private void radioButton13_CheckedChanged(object sender, EventArgs e)
        {
            AnswerState = AnswerState.Ok;
        }

        /// <summary>
        /// async void: the requirements dialog appears only after WMI returns, and nothing gathered
        /// here is stored.
        /// </summary>
        private async void linkLabel1_Click(object sender, EventArgs e)
        {
            var info = await AutofacBuilder.Get<IWmiService>().GetComputerInfo();
            ITechComputerInfo tech = new TechComputerInfo();
            var processorInfo = $"{info.Processor}\n Количество ядер: {info.Cores}";
            // Same layout as the PDF table, but with units written as MB.
            var memoryInfo = $"Всего: {info.Memory} MB\n Доступно: {info.PhysicalMemoryFree} MB";
            // Free space from SystemDiscManager.Calculate is the fifth value passed to SetValue.
            var sysDiscInfo = SystemDiscManager.Calculate(1024);
            tech.SetValue(
                info.Os,
                processorInfo,
                memoryInfo,
                $"Разрешение: {info.ScreenWidth} x {info.ScreenHeight}",
                sysDiscInfo.FreeSpace);
            // Shows the requirements dialog; its result is not read.
            tech.Dialog();
        }

        /// <summary>
        /// Restores the placeholder only when the field is truly empty; whitespace stays and
        /// becomes an empty inventory number after trimming on save.
        /// </summary>
        private void tb_Invenrary_Leave(object sender, EventArgs e)
        {
            if (tb_Invenrary.Text.Length == 0)
                tb_Invenrary.Text = InvenraryText;
        }

        private string CreateAktFolder(string folder)
        {
            // Creates <drive>\PPE_Export_EGE\<name from GetNameFolder> if needed; calling it
            // twice, as SaveReport does, is harmless.
            string path = Path.Combine(folder, @"PPE_Export_EGE", Core.Loggers.Events.GetNameFolder());
            // Directory.CreateDirectory also creates a missing PPE_Export_EGE parent along the
            // way.
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            return path;
        }

        private void PassportInterfaceRefresh()
        {
            // Without CSP the requirements row shrinks and the form loses 50 pixels. Only the
            // on-screen label switches wording; the PDF heading in CreateDocument is fixed.
            if (!VersionConfiguration.IsUseCsp)
            {
                // Row 1 holds panel3 and panel4; its designer height of 65 becomes 59.
                table.RowStyles[table.GetPositionFromControl(panel3).Row].Height = 59;
                lbTextSpecial.Text = "Заключение технического специалиста о возможности использования " +
                                     "рабочей станции для проведения основного государственного экзамена по Информатике:";
                this.Height -= 50;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Row map of table: 0 inventory number, 1 technical requirements, 2 lblDemokim text, 3
        /// display quality, 4 label3 text, 5 software, 6 verdict caption, 7 verdict, 8 empty. The
        /// radio Tags set here are what SaveReport stores and CreateDocument compares.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(PassportStation));
            panel1 = new Panel();
            btnClose = new Button();
            btnCancel = new Button();
            panel2 = new Panel();
            tb_Number = new TextBox();
            label2 = new Label();
            panel3 = new Panel();
            linkLabel1 = new LinkLabel();
            lblTechReq = new Label();
            label9 = new Label();
            pn_QualityDisplay = new Panel();
            radioButton2 = new RadioButton();
            radioButton1 = new RadioButton();
            lblDemokim = new Label();
            pn_Result = new Panel();
            rdOK = new RadioButton();
            rbNo = new RadioButton();
            lbTextSpecial = new Label();
            tb_Invenrary = new TextBox();
            panel4 = new Panel();
            radioTechYes = new RadioButton();
            radioTechNo = new RadioButton();
            table = new TableLayoutPanel();
            label3 = new Label();
            pnSoftware = new Panel();
            rdSoftNo = new RadioButton();
            rdSoftOK = new RadioButton();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            pn_QualityDisplay.SuspendLayout();
            pn_Result.SuspendLayout();
            panel4.SuspendLayout();
            table.SuspendLayout();
            pnSoftware.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(btnClose);
            panel1.Controls.Add(btnCancel);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 491);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(10);
            panel1.Size = new Size(944, 48);
            panel1.TabIndex = 0;
            // 
            // btnClose
            // 
            btnClose.Dock = DockStyle.Right;
            btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnClose.Location = new Point(700, 10);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(234, 28);
            btnClose.TabIndex = 110;
            btnClose.Text = "Сохранить паспорт и акт";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += btnClose_Click;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Dock = DockStyle.Left;
            btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCancel.Location = new Point(10, 10);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(125, 28);
            btnCancel.TabIndex = 109;
            btnCancel.Text = "Закрыть";
            btnCancel.UseVisualStyleBackColor = false;
            // 
            // panel2
            // 
            panel2.Controls.Add(tb_Number);
            panel2.Controls.Add(label2);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(0, 0);
            panel2.Name = "panel2";
            panel2.Padding = new Padding(10);
            panel2.Size = new Size(944, 54);
            panel2.TabIndex = 4;
            // 
            // tb_Number
            // 
            tb_Number.Dock = DockStyle.Right;
            tb_Number.Font = new System.Drawing.Font("Segoe UI Light", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            tb_Number.ForeColor = SystemColors.WindowText;
            tb_Number.Location = new Point(417, 10);
            tb_Number.Name = "tb_Number";
            tb_Number.Size = new Size(517, 31);
            tb_Number.TabIndex = 100;
            tb_Number.Text = NumberText;
            tb_Number.TextAlign = HorizontalAlignment.Center;
            tb_Number.Enter += tb_Number_Enter;
            tb_Number.Validating += tb_Number_Validating;
            // 
            // label2
            // 
            label2.Dock = DockStyle.Left;
            label2.Font = new System.Drawing.Font("Segoe UI Light", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            label2.ForeColor = Color.FromArgb(38, 38, 38);
            label2.Location = new Point(10, 10);
            label2.Margin = new Padding(0);
            label2.Name = "label2";
            label2.Size = new Size(390, 34);
            label2.TabIndex = 23;
            label2.Text = "Паспорт станции КЕГЭ №";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            panel3.Controls.Add(linkLabel1);
            panel3.Controls.Add(lblTechReq);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new Point(4, 45);
            panel3.Name = "panel3";
            panel3.Size = new Size(328, 59);
            panel3.TabIndex = 16;
            // 
            // linkLabel1
            // 
            linkLabel1.AutoSize = true;
            linkLabel1.Font = new System.Drawing.Font("Segoe UI Light", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            linkLabel1.LinkColor = Color.DodgerBlue;
            linkLabel1.Location = new Point(3, 30);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new Size(172, 20);
            linkLabel1.TabIndex = 2;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "Технические требования";
            linkLabel1.Click += linkLabel1_Click;
            // 
            // lblTechReq
            // 
            lblTechReq.AutoSize = true;
            lblTechReq.Font = new System.Drawing.Font("Segoe UI Light", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblTechReq.Location = new Point(1, 4);
            lblTechReq.Name = "lblTechReq";
            lblTechReq.Size = new Size(277, 20);
            lblTechReq.TabIndex = 1;
            lblTechReq.Text = "Соответствие техническим требованиям:";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Segoe UI Light", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            label9.Location = new Point(4, 1);
            label9.Name = "label9";
            label9.Padding = new Padding(0, 15, 0, 0);
            label9.Size = new Size(147, 35);
            label9.TabIndex = 0;
            label9.Text = "Инвентарный номер:";
            // 
            // pn_QualityDisplay
            // 
            pn_QualityDisplay.Controls.Add(radioButton2);
            pn_QualityDisplay.Controls.Add(radioButton1);
            pn_QualityDisplay.Dock = DockStyle.Fill;
            pn_QualityDisplay.Location = new Point(339, 212);
            pn_QualityDisplay.Name = "pn_QualityDisplay";
            pn_QualityDisplay.Padding = new Padding(20, 3, 0, 0);
            pn_QualityDisplay.Size = new Size(601, 34);
            pn_QualityDisplay.TabIndex = 3;
            // 
            // radioButton2
            // 
            radioButton2.AutoSize = true;
            radioButton2.Dock = DockStyle.Left;
            radioButton2.FlatStyle = FlatStyle.Flat;
            radioButton2.Font = new System.Drawing.Font("Segoe UI Light", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            radioButton2.Location = new Point(165, 3);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new Size(171, 31);
            radioButton2.TabIndex = 103;
            radioButton2.TabStop = true;
            radioButton2.Tag = "0";
            radioButton2.Text = "Неудовлетворительно";
            radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            radioButton1.AutoSize = true;
            radioButton1.Dock = DockStyle.Left;
            radioButton1.FlatStyle = FlatStyle.Flat;
            radioButton1.Font = new System.Drawing.Font("Segoe UI Light", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            radioButton1.Location = new Point(20, 3);
            radioButton1.MinimumSize = new Size(145, 0);
            radioButton1.Name = "radioButton1";
            radioButton1.Padding = new Padding(0, 0, 20, 0);
            radioButton1.Size = new Size(145, 31);
            radioButton1.TabIndex = 102;
            radioButton1.TabStop = true;
            radioButton1.Tag = "3";
            radioButton1.Text = "Без замечаний";
            radioButton1.UseVisualStyleBackColor = true;
            // 
            // lblDemokim
            // 
            lblDemokim.AutoSize = true;
            table.SetColumnSpan(lblDemokim, 2);
            lblDemokim.Font = new System.Drawing.Font("Segoe UI Light", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblDemokim.Location = new Point(4, 108);
            lblDemokim.Name = "lblDemokim";
            lblDemokim.Size = new Size(774, 100);
            lblDemokim.TabIndex = 0;
            lblDemokim.Text = resources.GetString("lblDemokim.Text");
            // 
            // pn_Result
            // 
            pn_Result.Controls.Add(rdOK);
            pn_Result.Controls.Add(rbNo);
            pn_Result.Dock = DockStyle.Top;
            pn_Result.Location = new Point(339, 398);
            pn_Result.Name = "pn_Result";
            pn_Result.Padding = new Padding(20, 5, 0, 0);
            pn_Result.Size = new Size(601, 35);
            pn_Result.TabIndex = 11;
            // 
            // rdOK
            // 
            rdOK.AutoSize = true;
            rdOK.Dock = DockStyle.Left;
            rdOK.FlatStyle = FlatStyle.Flat;
            rdOK.Font = new System.Drawing.Font("Segoe UI Light", 15F, FontStyle.Bold, GraphicsUnit.Pixel);
            rdOK.Location = new Point(165, 5);
            rdOK.Name = "rdOK";
            rdOK.Padding = new Padding(0, 0, 94, 0);
            rdOK.Size = new Size(139, 30);
            rdOK.TabIndex = 108;
            rdOK.TabStop = true;
            rdOK.Tag = "0";
            rdOK.Text = "Да";
            rdOK.UseVisualStyleBackColor = true;
            rdOK.CheckedChanged += radioButton13_CheckedChanged;
            // 
            // rbNo
            // 
            rbNo.AutoSize = true;
            rbNo.Dock = DockStyle.Left;
            rbNo.FlatStyle = FlatStyle.Flat;
            rbNo.Font = new System.Drawing.Font("Segoe UI Light", 15F, FontStyle.Bold, GraphicsUnit.Pixel);
            rbNo.Location = new Point(20, 5);
            rbNo.MinimumSize = new Size(145, 0);
            rbNo.Name = "rbNo";
            rbNo.Size = new Size(145, 30);
            rbNo.TabIndex = 107;
            rbNo.TabStop = true;
            rbNo.Tag = "1";
            rbNo.Text = "Нет";
            rbNo.UseVisualStyleBackColor = true;
            rbNo.CheckedChanged += radioButton14_CheckedChanged;
            // 
            // lbTextSpecial
            // 
            lbTextSpecial.AutoSize = true;
            table.SetColumnSpan(lbTextSpecial, 2);
            lbTextSpecial.Font = new System.Drawing.Font("Segoe UI Light", 15F, FontStyle.Bold, GraphicsUnit.Pixel);
            lbTextSpecial.Location = new Point(4, 353);
            lbTextSpecial.Name = "lbTextSpecial";
            lbTextSpecial.Size = new Size(861, 40);
            lbTextSpecial.TabIndex = 15;
            lbTextSpecial.Text = "Заключение технического специалиста о возможности использования рабочей станции для проведения единого государственного экзамена по Информатике:";
            // 
            // tb_Invenrary
            // 
            tb_Invenrary.Dock = DockStyle.Left;
            tb_Invenrary.Font = new System.Drawing.Font("Segoe UI Light", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            tb_Invenrary.ForeColor = SystemColors.WindowText;
            tb_Invenrary.Location = new Point(339, 7);
            tb_Invenrary.Margin = new Padding(3, 6, 3, 3);
            tb_Invenrary.Name = "tb_Invenrary";
            tb_Invenrary.Size = new Size(336, 27);
            tb_Invenrary.TabIndex = 101;
            tb_Invenrary.Text = InvenraryText;
            tb_Invenrary.TextAlign = HorizontalAlignment.Center;
            tb_Invenrary.Enter += tb_Invenrary_Enter;
            tb_Invenrary.Leave += tb_Invenrary_Leave;
            tb_Invenrary.Validating += tb_Invenrary_Validating;
            // 
            // panel4
            // 
            panel4.Controls.Add(radioTechYes);
            panel4.Controls.Add(radioTechNo);
            panel4.Dock = DockStyle.Fill;
            panel4.Location = new Point(339, 45);
            panel4.Name = "panel4";
            panel4.Padding = new Padding(20, 3, 0, 0);
            panel4.Size = new Size(601, 59);
            panel4.TabIndex = 10;
            // 
            // radioTechYes
            // 
            radioTechYes.AutoSize = true;
            radioTechYes.Dock = DockStyle.Left;
            radioTechYes.FlatStyle = FlatStyle.Flat;
            radioTechYes.Font = new System.Drawing.Font("Segoe UI Light", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            radioTechYes.Location = new Point(165, 3);
            radioTechYes.Name = "radioTechYes";
            radioTechYes.Size = new Size(139, 56);
            radioTechYes.TabIndex = 105;
            radioTechYes.TabStop = true;
            radioTechYes.Tag = "0";
            radioTechYes.Text = "Не соответствует";
            radioTechYes.UseVisualStyleBackColor = true;
            // 
            // radioTechNo
            // 
            radioTechNo.Dock = DockStyle.Left;
            radioTechNo.FlatStyle = FlatStyle.Flat;
            radioTechNo.Font = new System.Drawing.Font("Segoe UI Light", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            radioTechNo.Location = new Point(20, 3);
            radioTechNo.MinimumSize = new Size(145, 0);
            radioTechNo.Name = "radioTechNo";
            radioTechNo.Size = new Size(145, 56);
            radioTechNo.TabIndex = 104;
            radioTechNo.TabStop = true;
            radioTechNo.Tag = "3";
            radioTechNo.Text = "Соответствует";
            radioTechNo.UseVisualStyleBackColor = true;
            // 
            // table
            // 
            table.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35.56034F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 64.43966F));
            table.Controls.Add(panel4, 1, 1);
            table.Controls.Add(tb_Invenrary, 1, 0);
            table.Controls.Add(lbTextSpecial, 0, 6);
            table.Controls.Add(pn_Result, 1, 7);
            table.Controls.Add(lblDemokim, 0, 2);
            table.Controls.Add(pn_QualityDisplay, 1, 3);
            table.Controls.Add(label9, 0, 0);
            table.Controls.Add(panel3, 0, 1);
            table.Controls.Add(label3, 0, 4);
            table.Controls.Add(pnSoftware, 1, 5);
            table.Dock = DockStyle.Fill;
            table.Location = new Point(0, 54);
            table.Name = "table";
            table.RowCount = 9;
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 65F));
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            table.RowStyles.Add(new RowStyle());
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 41F));
            table.RowStyles.Add(new RowStyle());
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            table.Size = new Size(944, 437);
            table.TabIndex = 5;
            // 
            // label3
            // 
            label3.AutoSize = true;
            table.SetColumnSpan(label3, 2);
            label3.Font = new System.Drawing.Font("Segoe UI Light", 15F, FontStyle.Bold, GraphicsUnit.Pixel);
            label3.Location = new Point(4, 250);
            label3.Name = "label3";
            label3.Size = new Size(932, 60);
            label3.TabIndex = 17;
            label3.Text = resources.GetString("label3.Text");
            // 
            // pnSoftware
            // 
            pnSoftware.Controls.Add(rdSoftNo);
            pnSoftware.Controls.Add(rdSoftOK);
            pnSoftware.Dock = DockStyle.Fill;
            pnSoftware.Location = new Point(339, 314);
            pnSoftware.Name = "pnSoftware";
            pnSoftware.Padding = new Padding(20, 5, 0, 0);
            pnSoftware.Size = new Size(601, 35);
            pnSoftware.TabIndex = 18;
            // 
            // rdSoftNo
            // 
            rdSoftNo.AutoSize = true;
            rdSoftNo.Dock = DockStyle.Left;
            rdSoftNo.FlatStyle = FlatStyle.Flat;
            rdSoftNo.Font = new System.Drawing.Font("Segoe UI Light", 15F, FontStyle.Bold, GraphicsUnit.Pixel);
            rdSoftNo.Location = new Point(165, 5);
            rdSoftNo.Name = "rdSoftNo";
            rdSoftNo.Padding = new Padding(0, 0, 94, 0);
            rdSoftNo.Size = new Size(147, 30);
            rdSoftNo.TabIndex = 106;
            rdSoftNo.TabStop = true;
            rdSoftNo.Tag = "0";
            rdSoftNo.Text = "Нет";
            rdSoftNo.UseVisualStyleBackColor = true;
            // 
            // rdSoftOK
            // 
            rdSoftOK.AutoSize = true;
            rdSoftOK.Dock = DockStyle.Left;
            rdSoftOK.FlatStyle = FlatStyle.Flat;
            rdSoftOK.Font = new System.Drawing.Font("Segoe UI Light", 15F, FontStyle.Bold, GraphicsUnit.Pixel);
            rdSoftOK.Location = new Point(20, 5);
            rdSoftOK.MinimumSize = new Size(145, 0);
            rdSoftOK.Name = "rdSoftOK";
            rdSoftOK.Padding = new Padding(0, 0, 94, 0);
            rdSoftOK.Size = new Size(145, 30);
            rdSoftOK.TabIndex = 106;
            rdSoftOK.TabStop = true;
            rdSoftOK.Tag = "1";
            rdSoftOK.Text = "Да";
            rdSoftOK.UseVisualStyleBackColor = true;
            // 
            // PassportStation
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(944, 539);
            ControlBox = false;
            Controls.Add(table);
            Controls.Add(panel2);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PassportStation";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Паспорт станции КЕГЭ";
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            pn_QualityDisplay.ResumeLayout(false);
            pn_QualityDisplay.PerformLayout();
            pn_Result.ResumeLayout(false);
            pn_Result.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            table.ResumeLayout(false);
            table.PerformLayout();
            pnSoftware.ResumeLayout(false);
            pnSoftware.PerformLayout();
            ResumeLayout(false);
        }
    }
}
