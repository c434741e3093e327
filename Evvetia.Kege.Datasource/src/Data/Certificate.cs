/*
 * Serializable data source entity that holds one certificate's raw bytes.
 */
using System;
using Evvetia.Common.Services;
using Evvetia.Crypto.Interfaces;

namespace Evvetia.Kege.Datasource.Data
{
    [Serializable]
    public class Certificate : DatasourceEnity
    {
        public byte[] Data { get; set; }
    }
}
