using System;
using Evvetia.Common.Services;
using Evvetia.Crypto.Interfaces;

namespace Evvetia.Kege.Datasource.Data
{
    /// <summary>
    /// Equality and hashing use only Provider and Container. Two entries for the same container
    /// with different certificates, serials or thumbprints compare equal.
    /// </summary>
    [Serializable]
    public class SelectedCspContainer : DatasourceEnity, IEquatable<SelectedCspContainer>,ICspProvider
    {
        /// <summary>
        /// Имя CSP 
        /// </summary>
        public string Provider { get; set; }

        /// <summary>
        /// Имя контейнера
        /// </summary>
        public string Container { get; set; }


        /// <summary>
        /// Уникальный номер контейнера
        /// </summary>
        public string UNIQUE_CONTAINER { get; set; }

        /// <summary>
        /// Сертификат в виде PFX
        /// </summary>
        public byte[] Pfx { get; set; }

        /// <summary>
        /// Номер провайдера
        /// </summary>
        public int ProviderNumber { get; set; }

        /// <summary>
        /// Регистрационный номер сертификата
        /// </summary>
        public string RegNumber { get; set; }

        /// <summary>
        /// Серийный номер сертификата
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// Отпечаток сертификата
        /// </summary>
        public string Thumbprint { get; set; }

        public override string ToString()
        {
            // Returns the container name, which may be null.
            return Container;
        }

        /// <summary>
        /// Стандартная функция сравнения для контейнера.
        /// Сравнивает данные на равенство, провайдер и имя контейнера
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact type check, so an instance of a derived type never equals this type.
            if (obj.GetType() != typeof (SelectedCspContainer)) return false;
            return Equals((SelectedCspContainer) obj);
        }

        public bool Equals(SelectedCspContainer other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Static object.Equals on strings is ordinal and case-sensitive, and two null names
            // count as equal.
            return Equals(other.Provider, Provider) && Equals(other.Container, Container);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // A null field hashes as 0. The multiply by 397 keeps swapped provider and
                // container values from giving the same hash, and unchecked lets it wrap on
                // overflow.
                return ((Provider != null ? Provider.GetHashCode() : 0) * 397) ^ (Container != null ? Container.GetHashCode() : 0);
            }
        }
    }
}
