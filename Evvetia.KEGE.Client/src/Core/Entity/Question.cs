using Evvetia.Integrations.Enums;
using System;

namespace Evvetia.KEGE.Client.Core.Entity
{
    /// <summary>Класс, который реализует объект <c>Question</c> для бланка схемы.</summary>
    [Serializable]
    public class Question
    {
        /// <summary>Ответ</summary>
        [System.Xml.Serialization.XmlElement] public string Answer;

        /// <summary>Тип ответа.</summary>
        [System.Xml.Serialization.XmlAttribute] public string AnswerType;

        /// <summary>Метка задания.</summary>
        [System.Xml.Serialization.XmlAttribute] public string Label;

        /// <summary>Номер задания.</summary>
        [System.Xml.Serialization.XmlAttribute] public string Number;

        /// <summary>Страница печатного бланка, на которой распознан ответ.</summary>
        [System.Xml.Serialization.XmlAttribute] public string PDFPageNumber;

        /// <summary>Конструктор класса <c>Question</c>, необходимый для сериализации.</summary>
        public Question() { }

        /// <summary>Конструктор класса <c>Question</c>.</summary>
        /// <param name="number">Номер задания.</param>
        /// <param name="label">Метка задания.</param>
        /// <param name="pdfPageNumber">Номер страницы.</param>
        /// <param name="answerType">Тип ответа.</param>
        /// <param name="answer">Ответ.</param>
        public Question(int number, string label, string pdfPageNumber, AnswerType answerType, string answer)
        {
            // Number is set from the number argument.
            Number = number.ToString();
            Label = label;
            PDFPageNumber = pdfPageNumber;
            // Only PRIMARY_FIELD maps to "table"; every other answer type is written as "field".
            AnswerType = answerType == Evvetia.Integrations.Enums.AnswerType.PRIMARY_FIELD ? "table" : "field";
            Answer = answer;
        }
    }
}
