/*
 * Handlers for Form1's conversion list and its log pane. Every user-visible string is looked up by
 * key in Class1.Message, and the text is taken from Class1.Msg_String at the same index; when the
 * key is absent, an English default is used. Files enter the list through Add_Files, which reads
 * each one with Magick.NET and fills a row whose cell 4 holds the full path; the duplicate check
 * and the preview in dataGridView1_SelectionChanged both rely on that path. Clearing, deselecting
 * and cell clicks keep the toolbar and menu Enabled states in step with the rows and the
 * selection, and Selcnt holds the selected-row count. The log is the text of richTextBox1, where
 * the lone header line means "empty". The log can be saved to a file, and its folder is remembered
 * as a LogPath line in the settings file.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Collections.Specialized;
using ImageMagick;

namespace Image_to_WebP_and_AVIF_Converter
{
    public partial class Form1
    {
        //---- Clear file list ----
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            // Each lookup pairs the two arrays by position: Array.IndexOf finds the key in
            // Class1.Message and the text is read from Class1.Msg_String at that index, so the
            // arrays must stay aligned. A result of -1 means the key is missing and the literal
            // default is used instead.
            var s = Array.IndexOf(Class1.Message, "Msg32");
            string Msg32;
            if (s != -1)
            {
                Msg32 = Class1.Msg_String[s];
            }
            else
            {
                Msg32 = "Number of selections for deletion :";
            }
            s = Array.IndexOf(Class1.Message, "Msg33");
            string Msg33;
            if (s != -1)
            {
                Msg33 = Class1.Msg_String[s];
            }
            else
            {
                Msg33 = "Confirm list clear";
            }
            s = Array.IndexOf(Class1.Message, "Msg34");
            string Msg34;
            if (s != -1)
            {
                Msg34= Class1.Msg_String[s];
            }
            else
            {
                Msg34 = "Confirm list clear";
            }
            s = Array.IndexOf(Class1.Message, "Msg35");
            string Msg35;
            if (s != -1)
            {
                Msg35 = Class1.Msg_String[s];
            }
            else
            {
                Msg35 = "All items have been cleared from the conversion list.";
            }
            s = Array.IndexOf(Class1.Message, "Msg36");
            string Msg36;
            if (s != -1)
            {
                Msg36 = Class1.Msg_String[s];
            }
            else
            {
                Msg36 = "Do you want to clear the input/output error log?";
            }
            s = Array.IndexOf(Class1.Message, "Msg37");
            string Msg37;
            if (s != -1)
            {
                Msg37 = Class1.Msg_String[s];
            }
            else
            {
                Msg37 = "Confirm error log clear";
            }

            // This prompt shows the total number of rows in the list. Answering No returns before
            // any row or control is touched.
            DialogResult result = MessageBox.Show(Msg34 + Environment.NewLine + Environment.NewLine + Msg32 + " " + dataGridView1.Rows.Count.ToString("0"), Msg33, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            if (result == DialogResult.No)
            {
                //Do nothing (cancel)
                return;
            }

            // With the list about to be empty, the list and selection commands are disabled.
            // Add_Files enables button2, toolStripButton7, toolStripMenuItem10 and
            // toolStripMenuItem22 again once rows exist, and dataGridView1_CellClick handles the
            // selection-dependent items.
            button2.Enabled = false;
            toolStripButton4.Enabled = false;
            toolStripButton7.Enabled = false;
            toolStripButton8.Enabled = false;
            toolStripMenuItem6.Enabled = false;
            toolStripMenuItem7.Enabled = false;
            toolStripMenuItem8.Enabled = false;
            toolStripMenuItem10.Enabled = false;
            toolStripMenuItem19.Enabled = false;
            toolStripMenuItem20.Enabled = false;
            toolStripMenuItem21.Enabled = false;
            toolStripMenuItem22.Enabled = false;

            // The preview is cleared along with the rows, so pictureBox12 never shows an image
            // whose row is gone.
            dataGridView1.Rows.Clear();
            pictureBox12.Image = null;

            s = Array.IndexOf(Class1.Message, "Msg1");
            if (s != -1)
            {
                toolStripStatusLabel1.Text = Class1.Msg_String[s];
            }
            else
            {
                toolStripStatusLabel1.Text = "Add the image files you want to convert to the conversion target list.";
            }

            // A log equal to exactly the header means nothing has been logged since the last
            // reset, so the second prompt is skipped. The header text must match the strings
            // written by this method and by toolStripButton10_Click, or this check stops matching.
            if (richTextBox1.Text == "** Image to WebP and AVIF Converter log **")
            {
                return;
            }

            // The second prompt confirms the list was cleared and asks whether to reset the log
            // too. Answering No keeps the log while the list stays cleared.
            result = MessageBox.Show(Msg35 + Environment.NewLine + Environment.NewLine + Msg36, Msg37, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            if (result == DialogResult.No)
            {
                return;
            }

            // Writing back only the header restores the marker that the check above treats as an
            // empty log.
            richTextBox1.Text = "** Image to WebP and AVIF Converter log **";
        }

        //---- Cancel file selection ----
        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            var s = Array.IndexOf(Class1.Message, "Msg38");
            string Msg38;
            if (s != -1)
            {
                Msg38 = Class1.Msg_String[s];
            }
            else
            {
                Msg38 = "Do you want to deselect everything in the conversion list?";
            }
            s = Array.IndexOf(Class1.Message, "Msg39");
            string Msg39;
            if (s != -1)
            {
                Msg39 = Class1.Msg_String[s];
            }
            else
            {
                Msg39 = "Current number of selections :";
            }
            s = Array.IndexOf(Class1.Message, "Msg40");
            string Msg40;
            if (s != -1)
            {
                Msg40 = Class1.Msg_String[s];
            }
            else
            {
                Msg40 = "Confirm list selection cancellation";
            }
            DialogResult result = MessageBox.Show(Msg38 + Environment.NewLine + Environment.NewLine + Msg39 + " " + dataGridView1.SelectedRows.Count.ToString("0"), Msg40, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            if (result == DialogResult.No)
            {
                //Do nothing (cancel)
                return;
            }
            // Selcnt is set to match the cleared selection. dataGridView1_CellClick recomputes it
            // from SelectedRows on the next click.
            Selcnt = 0;
            dataGridView1.ClearSelection();
            // This set of controls is the same one that dataGridView1_CellClick disables when no
            // row is selected, so both paths leave the menus in the same state. button2 is left
            // enabled because the rows remain.
            toolStripButton4.Enabled = false;
            toolStripButton7.Enabled = false;
            toolStripButton8.Enabled = false;
            toolStripMenuItem6.Enabled = false;
            toolStripMenuItem7.Enabled = false;
            toolStripMenuItem8.Enabled = false;
            toolStripMenuItem19.Enabled = false;
            toolStripMenuItem20.Enabled = false;
            toolStripMenuItem21.Enabled = false;
        }

        //---- Save log file ----
        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            var s = Array.IndexOf(Class1.Message, "Msg41");
            string Msg41;
            if (s != -1)
            {
                Msg41 = Class1.Msg_String[s];
            }
            else
            {
                // Msg41 becomes the dialog's Filter, made of description and pattern pairs
                // separated by '|'. A translated value must keep that shape, because an invalid
                // filter throws, and the exception lands in the catch below.
                Msg41 = "Text files(*.txt)|*.txt|All files(*.*)|*.*";
            }
            s = Array.IndexOf(Class1.Message, "Msg42");
            string Msg42;
            if (s != -1)
            {
                Msg42 = Class1.Msg_String[s];
            }
            else
            {
                Msg42 = "Please select the destination file";
            }
            try
            {
                SaveFileDialog dialog = new SaveFileDialog();
                // The default name stamps the local time down to the second. For example, a save
                // at 14:05:09 produces a name ending in 140509.txt, so repeated saves get distinct
                // names.
                dialog.FileName = "DIC_Log" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
                dialog.Filter = Msg41;
                dialog.FilterIndex = 1;
                // The starting folder is chosen in this order: the remembered LogPath from the
                // settings file (read next, and it overrides these), then Class1.LocalAppData if
                // it exists, then the MyComputer special folder if it exists on disk.
                if (Directory.Exists(Class1.LocalAppData))
                {
                    dialog.InitialDirectory = Class1.LocalAppData;
                }
                else if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.MyComputer)))
                {
                    dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
                }
                // The settings file path is Class1.Application_Data_Path and Class1.IWAconvini
                // joined with a backslash. The same path is rebuilt each time it is used below.
                if (File.Exists(Class1.Application_Data_Path + "\\" + Class1.IWAconvini))
                {
                    StreamReader sr2 = new StreamReader(Class1.Application_Data_Path + "\\" + Class1.IWAconvini, Encoding.GetEncoding("UTF-8"));
                    // The settings file holds "key,value" lines, split at the first comma only,
                    // so a folder whose name holds a comma is read whole. Only the first LogPath
                    // line is read, because the loop stops at it even when its folder is missing.
                    while (sr2.Peek() > -1)
                    {
                        string[] stArray = sr2.ReadLine().Split(new[] { ',' }, 2);
                        if (stArray[0] == "LogPath")
                        {
                            if (Directory.Exists(stArray[1]))
                            {
                                dialog.InitialDirectory = stArray[1];
                            }
                            break;
                        }
                    }
                    sr2.Close();
                }
                dialog.Title = Msg42;
                // RestoreDirectory makes the dialog put back the process's current directory after
                // it closes, so browsing here doesn't change how relative paths resolve elsewhere.
                dialog.RestoreDirectory = true;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // PlainText writes the text of the box without RTF formatting, so the file
                    // holds the log lines as shown.
                    richTextBox1.SaveFile(dialog.FileName, RichTextBoxStreamType.PlainText);
                    if (File.Exists(Class1.Application_Data_Path + "\\" + Class1.IWAconvini))
                    {
                        string fname1 = Class1.Application_Data_Path + "\\" + Class1.IWAconvini;
                        Encoding utf8 = Encoding.GetEncoding("UTF-8");
                        // The whole file is read into memory before the StreamWriter opens it with
                        // append set to false. That open truncates the file, so reversing these
                        // two steps would lose every existing setting.
                        string[] readAllLines = File.ReadAllLines(fname1, utf8);
                        StreamWriter sw2 = new StreamWriter(Class1.Application_Data_Path + "\\" + Class1.IWAconvini, false, Encoding.GetEncoding("UTF-8"));
                        bool logPathFound = false;
                        foreach (string str in readAllLines)
                        {
                            // Only the key in stArray[0] is compared, so splitting at every comma
                            // here doesn't affect the match. Every LogPath line is replaced with
                            // the new folder, and all other lines are copied through unchanged and
                            // in order.
                            string[] stArray = str.Split(',');
                            if (stArray[0] == "LogPath")
                            {
                                sw2.WriteLine("LogPath," + Path.GetDirectoryName(dialog.FileName));
                                logPathFound = true;
                            }
                            else
                            {
                                sw2.WriteLine(str);
                            }
                        }
                        // A LogPath line is appended only when none was found. After any
                        // successful save the settings file therefore holds a LogPath entry for
                        // the next dialog to start in.
                        if (!logPathFound)
                        {
                            sw2.WriteLine("LogPath," + Path.GetDirectoryName(dialog.FileName));
                        }
                        sw2.Close();
                    }
                    else
                    {
                        // With no settings file yet, a new one is created holding only the LogPath
                        // line, written without a trailing newline.
                        StreamWriter sw2 = new StreamWriter(Class1.Application_Data_Path + "\\" + Class1.IWAconvini, false, Encoding.GetEncoding("UTF-8"));
                        sw2.Write("LogPath," + Path.GetDirectoryName(dialog.FileName));
                        sw2.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure anywhere in this method shows the exception message, titled with the
                // localized Msg19 text or "Error". Such failures include building the dialog,
                // reading the settings, saving the log or rewriting the settings.
                s = Array.IndexOf(Class1.Message, "Msg19");
                if (s != -1)
                {
                    MessageBox.Show(ex.Message, Class1.Msg_String[s]);
                }
                else
                {
                    MessageBox.Show(ex.Message, "Error");
                }
            }
        }

        //---- Clear error log ----
        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            var s = Array.IndexOf(Class1.Message, "Msg36");
            string Msg36;
            if (s != -1)
            {
                Msg36 = Class1.Msg_String[s];
            }
            else
            {
                Msg36 = "Do you want to clear the input/output error log?";
            }
            s = Array.IndexOf(Class1.Message, "Msg37");
            string Msg37;
            if (s != -1)
            {
                Msg37 = Class1.Msg_String[s];
            }
            else
            {
                Msg37 = "Confirm error log clear";
            }

            // This asks the same question as the second prompt of toolStripButton7_Click, but it
            // is asked unconditionally, even when the log holds only its header.
            var result = MessageBox.Show(Msg36, Msg37, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            if (result == DialogResult.No)
            {
                return;
            }

            // This header is the same string that toolStripButton7_Click compares against to
            // decide whether the log is empty.
            richTextBox1.Text = "** Image to WebP and AVIF Converter log **";
        }

        //---- Copy to clipboard (log) ----
        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            var s = Array.IndexOf(Class1.Message, "Msg43");
            string Msg43;
            if (s != -1)
            {
                Msg43 = Class1.Msg_String[s];
            }
            else
            {
                Msg43 = "Copied log information to clipboard.";
            }
            s = Array.IndexOf(Class1.Message, "Msg44");
            string Msg44;
            if (s != -1)
            {
                Msg44 = Class1.Msg_String[s];
            }
            else
            {
                Msg44 = "Copy to clipboard";
            }

            // The plain Text of the log box goes to the clipboard, and the confirmation is shown
            // after the copy.
            Clipboard.SetText(richTextBox1.Text);
            MessageBox.Show(Msg43, Msg44, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //---- Get file size ----
        private void toolStripMenuItem12_Click(object sender, EventArgs e)
        {
            //Call filesize dialog
            Form2 filesize = new Form2();
            // ShowDialog(this) opens Form2 modally with Form1 as owner. A form shown with
            // ShowDialog is not disposed when it closes, so it is disposed here once the dialog
            // returns.
            filesize.ShowDialog(this);
            filesize.Dispose();
        }

        //---- Copy image to folder ----
        private void toolStripMenuItem13_Click(object sender, EventArgs e)
        {
            //Call export dialog
            Form3 copyfile = new Form3();
            // The same modal pattern as the file-size dialog is used: it blocks Form1 until
            // closed, then is disposed explicitly.
            copyfile.ShowDialog(this);
            copyfile.Dispose();
        }

        //---- Optimizing WebP image files ----
        private void toolStripMenuItem15_Click(object sender, EventArgs e)
        {
            //Call Optimizing WebP image files
            Form4 webppar = new Form4();
            // Show opens Form4 modelessly, so Form1 stays usable. WinForms disposes a modeless
            // form when it is closed, so no Dispose call follows.
            webppar.Show();
        }

        //---- Optimizing AVIF image files ----
        private void toolStripMenuItem16_Click(object sender, EventArgs e)
        {
            //Call Optimizing AVIF image files
            Form5 avifpar = new Form5();
            // Form5 is opened modelessly in the same way as Form4, and each click opens a separate
            // instance.
            avifpar.Show();
        }

        //---- Wildcard Name Change ----
        private void toolStripMenuItem26_Click(object sender, EventArgs e)
        {
            //Call Wildcard Name Change
            Form7 wildcardrename = new Form7();
            // Form7 is opened modelessly as well, so several rename windows can be open at once.
            wildcardrename.Show();
        }

        //---- Paste from clipboard ----
        private void toolStripMenuItem27_Click(object sender, EventArgs e)
        {
            // When the clipboard holds no file-drop list, an empty collection is passed. Add_Files
            // then skips its loop and only refreshes button state and the status text. The
            // clipboard is cleared and this paste item disabled afterwards, so the same files
            // aren't pasted twice from this handler.
            Add_Files(Clipboard.ContainsFileDropList() ? Clipboard.GetFileDropList() : new StringCollection());
            Clipboard.Clear();
            toolStripMenuItem27.Enabled = false;
        }

        /// <summary>
        /// Adds pasted or dropped files to the conversion list, skipping unsupported files and
        /// files already listed, each with a log line.
        /// </summary>
        private void Add_Files(StringCollection filelist)
        {
            // These localized labels feed the status line, the row cells and the log lines. Each
            // one uses the same index lookup with an English fallback.
            var s = Array.IndexOf(Class1.Message, "Msg22");
            string Msg22;
            if (s != -1)
            {
                Msg22 = Class1.Msg_String[s];
            }
            else
            {
                Msg22 = "Loading file...";
            }
            s = Array.IndexOf(Class1.Message, "Msg23");
            string Msg23;
            if (s != -1)
            {
                Msg23 = Class1.Msg_String[s];
            }
            else
            {
                Msg23 = "Type :";
            }
            s = Array.IndexOf(Class1.Message, "Msg24");
            string Msg24;
            if (s != -1)
            {
                Msg24 = Class1.Msg_String[s];
            }
            else
            {
                Msg24 = "Creation :";
            }
            s = Array.IndexOf(Class1.Message, "Msg25");
            string Msg25;
            if (s != -1)
            {
                Msg25 = Class1.Msg_String[s];
            }
            else
            {
                Msg25 = "Update :";
            }
            s = Array.IndexOf(Class1.Message, "Msg26");
            string Msg26;
            if (s != -1)
            {
                Msg26 = Class1.Msg_String[s];
            }
            else
            {
                Msg26 = "File size :";
            }
            s = Array.IndexOf(Class1.Message, "Msg27");
            string Msg27;
            if (s != -1)
            {
                Msg27 = Class1.Msg_String[s];
            }
            else
            {
                Msg27 = "Image size :";
            }
            s = Array.IndexOf(Class1.Message, "Msg28");
            string Msg28;
            if (s != -1)
            {
                Msg28 = Class1.Msg_String[s];
            }
            else
            {
                Msg28 = "An error occurred while loading :";
            }
            s = Array.IndexOf(Class1.Message, "Msg84");
            string Msg84;
            if (s != -1)
            {
                Msg84 = Class1.Msg_String[s];
            }
            else
            {
                Msg84 = "Loading was skipped because the same file exists in the conversion target list.";
            }
            s = Array.IndexOf(Class1.Message, "Msg91");
            string Msg91;
            if (s != -1)
            {
                Msg91 = Class1.Msg_String[s];
            }
            else
            {
                Msg91 = "Loading was skipped because the input file format is not supported.";
            }
            s = Array.IndexOf(Class1.Message, "Msg101");
            string Msg101;
            if (s != -1)
            {
                Msg101 = Class1.Msg_String[s];
            }
            else
            {
                Msg101 = "Color space:";
            }
            s = Array.IndexOf(Class1.Message, "Msg102");
            string Msg102;
            if (s != -1)
            {
                Msg102 = Class1.Msg_String[s];
            }
            else
            {
                Msg102 = "Resolution:";
            }
            s = Array.IndexOf(Class1.Message, "Msg103");
            string Msg103;
            if (s != -1)
            {
                Msg103 = Class1.Msg_String[s];
            }
            else
            {
                Msg103 = "Image Quality:";
            }
            s = Array.IndexOf(Class1.Message, "Msg104");
            string Msg104;
            if (s != -1)
            {
                Msg104 = Class1.Msg_String[s];
            }
            else
            {
                Msg104 = "Color Depth：";
            }
            // The Msg104 label is joined to the bit depth with no space, unlike the other labels
            // in the specification cell.
            s = Array.IndexOf(Class1.Message, "Msg105");
            string Msg105;
            if (s != -1)
            {
                Msg105 = Class1.Msg_String[s];
            }
            else
            {
                Msg105 = "Color Type：";
            }
            try
            {
                // An empty collection skips the loop, but the cursor reset, progress reset and
                // button-state update below still run.
                if (filelist.Count > 0)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    int percentage = 0;
                    int cnt = 0;

                    foreach (string fileName in filelist)
                    {
                        cnt += 1;

                        // Constructing FileInfo doesn't require the file to exist. Its Name, times
                        // and Length are read only after the image has loaded.
                        FileInfo finfo = new FileInfo(fileName);

                        //Additional display in text box
                        if (Class1.ImageExtensions.Contains(Path.GetExtension(fileName).ToUpperInvariant()) == true)
                        {
                            // Only files whose upper-cased extension is in Class1.ImageExtensions
                            // reach this branch; any other file gets the Msg91 log line. The
                            // status line shows the position among all files passed, for example
                            // "... 3 / 8".
                            toolStripStatusLabel1.Text = Msg22 + " " + finfo.Name + "..." + cnt.ToString("0") + " / " + filelist.Count.ToString("0");
                            //Progress bar operation
                            percentage = cnt * 100 / filelist.Count;
                            // cnt counts every file passed, including skipped ones, and the
                            // integer division truncates: the third of eight files gives 300 / 8 =
                            // 37. The last file always gives exactly 100.
                            toolStripProgressBar1.Value = percentage;
                            //Redrawing status strips
                            statusStrip1.Refresh();

                            //Skip if the same file exists (by simple lambda or delegate method)
                            DataGridViewRow sameRow = dataGridView1.Rows.Cast<DataGridViewRow>().ToList().Find(row => Convert.ToString(row.Cells[4].Value) == fileName);

                            // The duplicate check compares the new path against each row's cell 4
                            // with exact string equality. The same file spelled with different
                            // letter case or a different path form counts as new.
                            if (sameRow == null)
                            {
                                // Added from try-catch as a countermeasure against input files being opened
                                try
                                {
                                    //Add the item first
                                    dataGridView1.Rows.Add();

                                    // The row was added before the image is opened so that every
                                    // cell write can target the last row. Each catch removes that
                                    // last row again, so a read or thumbnail failure leaves no
                                    // half-filled row behind.
                                    using (MagickImage image = new MagickImage(fileName))
                                    {
                                        //Auto-rotate image
                                        image.AutoOrient();

                                        string imgWidth;
                                        string imgHeight;
                                        string imgColorSpace;
                                        string imgBitDepth;
                                        string imgDensity;
                                        string imgColorType;
                                        string imgQuality;

                                        // The specifications are captured after AutoOrient but
                                        // before Quality and Thumbnail change the image. The row
                                        // therefore shows the source's values in their displayed
                                        // orientation: a 4000x3000 image tagged as rotated 90
                                        // degrees reports 3000 x 4000.
                                        imgWidth = image.Width.ToString();
                                        imgHeight = image.Height.ToString();
                                        imgColorSpace = image.ColorSpace.ToString();
                                        imgBitDepth = image.Depth.ToString();
                                        imgDensity = image.Density.ToString();
                                        imgColorType = image.ColorType.ToString();
                                        imgQuality = image.Quality.ToString();

                                        // Quality and Thumbnail change only the in-memory copy;
                                        // the source file isn't written. A width of 0 lets the
                                        // width follow the aspect ratio: a 3000x4000 image with an
                                        // 80-pixel row height becomes 60x80.
                                        image.Quality = 70;
                                        image.Thumbnail(0, (uint)dataGridView1.RowTemplate.Height);
                                        Bitmap bitmap = image.ToBitmap();
                                        // Cell 0 holds the thumbnail bitmap. Rows.Count - 1
                                        // addresses the row added just before the image was
                                        // opened.
                                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[0].Value = bitmap;
                                        string FileDisp;
                                        // The length test counts the extension too. Longer names
                                        // keep their first 20 characters plus "..." and the
                                        // extension: "holiday_photos_from_the_beach.jpg" shows as
                                        // "holiday_photos_from_....jpg".
                                        if (finfo.Name.Length > 20)
                                        {
                                            FileDisp = finfo.Name.Substring(0, 20) + "..." + Path.GetExtension(finfo.Name);
                                        }
                                        else
                                        {
                                            FileDisp = finfo.Name;
                                        }
                                        // The type shown in cell 1 comes from the format the
                                        // decoder detected, not from the file extension.
                                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[1].Value = FileDisp + Environment.NewLine + Msg23 + " " + image.Format.ToString();
                                        // In these custom patterns '/' and ':' are replaced by the
                                        // current culture's date and time separators, so the
                                        // displayed dates follow the user's regional settings.
                                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[2].Value = Msg24 + " " + string.Format("{0:yyyy/MM/dd HH:mm:ss}", finfo.CreationTime) + Environment.NewLine +
                                            Msg25 + " " + string.Format("{0:yyyy/MM/dd HH:mm:ss}", finfo.LastWriteTime) + Environment.NewLine + Msg26 + " " + getFileSize(finfo.Length);
                                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[3].Value = Msg27 + " " + imgWidth + " x " + imgHeight + Environment.NewLine +
                                            Msg101 + " " + imgColorSpace + "  " + Msg104 + imgBitDepth + Environment.NewLine + Msg102 + " " + imgDensity + Environment.NewLine + Msg105 + " " + imgColorType + "  " + Msg103 + " " + imgQuality;
                                        // Cell 4 gets the full path last. That path is the key for
                                        // the duplicate check and the file that
                                        // dataGridView1_SelectionChanged opens for the preview.
                                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[4].Value = fileName;
                                    }
                                }
                                catch (ArgumentException ar)
                                {
                                    // The three catches act the same way. Each appends the full
                                    // path, the Msg28 text and the exception message on a new log
                                    // line, then drops the row added for this file.
                                    richTextBox1.Text = richTextBox1.Text + Environment.NewLine + fileName + " " + Msg28 + Environment.NewLine + ar.Message;
                                    dataGridView1.Rows.RemoveAt(dataGridView1.Rows.Count - 1);
                                }
                                catch (OutOfMemoryException om)
                                {
                                    richTextBox1.Text = richTextBox1.Text + Environment.NewLine + fileName + " " + Msg28 + Environment.NewLine + om.Message;
                                    dataGridView1.Rows.RemoveAt(dataGridView1.Rows.Count - 1);
                                }
                                catch (Exception ee)
                                {
                                    richTextBox1.Text = richTextBox1.Text + Environment.NewLine + fileName + " " + Msg28 + Environment.NewLine + ee.Message;
                                    dataGridView1.Rows.RemoveAt(dataGridView1.Rows.Count - 1);
                                }
                            }
                            else
                            {
                                // The duplicate message names only the file, not its folder, so
                                // files with the same name in different folders log alike.
                                richTextBox1.Text = richTextBox1.Text + Environment.NewLine + finfo.Name + " " + Msg84;
                            }
                        }
                        else
                        {
                            // The unsupported-format message uses the full path as passed in.
                            richTextBox1.Text = richTextBox1.Text + Environment.NewLine + fileName + " " + Msg91;
                        }
                    }
                }
                //Reset mouse cursor
                Cursor.Current = Cursors.Default;
                //Status strip area clear
                toolStripProgressBar1.Value = 0;

                // Button state reflects whether the list has any rows at all, not whether this
                // call added some. ClearSelection fires SelectionChanged with no selected rows,
                // which returns early, so no preview is loaded here.
                if (dataGridView1.Rows.Count > 0)
                {
                    button2.Enabled = true;
                    toolStripButton7.Enabled = true;
                    toolStripMenuItem10.Enabled = true;
                    toolStripMenuItem22.Enabled = true;
                    dataGridView1.ClearSelection();
                    // Scrolling to row 0 is done only inside this branch, because index 0 exists
                    // only when the grid has rows.
                    dataGridView1.FirstDisplayedScrollingRowIndex = 0;
                    s = Array.IndexOf(Class1.Message, "Msg29");
                    if (s != -1)
                    {
                        toolStripStatusLabel1.Text = Class1.Msg_String[s] + " " + dataGridView1.Rows.Count.ToString("0");
                    }
                    else
                    {
                        toolStripStatusLabel1.Text = "Number of files to be converted : " + dataGridView1.Rows.Count.ToString("0");
                    }
                }
                else
                {
                    // An empty list leaves nothing to convert or clear, so the list-wide commands
                    // are disabled and the status line goes back to its prompt text.
                    button2.Enabled = false;
                    toolStripButton7.Enabled = false;
                    toolStripMenuItem10.Enabled = false;
                    toolStripMenuItem22.Enabled = false;
                    s = Array.IndexOf(Class1.Message, "Msg1");
                    if (s != -1)
                    {
                        toolStripStatusLabel1.Text = Class1.Msg_String[s];
                    }
                    else
                    {
                        toolStripStatusLabel1.Text = "Add the image files you want to convert to the conversion target list.";
                    }
                }
            }
            catch (Exception ex)
            {
                // This outer catch takes any failure not handled per file, for example while
                // updating the status strip, and shows it with the localized error title.
                s = Array.IndexOf(Class1.Message, "Msg19");
                if (s != -1)
                {
                    MessageBox.Show(ex.Message, Class1.Msg_String[s]);
                }
                else
                {
                    MessageBox.Show(ex.Message, "Error");
                }
            }
        }

        #region "datagridview1_CellClick"

        //Do something when the contents of the list are clicked
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking an empty grid changes nothing. The same guard keeps Selcnt and the menus as
            // they were.
            if (dataGridView1.Rows.Count == 0)
            {
                return;
            }
            Selcnt = 0;
            // Selcnt is recounted from scratch on every click and ends equal to
            // SelectedRows.Count.
            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
            {
                Selcnt += 1;
            }
            // The menu state is updated only on clicks; dataGridView1_SelectionChanged does not
            // touch these controls. No selection disables the same set that toolStripButton8_Click
            // disables, and any selection enables it all.
            if (Selcnt == 0)
            {
                // Grey out menu
                toolStripButton4.Enabled = false;
                toolStripButton7.Enabled = false;
                toolStripButton8.Enabled = false;
                toolStripMenuItem6.Enabled = false;
                toolStripMenuItem7.Enabled = false;
                toolStripMenuItem8.Enabled = false;
                toolStripMenuItem19.Enabled = false;
                toolStripMenuItem20.Enabled = false;
                toolStripMenuItem21.Enabled = false;
            }
            else
            {
                // I will undo the graying
                toolStripButton4.Enabled = true;
                toolStripButton7.Enabled = true;
                toolStripButton8.Enabled = true;
                toolStripMenuItem6.Enabled = true;
                toolStripMenuItem7.Enabled = true;
                toolStripMenuItem8.Enabled = true;
                toolStripMenuItem19.Enabled = true;
                toolStripMenuItem20.Enabled = true;
                toolStripMenuItem21.Enabled = true;
            }
        }
        #endregion

        #region "datagridview1_SelectionChanged"
        /// <summary>
        /// Previews the first selected row in pictureBox12. It returns early when there are no
        /// rows, no selection, or no path in cell 4 yet, for example for a row whose cells are
        /// still being filled.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
            {
                return;
            }
            // Click to select a row
            if (dataGridView1.SelectedRows.Count == 0)
            {
                return;
            }
            if (dataGridView1.SelectedRows[0].Cells[4].Value == null)
            {
                return;
            }

            int s;
            MagickImage image = null;
            try
            {
                //Get image specifications and display them in a list
                FileInfo finfo = new FileInfo((string)dataGridView1.SelectedRows[0].Cells[4].Value);

                // Extensions listed in Class1.Photoshop_Document get "[0]" appended, which in
                // ImageMagick's read syntax loads only the first frame. All other files are read
                // whole.
                s = Array.IndexOf(Class1.Photoshop_Document, Path.GetExtension((string)dataGridView1.SelectedRows[0].Cells[4].Value).ToUpper());
                if (s == -1)
                {
                    image = new MagickImage((string)dataGridView1.SelectedRows[0].Cells[4].Value);
                }
                else
                {
                    image = new MagickImage(((string)dataGridView1.SelectedRows[0].Cells[4].Value) + "[0]");
                }

                //Auto-rotate image
                image.AutoOrient();

                // Resize keeps the aspect ratio and fits the image inside the box: a 4000x3000
                // image into a 200x200 box becomes 200x150.
                image.Resize((uint)pictureBox12.Width, (uint)pictureBox12.Height);
                // The preview it replaces is released first.
                pictureBox12.Image?.Dispose();
                // ToBitmap produces a separate System.Drawing bitmap, so the MagickImage can be
                // disposed right after without affecting the preview.
                pictureBox12.Image = image.ToBitmap();
                pictureBox12.Refresh();
                // On success the image is disposed here. In the catch, the null-conditional call
                // covers a failure that happened before the constructor assigned image.
                image.Dispose();
            }
            catch (Exception ex)
            {
                image?.Dispose();
                s = Array.IndexOf(Class1.Message, "Msg19");
                if (s != -1)
                {
                    MessageBox.Show(ex.Message, Class1.Msg_String[s]);
                }
                else
                {
                    MessageBox.Show(ex.Message, "Error");
                }
            }
        }
        #endregion

        #region "datagridview1_DragEnter"
        /// <summary>
        /// The Copy effect is offered only when the dragged data carries a file-drop list. Any
        /// other data gets None, and the grid refuses the drop.
        /// </summary>
        private void dataGridView1_DragEnter(object sender, DragEventArgs e)
        {
            //Type of D&D data
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                //There are files
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                //Other than the above
                e.Effect = DragDropEffects.None;
            }
        }
        #endregion
    }
}
