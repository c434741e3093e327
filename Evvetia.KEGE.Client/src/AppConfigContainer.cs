/*
 * Holds process-wide key state for the client: the loaded key-exchange metadata and the validation
 * messages from the last load. SetKey checks metadata against the current auditorium info,
 * collects coded messages, and then either persists the symmetric key container through Events or
 * clears it. RefreshKey re-runs those checks without saving when the stored container is loaded,
 * and GetContainerMetadata triggers that lazily when no metadata is cached. GetKey and
 * GetPasswordKey read the stored container to get this station's key exchanges or the password
 * key, and small helpers expose and reset the error list.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Infrastructure;
using Evvetia.Common.WMI;
using Evvetia.Crypto.Infrastructure.KeyExchangeItems.KeyExchangeEntities;
using Evvetia.Crypto.Infrastructure.KeyPassword;
using Evvetia.Crypto.Infrastructure.KeyPassword.Entities;
using Evvetia.Creator.FullPackages;
using Evvetia.Crypto.Interfaces;
using Evvetia.Kege.Datasource.Data;
using Evvetia.ValidationMessage;
using Evvetia.ValidationMessage.Enums;
using CommonServiceLocator;
using Evvetia.Common.Extensions;
using Evvetia.Entities.Packages;
using Evvetia.KEGE.Client.Common;
using Evvetia.KEGE.Client.Core.Loggers;
using KeyExchange=Evvetia.Crypto.Infrastructure.KeyExchangeItems.KeyExchangeEntities.KeyExchange;

namespace Evvetia.KEGE.Client
{
    /// <summary>
    /// содержит глобальные переменные, применяемые в программе
    /// </summary>
    public class AppConfigContainer
    {
        /// <summary>
        /// Cached metadata from the last SetKey call. SetKeyByPassword and ClearKey set it to null,
        /// which makes the next GetContainerMetadata call go through RefreshKey.
        /// </summary>
        private static KeyExchangeMetadata _keyMetadata;

        /// <summary>
        /// Shared message list. SetKey, SetKeyByPassword and ClearKey empty it first, and SetError
        /// appends to it, so its contents reflect the latest of those calls.
        /// </summary>
        private static readonly IList<EvvetiaValidatorMessage> _keyLoadErrors = new List<EvvetiaValidatorMessage>();

        /// <summary>
        /// Resolved from the Autofac container on every access rather than cached.
        /// </summary>
        private static ILogger Logger => AutofacBuilder.Get<ILogger>();

        /// <summary>
        /// Looked up through the common service locator on every access.
        /// </summary>
        private static ISymmetricKeyContainerService symmetricKeyContainerService => ServiceLocator.Current.GetInstance<ISymmetricKeyContainerService>();

        /// <summary>
        /// Returns null when there is no stored container or it has no metadata. Otherwise it
        /// returns only the entries for this computer's WMI hash and the current subject, which may
        /// be an empty array.
        /// </summary>
        public static KeyExchange[] GetKey()
        {
            var stationHash = WmiUtility.GetUniqueHash(out var hashString);
            var key = Events.GetSymmetricKeyContainer();

            var containerMetadata = key?.SymmetricKey;
            if (containerMetadata == null) return null;

            var subjCode = Events.GetAuditoriumInfo().SubjectCode.SubjectCode;

            return containerMetadata.KeyExchanges
                .Where(x => x.ComputerUniqueHash == stationHash && x.SubjectCode == subjCode)
                .ToArray();
        }

        /// <summary>
        /// Combines the stored KeyPassword with the exam date, region, station and subject from the
        /// auditorium info and lets the container service derive the key bytes. Returns null when
        /// nothing is stored.
        /// </summary>
        public static byte[] GetPasswordKey()
        {
            var key = Events.GetSymmetricKeyContainer();

            if (key != null)
            {
                var auditoriumInfo = Events.GetAuditoriumInfo();

                var decodedPasswordArgument = new DecodedPasswordArgument
                {
                    ExamDate = auditoriumInfo.ExamDateDate,
                    RegionCode = auditoriumInfo.AuditoriumInfo.RegionCode,
                    StationCode = auditoriumInfo.AuditoriumInfo.StationCode,
                    SubjectCode = auditoriumInfo.SubjectCode.SubjectCode
                };
                
                return symmetricKeyContainerService.GetPasswordKey(key.KeyPassword, decodedPasswordArgument);
            }

            return null;
        }

        /// <summary>
        /// With no stored container the status is Empty.
        /// </summary>
        public static KeyLoadStatus IsKeyToDecryptEvvetiaLoad()
        {
            var key = Events.GetSymmetricKeyContainer();
            return key?.Status ?? KeyLoadStatus.Empty;
        }

        /// <summary>
        /// Перезагружает ключи, если это возможно
        /// </summary>
        public static void RefreshKey()
        {
            var container = Events.GetSymmetricKeyContainer();
            var fileName = Events.GetSymmetricKeyFileName();
            if (container != null && container.Status == KeyLoadStatus.Loaded)
                SetKey(container.SymmetricKey, fileName, false);
        }

        /// <summary>
        /// получить метаданные загруженного набора ключей
        /// </summary>
        /// <returns></returns>
        public static KeyExchangeMetadata GetContainerMetadata()
        {
            if (_keyMetadata == null)
                RefreshKey();

            return _keyMetadata;
        }

        /// <summary>
        /// Загружает набор ключей
        /// </summary>
        /// <param name="keyMetaData"></param>
        /// <param name="fileName"></param>
        /// <param name="saveKey"></param>
        /// <returns></returns>
        public static bool SetKey(KeyExchangeMetadata keyMetaData, string fileName, bool saveKey = true)
        {
            // The metadata is cached before validation, so it stays set even when the checks below
            // reject it.
            _keyMetadata = keyMetaData;
            _keyLoadErrors.Clear();

            if (keyMetaData == null)
                _keyLoadErrors.Add(EvvetiaValidatorMessage.GetByCode(101));
            else
            {
                var ei = Events.GetAuditoriumInfo();
                // In internet mode the exam date and region come from the full package info;
                // otherwise they come from the auditorium info.
                var examDate = Events.IsInternet() ? ei.FullPackage.ExamDate : ei.ExamDateDate;
                var regionCode = Events.IsInternet() ? ei.FullPackage.RegionCode : ei.AuditoriumInfo.RegionCode;

                // A date mismatch ends validation with message 103, and none of the later checks
                // run.
                if (keyMetaData.ExamDate != examDate)
                {
                    _keyLoadErrors.Add(EvvetiaValidatorMessage.GetByCode(103));
                }
                else
                {

                    if (keyMetaData.RegionCode != regionCode)
                    {
                        var message = EvvetiaValidatorMessage.GetByCode(104);
                        // This is the only message the shown code explicitly marks as IsCrash, so
                        // a region mismatch alone makes SetKey return false.
                        message.CheckResult = CheckRuleResult.IsCrash;
                        _keyLoadErrors.Add(message);
                    }

                    if (keyMetaData.StationCode != ei.AuditoriumInfo.StationCode)
                        _keyLoadErrors.Add(EvvetiaValidatorMessage.GetByCode(105));

                    var ignoreStation = false;
                    // The key must contain an exchange entry whose ComputerUniqueHash equals this
                    // machine's WMI hash and whose subject matches the current one.
                    var hash = WmiUtility.GetUniqueHash(out var hashString);

                    if (!ignoreStation && !keyMetaData.KeyExchanges.Any(x => x.ComputerUniqueHash == hash && x.SubjectCode == ei.SubjectCode.SubjectCode))
                    {
                        Logger.Info("Ошибка загрузки ключа 106");
                        _keyLoadErrors.Add(EvvetiaValidatorMessage.GetByCode(106));
                    }
                    else
                    {
                        if (!ignoreStation && !keyMetaData.KeyExchanges.Any(x => x.ComputerUniqueHash == hash && x.SubjectCode == ei.SubjectCode.SubjectCode))
                        {
                            Logger.Info("Ошибка загрузки ключа 113");
                            _keyLoadErrors.Add(EvvetiaValidatorMessage.GetByCode(113));
                        }
                        else
                        {
                            if (!ignoreStation && !keyMetaData.KeyExchanges.Any(x =>
                                                      x.ComputerUniqueHash == hash && x.SubjectCode == ei.SubjectCode.SubjectCode))
                            {
                                Logger.Info("Ошибка загрузки ключа 112");
                                _keyLoadErrors.Add(EvvetiaValidatorMessage.GetByCode(112));
                            }
                            else
                            {
                                FullPackageMetadata packageMetadata = null;
                                // The full package file is read only when saving in internet mode,
                                // with its hash check switched off. A null result is rejected just
                                // below with message 107.
                                if (saveKey && Events.IsInternet())
                                {
                                    using (var fileReadStream = new FileStream(FullPackageManager.GetFullPackage(ei),
                                        FileMode.Open, FileAccess.Read))

                                        packageMetadata = ServiceLocator.Current.GetInstance<IFullPackageCreator>()
                                            .ReadFullPackageMetadata(fileReadStream,
                                                new FullPackageMetadataValidator {IgnoreHash = true});
                                }

                                var keyRejected = false;
                                if (saveKey)
                                {
                                    if ((Events.IsInternet() && packageMetadata == null) || !keyMetaData.KeyExchanges.Any(
                                            x => x.ComputerUniqueHash == hash && x.SubjectCode == ei.SubjectCode.SubjectCode))
                                    {
                                        Logger.Info("Ошибка загрузки ключа 107");
                                        _keyLoadErrors.Add(EvvetiaValidatorMessage.GetByCode(107));
                                        keyRejected = true;
                                    }
                                }

                                if (!keyRejected)
                                {
                                    // For a reserve auditorium with no code yet, the code is taken
                                    // from the key. If the matching entries have codes 5, 5 and 7,
                                    // the distinct set {5, 7} gives message 109. If they have
                                    // codes 5 and 5, the auditorium code becomes 5 and the info is
                                    // saved.
                                    if (ei.AuditoriumInfo.IsReserve && ei.AuditoriumInfo.AuditoriumCode == 0)
                                    {
                                        var auditoryCodes = keyMetaData.KeyExchanges.Where(x =>
                                            x.ComputerUniqueHash == hash && x.SubjectCode == ei.SubjectCode.SubjectCode)
                                            .Select(x => x.AuditoryCode).Distinct().ToArray();

                                        if (auditoryCodes.Length > 1)
                                        {
                                            Logger.Info("Ошибка загрузки ключа 109");
                                            _keyLoadErrors.Add(EvvetiaValidatorMessage.GetByCode(109));
                                        }
                                        else if (auditoryCodes.Length == 1)
                                        {
                                            ei.AuditoriumInfo.AuditoriumCode = auditoryCodes[0];
                                            Events.SaveAuditoriumInfo(ei, true);
                                        }
                                    }
                                    else
                                    {
                                        // For a known auditorium, some matching entry must also
                                        // carry that auditorium code, or message 108 is added.
                                        if (!ignoreStation && !keyMetaData.KeyExchanges.Any(x =>
                                                               x.ComputerUniqueHash == hash &&
                                                               x.SubjectCode == ei.SubjectCode.SubjectCode &&
                                                               x.AuditoryCode == ei.AuditoriumInfo.AuditoriumCode))
                                        {
                                            Logger.Info("Ошибка загрузки ключа 108");
                                            _keyLoadErrors.Add(EvvetiaValidatorMessage.GetByCode(108));
                                        }
                                    }

                                    // The container is saved with an empty password when no
                                    // crash-level message exists; non-crash messages still allow
                                    // this save.
                                    if (saveKey && _keyLoadErrors.Count(x => x.CheckResult == CheckRuleResult.IsCrash) == 0)
                                        Events.SaveSymmetricKeyContainer(new SymmetricKeyContainer(keyMetaData, new byte[0]),
                                            fileName);
                                }
                            }
                        }
                    }
                }
            }

            // Any message, even one that is not crash-level, overwrites the stored container for
            // fileName with null. That includes a container saved just above.
            if (_keyLoadErrors.Count != 0)
                Events.SaveSymmetricKeyContainer(null, fileName);

            // The result is true when no message is crash-level, so it can be true even after the
            // container was cleared.
            return _keyLoadErrors.All(x => x.CheckResult != CheckRuleResult.IsCrash);
        }

        public static IEnumerable<EvvetiaValidatorMessage> GetErrors() { return _keyLoadErrors; }

        /// <summary>
        /// Appends without clearing, so callers can add messages to those left by SetKey.
        /// </summary>
        public static void SetError(EvvetiaValidatorMessage message) { _keyLoadErrors.Add(message); }

        public static void ClearError() { _keyLoadErrors.Clear(); }

        public static void SetKeyByPassword(byte[] password, string fileName)
        {
            _keyMetadata = null;
            _keyLoadErrors.Clear();
            // Stores a container that holds only the password bytes and no metadata.
            Events.SaveSymmetricKeyContainer(new SymmetricKeyContainer(null, password), fileName);
        }

        /// <summary>
        /// Очищает загруженные ключи
        /// </summary>
        public static void ClearKey()
        {
            _keyMetadata = null;
            _keyLoadErrors.Clear();
            // Both the container and the file name are stored as null.
            Events.SaveSymmetricKeyContainer(null, null);
        }

        /// <summary>
        /// Возвращает имя файла с ключами
        /// </summary>
        /// <returns></returns>
        public static string GetKeyFileName()
        {
            // The result is only the file name without its directory, for example "C:\keys\a.key"
            // becomes "a.key". It is an empty string when there is no auditorium info or
            // FileKeyName is empty.
            var fileName = string.Empty;
            if (Events.GetAuditoriumInfo() != null)
            {
                var fileNameWithPath = Events.GetAuditoriumInfo().FileKeyName;
                if (!string.IsNullOrEmpty(fileNameWithPath))
                    fileName = Path.GetFileName(fileNameWithPath);
            }
            return fileName;
        }
    }
}
