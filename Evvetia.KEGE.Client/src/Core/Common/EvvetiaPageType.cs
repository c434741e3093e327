/*
 * Kinds of exam page, each with a Russian display label in its Description attribute; None has an
 * empty label.
 */
using System.ComponentModel;

namespace Evvetia.KEGE.Client.Core.Common
{
    public enum EvvetiaPageType
    {
        [Description("")]
        None,

        [Description("Инструкция")]
        Instruction,

        [Description("Страница подготовки")]
        Preparation,

        [Description("Страница ответа")]
        Answer
    }
}
