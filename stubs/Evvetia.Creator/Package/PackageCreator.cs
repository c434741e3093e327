// Stand-in for the maker's Evvetia.Creator library (not served by any registry): reads the KIM
// files of a package in the stand-in's format (told in PackageArchive.cs), either the package
// opened by the constructor or a full package by its path.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Evvetia.Entities.Packages;

namespace Evvetia.Creator.Package
{
    public class PackageCreator : IDisposable
    {
        private readonly Stream _stream;

        public PackageCreator()
        {
        }

        public PackageCreator(string path, FileMode mode, FileAccess access)
        {
            _stream = new FileStream(path, mode, access);
        }

        /// <summary>The metadata of the opened package, null when it has none.</summary>
        public PackageMetadata ReadMetadataPackage()
        {
            _stream.Position = 0;
            return PackageArchive.ReadMetadata<PackageMetadata>(ZipContent.Read(_stream), true);
        }

        /// <summary>Every KIM file of the opened package, by its file name.</summary>
        public EvvetiaPackage ReadEvvetiaPackage()
        {
            _stream.Position = 0;
            return new EvvetiaPackage
            {
                PackageEvvetia = PackageArchive.Content(ZipContent.Read(_stream))
                    .Select(f => new PackageEvvetia { FileName = Path.GetFileName(f.Key), Evvetia = f.Value })
                    .ToList()
            };
        }

        /// <summary>The KIM files of a full package, grouped by exam and region.</summary>
        public IEnumerable<Tuple<Guid, int, IEnumerable<PackageEvvetia>>> ReadEvvetiaPackageFromFullPackage(string path, PackageType packageType)
        {
            return ReadEvvetiaPackageFromFullPackage(path, packageType, null);
        }

        /// <summary>
        /// As above, for the listed regions only; an empty or null list takes them all. The
        /// stand-in's packages hold only the variants' files, whatever the package type asked.
        /// </summary>
        public IEnumerable<Tuple<Guid, int, IEnumerable<PackageEvvetia>>> ReadEvvetiaPackageFromFullPackage(string path, PackageType packageType, IEnumerable<int> regionCodes)
        {
            var regions = regionCodes?.ToList() ?? new List<int>();
            Dictionary<string, byte[]> files;
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                files = ZipContent.Read(stream);

            var result = new List<Tuple<Guid, int, IEnumerable<PackageEvvetia>>>();
            foreach (var entry in PackageArchive.Content(files))
            {
                var parts = entry.Key.Split('/');
                if (parts.Length != 3 || !Guid.TryParse(parts[0], out var exam) || !int.TryParse(parts[1], out var region))
                    continue;
                if (regions.Count > 0 && !regions.Contains(region))
                    continue;

                var group = result.FirstOrDefault(g => g.Item1 == exam && g.Item2 == region);
                if (group == null)
                {
                    group = Tuple.Create(exam, region, (IEnumerable<PackageEvvetia>)new List<PackageEvvetia>());
                    result.Add(group);
                }
                ((List<PackageEvvetia>)group.Item3).Add(new PackageEvvetia { FileName = parts[2], Evvetia = entry.Value });
            }
            return result;
        }

        public void Dispose()
        {
            _stream?.Dispose();
        }
    }
}
