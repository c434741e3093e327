using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Wizard;
using Evvetia.KEGE.Client.Wizard.Base;
using Xunit;

namespace Evvetia.Tests
{
    /// <summary>
    /// The client's window in the tests: one UI thread and one window, in which the steps a presenter
    /// switches to are shown as WizardForm.ShowStep shows them. While a test runs, the window is the
    /// application's owner window (AppManager marshals to it), as the main window is in the program.
    /// Between tests the window is hidden, so that it does not paint beside other tests' windows.
    /// </summary>
    public static class Ui
    {
        private static readonly Form Window;

        /// <summary>The step shown last.</summary>
        public static IWizardStep Current { get; private set; }

        static Ui()
        {
            var ready = new ManualResetEventSlim();
            Form window = null;
            var thread = new Thread(() =>
            {
                window = new Form { Width = 1280, Height = 1024 };
                window.Handle.ToString();
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            Window = window;
        }

        /// <summary>Runs the test on the UI thread, the window following the steps' switches meanwhile.</summary>
        public static void Run(Action test)
        {
            ExceptionDispatchInfo error = null;
            Window.Invoke((Action)(() =>
            {
                try
                {
                    InWindow(test);
                }
                catch (Exception e)
                {
                    error = ExceptionDispatchInfo.Capture(e);
                }
            }));
            error?.Throw();
        }

        private static void InWindow(Action test)
        {
            // AppManager keeps the owner it found first; Mono's WindowsFormsSynchronizationContext
            // posts every thread's work (BackgroundWorker's completion) to the one control it made
            // first, maybe on a test's thread ended since. Both are this window for the test's time.
            RuntimeHelpers.RunClassConstructor(typeof(AppManager).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WindowsFormsSynchronizationContext).TypeHandle);
            var owner = typeof(AppManager).GetField("OwnerForm", BindingFlags.NonPublic | BindingFlags.Static);
            var marshal = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
            var previous = new[] { owner.GetValue(null), marshal.GetValue(null) };
            owner.SetValue(null, Window);
            marshal.SetValue(null, Window);
            var steps = WizardStepsBuilder.Instance.WizardSteps;
            foreach (var step in steps)
                step.OnSwitchToStep += Show;
            Window.Show();
            try
            {
                test();
                Application.DoEvents();
            }
            finally
            {
                Window.Hide();
                foreach (var step in steps)
                    step.OnSwitchToStep -= Show;
                owner.SetValue(null, previous[0]);
                marshal.SetValue(null, previous[1]);
            }
        }

        /// <summary>Shows the step as the main window does: its view fills the window, then DisplayStep.</summary>
        public static void Show(IWizardStep step)
        {
            if (Current != null && Current != step)
                Current.WizardControl.Visible = false;
            Current = WizardStepsBuilder.Instance.CurrentStep = step;
            var view = (Control)step.WizardControl;
            view.Dock = DockStyle.Fill;
            if (view.Parent != Window)
                Window.Controls.Add(view);
            view.Visible = true;
            view.BringToFront();
            step.DisplayStep();
        }

        /// <summary>Lets the UI thread run until the condition holds (at most 30 s).</summary>
        public static void WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.Elapsed < TimeSpan.FromSeconds(30))
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition());
        }

        public static T Find<T>(Control view, string name) where T : Control
        {
            return (T)view.Controls.Find(name, true).Single();
        }

        public static void Press(Control view, string button)
        {
            ((IButtonControl)view.Controls.Find(button, true).Single()).PerformClick();
        }

        /// <summary>
        /// Runs the action and answers each modal window it shows (they would block under Xvfb):
        /// answer gives its result (set until it closes), or null to leave it open; gives the windows'
        /// texts (Mono keeps a message box's text in msgbox_text).
        /// </summary>
        public static List<string> Answering(Func<Form, DialogResult?> answer, Action action)
        {
            var shown = new List<string>();
            var answers = new Dictionary<Form, DialogResult?>();
            var answerer = new System.Windows.Forms.Timer { Interval = 200 };
            answerer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    if (!answers.ContainsKey(box))
                    {
                        var text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        shown.Add((string)text?.GetValue(box) ?? box.Text);
                        answers[box] = answer(box);
                    }
                    if (answers[box].HasValue)
                    {
                        box.DialogResult = answers[box].Value;
                    }
                }
            };
            answerer.Start();
            action();
            answerer.Stop();
            return shown;
        }

        public static List<string> Answering(DialogResult answer, Action action)
        {
            return Answering(box => answer, action);
        }
    }
}
