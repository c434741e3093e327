/*
 * Checks whether named files exist under drive\broken\folder, a path built once in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Evvetia.KEGE.Client.Core.Verification
{
	public sealed class BrokenVerification : IBrokenVerification
	{
		const string Broken = "broken";
		private readonly string _drive;


		public BrokenVerification(string drive, string folder)
		{
			// E.g. drive "E:\" and folder "exam1" give "E:\broken\exam1", and each file name is
			// combined onto that path.
			_drive = Path.Combine(drive, Broken, folder);
		}

		public bool IsExsistFile(string fileName)
        {
            return File.Exists(Path.Combine(_drive, fileName));
        }

		public bool ChechkFiles(IEnumerable<string> files)
		{
			var count = 0;

			foreach (var file in files)
			{
				if (IsExsistFile(file))
					count++;
			}

			// True only when every name exists. An empty sequence gives 0 == 0 and so returns
			// true.
			return count == files.Count();
		}
	}
}
