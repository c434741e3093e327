using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Evvetia.KEGE.Client.Wizard;
using Evvetia.KEGE.Client.Wizard.Dialogs;

namespace Evvetia.Tests
{
    /// <summary>
    /// The client's screens in the tests: one UI thread for all of them, as the program's main window is made once
    /// (AppManager keeps the first owner window for good); modal boxes answered, as they would block under Xvfb.
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        private static WizardForm _main;

        static Ui()
        {
            var thread = new Thread(() =>
            {
                foreach (var action in Work.GetConsumingEnumerable())
                    action();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>Runs the test on the UI thread with the view shown in a form.</summary>
        public static void Shown(Control view, Action test)
        {
            Run(() =>
            {
                using (var form = new Form { Width = 1280, Height = 1024 })
                {
                    view.Dock = DockStyle.Fill;
                    form.Controls.Add(view);
                    form.Show();
                    Application.DoEvents();
                    test();
                }
            });
        }

        /// <summary>Runs the test in the program's main window, opened at the stored step as the program starts.</summary>
        public static void InProgram(Action<WizardForm> test)
        {
            Run(() =>
            {
                if (_main == null)
                {
                    _main = new WizardForm();
                    _main.Show();
                }
                else
                {
                    _main.ShowStep(WizardForm.StartupStep());
                }
                Application.DoEvents();
                test(_main);
            });
        }

        /// <summary>
        /// Runs the action and answers each modal box it shows, until the condition on the boxes' texts holds (waits
        /// for work the action leaves running); gives the texts (Mono keeps a message box's text in msgbox_text).
        /// </summary>
        public static List<string> Answering(Func<string, DialogResult> answer, Action action, Func<List<string>, bool> until = null)
        {
            var shown = new List<string>();
            var answerer = new System.Windows.Forms.Timer { Interval = 200 };
            answerer.Tick += (s, e) =>
            {
                // The wait windows close when their work is done.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !(f is WaitingForm || f is VerificationForm)).ToList())
                {
                    var text = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(box) ?? box.Text;
                    shown.Add(text);
                    box.DialogResult = answer(text);
                }
            };
            answerer.Start();
            action();
            var waited = Stopwatch.StartNew();
            while (until != null && !until(shown))
            {
                if (waited.Elapsed > TimeSpan.FromMinutes(2))
                    throw new TimeoutException("Не дождались: " + string.Join(" | ", shown));
                Application.DoEvents();
                Thread.Sleep(20);
            }
            answerer.Stop();
            return shown;
        }

        public static List<string> Answering(DialogResult answer, Action action)
        {
            return Answering(text => answer, action);
        }

        public static void Press(Control view, string button)
        {
            ((IButtonControl)view.Controls.Find(button, true).Single()).PerformClick();
        }

        private static void Run(Action action)
        {
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                Work.Add(() =>
                {
                    try
                    {
                        action();
                    }
                    catch (Exception e)
                    {
                        error = ExceptionDispatchInfo.Capture(e);
                    }
                    done.Set();
                });
                done.Wait();
            }
            error?.Throw();
        }
    }
}
