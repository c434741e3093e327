// Stand-in for the maker's Evvetia.ValidationMessage library (not served by any registry): the
// check messages; each value is the message's code, its description the text shown.
using System.ComponentModel;

namespace Evvetia.ValidationMessage.Enums
{
    public enum ValidatorMessageTypes
    {
        [Description("Операция выполнена успешно")]
        MessageCompleted = 0,

        [Description("Ключ доступа к ЭМ не загружен: файл ключа не прочитан")]
        Validation101 = 101,

        [Description("Файл не является ключом доступа к ЭМ")]
        Validation102 = 102,

        [Description("Дата экзамена в ключе доступа к ЭМ не совпадает с датой экзамена")]
        Validation103 = 103,

        [Description("Регион в ключе доступа к ЭМ не совпадает с регионом станции")]
        Validation104 = 104,

        [Description("Код ППЭ в ключе доступа к ЭМ не совпадает с кодом ППЭ станции")]
        Validation105 = 105,

        [Description("Ключ доступа к ЭМ выдан не для этой станции или не для этого предмета")]
        Validation106 = 106,

        [Description("Ключ доступа к ЭМ не соответствует станции или интернет-пакету")]
        Validation107 = 107,

        [Description("В ключе доступа к ЭМ нет аудитории станции")]
        Validation108 = 108,

        [Description("В ключе доступа к ЭМ для станции указано несколько аудиторий")]
        Validation109 = 109,

        [Description("В ключе доступа к ЭМ нет ключа шифрования для станции")]
        Validation112 = 112,

        [Description("Ключ доступа к ЭМ выдан для другого предмета")]
        Validation113 = 113,

        [Description("КИМ не расшифрован")]
        Validation301 = 301,

        [Description("КИМ на электронном носителе не найдены")]
        Validation302 = 302,

        [Description("Дата экзамена КИМ не соответствует дате экзамена")]
        Validation303 = 303,

        [Description("Регион КИМ не соответствует региону экзамена")]
        Validation304 = 304,

        [Description("Предмет КИМ не соответствует предмету экзамена")]
        Validation305 = 305,

        [Description("Файл ЭМ поврежден")]
        Validation306 = 306,

        [Description("Интернет-пакет не найден или поврежден")]
        Validation307 = 307,

        [Description("КИМ не найдены")]
        Validation506 = 506,

        [Description("Ключ доступа к ЭМ не загружен")]
        Validation901 = 901,

        [Description("Работа с токеном завершена")]
        Validation903 = 903,

        [Description("Непредвиденная ошибка. Обратитесь в службу технической поддержки")]
        ExceptionTechSupport = 999
    }
}
