using Evvetia.KEGE.Client.Wizard.Controls;
using System;
using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.Base
{
    /// <summary>
    /// The control shown for a wizard step.
    /// </summary>
    public interface IWizardView
    {
        /// <summary>
        /// Событие, которое вызывается после того, как окно полностью будет загружено.
        /// Так как многие действия вполняются до загрузки, события может не быть вызванным.
        /// </summary>
        event Action OnViewLoad;
        /// <summary>
        /// Lets the view ask the wizard to switch to another step.
        /// </summary>
        event Action<IWizardStep> OnSwitchToStep;

        /// <summary>
        /// Пришлось добавить, так как не работал DockStyle. 
        /// </summary>
        void SizeChanged();

        bool Visible { get; set; }

        /// <summary>
        /// Проверка окна, и отображение предупреждения, если нужно. 
        /// </summary>
        /// <returns></returns>
        bool TryToClose();

        /// <summary>
        /// Returns false when the form is invalid. showMessages controls whether warnings are
        /// shown.
        /// </summary>
        bool ValidateForm(bool showMessages);

        void SetStepCompleted(bool completed);

        void SetupHeaderControl(WizardHeader ctrl);
        void SetupButtonsControl(ButtonsControl ctrl);
        void SetupBreadcumbControl(Breadcrumb ctrl);

        void SetupWizardSettingsControl(LinkLabel ctrl);
        void SetupWizardPrintCompleteControl(LinkLabel ctrl);
        
    }
}
