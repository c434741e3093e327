/*
 * Extension methods that look up reference entities (regions, waves, exams, subjects) by code
 * through the singleton DatasourceService. Every lookup goes through GetExamInfo. A missing entity
 * gives an empty string for the text getters and null for the date getters, so callers such as
 * ToString never receive null text.
 */
using System;
using Evvetia.Common.Services;

namespace Evvetia.Kege.Datasource.Data
{
    public static class DatasourceDataExtension
    {
        //Расширения для данных

        //получить имя региона проведения экзамена
        public static string GetRegionName(this AuditoriumInfo examInfo)
        {
            // Delegates to the int overload, so the region name comes from the data source, not
            // from the auditorium object.
            return GetRegionName(examInfo.RegionCode);
        }

        /// <summary>
        /// Возвращает имя региона по коду
        /// </summary>
        public static string GetRegionName(this int regionCode)
        {
            // The region is matched only by RegionCode.
            var info = GetExamInfo<Region>(x => x.RegionCode == regionCode);
            if (info == null)
                return string.Empty;

            return info.RegionName;
        }

        /// <summary>
        /// Получить название этапа по коду
        /// </summary>
        public static string GetWave(this ExamInfo examInfo)
        {
            var info = GetExamInfo<Wave>(x => x.WaveCode == examInfo.WaveCode);
            if (info == null)
                return string.Empty;

            // The returned text comes from Wave.WaveNameString; only WaveCode is used for the
            // match.
            return info.WaveNameString();
        }

        /// <summary>
        /// Получить строковое представление даты экзамена
        /// </summary>
        public static string GetExamDate(this ExamInfo examInfo)
        {
            // Both a missing exam and an exam without a date give an empty string.
            var info = GetExamInfo<Exam>(x => x.ExamGlobalId == examInfo.ExamGlobalId);
            if (info == null)
                return string.Empty;
            if (!info.ExamDate.HasValue)
                return string.Empty;
            // The output has the form 05.06.2024 (day.month.year).
            return info.ExamDate.Value.ToString("dd.MM.yyyy"); ;
        }

        /// <summary>
        /// Получить дату экзамена
        /// </summary>
        public static DateTime? GetDate(this ExamInfo examInfo)
        {
            var info = GetExamInfo<Exam>(x => x.ExamGlobalId == examInfo.ExamGlobalId);
            if (info == null)
                return null;
            return info.ExamDate;
        }


        public static string GetSubjectName(this int subjectCode)
        {
            var info = GetExamInfo<Subject>(x => x.SubjectCode == subjectCode);
            if (info == null)
                return string.Empty;

            return info.SubjectName;
        }

        /// <summary>
        /// Shared lookup helper: it returns whatever DatasourceService.Instance.Get returns for the
        /// first match, or null, which each caller checks.
        /// </summary>
        private static T GetExamInfo<T>(Predicate<T> match) where T : DatasourceEnity
        {
            return DatasourceService.Instance.Get(match);
        }

        /// <summary>
        /// Получить вторую (альтернативную) дату экзамена
        /// </summary>
        public static DateTime? GetAlternativeExamDate(this ExamInfo examInfo)
        {
            // Matches on ExamGlobalId like GetDate. The alternative date can itself be null even
            // when the exam is found.
            Exam obj = GetExamInfo<Exam>(x => x.ExamGlobalId == examInfo.ExamGlobalId);
            if (obj == null)
                return null;

            return obj.AlternativeExamDate;
        }
    }
}
