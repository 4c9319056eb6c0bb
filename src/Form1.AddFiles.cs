/*
 * Builds and trims the conversion target list in dataGridView1 from the toolbar. Two add handlers,
 * one fed by a multi-select file dialog and one by the InputFiles array read after a folder
 * dialog, load each image with Magick.NET and fill a new row with a thumbnail and text summaries.
 * The full path goes in cell 4, which is also the key used to skip files already listed. A delete
 * handler removes the selected rows after a confirmation, and two handlers check or uncheck
 * checkBox1 to checkBox11.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ImageMagick;
using ImageMagick.Formats;
using ImageMagick.ImageOptimizers;

using static Image_to_WebP_and_AVIF_Converter.Class1;

namespace Image_to_WebP_and_AVIF_Converter
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Adds files picked in a multi-select open dialog to the list. Each file with a listed
        /// extension that is not already in the grid is loaded, summarised into a new row and
        /// reported on the status strip. Afterwards, the conversion controls are enabled or
        /// disabled depending on whether any rows remain.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            //"ファイル読込み中..."
            int ifn = Array.IndexOf(Message, "Msg22");
            string Msg22 = (ifn != -1) ? Msg_String[ifn] : "Loading file...";  //エラーメッセージのみエラーの抑止のため消去しないでください
            //"タイプ:"
            ifn = Array.IndexOf(Message, "Msg23");
            string Msg23 = (ifn != -1) ? Msg_String[ifn] : "Type :";
            // "作成:"
            ifn = Array.IndexOf(Message, "Msg24");
            string Msg24 = (ifn != -1) ? Msg_String[ifn] : "Creation :";
            //"更新:"
            ifn = Array.IndexOf(Message, "Msg25");
            string Msg25 = (ifn != -1) ? Msg_String[ifn] : "Update :";
            //"ファイルサイズ:"
            ifn = Array.IndexOf(Message, "Msg26");
            string Msg26 = (ifn != -1) ? Msg_String[ifn] : "File size :";
            // "画像サイズ:"
            ifn = Array.IndexOf(Message, "Msg27");
            string Msg27 = (ifn != -1) ? Msg_String[ifn] : "Image size :";
            // "読込み中にエラーが発生しました:"
            ifn = Array.IndexOf(Message, "Msg28");
            string Msg28 = (ifn != -1) ? Msg_String[ifn] : "An error occurred while loading :";
            //"読み込むファイル数："
            ifn = Array.IndexOf(Message, "Msg45");
            string Msg45 = (ifn != -1) ? Msg_String[ifn] : "Number of files to read :";
            //"変換対象一覧に同じファイルが存在しているため読み込みをスキップしました。"
            ifn = Array.IndexOf(Message, "Msg84");
            string Msg84 = (ifn != -1) ? Msg_String[ifn] : "Loading was skipped because the same file exists in the conversion target list.";
            //"色空間:"
            ifn = Array.IndexOf(Message, "Msg101");
            string Msg101 = (ifn != -1) ? Msg_String[ifn] : "Color space:";
            //"解像度:"
            ifn = Array.IndexOf(Message, "Msg102");
            string Msg102 = (ifn != -1) ? Msg_String[ifn] : "Resolution:";
            //"画像品質:"
            ifn = Array.IndexOf(Message, "Msg103");
            string Msg103 = (ifn != -1) ? Msg_String[ifn] : "Image Quality:";
            //"色深度："
            ifn = Array.IndexOf(Message, "Msg104");
            string Msg104 = (ifn != -1) ? Msg_String[ifn] : "Color Depth：";
            //"色種別："
            ifn = Array.IndexOf(Message, "Msg105");
            string Msg105 = (ifn != -1) ? Msg_String[ifn] : "Color Type：";
            //"しばらくお待ちください..."
            ifn = Array.IndexOf(Message, "Msg106");
            string Msg106 = (ifn != -1) ? Msg_String[ifn] : "Please wait a moment...";

            // Any exception that escapes the per-file handling ends up in the message box at the
            // bottom of this handler.
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                // Start folder fallback order: the remembered Input_folder, then Pictures,
                // Documents and MyComputer, each used only if the folder exists; if none applies,
                // InitialDirectory is left unset.
                if (Input_folder != "")
                {
                    dialog.InitialDirectory = Input_folder;
                }
                else if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures)))
                {
                    dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                }
                else if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)))
                {
                    dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                }
                else if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.MyComputer)))
                {
                    dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
                }
                //"ファイルの追加"
                ifn = Array.IndexOf(Message, "Msg20");
                dialog.Title = (ifn != -1) ? Msg_String[ifn] : "Add files";
                dialog.Multiselect = true;
                dialog.FilterIndex = 1;
                // Openfilters holds the description|pattern pieces the dialog expects, and
                // FilterIndex 1 selects its first pair.
                dialog.Filter = string.Join("|", Openfilters);
                // Restores the process's current directory when the dialog closes, so choosing
                // files elsewhere does not change relative paths.
                dialog.RestoreDirectory = true;

                // Created before the dialog so the shared cleanup below can call Close on it even
                // when the user cancels.
                Form10 wt = new();

                // ダイアログを表示する
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // wt is made topmost only when this form is not, so it still appears above
                    // other windows without clashing with a topmost main form.
                    wt.TopMost = TopMost == false;
                    wt.Show();
                    wt.toolStripStatusLabel1.Text = Msg106 + "...";
                    // Shows the total number of selected files, including those that the extension
                    // check later skips.
                    wt.toolStripStatusLabel2.Text = Msg45 + dialog.FileNames.Length.ToString("0");
                    wt.Refresh();
                    // The wait cursor is set only for the loading loop; every path out of the loop
                    // resets it to Default.
                    Cursor.Current = Cursors.WaitCursor;
                    int Per = 0;
                    int cnt = 0;
                    foreach (string file in dialog.FileNames)
                    {
                        // FileInfo supplies the short name, dates and byte length that are shown
                        // in the row.
                        var fileInfo = new FileInfo(file);
                        // ファイルの絶対パスから拡張子を取得する
                        if (ImageExtensions.Contains((Path.GetExtension(file)).ToUpperInvariant()))
                        {
                            cnt++;
                            // cnt counts only accepted files, while the total counts every
                            // selected file.
                            toolStripStatusLabel1.Text = Msg22 + " " + fileInfo.Name + "..." + cnt.ToString("0") + " / " + dialog.FileNames.Length.ToString("0");
                            // Integer percentage, truncated. For example, the 3rd accepted file of
                            // 8 gives 3 * 100 / 8 = 37. If some files were skipped, the bar stops
                            // below 100.
                            Per = cnt * 100 / dialog.FileNames.Length;
                            toolStripProgressBar1.Value = Per;
                            statusStrip1.Refresh();
                            //No D&Dの場合  ドラッグドロップではドロップの際に判定している
                            //対象リストにファイルが無い場合に、変換対象リストに同じファイルが存在しない場合だけ追加する
                            var matchedRow = dataGridView1.Rows.Cast<DataGridViewRow>().ToList().Find(row => Convert.ToString(row.Cells[4].Value) == file);
                            if (matchedRow == null)
                            {
                                try
                                {
                                    // The empty row is added before loading, so every step below
                                    // writes to the last row; each catch removes that same last
                                    // row when loading fails.
                                    dataGridView1.Rows.Add();
                                    // Decoding happens here, so an unreadable or unsupported file
                                    // throws before any cell is filled.
                                    using var image = new MagickImage(file);
                                    // Orientation is applied first, so the width and height read
                                    // next match the displayed image. For example, a 4000 x 3000
                                    // photo tagged to rotate 90° reports 3000 x 4000.
                                    image.AutoOrient();
                                    // All metadata is captured as text before Quality and
                                    // Thumbnail change the image; otherwise the reported size
                                    // would be the thumbnail's size.
                                    string imgWidth = image.Width.ToString();
                                    string imgHeight = image.Height.ToString();
                                    string imgColorSpace = image.ColorSpace.ToString();
                                    string imgBitDepth = image.Depth.ToString();
                                    string imgDensity = image.Density.ToString();
                                    string imgColorType = image.ColorType.ToString();
                                    string imgQuality = image.Quality.ToString();
                                    // This only affects the thumbnail; the file on disk is not
                                    // touched.
                                    image.Quality = 70;
                                    // A width of 0 lets the width follow the aspect ratio, so the
                                    // thumbnail's height equals the grid's row height.
                                    image.Thumbnail(0, (uint)dataGridView1.RowTemplate.Height);
                                    // The Bitmap is stored in cell 0 and lives with the row; the
                                    // delete handler disposes it when the row is removed.
                                    Bitmap thumbNail = image.ToBitmap();
                                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[0].Value = thumbNail;
                                    String FileDisp;
                                    // Names longer than 20 characters are cut to their first 20
                                    // characters plus "..." and the extension. For example,
                                    // a_very_long_picture_name.jpeg becomes
                                    // a_very_long_picture_....jpeg.
                                    if (fileInfo.Name.Length > 20)
                                    {
                                        FileDisp = fileInfo.Name.Substring(0, 20) + "..." + Path.GetExtension(fileInfo.Name);
                                    }
                                    else
                                    {
                                        FileDisp = fileInfo.Name;
                                    }
                                    // Cell 1 shows the display name and, on the next line, the
                                    // format that Magick.NET detected from the content.
                                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[1].Value = FileDisp + Environment.NewLine + Msg23 + " " + image.Format.ToString();
                                    // Cell 2 shows creation and last-write times in a fixed
                                    // yyyy/MM/dd HH:mm:ss pattern, plus the byte length formatted
                                    // by getFileSize.
                                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[2].Value = Msg24 + " " + string.Format("{0:yyyy/MM/dd HH:mm:ss}", fileInfo.CreationTime) + Environment.NewLine +
                                        Msg25 + " " + string.Format("{0:yyyy/MM/dd HH:mm:ss}", fileInfo.LastWriteTime) + Environment.NewLine +
                                        Msg26 + " " + getFileSize(fileInfo.Length);
                                    // Cell 3 shows the metadata captured before the thumbnail
                                    // step, with two labelled values per line on lines two and
                                    // four.
                                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[3].Value =
                                                                                                    Msg27 + " " + imgWidth + " x " + imgHeight + Environment.NewLine +
                                                                                                    Msg101 + " " + imgColorSpace + "  " + Msg104 + imgBitDepth + Environment.NewLine +
                                                                                                    Msg102 + " " + imgDensity + Environment.NewLine +
                                                                                                    Msg105 + " " + imgColorType + "  " + Msg103 + " " + imgQuality;
                                    // The full path is stored last, so a row whose load failed
                                    // never holds a path that the duplicate check could match.
                                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[4].Value = file;
                                }
                                catch (System.ArgumentException ex)
                                {
                                    // Each failure appends the path, a label and the exception
                                    // text to the log, then removes the row added for this file;
                                    // loading continues with the next file.
                                    richTextBox1.Text += Environment.NewLine + file + " " + Msg28 + Environment.NewLine + ex.Message;
                                    dataGridView1.Rows.RemoveAt(dataGridView1.Rows.Count - 1);
                                }
                                catch (System.OutOfMemoryException ex)
                                {
                                    richTextBox1.Text += Environment.NewLine + file + " " + Msg28 + Environment.NewLine + ex.Message;
                                    dataGridView1.Rows.RemoveAt(dataGridView1.Rows.Count - 1);
                                }
                                catch (Exception ex)
                                {
                                    richTextBox1.Text += Environment.NewLine + file + " " + Msg28 + Environment.NewLine + ex.Message;
                                    dataGridView1.Rows.RemoveAt(dataGridView1.Rows.Count - 1);
                                }
                            }
                            else
                            {
                                // Duplicates are only reported by short name in the log, and no
                                // row is added.
                                richTextBox1.Text += Environment.NewLine + fileInfo.Name + " " + Msg84;
                            }
                        }
                    }
                    // With Input_folder_rewrite set, the next dialog opens in the folder of
                    // dialog.FileName, which is the first selected file.
                    if (Input_folder_rewrite)
                    {
                        Input_folder = Path.GetDirectoryName(dialog.FileName);
                    }
                }
                // Reached after OK or Cancel, so the cursor, the progress bar and wt are reset in
                // both cases.
                Cursor.Current = Cursors.Default;
                toolStripProgressBar1.Value = 0;
                wt.Close();
                // Buttons and menu items that act on the list are enabled only while the list has
                // rows.
                if (dataGridView1.Rows.Count > 0)
                {
                    button2.Enabled = true;
                    toolStripButton7.Enabled = true;
                    toolStripMenuItem10.Enabled = true;
                    toolStripMenuItem22.Enabled = true;
                    dataGridView1.ClearSelection();
                    // Selects the first row and scrolls to the top so the view starts at the
                    // beginning of the list.
                    dataGridView1.Rows[0].Selected = true;
                    dataGridView1.FirstDisplayedScrollingRowIndex = 0;
                    dataGridView1.Refresh();
                    //"変換対象のファイル数："
                    ifn = Array.IndexOf(Message, "Msg29");
                    // The status line changes from the loading progress to the total row count.
                    toolStripStatusLabel1.Text = (ifn != -1) ? Msg_String[ifn] + " " + dataGridView1.Rows.Count.ToString("0") : "Number of files to be converted : " + dataGridView1.Rows.Count.ToString("0");
                }
                else
                {
                    button2.Enabled = false;
                    toolStripButton7.Enabled = false;
                    toolStripMenuItem10.Enabled = false;
                    toolStripMenuItem22.Enabled = false;
                    //"変換対象リストに画像ファイルを追加してください。"
                    ifn = Array.IndexOf(Message, "Msg1");
                    toolStripStatusLabel1.Text = (ifn != -1) ? Msg_String[ifn] : "Add the image files you want to convert to the conversion target list.";
                }
            }
            catch (Exception ex)
            {
                // On an unexpected error, the cursor is reset and the message is shown with a
                // localised "Error" title, falling back to English.
                Cursor.Current = Cursors.Default;
                //"エラー"
                ifn = Array.IndexOf(Message, "Msg19");
                if (ifn != -1)
                    _ = MessageBox.Show(ex.Message, Msg_String[ifn]);
                else
                    _ = MessageBox.Show(ex.Message, "Error");
            }
        }

        /// <summary>
        /// Adds the files from a folder chosen in Form9 to the list. Per file, it uses the same
        /// extension check, duplicate test, row filling and failure handling as the file-dialog
        /// handler.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            //"変換対象リストに画像ファイルを追加してください。"
            int ifn = Array.IndexOf(Message, "Msg1");
            string Msg1 = (ifn != -1) ? Msg_String[ifn] : "Add the image files you want to convert to the conversion target list.";
            //"エラー"
            ifn = Array.IndexOf(Message, "Msg19");
            string Msg19 = (ifn != -1) ? Msg_String[ifn] : "Error";
            //"ファイル読込み中..."
            ifn = Array.IndexOf(Message, "Msg22");
            string Msg22 = (ifn != -1) ? Msg_String[ifn] : "Loading file...";  //エラーメッセージのみエラーの抑止のため消去しないでください
            //"タイプ:"
            ifn = Array.IndexOf(Message, "Msg23");
            string Msg23 = (ifn != -1) ? Msg_String[ifn] : "Type :";
            //"作成:"
            ifn = Array.IndexOf(Message, "Msg24");
            string Msg24 = (ifn != -1) ? Msg_String[ifn] : "Creation :";
            //"更新:"
            ifn = Array.IndexOf(Message, "Msg25");
            string Msg25 = (ifn != -1) ? Msg_String[ifn] : "Update :";
            //"ファイルサイズ:"
            ifn = Array.IndexOf(Message, "Msg26");
            string Msg26 = (ifn != -1) ? Msg_String[ifn] : "File size :";
            //"画像サイズ:"
            ifn = Array.IndexOf(Message, "Msg27");
            string Msg27 = (ifn != -1) ? Msg_String[ifn] : "Image size :";
            //"読込み中にエラーが発生しました:"
            ifn = Array.IndexOf(Message, "Msg28");
            string Msg28 = (ifn != -1) ? Msg_String[ifn] : "An error occurred while loading :";
            //"変換対象のファイル数："
            ifn = Array.IndexOf(Message, "Msg29");
            string Msg29 = (ifn != -1) ? Msg_String[ifn] : "Number of files to be converted :";
            //"読み込むファイル数："
            ifn = Array.IndexOf(Message, "Msg45");
            string Msg45 = (ifn != -1) ? Msg_String[ifn] : "Number of files to read :";
            //"色空間:"
            ifn = Array.IndexOf(Message, "Msg101");
            string Msg101 = (ifn != -1) ? Msg_String[ifn] : "Color space:";
            //"解像度:"
            ifn = Array.IndexOf(Message, "Msg102");
            string Msg102 = (ifn != -1) ? Msg_String[ifn] : "Resolution:";
            //"画像品質:"
            ifn = Array.IndexOf(Message, "Msg103");
            string Msg103 = (ifn != -1) ? Msg_String[ifn] : "Image Quality:";
            //"色深度："
            ifn = Array.IndexOf(Message, "Msg104");
            string Msg104 = (ifn != -1) ? Msg_String[ifn] : "Color Depth：";
            //"色種別："
            ifn = Array.IndexOf(Message, "Msg105");
            string Msg105 = (ifn != -1) ? Msg_String[ifn] : "Color Type：";
            //"しばらくお待ちください..."
            ifn = Array.IndexOf(Message, "Msg106");
            string Msg106 = (ifn != -1) ? Msg_String[ifn] : "Please wait a moment...";
            try
            {
                //変換対象リストに画像ファイルを追加するフォルダーダイアログを表示する
                Form9 frmFolder = new();
                // Shown modally, so the code below runs only after the folder dialog has closed,
                // and it is disposed right away.
                frmFolder.ShowDialog(this);
                frmFolder.Dispose();
                // InputFiles is read after the dialog closes; a null value ends the handler before
                // any cursor or wt changes.
                if (InputFiles == null)
                {
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                int Per = 0;
                int cnt = 0;
                Form10 wt = new();
                // As in the file-dialog handler, wt is made topmost only when this form is not.
                wt.TopMost = TopMost == false;
                wt.Show();
                foreach (string file in InputFiles)
                {
                    // Both labels are rewritten for every file, with the same values each time.
                    wt.toolStripStatusLabel1.Text = Msg106 + "...";
                    // The wait form shows the file count, as in toolStripButton2_Click.
                    wt.toolStripStatusLabel2.Text = Msg45 + InputFiles.Length.ToString("0");
                    wt.Refresh();
                    var fileInfo = new FileInfo(file);
                    // ファイルの絶対パスから拡張子を取得する
                    if (ImageExtensions.Contains((Path.GetExtension(file)).ToUpperInvariant()))
                    {
                        cnt++;
                        toolStripStatusLabel1.Text = Msg22 + " " + fileInfo.Name + "..." + cnt.ToString("0") + " / " + InputFiles.Length.ToString("0");
                        // Same truncated percentage as before. For example, 5 accepted files out
                        // of 20 gives 25.
                        Per = cnt * 100 / InputFiles.Length;
                        toolStripProgressBar1.Value = Per;
                        statusStrip1.Refresh();
                        //No D&Dの場合  ドラッグドロップではドロップの際に判定している
                        //対象リストにファイルが無い場合に、変換対象リストに同じファイルが存在しない場合だけ追加する
                        var matchedRow = dataGridView1.Rows.Cast<DataGridViewRow>().ToList().Find(row => Convert.ToString(row.Cells[4].Value) == file);
                        if (matchedRow == null)
                        {
                            try
                            {
                                // The row is added before decoding, so the catches below can
                                // remove the last row if this file fails.
                                dataGridView1.Rows.Add();
                                // The decoding, orientation and metadata capture follow the same
                                // order as in the file-dialog handler; metadata is read before the
                                // thumbnail resize.
                                using var image = new MagickImage(file);
                                image.AutoOrient();
                                string imgWidth = image.Width.ToString();
                                string imgHeight = image.Height.ToString();
                                string imgColorSpace = image.ColorSpace.ToString();
                                string imgBitDepth = image.Depth.ToString();
                                string imgDensity = image.Density.ToString();
                                string imgColorType = image.ColorType.ToString();
                                string imgQuality = image.Quality.ToString();
                                image.Quality = 70;
                                image.Thumbnail(0, (uint)dataGridView1.RowTemplate.Height);
                                Bitmap thumbNail = image.ToBitmap();
                                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[0].Value = thumbNail;
                                String FileDisp;
                                if (fileInfo.Name.Length > 20)
                                {
                                    FileDisp = fileInfo.Name.Substring(0, 20) + "..." + Path.GetExtension(fileInfo.Name);
                                }
                                else
                                {
                                    FileDisp = fileInfo.Name;
                                }
                                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[1].Value = FileDisp + Environment.NewLine + Msg23 + " " + image.Format.ToString();
                                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[2].Value = Msg24 + " " + string.Format("{0:yyyy/MM/dd HH:mm:ss}", fileInfo.CreationTime) + Environment.NewLine +
                                    Msg25 + " " + string.Format("{0:yyyy/MM/dd HH:mm:ss}", fileInfo.LastWriteTime) + Environment.NewLine +
                                    Msg26 + " " + getFileSize(fileInfo.Length);
                                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[3].Value =
                                                                                                Msg27 + " " + imgWidth + " x " + imgHeight + Environment.NewLine +
                                                                                                Msg101 + " " + imgColorSpace + "  " + Msg104 + imgBitDepth + Environment.NewLine +
                                                                                                Msg102 + " " + imgDensity + Environment.NewLine +
                                                                                                Msg105 + " " + imgColorType + "  " + Msg103 + " " + imgQuality;
                                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[4].Value = file;
                            }
                            catch (System.ArgumentException ex)
                            {
                                richTextBox1.Text += Environment.NewLine + file + " " + Msg28 + Environment.NewLine + ex.Message;
                                dataGridView1.Rows.RemoveAt(dataGridView1.Rows.Count - 1);
                            }
                            catch (System.OutOfMemoryException ex)
                            {
                                richTextBox1.Text += Environment.NewLine + file + " " + Msg28 + Environment.NewLine + ex.Message;
                                dataGridView1.Rows.RemoveAt(dataGridView1.Rows.Count - 1);
                            }
                            catch (Exception ex)
                            {
                                richTextBox1.Text += Environment.NewLine + file + " " + Msg28 + Environment.NewLine + ex.Message;
                                dataGridView1.Rows.RemoveAt(dataGridView1.Rows.Count - 1);
                            }
                        }
                    }
                    // Runs once per file; Input_folder takes the folder path selectionPath.
                    if (Input_folder_rewrite)
                    {
                        Input_folder = selectionPath;
                    }

                    // Runs for every file, so the controls and the row count follow the list as it
                    // grows. The state after the last file is what remains.
                    if (dataGridView1.Rows.Count > 0)
                    {
                        button2.Enabled = true;
                        toolStripButton7.Enabled = true;
                        toolStripMenuItem10.Enabled = true;
                        toolStripMenuItem22.Enabled = true;
                        dataGridView1.ClearSelection();
                        dataGridView1.Rows[0].Selected = true;
                        dataGridView1.FirstDisplayedScrollingRowIndex = 0;
                        dataGridView1.Refresh();
                        //"変換対象のファイル数："
                        toolStripStatusLabel1.Text = Msg29 + " " + dataGridView1.Rows.Count.ToString("0");
                    }
                    else
                    {
                        button2.Enabled = false;
                        toolStripButton7.Enabled = false;
                        toolStripMenuItem10.Enabled = false;
                        toolStripMenuItem22.Enabled = false;
                        //"変換対象リストに画像ファイルを追加してください。"
                        toolStripStatusLabel1.Text = Msg1;
                    }
                }
                // Reached only when the loop completes; the outer catch resets just the cursor.
                Cursor.Current = Cursors.Default;
                toolStripProgressBar1.Value = 0;
                wt.Close();
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                // Places the caret at the end with nothing selected, so setting SelectionColor and
                // then SelectedText appends the error text in red without changing earlier log
                // text.
                richTextBox1.SelectionStart = richTextBox1.TextLength;
                richTextBox1.SelectionColor = Color.Red;
                richTextBox1.SelectionLength = 0;
                richTextBox1.SelectedText = Environment.NewLine + Msg28 + Environment.NewLine + ex.Message + Environment.NewLine + "処理を中止します。";
                // The same message is also shown in a box titled with the localised "Error" text.
                _ = MessageBox.Show(ex.Message, Msg19);
            }
        }
        /// <summary>
        /// Removes the selected rows after a Yes/No confirmation that shows Selcnt. It then enables
        /// or disables the list actions depending on whether any rows remain.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            //"変換対象から選択項目を削除しますか?"
            int ifn = Array.IndexOf(Message, "Msg31");
            string Msg31 = (ifn != -1) ? Msg_String[ifn] : "Do you want to remove the selected item from the conversion list?";
            //"削除する選択数："
            ifn = Array.IndexOf(Message, "Msg32");
            string Msg32 = (ifn != -1) ? Msg_String[ifn] : "Number of selections for deletion :";
            //"リストクリアの確認"
            ifn = Array.IndexOf(Message, "Msg33");
            string Msg33 = (ifn != -1) ? Msg_String[ifn] : "Confirm list clear";
            // Yes is the default button, so pressing Enter confirms the removal.
            DialogResult result = MessageBox.Show(Msg31 + Environment.NewLine + Environment.NewLine + Msg32 + " " + Selcnt.ToString("0"), Msg33, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
            if (result == System.Windows.Forms.DialogResult.No)
            {
                //未実行の選択肢が選ばれた時の処理
                return;
            }
            // Actions that apply to the selection are disabled, because no rows are selected once
            // the removal is done.
            toolStripButton4.Enabled = false;
            toolStripMenuItem6.Enabled = false;
            toolStripMenuItem19.Enabled = false;
            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
            {
                // The grid's placeholder new row cannot be removed, so it is skipped.
                if (!row.IsNewRow)
                {
                    // The row's thumbnail is released with it.
                    (row.Cells[0].Value as Image)?.Dispose();
                    dataGridView1.Rows.Remove(row);
                }
            }
            // The picture box image is set to null, because the rows it may have been showing can
            // be gone.
            pictureBox12.Image = null;
            // The remaining rows stay unselected after removal, unlike the add handlers, which
            // select row 0.
            if (dataGridView1.Rows.Count > 0)
            {
                button2.Enabled = true;
                toolStripButton7.Enabled = true;
                toolStripMenuItem10.Enabled = true;
                toolStripMenuItem22.Enabled = true;
                dataGridView1.ClearSelection();
                dataGridView1.FirstDisplayedScrollingRowIndex = 0;
                //"変換対象のファイル数："
                ifn = Array.IndexOf(Message, "Msg29");
                toolStripStatusLabel1.Text = (ifn != -1) ? Msg_String[ifn] + " " + dataGridView1.Rows.Count.ToString("0") : "Number of files to be converted : " + dataGridView1.Rows.Count.ToString("0");
            }
            else
            {
                button2.Enabled = false;
                toolStripButton7.Enabled = false;
                toolStripMenuItem10.Enabled = false;
                toolStripMenuItem22.Enabled = false;
                //"変換対象リストに画像ファイルを追加してください。"
                ifn = Array.IndexOf(Message, "Msg1");
                toolStripStatusLabel1.Text = (ifn != -1) ? Msg_String[ifn] : "Add the image files you want to convert to the conversion target list.";
            }
        }

        /// <summary>
        /// Checks all eleven checkboxes, checkBox1 to checkBox11. Any CheckedChanged handlers run
        /// only for boxes whose state actually changes.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            checkBox1.Checked = true;
            checkBox2.Checked = true;
            checkBox3.Checked = true;
            checkBox4.Checked = true;
            checkBox5.Checked = true;
            checkBox6.Checked = true;
            checkBox7.Checked = true;
            checkBox8.Checked = true;
            checkBox9.Checked = true;
            checkBox10.Checked = true;
            checkBox11.Checked = true;
        }
        /// <summary>
        /// Unchecks the same eleven checkboxes; boxes that are already unchecked raise no
        /// CheckedChanged event.
        /// </summary>
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            checkBox1.Checked = false;
            checkBox2.Checked = false;
            checkBox3.Checked = false;
            checkBox4.Checked = false;
            checkBox5.Checked = false;
            checkBox6.Checked = false;
            checkBox7.Checked = false;
            checkBox8.Checked = false;
            checkBox9.Checked = false;
            checkBox10.Checked = false;
            checkBox11.Checked = false;
        }
    }
}
