// Stand-in for the maker's Evvetia.Integrations library (not served by any registry): the answer kinds.
// Names that mean the same kind share a value: a short typed answer, or a table (matrix) answer.
namespace Evvetia.Integrations.Enums
{
    public enum AnswerType
    {
        Simple = 0,
        Type = Simple,
        Matrix = 1,
        Table = Matrix,
        PRIMARY_FIELD = Matrix
    }
}
