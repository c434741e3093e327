/*
 * Checks KIM files against the current exam and filters out the ones that do not match. The public
 * entry points take either parsed headers or raw bytes, pick a reference region and date, and run
 * ValidateEvvetia on each file. That region and date come from the imported symmetric key or, in
 * some cases, from the auditorium info returned by Events. Every problem and success goes out
 * through the Message event as text, a CheckRuleResult, a flag and an optional DataError.
 * ValidateOG checks a single header against the auditorium info only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evvetia.Common.AutofacImpl;
using Evvetia.Creator;
using Evvetia.Entities.Entity;
using Evvetia.Extension;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.Kege.Datasource.Data;
using Evvetia.ValidationMessage;
using Evvetia.ValidationMessage.Enums;
using System.IO;
using Evvetia.KEGE.Client.Common;

namespace Evvetia.KEGE.Client.Services
{
    /// <summary>
    /// Stateless apart from the injected creator, which only ValidateEvvetiaPackage uses to parse
    /// headers from raw bytes.
    /// </summary>
    public class EvvetiaValidatorService : IEvvetiaValidatorService
    {
        private readonly IEvvetiaCreator _evvetiaCreator;
        /// <summary>
        /// Format slots: {0} is the error code list such as "303, 305", {1} is the region, {2} is
        /// the exam date as dd.MM.yyyy, {3} is the subject and {4} is the file name. ValidateEvvetia
        /// fills them in that order.
        /// </summary>
        private const string MetadataErrorText =
            @"Пригласите технического специалиста. Дальнейшие действия:

1.	Убедитесь в правильности даты, предмета и региона, указанных на станции и 
выберите (или создайте) правильный экзамен.

2.	Проверьте и, при необходимости, установите другой диск с КИМ.

При обращении на горячую линию необходимо сообщить следующие сведения:
 – Код ошибки:  «{0}»
 – Регион КИМ: {1}
 – Дата экзамена КИМ: {2}
 – Код предмета КИМ: {3}
 – Наименование файла КИМ: {4}";
 
        /// <summary>
        /// Goes into DataError.Text when no KIM was supplied at all (codes 301, 302, 307 or 506);
        /// it has no format slots.
        /// </summary>
        private const string CdErrorText =
             @"Пригласите технического специалиста. Дальнейшие действия:
Проверьте наличие электронного носителя (компакт-диска в приводе CD-ROM) 
и его содержимого средствами операционной системы, убедитесь в работоспособности CD-привода. 
При необходимости используйте другой электронный носитель с КИМ (резервный CD-привод).";
        

        public EvvetiaValidatorService(IEvvetiaCreator evvetiaCreator)
        {
            _evvetiaCreator = evvetiaCreator;
        }

        /// <summary>
        /// Событие для сообщения об ошибках
        /// </summary>
        public event Action<string, CheckRuleResult, bool, DataError> Message = (a, b, c, d) => { return; };

        /// <summary>
        /// Проверяет КИМы, удаляет не прошедшие проверку
        /// </summary>
        /// <param name="kims">Список проверяемых КИМов</param>
        /// <param name="noCd">Был ли веберн диск со станции</param>
        /// <param name="chechWithKey">Был ли веберн диск с симметричным ключом</param>
        /// <param name="showSuccess">Выводить ли сообщение об успешном импорте</param>
        /// <returns>Прошел ли файл проверку</returns>
        public bool Validate(ref IEnumerable<Tuple<string, EvvetiaHeader, Guid>> kims,
            bool noCd, bool chechWithKey, bool showSuccess)
        {
           
            // Tuples that Tuple's component-wise equality treats as equal end up only once in the
            // filtered result.
            HashSet<Tuple<string, EvvetiaHeader, Guid>> correctedKims = new HashSet<Tuple<string, EvvetiaHeader, Guid>>();

            // Read once and reused for the full-package check and as the fallback region and date.
            ExamInfo examInfo = Events.GetAuditoriumInfo();
            #region Common

            if (kims == null || !kims.Any())
            {
                EvvetiaValidatorMessage message;
                // Without a disc, the outcome of the full-package check picks the code: 301 when
                // it passes, 307 when it fails.
                if (noCd)
                {
                    string text;
                    // The text returned by CheckFullPackage is not used; only its boolean result
                    // matters here.
                    message = FullPackageManager.CheckFullPackage(examInfo, out text) ? EvvetiaValidatorMessage.GetByCode(301) : EvvetiaValidatorMessage.GetByCode(307);
                }
                else
                {
                    message = EvvetiaValidatorMessage.GetByCode(302);
                }
               
                // Title and RedText both get the same message type description, and Text always
                // carries the disc instructions.
                var cdInvalidMessage = new DataError { Title = message.MessageType.GetDescription(", "), RedText = message.MessageType.GetDescription(", "), Header = message.ToString(), Text = CdErrorText };

                Message(message.ToString(), message.CheckResult, true, cdInvalidMessage);
                return false;
            }

            var sk = Events.GetSymmetricKeyContainer();
            // A missing key is only reported (flag false, no DataError). Execution continues, and
            // the next condition decides whether files are checked.
            if (sk == null & chechWithKey)
                Message(EvvetiaValidatorMessage.GetByCode(901).MessageType.GetDescription(", "), EvvetiaValidatorMessage.GetByCode(901).CheckResult, false, null);

            #endregion

            // Files are checked when the key check is off, or when a key was imported. Otherwise
            // the method returns true and leaves kims unchanged.
            if ((!chechWithKey || (sk != null && sk.Status == Crypto.Interfaces.KeyLoadStatus.Imported)))
            {
                // With chechWithKey on, region and date come from the key. With it off, they come
                // from the auditorium, e.g. auditorium region 77 is used even if a key for 50 is
                // loaded.
                int regionCode = chechWithKey ? sk.SymmetricKey.RegionCode : examInfo.AuditoriumInfo.RegionCode;
                DateTime examDate = chechWithKey ? sk.SymmetricKey.ExamDate : examInfo.ExamDateDate;

                int subjCode = examInfo.SubjectCode.SubjectCode;

                var keyFileName = Events.GetSymmetricKeyFileName();
                // Only the bare file name is passed on, and an empty string when no key file is
                // known.
                var keyName = keyFileName == null ? string.Empty : Path.GetFileName(keyFileName);
                foreach (var evvetia in kims)
                {
                    //проверяет все КИМы
                    if (ValidateEvvetia(evvetia.Item2, examDate, examInfo.AlternativeExamDate, regionCode, subjCode, keyName, Message, showSuccess))
                    {
                        correctedKims.Add(evvetia);
                    }
                }

                // The caller's sequence is replaced by the survivors. For example, 3 files with 1
                // passing leave kims holding 1 and return true, while 0 passing returns false.
                kims = correctedKims;
                return correctedKims.Any();
            }

            return true;
        }
        /// <summary>
        /// Проверяет КИМы, удаляет не прошедшие проверку
        /// </summary>
        /// <param name="kims">Список проверяемых КИМов</param>
        /// <param name="correctedKims">КИМы, прошедшие проверку</param>
        /// <param name="showSuccess">Выводить ли сообщение об успешном импорте</param>
        /// <returns>Прошел ли файл проверку</returns>
        public bool ValidateEvvetiaPackage(IEnumerable<Tuple<string, byte[]>> kims, out List<Tuple<string, byte[]>> correctedKims,
            bool showSuccess)
        {
            // Assigned first, so the out list is empty rather than null when no key is usable.
            correctedKims = new List<Tuple<string, byte[]>>();
            bool result = false;

            var sk = Events.GetSymmetricKeyContainer();
            if (sk == null)
                Message(EvvetiaValidatorMessage.GetByCode(901).MessageType.GetDescription(", "), EvvetiaValidatorMessage.GetByCode(901).CheckResult, false, null);

            var examInfo = Events.GetAuditoriumInfo();
            // An expired key is still accepted here, unlike in the two-argument Validate, which
            // requires Imported.
            if (sk != null && ((sk.Status == Crypto.Interfaces.KeyLoadStatus.Imported && sk.SymmetricKey != null) || sk.Status == Crypto.Interfaces.KeyLoadStatus.Expired))
            {
                // An expired key falls back to the auditorium region and date; an imported one
                // supplies its own.
                int regionCode = sk.Status == Crypto.Interfaces.KeyLoadStatus.Expired ? examInfo.AuditoriumInfo.RegionCode : sk.SymmetricKey.RegionCode;
                DateTime examDate = sk.Status == Crypto.Interfaces.KeyLoadStatus.Expired ? examInfo.ExamDateDate : sk.SymmetricKey.ExamDate;

                int subjCode = examInfo.SubjectCode.SubjectCode;
                var keyFileName = Events.GetSymmetricKeyFileName();

                foreach (var evvetia in kims)
                {
                    using (MemoryStream stream = new MemoryStream(evvetia.Item2))
                    {
                        // A file whose header cannot be read is skipped without any message and
                        // never reaches correctedKims.
                        var header = _evvetiaCreator.ReadEvvetiaHeader(stream, EvvetiaValidationConst.Others);
                        if (header == null)
                            continue;
                        // The header gets the file name from the tuple so that messages in
                        // ValidateEvvetia name the right file.
                        header.EvvetiaHeader.FileName = evvetia.Item1;
                        //проверяет все КИМы
                        if (ValidateEvvetia(header.EvvetiaHeader, examDate, examInfo.AlternativeExamDate, regionCode, subjCode, keyFileName, Message, showSuccess))
                        {
                            correctedKims.Add(evvetia);
                            // Becomes true once any single file passes, regardless of how many
                            // others fail.
                            result = true;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Проверяет КИМы, удаляет не прошедшие проверку
        /// </summary>
        /// <param name="kims">Список проверяемых КИМов</param>
        /// <param name="showSuccess">Выводить ли сообщение об успешном импорте</param>
        /// <returns>Прошел ли файл проверку</returns>
        public bool Validate(ref IEnumerable<Tuple<string, EvvetiaHeader, Guid>> kims, bool showSuccess)
        {   
            HashSet<Tuple<string, EvvetiaHeader, Guid>> correctedKims = new HashSet<Tuple<string, EvvetiaHeader, Guid>>();

            #region Common

            // An empty or null list is reported as code 506 with the disc instructions, and the
            // method returns false.
            if (kims == null || !kims.Any())
            {
                var message = EvvetiaValidatorMessage.GetByCode(506);
                var cdInvalidMessage = new DataError { Title = message.MessageType.GetDescription(", "), RedText = message.MessageType.GetDescription(", "), Header = message.ToString(), Text = CdErrorText };

                Message(message.ToString(), message.CheckResult, true, cdInvalidMessage);
                return false;
            }

            var sk = Events.GetSymmetricKeyContainer();
            if (sk == null)
                Message(EvvetiaValidatorMessage.GetByCode(901).MessageType.GetDescription(", "), EvvetiaValidatorMessage.GetByCode(901).CheckResult, false, null);

            var examInfo = Events.GetAuditoriumInfo();
            #endregion

            // Only an imported key with a loaded SymmetricKey leads to checking. Any other key
            // state returns true with kims unchanged.
            if (sk != null && sk.Status == Crypto.Interfaces.KeyLoadStatus.Imported && sk.SymmetricKey != null)
            {
                int regionCode = sk.SymmetricKey.RegionCode;
                DateTime examDate = sk.SymmetricKey.ExamDate;
                int subjCode = examInfo.SubjectCode.SubjectCode;
                var keyFileName = Events.GetSymmetricKeyFileName();

                foreach (var evvetia in kims)
                {
                    if (ValidateEvvetia(evvetia.Item2, examDate, examInfo.AlternativeExamDate, regionCode, subjCode, keyFileName, Message, showSuccess))
                    {
                        correctedKims.Add(evvetia);
                    }
                }

                kims = correctedKims;
                return correctedKims.Any();
            }

            return true;
        }

        /// <summary>
        /// Проверяет один КИМ
        /// </summary>
        /// <param name="header">Заголовок КИМа</param>
        /// <param name="keyDate">Дата в симметричном ключе</param>
        /// <param name="alternativeExamDate">Альтернативная дата экзамена</param>
        /// <param name="regionCode">Код региона</param>
        /// <param name="subjCode">Код предмета</param>
        /// <param name="message">Действие по выводу ошибок</param>
        /// <param name="showSuccess">Выводить ли сообщение об успешном импорте</param>
        /// <returns>Прошел ли файл проверку</returns>
        public bool ValidateEvvetia(EvvetiaHeader header, DateTime keyDate, DateTime? alternativeExamDate, int regionCode, int subjCode, string keyFileName, Action<string, CheckRuleResult, bool, DataError> message, bool showSuccess)
        {
            // Codes and message lines build up across the three checks. A file can fail on several
            // at once, and all of them are reported together.
            string metadataErrorCode = null;
            string resultError = null;
            // The key date is compared as a full DateTime, but the alternative date only by
            // calendar day. A null alternative never matches, so the file then passes only if it
            // equals keyDate exactly.
            if (header.ExamDate != keyDate && alternativeExamDate != header.ExamDate.Date)
            {
                metadataErrorCode = "303";
                resultError = EvvetiaValidatorMessage.GetByCode(303) + Environment.NewLine;
            }
            if (header.Region != regionCode)
            {                
                // A region mismatch counts only when WaveCode is below 90 or above 100; for waves
                // 90 through 100 any region is accepted.
                if (Events.GetAuditoriumInfo().WaveCode <90 || Events.GetAuditoriumInfo().WaveCode >100)
                {
                    // The += on a null string starts the list, e.g. failing date and region gives
                    // "303, 304", and adding subject gives "303, 304, 305".
                    metadataErrorCode += metadataErrorCode == null ? "304" : ", 304";
                    resultError += EvvetiaValidatorMessage.GetByCode(304) + Environment.NewLine;
                }
            }
            if (header.SubjectCode != subjCode)
            {
                metadataErrorCode += metadataErrorCode == null ? "305" : ", 305";
                resultError += EvvetiaValidatorMessage.GetByCode(305) + Environment.NewLine;
            }

            string fileName = Path.GetFileName(header.FileName);
            // A non-empty resultError means at least one check failed.
            if (!string.IsNullOrEmpty(resultError))
            {
                // Region and subject are written two-digit with their names, e.g. region 7 becomes
                // "07 - " followed by the region name, and the date as dd.MM.yyyy.
                var dError = new DataError
                {
                    Title = "КИМ не соответствует экзамену",
                    RedText = string.Format("Файл КИМ {0} не соответствует экзамену.", fileName),
                    Header = resultError,
                    Text = string.Format(MetadataErrorText, metadataErrorCode, string.Format("{0} - {1}", header.Region.ToString("00"), header.Region.GetRegionName()), header.ExamDate.ToString("dd.MM.yyyy"), string.Format("{0} - {1}", header.SubjectCode.ToString("00"), header.SubjectCode.GetSubjectName()), fileName),
                };

                // The delegate is null-checked because callers may pass null; a failure returns
                // false whatever showSuccess says.
                message?.Invoke($"Файл {fileName}. Код ошибки {metadataErrorCode}. КИМ не соответствует экзамену.", CheckRuleResult.Invalid, true, dError);

                return false;
            }
            else if (showSuccess)
            {
                // Successful files are announced only on request, with CheckRuleResult.Ok and no
                // DataError.
                message?.Invoke($"Файл {fileName}. Загружен.", CheckRuleResult.Ok, true, null);
            }

            return true;
        }

        /// <summary>
        /// Проверяет соответствие заголовка КИМа текущему экзамену
        /// </summary>
        /// <param name="header">Заголовок КИМа</param>
        /// <returns>Прошел ли КИМ проверку</returns>
        public bool ValidateOG(EvvetiaHeader header)
        {
            // A null header is reported as code 302, the same code Validate uses when no disc was
            // selected.
            if (header == null)
            {
                this.Message(EvvetiaValidatorMessage.GetByCode(302).ToString(), EvvetiaValidatorMessage.GetByCode(302).CheckResult, true, null);
                return false;
            }
            var examInfo = Events.GetAuditoriumInfo();

            int regionCode = examInfo.AuditoriumInfo.RegionCode;
            var examDate = examInfo.ExamDateDate;
            int subjCode = examInfo.SubjectCode.SubjectCode;

            // A region mismatch is reported only for WaveCode below 90 and never fails the check,
            // so the method can still return true after this message.
            if(Events.GetAuditoriumInfo().WaveCode <90 && regionCode != header.Region)
            {
                Message(EvvetiaValidatorMessage.GetByCode(304).ToString(), EvvetiaValidatorMessage.GetByCode(304).CheckResult, true, null);
            }
            // Both dates are compared by calendar day, so a time component in the header does not
            // cause a 303.
            if (examDate.Date != header.ExamDate.Date && examInfo.AlternativeExamDate != header.ExamDate.Date)
            {
                this.Message(EvvetiaValidatorMessage.GetByCode(303).ToString(), EvvetiaValidatorMessage.GetByCode(303).CheckResult, true, null);
                return false; ;
            }
            // Reached only after the date check passes, so at most one failure code is reported
            // per call.
            if (subjCode != header.SubjectCode)
            {
                this.Message(EvvetiaValidatorMessage.GetByCode(305).ToString(), EvvetiaValidatorMessage.GetByCode(305).CheckResult, true, null);
                return false; ;
            }

            return true;
        }
    }
}
