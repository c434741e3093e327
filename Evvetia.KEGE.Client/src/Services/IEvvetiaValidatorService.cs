using Evvetia.Entities.Entity;
using Evvetia.ValidationMessage.Enums;
using System;
using System.Collections.Generic;
using Evvetia.KEGE.Client.Dto;

namespace Evvetia.KEGE.Client.Services
{
    /// <summary>
    /// Checks exam-material headers and packages, and reports each result through a Message event
    /// or a callback.
    /// </summary>
    public interface IEvvetiaValidatorService
    {
        event Action<string, CheckRuleResult, bool, DataError> Message;

        bool ValidateOG(EvvetiaHeader header);

        /// <summary>
        /// Checks the header against the key date, an optional alternative exam date, the region
        /// and the subject. showSuccess also reports checks that passed.
        /// </summary>
        bool ValidateEvvetia(EvvetiaHeader header, System.DateTime keyDate, System.DateTime? alternativeExamDate, int regionCode, int subjCode, string keyFileName, Action<string, CheckRuleResult, bool, DataError> message, bool showSuccess);

        /// <summary>
        /// Проверяет пакет inkim файлов.
        /// </summary>
        /// <param name="packs"></param>
        /// <param name="showSuccess"></param>
        /// <returns></returns>
        bool Validate(ref IEnumerable<Tuple<string, EvvetiaHeader, Guid>> packs, bool showSuccess);

        /// <summary>
        /// Проверяет входные файлы - либо файлы лежащие на диске, либо это пакет (общий поиск для всех станций)
        /// </summary>
        bool Validate(ref IEnumerable<Tuple<string, EvvetiaHeader, Guid>> kims, bool noCd, bool chechWithKey, bool showSuccess);

        /// <summary>
        /// The checked input comes back in correctedKims, so callers should go on with that list
        /// rather than the original.
        /// </summary>
        bool ValidateEvvetiaPackage(IEnumerable<Tuple<string, byte[]>> kims, out List<Tuple<string, byte[]>> correctedKims, bool showSuccess = true);
    }
}
