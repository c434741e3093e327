/*
 * An ExportItem that also carries its WorkstationExam and a Size.
 */
using Evvetia.KEGE.Client.Core.Entity;

namespace Evvetia.KEGE.Client.Dto
{
	internal class Answer : ExportItem
	{
		public WorkstationExam WorkstationExam
		{
			get;
			set;
		}

		public long Size
		{
			get;
			set;
		}
	}
}
