/*
 * Creates the message window used to report errors and exposes it only through IMessageError;
 * enable is passed straight to MessageWindow.
 */
using System.Windows.Forms;
using Evvetia.Common.AutofacImpl;
using Evvetia.Kege.Datasource;
using Evvetia.KEGE.Client.Core.Common;
using Evvetia.KEGE.Client.Wizard.Dialogs;

namespace Evvetia.KEGE.Client.Services
{
    public static class DialogManager
    {
        public static IMessageError CreateMessageError(bool enable = true)
        {
            return new MessageWindow(enable);
        }
    }
}
