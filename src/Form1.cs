/*
 * Runs the main form's startup. It points the working directory at the program folder, checks for
 * the Language folder, and prepares the thumbnail, temp and application-data folders. It then
 * reads or creates a key,value settings file into Class1's static fields and the format
 * checkboxes. Settings must be read before Language_Set runs, and Class1.Message must be non-null
 * before any text is looked up in the parallel Message and Msg_String arrays. Image files named on
 * the command line are opened with ImageMagick and added as rows of dataGridView1. Any exception
 * escaping these steps is shown in a message box.
 */
using ImageMagick;
using System;
using System.Buffers;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Runtime.Versioning;
using System.Text;
using System.Text.Json;
using System.Windows.Forms;
using static Image_to_WebP_and_AVIF_Converter.Form1;
using System.Net.Sockets;
using System.Net.Mail;
using System.Net.NetworkInformation;
using static Image_to_WebP_and_AVIF_Converter.Class1;

namespace Image_to_WebP_and_AVIF_Converter
{
    //フォーム画面
    public partial class Form1 : Form
    {
        //変換対象リストで選択している数
        public int Selcnt = 0;

        //System.Windows.Forms.Messageではなく言語ファイルのメッセージを指す
        private static string[] Message => Class1.Message;

        /// <summary>
        /// The constructor only builds the designer controls; all startup work, including settings
        /// and command-line files, happens later in Form1_Load, so nothing in Class1 is filled in
        /// yet when this returns.
        /// </summary>
        public Form1()
        {
            // Controls such as checkBox1 to checkBox11, dataGridView1 and the tool strip items
            // exist only after this call, and Form1_Load writes to all of them.
            InitializeComponent();
        }

        /// <summary>
        /// Byte counts are formatted by Form9's static helper so that the size text in the list
        /// matches what that form shows; the result is used only for the file-size line of column
        /// 2.
        /// </summary>
        private string getFileSize(long fileSize) => Form9.getFileSize(fileSize);

