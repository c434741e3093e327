// NOT a stand-in and not for keeping: minimal copies of types that other helpers write in their own
// stubs folders (Evvetia.Integrations, Evvetia.Crypto's key exchange and CSP, Evvetia.Common's
// ComputerInfo, Scheduler.Core, Evvetia.Entities' PackageType, Evvetia.ProtocolEntities' EndExamReason),
// so that the stand-ins of this branch compile alone. Delete this file when the branches are merged;
// the real types must then carry at least these members.
using System.Collections.Generic;

namespace Evvetia.Integrations
{
    public interface IVoiceEvvetiaRegistration
    {
        string EvvetiaNumber { get; }

        string RegistrationNumber { get; }
    }

    public class VoiceEvvetiaRegistration : IVoiceEvvetiaRegistration
    {
        public string EvvetiaNumber { get; set; }

        public string RegistrationNumber { get; set; }

        public int Variant { get; set; }
    }

    public interface IVoiceEvvetiaWav
    {
        string Name { get; }

        byte[] Data { get; }
    }

    public class VoiceEvvetiaWav : IVoiceEvvetiaWav
    {
        public string Name { get; set; }

        public byte[] Data { get; set; }
    }

    public interface IVoiceEvvetiaItem
    {
        int VariantCode { get; }

        IEnumerable<IVoiceEvvetiaRegistration> RegistrationNumbers { get; }

        IVoiceEvvetiaWav[] VoiceEvvetiaWav { get; }

        byte[] PdfEvvetia { get; }

        byte[] KegeMetadata { get; }
    }
}

namespace Evvetia.Crypto.Interfaces
{
    public interface ICspProvider
    {
        string Provider { get; set; }

        string Container { get; set; }

        int ProviderNumber { get; set; }
    }
}

namespace Evvetia.Crypto.Infrastructure.KeyExchangeItems.KeyExchangeEntities
{
    public class KeyExchange
    {
        public string ComputerUniqueHash { get; set; }

        public int SubjectCode { get; set; }

        public int AuditoryCode { get; set; }

        public byte[] EncryptedKey { get; set; }
    }
}

namespace Evvetia.Common.Infrastructure.Entities
{
    public class ComputerInfo
    {
    }
}

namespace Evvetia.ProtocolEntities.Enums
{
    public enum EndExamReason
    {
    }
}

namespace Scheduler.Core.Enums
{
    public enum ExamType
    {
        KEGE
    }
}

namespace Evvetia.Entities.Packages
{
    public enum PackageType
    {
        CreateVariant
    }
}
