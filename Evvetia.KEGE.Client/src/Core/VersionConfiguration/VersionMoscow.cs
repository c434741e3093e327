/*
 * The build variant that VersionConfigure returns when isMoscow is defined. It has fixed grey and
 * blue colors, white labels, the "ОГЭ" short name appended to the station name, its own log name
 * and a three-part version string.
 */
using System;
using System.Drawing;
using System.Reflection;
using Microsoft.Win32;

namespace Evvetia.KEGE.Client.Core.VersionConfiguration
{
    public class VersionMoscow : VersionBase, IVersionConfiguration
    {
        public Color MainPanelBackColor => Color.FromArgb(242, 242, 242);

        protected override Color VersionPageHeader() => Color.FromArgb(19, 89, 149);

		/// <summary>
		/// E.g. "Станция КЕГЭ" becomes "Станция КЕГЭ ОГЭ".
		/// </summary>
		public override string StationName => $"{base.StationName} {ShortName}";

        public string ShortName => "ОГЭ";

        /// <summary>
        /// Adds " ОВЗ" for the Ovz station, e.g. "Станция КЕГЭ ОГЭ ОВЗ".
        /// </summary>
        public string FullName => $"{base.StationName} {ShortName}{(IsOvz ? " ОВЗ" : "")}";

		public Color GradientPanelColor1 => Color.White;

		public Color GradientPanelColor2 => Color.WhiteSmoke;

		/// <summary>
		/// White here makes HeaderLabelColor white unless the station is Ovz.
		/// </summary>
		public override Color? LabelColor => Color.White;

        public override string LogName() => "KegeEvvetiaStationOGE";

        public string GetAppVersion()
        {
            var ver = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            return $"{ver.GetName().Version.Major}.{ver.GetName().Version.Minor}.{ver.GetName().Version.Build}";
        }
    }
}
