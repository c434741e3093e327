/*
 * Exposes the current view; because T is declared with out, it may appear only in output
 * positions.
 */
namespace Evvetia.KEGE.Client.Wizard.Base
{
    public interface IPresenter<out T>
    {
        T CurrentView { get; }
    }
}
