using System.Windows.Forms;

namespace Evvetia.Kege.ExaminationComponent.Controls
{
    public partial class ButtonToRightLeftControl : UserControl
    {
    }
}
