using System.Collections.Generic;

namespace Evvetia.KEGE.Client.Core.Verification
{
    /// <summary>
    /// Тот, кто опрашивает состояние кедов.
    /// </summary>
    public interface IVerification
    {
        /// <summary>
        /// Returns a fresh set of verification maps on each call.
        /// </summary>
        IEnumerable<MapVerification> Execute();
    }
}
