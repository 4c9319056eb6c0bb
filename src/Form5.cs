using ImageMagick;

namespace Image_to_WebP_and_AVIF_Converter
{
    /// <summary>
    /// Form4 for AVIF files. Its name selects the [Form5.Designer] language section.
    /// </summary>
    public class Form5 : Form4
    {
        public Form5()
        {
            Format = MagickFormat.Avif;
            Name = "Form5";
            Text = "AVIF画像ファイルの最適化";
            // ロスレスは WebP だけ
            checkBox1.Visible = false;
        }
    }
}
