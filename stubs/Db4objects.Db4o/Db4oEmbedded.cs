// Stand-in for db4o (Db4objects.Db4o, not served by any registry): opens an embedded object file.
// The objects live in memory and are written to the file on each commit (see Internal/FileObjectContainer).
using Db4objects.Db4o.Config;
using Db4objects.Db4o.Internal;

namespace Db4objects.Db4o
{
    public static class Db4oEmbedded
    {
        public static IEmbeddedConfiguration NewConfiguration()
        {
            return new EmbeddedConfiguration();
        }

        public static IObjectContainer OpenFile(string databaseFileName)
        {
            return OpenFile(NewConfiguration(), databaseFileName);
        }

        /// <summary>Opens the file, creating it when missing; the file stays locked until the container is disposed.</summary>
        public static IObjectContainer OpenFile(IEmbeddedConfiguration configuration, string databaseFileName)
        {
            return new FileObjectContainer(databaseFileName);
        }
    }
}
