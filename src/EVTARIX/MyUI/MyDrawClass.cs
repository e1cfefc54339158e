/*
 * Crops an image into an ellipse inscribed in its bounds, leaving the corners transparent in a new
 * bitmap the caller owns.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace EVTARIX.MyUI
{
    public class MyDrawClass
    {
        public static Bitmap CropToEllipse(Image image)
        {
            Bitmap bmp = new Bitmap(image.Width, image.Height);
            using (Graphics gh = Graphics.FromImage(bmp))
            {
                gh.SmoothingMode = SmoothingMode.HighQuality;
                using (GraphicsPath gp = new GraphicsPath(FillMode.Alternate))
                {
                    // Uses the full width and height, so only square images become circles; for
                    // example, 200×100 gives an ellipse 200 wide and 100 tall.
                    gp.AddEllipse(0, 0, image.Width, image.Height);
                    using (TextureBrush brush = new TextureBrush(image))
                    {
                        gh.FillPath(brush, gp);
                    }
                }
            }
            return bmp;
        }
    }
}
