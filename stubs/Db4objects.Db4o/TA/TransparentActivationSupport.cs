// Stand-in for db4o (Db4objects.Db4o, not served by any registry): the transparent activation
// configuration item. The stand-in always holds whole objects in memory, so there is nothing to activate.
using Db4objects.Db4o.Config;

namespace Db4objects.Db4o.TA
{
    public class TransparentActivationSupport : IConfigurationItem
    {
    }
}
