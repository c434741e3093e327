// Stand-in for the maker's Data.Transfer.Enities library (not served by any registry): a file
// carried in a data package.
using System;

namespace Data.Transfer.Enities
{
    [Serializable]
    public class DataPackageItem
    {
        public string FileName { get; set; }

        public int SubjectCode { get; set; }

        public bool IsZip { get; set; }

        public bool WithEncryption { get; set; }

        public byte[] Data { get; set; }
    }
}
