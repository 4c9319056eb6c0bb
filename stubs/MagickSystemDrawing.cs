// Stand-in for Magick.NET.SystemDrawing, which no package registry here serves: only
// ToBitmap(), the one member the program calls. The pixels go through a PNG in memory.
using System.Drawing;
using System.IO;

namespace ImageMagick
{
    public static class MagickImageSystemDrawingExtensions
    {
        public static Bitmap ToBitmap(this IMagickImage<byte> image)
        {
            // A copy is encoded so that the caller's image keeps its own Format.
            using (var copy = image.Clone())
            using (var stream = new MemoryStream(copy.ToByteArray(MagickFormat.Png)))
            using (var decoded = new Bitmap(stream))
            {
                return new Bitmap(decoded);
            }
        }
    }
}
