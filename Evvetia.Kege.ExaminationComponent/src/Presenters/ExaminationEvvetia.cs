/*
 * Holds the current exam variant and its tasks keyed by task number. SetVariant replaces that
 * dictionary, and InitializeAnswers then hands each question its saved answer and time. Calling
 * InitializeAnswers first finds no questions, so it changes nothing.
 */
using System.Collections.Generic;
using System.Linq;
using Evvetia.Integrations;
using Evvetia.Integrations.EvvetiaInterface;

namespace Evvetia.Kege.ExaminationComponent.Presenters
{
    internal class ExaminationEvvetia
    {
        internal Dictionary<int, IMetadataQuestion> Questions { get; private set; }

        public ExaminationEvvetia()
        {
            Questions = new Dictionary<int, IMetadataQuestion>();
        }

        private IEvvetiaData _variant { get; set; }

        internal void SetVariant(IEvvetiaData variant)
        {
            // Set to true here and never cleared within this class.
            TableModeControlled = true;
            _variant = variant;
            // Two tasks with the same Number make ToDictionary throw.
            Questions = variant.Tasks().ToDictionary(c => c.Number, y => y);
        }


        internal IEvvetiaData Variant => _variant;

        public bool TableModeControlled { get; private set; }

        public void InitializeAnswers(IEnumerable<IEvvetiaKegeAnswer> answers)
        {
            foreach (KeyValuePair<int, IMetadataQuestion> metadataQuestion in Questions)
            {
                if (answers == null)
                {
                    // With no answer list, every question gets an empty 1×1 grid and time -1.
                    metadataQuestion.Value.AnswerSet(new string[1,1], -1);
                    continue;
                }
                // Takes the first saved answer with the question's number; when none matches, the
                // same empty grid and -1 are used.
                var answer = answers.FirstOrDefault(x => x.Number == metadataQuestion.Value
                                                                .Number);
                metadataQuestion.Value.AnswerSet(answer?.Answer ?? new string[1, 1], answer?.AnswerTime ?? -1);
            }
        }
    }
}
