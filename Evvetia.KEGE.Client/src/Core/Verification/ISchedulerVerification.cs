/*
 * ExecuteVerification runs the hash comparison, while OnCommonCount and OnProcess carry integer
 * counts and OnComplete carries a boolean. Result then holds each string pair with its
 * ProtokolState.
 */
using Evvetia.KEGE.Client.Core.Protokol;
using System;
using System.Collections.Generic;

namespace Evvetia.KEGE.Client.Core.Verification
{
    public interface ISchedulerVerification
    {
        event Action<bool> OnComplete;

        event Action<int> OnProcess;

        event Action<int> OnCommonCount;

        /// <summary>
        /// Результат после выполнения
        /// </summary>
        IEnumerable<KeyValuePair<Tuple<string,string>, ProtokolState>> Result { get; }

        /// <summary>
        /// Выполнет сравнение хешей
        /// </summary>
        void ExecuteVerification();
    }
}
