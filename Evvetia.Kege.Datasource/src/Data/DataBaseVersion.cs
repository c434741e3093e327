/*
 * Attribute that carries a version string, set once through the constructor.
 */
using System;

namespace Evvetia.Kege.Datasource.Data
{
    public class DataBaseVersion : Attribute
    {
        public string Version { get; private set; }
        public DataBaseVersion(string version)
        {
            Version = version;
        }
    }
}
