/*
 * Per-edition settings for the station: the plug-in behavior, two edition flags, names used for
 * display and logging, and the application version. It also supplies colors for the main panel,
 * page header, gradient and labels, of which the two label colors are nullable.
 */
using Plugins;
using System.Drawing;

namespace Evvetia.KEGE.Client.Core.VersionConfiguration
{
    public interface IVersionConfiguration
    {
        IBehavior PlugInBehavior { get; }

        bool IsOvz { get; }

        bool IsMOSCOW { get; }

        Color MainPanelBackColor { get; }

        string StationName { get; }
        string ShortName { get; }
        string FullName { get; }

        string LogName();

        Color PageHeader { get; }
        Color GradientPanelColor1 { get; }
        Color GradientPanelColor2 { get; }

        Color? LabelColor { get; }
        Color? HeaderLabelColor { get; }

        string GetAppVersion();
    }
}
