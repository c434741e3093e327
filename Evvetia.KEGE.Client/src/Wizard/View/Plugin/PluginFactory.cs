/*
 * Picks the IBehavior for the client. An IsOVZ app setting of "0" gives the standard behavior at
 * once; otherwise, if a PluginOVZ file exists in the current directory, the first concrete
 * IBehavior type found in PluginOVZ.dll is created, and when none is found the standard behavior
 * is returned.
 */
using Plugins;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Evvetia.KEGE.Client.Wizard.View.Plugin
{
    /// <summary>
    /// Фабрика плагинов
    /// </summary>
    public static class PluginFactory
    {

        /// <summary>
        /// Создает плагин
        /// </summary>
        public static IBehavior Create()
        {
            // Only the exact value "0" stops the plugin search here; a missing setting, "-1" or
            // any other value goes on to look for the plugin.
            if (System.Configuration.ConfigurationManager.AppSettings["IsOVZ"] != null || System.Configuration.ConfigurationManager.AppSettings["IsOVZ"] != "-1")
            {
                if (System.Configuration.ConfigurationManager.AppSettings["IsOVZ"] == "0")
                {
                    // стандартный вариант
                    return Standart();
                }
            }

            // This check matches PluginOVZ with any extension, but types are loaded only from
            // PluginOVZ.dll, so another extension alone yields no types and the standard behavior.
            if (PluginServices.IsExistPlugin("PluginOVZ"))
            {
                // с плагином базы
                var types = GetTypesFromAssembly("PluginOVZ.dll");
                foreach (var type in types)
                {
                    if (!type.IsInterface && !type.IsAbstract)
                    {
                        if (type.GetInterface(typeof(IBehavior).FullName) != null)
                        {
                            // Activator.CreateInstance needs a public parameterless constructor on
                            // the plugin type.
                            return (IBehavior)Activator.CreateInstance(type);
                        }
                    }
                }
            }

            // стандартный вариант
            return Standart();
        }
        
        /// <summary>
        /// Получить список типов из укзанной сборки
        /// </summary>
        private static IEnumerable<Type> GetTypesFromAssembly(string dll)
        {
            // A load failure, including one from GetTypes, becomes an empty list, and Create then
            // falls back to the standard behavior.
            try
            {
                if (File.Exists(dll))
                    return Assembly.LoadFrom(dll).GetTypes();
            }
            catch (Exception)
            {
                return Enumerable.Empty<Type>();
            }
            return Enumerable.Empty<Type>();
        }

        /// <summary>
        /// Возвращает реализацию по умолчанию
        /// </summary>
        private static IBehavior Standart()
        {
            // PageBody is the only settable color; the header color is fixed inside
            // StandartBehavior.
            return new StandartBehavior { PageBody = Color.WhiteSmoke };
        }
    }
}
