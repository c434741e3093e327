// Stand-in for the maker's Evvetia.Common library (not served by any registry): running code on a
// control's UI thread.
using System;
using System.Windows.Forms;

namespace Evvetia.Common.Extensions
{
    public static class ControlExtensions
    {
        /// <summary>Runs the action on the control's UI thread and waits for it.</summary>
        public static void DoInvoke(this Control control, Action action)
        {
            var target = UiControl(control);
            if (target != null && target.InvokeRequired)
                target.Invoke(action);
            else
                action();
        }

        /// <summary>Runs the function on the control's UI thread and returns its result.</summary>
        public static T DoInvokeReturn<T>(this Control control, Func<T> func)
        {
            var target = UiControl(control);
            return target != null && target.InvokeRequired ? (T)target.Invoke(func) : func();
        }

        /// <summary>
        /// The control, or while it has no window yet (a step not shown so far), the first open form: Mono knows a
        /// control's thread only from its window, and text and layout set on another thread break its drawing.
        /// </summary>
        private static Control UiControl(Control control)
        {
            if (control.IsHandleCreated)
                return control;
            var forms = Application.OpenForms;
            return forms.Count > 0 ? forms[0] : null;
        }
    }
}
