/*
 * An ApplicationException subtype that carries only a message string.
 */
using System;

namespace Evvetia.KEGE.Client.Core.Common
{
    public class EvvetiaDecryptException : ApplicationException
    {
        public EvvetiaDecryptException(string message)
            : base(message)
        {
        }
    }
}
