/*
 * Stores one booklet question's answer grid in a flat array and builds a JSON-like text of it
 * once, in the constructor. The string is laid out line by line: the second index of the grid is
 * the line and the first is the position in that line. GetAnswer rebuilds an independent 2-D copy
 * from the flat array. For AnswerType.Type the text is only the first cell.
 */
using Evvetia.Common.Services;
using Evvetia.Integrations.Enums;
using System;

namespace Evvetia.Kege.Datasource.Data
{
    public class AnswersDump : DatasourceEnity
    {
        /// <summary>
        /// Holds the grid flattened at index _answerY * x + y. For example, in a 2x3 grid the cell
        /// [1,2] sits at 3*1+2 = 5.
        /// </summary>
        private string[] _answer;
        private readonly int _answerX;
        private readonly int _answerY;
        private string _answerPseudoJson = "";
        public string BrNumber { get; set; }
        public string Label { get; set; }
        public string PdfPageNumber { get; set; }
        public AnswerType Answertype { get; set; }
        public int QuestionNumber { get; set; }
        public int AnswerTimestamp { get; set; }
        public int ExamGlobalId { get; }
        public string AnswerAsString => _answerPseudoJson;

        /// <summary>
        /// Дамп вопросов с типовым и свободными ответами
        /// </summary>
        /// <param name="brNumber">Номер брошюры</param>
        /// <param name="answerTimestamp">Номер ответа</param>
        /// <param name="questionNumber">Номер вопроса</param>
        /// <param name="answer">Ответ</param>
        /// <param name="type">Тип вопроса (<see cref="AnswerType"/>) </param>
        /// <param name="label">Подпись к вопросу</param>
        /// <param name="examGlobalId">Глобальный код донной сессии просмотра экзамена</param>
        public AnswersDump(string brNumber, int answerTimestamp, int questionNumber, string[,] answer, AnswerType type, string 
            label, int pdfPageNumber, int examGlobalId)
        {
            BrNumber = brNumber;
            AnswerTimestamp = answerTimestamp;
            QuestionNumber = questionNumber;

            Label = label;
            Answertype = type;
            PdfPageNumber = pdfPageNumber.ToString();
            ExamGlobalId = examGlobalId;

            // The dimensions are kept so that GetAnswer can rebuild the grid with the same shape.
            this._answerX = answer.GetLength(0);
            this._answerY = answer.GetLength(1);
            this._answer = new string[_answerX * _answerY];

            // For a 2x1 grid holding a and b, the loop first builds [{"Line":"1",
            // "Answers":["a","b",]},]. Cell values go in unescaped.
            _answerPseudoJson += "[";
            for (int y = 0; y < _answerY; y++)
            {
                _answerPseudoJson += $"{{\"Line\":\"{y+1}\", \"Answers\":[";
                for (int x = 0; x < _answerX; x++)
                {
                    _answerPseudoJson += $"\"{answer[x, y]}\",";
                    _answer[(_answerY * x) + y] = answer[x, y];
                }

                _answerPseudoJson += "]},";
            }
            _answerPseudoJson += "]";
            // This removes every trailing comma before a closing bracket, giving [{"Line":"1",
            // "Answers":["a","b"]}]. A grid with no lines gives [].
            _answerPseudoJson = _answerPseudoJson.Replace(",]", "]");
            // For this type, AnswerAsString is the raw first cell, not the JSON-like text.
            if (type == AnswerType.Type) _answerPseudoJson = answer[0, 0];
        }

        /// <summary>
        /// Each call returns a new array, so changing the result leaves this dump's data unchanged.
        /// </summary>
        public string[,] GetAnswer()
        {
            var result = new string[_answerX, _answerY];
            for (int x = 0; x < _answerX; x++)
            {
                for (int y = 0; y < _answerY; y++)
                {
                    result[x, y] = _answer[(_answerY * x) + y];
                }
            }
            return result;
        }
    }
}