        //読み込み時の処理
        private void Form1_Load(object sender, EventArgs e)
        {
            // The whole load runs inside one try, so a failure in any step (folder creation, a
            // malformed settings line, an image the list cannot add) skips every later step and
            // ends in the message box at the bottom, with the form still opening.
            try
            {

                //ローカルデータパスを取得
                Class1.LocalAppData = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\";

                //起動時のカレントディレクトリを取得してプログラムの場所に変更する
                System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetEntryAssembly();
                // Location is the full path of the running executable, so dpath is the folder that
                // holds the program and its Language folder.
                string dpath = System.IO.Path.GetDirectoryName(myAssembly.Location);
                // After this call, relative lookups and GetCurrentDirectory resolve to the program
                // folder no matter where the program was started from; the Language check below
                // and the last-resort input and output folders rely on that.
                Directory.SetCurrentDirectory(dpath);
                //言語フォルダがない場合は、メッセージを表示して閉じる
                if (Directory.Exists(Directory.GetCurrentDirectory() + "\\Language") == false)
                {
                    // Only the exact culture name ja-JP gets Japanese text; every other culture,
                    // including other Japanese variants, gets the English message, because no
                    // language file can be read yet.
                    if (System.Globalization.CultureInfo.CurrentCulture.Name == "ja-JP")
                    {
                        MessageBox.Show("言語ファイルフォルダが見つかりません。" + System.Environment.NewLine + System.Environment.NewLine + "プログラムを再インストールしてください。", "重大なエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Language file folder not found." + System.Environment.NewLine + System.Environment.NewLine + "Please reinstall the program.", "Critical error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Application.Exit does not stop the current method, so the return that
                    // follows is what keeps the rest of the load from running without language
                    // files.
                    System.Windows.Forms.Application.Exit();
                    return;
                }

                //インターネットに接続できるかどうかを見極める
                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    //インターネットに接続できる場合、アップデートを調べる
                    Get_Version();
                }
                else
                {
                    // Internet_connection is cleared only on this branch; when a network is
                    // reported, Get_Version runs instead.
                    Class1.Internet_connection = false;
                    //メニューのアップデート項目を使用不可にする。
                    toolStripMenuItem15.Enabled = false;
                    // GetIsNetworkAvailable reports only whether some network interface is up; it
                    // does not prove the server can be reached, which is why the message speaks of
                    // the server while the check is local.
                    if (System.Globalization.CultureInfo.CurrentCulture.Name == "ja-JP")
                    {
                        MessageBox.Show("サーバーへの接続ができませんでした。" + System.Environment.NewLine + System.Environment.NewLine + "アップデートの確認をスキップします。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Unable to connect to the server." + System.Environment.NewLine + System.Environment.NewLine + "Skip checking for updates.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                //コントロールの使用不可設定
                this.button2.Enabled = false;           //変換ボタン
                // Every action that needs rows in the list starts disabled. The end of this method
                // re-enables only button2, toolStripButton7, toolStripMenuItem10 and
                // toolStripMenuItem22 when rows were loaded; the rest stay off here.
                this.toolStripButton4.Enabled = false;  //外部ビューワー
                this.toolStripButton7.Enabled = false;  //変換開始
                this.toolStripButton8.Enabled = false;  //選択項目を削除
                this.toolStripButton9.Enabled = false;  //全項目削除
                this.toolStripButton10.Enabled = false;  //選択項目を移動
                this.toolStripButton11.Enabled = false;  //元のファイルを削除
                this.toolStripMenuItem6.Enabled = false;    //項目編集
                this.toolStripMenuItem7.Enabled = false;    //切り取り
                this.toolStripMenuItem8.Enabled = false;    //切り抜き項目を空にする
                this.toolStripMenuItem10.Enabled = false;   //変換開始
                this.toolStripMenuItem19.Enabled = false;   //外部ビュワー
                this.toolStripMenuItem20.Enabled = false;   //選択項目を削除
                this.toolStripMenuItem21.Enabled = false;   //全項目削除
                this.toolStripMenuItem22.Enabled = false;   //選択項目を変換
                this.toolStripMenuItem23.Enabled = false;   //選択項目を移動
                this.toolStripMenuItem24.Enabled = false;   //元のファイルを削除
                this.toolStripMenuItem25.Enabled = false;   //元のファイルを完全に削除


                //サムネイルフォルダがある場合は、中身を空にする
                if (Directory.Exists(Class1.LocalAppData + Class1.ThumbnailFolder))
                {
                    // GetFiles lists only files at the top level, so subfolders inside the
                    // thumbnail folder are left in place.
                    string[] files = Directory.GetFiles(Class1.LocalAppData + Class1.ThumbnailFolder);
                    foreach (var file in files)
                    {
                        try
                        {
                            // Resetting the attributes first clears read-only, which would
                            // otherwise make File.Delete throw; a file that still cannot be
                            // deleted, for example one held open, is skipped by the empty catch so
                            // that one file cannot stop startup.
                            File.SetAttributes(file, FileAttributes.Normal);
                            File.Delete(file);
                        }
                        catch (Exception)
                        {
                            //エラーの場合は、何もしない
                        }
                    }
                }
                else
                {
                    //サムネイルフォルダがない場合は作る
                    Directory.CreateDirectory(Class1.LocalAppData + Class1.ThumbnailFolder);
                }


                //TEMPフォルダがない場合は作る
                if (!Directory.Exists(Class1.LocalAppData + Class1.TempFolder))
                {
                    // The temp folder is only created if missing and, unlike the thumbnail folder,
                    // is not emptied here.
                    Directory.CreateDirectory(Class1.LocalAppData + Class1.TempFolder);
                }



                //アプリケーションデータフォルダがない場合は作る
                if (!Directory.Exists(Class1.Application_Data_Path))
                {
                    // The folder must exist before the settings file inside it is opened or
                    // created in the next step.
                    Directory.CreateDirectory(Class1.Application_Data_Path);
                }

                //設定ファイルの読み込み
                if (File.Exists(Class1.Application_Data_Path + "\\" + Class1.IWAconvini))
                {
                    //読み込む
                    StreamReader sr = new StreamReader(Class1.Application_Data_Path + "\\" + Class1.IWAconvini, System.Text.Encoding.GetEncoding("UTF-8"));    //shift_jsの場合は"Shift_JIS"

                    // Each line is read as "key,value" and split at the first comma only, so a
                    // value that itself contains a comma, such as a folder path, is kept whole.
                    // A line with no comma leaves buf with one element, so buf[1] throws; the
                    // outer catch then ends the whole load and the reader is never closed.
                    while (sr.Peek() > -1)
                    {
                        // With buf[0] as the key, a line such as Output_folder,C:\a,b gives the
                        // value C:\a,b.
                        string[] buf = sr.ReadLine().Split(new[] { ',' }, 2);

                        // Keys are matched case-sensitively and exactly, and any unknown key falls
                        // to default and is ignored, so extra lines in the file do no harm. A key
                        // that appears twice is applied twice, and the later line wins.
                        switch (buf[0])
                        {
                            case "Language":
                                // The stored name is passed unchanged to Language_Set further
                                // down; only an empty value is replaced, with English.
                                Class1.Language = buf[1];
                                break;
                            case "Input_folder":
                                Class1.Input_folder = buf[1];
                                break;
                            case "Output_folder":
                                Class1.Output_folder = buf[1];
                                break;
                            case "AlternativeColor":
                                Class1.AlternativeColor = buf[1];
                                break;
                            case "Image_viewer":
                                // The test lowercases the value first, so True, TRUE and true all
                                // give true; any other text, including 1 or yes, gives false. The
                                // same rule holds for every boolean key below.
                                if (buf[1].ToLower() == "true")
                                    Class1.Image_viewer = true;
                                else
                                    Class1.Image_viewer = false;
                                break;
                            case "Open_output_folder":
                                if (buf[1].ToLower() == "true")
                                    Class1.Open_output_folder = true;
                                else
                                    Class1.Open_output_folder = false;
                                break;
                            case "Clear_target_list":
                                if (buf[1].ToLower() == "true")
                                    Class1.Clear_target_list = true;
                                else
                                    Class1.Clear_target_list = false;
                                break;
                            case "Input_folder_rewrite":
                                if (buf[1].ToLower() == "true")
                                    Class1.Input_folder_rewrite = true;
                                else
                                    Class1.Input_folder_rewrite = false;
                                break;
                            case "Output_folder_rewrite":
                                if (buf[1].ToLower() == "true")
                                    Class1.Output_folder_rewrite = true;
                                else
                                    Class1.Output_folder_rewrite = false;
                                break;
                            case "Output_resize":
                                // Only the exact strings 0, 1 and 2 are kept; anything else, such
                                // as 3 or 1 with a trailing space, is stored as 0.
                                if (buf[1] != "0" && buf[1] != "1" && buf[1] != "2")
                                    buf[1] = "0";
                                Class1.Output_resize = buf[1];
                                break;
                            case "Output_width_size":
                                // TryParse writes straight into the static field. On text such as
                                // abc the field ends as 0, while -5 parses and is kept as -5,
                                // because no range check is made here.
                                bool result = int.TryParse(buf[1], out Class1.Output_width_size);
                                if (result == false)
                                {
                                    Class1.Output_width_size = 0;
                                }
                                break;
                            case "Output_height_size":
                                // The result variable declared in the width case is reused here;
                                // C# switch sections share one scope, so it needs no second
                                // declaration.
                                result = int.TryParse(buf[1], out Class1.Output_height_size);
                                if (result == false)
                                {
                                    Class1.Output_height_size = 0;
                                }
                                break;


                            case "WebP":
                                if (buf[1].ToLower() == "true")
                                    this.checkBox1.Checked = true;
                                else
                                    this.checkBox1.Checked = true;  //falseの場合は変換対象が無いのでエラーになる。
                                // Each format key sets its checkbox first and then copies the
                                // box's state into the matching Class1 flag, so the flag and the
                                // box agree after every one of these eleven keys.
                                Class1.WebP = this.checkBox1.Checked;
                                break;
                            case "AVIF":
                                if (buf[1].ToLower() == "true")
                                    this.checkBox2.Checked = true;
                                else
                                    this.checkBox2.Checked = false;
                                Class1.AVIF = this.checkBox2.Checked;
                                break;
                            // The key read here is "JPEG2000", as the default file below and
                            // the close write it.
                            case "JPEG2000":
                                // The value read here feeds checkBox3 and Class1.JPEG2000 in the
                                // same way as the other formats.
                                if (buf[1].ToLower() == "true")
                                    this.checkBox3.Checked = true;
                                else
                                    this.checkBox3.Checked = false;
                                Class1.JPEG2000 = this.checkBox3.Checked;
                                break;
                            case "JPEGXL":
                                if (buf[1].ToLower() == "true")
                                    this.checkBox4.Checked = true;
                                else
                                    this.checkBox4.Checked = false;
                                Class1.JPEGXL = this.checkBox4.Checked;
                                break;
                            case "PSD":
                                if (buf[1].ToLower() == "true")
                                    this.checkBox5.Checked = true;
                                else
                                    this.checkBox5.Checked = false;
                                Class1.PSD = this.checkBox5.Checked;
                                break;
                            case "JPEG":
                                if (buf[1].ToLower() == "true")
                                    this.checkBox6.Checked = true;
                                else
                                    this.checkBox6.Checked = false;
                                Class1.JPEG = this.checkBox6.Checked;
                                break;
                            case "BMP":
                                if (buf[1].ToLower() == "true")
                                    this.checkBox7.Checked = true;
                                else
                                    this.checkBox7.Checked = false;
                                Class1.BMP = this.checkBox7.Checked;
                                break;
                            case "GIF":
                                if (buf[1].ToLower() == "true")
                                    this.checkBox8.Checked = true;
                                else
                                    this.checkBox8.Checked = false;
                                Class1.GIF = this.checkBox8.Checked;
                                break;
                            case "PNG":
                                if (buf[1].ToLower() == "true")
                                    this.checkBox9.Checked = true;
                                else
                                    this.checkBox9.Checked = false;
                                Class1.PNG = this.checkBox9.Checked;
                                break;
                            case "TIFF":
                                if (buf[1].ToLower() == "true")
                                    this.checkBox10.Checked = true;
                                else
                                    this.checkBox10.Checked = false;
                                Class1.TIFF = this.checkBox10.Checked;
                                break;
                            case "TGA":
                                if (buf[1].ToLower() == "true")
                                    this.checkBox11.Checked = true;
                                else
                                    this.checkBox11.Checked = false;
                                Class1.TGA = this.checkBox11.Checked;
                                break;
                            default:
                                break;
                        }
                    }
                    // The reader is closed only once the loop has read every line; a throw inside
                    // the loop leaves this line unreached.
                    sr.Close();
                }
                else
                {
                    //読み込めない場合はデフォルトで作る
                    //書き込む
                    System.IO.StreamWriter sw = new System.IO.StreamWriter(Class1.Application_Data_Path + "\\" + Class1.IWAconvini, false, System.Text.Encoding.GetEncoding("UTF-8"));

                    // With no settings file, the language default comes from the system culture,
                    // by the same ja-JP test used for the early messages.
                    if (System.Globalization.CultureInfo.CurrentCulture.Name == "ja-JP")
                    {
                        Class1.Language = "Japanese";
                        // Each default is written to the file and also set in Class1 or on a
                        // checkbox, so this session runs with the same values a later start will
                        // read back.
                        sw.WriteLine("Language," + "Japanese");
                    }
                    else
                    {
                        Class1.Language = "English";
                        sw.WriteLine("Language," + "English");
                    }

                    //存在しているフォルダの名前を取得します。
                    if (System.IO.Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures)))
                    {
                        Class1.Input_folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures);
                        Class1.Output_folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures);
                    }
                    else if (System.IO.Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments)))
                    {
                        Class1.Input_folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
                        Class1.Output_folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
                    }
                    else if (System.IO.Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyComputer)))
                    {
                        Class1.Input_folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyComputer);
                        Class1.Output_folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyComputer);
                    }
                    else
                    {
                        Class1.Input_folder = System.IO.Directory.GetCurrentDirectory();
                        Class1.Output_folder = System.IO.Directory.GetCurrentDirectory();
                    }

                    //フォルダの名前(保存先パス)
                    sw.WriteLine("Input_folder," + Class1.Input_folder);
                    // The path is written after the comma with no quoting; the reader's split at
                    // the first comma is what keeps a path that contains commas intact.
                    sw.WriteLine("Output_folder," + Class1.Output_folder);

                    //出力色はデフォルト白
                    sw.WriteLine("AlternativeColor," + "White");
                    // Color names are stored as text; White is the value a new settings file
                    // starts with.
                    Class1.AlternativeColor = "White";

                    //変換後に画像プレビュー
                    sw.WriteLine("Image_viewer," + "true");
                    Class1.Image_viewer = true;

                    //変換後に作成した画像のフォルダを開く
                    sw.WriteLine("Open_output_folder," + "false");
                    Class1.Open_output_folder = false;

                    //変換終了後に変換リストを空にする
                    sw.WriteLine("Clear_target_list," + "false");
                    Class1.Clear_target_list = false;

                    //変換終了後に変換元フォルダを上書きするかどうか
                    sw.WriteLine("Input_folder_rewrite," + "true");
                    // Both rewrite flags start true in a new settings file.
                    Class1.Input_folder_rewrite = true;

                    //変換終了後に変換先フォルダを上書きするかどうか
                    sw.WriteLine("Output_folder_rewrite," + "true");
                    Class1.Output_folder_rewrite = true;

                    //出力サイズ
                    sw.WriteLine("Output_resize," + "0");
                    // Output_resize starts at 0, one of the three values the reader accepts.
                    Class1.Output_resize = "0";

                    //出力サイズ横
                    sw.WriteLine("Output_width_size," + "500");
                    // Width and height both start at 500 together with resize mode 0.
                    Class1.Output_width_size = 500;

                    //出力サイズ縦
                    sw.WriteLine("Output_height_size," + "500");
                    Class1.Output_height_size = 500;

                    //出力形式はデフォルトでWebPとAVIFにチェック
                    sw.WriteLine("WebP," + Class1.WebP.ToString());
                    // WebP and AVIF are the two formats checked in a new settings file; the other
                    // nine boxes start unchecked.
                    this.checkBox1.Checked = true;
                    sw.WriteLine("AVIF," + Class1.AVIF.ToString());
                    this.checkBox2.Checked = true;
                    sw.WriteLine("JPEG2000," + Class1.JPEG2000.ToString());
                    this.checkBox3.Checked = false;
                    sw.WriteLine("JPEGXL," + Class1.JPEGXL.ToString());
                    this.checkBox4.Checked = false;
                    sw.WriteLine("PSD," + Class1.PSD.ToString());
                    this.checkBox5.Checked = false;
                    sw.WriteLine("JPEG," + Class1.JPEG.ToString());
                    this.checkBox6.Checked = false;
                    sw.WriteLine("BMP," + Class1.BMP.ToString());
                    this.checkBox7.Checked = false;
                    sw.WriteLine("GIF," + Class1.GIF.ToString());
                    this.checkBox8.Checked = false;
                    sw.WriteLine("PNG," + Class1.PNG.ToString());
                    this.checkBox9.Checked = false;
                    sw.WriteLine("TIFF," + Class1.TIFF.ToString());
                    this.checkBox10.Checked = false;
                    sw.WriteLine("TGA," + Class1.TGA.ToString());
                    this.checkBox11.Checked = false;
                    // The file is closed before the language step, so a later read of the same
                    // path is not blocked by this writer.
                    sw.Close();
                }



                //言語ファイルの取得
                if (Class1.Language == "")
                {
                    //デフォルトの言語は英語にする
                    Class1.Language = "English";
                }
                // Language_Set receives the name from the settings file or the culture default;
                // its success is judged only by whether Class1.Message is non-null afterwards.
                Language_Set(Class1.Language);
                // A null Message ends startup here, because every text lookup below indexes into
                // Class1.Message and Class1.Msg_String.
                if (Class1.Message == null)
                {
                    if (System.Globalization.CultureInfo.CurrentCulture.Name == "ja-JP")
                    {
                        MessageBox.Show("インターフェース言語が取得できませんでした。" + System.Environment.NewLine + System.Environment.NewLine + "プログラムを再インストールしてください。", "重大なエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Failed to obtain interface language." + System.Environment.NewLine + System.Environment.NewLine + "Please reinstall the program.", "Critical error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    System.Windows.Forms.Application.Exit();
                    return;
                }

                //テキストボックスに保存先を入力する
                this.textBox1.Text = Class1.Output_folder;

                int n;
                // Texts are found by key: Message holds keys such as Msg1 and Msg_String holds the
                // texts at the same index, so if Msg1 sits at index 3 the label shows
                // Msg_String[3]. When the key is missing, IndexOf returns -1 and the built-in
                // English text is used.
                n = Array.IndexOf(Class1.Message, "Msg1");
                if (n != -1)
                {
                    this.toolStripStatusLabel1.Text = Class1.Msg_String[n];
                }
                else
                {
                    this.toolStripStatusLabel1.Text = "Add the image files you want to convert to the conversion target list.";
                }


                // The texts used for each list row are resolved once, before the file loop,
                // instead of on every file.
                n = Array.IndexOf(Class1.Message, "Msg22");
                string Msg22;
                if (n != -1)
                {
                    Msg22 = Class1.Msg_String[n];
                }
                else
                {
                    Msg22 = "Loading file...";
                }

                n = Array.IndexOf(Class1.Message, "Msg23");
                string Msg23;
                if (n != -1)
                {
                    Msg23 = Class1.Msg_String[n];
                }
                else
                {
                    Msg23 = "Type :";
                }

                n = Array.IndexOf(Class1.Message, "Msg24");
                string Msg24;
                if (n != -1)
                {
                    Msg24 = Class1.Msg_String[n];
                }
                else
                {
                    Msg24 = "Creation :";
                }

                n = Array.IndexOf(Class1.Message, "Msg25");
                string Msg25;
                if (n != -1)
                {
                    Msg25 = Class1.Msg_String[n];
                }
                else
                {
                    Msg25 = "Update :";
                }

                n = Array.IndexOf(Class1.Message, "Msg26");
                string Msg26;
                if (n != -1)
                {
                    Msg26 = Class1.Msg_String[n];
                }
                else
                {
                    Msg26 = "File size :";
                }

                n = Array.IndexOf(Class1.Message, "Msg27");
                string Msg27;
                if (n != -1)
                {
                    Msg27 = Class1.Msg_String[n];
                }
                else
                {
                    Msg27 = "Image size :";
                }

                n = Array.IndexOf(Class1.Message, "Msg28");
                string Msg28;
                if (n != -1)
                {
                    Msg28 = Class1.Msg_String[n];
                }
                else
                {
                    Msg28 = "An error occurred while loading :";
                }

                n = Array.IndexOf(Class1.Message, "Msg84");
                string Msg84;
                if (n != -1)
                {
                    Msg84 = Class1.Msg_String[n];
                }
                else
                {
                    Msg84 = "Loading was skipped because the same file exists in the conversion target list.";
                }

                n = Array.IndexOf(Class1.Message, "Msg91");
                string Msg91;
                if (n != -1)
                {
                    Msg91 = Class1.Msg_String[n];
                }
                else
                {
                    Msg91 = "Loading was skipped because the input file format is not supported.";
                }

                n = Array.IndexOf(Class1.Message, "Msg101");
                string Msg101;
                if (n != -1)
                {
                    Msg101 = Class1.Msg_String[n];
                }
                else
                {
                    Msg101 = "Color space:";
                }

                n = Array.IndexOf(Class1.Message, "Msg102");
                string Msg102;
                if (n != -1)
                {
                    Msg102 = Class1.Msg_String[n];
                }
                else
                {
                    Msg102 = "Resolution:";
                }

                n = Array.IndexOf(Class1.Message, "Msg103");
                string Msg103;
                if (n != -1)
                {
                    Msg103 = Class1.Msg_String[n];
                }
                else
                {
                    Msg103 = "Image Quality:";
                }

                n = Array.IndexOf(Class1.Message, "Msg104");
                string Msg104;
                if (n != -1)
                {
                    Msg104 = Class1.Msg_String[n];
                }
                else
                {
                    // The fallback ends in a full-width colon, and at the point of use it is
                    // joined to the depth with no space.
                    Msg104 = "Color Depth：";
                }

                n = Array.IndexOf(Class1.Message, "Msg105");
                string Msg105;
                if (n != -1)
                {
                    Msg105 = Class1.Msg_String[n];
                }
                else
                {
                    Msg105 = "Color Type：";
                }


                //サムネイル関連
                Class1.Thumbnail_FileName = new string[100];
                // Both thumbnail arrays are replaced with 100 empty slots and the count is reset
                // to -1; this method itself adds nothing to them.
                Class1.Thumbnail_Path = new string[100];
                // Resetting here matches the emptied thumbnail folder above, so no entry points to
                // a file that was just deleted.
                Class1.Thumbnail_Count = -1;

                //砂時計カーソル
                Cursor.Current = Cursors.WaitCursor;    //砂時計を表示

                //変換対象リストに項目を入れていく
                int percentage = 0;
                //コマンドライン引数を取得
                string[] args = System.Environment.GetCommandLineArgs();
                // GetCommandLineArgs puts the program path at index 0, so a file was passed only
                // when the length exceeds 1, and the loop starts at 1.
                if (args.Length > 1)
                {
                    for (int i = 1; i < args.Length; i++)
                    {
                        string fileName = args[i];
                        // Paths that do not exist are skipped with no log line and no progress
                        // update; only existing files can be reported as unsupported.
                        if (System.IO.File.Exists(fileName) == true)
                        {
                            FileInfo fi = new FileInfo(fileName);

                            //変換対象外の場合は何もしない
                            if (Class1.ImageExtensions.Contains(System.IO.Path.GetExtension(fileName).ToUpperInvariant()))
                            {
                                // The denominator counts the program path too: with three files
                                // the label shows 1 / 4, 2 / 4 and 3 / 4.
                                toolStripStatusLabel1.Text = Msg22 + " " + fi.Name + "..." + i.ToString("0") + " / " + args.Length.ToString("0");
                                // Integer division over the file count: with three files the bar
                                // moves to 33, 66 and 100. Files skipped later, as duplicates or
                                // unreadable images, still advance it.
                                percentage = (i * 100) / (args.Length - 1);
                                toolStripProgressBar1.Value = percentage;

                                //コントロールを再描処理する
                                // The status strip is refreshed by hand because this loop runs on
                                // the UI thread, and the form would not repaint until the load
                                // finishes.
                                this.statusStrip1.Refresh();

                                //リストに入っているかどうか
                                DataGridViewRow dgr = System.Linq.Enumerable.ToList(dataGridView1.Rows.Cast<DataGridViewRow>()).Find(row => Convert.ToString(row.Cells[4].Value) == fileName);

                                // A row counts as a duplicate only when column 4 holds exactly the
                                // same path string, compared case-sensitively, so the same file
                                // passed under a differently spelled path is loaded again.
                                if (dgr == null)
                                {
                                    // The row is added before the image is opened so that
                                    // Rows.Count - 1 indexes it throughout. Each catch below
                                    // removes that same last row, so a failed file leaves no
                                    // half-filled entry.
                                    try
                                    {
                                        //画像を行追加する（新規ファイルの場合）
                                        dataGridView1.Rows.Add();

                                        //Using句はコードでMagickImageクラスのオブジェクトを使用し終わったら、Usingの範囲を抜けてメモリの解放を行います。
                                        using (ImageMagick.MagickImage image = new ImageMagick.MagickImage(fileName))
                                        {
                                            // Orientation is applied before any size is read, so a
                                            // photo stored as 4000 x 3000 with a rotate-90
                                            // orientation tag is listed as 3000 x 4000 and its
                                            // thumbnail is upright.
                                            image.AutoOrient();


                                            //解像度
                                            uint width = image.Width;
                                            string imagewidth = width.ToString();
                                            uint height = image.Height;
                                            string imageheight = height.ToString();

                                            //Colorspace
                                            string colorspace = image.ColorSpace.ToString();

                                            //depth
                                            uint GetDepth = image.Depth;
                                            string depth = GetDepth.ToString();

                                            //DPI
                                            string DPI = image.Density.ToString();


                                            //color type
                                            string colorType = image.ColorType.ToString();

                                            //画像品質
                                            uint getquality = image.Quality;
                                            // The quality is captured before the next line
                                            // overwrites it, so the list shows the source file's
                                            // quality, not 70.
                                            string quality = getquality.ToString();
                                            //サムネイル作成
                                            image.Quality = 70;
                                            // A width of 0 lets ImageMagick keep the aspect ratio
                                            // from the given height: with a row height of 100, a
                                            // 3000 x 2000 image becomes a 150 x 100 thumbnail.
                                            image.Thumbnail(0, (uint)dataGridView1.RowTemplate.Height);
                                            // The Bitmap is a separate object from the
                                            // MagickImage, so it stays usable in the grid after
                                            // the using block disposes the image.
                                            Bitmap thumbnail = image.ToBitmap();

                                            // Columns are laid out as 0 thumbnail, 1 name and
                                            // format, 2 dates and size, 3 size and colour details,
                                            // 4 full path; column 4 is also the key for the
                                            // duplicate check above.
                                            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[0].Value = thumbnail;

                                            //名前
                                            string filename;
                                            // Names over 20 characters are cut and the extension
                                            // re-added: a_very_long_picture_name_here.png becomes
                                            // a_very_long_picture_....png, so the extension dot
                                            // follows the three dots.
                                            if (fi.Name.Length > 20)
                                            {
                                                filename = fi.Name.Substring(0, 20) + "..." + System.IO.Path.GetExtension(fi.Name);
                                            }
                                            else
                                            {
                                                filename = fi.Name;
                                            }

                                            // image.Format is the format ImageMagick detected from
                                            // the content, so a file whose extension does not
                                            // match its data shows its real type here.
                                            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[1].Value = filename + System.Environment.NewLine + Msg23 + " " + image.Format.ToString();

                                            //日付（作成日・更新日）
                                            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[2].Value = Msg24 + " " + string.Format("{0:yyyy/MM/dd HH:mm:ss}", fi.CreationTime) + System.Environment.NewLine + Msg25 + " " + string.Format("{0:yyyy/MM/dd HH:mm:ss}", fi.LastWriteTime) + System.Environment.NewLine + Msg26 + " " + getFileSize(fi.Length);

                                            //縦横
                                            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[3].Value = Msg27 + " " + imagewidth + " x " + imageheight + System.Environment.NewLine + Msg101 + " " + colorspace + "  " + Msg104 + depth + System.Environment.NewLine + Msg102 + " " + DPI + System.Environment.NewLine + Msg105 + " " + colorType + "  " + Msg103 + " " + quality;

                                            //ファイルパスを保存
                                            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[4].Value = fileName;
                                        }
                                    }
                                    catch (ArgumentException ex)
                                    {
                                        // The error goes into richTextBox1 with the full path, and
                                        // the row added for this file is removed; this method
                                        // shows no message box for it.
                                        richTextBox1.Text += System.Environment.NewLine + fileName + " " + Msg28 + System.Environment.NewLine + ex.Message;
                                        dataGridView1.Rows.RemoveAt(dataGridView1.Rows.Count - 1);
                                    }
                                    catch (OutOfMemoryException ex)
                                    {
                                        // Same handling as above: log the error and drop the row,
                                        // then continue with the next argument.
                                        richTextBox1.Text += System.Environment.NewLine + fileName + " " + Msg28 + System.Environment.NewLine + ex.Message;
                                        dataGridView1.Rows.RemoveAt(dataGridView1.Rows.Count - 1);
                                    }
                                    catch (Exception ex)
                                    {
                                        // Any other failure, including an error thrown while
                                        // ImageMagick decodes the file, is handled the same way,
                                        // so one bad file does not stop the rest of the arguments.
                                        richTextBox1.Text += System.Environment.NewLine + fileName + " " + Msg28 + System.Environment.NewLine + ex.Message;
                                        dataGridView1.Rows.RemoveAt(dataGridView1.Rows.Count - 1);
                                    }
                                }
                                else
                                {
                                    //既に編集リストにあるファイルの場合、仕様と表示
                                    richTextBox1.Text += System.Environment.NewLine + fi.Name + " " + Msg84;
                                }
                            }
                            else
                            {
                                //対象外の拡張子の場合は、仕様と表示
                                richTextBox1.Text += System.Environment.NewLine + fileName + " " + Msg91;
                            }
                        }
                    }
                }

                // The wait cursor set before the loop is cleared here whether or not any file was
                // loaded.
                Cursor.Current = Cursors.Default;         //砂時計を戻す
                // The bar is reset to 0 because the loop leaves it at its last percentage.
                toolStripProgressBar1.Value = 0;

                // Only the conversion actions depend on row count here; actions on a selected row
                // stay disabled because no row is selected yet.
                if (dataGridView1.Rows.Count > 0)
                {
                    this.button2.Enabled = true;
                    this.toolStripButton7.Enabled = true;
                    this.toolStripMenuItem10.Enabled = true;
                    this.toolStripMenuItem22.Enabled = true;

                    // Clearing the selection keeps the first added row from starting out selected.
                    dataGridView1.ClearSelection();
                    // Setting this index to 0 is only valid while a row exists, which this branch
                    // guarantees; with an empty grid the assignment would throw.
                    dataGridView1.FirstDisplayedScrollingRowIndex = 0;

                    n = Array.IndexOf(Class1.Message, "Msg29");
                    if (n != -1)
                    {
                        // The count shown is the number of rows in the grid, so skipped and failed
                        // files are left out of it.
                        this.toolStripStatusLabel1.Text = Class1.Msg_String[n] + " " + dataGridView1.Rows.Count.ToString("0");
                    }
                    else
                    {
                        this.toolStripStatusLabel1.Text = "Number of files to be converted : " + dataGridView1.Rows.Count.ToString("0");
                    }
                }
                else
                {
                    // These four are the same controls enabled in the other branch, so they follow
                    // the row count on both paths.
                    this.button2.Enabled = false;
                    this.toolStripButton7.Enabled = false;
                    this.toolStripMenuItem10.Enabled = false;
                    this.toolStripMenuItem22.Enabled = false;

                    n = Array.IndexOf(Class1.Message, "Msg1");
                    if (n != -1)
                    {
                        this.toolStripStatusLabel1.Text = Class1.Msg_String[n];
                    }
                    else
                    {
                        this.toolStripStatusLabel1.Text = "Add the image files you want to convert to the conversion target list.";
                    }
                }
            }
            catch (Exception ex)
            {
                // The caption follows the ja-JP culture test, but the text is the exception's own
                // message. After the box is closed the form still opens, in whatever state the
                // load had reached.
                if (System.Globalization.CultureInfo.CurrentCulture.Name == "ja-JP")
                {
                    MessageBox.Show(ex.Message, "エラー");
                }
                else
                {
                    MessageBox.Show(ex.Message, "Error");
                }
            }
        }
    }

}
