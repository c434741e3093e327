// Stand-in for the Scheduler.Core library (not served by any registry): the kinds a subject of the
// schedule belongs to, as flags.
using System;

namespace Scheduler.Core.Enums
{
    [Flags]
    public enum SubjectType
    {
        None = 0,
        Olymp = 1,
        Gve = 2
    }
}
