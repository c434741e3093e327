/*
 * Result of opening an archive: password accepted, wrong password, archive not found or read
 * error, each with a Russian label.
 */
using System.ComponentModel;

namespace Evvetia.KEGE.Client.Services
{
    public enum EvvetiaArchiveState
    {
        [Description("Пароль к КИМ подходит")]
        Ok,

        [Description("Пароль указан неверно")]
        BadPassword,

        [Description("Архив с КИМ не найден")]
        NoFiles,

        [Description("Ошибка при чтении файла")]
        Error
    }
}
