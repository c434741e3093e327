/*
 * Makes sure two fonts shipped as resources are present in the application's font folder and
 * registers them with GDI for the current session.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Infrastructure;
using Evvetia.Kege.Datasource;
using Evvetia.KEGE.Client.Properties;

namespace Evvetia.KEGE.Client.Services
{
    public class FontService
    {
        /// <summary>
        /// Win32 call that returns the number of fonts added, or zero on failure.
        /// </summary>
        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        public static extern int AddFontResource([In] [MarshalAs(UnmanagedType.LPWStr)]
            string lpFileName);

        /// <summary>
        /// Returns true only when at least one font file was written in this call and its
        /// registration succeeded. If both files already exist, they are registered again but the
        /// result stays false. On any exception the error is logged and the value set before it is
        /// returned.
        /// </summary>
        public static bool CheckFont()
        {
            bool result = false;

            try
            {
                // Путь к каталогу
                DirectoryInfo fontPath = new DirectoryInfo(EnvironmentSpecialFolder.FontPath);

                // Если каталог не существует - создаём его
                if (!Directory.Exists(fontPath.FullName))
                    fontPath.Create();
                
                // Проверяем существование первого шрифта
                if (!File.Exists(Path.Combine(fontPath.FullName, "segoeuil")))
                {
                    // The file is written before registration because AddFontResource loads the
                    // font from disk.
                    File.WriteAllBytes(Path.Combine(fontPath.FullName, "segoeuil"), Resources.segoeuil);

                    // Установка шрифта
                    int success = AddFontResource(Path.Combine(fontPath.FullName, "segoeuil"));
                    result |= success > 0;
                }
                else
                    AddFontResource(Path.Combine(fontPath.FullName, "segoeuil"));

                // Проверяем существование второго шрифта
                if (!File.Exists(Path.Combine(fontPath.FullName, "Segoe_UI")))
                {
                    File.WriteAllBytes(Path.Combine(fontPath.FullName, "Segoe_UI"), Resources.Segoe_UI);

                    // Установка шрифта
                    int success = AddFontResource(Path.Combine(fontPath.FullName, "Segoe_UI"));
                    result |= success > 0;
                }
                else
                    AddFontResource(Path.Combine(fontPath.FullName, "Segoe_UI"));
            }
            catch (Exception ex)
            {
                AutofacBuilder.Get<ILogger>().Error(ex, true);
                AutofacBuilder.Get<ILogger>().Error("Не удалось установить шрифт");
            }

            return result;
        }
    }
}
