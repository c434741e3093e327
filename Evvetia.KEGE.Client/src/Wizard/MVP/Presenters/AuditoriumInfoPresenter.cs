/*
 * Drives the wizard step where the operator enters region, station, auditorium, position number,
 * reserve flag, wave, subject and exam. OnLoad fills the view's lists from the datasource, and
 * DisplayStep pushes the stored ExamInfo back into the controls. Each view change event reads the
 * stored ExamInfo through Core.Loggers.Events and returns early when the value is unchanged.
 * Otherwise it writes the new value, resets the passport and container confirmation flags, saves,
 * and recomputes step completion. TryToNext validates, reconciles every field with the view in
 * SaveAuditoriumInfo, and then switches culture to the chosen subject's culture.
 */
using Autofac;
using Evvetia.Common;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Helper;
using Evvetia.Common.Infrastructure;
using Evvetia.Common.Infrastructure.Enums;
using Evvetia.Common.Services;
using Evvetia.Common.StationLogic;
using Evvetia.Extension;
using Evvetia.KEGE.Client.Common;
using Evvetia.KEGE.Client.Core.Common;
using Evvetia.KEGE.Client.Core.Extensions;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Wizard.Configuration;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.Kege.Datasource.Loggers;
using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.MVP.Presenters
{
    public class AuditoriumInfoPresenter : WizardPresenterBase<IAuditoriumInfoView>
    {
        public override string StepName => "Информация о рабочем месте";

        public override string Description =>
            "Введите сведения об аудитории, в которой будет проводиться экзамен, и о станции, указав её номер." +
            " Выберите этап, предмет и дату проведения экзамена.";

        public override bool BackButtonIsVisible => false;

        /// <summary>
        /// Exam dates hidden from the exam list unless ShowDebugExamDates is on; OnLoad drops every
        /// exam whose ExamDate equals one of these.
        /// </summary>
        private readonly DateTime[] _debugExamDates = new[]
        {
            new DateTime(2030, 12, 31)
        };

        private readonly bool _showDebugExamDates;

        public AuditoriumInfoPresenter(IVoiceDatasourceService datasource, ILogger logger, Type form, WizardType wizardType)
            : base(datasource, logger, form, wizardType)
        {
            // All eight view change events go to handlers that share one pattern: read the stored
            // record, compare, update, save, then revalidate the form.
            View.OnRegionCodeChanged += ViewOnOnRegionCodeChanged;
            View.OnStationCodeChanged += ViewOnOnStationCodeChanged;
            View.OnAuditoriumCodeChanged += ViewOnOnAuditoriumCodeChanged;
            View.OnPositionNumberChanged += ViewOnOnPositionNumberChanged;
            View.OnExamChanged += ViewOnOnExamChanged;
            View.OnIsReserveChanged += ViewOnOnIsReserveChanged;
            View.OnWaveChanged += ViewOnOnWaveChanged;
            View.OnSubjectChanged += ViewOnOnSubjectChanged;

            // Read once at construction; a missing key gives null through the null-conditional and
            // falls back to false, so debug dates stay hidden unless the setting is present and
            // converts to true.
            _showDebugExamDates = ConfigurationManager.AppSettings["ShowDebugExamDates"]?.To<bool>() ?? false;
        }

        private void ViewOnOnSubjectChanged(int subjectCode)
        {
            var examInfo = GetExamInfo();

            // Compares against the stored subject's code; a stored null subject never matches, so
            // the first pick always proceeds.
            if (examInfo.SubjectCode?.SubjectCode == subjectCode) return;

            // A code not in the view's Subjects list gives null, and that null is stored as the
            // subject, clearing it.
            var c = View.Subjects.SingleOrDefault(x => x.SubjectCode == subjectCode);

            examInfo.SubjectCode = c;

            // Any change here invalidates earlier confirmations: IsPassport goes false and
            // IsConfirmedCspContainer goes back to null.
            examInfo.IsPassport = false;
            examInfo.IsConfirmedCspContainer = null;

            Core.Loggers.Events.SaveAuditoriumInfo(examInfo, false);
            Logger.LoggerState(this, "", true, "Изменен предмет на " + (c.SubjectNameString()));

            // Completion comes from the view's own validation rather than from IsStepCompleted, so
            // the step state follows what is on screen.
            View.SetStepCompleted(View.ValidateForm());
        }

        private void ViewOnOnWaveChanged(int waveCode)
        {
            var examInfo = GetExamInfo();

            if (examInfo.WaveCode == waveCode) return;

            var c = View.Waves.SingleOrDefault(x => x.WaveCode == waveCode);

            // An unknown wave code is stored as -1 rather than the raw code; e.g. waveCode 5
            // absent from View.Waves saves -1, and since -1 differs from 5 a later event with 5
            // runs this path again.
            examInfo.WaveCode = c == null ? -1 : waveCode;

            Logger.LoggerState(this, "", true, "Изменен этап на " + (c.WaveNameString()));
            examInfo.IsPassport = false;
            examInfo.IsConfirmedCspContainer = null;

            Core.Loggers.Events.SaveAuditoriumInfo(examInfo, false);

            View.SetStepCompleted(View.ValidateForm());
        }

        private void ViewOnOnPositionNumberChanged(int positionNumber)
        {
            var examInfo = GetExamInfo();

            if (examInfo.AuditoriumInfo.PositionNumber == positionNumber)
                return;

            examInfo.AuditoriumInfo.PositionNumber = positionNumber;
            examInfo.IsPassport = false;
            examInfo.IsConfirmedCspContainer = null;

            Core.Loggers.Events.SaveAuditoriumInfo(examInfo, false);

            // Logged as two digits, e.g. position 3 becomes "03".
            Logger.LoggerState(this, "", true, "Изменен № компьютера на " + positionNumber.ToString("00"));

            View.SetStepCompleted(View.ValidateForm());
        }

        private void ViewOnOnIsReserveChanged(bool isReserve)
        {
            var examInfo = GetExamInfo();

            if (examInfo.AuditoriumInfo.IsReserve == isReserve)
                return;

            examInfo.AuditoriumInfo.IsReserve = isReserve;
            examInfo.IsPassport = false;
            // IsConfirmedCspContainer is set to false here, whereas the other handlers set it to
            // null.
            examInfo.IsConfirmedCspContainer = false;

            Core.Loggers.Events.SaveAuditoriumInfo(examInfo, false);

            Logger.LoggerState(this, "", true, "Изменен признак резерва");

            View.SetStepCompleted(View.ValidateForm());
        }

        private static ExamInfo GetExamInfo()
        {
            var result = Core.Loggers.Events.GetAuditoriumInfo();

            // When nothing is stored yet, returns a fresh record with wave, subject and exam codes
            // 0 and an empty AuditoriumInfo, so handlers can write fields without null checks; it
            // exists only in memory until a handler saves it.
            return result ?? new ExamInfo(0, 0, 0) { AuditoriumInfo = new AuditoriumInfo()};
        }

        private void ViewOnOnExamChanged(int examGlobalId)
        {
            var info = GetExamInfo();

            if (info.ExamGlobalId == examGlobalId) return;

            // The id must be in the view's Exams list; an unknown id is ignored, leaving the
            // stored exam and confirmation flags untouched.
            var examInfo = View.Exams.FirstOrDefault(c => c.ExamGlobalId == examGlobalId);
            if (examInfo == null)
                return;

            info.ExamGlobalId = examInfo.ExamGlobalId;

            info.IsPassport = false;
            info.IsConfirmedCspContainer = null;

            Core.Loggers.Events.SaveAuditoriumInfo(info, false);

            Logger.LoggerState(this, "", true, "Изменен экзамен на " + examInfo.ExamNameString());

            View.SetStepCompleted(View.ValidateForm());
        }

        private void ViewOnOnAuditoriumCodeChanged(int auditoriumCode)
        {
            var examInfo = GetExamInfo();

            if (examInfo.AuditoriumInfo.AuditoriumCode == auditoriumCode)
                return;

            examInfo.AuditoriumInfo.AuditoriumCode = auditoriumCode;

            Core.Loggers.Events.SaveAuditoriumInfo(examInfo, false);

            // Four-digit log format, e.g. auditorium 12 logs as "0012".
            Logger.LoggerState(this, "", true, "Изменен № аудитории на " + auditoriumCode.ToString("0000"));

            examInfo.IsPassport = false;
            examInfo.IsConfirmedCspContainer = null;

            Core.Loggers.Events.SaveAuditoriumInfo(examInfo, false);

            View.SetStepCompleted(View.ValidateForm());
        }

        private void ViewOnOnRegionCodeChanged(int regionCode)
        {
            var examInfo = GetExamInfo();

            if (examInfo.AuditoriumInfo.RegionCode == regionCode)
                return;

            // Loaded materials are detected per source: for Network only FullPackage counts, for
            // any other source a Package or a reserve package counts.
            if ((examInfo.AuditoriumInfo.Source == SourceType.Network && examInfo.FullPackage != null) ||
                (examInfo.AuditoriumInfo.Source != SourceType.Network && (examInfo.Package != null || examInfo.GetReservePackage() != null)))
            {
                var res = MessageBox.Show(CurrentView,
                    "На станцию КЕГЭ уже были загружены материалы для проведения" +
                    " экзамена. В случае изменения кода региона они будет удалены." + "\n" +
                    "Продолжить?", "Станция КЕГЭ", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                // Declining restores the stored region code in the control and leaves the record
                // unchanged.
                if (res == DialogResult.No)
                {
                    View.SetRegionCode(examInfo.AuditoriumInfo.RegionCode);
                    return;
                }

                // After confirmation, every package kind that is present is removed, regardless of
                // which source test triggered the prompt.
                if (examInfo.FullPackage != null)
                    FullPackageManager.RemovePackage(examInfo, true);

                if (examInfo.Package != null)
                    PackageManager.RemovePackage(examInfo, true);

                if (examInfo.GetReservePackage() != null)
                    Core.Loggers.Events.RemovePackage(examInfo.GetReservePackage());
            }

            // A code missing from View.Regions is stored as 0, while the log line and
            // SetSourceType below still use the raw code.
            examInfo.AuditoriumInfo.RegionCode = View.Regions.ContainsKey(regionCode)
                ? regionCode
             : 0;

            examInfo.IsPassport = false;
            examInfo.IsConfirmedCspContainer = null;

            Core.Loggers.Events.SaveAuditoriumInfo(examInfo, false);

            Logger.LoggerState(this, "", true, "Изменен код региона на " + regionCode.ToString("00"));

            View.SetStepCompleted(View.ValidateForm());

            // Runs after saving and passes null as the source, unlike DisplayStep, which passes
            // the stored source.
            View.SetSourceType(regionCode, null);
        }

        private void ViewOnOnStationCodeChanged(int stationCode)
        {
            var examInfo = GetExamInfo();

            if (examInfo.AuditoriumInfo.StationCode == stationCode)
                return;

            // Only a reserve package on a non-Network source triggers the prompt; a Package or
            // FullPackage does not block a station code change.
            if (examInfo.AuditoriumInfo.Source != SourceType.Network && examInfo.GetReservePackage() != null)
            {
                var res = MessageBox.Show(CurrentView,
                    "На станцию КЕГЭ уже были загружены материалы для проведения" +
                    " экзамена. В случае изменения кода ППЭ они будут удалены." + "\n" +
                    "Продолжить?", "Станция КЕГЭ", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (res == DialogResult.No)
                {
                    View.SetStationCode(examInfo.AuditoriumInfo.StationCode);
                    return;
                }

                Core.Loggers.Events.RemovePackage(examInfo.GetReservePackage());
            }

            examInfo.AuditoriumInfo.StationCode = stationCode;

            examInfo.IsPassport = false;
            examInfo.IsConfirmedCspContainer = null;

            Core.Loggers.Events.SaveAuditoriumInfo(examInfo, false);

            Logger.LoggerState(this, "", true, "Изменен код ППЭ " + stationCode.ToString("0000"));

            View.SetStepCompleted(View.ValidateForm());
        }

        /// <summary>
        ///     Событие метода загрузки формы
        /// </summary>
        public override void OnLoad()
        {
            base.OnLoad();

            var regions = Datasource.GetAll<Region>();
            var waves = Datasource.GetAll<Wave>().ToList();
            var subjects = Datasource.GetAll<Subject>().ToList();

            var selectedExam = Core.Loggers.Events.GetAuditoriumInfo();

            // With a stored exam whose id is positive, the list is narrowed to that one exam;
            // otherwise every exam returned by GetAvalibleExam is offered.
            var exams = selectedExam != null && selectedExam.ExamGlobalId > 0
                ? Datasource.GetAll<Exam>(x => x.ExamGlobalId == selectedExam.ExamGlobalId)
                : Core.Loggers.Events.GetAvalibleExam().ToList();

            if (!_showDebugExamDates)
            {
                // ExamDate.Value throws for an exam without a date, so each exam reaching this
                // filter needs one.
                exams = exams.Where(x => !_debugExamDates.Contains(x.ExamDate.Value)).ToList();
            }

            // Inner joins on WaveCode and then SubjectCode, so only exams whose wave and subject
            // both exist survive; e.g. an exam with wave 2 and an unknown subject is dropped, and
            // wave 2 stays listed only if another exam uses it.
            var examsValue = waves.Join(exams, w => w.WaveCode, e => e.WaveCode, (w, e) => new { w, e })
                .Join(subjects, a => a.e.SubjectCode, s => s.SubjectCode, (a, s) => new { subject = s, exam = a.e, wave = a.w });

            // The three lists are rebuilt from the joined rows, so waves and subjects with no
            // offered exam disappear; exams are ordered by date, waves and subjects by code.
            exams = examsValue.Select(x => x.exam).Distinct().OrderBy(x => x.ExamDate).ToList();
            waves = examsValue.Select(x => x.wave).Distinct().OrderBy(x => x.WaveCode).ToList();
            subjects = examsValue.Select(x => x.subject).Distinct().OrderBy(x => x.SubjectCode).ToList();

            // Regions are bound as loaded, without the join filtering.
            View.BindRegions(regions);
            View.BindWaves(waves);
            View.BindSubjects(subjects);
            View.BindExams(exams);
        }

        /// <summary>
        ///     Нужно ли показывать контролы настройки типа носителя
        /// </summary>
        public override bool ShowSourceType => false;

        /// <summary>
        ///     Event Метода отображения (возвращения) шага
        /// </summary>
        public override void DisplayStep()
        {
            base.DisplayStep();

            // Falls back to the last stored record when no current one exists; with neither, the
            // controls keep what OnLoad bound.
            var info = Core.Loggers.Events.GetAuditoriumInfo() ?? Core.Loggers.Events.GetLastAuditoriumInfo();
            if (info == null) return;

            View.DisableExamSelection(info.IsComplete);

            // A missing AuditoriumInfo is replaced in memory only; nothing is saved here.
            info.AuditoriumInfo = info.AuditoriumInfo ?? new AuditoriumInfo();
            var auditorium = info.AuditoriumInfo;

            View.SetRegionCode(auditorium.RegionCode);
            View.SetSourceType(auditorium.RegionCode, auditorium.Source);

            View.SetAuditoriumCode(auditorium.AuditoriumCode);
            View.SetStationCode(auditorium.StationCode);
            View.SetPositionNumber(auditorium.PositionNumber);
            View.SetIsReserve(auditorium.IsReserve);

            View.SetWave(info.WaveCode);
            // Subject is set only when stored, so the subject control keeps its value for a record
            // without one.
            if (info.SubjectCode != null)
                View.SetSubject(info.SubjectCode.SubjectCode);
            View.SetExam(info.ExamGlobalId);

            View.SetStepCompleted(View.ValidateForm());
            // The warning reads IsPassport from the current record only, so it is false when only
            // the last record was found; the second argument says whether the exam date is today.
            View.SetWarning(Core.Loggers.Events.GetAuditoriumInfo()?.IsPassport ?? false, info.ExamDateDate == DateTime.Now.Date);
        }

        /// <summary>
        ///     Признак того, что все условия для перехода на следующий шаг выполнены
        /// </summary>
        public override bool IsStepCompleted
        {
            get
            {
                var info = Core.Loggers.Events.GetAuditoriumInfo();

                if (info == null) return false;

                // Both the exam record and its AuditoriumInfo must report complete; a missing
                // record or AuditoriumInfo gives false.
                return info.IsComplete && info.AuditoriumInfo != null && info.AuditoriumInfo.IsComplete;
            }
        }

        /// <summary>
        ///     Перейти (продолжить) к следующему шагу
        /// </summary>
        /// <returns></returns>
        public override bool TryToNext()
        {
            // Validation with the true argument runs first; on failure nothing is saved and the
            // step does not advance.
            if (!View.ValidateForm(true))
                return false;

            // Saving must come before the reread below, because the culture is taken from the
            // subject that SaveAuditoriumInfo stores.
            SaveAuditoriumInfo();

            var info = Core.Loggers.Events.GetAuditoriumInfo();
            // Both the UI culture and the formatting culture of the current thread follow the
            // subject's Culture string.
            System.Threading.Thread.CurrentThread.CurrentUICulture =
                Thread.CurrentThread.CurrentCulture =
                    new System.Globalization.CultureInfo(info.SubjectCode.Culture);

            // The configured application culture gets the same value so it matches the thread.
            AutofacBuilder.Get<IConfigurator>().Application.Culture = new System.Globalization.CultureInfo(info.SubjectCode.Culture);

            return true;
        }

        /// <summary>
        ///     Сохранить данные о рабочем месте
        /// </summary>
        private void SaveAuditoriumInfo()
        {
            var info = Core.Loggers.Events.GetAuditoriumInfo();

            // The record is sought first in current storage, then in the datasource by the wave,
            // subject and exam chosen in the view, and only then created new with a generated
            // activation code.
            if (info == null)
            {
                info = Datasource.Get<ExamInfo>(
                    x => x.WaveCode == View.GetWaveCode() && x.SubjectCode.SubjectCode == View.GetSubjectCode() && x.ExamGlobalId == View.GetExamGlobalId());
            }

            if (info == null)
            {
                info = new ExamInfo(View.GetWaveCode(), View.GetSubjectCode(), View.GetExamGlobalId())
                {
                    ActivationCode = AutofacBuilder.Get<IActivationCodeImpl>().GenerateActivationCode()
                };
            }

            // AppVersion is refreshed on every save, whether or not anything else changed.
            info.AppVersion = VersionHelper.ApplicationVersion(Assembly.GetExecutingAssembly(), "");

            var auditorium = info.AuditoriumInfo ?? new AuditoriumInfo();
            info.AuditoriumInfo = auditorium;

            var regionCode = View.GetRegionCode();
            // Each block below copies one view value only when it differs and writes one journal
            // entry per difference, so an unchanged form adds no field entries.
            if (auditorium.RegionCode != regionCode)
            {
                auditorium.RegionCode = regionCode;
                Datasource.SaveJournal(ActionEnum.WizardAuditotiumInfo.Set("Изменен код региона: " + regionCode.ToString("00")));
            }

            var auditoriumCode = View.GetAuditoriumCode();
            if (auditorium.AuditoriumCode != auditoriumCode)
            {
                auditorium.AuditoriumCode = auditoriumCode;
                Datasource.SaveJournal(ActionEnum.WizardAuditotiumInfo.Set("Изменен № аудитории: " + auditoriumCode.ToString("0000")));
            }

            var stationCode = View.GetStationCode();
            if (auditorium.StationCode != stationCode)
            {
                auditorium.StationCode = stationCode;
                // Station, position and reserve changes also set IsChange; region and auditorium
                // changes do not.
                auditorium.IsChange = true;
                Datasource.SaveJournal(ActionEnum.WizardAuditotiumInfo.Set("Изменен код ППЭ: " + stationCode.ToString("0000")));
            }

            var positionNumber = View.GetPositionNumber();
            if (auditorium.PositionNumber != positionNumber)
            {
                auditorium.PositionNumber = positionNumber;
                auditorium.IsChange = true;
                Datasource.SaveJournal(ActionEnum.WizardAuditotiumInfo.Set("Изменен № компьютера: " + positionNumber.ToString("0000")));
            }

            var isReserve = View.GetIsReserve();
            if (auditorium.IsReserve != isReserve)
            {
                auditorium.IsReserve = isReserve;
                auditorium.IsChange = true;
                Datasource.SaveJournal(ActionEnum.WizardAuditotiumInfo.Set("Изменен признак резерва на: " + isReserve.ToString()));
            }

            var sourceType = View.GetSourceType();
            if (auditorium.Source != sourceType)
            {
                Logger.Info(
                    $"Изменен тип носителя: {auditorium.Source.GetDescription()} на {sourceType.GetDescription()}");

                auditorium.Source = sourceType;
                info.IsPassport = false;
                // A null confirmation stays null; only an existing true or false value is reset to
                // false.
                if (info.IsConfirmedCspContainer != null)
                    info.IsConfirmedCspContainer = false;

                Datasource.SaveJournal(ActionEnum.WizardAuditotiumInfo.Set($"Изменен тип носителя: {sourceType.GetDescription()}"));
            }

            var waveCode = View.GetWaveCode();
            if (info.WaveCode != waveCode)
            {
                var waveExist = View.Waves.SingleOrDefault(c => c.WaveCode == waveCode);
                // As in the wave handler, a code absent from View.Waves is stored as -1, while the
                // journal text looks the wave up in the datasource by the raw code.
                info.WaveCode = waveExist == null ? -1 : waveCode;
                Datasource.SaveJournal(ActionEnum.WizardAuditotiumInfo.Set($"Изменен этап: {Datasource.Get<Wave>(x => x.WaveCode == waveCode).WaveNameString()}"));
            }

            var subjectCode = View.GetSubjectCode();
            if (info.SubjectCode == null || info.SubjectCode.SubjectCode != subjectCode)
            {
                var s = View.Subjects.SingleOrDefault(c => c.SubjectCode == subjectCode);
                // A subject missing from View.Subjects is stored as null.
                info.SubjectCode = s;
                Datasource.SaveJournal(ActionEnum.WizardAuditotiumInfo.Set($"Изменен предмет: {Datasource.Get<Subject>(x => x.SubjectCode == subjectCode).SubjectNameString()}"));
            }

            var examGlobalId = View.GetExamGlobalId();
            if (info.ExamGlobalId != examGlobalId)
            {
                var exam = View.Exams.SingleOrDefault(c => c.ExamGlobalId == examGlobalId);
                // An exam id missing from View.Exams is stored as -1, though the journal records
                // the raw id.
                info.ExamGlobalId = exam == null ? -1 : exam.ExamGlobalId;
                Datasource.SaveJournal(ActionEnum.WizardAuditotiumInfo.Set($"Изменен экзамен: {examGlobalId}"));
            }

            var examDate = View.GetExamDate();

            // The date is only compared and journaled, never assigned; the view's date string must
            // be in yyyy.MM.dd form to match.
            if (info.ExamDateDate.ToString("yyyy.MM.dd") != examDate)
            {
                Datasource.SaveJournal(ActionEnum.WizardAuditotiumInfo.Set($"Изменена дата экзамена: {Datasource.Get<Exam>(x => x.ExamGlobalId == examGlobalId).ExamDate}"));
            }

            // A new activation code is generated on every save; when it differs from the stored
            // one the activation state is cleared, IsChange is set and an interim save with false
            // is made.
            string nActivationCode = AutofacBuilder.Get<IActivationCodeImpl>().GenerateActivationCode();

            if (info.ActivationCode != nActivationCode)
            {
                info.ActivationCode = nActivationCode;
                info.ActivatiCodeState = false;
                auditorium.IsChange = true;

                Core.Loggers.Events.SaveAuditoriumInfo(info, false);
            }

            View.SetStepCompleted(View.ValidateForm());

            // Final save with true, after the completion state has been pushed to the view.
            Core.Loggers.Events.SaveAuditoriumInfo(info, true);

            Datasource.SaveJournal(ActionEnum.WizardAuditotiumInfo.Set($"Данные по аудитории сохранены" + "\n" + $"{auditorium}"));

            // The summary uses the raw values read from the view, not the stored ones; e.g. an
            // unknown wave code appears here while -1 was saved.
            Logger.LoggerState(this, "", true,
                $"Сохраненные данные: Регион = {regionCode}, ППЭ = {stationCode}, аудитория = {auditoriumCode}, " +
                $"компьютер = {positionNumber}, Резерв = {isReserve}, Экзамен = {waveCode}-{examDate}, Предмет = {subjectCode}");
        }
    }
}
