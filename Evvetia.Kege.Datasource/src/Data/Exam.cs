/*
 * Schedule entry for an exam: wave, subject, global id and primary and alternative dates. Equality
 * and hashing use wave, subject and exam date, never the global id. Any two exams without a date
 * count as equal, and all of them hash to 0 to stay consistent.
 */
using Evvetia.Common.Services;
using Evvetia.Kege.Datasource.Helpers;
using System;

namespace Evvetia.Kege.Datasource.Data
{
    public class Exam : DatasourceEnity
    {
        public Exam(int waveCode, int subjectCode, int examGlobalId, DateTime? examDate,
            DateTime? alternativeExamDate)
		{
			this.WaveCode = waveCode;
			this.SubjectCode = subjectCode;
			this.ExamGlobalId = examGlobalId;
			this.ExamDate = examDate;
			this.AlternativeExamDate = alternativeExamDate;
		}

		/// <summary>
		/// Two undated exams are equal even when their waves and subjects differ.
		/// </summary>
		protected bool Equals(Exam other)
		{
            if (ExamDate == null && other.ExamDate == null)
			{
				return true;
			}

			return WaveCode == other.WaveCode
			       && SubjectCode == other.SubjectCode
			       && ExamDate.Equals(other.ExamDate);
		}

		public override int GetHashCode()
		{
			// Every undated exam hashes to 0, matching the rule in Equals that undated exams are
			// equal.
			if (ExamDate == null) return 0;

			unchecked
			{
				// Wave, subject and date are combined with the multiplier 397. unchecked lets the
				// overflow wrap instead of throwing.
				return (this.WaveCode*397 ^ this.SubjectCode)*397
				       ^ this.ExamDate.GetHashCode();
			}
		}

		public int WaveCode { get; set; }

		public int SubjectCode { get; set; }

		public int ExamGlobalId { get; set; }

		public DateTime? ExamDate { get; set; }

		public DateTime? AlternativeExamDate { get; set; }

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			// Exact type match, so a subclass instance never equals an Exam.
			if (obj.GetType() != GetType()) return false;
			return Equals((Exam) obj);
		}

		public string ExamNameString()
        {
            // An undated exam shows the prompt text; otherwise the date shows as dd.MM.yyyy.
            return ExamDate == null 
                ? "Выберите дату..." 
                : ExamDate.Value.ToString("dd.MM.yyyy");
        }

        public override string ToString()
        {
            return ExamNameString();
        }
    }
}
