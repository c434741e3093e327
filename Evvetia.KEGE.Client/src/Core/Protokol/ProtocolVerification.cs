/*
 * Builds and checks a hash protocol for an exported exam folder. Execute stores the hashes
 * produced by a verification, and Save writes them through XmlFormatFile together with the
 * auditorium details. Compare recomputes MD5 hashes for the folder, matches them against the
 * stored protocol, and writes IsOk, Change and IsDelete marks back into the file. _mapsHash is the
 * state these methods share, so Save writes nothing useful unless Execute ran first.
 */
using System;
using System.IO;
using System.Linq;
using Evvetia.Common.Services;
using Evvetia.KEGE.Client.Core.VersionConfiguration;
using Evvetia.KEGE.Client.Core.Verification;

namespace Evvetia.KEGE.Client.Core.Protokol
{
    public class ProtocolVerification : IProtocolVerification
    {
        public const string SuccessString = "Успешно";
        public const string HeaderErrorString = "Невозможно проверить сведения об аудиозаписях. Повторите, пожалуйста, экспорт с данной станции КЕГЭ.";
        public const string AudioErrorString = "Аудиозапись повреждена или отсутствует на флеш-накопителе. Повторите, пожалуйста, экспорт с данной станции КЕГЭ.";
        public const string FileErrorString = "Невозможно произвести проверку целостности записанных файлов. Повторите, пожалуйста, экспорт с данной станции КЕГЭ.";

        private readonly IFormatFile _source;
        private readonly string _driveFolder;
        private readonly string _name;

        private string ExamName => _name;
        private string FilePath => Path.Combine(_driveFolder, FileVerification);

        /// <summary>
        /// Starts empty, so calling Save before Execute writes a protocol with no items.
        /// </summary>
        private System.Collections.Generic.IEnumerable<MapVerification> _mapsHash = Enumerable.Empty<MapVerification>();

        public ProtocolVerification(string folder)
        {
            _driveFolder = folder;
            // The folder name becomes the root Name attribute, which lets AddValue(ExamName, …)
            // mark the root element.
            _name = new DirectoryInfo(_driveFolder).Name;            
            // Read only when the file already exists; Save fills and writes it, while Compare
            // reads the file through Load.
            _source = new XmlFormatFile(FilePath, File.Exists(FilePath));
        }

        public void Execute(IVerification verification)
        {
            // Replaces the stored hashes instead of merging with earlier ones.
            _mapsHash = verification.Execute();
        }

        public void Save()
        {
            _source.Save(_mapsHash, ExamName, Loggers.Events.GetAuditoriumInfo());
        }

