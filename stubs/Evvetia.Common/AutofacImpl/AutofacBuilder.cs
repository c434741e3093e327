// Stand-in for the maker's Evvetia.Common.AutofacImpl library (not served by any registry):
// AutofacBuilder, the façade through which the project resolves its services. It hands on to
// Autofac, and ServiceLocator.Current resolves from the same container.
using System;
using System.Linq;
using System.Reflection;
using Autofac;
using CommonServiceLocator;

namespace Evvetia.Common.AutofacImpl
{
    public static class AutofacBuilder
    {
        private static IContainer _container;

        /// <summary>
        /// Registers each class of the given assemblies that is marked IAutoRegystry&lt;T&gt; (a new
        /// instance per resolve) or IAutoRegystrySingle&lt;T&gt; (one instance) as its T, builds the
        /// container and makes it current.
        /// </summary>
        public static IContainer Build(ContainerBuilder builder, params Assembly[] assemblies)
        {
            foreach (var type in assemblies.SelectMany(a => a.GetTypes()).Where(t => t.IsClass && !t.IsAbstract))
            {
                foreach (var marker in type.GetInterfaces().Where(i => i.IsGenericType))
                {
                    var definition = marker.GetGenericTypeDefinition();
                    if (definition == typeof(IAutoRegystry<>))
                        builder.RegisterType(type).As(marker.GetGenericArguments()[0]);
                    else if (definition == typeof(IAutoRegystrySingle<>))
                        builder.RegisterType(type).As(marker.GetGenericArguments()[0]).SingleInstance();
                }
            }

            var container = builder.Build();
            SetContainer(container);
            return container;
        }

        /// <summary>Makes the container current for AutofacBuilder and for ServiceLocator.Current.</summary>
        public static void SetContainer(IContainer container)
        {
            _container = container;
            ServiceLocator.SetLocatorProvider(() => new AutofacServiceLocator(container));
        }

        public static T Get<T>()
        {
            if (_container == null)
                throw new InvalidOperationException("Контейнер служб не создан.");
            return _container.Resolve<T>();
        }

        public static bool IsRegistered<T>()
        {
            return _container != null && _container.IsRegistered<T>();
        }
    }
}
