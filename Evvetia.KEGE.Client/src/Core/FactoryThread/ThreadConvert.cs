using System.Threading;
using static System.Threading.Thread;

namespace Evvetia.KEGE.Client.Core.FactoryThread
{
    /// <summary>Класс для преобразования Action в ThreadStart или ParameterizedThreadStart.</summary>
    public class ThreadConvert
    {
        /// <summary>Метод для преобразования Action в ThreadStart.</summary>
        /// <param name="action">Действие.</param>
        public static ThreadStart Convert(System.Action action)
        {
            // Binding to Invoke captures the delegate now, so a null action throws here rather
            // than on the new thread.
            return new ThreadStart(action.Invoke);
        }

        /// <summary>Метод для преобразования Action в ParameterizedThreadStart.</summary>
        /// <typeparam name="T">Ссылочный тип для действия</typeparam>
        /// <param name="action">Действие.</param>
        public static ParameterizedThreadStart Convert<T>(System.Action<T> action) where T : class
        {
            // A state object of a different type reaches the action as null instead of throwing.
            return new ParameterizedThreadStart(s => action(s as T));
        }
    }
}
