/*
 * Event data for a certificate package change; IsLoaded reports whether a package is loaded.
 */
using System;

namespace Evvetia.Kege.Datasource.Events
{
    public class CertificatePackageChangedEventArgs : EventArgs
    {
        public bool IsLoaded { get; set; }
    }
}
