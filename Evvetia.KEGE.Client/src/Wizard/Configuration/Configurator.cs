/*
 * Holds the wizard's shared configuration objects: application, CD-ROM, application step and the
 * injected crypto settings. It ties the CD-ROM configuration's disposal to application exit, and
 * DoInvoke runs actions on the owner window's thread when an owner is set.
 */
using System;
using Evvetia.KEGE.Client.Utils;
using Evvetia.KEGE.Client.Wizard.Configuration.Steps;
using System.Windows.Forms;
using Evvetia.Common;

namespace Evvetia.KEGE.Client.Wizard.Configuration
{
    public class Configurator : IConfigurator
    {
        public Configurator(ICryptoConfiguration crypto)
        {
            Application = new ApplicationConfiguration();
            CdRom = new CdRomConfiguration();
            AppStep = new ApplicationStep();
            Crypto = crypto;
            // Subscribing to this static event keeps the configurator referenced until exit, when
            // the CD-ROM configuration is disposed.
            System.Windows.Forms.Application.ApplicationExit += (s, e) => CdRom.Dispose();
        }

        public void DoInvoke(Action action)
        {
            // With no application configuration or owner, the action is silently not run.
            if (Application != null && Application.Owner != null)
            {
                Application.Owner.Invoke(action);
            }
        }

        public ApplicationConfiguration Application { get; private set; }
        public CdRomConfiguration CdRom { get; private set; }
        public ICryptoConfiguration Crypto { get; private set; }
        public ApplicationStep AppStep { get; private set; }

        public EvvetiaSourceType EvvetiaSourceType { get; private set; }

        public string EvvetiaArchiveFileNameMask { get; private set; }

        public ProcessExam StageExam { get; set; }
    }
}
