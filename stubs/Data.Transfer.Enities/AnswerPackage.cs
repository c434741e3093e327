// Stand-in for the maker's Data.Transfer.Enities library (not served by any registry): one
// candidate's answer file as listed in a data package.
using System;

namespace Data.Transfer.Enities
{
    [Serializable]
    public class AnswerPackage
    {
        public string FileName { get; set; }

        public string EvvetiaNumber { get; set; }

        public string ComputerNumber { get; set; }

        public int AnswersCount { get; set; }

        public string CheckSum { get; set; }

        /// <summary>In kilobytes.</summary>
        public long Size { get; set; }
    }
}
