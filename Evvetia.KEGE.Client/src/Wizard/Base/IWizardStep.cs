using System;
using System.Drawing;
using System.Windows.Forms;
using Evvetia.KEGE.Client.Wizard.Configuration;
using Evvetia.KEGE.Client.Wizard.Controls;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.KEGE.Client.Services;

namespace Evvetia.KEGE.Client.Wizard.Base
{
    /// <summary>
    /// One step of the wizard. The TryTo methods return false when the step refuses to move or
    /// close.
    /// </summary>
    public interface IWizardStep
    {
        event Action<IWizardStep> OnSwitchToStep;

        event Action OnToNextStep;
        event Action OnToBackStep;

        /// <summary>
        /// Passes the current value of the exam timer on each tick.
        /// </summary>
        event Action<int> OnExaminationTimerTick;

        bool TryToNext();
        bool TryToBack();
        bool TryToClose();

        /// <summary>
        /// Тип мастера.
        /// Используется для того, что бы пояснить, что это за мастер.
        /// Так как можно использовать один окно мастера для нескольких целей. 
        /// </summary>
        WizardType WizardType { get; set; }

        string Title { get; }

        string SelectedExamTitle { get; }

        string Description { get; }

        string StepName { get; }

        bool IsStepCompleted { get; }

        /// <summary>
        /// Выполняет действия при открытии текущего шага мастера. 
        /// </summary>
        void DisplayStep();

        /// <summary>
        /// showMessage controls whether failed checks are shown to the user.
        /// </summary>
        void ValidateStep(bool showMessage);

        /// <summary>
        /// Контрол, который будет отображаться на форме. 
        /// </summary>
        IWizardView WizardControl { get; }

        /// <summary>
        /// Each step sets up the shared header, button and breadcrumb controls for itself.
        /// </summary>
        void SetupHeaderControl(WizardHeader ctrl);

        void SetupButtonsControl(ButtonsControl ctrl);

        void SetupBreadcumbControl(Breadcrumb ctrl);

        /// <summary>
        /// Показывать верхнюю панель.
        /// </summary>
        bool WizardHeaderIsVisible { get; }

        /// <summary>
        /// Показывать хлебные крошки.
        /// </summary>
        bool WizardBreadcumbIsVisible { get; }

        /// <summary>
        /// Показывать панель, с кнопками далее и назад.
        /// </summary>
        bool WizardButtonsIsVisible { get; }

        /// <summary>
        /// Показывать кнопку назад. 
        /// </summary>
        bool BackButtonIsVisible { get; }

        bool AudioSettingsIsVisible { get; }
        bool ShowInFullScreenMode { get; }
        bool ShowSourceType { get; }

        /// <summary>
        /// A null LabelColor keeps the default colour.
        /// </summary>
        Color BackColor { get; set; }
        Color? LabelColor { get; set; }

        /// <summary>
        /// Цикл обработки клавиатуры.
        /// Событие вызывается из потока обработки клавиатуры.
        /// Пояснения в коде.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="keyEventArgs"></param>
        void OnKeyDown(object sender, KeyPressedEventArgs keyEventArgs);
    }
}
