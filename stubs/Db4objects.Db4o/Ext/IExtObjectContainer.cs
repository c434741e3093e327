// Stand-in for db4o (Db4objects.Db4o, not served by any registry): the extended container interface.
using Db4objects.Db4o.Config;

namespace Db4objects.Db4o.Ext
{
    public interface IExtObjectContainer : IObjectContainer
    {
        bool IsClosed();

        IConfiguration Configure();
    }
}
