/*
 * Decrypts encrypted KIM files one at a time, either from disk by header or from in-memory
 * packages, and collects the readable results in Container. Each item is decrypted on a pool task
 * while the caller blocks on a fresh manual-reset handle for at most 30 seconds. EvvetiaDecrypted
 * sets that handle and raises Message, reporting either success or a code 301 error built from
 * _currentEvvetia. Before Decrypt is called, the key status from AppConfigContainer decides
 * between two paths: a serialized key exchange that yields a system identity, or a password set on
 * the crypto service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Infrastructure;
using Evvetia.Creator;
using Evvetia.Crypto.Infrastructure.Extensions;
using Evvetia.Crypto.Interfaces;
using Evvetia.Crypto.Interfaces.Entities;
using Evvetia.Entities.Entity;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.Serializer.Serializer;
using Evvetia.ValidationMessage;
using Evvetia.ValidationMessage.Enums;
using Files.Core;
using Evvetia.Common;

namespace Evvetia.KEGE.Client.Services
{
    public class EvvetiaDataService : IEvvetiaDataService
    {
        #region Fields
        
        private readonly ICryptoService _cryptoService;
        private readonly Evvetia.Creator.ReadWriteCryptoEvvetia.ICryptoEvvetiaCreator _cryptoEvvetiaCreator;
        private readonly IBSerializer _serializer;
        private readonly IEvvetiaCreator _voiceEvvetia;
        /// <summary>
        /// Header of the file being decrypted. DecryptFiles sets it before starting each task, and
        /// it is read only to fill in the 301 error details.
        /// </summary>
        private EvvetiaHeader _currentEvvetia;
        /// <summary>
        /// Operator text for error 301. Its five placeholders receive region, exam date, subject,
        /// file name and key name. All five are null when no header is known, and string.Format
        /// renders those as empty.
        /// </summary>
        private const string ErrorDecriptErrorText = "Пригласите технического специалиста. \r\n\r\nДальнейшие действия:\r\n1. Выполните перезапуск станции КЕГЭ и повторите чтение КИМ по кнопке «Прочитать КИМ» после активации ключа доступа к ЭМ токеном члена ГЭК.\r\n2. Если проблема не решена, обратитесь на горячую линию, сообщив информацию, выведенную в окне с ошибкой, используемом способе доставки ЭМ в регионе и выполненных действиях.\r\n\r\nПри обращении на горячую линию необходимо сообщить следующие сведения:\r\n\tКод ошибки: «301»\r\n\tРегион КИМ: {0}\r\n\tДата экзамена КИМ: {1}\r\n\tКод предмета КИМ: {2}\r\n\tНаименование файла КИМ: {3}\r\n\tНаименование ключа: {4}";

        #endregion

        /// <summary>
        /// Starts with an empty handler, so raising it with no subscribers cannot throw a
        /// NullReferenceException.
        /// </summary>
        public event Action<string, CheckRuleResult, DataError> Message = (a, b, c) => { };

        /// <summary>
        /// Replaced for every item by DecryptFiles or DecryptPackage. Setting it releases the
        /// loop's wait for the current item.
        /// </summary>
        private EventWaitHandle waitHandler;

        #region ctor
        public EvvetiaDataService(IEvvetiaCreator voiceEvvetia, ICryptoService cryptoService, Evvetia.Creator.ReadWriteCryptoEvvetia.ICryptoEvvetiaCreator cryptoEvvetiaCreator, IBSerializer serializer)
        {
            _voiceEvvetia = voiceEvvetia;
            // Created once, then cleared at the start of each batch.
            Container = new EvvetiaDataContainer();
            _cryptoService = cryptoService;
            _cryptoEvvetiaCreator = cryptoEvvetiaCreator;
            _serializer = serializer;
        }
        #endregion

        #region Properties
        public EvvetiaDataContainer Container { get; private set; }
        #endregion

        #region IKIMService Members
        /// <summary>
        /// Callback at the end of every decryption attempt. It receives the plaintext, or null on
        /// failure, and must set waitHandler on every path, or the loop waits the full 30 seconds.
        /// </summary>
        public void EvvetiaDecrypted(byte[] evvetia, string evvetiaName)
        {
            // A buffer whose first four bytes read as -1 also counts as a failure. A buffer
            // shorter than four bytes makes BitConverter throw; DecryptProcess catches that and
            // calls back again with null.
            if (evvetia == null || BitConverter.ToInt32(evvetia, 0) == -1)
            {
                // Copied to a local so that the next loop iteration reassigning _currentEvvetia cannot
                // change the details reported after the handle is set.
                var current = _currentEvvetia;
                // Releases the waiting loop first, so the loop moves on while the error is still
                // being reported.
                waitHandler.Set();

                var errorEvvetiaValidator = EvvetiaValidatorMessage.GetByCode(301);
                string region = null;
                string examDate = null;
                string subject = null;
                string fileName = null;
                string keyName = null;

                if (current != null)
                {
                    // The 00 format pads a one-digit code, so region 7 becomes "07 - " followed by
                    // its name.
                    region = string.Format("{0:00} - {1}", current.Region, current.Region.GetRegionName());
                    examDate = current.ExamDate.ToString("dd.MM.yyyy");
                    subject = string.Format("{0:00} - {1}", current.SubjectCode, current.SubjectCode.GetSubjectName());
                    fileName = Path.GetFileName(current.FileName);
                    var keyFileName = Events.GetSymmetricKeyFileName();
                    // The key name is left empty when no symmetric key file name is available.
                    keyName = keyFileName == null ? string.Empty : Path.GetFileName(keyFileName);
                }

                DataError dataError = new DataError { Title = "Код 301. КИМ не расшифрован", RedText = $"Файл КИМ {evvetiaName} не может быть расшифрован.", Header = "Код ошибки 301. КИМ не расшифрован.", Text = string.Format(ErrorDecriptErrorText, region, examDate, subject, fileName, keyName) };

                Message($"Файл {evvetiaName}. {errorEvvetiaValidator}", errorEvvetiaValidator.CheckResult, dataError);
                return;
            }
            
            try
            {
                // If ReadEvvetia returns null, nothing is added and no message is raised, but the
                // finally block still releases the wait.
                var voiceEvvetia = _voiceEvvetia.ReadEvvetia(evvetia);
                if (voiceEvvetia != null)
                {
                    Container.Add(voiceEvvetia);
                    Message($"КИМ {voiceEvvetia.Region:00}_{voiceEvvetia.VariantCode}_{voiceEvvetia.SubjectCode:00}_{voiceEvvetia.ExamDate:dd.MM.yyyy} расшифрован успешно.", CheckRuleResult.Success, null);
                }
            }
            catch (Exception ex)
            {
                // Parse failures are logged rather than reported as error 301.
                AutofacBuilder.Get<ILogger>().Error(ex, true);
            }
            finally
            {
                waitHandler.Set();
            }
        }

        /// <summary>
        /// Runs on a pool task; Item1 is the display name, Item2 the header whose FileName is read.
        /// Any exception becomes a 301 error through EvvetiaDecrypted(null).
        /// </summary>
        private void DecryptProcess(Tuple<string,EvvetiaHeader,Guid> state)
        {
            try
            {
                // The whole file is read into memory, and the stream is closed before Decrypt is
                // reached.
                using (var stream = new FileStream(state.Item2.FileName, FileMode.Open, FileAccess.Read))
                {
                    var cipherEvvetia = _cryptoEvvetiaCreator.ReadCryptoEvvetia(FileExtension.ReadFully(stream, true));
                    var decryptedKey = GetKey();
                    byte[] evvetia = null;
                    int? sysIdentity = null;

                    // The key status is read again here, so it must still match the status GetKey
                    // saw.
                    switch (AppConfigContainer.IsKeyToDecryptEvvetiaLoad())
                    {
                        case KeyLoadStatus.KeyExchangeLoad:
                            // The key-exchange bytes are deserialized and turned into a CSP key
                            // with the service's certificate. Its SystemIdentity is then passed to
                            // Decrypt.
                            sysIdentity = _serializer.Deserialize<Crypto.Infrastructure.KeyExchangeItems.KeyExchangeEntities.KeyExchange>(decryptedKey).ToCspKey(_cryptoService.GetCertificate()).SystemIdentity;
                            break;
                        case KeyLoadStatus.PasswordLoaded:
                            // The password bytes are decoded with code page 1251 before
                            // SetPassword. The package variant instead passes the raw bytes.
                            var password = Encoding.GetEncoding(1251).GetString(decryptedKey);
                            _cryptoService.SetPassword(password);
                            break;
                    }

                    // sysIdentity stays null in password mode and for any other key status.
                    evvetia = _cryptoService.Decrypt(cipherEvvetia.EncryptedEvvetia, cipherEvvetia.OriginalHash, sysIdentity);
                    EvvetiaDecrypted(evvetia, state.Item1);
                }
            }
            catch
            {
                EvvetiaDecrypted(null, state.Item1);
            }
        }
        public bool DecryptFiles(IEnumerable<Tuple<string, EvvetiaHeader, Guid>> evvetiaOnDisk)
        {
            Container.Clear();
            foreach (var cipherkim in evvetiaOnDisk)
            {
                // A new unsignaled handle per item, so a set from the previous item cannot release
                // this wait.
                waitHandler = new EventWaitHandle(false, EventResetMode.ManualReset);
                // Assigned before the task starts, so a 301 report names this file.
                _currentEvvetia = cipherkim.Item2;
                Task.Factory.StartNew(() => DecryptProcess(cipherkim));
               
                // Ждём завершения обработки
                waitHandler.WaitOne(TimeSpan.FromSeconds(30));
            }

            // True if at least one KIM was added, even when others failed or timed out.
            return !Container.IsEmpty;
        }

        /// <summary>
        /// Returns key material for the current load status: the first configured exchange key,
        /// serialized, or the stored password bytes. For any other status it returns null, and
        /// decryption then runs with no system identity and no password set.
        /// </summary>
        private byte[] GetKey()
        {
            switch (AppConfigContainer.IsKeyToDecryptEvvetiaLoad())
            {
                case KeyLoadStatus.KeyExchangeLoad:
                {
                    var keys = AppConfigContainer.GetKey().ToList();
                    return _serializer.Serialize(keys?.FirstOrDefault());
                }
                case KeyLoadStatus.PasswordLoaded:
                    return AppConfigContainer.GetPasswordKey();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Package variant: the data is already in memory; any exception becomes a 301 error
        /// through EvvetiaDecrypted(null).
        /// </summary>
        private void DecryptProcess(string evvetiaIndex, byte[] data)
        {
            try
            {
                var cipherEvvetia = _cryptoEvvetiaCreator.ReadCryptoEvvetia(data);
                var decryptedKey = GetKey();
                byte[] evvetia = null;
                int? sysIdentity = null;

                switch (AppConfigContainer.IsKeyToDecryptEvvetiaLoad())
                {
                    case KeyLoadStatus.KeyExchangeLoad:
                        sysIdentity = _serializer.Deserialize<Crypto.Infrastructure.KeyExchangeItems.KeyExchangeEntities.KeyExchange>(decryptedKey).ToCspKey(_cryptoService.GetCertificate()).SystemIdentity;
                        break;
                    case KeyLoadStatus.PasswordLoaded:
                        // Unlike the file variant, this passes the key bytes straight to
                        // SetPassword without decoding them.
                        _cryptoService.SetPassword(decryptedKey);
                        break;
                }

                evvetia = _cryptoService.Decrypt(cipherEvvetia.EncryptedEvvetia, cipherEvvetia.OriginalHash, sysIdentity);
                EvvetiaDecrypted(evvetia, evvetiaIndex);
            }
            catch
            {
                EvvetiaDecrypted(null, evvetiaIndex);
            }
        }

        /// <summary>
        /// Same sequential 30-second wait per item as DecryptFiles; _currentEvvetia is not updated
        /// here.
        /// </summary>
        public bool DecryptPackage(IEnumerable<Tuple<string, byte[]>> kims)
        {
            Container.Clear();

            foreach (var evvetia in kims)
            {
                waitHandler = new EventWaitHandle(false, EventResetMode.ManualReset);
                // Item1 is the name shown in messages and Item2 the encrypted bytes.
                Task.Factory.StartNew(() => DecryptProcess(evvetia.Item1, evvetia.Item2));

                // Ждём завершения обработки
                waitHandler.WaitOne(TimeSpan.FromSeconds(30));
            }

            // The result has the same meaning as in DecryptFiles: at least one KIM was read.
            return !Container.IsEmpty;
        }

        #endregion
    }
}
