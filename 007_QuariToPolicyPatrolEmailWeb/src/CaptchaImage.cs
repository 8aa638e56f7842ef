namespace QuariTo.PolicyPatrol.Email.Web
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;

    /// <summary>
    /// The CAPTCHA picture that JpegImage sends: the word in the given font, bent by two waves and
    /// drawn over a speckled background with spots, so that a person reads it and a program hardly.
    /// </summary>
    public class CaptchaImage : IDisposable
    {
        private Bitmap image;
        private Random random = new Random();

        /// <summary>
        /// Draws text (width x height pixels) in familyName: textColor for the word, backColor for
        /// the background, noiseColor for the speckles and spots.
        /// </summary>
        public CaptchaImage(string text, int width, int height, string familyName, Color textColor, Color backColor, Color noiseColor)
        {
            // The word on a clear bitmap, as large as fits in nine tenths of the width.
            Bitmap word = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(word);
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            float size = height * 0.6f;
            Font font = new Font(familyName, size, FontStyle.Bold, GraphicsUnit.Pixel);
            while (size > 8 && g.MeasureString(text, font).Width > width * 0.9f)
            {
                font.Dispose();
                size -= 2;
                font = new Font(familyName, size, FontStyle.Bold, GraphicsUnit.Pixel);
            }
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            g.DrawString(text, font, new SolidBrush(textColor), new RectangleF(0, 0, width, height), format);
            font.Dispose();
            g.Dispose();

            // The word bent: each pixel taken from a point moved along a sine wave across and down.
            Bitmap bent = new Bitmap(width, height);
            double amplitude = height / 14.0, period = width / (2.0 + random.NextDouble()), phase = random.NextDouble() * 2 * Math.PI;
            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    int sx = x + (int)(amplitude * Math.Sin(2 * Math.PI * y / period + phase));
                    int sy = y + (int)(amplitude * Math.Sin(2 * Math.PI * x / period + phase));
                    if (sx >= 0 && sx < width && sy >= 0 && sy < height)
                        bent.SetPixel(x, y, word.GetPixel(sx, sy));
                }
            }
            word.Dispose();

            // Speckled background, the bent word, then spots over it.
            image = new Bitmap(width, height);
            g = Graphics.FromImage(image);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillRectangle(new HatchBrush(HatchStyle.SmallConfetti, Color.FromArgb(64, noiseColor), backColor), 0, 0, width, height);
            g.DrawImage(bent, 0, 0);
            bent.Dispose();
            Brush noise = new SolidBrush(noiseColor);
            int spot = Math.Max(width, height) / 50;
            for (int i = 0; i < width * height / 120; i++)
                g.FillEllipse(noise, random.Next(width), random.Next(height), random.Next(1, spot + 1), random.Next(1, spot + 1));
            noise.Dispose();
            g.Dispose();
        }

        public Bitmap Image
        {
            get { return image; }
        }

        public void Dispose()
        {
            image.Dispose();
        }
    }
}
