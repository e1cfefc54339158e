using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using QRCoder;

namespace EVTARIX.MyClass
{
    public class QRCode
    {
        public bool BuildQRCode(string srcImage, string title, string text, string url, string outPath)
        {
            try
            {
                using (Image src = Image.FromFile(srcImage))
                using (QRCodeGenerator generator = new QRCodeGenerator())
                using (QRCodeData data = generator.CreateQrCode(url ?? string.Empty, QRCodeGenerator.ECCLevel.M))
                using (QRCoder.QRCode qr = new QRCoder.QRCode(data))
                using (Bitmap code = qr.GetGraphic(4))
                {
                    int qrSize = Math.Max(80, src.Width / 3);
                    int width = Math.Max(src.Width, qrSize * 3);
                    ImageFormat format = src.RawFormat.Equals(ImageFormat.MemoryBmp) ? ImageFormat.Png : src.RawFormat;
                    using (Bitmap result = new Bitmap(width, src.Height + qrSize + 10))
                    using (Graphics g = Graphics.FromImage(result))
                    using (Font titleFont = new Font("微软雅黑", Math.Max(9, qrSize / 8), FontStyle.Bold, GraphicsUnit.Pixel))
                    using (Font textFont = new Font("微软雅黑", Math.Max(9, qrSize / 9), FontStyle.Regular, GraphicsUnit.Pixel))
                    {
                        g.Clear(Color.White);
                        g.DrawImage(src, (width - src.Width) / 2, 0, src.Width, src.Height);
                        g.DrawImage(code, width - qrSize - 5, src.Height + 5, qrSize, qrSize);
                        RectangleF area = new RectangleF(5, src.Height + 5, width - qrSize - 15, qrSize);
                        g.DrawString(title ?? string.Empty, titleFont, Brushes.Black, area);
                        float titleHeight = g.MeasureString(title ?? string.Empty, titleFont, (int)area.Width).Height;
                        g.DrawString(text ?? string.Empty, textFont, Brushes.Red, new RectangleF(area.X, area.Y + titleHeight + 5, area.Width, Math.Max(0, area.Height - titleHeight - 5)));
                        string dir = Path.GetDirectoryName(outPath);
                        if (!string.IsNullOrEmpty(dir))
                        {
                            Directory.CreateDirectory(dir);
                        }
                        result.Save(outPath, format);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
