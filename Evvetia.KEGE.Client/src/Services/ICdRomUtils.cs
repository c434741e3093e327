/*
 * Reads files from a disc as name, header and Guid tuples, and also reports the invalid files and
 * a no-disc flag.
 */
using System;
using System.Collections.Generic;
using Evvetia.Entities.Entity;

namespace Evvetia.KEGE.Client.Services
{
    public interface ICdRomUtils
    {
        IEnumerable<Tuple<string, EvvetiaHeader, Guid>> ReadEvvetia(out IList<string> invalisFiles, bool ignoreEvvetiaPackages, out bool noCd);
    }
}
