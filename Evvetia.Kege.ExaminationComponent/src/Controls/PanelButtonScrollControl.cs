/*
 * Shows a vertical strip of numbered question buttons, plus an "i" instruction button, inside a
 * clipped container, and scrolls the strip by shifting the inner flow panel's Top. Buttons live in
 * _bs keyed by PDF page number, and PdfPageNumberSelected names the selected entry, so every
 * lookup through it needs that key to exist. Clicks go through PanelButtonScrollControl_Click,
 * which raises OnQuestionClick and lets the handler cancel the switch. Holding an arrow button
 * sets _moveDirection and wakes a background loop that keeps calling MovePanel, while the
 * mouse-wheel filter moves one step directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Evvetia.Common.Extensions;
using Evvetia.Common.Helper;
using Evvetia.Common.Services;
using Evvetia.Extension;
using Evvetia.Integrations;
using Evvetia.Kege.ExaminationComponent.Properties;

namespace Evvetia.Kege.ExaminationComponent.Controls
{
    public partial class PanelButtonScrollControl : UserControl
    {
        public event Action OnShowInfoPage;
        public event Action<int, ButtonClickArg> OnQuestionClick;
        private const int INSTRUCTION_PAGE = 1;
        /// <summary>
        /// Wakes ScrollNavigationPanel when an arrow is pressed; the loop waits on it while
        /// _moveDirection is Stop.
        /// </summary>
        private EventHandleLock scrollWaiter = new EventHandleLock();
        /// <summary>
        /// Written on the UI thread and read by the background loop; MovePanel sets it back to Stop
        /// at either end.
        /// </summary>
        private MoveDirection _moveDirection;
        /// <summary>
        /// Keyed by PDF page number; key INSTRUCTION_PAGE (1) holds the info button, so a question
        /// whose page is also 1 would replace it.
        /// </summary>
        private Dictionary<int, ButtonQuestion> _bs = new Dictionary<int, ButtonQuestion>();
        private ButtonRibbonMouseWheel filter;
        public PanelButtonScrollControl()
        {
            InitializeComponent();
            ButtonQuestion infoQuestion = new ButtonQuestion()
            {
                Text = "i",
                Anchor = AnchorStyles.None,
                HasAnswer = true,
                QuestionNumber = 0,
                BackgroundImage = Resources.kege_examination_number_done,
                PdfPageNumber = INSTRUCTION_PAGE,
                Size = button_Down.Size,
                AutoSize = true,
            };
            infoQuestion.ToSelected();
            infoQuestion.Click += (s, e) => PanelButtonScrollControl_Click(s);
            // Runs after the handler above, which updates PdfPageNumberSelected, so OnShowInfoPage
            // fires only when the switch to page 1 was not cancelled.
            infoQuestion.Click += (s, e) => { if (IsInstruction) OnShowInfoPage?.Invoke(); };
            PdfPageNumberSelected = INSTRUCTION_PAGE;
            _bs[PdfPageNumberSelected] = infoQuestion;

            panel_QuestionSwitcherScrollable.Controls.Add(infoQuestion);
            // The loop never returns; it waits whenever no direction is set.
            TaskPool.RunTask(ScrollNavigationPanel);
            if (filter == null)
            {
                filter = new ButtonRibbonMouseWheel(this);
                // A wheel notch moves the panel one 20 px step at once.
                filter.OnDirection += (MoveDirection d) =>
                {
                    _moveDirection = d;
                    MovePanel(_moveDirection);
                };
                Application.AddMessageFilter(filter);
            }
        }

        public void SetQuestionNumber(int currentQuestion)
        {
            var question = _bs.FirstOrDefault(x => x.Value.QuestionNumber == currentQuestion);
            question.Value.ToSelected();
            PdfPageNumberSelected = question.Key;
        }

        public int PdfPageNumberSelected { get; set; }

        /// <summary>
        /// Reads the selected button, so PdfPageNumberSelected must be a key in _bs or the indexer
        /// throws.
        /// </summary>
        public bool HasAnswer => _bs[PdfPageNumberSelected].HasAnswer;

        internal int CurrentQuestionNumber => _bs[PdfPageNumberSelected].QuestionNumber;

        public bool IsInstruction => PdfPageNumberSelected == INSTRUCTION_PAGE;

        public void ClearQuestionButtons()
        {
            // Removes every control, the info button included, while the info entry stays in _bs
            // so GenerateQuestionButtons adds it back with the rest.
            panel_QuestionSwitcherScrollable.Controls.Clear();
            _bs = _bs.Where(x => x.Key == INSTRUCTION_PAGE).ToDictionary(x => x.Key, y => y.Value);
        }

        public void GenerateQuestionButtons(IList<IMetadataQuestion> q)
        {
            // An equal count (questions plus the info entry, e.g. 27 + 1 = 28) reuses the buttons
            // and only refreshes flags; page numbers are not compared.
            if (q.Count + INSTRUCTION_PAGE == _bs.Count)
            {
                foreach (var question in _bs.Values)
                {
                    // Unless a question has Number 0, the info button ends with HasAnswer false
                    // here.
                    question.HasAnswer = q.FirstOrDefault(x => x.Number == question.QuestionNumber)?.HasAnswer ?? false;
                    question.ToUnselected();
                }
            }
            else
            {
                ClearQuestionButtons();

                for (int i = 0; i < q.Count; i++)
                {
                    // The label is the 1-based position in q, not the question's Number.
                    var button = new ButtonQuestion()
                    {
                        Anchor = AnchorStyles.None,
                        Text = (i + 1).ToString(),
                        HasAnswer = q[i].HasAnswer,
                        QuestionNumber = q[i].Number,
                        PdfPageNumber = q[i].PdfPageNumber,
                        Size = button_Down.Size,
                        AutoSize = true,
                    };
                    button.Click += (s, e) => PanelButtonScrollControl_Click(s);
                    // A repeated PdfPageNumber overwrites the earlier button, so only the last one
                    // is added.
                    _bs[q[i].PdfPageNumber] = button;
                }
                panel_QuestionSwitcherScrollable.Controls.AddRange(_bs.Select(x => x.Value).ToArray());
                // Setting Top to the value it already has raises no LocationChanged, so the
                // handler is called directly to refresh the arrow images.
                panel_QuestionSwitcherScrollable.Top = 0;
                panel_QuestionSwitcherScrollable_LocationChanged(panel_QuestionSwitcherScrollable, EventArgs.Empty);
            }
        }
        private void PanelButtonScrollControl_Click(object sender)
        {
            if (sender is ButtonQuestion buttonClicked)
            {
                // Selection moves to the clicked page before OnQuestionClick runs, so handlers see
                // the new page and can set Cancel to revert it.
                ButtonClickArg buttonClickArg = new ButtonClickArg()
                {
                    PreviosPdfPageNumber = PdfPageNumberSelected,
                    PreviosQuestionNumber = CurrentQuestionNumber,
                };
                PdfPageNumberSelected = buttonClicked.PdfPageNumber;
                OnQuestionClick?.Invoke(PdfPageNumberSelected, buttonClickArg);
                _bs[buttonClickArg.PreviosPdfPageNumber].ToUnselected();
                if (buttonClickArg.Cancel)
                {
                    _bs[PdfPageNumberSelected].ToUnselected();
                    _bs[buttonClickArg.PreviosPdfPageNumber].ToSelected();
                    PdfPageNumberSelected = buttonClickArg.PreviosPdfPageNumber;
                }
                else
                {
                    SetButtonState(buttonClicked);
                }
            }
        }

        /// <summary>
        /// With null it unselects all and selects the first entry of _bs; otherwise it selects the
        /// button at PdfPageNumberSelected. It then scrolls so the button fits inside the
        /// container.
        /// </summary>
        public void SetButtonState(Control currentButton)
        {
            if (currentButton == null)
            {
                _bs.Where(x => x.Value.Selected).Do(x => x.Value.ToUnselected());
                _bs.FirstOrDefault().Value.ToSelected();
            }
            else
            {
                _bs[PdfPageNumberSelected].ToSelected();
            }
            var current = currentButton ?? _bs[PdfPageNumberSelected];
            // The visible range in panel coordinates is |Top| to |Top| + container height.
            // Example: container 377, Top 0, button Top 400, Height 34: 377 < 434, so Top becomes
            // -400 + 377 - 34 = -57 and the button's bottom meets the container's bottom.
            if (Math.Abs(panel_QuestionSwitcherScrollable.Top) + panel_QuestionSwitcherContainer.Height < current.Top + current.Height)
            {
                panel_QuestionSwitcherScrollable.Top = -1 * current.Top + panel_QuestionSwitcherContainer.Height - current.Height;
            }
            // A button above the range is aligned to the top edge, e.g. Top -200 with button Top
            // 100 gives Top -100.
            if (Math.Abs(panel_QuestionSwitcherScrollable.Top) > current.Top)
            {
                panel_QuestionSwitcherScrollable.Top = -1 * current.Top;
            }
        }

        /// <summary>
        /// Speeds up while an arrow is held: the delay starts at 80 ms and drops 2 ms per step to
        /// 20 ms, reached after 30 steps.
        /// </summary>
        private void ScrollNavigationPanel()
        {
            int delay = 80;
            while (true)
            {
                if (_moveDirection == MoveDirection.Stop)
                {
                    scrollWaiter.WaitEvent();
                    delay = 80;
                }
                if (delay > 20)
                {
                    delay -= 2;
                }
                // Each step goes through this.DoInvoke; the sleep stays on this thread.
                this.DoInvoke(() => MovePanel(_moveDirection));
                System.Threading.Thread.Sleep(delay);
            }
        }

        /// <summary>
        /// Bottom moves the panel down toward Top 0, Top moves it up, 20 px per step. Going up
        /// stops once the panel's bottom edge is above the container's, e.g. Height 600, container
        /// 377: at Top -220 it moves to -240, then 360 &lt; 377 stops it.
        /// </summary>
        private void MovePanel(MoveDirection moveDirection)
        {
            if (moveDirection == MoveDirection.Bottom && panel_QuestionSwitcherScrollable.Top >= 0)
            {
                panel_QuestionSwitcherScrollable.Top = 0;
                _moveDirection = MoveDirection.Stop;
            }

            else if (moveDirection == MoveDirection.Top && panel_QuestionSwitcherScrollable.Height + panel_QuestionSwitcherScrollable.Top < panel_QuestionSwitcherContainer.Height)
            {
                _moveDirection = MoveDirection.Stop;
            }
            else
            {
                panel_QuestionSwitcherScrollable.Top += 20 * (moveDirection == MoveDirection.Top ? -1 : 1);
            }
        }

        /// <summary>
        /// Steps by page number, so it reaches the next button only when its page is exactly one
        /// higher; with no such key the indexer throws.
        /// </summary>
        public void NextQuestion() => _bs[PdfPageNumberSelected + 1].PerformClick();


        public void PreviosQuestion()
        {
            if (_bs.ContainsKey(PdfPageNumberSelected - 1))
            {
                _bs[PdfPageNumberSelected - 1].PerformClick();
            }
        }

        public void AnswerFlag(bool b) => _bs[PdfPageNumberSelected].HasAnswer = b;

        /// <summary>
        /// Clicks the first entry of _bs, which ClearQuestionButtons leaves as the info entry.
        /// </summary>
        public void GoToInfoPage() => _bs.FirstOrDefault().Value.PerformClick();
        #region Panel event handlers
        /// <summary>
        /// The up arrow moves the panel down to show earlier buttons, the down arrow the reverse;
        /// the Designer wires both MouseUp events to button_Up_MouseUp.
        /// </summary>
        private void button_Up_MouseDown(object sender, MouseEventArgs e)
        {
            _moveDirection = MoveDirection.Bottom;
            scrollWaiter.Set();
        }
        private void button_Down_MouseDown(object sender, MouseEventArgs e)
        {
            _moveDirection = MoveDirection.Top;
            scrollWaiter.Set();
        }
        private void button_Up_MouseUp(object sender, MouseEventArgs e)
        {
            _moveDirection = MoveDirection.Stop;
        }
        /// <summary>
        /// Clamps the panel to Top 0 and swaps arrow images with 10 px tolerance: up is active
        /// below -10, down is disabled once the bottom edge is within 10 px past the container's.
        /// </summary>
        private void panel_QuestionSwitcherScrollable_LocationChanged(object sender, EventArgs e)
        {
            if (sender is Control panel)
            {
                if (panel.Top > 0)
                {
                    panel.Top = 0;
                }
                if (panel.Top < -10)
                {
                    button_Up.BackgroundImage = Resources.kege_examination_arrow_up_active;
                }
                else
                {
                    button_Up.BackgroundImage = Resources.kege_examination_arrow_up_disabled;
                }
                if (panel.Top + panel.Height <= panel_QuestionSwitcherContainer.Height + 10)
                {
                    button_Down.BackgroundImage = Resources.kege_examination_arrow_down_disabled;
                }
                else
                {
                    button_Down.BackgroundImage = Resources.kege_examination_arrow_down_active;
                }
            }
        }
        #endregion Panel event handlers

        /// <summary>
        /// With null answers, or no matching Number, a button's HasAnswer becomes false; a match
        /// copies the first answer's flag.
        /// </summary>
        public void SetAnswerState(IEnumerable<IEvvetiaKegeAnswer> answers)
        {
            foreach (var buttonQuestion in _bs)
            {
                if (answers != null && answers.Any(x => x.Number == buttonQuestion.Value.QuestionNumber))
                {
                    buttonQuestion.Value.HasAnswer = answers?.FirstOrDefault(x => x.Number == buttonQuestion.Value.QuestionNumber).HasAnswer ?? false;
                }
                else
                {
                    buttonQuestion.Value.HasAnswer = false;
                }
            }
        }
    }
}
