/*
 * Compares Exam objects by wave, subject and date for hash-based collections. Unlike Exam.Equals,
 * it does not treat all undated exams as one.
 */
using System.Collections.Generic;
using Evvetia.Kege.Datasource.Data;

namespace Evvetia.Kege.Datasource.Helpers
{
    public class ExamScheduleEqualityComparer: IEqualityComparer<Exam>
    {
        public bool Equals(Exam x, Exam y)
        {
            // Any null argument gives false, even when both are null.
            if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
            {
                return false;
            }

            // Lifted == on DateTime? makes two null dates equal here, but only when wave and
            // subject also match.
            return x.WaveCode == y.WaveCode && x.SubjectCode == y.SubjectCode
                && x.ExamDate == y.ExamDate;
        }

        public int GetHashCode(Exam obj)
        {
            unchecked
            {
                // A null date contributes 0, so this agrees with Equals for undated exams.
                return (obj.WaveCode*397 ^ obj.SubjectCode)*397
                       ^ obj.ExamDate.GetHashCode();
            }
        }
    }
}
