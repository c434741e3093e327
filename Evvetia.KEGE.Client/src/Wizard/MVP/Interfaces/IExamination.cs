using Evvetia.Kege.ExaminationComponent.Controls;
using Evvetia.KEGE.Client.Wizard.Base;

namespace Evvetia.KEGE.Client.Wizard.MVP.Interfaces
{
    /// <summary>
    /// Экзамен: the examination control.
    /// </summary>
    public interface IExamination : IWizardView
    {
        ExaminationControl GetControl { get; }
    }
}
