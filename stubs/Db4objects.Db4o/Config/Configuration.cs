// Stand-in for db4o (Db4objects.Db4o, not served by any registry): the configuration interfaces the
// project calls. Items and field indexes change nothing here: the stand-in holds every object in
// memory, so there is nothing to activate and queries need no index.
namespace Db4objects.Db4o.Config
{
    public interface IConfigurationItem
    {
    }

    public interface ICommonConfiguration
    {
        void Add(IConfigurationItem configurationItem);
    }

    public interface IEmbeddedConfiguration
    {
        ICommonConfiguration Common { get; }
    }

    public interface IConfiguration
    {
        IObjectClass ObjectClass(object clazz);
    }

    public interface IObjectClass
    {
        IObjectField ObjectField(string fieldName);
    }

    public interface IObjectField
    {
        void Indexed(bool flag);
    }

    internal class EmbeddedConfiguration : IEmbeddedConfiguration, ICommonConfiguration, IConfiguration, IObjectClass, IObjectField
    {
        public ICommonConfiguration Common => this;

        public void Add(IConfigurationItem configurationItem)
        {
        }

        public IObjectClass ObjectClass(object clazz)
        {
            return this;
        }

        public IObjectField ObjectField(string fieldName)
        {
            return this;
        }

        public void Indexed(bool flag)
        {
        }
    }
}
