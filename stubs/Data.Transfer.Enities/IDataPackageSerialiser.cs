// Stand-in for the maker's Data.Transfer.Enities library (not served by any registry): writes a
// data package and reads its description back.
using System.IO;

namespace Data.Transfer.Enities
{
    public interface IDataPackageSerialiser
    {
        void Serialize(DataPackage package, Stream stream);

        /// <summary>The package without its files (DataPackageItem is null).</summary>
        DataPackage ReadDataPackageMetadata(Stream stream);
    }
}
