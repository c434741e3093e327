/*
 * Marshals actions onto the UI thread of the application's owner form. Both Invoke overloads call
 * Form.Invoke, which runs the action synchronously, but only when the form exists and its window
 * handle has been created. Otherwise the action is silently dropped, and any exception from the
 * call is swallowed.
 */
using System;
using System.Windows.Forms;
using Evvetia.Common.AutofacImpl;
using Evvetia.KEGE.Client.Wizard.Configuration;

namespace Evvetia.KEGE.Client.Services
{
    public static class AppManager
    {
        /// <summary>
        /// Resolved once, when the class is first used. If the configured owner is not a Form, this
        /// is null and both Invoke overloads do nothing.
        /// </summary>
        private static readonly Form OwnerForm = AutofacBuilder.Get<IConfigurator>().Application.Owner as Form;

        public static void Invoke(Action action)
        {
            try
            {
                if (OwnerForm != null && OwnerForm.IsHandleCreated)
                    OwnerForm.Invoke(action);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The action is invoked with a new instance of T, and any failure is
        /// swallowed.
        /// </summary>
        public static void Invoke<T>(Action<T> action) where T : new()
        {
            try
            {
                if (OwnerForm != null && OwnerForm.IsHandleCreated)
                    OwnerForm.Invoke(action, new T());
            }
            catch
            {
            }
        }

        public static Form Owner { get { return OwnerForm; } }
    }
}
