/*
 * Checks key exchange metadata and returns a sequence of validator messages.
 */
using System.Collections.Generic;
using Evvetia.ValidationMessage;
using Evvetia.Crypto.Infrastructure.KeyExchangeItems.KeyExchangeEntities;


namespace Evvetia.KEGE.Client.Services
{
    public interface IKeyValidatorService
    {
        IEnumerable<EvvetiaValidatorMessage> Validate(KeyExchangeMetadata key);
    }
}
