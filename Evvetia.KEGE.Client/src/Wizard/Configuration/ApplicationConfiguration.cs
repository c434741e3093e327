using System;
using System.Configuration;
using System.Globalization;
using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.Configuration
{
    /// <summary>
    /// Settings of the running program: the main window, the technician's password (app setting
    /// "Password"), the subject's culture and what to do when the exam has to be broken off.
    /// </summary>
    public class ApplicationConfiguration
    {
        public ApplicationConfiguration()
        {
            Password = ConfigurationManager.AppSettings["Password"];
            Culture = CultureInfo.CurrentCulture;
            InterrupExamAction = () => { };
        }

        /// <summary>
        /// The main window; UI work from other threads is run on its thread.
        /// </summary>
        public Control Owner { get; set; }

        public string Password { get; set; }

        public CultureInfo Culture { get; set; }

        public Action InterrupExamAction { get; set; }
    }
}
