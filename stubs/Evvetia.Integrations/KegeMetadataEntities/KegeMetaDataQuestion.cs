// Stand-in for the maker's Evvetia.Integrations library (not served by any registry): one task of a variant with the
// candidate's answer. The answer is a grid [column, row] of the task's table size (1x1 for a short
// answer); the task holds an answer while any cell is filled.
using System;
using System.Collections.Generic;
using System.Linq;
using Evvetia.Integrations.Enums;

namespace Evvetia.Integrations.KegeMetadataEntities
{
    public class KegeMetaDataQuestion : IMetadataQuestion
    {
        private string[,] _answer = new string[1, 1];
        private string _denyReason;

        public int Number { get; set; }
        public string Label { get; set; }
        public int PdfPageNumber { get; set; }
        public AnswerType AnswerType { get; set; }
        public int Length { get; set; }
        public int TableAnswWidth { get; set; }
        public int TableAnswHeight { get; set; }
        public List<KegeMetaDataAttachment> AttachmentList { get; } = new List<KegeMetaDataAttachment>();
        public IEnumerable<IMetadataAttachment> Attachments => AttachmentList;

        public bool HasAnswer => _answer.Cast<string>().Any(c => !string.IsNullOrEmpty(c));

        private int Columns => AnswerType == AnswerType.Matrix ? Math.Max(TableAnswWidth, 1) : 1;
        private int Rows => AnswerType == AnswerType.Matrix ? Math.Max(TableAnswHeight, 1) : 1;

        /// <summary>A copy of the answer in a grid of the task's size; empty cells are null.</summary>
        public string[,] AnswerGet()
        {
            var result = new string[Columns, Rows];
            for (int i = 0; i < Math.Min(Columns, _answer.GetLength(0)); i++)
                for (int j = 0; j < Math.Min(Rows, _answer.GetLength(1)); j++)
                    result[i, j] = _answer[i, j];
            return result;
        }

        public void AnswerSet(string[,] answer, int time)
        {
            _answer = answer ?? new string[1, 1];
        }

        /// <summary>
        /// An answer fits when it is no larger than the task's grid and no cell is longer than
        /// Length (0: no limit). An empty answer fits, so an answer can be removed.
        /// </summary>
        public bool CheckAnswerCandidate(string[,] answer)
        {
            _denyReason = null;
            if (answer == null)
                return true;
            if (answer.GetLength(0) > Columns || answer.GetLength(1) > Rows)
                _denyReason = $"Ответ на задание {Label} не помещается в таблицу ответа {Columns} x {Rows}.";
            else if (Length > 0 && answer.Cast<string>().Any(c => c != null && c.Length > Length))
                _denyReason = $"Ответ на задание {Label} длиннее допустимого: не более {Length} символов в ячейке.";
            return _denyReason == null;
        }

        public string GetDenyReason()
        {
            return _denyReason;
        }
    }
}
