/*
 * Shared fields of exported items: region, Ppe, subject, exam date, FileName and FullFileName.
 * Answer, Blank and Package derive from it.
 */
using System;

using Evvetia.KEGE.Client.Core.Entity;

namespace Evvetia.KEGE.Client.Dto
{
	internal class ExportItem
	{
		public int Region
		{
			get;
			set;
		}

		public int Ppe
		{
			get;
			set;
		}

		public DateTime ExamDate
		{
			get;
			set;
		}

		public int Subject
		{
			get;
			set;
		}

		public string FileName
		{
			get;
			set;
		}

		public string FullFileName
		{
			get;
			set;
		}
	}
}
