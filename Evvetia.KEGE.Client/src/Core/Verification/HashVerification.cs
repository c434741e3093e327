/*
 * Base class for hashing exam files. AddFiles replaces the current list with the files that
 * FilterFiles keeps. Execute yields a MapVerification of file name and hash for each file, and
 * subclasses choose the algorithm in ComputeHash.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Evvetia.KEGE.Client.Core.Verification
{
	public abstract class HashVerification : IVerification
	{
		protected readonly List<string> Files = new List<string>();

		/// <summary>
		/// Lazy: each file is read and hashed only when the sequence is enumerated, and only the
		/// bare file name is stored.
		/// </summary>
		public IEnumerable<MapVerification> Execute()
		{
			foreach (string file in Files)
				yield return new MapVerification { File = Path.GetFileName(file), Hash = ComputeHash(file) };
		}

		protected abstract string ComputeHash(string file);

		protected byte[] ReadFile(string file)
		{
			return File.ReadAllBytes(file);
		}

		public abstract void Dispose();

		public void AddFiles(string examFolder)
		{
			AddFiles(Directory.GetFiles(examFolder));
		}

		/// <summary>
		/// Replaces the list rather than appending to it, so each call starts afresh.
		/// </summary>
		public void AddFiles(IEnumerable<string> files)
		{
			Files.Clear();
			foreach (string file in FilterFiles(files))
				Files.Add(file);
		}

		protected virtual IEnumerable<string> FilterFiles(IEnumerable<string> files)
		{
			// Keeps extensions that begin with ".audio" or ".xd", so ".audio1" passes while
			// ".hash" files are never hashed.
			return files.Where(f => Path.GetExtension(f).StartsWith(".audio")  ||  Path.GetExtension(f).StartsWith(".xd"));
		}
		
	}
}
