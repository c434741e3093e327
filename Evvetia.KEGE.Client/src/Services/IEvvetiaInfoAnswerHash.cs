using Evvetia.Kege.Datasource.Data;

namespace Evvetia.KEGE.Client.Services
{
    /// <summary>
    /// Информации о номере задания, его ответе(и)
    /// </summary>
    public interface IEvvetiaInfoAnswerHash
    {
        /// <summary>
        /// Answer is a two-dimensional table, and HasAnswer tells whether it holds an answer.
        /// </summary>
        bool HasAnswer { get; set; }
        string[,] Answer { get; set; }

        int Number { get; set; }
    }
}
