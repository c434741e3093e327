/*
 * Checks a key's metadata against the current auditorium and returns one message per mismatch: an
 * empty list when all match, and null when no key is given.
 */
using System.Collections.Generic;
using Evvetia.Common.AutofacImpl;
using Evvetia.Crypto.Infrastructure.KeyExchangeItems.KeyExchangeEntities;
using Evvetia.Kege.Datasource;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Core.VersionConfiguration;
using Evvetia.ValidationMessage;

namespace Evvetia.KEGE.Client.Services
{
    public class KeyValidatorService : IKeyValidatorService
    {
        public IEnumerable<EvvetiaValidatorMessage> Validate(KeyExchangeMetadata key)
        {
            var result = new List<EvvetiaValidatorMessage>();
            if (key == null)
                return null;
            var info = Events.GetAuditoriumInfo();
            var regionCode = key.RegionCode;
            var томgetDate = key.ExamDate.Date;
            // The region is compared only for wave codes below 90; a mismatch adds message 104.
            if (Events.GetAuditoriumInfo().WaveCode < 90)
            {
                if (info.AuditoriumInfo.RegionCode != regionCode)
                {
                    result.Add(EvvetiaValidatorMessage.GetByCode(104));
                }
            }
            // Only the date parts are compared, so different times on the same day match; a
            // mismatch adds message 103.
            if (info.ExamDateDate.Date != томgetDate)
            {
                result.Add(EvvetiaValidatorMessage.GetByCode(103));
            }

            return result;
        }
    }
}
