using System;
using System.Windows.Forms;

namespace Evvetia.Kege.ExaminationComponent.Controls
{
    /// <summary>
    /// Application message filter that turns the mouse wheel over the owner into a scroll
    /// direction, once per notch: wheel away from the user gives Bottom (back to the first tasks),
    /// towards the user gives Top.
    /// </summary>
    public class ButtonRibbonMouseWheel : IMessageFilter
    {
        private const int WM_MOUSEWHEEL = 0x020A;
        private const int WHEEL_DELTA = 120;
        private readonly Control _owner;

        public event Action<MoveDirection> OnDirection;

        public ButtonRibbonMouseWheel(Control owner)
        {
            _owner = owner;
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_MOUSEWHEEL || _owner.IsDisposed || !_owner.Visible)
                return false;
            if (!_owner.RectangleToScreen(_owner.ClientRectangle).Contains(Control.MousePosition))
                return false;

            var delta = (short)((m.WParam.ToInt64() >> 16) & 0xFFFF);
            var notches = Math.Max(1, Math.Abs(delta) / WHEEL_DELTA);
            for (int i = 0; i < notches; i++)
            {
                OnDirection?.Invoke(delta > 0 ? MoveDirection.Bottom : MoveDirection.Top);
            }
            return true;
        }
    }
}
