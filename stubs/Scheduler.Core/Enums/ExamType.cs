// Stand-in for the Scheduler.Core library (not served by any registry): kinds of exam a report or
// act is made for.
namespace Scheduler.Core.Enums
{
    public enum ExamType
    {
        GiaStation,
        KEGE
    }
}
