/*
 * Data source entity that holds a remaining minutes value for one booklet number in one exam.
 */
using Evvetia.Common.Services;

namespace Evvetia.Kege.Datasource.Data
{
    public class RemainingMinutesDump : DatasourceEnity
    {
        public string BrNumber { get; set; }
        public int RemainingMinutes { get; set; }
        public int ExamGlobalId { get; set; }
        /// <summary>
        /// The value br is stored as BrNumber and t as RemainingMinutes.
        /// </summary>
        public RemainingMinutesDump(int examGlobalId, string br, int t)
        {
            ExamGlobalId = examGlobalId;
            BrNumber = br;
            RemainingMinutes = t;
        }
    }
}
