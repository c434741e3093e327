using System.ComponentModel;

namespace Evvetia.KEGE.Client.Dto
{
    /// <summary>
    /// Сведения о станции, с которой сохранен проверенный ответ; показываются в таблице свойств.
    /// </summary>
    public class ExpotExamItem
    {
        [DisplayName("Код региона")]
        public string Region { get; set; }

        [DisplayName("Код ППЭ")]
        public string Ppe { get; set; }

        [DisplayName("№ аудитории")]
        public string Auditorium { get; set; }

        [DisplayName("№ компьютера")]
        public string Place { get; set; }

        [DisplayName("Дата экзамена")]
        public string Date { get; set; }

        [DisplayName("Код предмета")]
        public string Subject { get; set; }
    }
}
