/*
 * Workplace-data view contract: the presenter fills each field with a Set method and reads it back
 * with a Get method. Every field except the source type also has a Changed event that passes the
 * new value. The region, wave, subject and exam lists come in through the Bind methods.
 */
using System;
using System.Collections.Generic;
using Evvetia.Common.StationLogic;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client.Wizard.Base;

namespace Evvetia.KEGE.Client.Wizard.MVP.Interfaces
{
    /// <summary>
    /// Информация о рабочем месте: регион, ППЭ, аудитория, компьютер, этап, предмет и дата
    /// экзамена.
    /// </summary>
    public interface IAuditoriumInfoView : IWizardView
    {
        event Action<int> OnRegionCodeChanged;
        event Action<int> OnStationCodeChanged;
        event Action<int> OnAuditoriumCodeChanged;
        event Action<int> OnPositionNumberChanged;
        event Action<bool> OnIsReserveChanged;
        event Action<int> OnWaveChanged;
        event Action<int> OnSubjectChanged;
        event Action<int> OnExamChanged;

        IList<Wave> Waves { get; set; }
        IList<Subject> Subjects { get; set; }
        IList<Exam> Exams { get; set; }
        Dictionary<int, string> Regions { get; }

        void BindRegions(IList<Region> items);
        void BindWaves(IList<Wave> items);
        void BindSubjects(IList<Subject> items);
        void BindExams(IList<Exam> items);

        void DisableExamSelection(bool disable);
        void SetWarning(bool existAct, bool examDate);

        /// <summary>
        /// source defaults to null, so callers may pass only the region code.
        /// </summary>
        void SetSourceType(int regionCode, SourceType? source = null);
        void SetRegionCode(int regionCode);
        void SetStationCode(int stationCode);
        void SetAuditoriumCode(int auditoriumCode);
        void SetPositionNumber(int positionNumber);
        void SetIsReserve(bool isReserve);
        void SetWave(int waveCode);
        void SetSubject(int subjectCode);
        void SetExam(int examGlobalId);

        SourceType GetSourceType();
        int GetRegionCode();
        int GetStationCode();
        int GetAuditoriumCode();
        int GetPositionNumber();
        bool GetIsReserve();
        int GetWaveCode();
        int GetSubjectCode();
        int GetExamGlobalId();
        string GetExamDate();

        /// <summary>
        /// Redeclared with new and a default of false for showMessages. Calls made through
        /// IWizardView, such as the ones in WizardPresenterBase, bind to the base member and not to
        /// this one, so an implementation must serve both.
        /// </summary>
        new bool ValidateForm(bool showMessages = false);
    }
}
