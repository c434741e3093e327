/*
 * An application message filter that lets the user drag a handle control to move a panel's left
 * edge while its right edge stays fixed. Pressing the left button inside the handle's screen
 * rectangle starts a drag. Mouse moves made with only the left button held then move the panel's
 * left edge to the cursor's x. Releasing the button, or moving without it, ends the drag.
 * _startDrag carries this state from one message to the next.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Evvetia.Kege.ExaminationComponent.Extensions
{
    public class PanelFilter : IMessageFilter
    {
        private readonly Control _panel;
        private readonly Control _statusStrip;

        public PanelFilter(Control panel, Control statusStrip)
        {
            _panel = panel;
            _statusStrip = statusStrip;
        }

        private bool _startDrag = false;
        private Point _location;
        /// <summary>
        /// Win32 message identifiers for mouse move, left-button down and left-button up.
        /// </summary>
        private const int WM_MOUSEMOVE = 0x0200;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONUP = 0x0202;

        public int StopPontMin { get; set; }
        public int MinWidth { get; set; }

        public bool PreFilterMessage(ref Message m)
        {
            // During a drag every message resets the cursor to the horizontal resize arrows.
            if (_startDrag)
                Cursor.Current = Cursors.SizeWE;

            if (m.Msg == WM_LBUTTONDOWN)
            {
                _location = Control.MousePosition;

                // Treats the handle's Location as a point in _panel's client coordinates when
                // mapping it to the screen.
                var screenCorrdinates = _panel.PointToScreen(_statusStrip.Location);
                var rectangle = new Rectangle(screenCorrdinates.X, 
                                              screenCorrdinates.Y, 
                                              _statusStrip.Width, 
                                              _statusStrip.Height);
                if (rectangle.Contains(new Point(_location.X, _location.Y)))
                {
                    _startDrag = true;
                    // Records the width only at the first drag start, so Tag keeps the original
                    // width.
                    if (_panel.Tag == null)
                        _panel.Tag = _panel.Width;
                }
            }

            if (m.Msg == WM_LBUTTONUP)
            {
                _startDrag = false;
            }

            if (m.Msg == WM_MOUSEMOVE && _startDrag)
            {
                Point cur = Control.MousePosition;

                // WParam carries the mouse key-state flags; 1 means left button alone, and any
                // other state ends the drag.
                if (m.WParam != new IntPtr(1))
                {
                    _startDrag = false;
                    return false;
                }
                // Moves at or left of the StopPontMin screen x are passed on without resizing.
                if (cur.X <= StopPontMin) return false;
                // Screen x of the panel's left edge minus cursor x. Example: edge at 400 and
                // cursor at 380 gives dif = 20, so the panel moves 20 left and widens by 20.
                var dif = _panel.Parent.PointToScreen(_panel.Location).X - cur.X;

                // A negative dif means the cursor is right of the edge, so the panel shrinks. Returning
                // true swallows the move and keeps the width at or above MinWidth.
                if (MinWidth > _panel.Size.Width + dif && dif < 0)
                {
                    return true;
                }

                var p = _panel.Parent.PointToScreen(_panel.Location);
                dif = p.X - cur.X;

                // Moving left by dif and widening by dif keeps the right edge at the same place.
                _panel.Location = new Point(_panel.Location.X - dif, _panel.Location.Y);
                _panel.Size = new Size(_panel.Size.Width + dif, _panel.Size.Height);

                _location = Control.MousePosition;

                // Consuming the move keeps it from reaching the control under the cursor.
                return true;
            }

            return false;
            
        }
    }
}
