/*
 * Three view states: showing the title, the preparation or the question.
 */
namespace Evvetia.KEGE.Client.Core.Common
{
    public enum EvvetiaViewState
    {
        ShowTitle,

        ShowPrepare,

        ShowQuestion
    }
}
