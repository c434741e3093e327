// Stand-in for db4o (Db4objects.Db4o, not served by any registry): an embedded object container
// kept in one file. Stored objects stay in memory by reference, so storing the same object again
// updates it and queries return the stored objects themselves; each commit writes them all to the
// file with Newtonsoft.Json (fields, shared references and types kept), and opening reads them back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using Db4objects.Db4o.Config;
using Db4objects.Db4o.Ext;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Db4objects.Db4o.Internal
{
    internal sealed class FileObjectContainer : IExtObjectContainer
    {
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.All,
            PreserveReferencesHandling = PreserveReferencesHandling.Objects,
            ContractResolver = new FieldContractResolver()
        };

        private readonly object _sync = new object();
        private readonly IConfiguration _configuration = new EmbeddedConfiguration();
        private readonly FileStream _file;
        private readonly List<object> _objects;
        private bool _closed;

        public FileObjectContainer(string path)
        {
            _file = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
            var bytes = new byte[_file.Length];
            for (var read = 0; read < bytes.Length;)
                read += _file.Read(bytes, read, bytes.Length - read);
            _objects = bytes.Length == 0
                ? new List<object>()
                : JsonConvert.DeserializeObject<List<object>>(Encoding.UTF8.GetString(bytes), Settings);
        }

        public void Store(object obj)
        {
            lock (_sync)
            {
                CheckOpen();
                if (!_objects.Any(o => ReferenceEquals(o, obj)))
                    _objects.Add(obj);
            }
        }

        public void Delete(object obj)
        {
            lock (_sync)
            {
                CheckOpen();
                _objects.RemoveAll(o => ReferenceEquals(o, obj));
            }
        }

        public void Commit()
        {
            lock (_sync)
            {
                CheckOpen();
                var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(_objects, Settings));
                _file.SetLength(0);
                _file.Write(bytes, 0, bytes.Length);
                _file.Flush(true);
            }
        }

        public IList<T> Query<T>()
        {
            lock (_sync)
            {
                CheckOpen();
                return _objects.OfType<T>().ToList();
            }
        }

        public IList<T> Query<T>(Predicate<T> match)
        {
            // The predicate runs outside the lock: it may itself query this container.
            return Query<T>().Where(x => match(x)).ToList();
        }

        public IExtObjectContainer Ext()
        {
            return this;
        }

        public bool IsClosed()
        {
            return _closed;
        }

        public IConfiguration Configure()
        {
            return _configuration;
        }

        /// <summary>Closing commits, as db4o does.</summary>
        public void Dispose()
        {
            lock (_sync)
            {
                if (_closed)
                    return;
                Commit();
                _file.Dispose();
                _closed = true;
            }
        }

        private void CheckOpen()
        {
            if (_closed)
                throw new InvalidOperationException("The database is closed.");
        }

        /// <summary>
        /// Serialises every field (private and read-only ones too) and no property, and makes objects
        /// without calling a constructor, so entities need no parameterless constructor.
        /// </summary>
        private sealed class FieldContractResolver : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                var fields = new List<MemberInfo>();
                for (var type = objectType; type != null && type != typeof(object); type = type.BaseType)
                {
                    fields.AddRange(type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(f => !typeof(Delegate).IsAssignableFrom(f.FieldType)));
                }
                return fields;
            }

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                var property = base.CreateProperty(member, memberSerialization);
                property.Readable = true;
                property.Writable = true;
                return property;
            }

            protected override JsonObjectContract CreateObjectContract(Type objectType)
            {
                var contract = base.CreateObjectContract(objectType);
                contract.DefaultCreator = () => FormatterServices.GetUninitializedObject(objectType);
                contract.DefaultCreatorNonPublic = false;
                return contract;
            }
        }
    }
}
