// Stand-in for the maker's Evvetia.Integrations library (not served by any registry): an answer the candidate saved (or
// cleared) in the exam control.
using System;

namespace Evvetia.Integrations.Events
{
    public class AnswerEventArgs : EventArgs
    {
        public AnswerEventArgs(int time, string[,] answer, int variant, int questionNumber, IMetadataQuestion metadataQuestion)
        {
            Time = time;
            Answer = answer;
            QuestionNumber = questionNumber;
            MetadataQuestion = metadataQuestion;
        }

        /// <summary>Minutes from the start of the exam; -1 for an empty answer.</summary>
        public int Time { get; }
        /// <summary>[column, row]; a short answer is [0,0].</summary>
        public string[,] Answer { get; }
        public int QuestionNumber { get; }
        public IMetadataQuestion MetadataQuestion { get; }
        public bool HasAnswer { get; set; }
    }
}
