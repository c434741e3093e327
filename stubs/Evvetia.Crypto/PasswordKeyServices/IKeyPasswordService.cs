// Stand-in for the maker's Evvetia.Crypto.PasswordKeyServices library (not served by any registry):
// loading the access key by password. Written from its callers.
using System;
using Evvetia.ValidationMessage.Enums;

namespace Evvetia.Crypto.PasswordKeyServices
{
    public interface IKeyPasswordService
    {
        /// <summary>Raised with the password bytes and the key file's name when a key file is accepted.</summary>
        event Action<byte[], string> OnCheckKeyPassword;

        /// <summary>
        /// Checks the key-by-password file's content for the subject; MessageCompleted when it is
        /// accepted, otherwise the kind of message to show.
        /// </summary>
        ValidatorMessageTypes LoadKey(byte[] keyPassword, string fileName, int subjectCode, int stationCode);
    }
}
