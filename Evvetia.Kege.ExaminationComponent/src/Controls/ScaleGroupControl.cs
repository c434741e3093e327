using System;
using System.Drawing;
using System.Windows.Forms;
using Evvetia.Kege.ExaminationComponent.Properties;
using Evvetia.PdfViewer;

namespace Evvetia.Kege.ExaminationComponent.Controls
{
    /// <summary>
    /// Three stacked zoom buttons beside the task page: enlarge, reduce and reset to the default
    /// scale. The buttons only raise events; the host applies the zoom to the viewer and hands the
    /// resulting value back through SetZoomValue.
    /// </summary>
    public class ScaleGroupControl : UserControl
    {
        /// <summary>
        /// Zoom change per click, in percent.
        /// </summary>
        private const float ZOOM_STEP = 10;

        public event Action OnRefresh;
        public event Action<ZoomArgument> OnScaleUp;
        public event Action<ZoomArgument> OnScaleDown;

        private readonly ToolTip _toolTip = new ToolTip();

        /// <summary>
        /// The zoom value the viewer reported last.
        /// </summary>
        private float? _zoomValue;

        public ScaleGroupControl()
        {
            var up = CreateButton(Resources.ScaleUp, "Увеличить масштаб", (s, e) => ScaleUp());
            var down = CreateButton(Resources.ScaleDown, "Уменьшить масштаб", (s, e) => ScaleDown());
            var reset = CreateButton(Resources.ScaleToDefault1, "Сбросить масштаб", (s, e) => OnRefresh?.Invoke());
            // Docked to the top in reverse order, so they stand up, down, reset from the top.
            Controls.AddRange(new Control[] { reset, down, up });
        }

        public void SetZoomValue(float? value)
        {
            _zoomValue = value;
        }

        public void ScaleUp()
        {
            OnScaleUp?.Invoke(new ZoomArgument(ZOOM_STEP));
        }

        public void ScaleDown()
        {
            OnScaleDown?.Invoke(new ZoomArgument(-ZOOM_STEP));
        }

        private Button CreateButton(Image image, string toolTip, EventHandler click)
        {
            var button = new Button
            {
                Dock = DockStyle.Top,
                Size = new Size(44, 44),
                BackgroundImage = image,
                BackgroundImageLayout = ImageLayout.Center,
                FlatStyle = FlatStyle.Flat,
                UseVisualStyleBackColor = false,
            };
            button.FlatAppearance.BorderSize = 0;
            button.Click += click;
            _toolTip.SetToolTip(button, toolTip);
            return button;
        }
    }
}
