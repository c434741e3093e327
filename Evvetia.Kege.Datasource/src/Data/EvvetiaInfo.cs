using System;
using Evvetia.Common.Infrastructure.Enums;
using Evvetia.Common.Services;

namespace Evvetia.Kege.Datasource.Data
{
    /// <summary>
    /// Record of one issued exam material. Its three timestamps have private setters and are
    /// stamped by this class from the local clock.
    /// </summary>
    public class EvvetiaInfo : DatasourceEnity
    {
        public EvvetiaInfo()
        {
            // The registration input time is taken when the object is built, not when a number is
            // entered.
            DateTimeInputRegisterNumber = DateTime.Now;
        }

        /// <summary>
        /// Defaults to None (0) until a status is assigned, and that default stamps no time.
        /// </summary>
        private EvvetiaInfoStatusEnum _status;

        /// <summary>
        /// Номер экзамена в паспорте сдачи
        /// </summary>
        public ExamInfo ExamInfo { get; set; }

        public string EvvetiaNumber { get; set; }

        public int VariantCode { get; set; }

        public ActionEnum Action { get; set; }

        public string RegistrationNumber { get; set; }

        public string CheckSum { get; set; }

        public bool Verifide { get; set; }

        public EvvetiaInfoStatusEnum Status
        {
            get { return _status; }
            set
            {
                _status = value;
                // Only Exam and Ended stamp a time. Assigning Exam again overwrites the start
                // time, and assigning Ended again overwrites the end time.
                if (value == EvvetiaInfoStatusEnum.Exam)
                {
                    DateTimeBeginExam = DateTime.Now;
                    return;
                }
                if (value == EvvetiaInfoStatusEnum.Ended)
                {
                    DateTimeCompleteExam = DateTime.Now;
                }
            }
        }
        /// <summary>
        /// Признак что ответы по данному комплекту выгружены в пакет ответов
        /// </summary>
        public bool IsExported { get; set; }
        
        /// <summary>
        /// Глобальный номерна экзамена 
        /// </summary>
        public int ExamGlobalId { get; set; }

        /// <summary>
        /// Время ввода регистрационного номера
        /// </summary>
        public DateTime DateTimeInputRegisterNumber { get; private set; }

        /// <summary>
        /// Время начала сдачи
        /// </summary>
        public DateTime DateTimeBeginExam { get; private set; }

        /// <summary>
        /// Время окончания сдачи
        /// </summary>
        public DateTime DateTimeCompleteExam { get; private set; }

        /// <summary>
        /// Имя машины на которой был сдавался КИМ
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// Количество ответов
        /// </summary>
        public int AnswerCount { get; set; }

        /// <summary>
        /// Количество заданий
        /// </summary>
        public int TaskCount { get; set; }

        /// <summary>
        /// Дата согласия (локальная)
        /// </summary>
        public DateTime? AgreeResult { get; set; }

        /// <summary>
        /// Протокол в виде PDF.
        /// </summary>
        /// <remarks>
        /// Если протокол еще не создан, то свойство содержит null. 
        /// </remarks>
        public byte[] PdfProtocol { get; set; }

        /// <summary>
        /// Дата создания протокола. Если протокол еще не создан, то свойство содержит null.
        /// </summary>
        public DateTime? PdfProtocolCreated { get; set; }
    }
}
