/*
 * Builds three paths under the user's application-data folder once, in the static constructor. Two
 * of them use DatasourceService.FolderName as it stands at that moment, so the folder must be set
 * before first use.
 */
namespace Evvetia.Kege.Datasource
{
    using System;

    public class EnvironmentSpecialFolder
    {
        public static string FontPath;

        public static string TestVoicePath;

        public static string RecordPath;

        static EnvironmentSpecialFolder()
        {
            FontPath = $"{Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)}/{DatasourceService.FolderName}/";
            TestVoicePath = $"{Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)}/TestVoice/";
            RecordPath = $"{Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)}/{DatasourceService.FolderName}/";
        }
    }
}
