using Evvetia.Integrations.Enums;
using Evvetia.KEGE.Client.Services;

namespace Evvetia.KEGE.Client.Wizard.Controls
{
    /// <summary>
    /// One task's answer as the answer table shows it and the checksum reads it.
    /// </summary>
    public class AnswerTableDto : IEvvetiaInfoAnswerHash
    {
        public bool HasAnswer { get; set; }

        public string[,] Answer { get; set; }

        public int Number { get; set; }

        public AnswerType Answertype { get; set; }
    }
}
