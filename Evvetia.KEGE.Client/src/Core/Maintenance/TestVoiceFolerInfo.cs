using System;
using System.IO;
using Evvetia.FileManager;
using Evvetia.Kege.Datasource;

namespace Evvetia.KEGE.Client.Core.Maintenance
{
    /// <summary>
    /// A test voice recording folder whose date comes from its name; Size is filled when the folder
    /// is scanned.
    /// </summary>
    public class TestVoiceFolerInfo : IDeletable
    {
        /// <summary>
        /// Тип объекта
        /// </summary>
        public string ObjectType => "TestVoiceFolder";

        /// <summary>
        /// Имя папки
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///  Полный путь до папки
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// Дата из имени папки
        /// </summary>
        public System.DateTime Date { get; set; }

        /// <summary>
        /// Размер папки
        /// </summary>
        public long Size { get; set; }

        /// <summary>
        /// Удалить
        /// </summary>
        public void Delete()
        {
            var dir = new DirectoryInfo(FullName);
            // Deletes the folder and everything in it. Exceptions such as a missing folder or a
            // locked file reach the caller.
            dir.Delete(true);
        }
    }
}
