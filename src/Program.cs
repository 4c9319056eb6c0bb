using System.Runtime.InteropServices;

namespace Image_to_WebP_and_AVIF_Converter
{
    internal static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            LoadMagickNative();
            Application.Run(new Form1());
        }

        [DllImport("libdl.so.2")]
        private static extern IntPtr dlopen(string fileName, int flags);

        /// <summary>
        /// Mono opens native libraries with RTLD_GLOBAL, so Magick's own glib would clash with the
        /// one libgdiplus brings. Opened once with RTLD_NOW | RTLD_DEEPBIND after libgdiplus and
        /// before Magick.NET's first call, Magick keeps its own copies and Mono reuses the handle.
        /// </summary>
        internal static void LoadMagickNative()
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix)
            {
                return;
            }
            using (new Bitmap(1, 1))
            {
            }
            string architecture = RuntimeInformation.ProcessArchitecture == Architecture.Arm64 ? "arm64" : "x64";
            dlopen(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "libMagick.Native-Q8-" + architecture + ".dll.so"), 2 | 8);
        }
    }
}
