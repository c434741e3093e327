using Evvetia.KEGE.Client.Wizard.View.Plugin;
using System.Drawing;

namespace Evvetia.KEGE.Client.Core.VersionConfiguration
{
    public static class VersionConfiguration
    {
        public static IVersionConfiguration VersionConfigure()
        {
            #if isMoscow
                return new VersionMoscow();
            #endif

            return new VersionWithCrypto();
        }

        public static bool IsUseCsp => (
            #if isMoscow
            false
            #else
            true
            #endif
            );

        public static bool IsInstructionLite => (
            #if isMoscow
            false
            #else
            true
            #endif
            );
    }

    public abstract class VersionBase
    {
        protected VersionBase()
        {
            PlugInBehavior = Plugin.Instance.GetBehavior();
        }

        protected abstract Color VersionPageHeader();

        public Plugins.IBehavior PlugInBehavior { get; private set; }

        public bool IsOvz => PlugInBehavior.GetStation() == Plugins.Station.Ovz;

        public bool IsMOSCOW => (
            #if isMoscow || isMoscowDemo
            true
            #else
            false
            #endif
            );

        public Color PageHeader => !IsOvz ? VersionPageHeader() : PlugInBehavior.PageHeader;


        public virtual string StationName => "Станция КЕГЭ";


        public abstract string LogName();

        public Color? HeaderLabelColor => !IsOvz ? LabelColor : null;

        public abstract Color? LabelColor { get; }

    }


}
