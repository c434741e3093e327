/*
 * Process-wide singleton that builds the IBehavior through PluginFactory on first request and
 * hands back that same object afterwards.
 */
using Evvetia.KEGE.Client.Wizard.View.Plugin;
using Plugins;

namespace Evvetia.KEGE.Client.Wizard.View.Plugin
{
    public class Plugin
    {
        private static Plugin _plugin = null;
        private static readonly object Locked = new object();
        private IBehavior _behavior;

        public static Plugin Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists; the inner check stops
                // two threads that both passed it from each creating one.
                if (_plugin == null)
                {
                    lock (Locked)
                    {
                        if (_plugin == null)
                        {
                            _plugin = new Plugin();
                            return _plugin;
                        }
                        return _plugin;
                    }
                }
                else
                {
                    return _plugin;
                }
            }
        }

        private Plugin()
        {
        }

        public IBehavior GetBehavior()
        {
            // The factory runs once; later calls return the cached behavior, even if the settings
            // change.
            if (_behavior == null)
            {
                return _behavior = PluginFactory.Create();
            }
            return _behavior;
        }

    }
}