        /// <summary>
        /// Sorting both sides by file name lets SequenceEqual compare item by item, using the
        /// element type's equality. If they differ, header and file items are judged separately.
        /// </summary>
        public ProtokolState Compare()
        {
            ProtokolState ps = ProtokolState.Error;
            // This overwrites _mapsHash with fresh hashes, so a later Save would write the new
            // values.
            Execute(new Md5Verification(_driveFolder));
            var oldHash = _source.Load().OrderBy(s => s.File).ToArray();
            var newHash = _mapsHash.OrderBy(s => s.File).ToArray();

            if (oldHash.SequenceEqual(newHash))
            {
                // On a full match, the root gets Success=True and each item gets IsOk=True; every
                // AddValue call rewrites the file.
                CompareFiles(oldHash);
                return ProtokolState.Success;
            }

            // A changed header does not count as an error. Its stored hash is replaced by the new
            // one and flagged Change=True, and the state becomes Warning.
            if (oldHash.FirstOrDefault(h => h.File.StartsWith("header")).Hash != newHash.FirstOrDefault(h => h.File.StartsWith("header")).Hash)
            {
                ChangeHash("header", newHash.FirstOrDefault(h => h.File.StartsWith("header")).Hash);
                ps = ProtokolState.Warning;
            }

            // Non-header items are matched by name and hash wherever they sit, not by position.
            var oldMaps = oldHash.Where(h => !h.File.StartsWith("header")).ToArray();
            var newMaps = newHash.Where(h => !h.File.StartsWith("header")).ToArray();
            var isError = false;

            // Only items from the stored protocol get marks. For example, stored a,b against new
            // a,b′ marks a True and b False and sets isError.
            for (int i = 0; i < oldMaps.Length; i++)
            {
                if (EqualsHash(oldMaps[i], newMaps))
                {
                    AddValue(oldMaps[i].File, new System.Collections.Generic.KeyValuePair<string, string>("IsOk", bool.TrueString));
                }
                else
                {
                    isError = true;
                    AddValue(oldMaps[i].File, new System.Collections.Generic.KeyValuePair<string, string>("IsOk", bool.FalseString));
                }
            }

            if (isError)
            {
                // A count mismatch means files are missing or added. diff holds the stored names
                // absent from the new set, and if BrokenVerification accepts them they are marked
                // IsDelete and BrokenError is returned.
                if (oldMaps.Length != newMaps.Length)
                {
                    var info = new DirectoryInfo(_driveFolder);
                    var record = new BrokenVerification(info.Root.Name, info.Name);

                    var diff = oldMaps.Select(s => s.File).Except(newMaps.Select(s => s.File));

                    if (record.ChechkFiles(diff))
                    {
                        foreach (var file in diff)
                            AddValue(file, new System.Collections.Generic.KeyValuePair<string, string>("IsDelete", bool.TrueString));

                        return ProtokolState.BrokenError;
                    }
                }
                
                // A failed item overrides an earlier Warning.
                ps = ProtokolState.Error;
            }
            // ps starts as Error, so a mismatch that changes neither the header nor any stored
            // item still returns Error. An extra new file is one such case.
            return ps;
        }

        /// <summary>
        /// Linear search: an item counts as intact only if some new entry has both the same name
        /// and the same hash.
        /// </summary>
        private bool EqualsHash(MapVerification verification, MapVerification[] compareFiles)
        {
            foreach (var file in compareFiles)
            {
                if (file.File == verification.File && file.Hash == verification.Hash)
                {
                    return true;
                }
            }

            return false;
        }

        private void CompareFiles(MapVerification[] oldHash)
        {
            AddValue(ExamName, new System.Collections.Generic.KeyValuePair<string, string>("Success", bool.TrueString));

            foreach (var s in oldHash)
            {
                AddValue(s.File, new System.Collections.Generic.KeyValuePair<string, string>("IsOk", bool.TrueString));
            }
        }

        /// <summary>
        /// Each call also saves the XML file, so marking n items writes the file n times.
        /// </summary>
        public void AddValue(string key, System.Collections.Generic.KeyValuePair<string, string> pair)
        {
            _source.AddAttributeValue(key, pair.Key, pair.Value);
        }

        public void ChangeHash(string key, string hash)
        {
            _source.ChangeHash(key, hash);
        }

        /// <summary>
        /// Static initialisation computes the name once, on first use of the type, and keeps it for
        /// the life of the process.
        /// </summary>
        public static string FileVerification = CreateFileName();

        /// <summary>
        /// Создает имя файла
        /// </summary>
        /// <returns>Строку с именем</returns>
        private static string CreateFileName()
        {
            var ai = Loggers.Events.GetAuditoriumInfo().AuditoriumInfo;
            // IsUseCsp selects the EGE or OGE tag. Region 77, subject 1, station 1, auditorium 2
            // and place 3 give HASH_EGE_77_01_<yyyyMMdd>_0001_0002_003.hash.
            return $"HASH_{(VersionConfiguration.VersionConfiguration.IsUseCsp ? "EGE" : "OGE")}_{ai.RegionCode:00}_{Loggers.Events.GetAuditoriumInfo().SubjectCode.SubjectCode:00}_{((DatasourceEnity)ai).Date:yyyyMMdd}_{ai.StationCode:0000}_{ai.AuditoriumCode:0000}_{ai.PositionNumber:000}.hash";
        }
    }
}
