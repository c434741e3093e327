/*
 * Default IBehavior: ExamTime is -1, GetStation returns default(Station), the header is
 * WhiteSmoke, and the instruction and melody pages are on. Only PageBody can be set.
 */
using System.Drawing;
using Plugins;

namespace Evvetia.KEGE.Client.Wizard.View.Plugin
{
    /// <summary>
    /// Реализация просмотра КИМа на стандартном экзамене
    /// </summary>
    public class StandartBehavior : IBehavior
    {
        public int ExamTime
        {
            get { return -1; }
        }
       
        public Station GetStation()
        {
            return default(Station);
        }


        public Color PageBody { get; set; }

        public Color PageHeader
        {
            get { return Color.WhiteSmoke; }
        }

        public bool PageInstruction
        {
            get { return true; }
        }

        public bool PageMelody
        {
            get { return true; }
        }
    }
}
