/*
 * Keeps the wizard's ordered steps and the current step, and builds the breadcrumb labels shown
 * beside them. The constructor resolves every step presenter once, in wizard order, into a linked
 * list. GetStartupControl, GetNextStepControl, GetPreviousStepControl and GetControl each move
 * CurrentStep through that list and return it. BuildBreadcumb then turns the steps of the current
 * step's WizardType into labels, styled by where each one sits relative to the current step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Evvetia.KEGE.Client.Wizard.Base;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.KEGE.Client.Wizard.MVP.Presenters;
using Evvetia.KEGE.Client.Wizard.MVP.Views;
using Evvetia.Common.AutofacImpl;

namespace Evvetia.KEGE.Client.Wizard
{
    public class WizardStepsBuilder
    {
        /// <summary>
        /// Shared builder, created on the first read of Instance and reused after that.
        /// </summary>
        private static WizardStepsBuilder _instance;

        public static WizardStepsBuilder Instance
        {
            get { return _instance ?? (_instance = new WizardStepsBuilder()); }
        }

        /// <summary>
        /// Текущий шаг
        /// </summary>
        public IWizardStep CurrentStep { get; set; }

        /// <summary>
        /// Node order is the wizard order. Navigation locates the current node with Find, which
        /// returns the first match, so a step instance listed twice would always resolve to its
        /// first position.
        /// </summary>
        public readonly LinkedList<IWizardStep> WizardSteps;

        /// <summary>
        /// The list order set here is the order in which every navigation method walks the steps.
        /// The list always holds 18 entries, so First is never null afterwards.
        /// </summary>
        protected WizardStepsBuilder()
        {
            WizardSteps = new LinkedList<IWizardStep>();
            WizardSteps.AddLast(AutofacBuilder.Get<AuditoriumInfoPresenter>());
            WizardSteps.AddLast(AutofacBuilder.Get<CheckRequirementsPresenter>());
            WizardSteps.AddLast(AutofacBuilder.Get<KeyUploadPresenter>());
            WizardSteps.AddLast(AutofacBuilder.Get<RegAppsPresenter>());
            WizardSteps.AddLast(AutofacBuilder.Get<DemoEvvetiaPreparePresenter>());
            WizardSteps.AddLast(AutofacBuilder.Get<DemoEvvetiaShowPresenter>());
            WizardSteps.AddLast(AutofacBuilder.Get<CheckTokenPresenter>());
            WizardSteps.AddLast(AutofacBuilder.Get<RegistrationNumberPresenter>());
            WizardSteps.AddLast(AutofacBuilder.Get<EvvetiaInstructionsPresenter>());
            WizardSteps.AddLast(AutofacBuilder.Get<VerifideSelectedEvvetiaPresenter>());

            WizardSteps.AddLast(AutofacBuilder.Get<ActivationExamPresenter>());
            
            WizardSteps.AddLast(AutofacBuilder.Get<ExaminationPresenter>());
            WizardSteps.AddLast(AutofacBuilder.Get<EarlyFinishPresenter>());
            WizardSteps.AddLast(AutofacBuilder.Get<AgreeAnswersPresenter>());
            WizardSteps.AddLast(AutofacBuilder.Get<AnswersProtocolPresenter>());
            WizardSteps.AddLast(AutofacBuilder.Get<HashStoreFormPresenter>());
            WizardSteps.AddLast(AutofacBuilder.Get<SaveResultsPresenter>());
            WizardSteps.AddLast(AutofacBuilder.Get<ExportPresenter>());
        }
        /// <summary>
        /// Starts at the first step and moves forward while the current step reports
        /// IsStepCompleted. Both branches advance one node. If every step is completed, the loop
        /// stops at the last node and returns it.
        /// </summary>
        public IWizardStep GetStartupControl()
        {
            CurrentStep = WizardSteps.First.Value;
            while (CurrentStep.IsStepCompleted)
            {
                if (CurrentStep.WizardType == WizardType.TechSpec ||
                    CurrentStep.WizardType == WizardType.Organizator)
                {
                    var nextOrgStep = WizardSteps.Find(CurrentStep).Next;
                    if (nextOrgStep == null) break;
                    else CurrentStep = nextOrgStep.Value;
                }
                else
                {
                    var nextStep = WizardSteps.Find(CurrentStep).Next;
                    if (nextStep == null) break;
                    CurrentStep = nextStep.Value;
                }

            }
            return CurrentStep;
        }

        /// <summary>
        /// With no current step yet, this returns the first step. Otherwise it takes the following
        /// step whose WizardType, read as an int, is at most 100, skipping any with a higher value.
        /// If no such step follows, CurrentStep stays unchanged.
        /// </summary>
        public IWizardStep GetNextStepControl()
        {
            if (CurrentStep == null) return CurrentStep = WizardSteps.First.Value;
            var nextStep = WizardSteps.Find(CurrentStep).Next;
            while (nextStep != null)
            {
                if ((int)nextStep.Value.WizardType <= 100)
                {
                    break;
                }
                nextStep = WizardSteps.Find(nextStep.Value).Next;
            }
            if (nextStep != null)
                CurrentStep = nextStep.Value;

            return CurrentStep;
        }
        /// <summary>
        /// Moves back one node with no filtering by type or completion. On the first step, the
        /// current step is returned unchanged.
        /// </summary>
        public IWizardStep GetPreviousStepControl()
        {
            if (CurrentStep == null)
            {
                CurrentStep = WizardSteps.First.Value;
                return CurrentStep;
            }
            var step = WizardSteps.Find(CurrentStep).Previous;
            if (step != null)
                CurrentStep = step.Value;
           
            return CurrentStep;
        }
        /// <summary>
        /// Matches on the exact runtime type, so a subclass of controlType does not match. When
        /// nothing matches, this falls back to the startup step.
        /// </summary>
        public IWizardStep GetControl(Type controlType)
        {
            CurrentStep = WizardSteps.FirstOrDefault(c => c.GetType() == controlType);
            CurrentStep = CurrentStep ?? GetStartupControl();
            return CurrentStep;
        }

        /// <summary>
        /// Walks the steps in reverse and keeps only those sharing current's WizardType and having
        /// a StepName. The current step becomes bold. Steps met before it in this reversed pass
        /// (later in the wizard) are disabled, and steps met after it (earlier in the wizard) are
        /// enabled. For steps A, B, C with B current, the result is C disabled, B bold, A enabled.
        /// Other steps with the same StepName as current are left out.
        /// </summary>
        public List<Control> BuildBreadcumb(IWizardStep current)
        {
            var result = new List<Control>();
            var cur = false;
            foreach (var ctrl in WizardSteps.Reverse().Where(c => (c.WizardType == current.WizardType) && !string.IsNullOrEmpty(c.StepName)))
            {
                if (ctrl == current)
                {
                    cur = true;
                    result.Add(CreateBoldStep(ctrl));
                }
                else if (!string.Equals(ctrl.StepName, current.StepName))
                {
                    if (cur)
                        result.Add(CreateLinkedStep(current, ctrl));
                    else
                        result.Add(CreateDisabledStep(ctrl));
                }
            }
            return result;
        }

        /// <summary>
        /// Enabled label for a step that comes before the current one. The text comes from ctrl
        /// alone.
        /// </summary>
        private static Control CreateLinkedStep(IWizardStep current, IWizardStep ctrl)
        {
            return new Label
            {
                AutoSize = true,
                Padding = new Padding(0, 0, 0, 15),
                Dock = DockStyle.Top,
                Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204))),
                Enabled = true,
                Text = ctrl.StepName
            };
        }
        /// <summary>
        /// Same layout as the linked label, but disabled, for steps after the current one.
        /// </summary>
        private static Control CreateDisabledStep(IWizardStep ctrl)
        {
            return new Label
            {
                AutoSize = true,
                Padding = new Padding(0, 0, 0, 15),
                Dock = DockStyle.Top,
                Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204))),
                Enabled = false,
                Text = ctrl.StepName
            };
        }

        /// <summary>
        /// Bold label marking the current step. Enabled is left at its default.
        /// </summary>
        private static Control CreateBoldStep(IWizardStep ctrl)
        {
            return new Label
            {
                AutoSize = true,
                Padding = new Padding(0, 0, 0, 15),
                Dock = DockStyle.Top,
                Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204))),
                Text = ctrl.StepName
            };
        }
    }
}
