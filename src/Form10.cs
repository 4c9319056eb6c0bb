/*
 * Builds a fixed wait dialog without a close box; its status labels are public for callers.
 */
namespace Image_to_WebP_and_AVIF_Converter
{
    /// <summary>
    /// 処理中に表示する待機画面です。呼び出し側がステータスの文字列を設定します。
    /// </summary>
    public partial class Form10 : Form
    {
        public Form10()
        {
            InitializeComponent();
        }
    }
}
