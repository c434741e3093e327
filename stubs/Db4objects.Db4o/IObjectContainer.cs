// Stand-in for db4o (Db4objects.Db4o, not served by any registry): the object container the project uses.
using System;
using System.Collections.Generic;
using Db4objects.Db4o.Ext;

namespace Db4objects.Db4o
{
    public interface IObjectContainer : IDisposable
    {
        /// <summary>Stores a new object, or updates it when this very object is already stored.</summary>
        void Store(object obj);

        void Delete(object obj);

        /// <summary>Writes every stored object to the database file.</summary>
        void Commit();

        /// <summary>All stored objects of type T, subclasses included.</summary>
        IList<T> Query<T>();

        IList<T> Query<T>(Predicate<T> match);

        IExtObjectContainer Ext();
    }
}
