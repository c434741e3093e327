/*
 * Holds a single Close event that OnClose raises for all subscribers, or does nothing when there
 * are none.
 */
using System;
using Evvetia.Common.AutofacImpl;

namespace Evvetia.KEGE.Client.Core.Common
{
    public class CloseDialogs : ICloseDialogs, IAutoRegystrySingle<ICloseDialogs>
    {
        #region Implementation of ICloseDialogs

        public event Action Close;

        #endregion

        #region Implementation of IOnCallClose

        public void OnClose()
        {
            // The handler is copied to a local so an unsubscribe between the check and the call
            // cannot leave it null.
            var handler = Close;
            if (handler != null) handler();
        }

        #endregion
    }
}
