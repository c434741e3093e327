using System.Threading;
using static System.Threading.Thread;

namespace Evvetia.KEGE.Client.Core.FactoryThread
{
    /// <summary>Класс для работы с потоками.</summary>
    public class FactoryThread
    {
        /// <summary>Метод для запуска потока.</summary>
        /// <param name="action">Действие для выполнения в потоке.</param>
        public static Thread ThreadRun(System.Action action)
        {
            // Background threads do not keep the process alive, so this work is cut off when the
            // last foreground thread exits.
            Thread thread = new Thread(ThreadConvert.Convert(action)) { IsBackground = true };
            thread.Start();
            return thread;
        }

        /// <summary>Метод для запуска потока.</summary>
        /// <typeparam name="T">Ссылочный тип дял действия.</typeparam>
        /// <param name="action">Действие для выполнения в потоке.</param>
        /// <param name="state">Аргумент действия.</param>
        public static Thread ThreadRun<T>(System.Action<T> action, T state = null) where T : class
        {
            Thread thread = new Thread(ThreadConvert.Convert<T>(action)) { IsBackground = true };
            thread.Start(state);
            return thread;
        }

        /// <summary>Метод для запуска потока.</summary>
        /// <param name="action">Действие для выполнения в потоке.</param>
        /// <param name="state">Тип работы потока.</param>
        public static Thread ThreadRun(System.Action action, ApartmentState state)
        {
            Thread thread = new Thread(ThreadConvert.Convert(action)) { IsBackground = true };
            // The apartment state must be set before Start; setting it after the thread has
            // started throws.
            thread.SetApartmentState(state);
            thread.Start();
            return thread;
        }
    }
}
