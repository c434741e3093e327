using System;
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
    /// The client's screens in the tests: one UI thread for all of them, as in the program (the steps' views are
    /// the program's single instances, a window answers only on the thread that made it, and AppManager keeps the
    /// first owner window for good); modal boxes answered, as they would block under Xvfb.
    /// </summary>
    public static class Ui
    {
        private static readonly Control UiThread;

        private static WizardForm _main;

        static Ui()
        {
            var ready = new ManualResetEventSlim();
            Control marshal = null;
            // The workers report back to the UI thread through its synchronization context. Mono's
            // WinForms context posts to the thread that first made a control in the process, which
            // may be another test's; so this thread has its own.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            var thread = new Thread(() =>
            {
                marshal = new Control();
                marshal.CreateControl();
                SynchronizationContext.SetSynchronizationContext(new UiContext(marshal));
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            UiThread = marshal;
        }

        private class UiContext : SynchronizationContext
        {
            private readonly Control _thread;

            public UiContext(Control thread)
            {
                _thread = thread;
            }

            public override void Post(SendOrPostCallback d, object state) => _thread.BeginInvoke(d, state);

            public override void Send(SendOrPostCallback d, object state) => _thread.Invoke(d, state);

            public override SynchronizationContext CreateCopy() => this;
        }

        /// <summary>Runs the action on the UI thread; its exception is thrown here.</summary>
        public static void Run(Action action)
        {
            ExceptionDispatchInfo error = null;
            UiThread.Invoke((Action)(() =>
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    error = ExceptionDispatchInfo.Capture(e);
                }
            }));
            error?.Throw();
        }

        /// <summary>The program's main window, made and shown once (call it on the UI thread).</summary>
        public static WizardForm Main
        {
            get
            {
                if (_main == null)
                {
                    _main = new WizardForm { WindowState = FormWindowState.Normal, Width = 1280, Height = 1024 };
                    _main.Show();
                    Application.DoEvents();
                }
                return _main;
            }
        }

        /// <summary>Runs the test in the program's main window, opened at the stored step as the program starts.</summary>
        public static void InProgram(Action<WizardForm> test)
        {
            Run(() =>
            {
                if (_main != null)
                    _main.ShowStep(WizardForm.StartupStep());
                Application.DoEvents();
                test(Main);
            });
        }

        /// <summary>Runs the test on the UI thread with the view shown in a form; the view outlives the form.</summary>
        public static void Shown(Control view, Action test)
        {
            Run(() =>
            {
                using (var form = new Form { Width = 1280, Height = 1024 })
                {
                    view.Dock = DockStyle.Fill;
                    view.Visible = true;
                    form.Controls.Add(view);
                    form.Show();
                    Application.DoEvents();
                    try
                    {
                        test();
                    }
                    finally
                    {
                        form.Controls.Remove(view);
                    }
                }
            });
        }

        /// <summary>
        /// Runs the action and answers each modal box it shows, until the condition on the boxes' texts holds (waits
        /// for work the action leaves running); gives the texts, each box's once (Mono keeps a message box's text in
        /// msgbox_text). A box asking for a password or PIN gets the one given, if any, and is accepted; if it is
        /// still open once the boxes over it are gone, it is answered like the others. A file or folder dialog
        /// chooses the path; any other window goes to <paramref name="window"/>, if given, until it tells that it
        /// is done with it. The wait windows close when their work is done.
        /// </summary>
        public static List<string> Answering(Func<string, DialogResult> answer, Action action, Func<List<string>, bool> until = null, string password = null, string path = null, Func<Form, bool> window = null)
        {
            var shown = new List<string>();
            var seen = new List<Form>();
            var handed = new HashSet<Form>();
            var answerer = new System.Windows.Forms.Timer { Interval = 200 };
            answerer.Tick += (s, e) =>
            {
                var boxes = Application.OpenForms.Cast<Form>().Where(f => f.Modal && !(f is WaitingForm || f is VerificationForm || f is WaitPassportForm)).ToList();
                foreach (var box in boxes.Where(b => !handed.Contains(b)))
                {
                    var message = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    var dialog = box.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(box) as CommonDialog;
                    if (dialog != null || message == null && window != null)
                    {
                        handed.Add(box);
                        // Posted, so that a box the window opens meets a running answerer.
                        box.BeginInvoke((Action)(() =>
                        {
                            if (dialog != null)
                                Choose(box, dialog, path);
                            else if (!window(box))
                                handed.Remove(box);
                        }));
                        continue;
                    }
                    var text = (string)message?.GetValue(box) ?? box.Text;
                    var secret = box.Controls.OfType<TextBox>().FirstOrDefault(t => t.UseSystemPasswordChar || t.PasswordChar != '\0');
                    if (!seen.Contains(box))
                    {
                        seen.Add(box);
                        shown.Add(text);
                        if (secret != null && password != null)
                        {
                            secret.Text = password;
                            // After this tick: a wrong password opens a box, which the next ticks answer.
                            box.BeginInvoke((Action)box.AcceptButton.PerformClick);
                            continue;
                        }
                    }
                    else if (secret != null && password != null && box != boxes.Last())
                    {
                        continue;
                    }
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

        public static List<string> Answering(DialogResult answer, Action action, string password = null, string path = null, Func<Form, bool> window = null)
        {
            return Answering(text => answer, action, null, password, path, window);
        }

        /// <summary>Chooses the path in Mono's file or folder dialog and confirms it.</summary>
        private static void Choose(Form window, CommonDialog dialog, string path)
        {
            if (dialog is FolderBrowserDialog folder)
            {
                folder.SelectedPath = path;
                window.DialogResult = DialogResult.OK;
                return;
            }
            const BindingFlags field = BindingFlags.Instance | BindingFlags.NonPublic;
            // The file's folder is opened first, as a user would. Mono's dialog refuses any file while it stands at
            // its fallback, the Desktop folder, which these homes lack; it falls back there when the folder it
            // showed last, an earlier test's or run's, is gone.
            var view = typeof(FileDialog).GetField("mwfFileView", field).GetValue(dialog);
            view.GetType().GetMethod("ChangeDirectory", field | BindingFlags.Public, null, new[] { typeof(object), typeof(string), typeof(string) }, null)
                .Invoke(view, new object[] { null, System.IO.Path.GetDirectoryName(path), null });
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", field).GetValue(dialog)).Text = path;
            ((Button)typeof(FileDialog).GetField("openSaveButton", field).GetValue(dialog)).PerformClick();
        }

        /// <summary>Texts of the labels inside the control.</summary>
        public static IEnumerable<string> Texts(Control control)
        {
            return All(control).OfType<Label>().Select(l => l.Text);
        }

        /// <summary>Presses the button of that name, or else of that text.</summary>
        public static void Press(Control view, string button)
        {
            ((IButtonControl)(view.Controls.Find(button, true).SingleOrDefault() ?? All(view).Single(c => c.Text == button))).PerformClick();
        }

        private static IEnumerable<Control> All(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>Clicks a control that has no PerformClick (a label, a link), or that acts on the mouse click only.</summary>
        public static void Click(Control view, string control, bool mouse = false)
        {
            Click(view.Controls.Find(control, true).Single(), mouse);
        }

        public static void Click(Control target, bool mouse = false)
        {
            var flags = BindingFlags.Instance | BindingFlags.NonPublic;
            if (mouse)
                typeof(Control).GetMethod("OnMouseClick", flags).Invoke(target, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
            else
                typeof(Control).GetMethod("OnClick", flags).Invoke(target, new object[] { EventArgs.Empty });
            // A mouse click on a link raises Click, then LinkClicked.
            if (target is LinkLabel link)
                typeof(LinkLabel).GetMethod("OnLinkClicked", flags).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
        }

        /// <summary>Lets the UI thread work until the condition holds (at most a minute).</summary>
        public static void Until(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.Elapsed < TimeSpan.FromMinutes(1))
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
