/*
 * Compares the hashes of an exam folder's files with the entries stored in a protocol file, and
 * turns the outcome into an (exam, message) pair with a ProtokolState. Execute must run first: it
 * feeds the files to the injected HashVerification and caches the resulting maps. Compare then
 * matches that cache against XmlFormatFile.Load. Because Execute clears the cache each time, one
 * instance can be reused across folders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Evvetia.KEGE.Client.Core.Protokol;

namespace Evvetia.KEGE.Client.Core.Verification
{
    public class CompareHash : ICompareHash, IDisposable
    {
        private readonly HashVerification _hash;
        /// <summary>
        /// Holds the hash results of the last Execute. Compare reads only this list, so calling
        /// Compare before Execute compares against an empty list.
        /// </summary>
        readonly List<MapVerification> _collection = new List<MapVerification>();

        public CompareHash(HashVerification hash)
        {
            _hash = hash;
        }

        public void Execute(IEnumerable<string> files)
        {
            _hash.AddFiles(files);

            _collection.Clear();
            // HashVerification.Execute is lazy, so each file is read and hashed here, when
            // AddRange enumerates it.
            _collection.AddRange(_hash.Execute());
        }

        public KeyValuePair<Tuple<string, string>, ProtokolState> Compare(string file)
        {
            IFormatFile formatFile = Protokol.XmlFormatFile.CreateFile(file);

            var maps = formatFile.Load();

            // Both sides are sorted by file name so that SequenceEqual pairs entries by position.
            // MapVerification.Equals compares only Hash, so equal hashes in the same name order
            // count as a match.
            var collection = _collection.OrderBy(s => s.File).ToArray();
            var loaded = maps.OrderBy(h => h.File).ToArray();

            // A protocol with exactly one entry counts as unverifiable and gives None before any
            // hash is compared.
            if (loaded.Length == 1)
                return new KeyValuePair<Tuple<string, string>, ProtokolState>(
                    new Tuple<string, string>(formatFile.Exam, $"Невозможно произвести проверку целостности записанных файлов. Повторите, пожалуйста, экспорт с данной станции КЕГЭ."),
                    ProtokolState.None);


            if (collection.SequenceEqual(loaded))
                return new KeyValuePair<Tuple<string, string>, ProtokolState>(
                    new Tuple<string, string>(formatFile.Exam, $"Успешно"),
                    ProtokolState.Success);

            // On a mismatch, the first entry whose name starts with "header" is looked up on each
            // side. If either is missing or the two hashes differ, the result is Warning.
            var headerOne = collection.FirstOrDefault(h => h.File != null && h.File.StartsWith("header"));
            var headerTwo = loaded.FirstOrDefault(h => h.File != null && h.File.StartsWith("header"));

            if (headerOne == null || headerTwo == null)
                return new KeyValuePair<Tuple<string, string>, ProtokolState>(
                    new Tuple<string, string>(formatFile.Exam, $"Невозможно проверить сведения об аудиозаписях. Повторите, пожалуйста, экспорт с данной станции КЕГЭ."),
                    ProtokolState.Warning);

            if (headerOne.Hash != headerTwo.Hash)
                return new KeyValuePair<Tuple<string, string>, ProtokolState>(
                    new Tuple<string, string>(formatFile.Exam, $"Невозможно проверить сведения об аудиозаписях. Повторите, пожалуйста, экспорт с данной станции КЕГЭ."),
                    ProtokolState.Warning);


            // The headers agree but other hashes differ: if any loaded entry is flagged IsDelete
            // the result is still Success, otherwise it is Error.
            var isDele = loaded.Count(s => s.IsDelete) > 0;

            return isDele ? 
                new KeyValuePair<Tuple<string, string>, ProtokolState>(
                    new Tuple<string, string>(formatFile.Exam, $"Успешно"),
                    ProtokolState.Success) :
                new KeyValuePair<Tuple<string, string>, ProtokolState>(
                    new Tuple<string, string>(formatFile.Exam, $"Аудиозапись повреждена или отсутствует на флеш-накопителе. Повторите, пожалуйста, экспорт с данной станции КЕГЭ."),                   
                    ProtokolState.Error);

        }


        /// <summary>
        /// Disposes the HashVerification passed to the constructor, so the caller hands ownership
        /// of it to this object.
        /// </summary>
        public void Dispose()
        {
            _hash?.Dispose();
        }
    }
}
