// Stand-in for the maker's Evvetia.Integrations library (not served by any registry): a stored answer to one task.
namespace Evvetia.Integrations
{
    public interface IEvvetiaKegeAnswer
    {
        int Number { get; }
        string[,] Answer { get; }
        int AnswerTime { get; }
        bool HasAnswer { get; }
    }
}
