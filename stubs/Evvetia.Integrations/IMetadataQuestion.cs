// Stand-in for the maker's Evvetia.Integrations library (not served by any registry): one task of a KIM
// variant as its metadata describes it, with the candidate's answer. Written from its callers.
using System.Collections.Generic;
using Evvetia.Integrations.Enums;

namespace Evvetia.Integrations
{
    public interface IMetadataQuestion
    {
        int Number { get; }
        string Label { get; }
        int PdfPageNumber { get; }
        AnswerType AnswerType { get; }
        /// <summary>Most characters per answer cell; 0 means no limit.</summary>
        int Length { get; }
        int TableAnswWidth { get; }
        int TableAnswHeight { get; }
        IEnumerable<IMetadataAttachment> Attachments { get; }
        bool HasAnswer { get; }
        /// <summary>The answer as [column, row]; 1x1 for a short answer, never null.</summary>
        string[,] AnswerGet();
        void AnswerSet(string[,] answer, int time);
        bool CheckAnswerCandidate(string[,] answer);
        string GetDenyReason();
    }
}
