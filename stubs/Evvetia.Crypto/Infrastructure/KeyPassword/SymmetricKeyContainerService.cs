// Stand-in for the maker's Evvetia.Crypto library (not served by any registry): derives the room's
// password from the password key file and the room. The password is the upper-case hex SHA-256 of
// the UTF-8 text "<key file text, code page 1251>|<exam date yyyyMMdd>|<region>|<station>|<subject>",
// returned in code page 1251.
using System.Security.Cryptography;
using System.Text;
using Evvetia.Common.AutofacImpl;
using Evvetia.Crypto.Infrastructure.KeyPassword.Entities;

namespace Evvetia.Crypto.Infrastructure.KeyPassword
{
    public class SymmetricKeyContainerService : ISymmetricKeyContainerService, IAutoRegystrySingle<ISymmetricKeyContainerService>
    {
        public byte[] GetPasswordKey(byte[] keyPassword, DecodedPasswordArgument argument)
        {
            var encoding = Encoding.GetEncoding(1251);
            var text = $"{encoding.GetString(keyPassword)}|{argument.ExamDate:yyyyMMdd}|{argument.RegionCode}|{argument.StationCode}|{argument.SubjectCode}";
            using (var sha = SHA256.Create())
            {
                var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text));
                var password = new StringBuilder(hash.Length * 2);
                foreach (var b in hash)
                    password.Append(b.ToString("X2"));
                return encoding.GetBytes(password.ToString());
            }
        }
    }
}
