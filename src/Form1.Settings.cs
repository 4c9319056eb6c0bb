/*
 * Saves the converter's settings and lets the user pick the output folder. When the main window
 * closes, the setting values held in Class1 are written as "key,value" lines to the settings file
 * under Class1.Application_Data_Path, and the thumbnail temporary folder is then removed. Choosing
 * an output folder updates textBox1 and, if Class1.Output_folder_rewrite is set, rewrites only the
 * Output_folder line of that same file. Both methods use the same path, UTF-8 encoding and
 * one-line-per-key format, so the key written on close is the one the folder picker later searches
 * for.
 */
using System.Text;

namespace Image_to_WebP_and_AVIF_Converter
{
    public partial class Form1 : Form
    {
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // When Language is empty, neither the settings file nor the thumbnail folder is
                // touched.
                if (Class1.Language != "")
                {
                    // Passing false overwrites the whole file, so every key that should survive
                    // must be in the list below; a key left out is gone after the next close.
                    StreamWriter sw = new StreamWriter(Class1.Application_Data_Path + @"\" + Class1.IWAconvini, false, Encoding.GetEncoding("UTF-8"));
                    sw.WriteLine("Language," + Class1.Language);
                    sw.WriteLine("Input_folder," + Class1.Input_folder);
                    sw.WriteLine("Output_folder," + Class1.Output_folder);
                    sw.WriteLine("AlternativeColor," + Class1.AlternativeColor);
                    sw.WriteLine("Image_viewer," + Class1.Image_viewer.ToString());
                    sw.WriteLine("Open_output_folder," + Class1.Open_output_folder.ToString());
                    sw.WriteLine("Clear_target_list," + Class1.Clear_target_list.ToString());
                    sw.WriteLine("Input_folder_rewrite," + Class1.Input_folder_rewrite.ToString());
                    sw.WriteLine("Output_folder_rewrite," + Class1.Output_folder_rewrite.ToString());
                    sw.WriteLine("Output_resize," + Class1.Output_resize);
                    // Width and height are written with the format "0", so they carry no decimal
                    // places.
                    sw.WriteLine("Output_width_size," + Class1.Output_width_size.ToString("0"));
                    sw.WriteLine("Output_height_size," + Class1.Output_height_size.ToString("0"));
                    sw.WriteLine("WebP," + Class1.WebP.ToString());
                    sw.WriteLine("AVIF," + Class1.AVIF.ToString());
                    sw.WriteLine("JPEG2000," + Class1.JPEG2000.ToString());
                    sw.WriteLine("JPEGXL," + Class1.JPEGXL.ToString());
                    sw.WriteLine("PSD," + Class1.PSD.ToString());
                    sw.WriteLine("JPEG," + Class1.JPEG.ToString());
                    sw.WriteLine("BMP," + Class1.BMP.ToString());
                    sw.WriteLine("GIF," + Class1.GIF.ToString());
                    sw.WriteLine("PNG," + Class1.PNG.ToString());
                    sw.WriteLine("TIFF," + Class1.TIFF.ToString());
                    sw.WriteLine("TGA," + Class1.TGA.ToString());
                    // Closing flushes the buffered lines to disk before the folder cleanup runs.
                    sw.Close();

                    // This inner catch keeps a failed delete from reaching the outer handler, so
                    // no message box appears for it and the settings already written are
                    // unaffected.
                    try
                    {
                        // サムネイルのテンポラリフォルダ削除
                        if (System.IO.Directory.Exists(Class1.LocalAppData + Class1.ThumbnailFolder))
                        {
                            System.IO.Directory.Delete(Class1.LocalAppData + Class1.ThumbnailFolder, true);
                        }
                    }
                    catch (Exception)
                    {
                        // フォルダーが開いていると削除できない為
                        ;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error caption is chosen from the current culture, not from Class1's message
                // table.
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


        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Closing the main window ends the program, and Form1_FormClosed runs and saves the
            // settings (Mono's Application.Exit closes the window without FormClosed).
            Close();
        }


        private void button1_Click(object sender, EventArgs e)
        {
            // 変換後の画像出力先フォルダの指定
            int i = Array.IndexOf(Class1.Message, "Msg2");
            string MessageOutputFolderSpecification;
            // Class1.Message holds message keys and Class1.Msg_String holds the texts at the same
            // index; a key that is not found gives -1, and the English text is used instead.
            if (i == -1)
            {
                MessageOutputFolderSpecification = "Please specify the output destination folder.";
            }
            else
            {
                MessageOutputFolderSpecification = Class1.Msg_String[i];
            }

            i = Array.IndexOf(Class1.Message, "Msg19");
            string ErrorCaption;
            if (i == -1)
            {
                ErrorCaption = "Error";
            }
            else
            {
                ErrorCaption = Class1.Msg_String[i];
            }

            try
            {
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                // The dialog starts at the saved output folder, otherwise at the first of
                // Pictures, Documents or My Computer that exists; if none exists, SelectedPath
                // keeps its default.
                if (System.IO.Directory.Exists(Class1.Output_folder))
                {
                    fbd.SelectedPath = Class1.Output_folder;
                }
                else if (System.IO.Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures)))
                {
                    fbd.SelectedPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures);
                }
                else if (System.IO.Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments)))
                {
                    fbd.SelectedPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
                }
                else if (System.IO.Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyComputer)))
                {
                    fbd.SelectedPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyComputer);
                }
                fbd.Description = MessageOutputFolderSpecification;
                fbd.ShowNewFolderButton = true;

                if (fbd.ShowDialog(this) == DialogResult.OK)
                {
                    // textBox1 is updated on every OK, whether or not the settings file is
                    // rewritten below.
                    textBox1.Text = fbd.SelectedPath;  // 画像保存場所

                    // 「前回選択したフォルダーを記録する」にチェックが入っている場合は書き込む。
                    if (Class1.Output_folder_rewrite == true)
                    {
                        // If the settings file does not exist yet, nothing is written here and
                        // Class1.Output_folder keeps its old value.
                        if (System.IO.File.Exists(Class1.Application_Data_Path + @"\" + Class1.IWAconvini))
                        {
                            string Fname = Class1.Application_Data_Path + @"\" + Class1.IWAconvini;
                            Encoding EncConfig = Encoding.GetEncoding("UTF-8");
                            // All lines are read before the writer opens the same file, because
                            // opening it with false truncates it.
                            string[] readTxt = System.IO.File.ReadAllLines(Fname, EncConfig);
                            StreamWriter sw = new StreamWriter(Class1.Application_Data_Path + @"\" + Class1.IWAconvini, false, Encoding.GetEncoding("UTF-8"));

                            foreach (string r in readTxt)
                            {
                                // Only the first field is compared, so a line whose path contains
                                // commas still matches: "Output_folder,C:\a,b" splits into
                                // "Output_folder", "C:\a" and "b". Every other line is copied
                                // unchanged and in its original order.
                                string[] strGet = r.Split(',');

                                if (strGet[0] == "Output_folder")
                                {
                                    sw.WriteLine("Output_folder" + "," + fbd.SelectedPath);
                                    // Class1.Output_folder changes only when the file actually
                                    // contains an Output_folder line.
                                    Class1.Output_folder = fbd.SelectedPath;
                                }
                                else
                                {
                                    sw.WriteLine(r);
                                }
                            }
                            sw.Close();

                        }
                    }
                }
            }
            catch (System.IO.FileNotFoundException ex)
            {
                // FileNotFoundException has to be caught before IOException, which it derives
                // from. Every handler shows the exception text under the localized caption.
                MessageBox.Show(ex.Message, ErrorCaption);
            }
            catch (IOException ex)
            {
                MessageBox.Show(ex.Message, ErrorCaption);
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show(ex.Message, ErrorCaption);
            }
            catch (ArgumentException ex)
            {
                MessageBox.Show(ex.Message, ErrorCaption);
            }
            catch (OutOfMemoryException ex)
            {
                MessageBox.Show(ex.Message, ErrorCaption);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ErrorCaption);
            }

        }
    }
}
