// Stand-in for the maker's Evvetia.Crypto.PasswordKeyServices library (not served by any registry).
// There is no crypto provider here to open the key by password: a key file with content is accepted
// and handed on as it is to the OnCheckKeyPassword subscribers, which store it; the subject and
// station are not checked. An empty file is refused as unreadable (message 101).
using System;
using Evvetia.Crypto.PasswordKeyServices.Execptions;
using Evvetia.ValidationMessage.Enums;

namespace Evvetia.Crypto.PasswordKeyServices
{
    public class KeyPasswordService : IKeyPasswordService
    {
        public event Action<byte[], string> OnCheckKeyPassword = delegate { };

        public ValidatorMessageTypes LoadKey(byte[] keyPassword, string fileName, int subjectCode, int stationCode)
        {
            if (keyPassword == null || keyPassword.Length == 0)
                throw new KeyPasswordLoadException(ValidatorMessageTypes.Validation101);

            OnCheckKeyPassword(keyPassword, fileName);
            return ValidatorMessageTypes.MessageCompleted;
        }
    }
}
