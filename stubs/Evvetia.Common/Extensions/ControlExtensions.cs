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
            if (control.InvokeRequired)
                control.Invoke(action);
            else
                action();
        }

        /// <summary>Runs the function on the control's UI thread and returns its result.</summary>
        public static T DoInvokeReturn<T>(this Control control, Func<T> func)
        {
            return control.InvokeRequired ? (T)control.Invoke(func) : func();
        }
    }
}
