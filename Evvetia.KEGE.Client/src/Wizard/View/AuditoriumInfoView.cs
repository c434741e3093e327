/*
 * Serves as a wizard page that records where an exam station sits and which exam it serves.
 * Region, station and position come from the embedded auditorium control, the auditorium number
 * and reserve flag from this view, and the exam from three cascading lists (wave, subject, date)
 * plus the exam material source type. A presenter fills the lists with the Bind methods, restores
 * values with the Set methods and reads them back with the Get methods. Each list change
 * re-filters the lists below it before raising its event, and handlers are detached during
 * programmatic updates so the cascade does not re-enter itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Wizard.Base;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Evvetia.Common.StationLogic;
using Evvetia.Common.Extensions;

namespace Evvetia.KEGE.Client.Wizard.View
{
    public partial class AuditoriumInfoView : 
        WizardViewBase, 
        IAuditoriumInfoView
    {
        #region Private fields

        /// <summary>
        /// Set by DisableExamSelection and read by SetSubject and SetExam, so rebuilding the lists
        /// does not re-enable combos the presenter has locked.
        /// </summary>
        private bool _examSelectionDisabled;

        #endregion

        #region Bindings

        /// <summary>
        /// Local <see cref="Wave"/> storage
        /// </summary>
        public IList<Wave> Waves { get; set; }

        /// <summary>
        /// Local <see cref="Subject"/> storage
        /// </summary>
        public IList<Subject> Subjects { get; set; }

        /// <summary>
        /// Local <see cref="Exam"/> storage
        /// </summary>
        public IList<Exam> Exams { get; set; }

        /// <summary>
        /// Read straight from the auditorium control, so it reflects whatever was last passed to
        /// BindRegions.
        /// </summary>
        public Dictionary<int, string> Regions => auditoriumControl1.Regions;
      
        #endregion

        #region Events

        /// <summary>
        /// Each event starts with an empty delegate, so the view can raise it without a null check
        /// even when nothing has subscribed.
        /// </summary>
        public event Action<int> OnRegionCodeChanged = delegate { };
        public event Action<int> OnStationCodeChanged = delegate { };
        public event Action<int> OnAuditoriumCodeChanged = delegate { };
        public event Action<int> OnPositionNumberChanged = delegate { };
        public event Action<bool> OnIsReserveChanged = delegate { };        
        public event Action<int> OnWaveChanged = delegate {};
        public event Action<int> OnSubjectChanged = delegate { };
        public event Action<int> OnExamChanged = delegate { };
        public event Action<string> OnPlaceRowChanged = delegate { };
        public event Action<int?> OnPlaceNumberChanged = delegate { };
        #endregion

        #region Ctor

        public AuditoriumInfoView()
        {
            InitializeComponent();
            // The three exam lists ignore the mouse wheel, so scrolling over a closed combo cannot
            // silently change the wave, subject or date.
            cbb_Wave.MouseWheel += cbbOnMouseWheel;
            cbb_Subject.MouseWheel += cbbOnMouseWheel;
            cbb_ExamDate.MouseWheel += cbbOnMouseWheel;

            // These start as empty lists, so SetSubject and SetExam can filter them before any
            // Bind call has run.
            Waves = new List<Wave>();
            Subjects = new List<Subject>();
            Exams = new List<Exam>();

            // Only region, station and position changes are re-raised from the auditorium control;
            // auditorium number and reserve events come from this view's own controls.
            auditoriumControl1.OnRegionCodeChanged += (i) => { OnRegionCodeChanged(i); };
            auditoriumControl1.OnStationCodeChanged += (i) => { OnStationCodeChanged(i); };
            auditoriumControl1.OnPositionNumberChanged += (i) => { OnPositionNumberChanged(i); };
        }

        /// <summary>
        /// WinForms passes HandledMouseEventArgs for wheel events, and setting Handled stops the
        /// combo from acting on the scroll.
        /// </summary>
        private void cbbOnMouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        #endregion

        public void BindRegions(IList<Region> items)
        {
            // Converts the regions to a code-to-name map; a repeated RegionCode makes ToDictionary
            // throw.
            auditoriumControl1.BindRegions(items.ToDictionary(k => k.RegionCode, v => v.RegionName));
        }

        public void BindWaves(IList<Wave> items)
        {
            // Adds the placeholder with code -1 at index 0 of the caller's own list, and the
            // cascade treats -1 as "nothing chosen". Binding the same list twice would add a
            // second placeholder.
            items.Insert(0, new Wave(-1, "Выберите этап..."));

            Waves = items;

            // The handler is detached while DataSource and SelectedIndex are set, because both
            // raise SelectedIndexChanged and would otherwise run the cascade and notify the
            // presenter during binding.
            cbb_Wave.SelectedIndexChanged -= cbb_Wave_SelectedIndexChanged;
            cbb_Wave.DisplayMember = "WaveNameString";
            cbb_Wave.ValueMember = "WaveCode";
            cbb_Wave.DataSource = items;
            cbb_Wave.SelectedIndex = 0;
            cbb_Wave.SelectedIndexChanged += cbb_Wave_SelectedIndexChanged;
        }

        public void BindSubjects(IList<Subject> items)
        {
            items.Insert(0, new Subject(-1, "Выберите предмет..."));

            Subjects = items;

            cbb_Subject.SelectedIndexChanged -= cbb_Subject_SelectedIndexChanged;
            cbb_Subject.DisplayMember = "SubjectNameString";
            cbb_Subject.ValueMember = "SubjectCode";
            cbb_Subject.DataSource = items;
            cbb_Subject.SelectedIndex = 0;
            cbb_Subject.SelectedIndexChanged += cbb_Subject_SelectedIndexChanged;
        }

        public void BindExams(IList<Exam> items)
        {
            // The exam placeholder is recognised elsewhere by ExamGlobalId 0, not by -1 as for
            // waves and subjects.
            items.Insert(0, new Exam(0, 0, 0, null, null));
            // Exams keeps a date-ordered copy, but the combo below is bound to the list in the
            // caller's order. The date order shows only once SetExam rebinds the combo from Exams.
            Exams = items.OrderBy(e => e.ExamDate).ToList();

            cbb_ExamDate.SelectedIndexChanged -= cbb_ExamDate_SelectedIndexChanged;
            cbb_ExamDate.DisplayMember = "ExamNameString";
            cbb_ExamDate.ValueMember = "ExamGlobalId";
            cbb_ExamDate.DataSource = items;
            cbb_ExamDate.SelectedIndex = 0;
            cbb_ExamDate.SelectedIndexChanged += cbb_ExamDate_SelectedIndexChanged;
        }

        public void DisableExamSelection(bool disable)
        {
            _examSelectionDisabled = disable;
            // Locks all three lists at once; SetSubject and SetExam apply the flag again whenever
            // they set Enabled.
            cbb_Wave.Enabled = cbb_Subject.Enabled = cbb_ExamDate.Enabled = !disable;
        }

        /// <summary>
        /// Установить тип источника <see cref="SourceType"/>
        /// </summary>
        public void SetSourceType(int regionCode, SourceType? source = null)
        {
            // The source choice is shown only when settings exist for the region and allow
            // changing the source; with no settings for the region the panel is hidden.
            var regionSource = RegionSourceManager.GetSourceByRegion(regionCode);

            var enabled = regionSource !=null && regionSource.AllowChangeSource; ;

            _pnlSourceType.Visible = enabled;
            _cbSourceType.Visible = enabled;
            _cbSourceType.Enabled = enabled;

            // A missing or zero source falls back to the region's default. If the result matches
            // none of Cd, Flash or Internet, the current selection stays as it is.
            if ((source == null || source == 0) && regionSource!=null)
                source = regionSource.Source;

            // Indexes 0, 1 and 2 follow the order of the items the designer adds to the combo, and
            // they must match GetSourceType.
            if (source == SourceType.Cd)
                _cbSourceType.SelectedIndex = 0;
            else if (source == SourceType.Flash)
                _cbSourceType.SelectedIndex = 1;
            else if (source == SourceType.Internet)
                _cbSourceType.SelectedIndex = 2;
        }
        public void SetAuditoriumCode(int auditoriumCode)
        {
            tb_AuditoriumCode.Value = auditoriumCode;
        }

        public void SetRegionCode(int regionCode)
        {
            auditoriumControl1.SetRegionCode(regionCode);
        }
        public void SetPositionNumber(int positionNumber)
        {
            auditoriumControl1.SetPositionNumber(positionNumber);
        }

        public void SetStationCode(int stationCode)
        {
            auditoriumControl1.SetStationCode(stationCode);
        }

        public void SetIsReserve(bool isReserve)
        {
            _cbIsReserve.Checked = isReserve;
        }


        public SourceType GetSourceType()
        {
            // Reverses the mapping in SetSourceType; with no selection (index -1) it returns
            // Unknown.
            if (_cbSourceType.SelectedIndex == 0)
                return SourceType.Cd;

            if (_cbSourceType.SelectedIndex == 1)
                return SourceType.Flash;

            if (_cbSourceType.SelectedIndex == 2)
                return SourceType.Internet;

            return SourceType.Unknown;
        }
        public int GetRegionCode()
        {
            return auditoriumControl1.GetRegionCode();
        }

        public int GetStationCode()
        {
            return auditoriumControl1.GetStationCode();
        }

        public int GetPositionNumber()
        {
            return auditoriumControl1.GetPositionNumber();
        }

        public int GetAuditoriumCode()
        {
            return tb_AuditoriumCode.Value;
        }

        public int GetWaveCode()
        {
            // Convert.ToInt32 turns a null SelectedValue into 0, so this returns 0 before
            // BindWaves runs, while the bound placeholder gives -1.
            return Convert.ToInt32(cbb_Wave.SelectedValue);
        }

        public string GetWaveName()
        {
            // Code 0 is what an unbound combo yields. Otherwise Single looks the code up in Waves
            // and throws unless exactly one entry matches.
            if (GetWaveCode() == 0)
                return string.Empty;

            return Waves.Single(c => c.WaveCode == GetWaveCode()).WaveName;
        }

        public int GetSubjectCode()
        {
            return Convert.ToInt32(cbb_Subject.SelectedValue);
        }

        public string GetSubjectName()
        {
            if (GetSubjectCode() == 0)
                return string.Empty;

            return Subjects.Single(c => c.SubjectCode == GetSubjectCode()).SubjectName;
        }
        public int GetExamGlobalId()
        {
            return Convert.ToInt32(cbb_ExamDate.SelectedValue);
        }

        public string GetExamDate()
        {
            // Id 0 covers both an unbound combo and the exam placeholder, so both give an empty
            // string.
            if (GetExamGlobalId() == 0)
                return string.Empty;

            return Exams.Single(c => c.ExamGlobalId == GetExamGlobalId()).ExamNameString();
        }

        public bool GetIsReserve()
        {
            return _cbIsReserve.Checked;
        }

        public void SetWave(int waveCode)
        {
            // Detached so that setting SelectedValue here does not call back into the handler that
            // may have called this method.
            cbb_Wave.SelectedIndexChanged -= cbb_Wave_SelectedIndexChanged;

            // For -1 the selection is left alone, and an unknown code is ignored the same way.
            if (waveCode != -1)
            {
                var wave = Waves.SingleOrDefault(c => c.WaveCode == waveCode);
                if (wave != null)
                    cbb_Wave.SelectedValue = wave.WaveCode;
            }

            // Any wave change resets the subject to its placeholder, which in turn resets the exam
            // list.
            SetSubject(-1);

            cbb_Wave.SelectedIndexChanged += cbb_Wave_SelectedIndexChanged;
        }

        public void SetSubject(int subjectCode)
        {
            cbb_Subject.SelectedIndexChanged -= cbb_Subject_SelectedIndexChanged;

            var exams = Exams.ToList();
            // With no wave chosen, the subject list shrinks to the placeholder alone.
            var subjects = GetWaveCode() != -1
                ? Subjects.ToList()
                : Subjects.Where(c => c.SubjectCode == -1).ToList();

            var selectedWave = Convert.ToInt32(cbb_Wave.SelectedValue);
            if(selectedWave != -1)
            {
                exams = exams.Where(c => c.WaveCode == selectedWave).ToList();
                // Keeps only subjects that have an exam in the chosen wave. For example, if wave 2
                // has exams for subjects 5 and 7, the list becomes the placeholder, 5 and 7.
                subjects = subjects.Where(c => c.SubjectCode == -1 || exams.Select(x => x.SubjectCode).Contains(c.SubjectCode)).ToList();
            }

            // The handler is detached, so the selection change caused by the new DataSource is not
            // reported.
            cbb_Subject.DataSource = subjects;
            
            // A code missing from the filtered list leaves the selection wherever rebinding put
            // it.
            if(subjectCode != -1)
            {
                var subject = subjects.SingleOrDefault(c => c.SubjectCode == subjectCode);
                if (subject != null)
                    cbb_Subject.SelectedValue = subject.SubjectCode;
            }
            else if (subjects.Count > 0)
                cbb_Subject.SelectedIndex = 0;

            // Rebuilds the exam list for the new subject without choosing a particular exam.
            SetExam(-1);

            // The subject list is enabled only after a wave is chosen, and only while exam
            // selection is not disabled.
            cbb_Subject.Enabled = GetWaveCode() != -1 && !_examSelectionDisabled;

            cbb_Subject.SelectedIndexChanged += cbb_Subject_SelectedIndexChanged;
        }

        public void SetExam(int examGlobalId)
        {
            cbb_ExamDate.SelectedIndexChanged -= cbb_ExamDate_SelectedIndexChanged;

            // With the subject placeholder selected, only the exam placeholder (id 0) remains.
            var exams = GetSubjectCode() != -1
                ? Exams.ToList()
                : Exams.Where(c => c.ExamGlobalId == 0).ToList();

            
            var selectedWave = Convert.ToInt32(cbb_Wave.SelectedValue);
            if(selectedWave != -1)
            {
                // The wave and subject filters both keep the placeholder, so it stays available
                // whatever is chosen. The result keeps the date order of Exams.
                exams = exams.Where(c => c.ExamGlobalId == 0 || c.WaveCode == selectedWave).ToList();
            }

            var selectedSubject = Convert.ToInt32(cbb_Subject.SelectedValue);
            if(selectedSubject != -1)
            {
                exams = exams.Where(c => c.ExamGlobalId == 0 || c.SubjectCode == selectedSubject).ToList();
            }

            cbb_ExamDate.DataSource = exams;

            // Unlike SetSubject, -1 here leaves the index wherever the new DataSource put it
            // instead of forcing index 0.
            if(examGlobalId != -1)
            {
                var exam = exams.SingleOrDefault(c => c.ExamGlobalId == examGlobalId);
                if (exam != null)
                    cbb_ExamDate.SelectedValue = exam.ExamGlobalId;
            }

            // Follows the same rule as the subject list: a subject must be chosen and exam
            // selection must not be disabled.
            cbb_ExamDate.Enabled = GetSubjectCode() != -1 && !_examSelectionDisabled;

            cbb_ExamDate.SelectedIndexChanged += cbb_ExamDate_SelectedIndexChanged;
        }

        #region Events

        private void cbb_Wave_SelectedIndexChanged(object sender, EventArgs e)
        {
            var waveCode = Convert.ToInt32(cbb_Wave.SelectedValue);
            // The view rebuilds its dependent lists first, so the presenter sees them already
            // reset when the event arrives.
            SetWave(waveCode);
            OnWaveChanged(waveCode);
        }

        private void cbb_Subject_SelectedIndexChanged(object sender, EventArgs e)
        {
            var subjectCode = Convert.ToInt32(cbb_Subject.SelectedValue);
            SetSubject(subjectCode);
            OnSubjectChanged(subjectCode);
        }

        private void cbb_ExamDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            var globalId = Convert.ToInt32(cbb_ExamDate.SelectedValue);
            SetExam(globalId);
            OnExamChanged(globalId);
        }

        private void _cbIsReserve_CheckedChanged(object sender, EventArgs e)
        {
            // A reserve station has no auditorium number here, so checking the box clears the
            // number to 0 and tells the presenter. Unchecking only re-enables the box and leaves 0
            // in place.
            tb_AuditoriumCode.Enabled = !_cbIsReserve.Checked;
            if (_cbIsReserve.Checked)
            {
                SetAuditoriumCode(0);
                OnAuditoriumCodeChanged(tb_AuditoriumCode.Value);
            }
            // Raised on every toggle, after any auditorium change event.
            OnIsReserveChanged(_cbIsReserve.Checked);
        }

        public override bool ValidateForm(bool showMessages)
        {
            System.Text.StringBuilder errors = new System.Text.StringBuilder();

            // Every check runs, so all problems are reported together. The wave and subject
            // placeholders (-1) and the exam placeholder (0) all fail the "<= 0" tests.
            if (GetRegionCode() <= 0)
                errors.Append("Необходимо заполнить поле Код региона\n");

            if (GetStationCode() <= 0)
                errors.Append("Необходимо заполнить поле Код ППЭ\n");

            if (GetPositionNumber() <= 0)
                errors.Append("Необходимо заполнить поле № компьютера\n");

            // The auditorium number is required only for a non-reserve station.
            if (GetAuditoriumCode() <= 0 && !GetIsReserve())
                errors.Append("Необходимо заполнить поле № аудитории\n");

            if (GetWaveCode() <= 0)
                errors.Append("Необходимо указать Этап\n");

            if (GetSubjectCode() <= 0)
                errors.Append("Необходимо указать Предмет\n");

            if (GetExamGlobalId() <= 0)
                errors.Append("Необходимо указать Дату экзамена\n");

            // Returns false on errors whether or not the message is shown, so callers can validate
            // silently.
            if (errors.Length > 0)
            {
                errors.Insert(0, "Не все поля формы были заполнены корректно:\n\n");
                if (showMessages)
                    MessageBox.Show(this, errors.ToString(), "Ошибка заполнения формы", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Raised after the box passes validation when focus leaves it, not on each keystroke.
        /// </summary>
        private void tb_AuditoriumCode_Validated(object sender, EventArgs e)
        {
            OnAuditoriumCodeChanged(tb_AuditoriumCode.Value);
        }

        public void SetWarning(bool existAct, bool examDate)
        {
            this.DoInvoke(() =>
            {
                // The examDate flag picks the longer text, which adds exam-day rules for reserve
                // stations. The text is set even while the label stays hidden.
                this.lblWarningForAct.Text = examDate
                    ? "Внимание! Для данной станции уже был сформирован акт технической готовности.\nПри изменении реквизитов станции (код региона, код ППЭ, № аудитории, признак резервной станции) необходимо выполнить повторную регистрацию станции путем передачи нового акта технической готовности.\nВажно! В день проведения экзамена допускается регистрация только новых резервных станций. В случае использования резервной станции изменение признака \"Резервная станция\" не требуется, номер аудитории будет автоматически заполнен на основе данных полученного резервного ключа доступа к ЭМ."
                    : "Внимание! Для данной станции уже был сформирован акт технической готовности.\nПри изменении реквизитов станции (код региона, код ППЭ, № аудитории, признак резервной станции) необходимо выполнить повторную регистрацию станции путем передачи нового акта технической готовности.";
                // Visibility depends only on existAct.
                this.lblWarningForAct.Visible = existAct;
            });
        }

        #endregion

        /// <summary>
        /// Explicit interface member that forwards to the control's own Visible, so the wizard can
        /// show or hide the page through IWizardView.
        /// </summary>
        bool IWizardView.Visible
        {
            get { return this.Visible; }
            set { this.Visible = value; }
        }
    }
}
