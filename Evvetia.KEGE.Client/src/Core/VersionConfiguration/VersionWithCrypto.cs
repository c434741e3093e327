/*
 * The default build variant, which VersionConfigure returns when isMoscow is not defined. It has
 * grey panels and header, a blue gradient, no label color, an empty short name and its own log
 * name.
 */
using System;
using System.Drawing;
using System.Reflection;

namespace Evvetia.KEGE.Client.Core.VersionConfiguration
{
    public class VersionWithCrypto : VersionBase, IVersionConfiguration
    {
        public Color MainPanelBackColor => Color.FromArgb(242, 242, 242);
        /// <summary>
        /// The header uses the same grey as the main panel; for Ovz, VersionBase uses the plugin's
        /// header color instead.
        /// </summary>
        protected override Color VersionPageHeader() => Color.FromArgb(242, 242, 242);

        /// <summary>
        /// Appends a full stop, giving "Станция КЕГЭ.".
        /// </summary>
        public override string StationName => $"{base.StationName}.";

        public string ShortName => "";

        /// <summary>
        /// Built from the base name without the full stop, e.g. "Станция КЕГЭ ОВЗ" for Ovz.
        /// </summary>
        public string FullName => $"{base.StationName}{(IsOvz ? " ОВЗ" : "")}";

        public Color GradientPanelColor1 => Color.FromArgb(40, 146, 189);
        public Color GradientPanelColor2 => Color.FromArgb(41, 173, 194);

        /// <summary>
        /// Null here makes HeaderLabelColor null as well.
        /// </summary>
        public override Color? LabelColor => null;

        public override string LogName() => "KegeEvvetiaStation";

        public string GetAppVersion()
        {
            var ver = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            return $"{ver.GetName().Version.Major}.{ver.GetName().Version.Minor}.{ver.GetName().Version.Build}";
        }

    }
}
