/*
 * A HashVerification that hashes with MD5. Every constructor creates the algorithm, and two of
 * them also load files from a folder or from a list.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace Evvetia.KEGE.Client.Core.Verification
{
	public sealed class Md5Verification : HashVerification
	{
		private HashAlgorithm _md5;

		public Md5Verification()
		{
			CreateHash();
		}

		public Md5Verification(string examFolder) : this()
		{
			AddFiles(examFolder);
		}

		public Md5Verification(IEnumerable<string> files) : this()
		{
			AddFiles(files);
		}
		
		private void CreateHash()
		{
			_md5 = MD5.Create();
		}

		protected override string ComputeHash(string file)
		{
			// Reads the whole file into memory and returns the 16-byte digest as a 24-character
			// Base64 string.
			return Convert.ToBase64String(_md5.ComputeHash(ReadFile(file)));
		}


		/// <summary>
		/// Releases the MD5 instance; ComputeHash cannot be used after this.
		/// </summary>
		public override void Dispose()
		{
			if (_md5 != null)
				_md5.Dispose();
		}
	}
}
