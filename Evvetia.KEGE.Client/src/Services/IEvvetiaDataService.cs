/*
 * Decrypts either header tuples found on disk or name-and-bytes pairs, each call returning a
 * boolean. It exposes a Container and raises Message with a text, a rule result and a data error.
 */
using System;
using System.Collections.Generic;
using Evvetia.ValidationMessage.Enums;
using Evvetia.Entities.Entity;

namespace Evvetia.KEGE.Client.Services
{
    public interface IEvvetiaDataService
    {
        EvvetiaDataContainer Container { get; }

        event Action<string, CheckRuleResult, DataError> Message;

        bool DecryptFiles(IEnumerable<Tuple<string, EvvetiaHeader, Guid>> evvetiaOnDisk);

        bool DecryptPackage(IEnumerable<Tuple<string, byte[]>> kims);
    }
}
