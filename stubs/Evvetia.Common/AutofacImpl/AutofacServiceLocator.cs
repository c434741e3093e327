// Stand-in for the maker's Evvetia.Common.AutofacImpl library (not served by any registry): the
// adapter that lets CommonServiceLocator's ServiceLocator.Current resolve from AutofacBuilder's
// Autofac container.
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using CommonServiceLocator;

namespace Evvetia.Common.AutofacImpl
{
    public class AutofacServiceLocator : ServiceLocatorImplBase
    {
        private readonly IComponentContext _context;

        public AutofacServiceLocator(IComponentContext context)
        {
            _context = context;
        }

        protected override object DoGetInstance(Type serviceType, string key)
        {
            return key == null ? _context.Resolve(serviceType) : _context.ResolveNamed(key, serviceType);
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            var all = _context.Resolve(typeof(IEnumerable<>).MakeGenericType(serviceType));
            return ((System.Collections.IEnumerable)all).Cast<object>();
        }
    }
}
