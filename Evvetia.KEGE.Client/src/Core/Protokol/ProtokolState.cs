/*
 * Verification outcomes with Russian labels: success, header hash mismatch (Warning), audio hash
 * mismatch (Error), hash file not found (None) and file not found (BrokenError).
 */
using System.ComponentModel;
namespace Evvetia.KEGE.Client.Core.Protokol
{
    /// <summary>
    /// Состояние. 
    /// </summary>
    public enum ProtokolState
    {
        [Description("Успешно")]
        Success,

        [Description("Хеш-header не совпал")]
        Warning,

        [Description("Хеш-audio не совпал")]
        Error,

        [Description("Хеш-файл не найден")]
        None,

        [Description("Файл не найден")]
        BrokenError
    }
}
