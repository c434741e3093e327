/*
 * Checks whether one named file, or a set of named files, exists.
 */
using System.Collections.Generic;

namespace Evvetia.KEGE.Client.Core.Verification
{
    public interface IBrokenVerification
    {
        bool IsExsistFile(string fileName);

        bool ChechkFiles(IEnumerable<string> fileName);
    }
}
