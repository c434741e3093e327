/*
 * Holds either an encrypted symmetric key or a password blob loaded into the program, and the
 * constructor rejects both at once. It derives the key status and per-package passwords from them.
 * The key is kept only as serialized bytes in _symmetricKey: the setter serializes through
 * IBSerializer, and the getter deserializes on every read. KeyPassword is deserialized into
 * PasswordExchange entries. The GetPassword methods scan those entries, decode each password as
 * code page 1251 text and match its first or last two characters.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using CommonServiceLocator;
using Evvetia.Crypto.Infrastructure.KeyExchangeItems;
using Evvetia.Crypto.Infrastructure.KeyExchangeItems.KeyExchangeEntities;
using Evvetia.Crypto.Interfaces;
using Evvetia.Entities.Extensions;
using Evvetia.Entities.Packages;
using Evvetia.Extension;
using Evvetia.Serializer.Serializer;

namespace Evvetia.Kege.Datasource.Data
{
    public class SymmetricKeyContainer
    {
        /// <summary>
        /// Время загрузки ключа в программу
        /// </summary>
        public DateTime KeyUploadTime { get; set; }

        IBSerializer Serializer
        {
            // Resolved anew on each access, so the service locator must be configured before any
            // key or password property is read or set.
            get { return ServiceLocator.Current.GetInstance<IBSerializer>(); }
        }

        /// <summary>
        /// Симметричный ключ зашифрованный ОРД. Только для чтения
        /// </summary>
        public KeyExchangeMetadata SymmetricKey
        {
            get
            {
                KeyExchangeMetadata metadata = null;
                if (_symmetricKey != null)
                {
                    // Any deserialization failure is swallowed and the property reads null, which
                    // Status then treats as no key loaded.
                    try
                    {
                        metadata = Serializer.Deserialize<KeyExchangeMetadata>(_symmetricKey);
                    }
                    catch
                    {

                    }
                }
                return metadata;
            }
            set
            {
                // Cleared first, so a null value, or one the serializer fails on, leaves no key
                // stored.
                _symmetricKey = null;
                if (value != null)
                {
                    try
                    {
                        _symmetricKey = Serializer.Serialize(value);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Пароль для открытия пакетов ответов
        /// </summary>
        public byte[] KeyPassword { get; set; }

        /// <summary>
        /// Пароли для открывания файлов
        /// </summary>
        [XmlIgnore]
        public PasswordExchange[] PasswordExchange
        {
            get
            {
                // A missing or undeserializable blob yields an empty array, so the lookup loops
                // below find nothing and return null.
                if (KeyPassword == null) return new PasswordExchange[0];
                try
                {
                    return this.Serializer.Deserialize<PasswordExchange[]>(KeyPassword);
                }
                catch (Exception)
                {

                    return new PasswordExchange[0];
                }
            }

        }

        private byte[] _symmetricKey;

        /// <summary>
        /// At most one input may be non-empty; a key counts as non-empty only with at least one
        /// KeyExchanges entry. Key alone: KeyPassword becomes an empty array. Password alone: the
        /// key is cleared. Neither: both stay null and Status is None.
        /// </summary>
        public SymmetricKeyContainer(KeyExchangeMetadata symmetricKey, byte[] keyPassword)
        {
            //если параметры оба не пустые, то ошибка
            if (symmetricKey != null && symmetricKey.KeyExchanges != null && symmetricKey.KeyExchanges.Length > 0 && keyPassword != null && keyPassword.Length > 0)
            {
                throw new ArgumentException("Не может быть указан и ключ и пароль");
            }

            KeyUploadTime = DateTime.Now;
            //определяем, что загружен ключ и отчищаем пароль на открывание файлов
            if (symmetricKey != null && symmetricKey.KeyExchanges != null && symmetricKey.KeyExchanges.Length > 0)
            {
                SymmetricKey = symmetricKey;
                KeyPassword = new byte[0];
            }
            //определяем, что загружен пароль и отчищаем симметричный ключ
            if (keyPassword != null && keyPassword.Length > 0)
            {
                KeyPassword = keyPassword;
                SymmetricKey = null;
            }
        }

        /// <summary>
        /// Получает пароль для открытия пакетов ответов на основании номера пакета
        /// </summary>
        /// <returns></returns>
        public byte[] GetPasswordByPackNumber()
        {
            // Returns the first entry whose password, decoded as code page 1251, starts with the
            // Answer package prefix in its first two characters.
            foreach (var passwordExchange in this.PasswordExchange)
            {
                var prefix = PackageType.Answer.PackagetypePrefix();
                if (Encoding.GetEncoding(1251).
                    GetString(passwordExchange.PassWord).
                    Substring(0, 2) == prefix)
                {
                    return passwordExchange.PassWord;
                }
            }
            return null;
        }

        public byte[] GetPasswordByPackNumber(int packNumber)
        {
            foreach (var passwordExchange in this.PasswordExchange)
            {
                var packNumberStr = Encoding.GetEncoding(1251).
                    GetString(passwordExchange.PassWord);
                // An entry matches when its first two characters, passed through DeCompress, equal
                // packNumber and its last two characters equal the ExamVariant prefix.
                if (packNumberStr.Substring(0, 2).DeCompress() == packNumber &&
                    packNumberStr.Substring(packNumberStr.Length - 2, 2) ==
                    PackageType.ExamVariant.PackagetypePrefix())
                {
                    return passwordExchange.PassWord;
                }
            }
            return null;
        }

        public PasswordExchange GetPasswordByCD()
        {
            foreach (var passwordExchange in this.PasswordExchange)
            {
                // Returns the first entry, or null when there are none; the loop only serves as
                // first-or-null.
                return passwordExchange;
            }
            return null;
        }

        /// <summary>
        /// Текущее состояние ключа
        /// </summary>
        public KeyLoadStatus Status
        {
            get
            {
                // A stored key takes precedence over a password. An empty KeyPassword, as set when
                // a key is loaded, counts as no password.
                if (SymmetricKey != null)
                    return KeyLoadStatus.SymmetricKey;
                if (KeyPassword != null && KeyPassword.Length > 0)
                    return KeyLoadStatus.Password;
                return KeyLoadStatus.None;
            }
        }

        public byte[] PasswordDecoded { get; set; }
    }
}
