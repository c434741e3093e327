using System.Drawing;
using System.Windows.Forms;
using Evvetia.KEGE.Client.Wizard.Enum;

namespace Evvetia.KEGE.Client.Wizard.Controls
{
    /// <summary>
    /// Status picture of a check row. SetImage records the state as well as drawing it, because
    /// the rows read ImageType back to decide what may be done next.
    /// </summary>
    public class CustomPictureBox : PictureBox
    {
        public CustomPictureBox()
        {
            SizeMode = PictureBoxSizeMode.CenterImage;
        }

        public ImageType ImageType { get; set; }

        public void SetImage(ImageType imageType)
        {
            ImageType = imageType;
            Image = GetImage(imageType);
        }

        private static Image GetImage(ImageType imageType)
        {
            switch (imageType)
            {
                case ImageType.Good:
                    return Properties.Resources.ok;
                case ImageType.Warning:
                    return Properties.Resources.warning;
                case ImageType.Bad:
                    return Properties.Resources.redCross_24;
                case ImageType.Info:
                    return Properties.Resources.info;
                case ImageType.Find:
                    return Properties.Resources.find;
                case ImageType.HasValue:
                    return Properties.Resources.warning1;
                default:
                    return null;
            }
        }
    }
}
