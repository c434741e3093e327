/*
 * Execute starts a run that reports a total count and then progress. It ends either with per-file
 * results, each a string pair with its ProtokolState, or with the parameterless OnFaildetComplete
 * event.
 */
using Evvetia.KEGE.Client.Core.Protokol;
using System;
using System.Collections.Generic;

namespace Evvetia.KEGE.Client.Core.Verification
{
    public interface ICompareVerification
    {
        event Action<IEnumerable<KeyValuePair<Tuple<string, string>, ProtokolState>>> OnComplete;

        event Action OnFaildetComplete;

        event Action<int> OnProcess;

        event Action<int> OnCommonCount;
        /// <summary>
        /// Выполнет кеширование 
        /// </summary>
        void Execute();
    }
}
