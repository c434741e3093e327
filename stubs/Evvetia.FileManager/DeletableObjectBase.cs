// Stand-in for the maker's Evvetia.FileManager library (not served by any registry): a repository
// of objects to clean up. Its settings are the XML file "<repository class>.xml" in the program's
// folder (XmlSerializer of T); without that file there are none.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Evvetia.FileManager
{
    public abstract class DeletableObjectBase<T> where T : class
    {
        public abstract IEnumerable<IDeletable> Load();

        protected T LoadDeleteSettings()
        {
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, GetType().Name + ".xml");
            if (!File.Exists(file))
                return null;
            using (var stream = File.OpenRead(file))
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
        }
    }
}
