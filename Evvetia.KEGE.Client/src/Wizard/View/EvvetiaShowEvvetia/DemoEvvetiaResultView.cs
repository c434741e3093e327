/*
 * Asks whether every page of the test display looked right. The "Да" button raises OnComplete and
 * the "Нет" button raises OnFailure, and either does nothing when no handler is attached.
 */
using Evvetia.Common.Controls;
using Evvetia.Integrations.EvvetiaInterface;
using Evvetia.KEGE.Client.Wizard.Base;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using System;
using System.Windows.Forms;
using Evvetia.Common.AutofacImpl;
using Evvetia.KEGE.Client.Wizard.MVP.Presenters;
using Evvetia.Extension;
using Evvetia.KEGE.Client.Wizard.Configuration;

namespace Evvetia.KEGE.Client.Wizard.View.EvvetiaShowEvvetia
{
    public partial class DemoEvvetiaResultView : WizardViewBase, IDemoEvvetiaResult
    {
        #region Constructors

        public DemoEvvetiaResultView()
        {
            InitializeComponent();
        }

        #endregion

        #region Event handlers

        private void bt_Next_Click(object sender, EventArgs e)
        {
            OnComplete?.Invoke();
        }

        #endregion

        #region IDemoEvvetiaResult members

        /// <summary>
        /// Raised only by the "Нет" button click, with no arguments.
        /// </summary>
        public event Action OnFailure;
        public event Action OnComplete;

        private void btn_Previos_Click(object sender, EventArgs e)
        {
            OnFailure?.Invoke();
        }

        #endregion
    }
}
