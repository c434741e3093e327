using System;

namespace Evvetia.KEGE.Client.Wizard.Dialogs.MVP
{
    /// <summary>
    /// Asks for the technician's password with an InputForm and passes on its outcome. The
    /// subscriber decides when the form closes.
    /// </summary>
    public class AuthorizationPresenter
    {
        private readonly InputForm _view;

        public event Action Success = () => { };
        public event Action Cancel = () => { };

        public AuthorizationPresenter(InputForm view)
        {
            _view = view;
            _view.Success += () => Success();
            _view.Cancel += () => Cancel();
        }

        public void Dialog()
        {
            _view.Dialog(System.Windows.Forms.Form.ActiveForm);
        }

        public void Close()
        {
            _view.Close();
        }
    }
}
