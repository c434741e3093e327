// Stand-in for the maker's Evvetia.Crypto library (not served by any registry): the room a
// password key is opened for.
using System;

namespace Evvetia.Crypto.Infrastructure.KeyPassword.Entities
{
    public class DecodedPasswordArgument
    {
        public DateTime ExamDate { get; set; }

        public int RegionCode { get; set; }

        public int StationCode { get; set; }

        public int SubjectCode { get; set; }
    }
}
