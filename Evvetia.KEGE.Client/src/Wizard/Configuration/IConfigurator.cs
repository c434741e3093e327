/*
 * Central wizard configuration. It provides application, disc and crypto settings, the application
 * step, and the current stage, preparation or exam, which can be changed. DoInvoke runs an action
 * on the window thread.
 */
using System;
using Evvetia.KEGE.Client.Common;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client.Wizard.Configuration.Steps;

namespace Evvetia.KEGE.Client.Wizard.Configuration
{
    public interface IConfigurator
    {
        ApplicationConfiguration Application { get; }
        CdRomConfiguration CdRom { get; }
        ICryptoConfiguration Crypto { get; }

        ApplicationStep AppStep { get; }

        ProcessExam StageExam { get; set; }

        /// <summary>
        /// Событие, которое вызывается в потоке окна.
        /// </summary>
        /// <param name="action"></param>
        void DoInvoke(Action action);
    }
}
