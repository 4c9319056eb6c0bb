/*
 * Converts every image listed in the form's target grid into each output format whose checkbox is
 * ticked, and writes the results into one subfolder per format under the chosen output folder. The
 * click handler first resolves its user-facing strings from the message tables on Class1, with
 * built-in English text as the fallback. It then checks the list, the folder and the format
 * selection, and loads each source once with Magick.NET. Each source is previewed, optionally
 * resized, and written once per selected format, while progress, a log and a saved-file count are
 * kept. Afterwards it can show a viewer over the files recorded in Class1, open the output folder,
 * or clear the list, depending on Class1 settings.
 */
namespace Image_to_WebP_and_AVIF_Converter {
    using ImageMagick;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows.Forms;

    public partial class Form1 : Form {
        /// <summary>
        /// Runs one whole batch synchronously on the UI thread. The checks happen in order: the
        /// grid must have rows, the folder box must name an existing directory, and at least one
        /// format must be ticked. The controls are disabled only after these checks pass, so the
        /// early returns have nothing to restore. Every outer catch re-enables the same three
        /// controls that the normal path re-enables.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) {
            // Class1.Message and Class1.Msg_String are used as parallel arrays: the index of a key
            // in Message selects its text in Msg_String. IndexOf returns -1 when the key is
            // absent, and then the English literal is used instead. Msg3 is the body and Msg4 the
            // caption of the empty-list dialog.
            int Msg3_Index = Array.IndexOf(Class1.Message, "Msg3");
            string Msg3;
            if (Msg3_Index != -1) {
                Msg3 = Class1.Msg_String[Msg3_Index];
            } else {
                Msg3 = "Add the image files you want to convert to the conversion target list.";
            }

            int Msg4_Index = Array.IndexOf(Class1.Message, "Msg4");
            string Msg4;
            if (Msg4_Index != -1) {
                Msg4 = Class1.Msg_String[Msg4_Index];
            } else {
                Msg4 = "No conversion target selected";
            }

            // Msg5 is the body for an empty folder box. Msg6 below is the caption of both folder
            // dialogs.
            int Msg5_Index = Array.IndexOf(Class1.Message, "Msg5");
            string Msg5;
            if (Msg5_Index != -1) {
                Msg5 = Class1.Msg_String[Msg5_Index];
            } else {
                Msg5 = "Please select the output destination folder.";
            }

            int Msg6_Index = Array.IndexOf(Class1.Message, "Msg6");
            string Msg6;
            if (Msg6_Index != -1) {
                Msg6 = Class1.Msg_String[Msg6_Index];
            } else {
                Msg6 = "Output folder error";
            }


            // Msg7 and Msg8 are joined with a newline into the body shown when the folder box
            // names a directory that does not exist.
            int Msg7_Index = Array.IndexOf(Class1.Message, "Msg7");
            string Msg7;
            if (Msg7_Index != -1) {
                Msg7 = Class1.Msg_String[Msg7_Index];
            } else {
                Msg7 = "The specified output destination folder was not found.";
            }


            int Msg8_Index = Array.IndexOf(Class1.Message, "Msg8");
            string Msg8;
            if (Msg8_Index != -1) {
                Msg8 = Class1.Msg_String[Msg8_Index];
            } else {
                Msg8 = "Please select a valid destination folder.";
            }


            // Msg9 and Msg10 form the body and Msg11 the caption of the dialog shown when no
            // output format checkbox is ticked.
            int Msg9_Index = Array.IndexOf(Class1.Message, "Msg9");
            string Msg9;
            if (Msg9_Index != -1) {
                Msg9 = Class1.Msg_String[Msg9_Index];
            } else {
                Msg9 = "No output image format has been selected.";
            }

            int Msg10_Index = Array.IndexOf(Class1.Message, "Msg10");
            string Msg10;
            if (Msg10_Index != -1) {
                Msg10 = Class1.Msg_String[Msg10_Index];
            } else {
                Msg10 = "Select one or more output image formats.";
            }


            int Msg11_Index = Array.IndexOf(Class1.Message, "Msg11");
            string Msg11;
            if (Msg11_Index != -1) {
                Msg11 = Class1.Msg_String[Msg11_Index];
            } else {
                Msg11 = "Output image format selection error";
            }


            // Msg12 is placed between the source path and the written path in each log line of the
            // rich text box.
            int Msg12_Index = Array.IndexOf(Class1.Message, "Msg12");
            string Msg12;
            if (Msg12_Index != -1) {
                Msg12 = Class1.Msg_String[Msg12_Index];
            } else {
                Msg12 = ">>> Written >>>";
            }


            // Msg13 follows the source path in the log when loading or writing that source throws.
            // The exception message goes on the next line.
            int Msg13_Index = Array.IndexOf(Class1.Message, "Msg13");
            string Msg13;
            if (Msg13_Index != -1) {
                Msg13 = Class1.Msg_String[Msg13_Index];
            } else {
                Msg13 = "An error occurred while writing:";
            }

            // Msg14 and Msg15 make up the log entry for a listed source that no longer exists on
            // disk when its turn comes.
            int Msg14_Index = Array.IndexOf(Class1.Message, "Msg14");
            string Msg14;
            if (Msg14_Index != -1) {
                Msg14 = Class1.Msg_String[Msg14_Index];
            } else {
                Msg14 = "The source file was not found. File name :";
            }

            int Msg15_Index = Array.IndexOf(Class1.Message, "Msg15");
            string Msg15;
            if (Msg15_Index != -1) {
                Msg15 = Class1.Msg_String[Msg15_Index];
            } else {
                Msg15 = "It may have been deleted, moved, or renamed after the conversion target list was loaded.";
            }

            // Msg16 and Msg17 together with savedCount form the end-of-batch summary shown in the
            // status bar, the log and a dialog. Msg18 below is that dialog's caption.
            int Msg16_Index = Array.IndexOf(Class1.Message, "Msg16");
            string Msg16;
            if (Msg16_Index != -1) {
                Msg16 = Class1.Msg_String[Msg16_Index];
            } else {
                Msg16 = "Finished...";
            }

