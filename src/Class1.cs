/*
 * Holds program-wide settings and state as public static fields that any code can read and change.
 * Static initializers run in declaration order, so ImageExtensions is filled before Openfilters is
 * built from it with LINQ. Filter entry 0 joins every pattern, as "Image files|*.webp;*.avif;...",
 * and each later entry covers one type, as "WEBP (*.webp)|*.webp". Application_Data_Path is
 * recomputed on every read, so it follows any later change to LocalAppData.
 */
using System.Linq;

namespace Image_to_WebP_and_AVIF_Converter
{
    /// <summary>
    /// プログラム全体で共有する設定と状態です。
    /// </summary>
    public static class Class1
    {
        //ローカルデータパス(Form1_Loadで設定する)
        public static string LocalAppData = "";
        /// <summary>
        /// Both folder values are relative paths joined with a backslash, and nothing here roots
        /// them.
        /// </summary>
        public static string ThumbnailFolder = "IWAconv\\Thumbnail";
        public static string TempFolder = "IWAconv\\Temp";

        //設定ファイルの場所と名前
        public static string Application_Data_Path => LocalAppData + "IWAconv";
        public static string IWAconvini = "IWAconv.ini";

        //設定値
        public static string Language = "";
        public static string Input_folder = "";
        public static string Output_folder = "";
        /// <summary>
        /// Defaults to "White", while the other string settings start empty.
        /// </summary>
        public static string AlternativeColor = "White";
        public static bool Image_viewer;
        public static bool Open_output_folder;
        public static bool Clear_target_list;
        public static bool Input_folder_rewrite;
        public static bool Output_folder_rewrite;
        /// <summary>
        /// Stored as a string whose default is "0", unlike the integer width and height beside it.
        /// </summary>
        public static string Output_resize = "0";
        public static int Output_width_size;
        public static int Output_height_size;

        //出力形式(デフォルトでWebPとAVIFにチェック)
        public static bool WebP = true;
        public static bool AVIF = true;
        public static bool JPEG2000;
        public static bool JPEGXL;
        public static bool PSD;
        public static bool JPEG;
        public static bool BMP;
        public static bool GIF;
        public static bool PNG;
        public static bool TIFF;
        public static bool TGA;

        //言語ファイルのメッセージ(キーと文字列は同じ位置)
        public static string[] Message;
        public static string[] Msg_String;

        public static bool Internet_connection = true;

        //サムネイルのキャッシュ
        public static string[] Thumbnail_FileName;
        public static string[] Thumbnail_Path;
        /// <summary>
        /// Starts at -1 while both thumbnail arrays are still null.
        /// </summary>
        public static int Thumbnail_Count = -1;

        //読み込める画像の拡張子(大文字、ドット付き)
        public static readonly string[] ImageExtensions =
        {
            ".WEBP", ".AVIF", ".JP2", ".JPX", ".J2K", ".J2C", ".JPF", ".JXL", ".PSD", ".PSB", ".PDD",
            ".JPG", ".JPE", ".JPEG", ".JFIF", ".BMP", ".GIF", ".PNG", ".TIFF", ".TIF", ".TGA", ".ICB",
            ".VDA", ".VST", ".ICO", ".PFM", ".XCF", ".XPM", ".HEIC", ".CUR", ".DDS", ".EXR", ".HDR",
            ".HEIF", ".MNG", ".PCX", ".PES", ".PAM", ".PICT", ".PNM", ".PPM", ".CR2", ".CR3", ".CRW",
            ".RAF", ".RWL", ".NEF", ".NRW", ".ORF", ".RW2", ".PEF", ".ARW", ".SR2", ".SRF", ".DNG",
            ".AI", ".EPS", ".PDF", ".SVG"
        };
        /// <summary>
        /// A subset of ImageExtensions in the same uppercase, dotted form, so an extension must be
        /// uppercased before it is matched against either list.
        /// </summary>
        public static readonly string[] Photoshop_Document = { ".PSD", ".PSB", ".PDD" };

        //ファイルを開くダイアログのフィルタ("表示名|パターン")、0番はすべての画像
        public static readonly string[] Openfilters =
            new[] { "Image files|" + string.Join(";", ImageExtensions.Select(e => "*" + e.ToLowerInvariant())) }
            .Concat(ImageExtensions.Select(e => e.Substring(1) + " (*" + e.ToLowerInvariant() + ")|*" + e.ToLowerInvariant()))
            .ToArray();

        //フォルダから追加(Form9)で選ばれたファイルとフォルダ
        public static string[] InputFiles;
        public static string selectionPath = "";

        //変換したファイル(変換していない場合は-1)
        public static string[] Converted_files;
        public static int Converted_Count = -1;
    }
}
