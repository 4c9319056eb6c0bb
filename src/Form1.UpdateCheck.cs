using System.Configuration;
using System.Net.Http;
using System.Text.Json;

namespace Image_to_WebP_and_AVIF_Converter
{
    public partial class Form1
    {
        /// <summary>
        /// Gets the latest version from the update address in the settings (appSettings "UpdateUrl")
        /// and tells the user when it is newer than this program. When the server cannot be reached
        /// or its answer cannot be read, Internet_connection becomes false and the load goes on.
        /// </summary>
        private void Get_Version()
        {
            try
            {
                //設定からアップデート確認先を取得
                string url = ConfigurationManager.AppSettings["UpdateUrl"];
                using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(3) })
                using (JsonDocument json = JsonDocument.Parse(client.GetStringAsync(url).Result))
                {
                    //最新バージョンと実行中のバージョンを比べる
                    Version latest = new Version(json.RootElement.GetProperty("version").GetString());
                    if (latest > System.Reflection.Assembly.GetExecutingAssembly().GetName().Version)
                    {
                        // Class1.Message is not loaded yet, so the text follows the OS culture.
                        if (System.Globalization.CultureInfo.CurrentCulture.Name == "ja-JP")
                        {
                            MessageBox.Show("新しいバージョン " + latest + " が利用できます。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("A new version " + latest + " is available.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception)
            {
                //サーバーに接続できない、または応答が読めない場合はアップデート確認をしない
                Class1.Internet_connection = false;
            }
        }
    }
}