            int Msg17_Index = Array.IndexOf(Class1.Message, "Msg17");
            string Msg17;
            if (Msg17_Index != -1) {
                Msg17 = Class1.Msg_String[Msg17_Index];
            } else {
                Msg17 = "Number of saved files:";
            }

            int Msg18_Index = Array.IndexOf(Class1.Message, "Msg18");
            string Msg18;
            if (Msg18_Index != -1) {
                Msg18 = Class1.Msg_String[Msg18_Index];
            } else {
                Msg18 = "Conversion completed";
            }

            // Msg19 is the caption of every error dialog raised by the outer catches. Msg21 is
            // appended to the status text while a row is processed.
            int Msg19_Index = Array.IndexOf(Class1.Message, "Msg19");
            string Msg19;
            if (Msg19_Index != -1) {
                Msg19 = Class1.Msg_String[Msg19_Index];
            } else {
                Msg19 = "Error";
            }

            int Msg21_Index = Array.IndexOf(Class1.Message, "Msg21");
            string Msg21;
            if (Msg21_Index != -1) {
                Msg21 = Class1.Msg_String[Msg21_Index];
            } else {
                Msg21 = "Converting...";
            }

            // Covers validation, folder creation, the conversion loop and the follow-up steps.
            // Failures inside a single row are caught per row further down, so this level mainly
            // sees failures that the inner catches do not cover, such as subfolder creation, the
            // viewer or starting Explorer.
            try {

                // A grid with no rows stops here with an error dialog, before any control is
                // disabled.
                if (this.dataGridView1.Rows.Count == 0) {
                    _ = MessageBox.Show(Msg3, Msg4, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }


                // Only an exactly empty string is caught here. Any other text, including
                // whitespace, falls through to the Directory.Exists check.
                if (textBox1.Text == "") {
                    _ = MessageBox.Show(Msg5, Msg6, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _ = textBox1.Focus();
                    return;
                }
                // Directory.Exists returns false both for a missing folder and for text that is
                // not a usable path. Focus goes back to the box so the user can correct it.
                if (!Directory.Exists(textBox1.Text)) {
                    _ = MessageBox.Show(Msg7 + System.Environment.NewLine + Msg8, Msg6, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _ = textBox1.Focus();
                    return;
                }

                // CheckCount is the number of outputs per source. It serves as the multiplier for
                // the progress total and for the size of the converted-file list. For example,
                // with WebP, PNG and JPEG ticked it is 3.
                int CheckCount = 0;    //変換形式の数
                if (checkBox1.Checked) {
                    CheckCount++;
                }
                if (checkBox2.Checked) {
                    CheckCount++;
                }
                if (checkBox3.Checked) {
                    CheckCount++;
                }
                if (checkBox4.Checked) {
                    CheckCount++;
                }
                if (checkBox5.Checked) {
                    CheckCount++;
                }
                if (checkBox6.Checked) {
                    CheckCount++;
                }
                if (checkBox7.Checked) {
                    CheckCount++;
                }
                if (checkBox8.Checked) {
                    CheckCount++;
                }
                if (checkBox9.Checked) {
                    CheckCount++;
                }
                if (checkBox10.Checked) {
                    CheckCount++;
                }
                if (checkBox11.Checked) {
                    CheckCount++;
                }
                if (checkBox12.Checked) {
                    CheckCount++;
                }

                // At least one format is needed, or nothing would be written and the progress
                // divisor would be zero.
                if (CheckCount == 0) {
                    _ = MessageBox.Show(Msg9 + System.Environment.NewLine + Msg10, Msg11, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Setting Cursor.Current holds only while the UI thread is busy. It is reset
                // explicitly at the end and in each outer catch.
                Cursor.Current = Cursors.WaitCursor;

                // The start button and two menu items stay disabled for the whole batch. They are
                // re-enabled on the normal path and in every outer catch.
                button2.Enabled = false;
                this.toolStripMenuItem10.Enabled = false;
                this.toolStripMenuItem22.Enabled = false;


                // Each selected format gets its own subfolder, created only when missing. The
                // folder names here must match the names used in the Path.Combine and log strings
                // of the matching write blocks below.
                if (checkBox1.Checked && !System.IO.Directory.Exists(textBox1.Text + "\\WebP")) {
                    DirectoryInfo di = new DirectoryInfo(textBox1.Text + "\\WebP");
                    di.Create();
                }
                if (checkBox2.Checked && !System.IO.Directory.Exists(textBox1.Text + "\\AVIF")) {
                    DirectoryInfo di = new DirectoryInfo(textBox1.Text + "\\AVIF");
                    di.Create();
                }
                if (checkBox3.Checked && !System.IO.Directory.Exists(textBox1.Text + "\\JPEG2000")) {
                    DirectoryInfo di = new DirectoryInfo(textBox1.Text + "\\JPEG2000");
                    di.Create();
                }
                if (checkBox4.Checked && !System.IO.Directory.Exists(textBox1.Text + "\\JPEGXL")) {
                    DirectoryInfo di = new DirectoryInfo(textBox1.Text + "\\JPEGXL");
                    di.Create();
                }
                if (checkBox5.Checked && !System.IO.Directory.Exists(textBox1.Text + "\\PSD")) {
                    DirectoryInfo di = new DirectoryInfo(textBox1.Text + "\\PSD");
                    di.Create();
                }
                if (checkBox6.Checked && !System.IO.Directory.Exists(textBox1.Text + "\\JPEG")) {
                    DirectoryInfo di = new DirectoryInfo(textBox1.Text + "\\JPEG");
                    di.Create();
                }
                if (checkBox7.Checked && !System.IO.Directory.Exists(textBox1.Text + "\\BMP")) {
                    DirectoryInfo di = new DirectoryInfo(textBox1.Text + "\\BMP");
                    di.Create();
                }
                if (checkBox8.Checked && !System.IO.Directory.Exists(textBox1.Text + "\\GIF")) {
                    DirectoryInfo di = new DirectoryInfo(textBox1.Text + "\\GIF");
                    di.Create();
                }
                if (checkBox9.Checked && !System.IO.Directory.Exists(textBox1.Text + "\\PNG")) {
                    DirectoryInfo di = new DirectoryInfo(textBox1.Text + "\\PNG");
                    di.Create();
                }
                if (checkBox10.Checked && !System.IO.Directory.Exists(textBox1.Text + "\\TIFF")) {
                    DirectoryInfo di = new DirectoryInfo(textBox1.Text + "\\TIFF");
                    di.Create();
                }
                if (checkBox11.Checked && !System.IO.Directory.Exists(textBox1.Text + "\\TGA")) {
                    DirectoryInfo di = new DirectoryInfo(textBox1.Text + "\\TGA");
                    di.Create();
                }
                if (checkBox12.Checked && !System.IO.Directory.Exists(textBox1.Text + "\\SVG")) {
                    DirectoryInfo di = new DirectoryInfo(textBox1.Text + "\\SVG");
                    di.Create();
                }
                // attempts counts writes begun and drives progress. savedCount counts writes that
                // completed. The two differ when a write throws.
                int savedCount = 0;
                int percent = 0;
                int attempts = 0;

                // Holds one slot per possible write plus one spare row's worth. For example, 4
                // rows and 3 formats give 15 slots for at most 12 writes.
                Class1.Converted_files = new string[((dataGridView1.Rows.Count + 1) * CheckCount)];
                // Starts at -1 so that the pre-increment before each store puts the first written
                // path at index 0. It ends as the index of the last stored path.
                Class1.Converted_Count = -1;

                // Each grid row is one source file, and cell 4 holds its full path. That path is
                // read again for every log line and output name.
                foreach (DataGridViewRow item in this.dataGridView1.Rows) {

                    // Integer progress before this row's writes, over the same total as each write
                    // below. With attempts = 0 it gives 0. For 3 rows and 2 formats after one row
                    // it gives 2 * 100 / 6 = 33.
                    percent = attempts * 100 / (dataGridView1.Rows.Count * CheckCount);
                    toolStripProgressBar1.Value = percent;

                    // Produces text such as "2/6 (33 % )  >>> C:\img\a.png" followed by Msg21,
                    // where 6 is rows times formats.
                    toolStripStatusLabel1.Text = attempts.ToString("0") + "/" + (dataGridView1.Rows.Count * CheckCount).ToString("0") + " (" + percent.ToString("0") + " % )  >>> " + (string)item.Cells[4].Value + Msg21;
                    // Refresh forces an immediate repaint. Without it the UI thread, busy in this
                    // loop, would not show progress until the batch ends.
                    statusStrip1.Refresh();

                    // A missing source skips all of its formats. attempts does not advance for it,
                    // so the progress bar then stops short of 100.
                    if (File.Exists((string)item.Cells[4].Value)) {

                        // Declared outside the try so the finally can dispose whatever was loaded,
                        // including when the constructor itself throws and leaves it null.
                        MagickImage magickimage = null;
                        try {
                            // Path.GetExtension keeps the leading dot, so the upper-cased value
                            // looks like ".PSD". Only an exact match in Class1.Photoshop_Document
                            // takes the frame-index path.
                            int documentIndex = Array.IndexOf(Class1.Photoshop_Document, Path.GetExtension((string)item.Cells[4].Value).ToUpper());
                            if (documentIndex == -1) {
                                magickimage = new MagickImage((string)item.Cells[4].Value);
                            } else {
                                // The "[0]" suffix is ImageMagick's frame-index syntax. It reads
                                // only the first image in the file instead of every layer or
                                // frame.
                                magickimage = new MagickImage((string)item.Cells[4].Value + "[0]");
                            }

                            // ToBitmap produces a separate System.Drawing bitmap of the image as
                            // loaded. It is taken before any resize and serves both as the preview
                            // and as the TIFF source.
                            Bitmap bmp = magickimage.ToBitmap();

                            // Normal shows the image at its own size only when both sides are
                            // strictly smaller than the preview box. For example, 200x150 in a
                            // 400x300 box is shown as is, while 800x150 is zoomed to fit.
                            if (bmp.Width < pictureBox12.Width && bmp.Height < pictureBox12.Height) {
                                pictureBox12.SizeMode = PictureBoxSizeMode.Normal;
                            } else {
                                pictureBox12.SizeMode = PictureBoxSizeMode.Zoom;
                            }


                            // The preview it replaces is released first.
                            pictureBox12.Image?.Dispose();
                            // The preview box keeps this bitmap until the next row or the end of
                            // the batch releases it. That is why it is still usable for the TIFF
                            // write below.
                            pictureBox12.Image = bmp;
                            pictureBox12.Refresh();


                            // Class1.Output_resize is compared as a string, "1", "2" or "3". Any
                            // other value leaves the loaded size unchanged. The resize applies to
                            // magickimage only, so every format after it is affected except TIFF,
                            // which uses bmp.
                            if (Class1.Output_resize == "1") {          //出力画像のリサイズ
                                // Passes the configured width and the current height. With
                                // ImageMagick's default geometry the result fits inside that box
                                // with its aspect ratio kept, so the width is the deciding side
                                // whenever the image is being reduced.
                                magickimage.Resize((uint)Class1.Output_width_size, (uint)bmp.Height);   //画像の幅を優先する
                            } else if (Class1.Output_resize == "2") {   //出力画像のリサイズ
                                // Passes the current width and the configured height, so the
                                // height decides the fit when the image is being reduced.
                                magickimage.Resize((uint)bmp.Width, (uint)Class1.Output_height_size); //画像の高さを優先する
                            } else if (Class1.Output_resize == "3") {   //出力画像のリサイズ
                                // Passes both configured bounds. The image is fitted inside them
                                // with its aspect ratio kept, so one side may end up smaller than
                                // requested.
                                magickimage.Resize((uint)Class1.Output_width_size, (uint)Class1.Output_height_size); //両方をリサイズする場合は高さは自動で調整される
                            }

                            // Every format block has the same shape and runs in checkbox order on
                            // the same magickimage. It counts the attempt, updates progress, picks
                            // a free file name, writes the file, counts the save, logs it, and
                            // records the path for the viewer when Class1.Image_viewer is on.
                            if (checkBox1.Checked) //WebP
                            {
                                //ここから書き出し

                                attempts++;

                                // Recomputed after the increment, so the last write of a full
                                // batch shows 100. For example, 3 rows and 2 formats give 6 * 100
                                // / 6.
                                percent = attempts * 100 / (dataGridView1.Rows.Count * CheckCount);
                                toolStripProgressBar1.Value = percent;

                                toolStripStatusLabel1.Text = attempts.ToString("0") + "/" + (dataGridView1.Rows.Count * CheckCount).ToString("0") + " (" + percent.ToString("0") + " % )  >>> " + (string)item.Cells[4].Value + Msg21 + "WebP";
                                statusStrip1.Refresh();

                                // Only the base name of the source is used. For example, a.png and
                                // a.jpg in the list both aim at a.webp, and the second one gets a
                                // suffix.
                                string outputName = Path.GetFileNameWithoutExtension((string)item.Cells[4].Value) + ".webp";
                                int suffix = 0;
                                // Tries name_1, name_2 and so on until no file with that name
                                // exists. For example, if photo.webp and photo_1.webp exist,
                                // photo_2.webp is written. The check and the write are separate
                                // steps.
                                while (File.Exists(textBox1.Text + "\\WebP\\" + outputName)) {
                                    suffix += 1;
                                    outputName = Path.GetFileNameWithoutExtension((string)item.Cells[4].Value) + "_" + suffix.ToString("0") + ".webp";
                                }
                                // Setting Format before Write selects the encoder regardless of
                                // the extension in the output path.
                                magickimage.Format = MagickFormat.WebP;
                                magickimage.Write(Path.Combine(textBox1.Text, "WebP", outputName));
                                // savedCount counts successful writes across all formats. It is the
                                // number shown as the saved-files total at the end.
                                savedCount += 1;
                                // Appending to Text rebuilds the whole string each time, and
                                // Refresh repaints the box straight away.
                                richTextBox1.Text += Environment.NewLine + (string)item.Cells[4].Value + " " + Msg12 + " " + textBox1.Text + "\\WebP\\" + outputName;
                                richTextBox1.Refresh();
                                // The path is stored only when the viewer option is on.
                                // Converted_Count stays -1 if nothing is recorded.
                                if (Class1.Image_viewer) {
                                    Class1.Converted_Count += 1;
                                    Class1.Converted_files[Class1.Converted_Count] = textBox1.Text + "\\WebP\\" + outputName;
                                }
                            }
                            // AVIF is written from the same magickimage, after the WebP block if
                            // that ran. The status text here has two spaces after the arrows.
                            if (checkBox2.Checked) //AVIF
                            {
                                //ここから書き出し
                                attempts++;

                                percent = attempts * 100 / (dataGridView1.Rows.Count * CheckCount);
                                toolStripProgressBar1.Value = percent;

                                toolStripStatusLabel1.Text = attempts.ToString("0") + "/" + (dataGridView1.Rows.Count * CheckCount).ToString("0") + " (" + percent.ToString("0") + " % )  >>>  " + (string)item.Cells[4].Value + Msg21 + "AVIF";
                                statusStrip1.Refresh();
                                string outputName = Path.GetFileNameWithoutExtension((string)item.Cells[4].Value) + ".avif";
                                int suffix = 0;
                                while (File.Exists(textBox1.Text + "\\AVIF\\" + outputName)) {
                                    suffix += 1;
                                    outputName = Path.GetFileNameWithoutExtension((string)item.Cells[4].Value) + "_" + suffix.ToString("0") + ".avif";
                                }
                                magickimage.Format = MagickFormat.Avif;
                                magickimage.Write(Path.Combine(textBox1.Text, "AVIF", outputName));
                                savedCount += 1;
                                richTextBox1.Text += Environment.NewLine + (string)item.Cells[4].Value + " " + Msg12 + " " + textBox1.Text + "\\AVIF\\" + outputName;
                                richTextBox1.Refresh();
                                if (Class1.Image_viewer) {
                                    Class1.Converted_Count += 1;
                                    Class1.Converted_files[Class1.Converted_Count] = textBox1.Text + "\\AVIF\\" + outputName;
                                }
                            }
                            // JPEG 2000 is the first block that calls ColorAlpha. That call
                            // changes magickimage for every block that runs after it in this row.
                            if (checkBox3.Checked) //JPEG 2000
                            {
                                //ここから書き出し

                                attempts++;

                                percent = attempts * 100 / (dataGridView1.Rows.Count * CheckCount);
                                toolStripProgressBar1.Value = percent;

                                toolStripStatusLabel1.Text = attempts.ToString("0") + "/" + (dataGridView1.Rows.Count * CheckCount).ToString("0") + " (" + percent.ToString("0") + " % )  >>> " + (string)item.Cells[4].Value + Msg21 + "JPEG 2000";
                                statusStrip1.Refresh();

                                string outputName = Path.GetFileNameWithoutExtension((string)item.Cells[4].Value) + ".jp2";  //出力先の画像が存在するなら末尾に連番を付ける
                                int suffix = 0;
                                while (File.Exists(textBox1.Text + "\\JPEG2000\\" + outputName)) {
                                    suffix += 1;
                                    outputName = Path.GetFileNameWithoutExtension((string)item.Cells[4].Value) + "_" + suffix.ToString("0") + ".jp2";
                                }

                                // ColorTranslator.FromHtml accepts forms such as "#FFFFFF" or a
                                // known color name and returns a System.Drawing Color.
                                Color alternativeRgb = ColorTranslator.FromHtml(Class1.AlternativeColor);
                                // Rebuilds the color as an "rgb(r, g, b)" string for MagickColor.
                                // For example, "#FFFFFF" becomes "rgb(255, 255, 255)". The alpha
                                // of the parsed color is dropped.
                                MagickColor alternativeColor = new MagickColor("rgb(" + alternativeRgb.R + ", " + alternativeRgb.G + ", " + alternativeRgb.B + ")");
                                // Fills transparency with the chosen color in place. Because
                                // magickimage is shared, the JPEG XL, PSD, JPEG, BMP, GIF, PNG,
                                // TGA and SVG outputs written later in this row receive the filled
                                // image too.
                                magickimage.ColorAlpha(alternativeColor);          //不透明な画像が欲しいなら背景色を削除する

                                magickimage.Format = MagickFormat.Jp2;          //出力フォルマット
                                magickimage.Write(Path.Combine(textBox1.Text, "JPEG2000", outputName));

                                savedCount += 1;
                                richTextBox1.Text += Environment.NewLine + (string)item.Cells[4].Value + " " + Msg12 + " " + textBox1.Text + "\\JPEG2000\\" + outputName;
                                richTextBox1.Refresh();
                                if (Class1.Image_viewer) {
                                    Class1.Converted_Count += 1;
                                    Class1.Converted_files[Class1.Converted_Count] = textBox1.Text + "\\JPEG2000\\" + outputName;
                                }

                            }
                            // Repeats the fill with the same color. If the JPEG 2000 block already
                            // ran, the image has already been filled once.
                            if (checkBox4.Checked) //JPEG XL
                            {
                                //ここから書き出し
                                attempts++;

                                percent = attempts * 100 / (dataGridView1.Rows.Count * CheckCount);
                                toolStripProgressBar1.Value = percent;

                                toolStripStatusLabel1.Text = attempts.ToString("0") + "/" + (dataGridView1.Rows.Count * CheckCount).ToString("0") + " (" + percent.ToString("0") + " % )  >>> " + (string)item.Cells[4].Value + Msg21 + "JPEG XL";
                                statusStrip1.Refresh();

                                string outputName = Path.GetFileNameWithoutExtension((string)item.Cells[4].Value) + ".jxl";  //出力先の画像が存在するなら末尾に連番を付ける
                                int suffix = 0;
                                while (File.Exists(textBox1.Text + "\\JPEGXL\\" + outputName)) {
                                    suffix += 1;
                                    outputName = Path.GetFileNameWithoutExtension((string)item.Cells[4].Value) + "_" + suffix.ToString("0") + ".jxl";
                                }

                                Color alternativeRgb = ColorTranslator.FromHtml(Class1.AlternativeColor);
                                MagickColor alternativeColor = new MagickColor("rgb(" + alternativeRgb.R + ", " + alternativeRgb.G + ", " + alternativeRgb.B + ")");
                                magickimage.ColorAlpha(alternativeColor);  //不透明な画像が欲しいなら背景色を削除する

                                magickimage.Format = MagickFormat.Jxl;  //出力フォルマット
                                magickimage.Write(Path.Combine(textBox1.Text, "JPEGXL", outputName));

                                savedCount += 1;

                                richTextBox1.Text += Environment.NewLine + (string)item.Cells[4].Value + " " + Msg12 + " " + textBox1.Text + "\\JPEGXL\\" + outputName;
                                richTextBox1.Refresh();
                                if (Class1.Image_viewer) {
                                    Class1.Converted_Count += 1;
                                    Class1.Converted_files[Class1.Converted_Count] = textBox1.Text + "\\JPEGXL\\" + outputName;
                                }
                            }
                            // PSD is written without a fill of its own. It still carries any fill
                            // applied by the JPEG 2000 or JPEG XL blocks for this row.
                            if (checkBox5.Checked) //PSD
                            {
                                //ここから書き出し

                                attempts++;

                                percent = attempts * 100 / (dataGridView1.Rows.Count * CheckCount);
                                toolStripProgressBar1.Value = percent;

                                toolStripStatusLabel1.Text = attempts.ToString("0") + "/" + (dataGridView1.Rows.Count * CheckCount).ToString("0") + " (" + percent.ToString("0") + " % )  >>> " + (string)item.Cells[4].Value + Msg21 + "PSD";
                                statusStrip1.Refresh();

                                string outputName = Path.GetFileNameWithoutExtension((string)item.Cells[4].Value) + ".psd";
                                int suffix = 0;
                                while (File.Exists(textBox1.Text + "\\PSD\\" + outputName)) {
                                    suffix += 1;
                                    outputName = Path.GetFileNameWithoutExtension((string)item.Cells[4].Value) + "_" + suffix.ToString("0") + ".psd";
                                }

                                magickimage.Format = MagickFormat.Psd;
                                magickimage.Write(Path.Combine(textBox1.Text, "PSD", outputName));

                                savedCount += 1;

                                richTextBox1.Text += Environment.NewLine + (string)item.Cells[4].Value + " " + Msg12 + " " + textBox1.Text + "\\PSD\\" + outputName;
                                richTextBox1.Refresh();
                                if (Class1.Image_viewer) {
                                    Class1.Converted_Count += 1;
                                    Class1.Converted_files[Class1.Converted_Count] = textBox1.Text + "\\PSD\\" + outputName;
                                }
                            }
                            // JPEG applies the fill again before writing. Every block after it,
                            // from BMP onward, sees a filled image whenever this block or an
                            // earlier filling block ran.
                            if (checkBox6.Checked) //JPEG
                            {
                                //ここから書き出し
                                attempts++;

                                percent = attempts * 100 / (dataGridView1.Rows.Count * CheckCount);
                                toolStripProgressBar1.Value = percent;

                                toolStripStatusLabel1.Text = attempts.ToString("0") + "/" + (dataGridView1.Rows.Count * CheckCount).ToString("0") + " (" + percent.ToString("0") + " % )  >>> " + (string)item.Cells[4].Value + Msg21 + "JPEG";

                                statusStrip1.Refresh();

                                string outputName = Path.GetFileNameWithoutExtension((string)item.Cells[4].Value) + ".jpeg";  //出力先の画像が存在するなら末尾に連番を付ける
                                int suffix = 0;
                                while (File.Exists(textBox1.Text + "\\JPEG\\" + outputName)) {
                                    suffix += 1;
                                    outputName = Path.GetFileNameWithoutExtension((string)item.Cells[4].Value) + "_" + suffix.ToString("0") + ".jpeg";
                                }

                                Color alternativeRgb = ColorTranslator.FromHtml(Class1.AlternativeColor);
                                MagickColor alternativeColor = new MagickColor("rgb(" + alternativeRgb.R + ", " + alternativeRgb.G + ", " + alternativeRgb.B + ")");
                                magickimage.ColorAlpha(alternativeColor);  //不透明な画像が欲しいなら背景色を削除する

                                magickimage.Format = MagickFormat.Jpeg;
                                magickimage.Write(Path.Combine(textBox1.Text, "JPEG", outputName));

                                savedCount += 1;

                                richTextBox1.Text += Environment.NewLine + (string)item.Cells[4].Value + " " + Msg12 + " " + textBox1.Text + "\\JPEG\\" + outputName;
                                richTextBox1.Refresh();
                                if (Class1.Image_viewer) {
                                    Class1.Converted_Count += 1;
                                    Class1.Converted_files[Class1.Converted_Count] = textBox1.Text + "\\JPEG\\" + outputName;
                                }
                            }

                            // BMP, GIF, PNG, TGA and SVG follow the plain pattern. Each one writes
                            // magickimage in its current state, with any earlier resize and fill
                            // applied.
                            if (checkBox7.Checked) //BMP
                            {
                                //ここから書き出し
                                attempts++;

                                percent = attempts * 100 / (dataGridView1.Rows.Count * CheckCount);
                                toolStripProgressBar1.Value = percent;

                                toolStripStatusLabel1.Text = attempts.ToString("0") + "/" + (dataGridView1.Rows.Count * CheckCount).ToString("0") + " (" + percent.ToString("0") + " % )  >>> " + (string)item.Cells[4].Value + Msg21 + "BMP";
                                statusStrip1.Refresh();

                                string outputName = Path.GetFileNameWithoutExtension((string)item.Cells[4].Value) + ".bmp";
                                int suffix = 0;
                                while (File.Exists(textBox1.Text + "\\BMP\\" + outputName)) {
                                    suffix += 1;
                                    outputName = Path.GetFileNameWithoutExtension((string)item.Cells[4].Value) + "_" + suffix.ToString("0") + ".bmp";
                                }

                                magickimage.Format = MagickFormat.Bmp;
                                magickimage.Write(Path.Combine(textBox1.Text, "BMP", outputName));

                                savedCount += 1;

                                richTextBox1.Text += Environment.NewLine + (string)item.Cells[4].Value + " " + Msg12 + " " + textBox1.Text + "\\BMP\\" + outputName;
                                richTextBox1.Refresh();
                                if (Class1.Image_viewer) {
                                    Class1.Converted_Count += 1;
                                    Class1.Converted_files[Class1.Converted_Count] = textBox1.Text + "\\BMP\\" + outputName;
                                }
                            }
                            // GIF is written from the same magickimage via ImageMagick's GIF
                            // encoder.
                            if (checkBox8.Checked) //GIF
                            {
                                //ここから書き出し
                                attempts++;

                                percent = attempts * 100 / (dataGridView1.Rows.Count * CheckCount);
                                toolStripProgressBar1.Value = percent;

                                toolStripStatusLabel1.Text = attempts.ToString("0") + "/" + (dataGridView1.Rows.Count * CheckCount).ToString("0") + " (" + percent.ToString("0") + " % )  >>> " + (string)item.Cells[4].Value + Msg21 + "GIF";
                                statusStrip1.Refresh();

                                string outputName = Path.GetFileNameWithoutExtension((string)item.Cells[4].Value) + ".gif";
                                int suffix = 0;
                                while (File.Exists(textBox1.Text + "\\GIF\\" + outputName)) {
                                    suffix += 1;
                                    outputName = Path.GetFileNameWithoutExtension((string)item.Cells[4].Value) + "_" + suffix.ToString("0") + ".gif";
                                }

                                magickimage.Format = MagickFormat.Gif;
                                magickimage.Write(Path.Combine(textBox1.Text, "GIF", outputName));

                                savedCount += 1;

                                richTextBox1.Text += Environment.NewLine + (string)item.Cells[4].Value + " " + Msg12 + " " + textBox1.Text + "\\GIF\\" + outputName;
                                richTextBox1.Refresh();
                                if (Class1.Image_viewer) {
                                    Class1.Converted_Count += 1;
                                    Class1.Converted_files[Class1.Converted_Count] = textBox1.Text + "\\GIF\\" + outputName;
                                }
                            }
                            // PNG keeps whatever transparency the image still has at this point. A
                            // fill by an earlier block in this row removes it.
                            if (checkBox9.Checked) //PNG
                            {
                                //ここから書き出し
                                attempts++;

                                percent = attempts * 100 / (dataGridView1.Rows.Count * CheckCount);
                                toolStripProgressBar1.Value = percent;

                                toolStripStatusLabel1.Text = attempts.ToString("0") + "/" + (dataGridView1.Rows.Count * CheckCount).ToString("0") + " (" + percent.ToString("0") + " % )  >>> " + (string)item.Cells[4].Value + Msg21 + "PNG";
                                statusStrip1.Refresh();

                                string outputName = Path.GetFileNameWithoutExtension((string)item.Cells[4].Value) + ".png";
                                int suffix = 0;
                                while (File.Exists(textBox1.Text + "\\PNG\\" + outputName)) {
                                    suffix += 1;
                                    outputName = Path.GetFileNameWithoutExtension((string)item.Cells[4].Value) + "_" + suffix.ToString("0") + ".png";
                                }

                                magickimage.Format = MagickFormat.Png;
                                magickimage.Write(Path.Combine(textBox1.Text, "PNG", outputName));

                                savedCount += 1;

                                richTextBox1.Text += Environment.NewLine + (string)item.Cells[4].Value + " " + Msg12 + " " + textBox1.Text + "\\PNG\\" + outputName;
                                richTextBox1.Refresh();
                                if (Class1.Image_viewer) {
                                    Class1.Converted_Count += 1;
                                    Class1.Converted_files[Class1.Converted_Count] = textBox1.Text + "\\PNG\\" + outputName;
                                }
                            }
                            // TIFF is the only format written through System.Drawing instead of
                            // Magick.NET.
                            if (checkBox10.Checked) //TIFF
                            {
                                //ここから書き出し
                                attempts++;

                                percent = attempts * 100 / (dataGridView1.Rows.Count * CheckCount);
                                toolStripProgressBar1.Value = percent;

                                toolStripStatusLabel1.Text = attempts.ToString("0") + "/" + (dataGridView1.Rows.Count * CheckCount).ToString("0") + " (" + percent.ToString("0") + " % )  >>> " + (string)item.Cells[4].Value + Msg21 + "TIFF";
                                statusStrip1.Refresh();
                                string outputName = Path.GetFileNameWithoutExtension((string)item.Cells[4].Value) + ".tiff";
                                int suffix = 0;
                                while (File.Exists(textBox1.Text + "\\TIFF\\" + outputName)) {
                                    suffix += 1;
                                    outputName = Path.GetFileNameWithoutExtension((string)item.Cells[4].Value) + "_" + suffix.ToString("0") + ".tiff";
                                }

                                // Saves the bitmap taken right after loading. This output
                                // therefore reflects neither the resize nor any ColorAlpha fill
                                // applied to magickimage.
                                bmp.Save(Path.Combine(textBox1.Text, "TIFF", outputName), ImageFormat.Tiff);

                                savedCount += 1;

                                richTextBox1.Text += Environment.NewLine + (string)item.Cells[4].Value + " " + Msg12 + " " + textBox1.Text + "\\TIFF\\" + outputName;
                                richTextBox1.Refresh();
                                if (Class1.Image_viewer) {
                                    Class1.Converted_Count += 1;
                                    Class1.Converted_files[Class1.Converted_Count] = textBox1.Text + "\\TIFF\\" + outputName;
                                }
                            }
                            // TGA uses Magick.NET again, with the image in its current resized and
                            // possibly filled state.
                            if (checkBox11.Checked) //TGA
                            {
                                //ここから書き出し
                                attempts++;

                                percent = attempts * 100 / (dataGridView1.Rows.Count * CheckCount);
                                toolStripProgressBar1.Value = percent;

                                toolStripStatusLabel1.Text = attempts.ToString("0") + "/" + (dataGridView1.Rows.Count * CheckCount).ToString("0") + " (" + percent.ToString("0") + " % )  >>> " + (string)item.Cells[4].Value + Msg21 + "TGA";
                                statusStrip1.Refresh();

                                string outputName = Path.GetFileNameWithoutExtension((string)item.Cells[4].Value) + ".tga";
                                int suffix = 0;
                                while (File.Exists(textBox1.Text + "\\TGA\\" + outputName)) {
                                    suffix += 1;
                                    outputName = Path.GetFileNameWithoutExtension((string)item.Cells[4].Value) + "_" + suffix.ToString("0") + ".tga";
                                }

                                magickimage.Format = MagickFormat.Tga;
                                magickimage.Write(Path.Combine(textBox1.Text, "TGA", outputName));

                                savedCount += 1;

                                richTextBox1.Text += Environment.NewLine + (string)item.Cells[4].Value + " " + Msg12 + " " + textBox1.Text + "\\TGA\\" + outputName;
                                richTextBox1.Refresh();
                                if (Class1.Image_viewer) {
                                    Class1.Converted_Count += 1;
                                    Class1.Converted_files[Class1.Converted_Count] = textBox1.Text + "\\TGA\\" + outputName;
                                }
                            }
                            // SVG is the last block, so it sees every change the earlier blocks
                            // made to magickimage for this row.
                            if (checkBox12.Checked) //SVG
                            {
                                //ここから書き出し
                                attempts++;

                                percent = attempts * 100 / (dataGridView1.Rows.Count * CheckCount);
                                toolStripProgressBar1.Value = percent;

                                toolStripStatusLabel1.Text = attempts.ToString("0") + "/" + (dataGridView1.Rows.Count * CheckCount).ToString("0") + " (" + percent.ToString("0") + " % )  >>> " + (string)item.Cells[4].Value + Msg21 + "SVG";
                                statusStrip1.Refresh();

                                string outputName = Path.GetFileNameWithoutExtension((string)item.Cells[4].Value) + ".svg";
                                int suffix = 0;
                                while (File.Exists(textBox1.Text + "\\SVG\\" + outputName)) {
                                    suffix += 1;
                                    outputName = Path.GetFileNameWithoutExtension((string)item.Cells[4].Value) + "_" + suffix.ToString("0") + ".svg";
                                }

                                magickimage.Format = MagickFormat.Svg;
                                magickimage.Write(Path.Combine(textBox1.Text, "SVG", outputName));

                                savedCount += 1;

                                richTextBox1.Text += Environment.NewLine + (string)item.Cells[4].Value + " " + Msg12 + " " + textBox1.Text + "\\SVG\\" + outputName;
                                richTextBox1.Refresh();
                                if (Class1.Image_viewer) {
                                    Class1.Converted_Count += 1;
                                    Class1.Converted_files[Class1.Converted_Count] = textBox1.Text + "\\SVG\\" + outputName;
                                }
                            }

                        } catch (ArgumentException ex) {
                            // A throw in any step of the row lands in one of these catches. The
                            // three catches log the same way. Any formats after the failing one
                            // are skipped for this row, and the loop moves on to the next row.
                            richTextBox1.Text = richTextBox1.Text + Environment.NewLine + (string)item.Cells[4].Value + " " + Msg13 + Environment.NewLine + ex.Message;    //ファイルの作成に失敗
                            richTextBox1.Refresh();
                        } catch (OutOfMemoryException oex) {
                            richTextBox1.Text = richTextBox1.Text + Environment.NewLine + (string)item.Cells[4].Value + " " + Msg13 + Environment.NewLine + oex.Message;    //ファイルの作成に失敗
                            richTextBox1.Refresh();
                        } catch (Exception ex) {
                            richTextBox1.Text = richTextBox1.Text + Environment.NewLine + (string)item.Cells[4].Value + " " + Msg13 + Environment.NewLine + ex.Message;    //ファイルの作成に失敗
                            richTextBox1.Refresh();
                        } finally {
                            // The image is disposed whether the writes succeed or one throws.
                            magickimage?.Dispose();
                        }
                    } else {
                        // No newline is added before this entry, so it continues the previous log
                        // line.
                        richTextBox1.Text += Msg14 + " " + (string)item.Cells[4].Value + Environment.NewLine + Msg15;      //ファイルが見つかりませんでした。
                        richTextBox1.Refresh();
                    }
                }

                // Reached only when the loop finishes without an exception escaping to the outer
                // catches.
                Cursor.Current = Cursors.Default;

                // Clears and releases the preview so the last converted image is not left on
                // screen after the batch.
                this.pictureBox12.Image?.Dispose();
                // Setting Image to null after disposing leaves the box without a reference to the
                // released bitmap.
                this.pictureBox12.Image = null;

                // Re-enables the same three controls that were disabled before the loop.
                this.button2.Enabled = true;
                this.toolStripMenuItem10.Enabled = true;
                this.toolStripMenuItem22.Enabled = true;

                // Resets the bar, and the status line then shows the final count.
                this.toolStripProgressBar1.Value = 0;
                // savedCount counts only completed writes. For example, 3 rows and 2 formats with
                // one failed write show 5.
                this.toolStripStatusLabel1.Text = Msg16 + " " + Msg17 + " " + savedCount.ToString("0");

                richTextBox1.Text += Environment.NewLine + Msg16 + " " + Msg17 + " " + savedCount.ToString("0");    //終了//保存枚数

                // The summary dialog is modal, so the viewer and folder steps below run only after
                // it is closed.
                _ = MessageBox.Show(Msg16 + System.Environment.NewLine + System.Environment.NewLine + Msg17 + " " + savedCount.ToString("0"), Msg18, MessageBoxButtons.OK, MessageBoxIcon.Information);    //終了//保存枚数



                // The viewer opens only when the option is on and at least one file was saved.
                // Converted_files then holds at least one recorded path.
                if (savedCount > 0 && Class1.Image_viewer) {

                    Cursor.Current = Cursors.WaitCursor;

                    Form2 viewer = new Form2();
                    // Passing this as the owner makes the viewer modal over the form. Dispose runs
                    // after the dialog closes because ShowDialog does not dispose the form itself.
                    _ = viewer.ShowDialog(this);
                    viewer.Dispose();      //ローカル変数の廃棄

                    Cursor.Current = Cursors.Default;
                }

                // Starts Windows Explorer with the output folder as its argument, which opens that
                // folder.
                if (Class1.Open_output_folder) {
                    _ = Process.Start("EXPLORER.EXE", textBox1.Text);//フォルダを開く
                }

                // Clearing the list empties the grid, so the start button and the list-related
                // toolbar and menu items are disabled until new files are added.
                if (Class1.Clear_target_list) {
                    button2.Enabled = false;
                    this.toolStripButton4.Enabled = false;
                    this.toolStripButton7.Enabled = false;
                    this.toolStripButton8.Enabled = false;
                    this.toolStripMenuItem6.Enabled = false;
                    this.toolStripMenuItem7.Enabled = false;
                    this.toolStripMenuItem8.Enabled = false;
                    this.toolStripMenuItem10.Enabled = false;
                    this.toolStripMenuItem19.Enabled = false;
                    this.toolStripMenuItem20.Enabled = false;
                    this.toolStripMenuItem21.Enabled = false;
                    this.toolStripMenuItem22.Enabled = false;

                    // Removing every row returns the grid to the empty state that the first check
                    // in this handler rejects.
                    dataGridView1.Rows.Clear();

                    // Uses the same key lookup with English fallback as the messages above, this
                    // time for the idle status text.
                    int Msg1_Index = Array.IndexOf(Class1.Message, "Msg1");
                    if (Msg1_Index != -1) {
                        toolStripStatusLabel1.Text = Class1.Msg_String[Msg1_Index];
                    } else {
                        toolStripStatusLabel1.Text = "Add the image files you want to convert to the conversion target list.";
                    }
                    // Replaces the whole log with its header line, so earlier entries are dropped.
                    richTextBox1.Text = "** Image to WebP and AVIF Converter log **";
                }
            } catch (FileNotFoundException ex) {
                // FileNotFoundException must come before IOException because it derives from it.
                // In the reverse order the compiler rejects the later catch as unreachable.
                Cursor.Current = Cursors.Default;
                _ = MessageBox.Show(ex.Message, Msg19);
                button2.Enabled = true;
                this.toolStripMenuItem10.Enabled = true;
                this.toolStripMenuItem22.Enabled = true;
            } catch (IOException ioex) {
                Cursor.Current = Cursors.Default;
                _ = MessageBox.Show(ioex.Message, Msg19);
                button2.Enabled = true;
                this.toolStripMenuItem10.Enabled = true;
                this.toolStripMenuItem22.Enabled = true;
            } catch (UnauthorizedAccessException uaex) {
                Cursor.Current = Cursors.Default;
                _ = MessageBox.Show(uaex.Message, Msg19);
                button2.Enabled = true;
                this.toolStripMenuItem10.Enabled = true;
                this.toolStripMenuItem22.Enabled = true;
            } catch (ArgumentException exception) {
                Cursor.Current = Cursors.Default;
                _ = MessageBox.Show(exception.Message, Msg19);
                button2.Enabled = true;
                this.toolStripMenuItem10.Enabled = true;
                this.toolStripMenuItem22.Enabled = true;
            } catch (OutOfMemoryException outex) {
                Cursor.Current = Cursors.Default;
                _ = MessageBox.Show(outex.Message, Msg19);
                button2.Enabled = true;
                this.toolStripMenuItem10.Enabled = true;
                this.toolStripMenuItem22.Enabled = true;
            } catch (Exception exo) {
                Cursor.Current = Cursors.Default;
                _ = MessageBox.Show(exo.Message, Msg19);
                button2.Enabled = true;
                this.toolStripMenuItem10.Enabled = true;
                this.toolStripMenuItem22.Enabled = true;
            }
        }
    }
}
