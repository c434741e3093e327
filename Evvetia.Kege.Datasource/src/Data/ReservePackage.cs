using System;
using System.Text;
using Evvetia.Common.Services;

namespace Evvetia.Kege.Datasource.Data
{
    /// <summary>
    /// A reserve package read from FullFileName. DeleteDateTime stays null until the package has
    /// been processed.
    /// </summary>
    [Serializable]
    public class ReservePackage : DatasourceEnity
    {
        /// <summary>
        /// Guid для поиска элемента
        /// </summary>
        public Guid ExamKey { get; set; }
        /// <summary>
        /// Дата пакет был прочитан
        /// </summary>
        public DateTime LoadDateTime { get; set; }
        
        /// <summary>
        /// Комплект обработан и данные готовы к отправке
        /// </summary>
        public DateTime? DeleteDateTime { get; set; }
       
        /// <summary>
        /// Файл в котором содержится комплект
        /// </summary>
        public string FullFileName { get; set; }
        /// <summary>
        /// Код региона
        /// </summary>
        public int Region { get; set; }
        /// <summary>
        /// Код предмета
        /// </summary>
        public int Subject { get; set; }
        /// <summary>
        /// Дата экзамена
        /// </summary>
        public DateTime ExamDate { get; set; }
        /// <summary>
        /// Контрольная сумма пакета
        /// </summary>
        public string Hash { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            // Each field begins with a line break, so the text also starts with one.
            sb.AppendFormat("\nИмя пакета - {0}", FullFileName);
            // Codes are zero-padded to two digits: region 7 prints as "07", and codes of three or
            // more digits print in full.
            sb.AppendFormat("\nРегион - {0:00}", Region);
            sb.AppendFormat("\nПредмет - {0:00}", Subject);
            // The date is printed as year, month and day separated by dots, and the time is
            // dropped.
            sb.AppendFormat("\nДата - {0:yyyy.MM.dd}", ExamDate);
            return sb.ToString();
        }
    }
}
