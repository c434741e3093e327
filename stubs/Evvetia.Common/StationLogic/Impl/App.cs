// Stand-in for the maker's Evvetia.Common.StationLogic library (not served by any registry): IApp,
// one instance for the program, raising OnExit when WinForms reports the application exit.
using System;
using System.Windows.Forms;
using Evvetia.Common.AutofacImpl;

namespace Evvetia.Common.StationLogic.Impl
{
    public class App : IApp, IAutoRegystrySingle<IApp>
    {
        public event Action OnExit;

        public App()
        {
            Application.ApplicationExit += (sender, e) => OnExit?.Invoke();
        }
    }
}
