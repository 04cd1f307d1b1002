using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace GeekiestIndicator
{
    public class ScreenShot
    {
        // Form1 sets this from its "Screen capture to clipboard" checkbox before it shows Form2.
        public static bool saveToClipboard;

        /// <summary>
        /// Takes a picture of the given part of the screens.
        /// </summary>
        public static Bitmap CaptureArea(Rectangle area)
        {
            Bitmap picture = new Bitmap(area.Width, area.Height);
            using (Graphics g = Graphics.FromImage(picture))
            {
                g.CopyFromScreen(area.Location, Point.Empty, area.Size);
            }
            return picture;
        }

        /// <summary>
        /// Puts the image on the clipboard, or asks for a file and saves it there as PNG.
        /// </summary>
        public static void Save(Image image)
        {
            if (saveToClipboard)
            {
                Clipboard.SetImage(image);
                return;
            }
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "PNG Image|*.png";
                dialog.DefaultExt = "png";
                if (dialog.ShowDialog() == DialogResult.OK)
                    image.Save(dialog.FileName, ImageFormat.Png);
            }
        }
    }
}
