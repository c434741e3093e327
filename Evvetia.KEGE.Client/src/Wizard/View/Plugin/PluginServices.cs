using System.IO;
using System.Linq;

namespace Evvetia.KEGE.Client.Wizard.View.Plugin
{
    /// <summary>
    /// Сервис.
    /// </summary>
    public static class PluginServices
    {
        /// <summary>
        /// Проверка существует ли файл плагина.
        /// </summary>
        public static bool IsExistPlugin(string plugin)
        {
            // Searches the current working directory and compares names without extension,
            // case-sensitively.
            return Directory.GetFiles(Directory.GetCurrentDirectory()).Any((p) => Path.GetFileNameWithoutExtension(p) == plugin);
        }
    }
}
