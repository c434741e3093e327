using Evvetia.KEGE.Client.Dto;

namespace Evvetia.KEGE.Client.Wizard.Controls
{
    /// <summary>
    /// One line of the saved answers check: the file, the result and its explanation.
    /// </summary>
    public class ItemReport
    {
        public ItemReport(string fileName, string result, string description, bool hasError)
        {
            FileName = fileName;
            Result = result;
            Description = description;
            HasError = hasError;
        }

        public string FileName { get; }

        public string Result { get; }

        public string Description { get; }

        public bool HasError { get; }

        /// <summary>
        /// Set only for an answer that passed the check.
        /// </summary>
        public ExpotExamItem ExamItem { get; set; }

        public override string ToString()
        {
            return $"{FileName}: {Result}";
        }
    }
}
