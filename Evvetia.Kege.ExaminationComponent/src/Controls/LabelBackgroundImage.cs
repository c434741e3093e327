/*
 * RoundedRectangle builds closed GraphicsPath outlines whose chosen corners are rounded. Every
 * overload passes its arguments on to the six-argument Create, defaulting to all corners and a
 * radius of 5. LabelBackgroundImage is a Label that exposes BackgroundImage to the designer. After
 * normal painting it draws such an outline in BorderColor, inset by BorderMagin.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Evvetia.Kege.ExaminationComponent.Controls
{
    public abstract class RoundedRectangle
    {
        #region RectangleCorners
        /// <summary>
        /// Values are single bits so corners combine with |; All is 15.
        /// </summary>
        public enum RectangleCorners
        {
            None = 0,
            TopLeft = 1,
            TopRight = 2,
            BottomLeft = 4,
            BottomRight = 8,
            All = TopLeft | TopRight | BottomLeft | BottomRight
        }
        #endregion

        /// <summary>
        /// Traces the outline clockwise from the top-left corner. Each corner is either a quarter
        /// arc in a 2×radius box or two straight segments through the square corner, and straight
        /// edges join the corners. Example: x=0, y=0, width=100, height=40, radius=5 gives r2=10.
        /// The top-left arc sits in box (0,0,10,10), the top edge runs (5,0)→(95,0), and the
        /// top-right arc sits in box (90,0,10,10). Keeping 2×radius within width and height keeps
        /// each straight edge running forward.
        /// </summary>
        public static GraphicsPath Create(int x, int y, int width, int height, int radius, RectangleCorners corners)
        {
            // xw and yh are the right and bottom edges. xr, yr, xwr and ybr are where arcs meet
            // the straight edges. xwr2 and ybr2 are the origins of the right and bottom arc boxes.
            int xw = x + width;
            int yh = y + height;
            int xwr = xw - radius;
            int ybr = yh - radius;
            int xr = x + radius;
            int yr = y + radius;
            int r2 = radius * 2;
            int xwr2 = xw - r2;
            int ybr2 = yh - r2;

            var p = new GraphicsPath();
            p.StartFigure();

            // Masking with & lets any mix of flags select this corner.
            if ((RectangleCorners.TopLeft & corners) == RectangleCorners.TopLeft)
                p.AddArc(x, y, r2, r2, 180, 90);
            else
            {
                // A square corner goes up to the corner and across to the tangent point, so the
                // next edge starts where an arc would have ended.
                p.AddLine(x, yr, x, y);
                p.AddLine(x, y, xr, y);
            }

            p.AddLine(xr, y, xwr, y);

            if ((RectangleCorners.TopRight & corners) == RectangleCorners.TopRight)
                p.AddArc(xwr2, y, r2, r2, 270, 90);
            else
            {
                p.AddLine(xwr, y, xw, y);
                p.AddLine(xw, y, xw, yr);
            }

            p.AddLine(xw, yr, xw, ybr);

            if ((RectangleCorners.BottomRight & corners) == RectangleCorners.BottomRight)
                p.AddArc(xwr2, ybr2, r2, r2, 0, 90);
            else
            {
                p.AddLine(xw, ybr, xw, yh);
                p.AddLine(xw, yh, xwr, yh);
            }

            p.AddLine(xwr, yh, xr, yh);

            if ((RectangleCorners.BottomLeft & corners) == RectangleCorners.BottomLeft)
                p.AddArc(x, ybr2, r2, r2, 90, 90);
            else
            {
                p.AddLine(xr, yh, x, yh);
                p.AddLine(x, yh, x, ybr);
            }

            p.AddLine(x, ybr, x, yr);

            // Joins the last point, (x, yr), back to the start of the figure.
            p.CloseFigure();
            return p;
        }

        public static GraphicsPath Create(Rectangle rect, int radius, RectangleCorners c)
        {
            return Create(rect.X, rect.Y, rect.Width, rect.Height, radius, c);
        }

        public static GraphicsPath Create(int x, int y, int width, int height, int radius)
        {
            return Create(x, y, width, height, radius, RectangleCorners.All);
        }

        public static GraphicsPath Create(Rectangle rect, int radius)
        {
            return Create(rect.X, rect.Y, rect.Width, rect.Height, radius);
        }

        public static GraphicsPath Create(int x, int y, int width, int height)
        {
            // Radius 5 with all four corners rounded.
            return Create(x, y, width, height, 5);
        }

        public static GraphicsPath Create(Rectangle rect)
        {
            return Create(rect.X, rect.Y, rect.Width, rect.Height);
        }
    }


    public class LabelBackgroundImage : Label
    {
        /// <summary>
        /// Overridden only to add attributes, so the property shows and is saved in the designer.
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override Image BackgroundImage
        {
            get => base.BackgroundImage;
            set => base.BackgroundImage = value;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The 1 subtracted from each size keeps the right and bottom strokes inside the client
            // area. Example: Width 100 with zero margins gives a path width of 99, ending on pixel
            // column 99.
            var borderPath = RoundedRectangle.Create(BorderMagin.Left, BorderMagin.Top, Width - BorderMagin.Left - BorderMagin.Right - 1, Height - BorderMagin.Top - BorderMagin.Bottom - 1);
            e.Graphics.DrawPath(new Pen(BorderColor), borderPath);
            e.Graphics.SetClip(borderPath);
            e.Graphics.ResetClip();
        }

        /// <summary>
        /// Insets the outline from each edge of the label; the Margins type comes from
        /// System.Drawing.Printing.
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Margins BorderMagin { get; set; } = new Margins(0, 0, 0, 0);

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color BorderColor { get; set; } = Color.Black;
    }
}
