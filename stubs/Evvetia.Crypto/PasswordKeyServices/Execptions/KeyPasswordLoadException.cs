// Stand-in for the maker's Evvetia.Crypto.PasswordKeyServices library (not served by any registry):
// the error a key-by-password load ends with, carrying the kind of validation message to show.
using System;
using Evvetia.ValidationMessage.Enums;

namespace Evvetia.Crypto.PasswordKeyServices.Execptions
{
    public class KeyPasswordLoadException : Exception
    {
        public KeyPasswordLoadException(ValidatorMessageTypes validatorMessage)
            : base(validatorMessage.ToString())
        {
            ValidatorMessage = validatorMessage;
        }

        public ValidatorMessageTypes ValidatorMessage { get; }
    }
}
