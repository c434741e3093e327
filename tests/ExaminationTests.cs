/*
 * Drives an ExaminationControl through its public events and its named child controls, against an
 * in-memory two-task variant backed by a generated three-page PDF. WithControl builds a form,
 * loads the variant into the control and collects every committed answer into a list. Each test
 * then moves with the right-arrow button, enters an answer or pastes a table, and asserts on the
 * collected answers, the counter label or the viewer's page text. Controls are found by name with
 * a recursive search, and the members that are not public, the label's click and the timer's tick,
 * are reached by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Evvetia.Integrations;
using Evvetia.Integrations.Enums;
using Evvetia.Integrations.Events;
using Evvetia.Integrations.EvvetiaInterface;
using Evvetia.Integrations.KegeMetadataEntities;
using Evvetia.Kege.ExaminationComponent.Controls;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

namespace Evvetia.Tests
{
    /// <summary>
    /// ExaminationControl hosted in a form, with a variant of two tasks: task 1 a short answer of
    /// at most 5 characters (PDF page 2), task 2 a 2x3 table (page 3); page 1 is the instruction.
    /// </summary>
    public class ExaminationTests
    {
        /// <summary>
        /// Fixed data the control is loaded with. AnswerCount is recomputed from each task's
        /// HasAnswer on every read, so it reflects the tasks' state at the moment it is read.
        /// </summary>
        private class Variant : IEvvetiaData
        {
            /// <summary>
            /// The PdfPageNumber values 2 and 3 are the pages the navigation test expects Next to
            /// reach. Length 5 is the limit the refusal test exceeds with six characters, and the
            /// 2x3 matrix is what the paste test fills.
            /// </summary>
            private readonly IList<IMetadataQuestion> _tasks = new List<IMetadataQuestion>
            {
                new KegeMetaDataQuestion { Number = 1, Label = "1", PdfPageNumber = 2, AnswerType = AnswerType.Simple, Length = 5 },
                new KegeMetaDataQuestion { Number = 2, Label = "2", PdfPageNumber = 3, AnswerType = AnswerType.Matrix, TableAnswWidth = 2, TableAnswHeight = 3 },
            };

            public bool IsDemoEvvetia => false;
            public IVoiceEvvetiaRegistration EvvetiaRegistration { get; } = new VoiceEvvetiaRegistration { EvvetiaNumber = "1234567890", RegistrationNumber = "2000000000001", Variant = 7 };
            public string EvvetiaTitle => "КИМ № 1234567890";
            public string FinishViewText => "Завершить экзамен";
            public int TasksCount => _tasks.Count;
            public int AnswerCount => _tasks.Count(t => t.HasAnswer);
            public IList<IMetadataQuestion> Tasks() => _tasks;
            /// <summary>
            /// Settable, because the timer test expects one tick to take it from 235 to 234.
            /// </summary>
            public int RemainingTime { get; set; } = 235;
            public int GetDuration() => 235;
            /// <summary>
            /// Built once for each Variant; three pages match the total of 3 the viewer test reads
            /// from the page label.
            /// </summary>
            public byte[] PdfEvvetia { get; } = Pdf(3);
            public IVoiceEvvetiaWav[] EvvetiaWav { get; } = new IVoiceEvvetiaWav[0];
        }

        /// <summary>
        /// Writes one paragraph per page into an in-memory PDF, with NewPage after each so every
        /// paragraph starts its own page. Close must come before ToArray, because closing the
        /// document is what finishes the PDF in the stream.
        /// </summary>
        private static byte[] Pdf(int pages)
        {
            using (var ms = new MemoryStream())
            {
                var document = new Document();
                // The returned writer is not kept; GetInstance attaches it to the document, which
                // then writes into ms.
                PdfWriter.GetInstance(document, ms);
                document.Open();
                for (int i = 1; i <= pages; i++)
                {
                    document.Add(new Paragraph("Page " + i));
                    document.NewPage();
                }
                document.Close();
                return ms.ToArray();
            }
        }

        /// <summary>Runs the test on the tests' UI thread with the control shown and the variant loaded.</summary>
        private static void WithControl(Action<ExaminationControl, Variant, List<AnswerEventArgs>> test)
        {
            Ui.Run(() =>
            {
                // The size gives the docked control room to lay out its viewer and answer panels.
                using (var form = new Form { Width = 1280, Height = 1024 })
                {
                    var control = new ExaminationControl { Dock = DockStyle.Fill };
                    form.Controls.Add(control);
                    form.Show();
                    var variant = new Variant();
                    var answers = new List<AnswerEventArgs>();
                    // Subscribed before InitView, so no answer raised from loading onward is
                    // missed.
                    control.OnAnswerComitted += answers.Add;
                    control.InitView(variant, 0);
                    // Processes pending window messages so the control is laid out and shown
                    // before the test touches it.
                    Application.DoEvents();
                    test(control, variant, answers);
                }
            });
        }

        private static T Find<T>(Control control, string name) where T : Control
        {
            // Searches all descendants by name. Single throws when the name is absent or appears
            // more than once, so a renamed or duplicated control fails the test at this point.
            return (T)control.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// The right-arrow control is a container; its first child is the Button that is clicked.
        /// </summary>
        private static void Next(ExaminationControl control)
        {
            ((Button)Find<Control>(control, "buttonToRight").Controls[0]).PerformClick();
        }

        /// <summary>The answer save "button" is a label, which has no PerformClick.</summary>
        private static void SaveShortAnswer(ExaminationControl control, string text)
        {
            // The text is put in the box first, so it is there when the save click is handled.
            Find<TextBox>(control, "textBox_Answer").Text = text;
            // Control.OnClick is protected, so it is invoked by reflection to raise the label's
            // Click event as a user click would.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Find<Control>(control, "button_SaveAnswer"), new object[] { EventArgs.Empty });
        }

        [Fact]
        public void SavingShortAnswerRaisesItAndCountsIt()
        {
            WithControl((control, variant, answers) =>
            {
                // The control opens on the instruction page, so a single Next reaches task 1.
                Next(control);
                SaveShortAnswer(control, "12345");

                var answer = Assert.Single(answers);
                // Answer is a two-dimensional array; a short answer sits in its [0, 0] cell.
                Assert.Equal("12345", answer.Answer[0, 0]);
                Assert.Equal(1, answer.QuestionNumber);
                // The counter reads answered over total: one of the two tasks answered gives "1 /
                // 2".
                Assert.Equal("1 / 2", Find<Label>(control, "label_AnswerCounter").Text);
            });
        }

        [Fact]
        public void AnswerLongerThanTaskAllowsIsRefused()
        {
            WithControl((control, variant, answers) =>
            {
                Next(control);
                var shown = new List<string>();
                // Closes the refusal message box, which is modal.
                var closer = new System.Windows.Forms.Timer { Interval = 200 };
                closer.Tick += (s, e) =>
                {
                    // Each tick closes every open modal form and records its caption. ToList
                    // copies the forms first, because closing one changes Application.OpenForms
                    // while it is being enumerated.
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        shown.Add(box.Text);
                        box.Close();
                    }
                };
                closer.Start();
                // The timer ticks inside the modal loop the refusal box starts, so this call
                // returns only after the box has been closed.
                SaveShortAnswer(control, "123456");
                closer.Stop();

                // Six characters exceed Length 5, so nothing is committed, the one caption seen is
                // the warning's, and the counter stays at "0 / 2".
                Assert.Empty(answers);
                Assert.Equal(new[] { "Внимание!" }, shown);
                Assert.Equal("0 / 2", Find<Label>(control, "label_AnswerCounter").Text);
            });
        }

        [Fact]
        public void PastedTableLandsInItsCells()
        {
            WithControl((control, variant, answers) =>
            {
                Next(control);
                // A second Next reaches task 2, the table answer.
                Next(control);
                var grid = Find<DataGridView>(control, "dataGrid_MatrixAnswer");
                // The paste starts at the current cell, so the top-left cell is selected first.
                grid.CurrentCell = grid[0, 0];
                // Two tab-separated lines for a table two wide and three high: they fill rows 0
                // and 1 and leave row 2 untouched.
                Clipboard.SetText("1\t2\r\n3\t4\r\n");
                // The first item of the grid's context menu is the one clicked to paste the
                // clipboard.
                grid.ContextMenuStrip.Items[0].PerformClick();
                Find<Button>(control, "button_SaveMatrixAnswer").PerformClick();

                var answer = Assert.Single(answers).Answer;
                Assert.Equal(2, Assert.Single(answers).QuestionNumber);
                // The answer is indexed [column, row]: answer[1, 0] is the second value of the
                // first line, "2", and the third row, never pasted into, reads as empty strings.
                Assert.Equal(new[] { "1", "2", "3", "4", "", "" },
                    new[] { answer[0, 0], answer[1, 0], answer[0, 1], answer[1, 1], answer[0, 2], answer[1, 2] });
            });
        }

        [Fact]
        public void NextShowsTheNextTasksPage()
        {
            WithControl((control, variant, answers) =>
            {
                var viewer = Find<Control>(control, "pdfViewer1");
                // The viewer's Text names the page shown out of all pages; it starts on page 1 and
                // each Next moves one page, to tasks 1 and 2 on pages 2 and 3.
                Assert.Equal("Страница 1 из 3", viewer.Text);
                Next(control);
                Assert.Equal("Страница 2 из 3", viewer.Text);
                Next(control);
                Assert.Equal("Страница 3 из 3", viewer.Text);
            });
        }

        [Fact]
        public void TimerTickCountsDownAMinute()
        {
            WithControl((control, variant, answers) =>
            {
                var ticks = new List<int>();
                control.OnTimerTick += ticks.Add;
                // timer_Examination is private, so it is read by reflection to check that loading
                // started the countdown and to fire it without waiting a real interval.
                var timer = (System.Windows.Forms.Timer)typeof(ExaminationControl)
                    .GetField("timer_Examination", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
                Assert.True(timer.Enabled);

                // Timer.OnTick is protected; invoking it raises Tick exactly once.
                typeof(System.Windows.Forms.Timer).GetMethod("OnTick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(timer, new object[] { EventArgs.Empty });

                // One tick takes RemainingTime from 235 to 234, and OnTimerTick reports that same
                // new value.
                Assert.Equal(234, variant.RemainingTime);
                Assert.Equal(new[] { 234 }, ticks);
            });
        }
    }
}
