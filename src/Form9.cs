/*
 * Lets the user pick image files from a folder and hands the chosen paths back through the static
 * Class1 fields. The tree on the left starts with the personal folders and the logical drives and
 * loads subfolders one level ahead through "dummy" placeholder children. Selecting a folder lists
 * its files with image extensions in listView2, each with a type icon, and Thumbnail_Set then
 * swaps icons for thumbnails within a time budget, using the cache held in Class1.Thumbnail_Path
 * and Class1.Thumbnail_FileName. Selecting a file decodes it with Magick.NET for the preview and
 * the property tiles. Checking filter rows in listView1 bulk-checks files, and every message text
 * is looked up by key in Class1.Message with an English fallback.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using ImageMagick;
using ImageMagick.Drawing;

namespace Image_to_WebP_and_AVIF_Converter
{
    public partial class Form9 : Form
    {
        /// <summary>
        /// Index in listView2 where thumbnail work resumes. AfterSelect resets it to 0 for each new
        /// folder, and Thumbnail_Set stores here the first item it did not process.
        /// </summary>
        public int ListItemsNum = 0;

        public Form9()
        {
            // InitializeComponent creates the menu items, so it has to run before the handlers
            // below are attached to them.
            InitializeComponent();

            // The menu items reuse the toolbar handlers, so Ctrl+A adds the files and Ctrl+C
            // cancels, exactly as the two buttons do.
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripButton1_Click);
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripButton2_Click);
        }

        /// <summary>
        /// Everything runs inside one try, so an exception stops the roots that follow it from
        /// being added. The error title comes from the UI culture here, not from Class1.Message.
        /// </summary>
        private void Form9_Load(object sender, EventArgs e)
        {
            String myFolderPath;
            TreeNode trdNode;

            try
            {
                // The texts from the language file are applied before the lists are filled. If the
                // file is missing, the designer texts stay.
                Language_Set(Class1.Language);

                // Each Openfilters entry is split at '|'. Part 0 is the label in the first column
                // and part 1 the extension text kept as the subitem that listView1_ItemChecked
                // reads back. The first row added acts as the "all files" switch there.
                foreach (string a in Class1.Openfilters)
                {
                    string[] b = a.Split('|');
                    listView1.Items.Add(b[0]);
                    listView1.Items[listView1.Items.Count - 1].SubItems.Add(b[1]);
                }

                // Personal folders are added as root nodes holding their full path, so
                // node.FullPath under them is a usable directory path. A folder the profile
                // lacks (an empty path, or one that does not exist) is left out.
                myFolderPath = System.Environment.GetFolderPath
                             (System.Environment.SpecialFolder.MyPictures);
                // Image indexes 10 to 13 for the four personal folders follow the key order of
                // imageList1 in the designer, for pictures, documents, film and music.
                if (Directory.Exists(myFolderPath))
                {
                    trdNode = new TreeNode(myFolderPath);
                    trdNode.ImageIndex = 10;
                    trdNode.SelectedImageIndex = 10;
                    treeView1.Nodes.Add(trdNode);
                    // A "dummy" child is added only when subfolders exist, so the node shows an
                    // expand glyph. treeView1_BeforeExpand later replaces the placeholder with the
                    // real subfolders.
                    if (Directory.GetDirectories(myFolderPath).Length != 0)
                    {
                        trdNode.Nodes.Add("dummy");
                        // Expanding the node here raises BeforeExpand at once, so the subfolders
                        // of the Pictures folder load during Form9_Load. The other roots stay
                        // collapsed.
                        trdNode.Expand();
                    }
                }

                myFolderPath = System.Environment.GetFolderPath
                             (System.Environment.SpecialFolder.MyDocuments);

                if (Directory.Exists(myFolderPath))
                {
                    trdNode = new TreeNode(myFolderPath);
                    trdNode.ImageIndex = 11;
                    trdNode.SelectedImageIndex = 11;
                    treeView1.Nodes.Add(trdNode);
                    if (Directory.GetDirectories(myFolderPath).Length != 0)
                    {
                        trdNode.Nodes.Add("dummy");
                    }
                }

                myFolderPath = System.Environment.GetFolderPath
                             (System.Environment.SpecialFolder.MyVideos);

                if (Directory.Exists(myFolderPath))
                {
                    trdNode = new TreeNode(myFolderPath);
                    trdNode.ImageIndex = 12;
                    trdNode.SelectedImageIndex = 12;
                    treeView1.Nodes.Add(trdNode);
                    if (Directory.GetDirectories(myFolderPath).Length != 0)
                    {
                        trdNode.Nodes.Add("dummy");
                    }
                }

                myFolderPath = System.Environment.GetFolderPath
                             (System.Environment.SpecialFolder.MyMusic);

                if (Directory.Exists(myFolderPath))
                {
                    trdNode = new TreeNode(myFolderPath);
                    trdNode.ImageIndex = 13;
                    trdNode.SelectedImageIndex = 13;
                    treeView1.Nodes.Add(trdNode);
                    if (Directory.GetDirectories(myFolderPath).Length != 0)
                    {
                        trdNode.Nodes.Add("dummy");
                    }
                }

                // Each logical drive becomes a root named by its root string, for example "C:\".
                // FullPath for a folder below it then reads "C:\\Photos", because the tree adds
                // its own separator.
                String[] drives = Environment.GetLogicalDrives();
                foreach (String drive in drives)
                {
                    trdNode = new TreeNode(drive);
                    // The "A:\" root gets the floppy icon without DriveInfo being queried.
                    if (drive == "A:\\")
                    {
                        trdNode.ImageIndex = 0;
                        trdNode.SelectedImageIndex = 0;
                    }
                    else
                    {
                        // DriveInfo is given the root as it is ("X:\" here, "/" on Unix). The switch picks one imageList1 icon per
                        // DriveType, using the key order set in the designer.
                        DriveInfo di = new DriveInfo(drive);
                        // All seven DriveType values have a case, mapping in order onto icons 1 to
                        // 7, so every drive except A:\ gets an explicit icon.
                        switch (di.DriveType)
                        {
                            case DriveType.Fixed:
                                trdNode.ImageIndex = 1;
                                trdNode.SelectedImageIndex = 1;
                                break;
                            case DriveType.CDRom:
                                trdNode.ImageIndex = 2;
                                trdNode.SelectedImageIndex = 2;
                                break;
                            case DriveType.Removable:
                                trdNode.ImageIndex = 3;
                                trdNode.SelectedImageIndex = 3;
                                break;
                            case DriveType.Network:
                                trdNode.ImageIndex = 4;
                                trdNode.SelectedImageIndex = 4;
                                break;
                            case DriveType.Ram:
                                trdNode.ImageIndex = 5;
                                trdNode.SelectedImageIndex = 5;
                                break;
                            case DriveType.NoRootDirectory:
                                trdNode.ImageIndex = 6;
                                trdNode.SelectedImageIndex = 6;
                                break;
                            case DriveType.Unknown:
                                trdNode.ImageIndex = 7;
                                trdNode.SelectedImageIndex = 7;
                                break;
                        }
                    }
                    treeView1.Nodes.Add(trdNode);
                    // Drives always get a placeholder without reading their contents at load.
                    // BeforeExpand deals with a drive that cannot be read, such as an empty disc
                    // drive.
                    trdNode.Nodes.Add("dummy");
                }
            }
            catch (Exception ex)
            {
                // On a Japanese UI culture the title is the Japanese word for error; on any other
                // culture it is "Error".
                if (System.Globalization.CultureInfo.CurrentCulture.Name == "ja-JP")
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, "エラー");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error");
                }
            }
        }

        /// <summary>
        /// Hands the checked files back through Class1.InputFiles as full paths from the second
        /// subitem, in CheckedItems order, and their folder through Class1.selectionPath. With
        /// nothing checked the array is empty; the add button is disabled in that state anyway.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // The array is sized from the checked count. The index starts at -1 and is incremented
            // before each write, so the paths fill slots 0 to Count-1.
            Class1.InputFiles = new string[listView2.CheckedItems.Count];

            int i = -1;

            foreach (ListViewItem n in listView2.CheckedItems)
            {
                i++;
                Class1.InputFiles[i] = n.SubItems[1].Text;
            }
            //ファイルを渡すフォルダ
            Class1.selectionPath = treeView1.SelectedNode.FullPath;
            this.Close();
        }

        /// <summary>
        /// Cancel stores null in Class1.InputFiles rather than an empty array, and closes the form.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            Class1.InputFiles = null;
            this.Close();

        }

        /// <summary>
        /// Rebuilds the children of the node being expanded from the disk each time it opens, so
        /// folders added in the meantime appear. Each subfolder gets a placeholder when it has
        /// subfolders of its own, keeping the tree one level ahead. The node's FullPath works as a
        /// directory path because every root holds a full path and the tree joins nodes with "\".
        /// </summary>
        private void treeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            string Errors;
            int result;

            // Array.IndexOf on Class1.Message gives the index of the key, which is then used in
            // the parallel Class1.Msg_String array. The result -1 means the key is absent, and the
            // English text is used instead. The same lookup recurs throughout this class.
            result = Array.IndexOf(Class1.Message, "Msg19");
            if (result != -1)
            {
                Errors = Class1.Msg_String[result];
            }
            else
            {
                Errors = "Error";
            }

            string Insert_disc;
            result = Array.IndexOf(Class1.Message, "Msg90");
            if (result != -1)
            {
                Insert_disc = Class1.Msg_String[result];
            }
            else
            {
                Insert_disc = "Insert the disc into";
            }

            try
            {
                TreeNode myNode;
                myNode = e.Node;
                // Clearing first removes the "dummy" placeholder. If the listing then fails, the
                // node is left with no children.
                myNode.Nodes.Clear();
                DirectoryInfo diParent = new DirectoryInfo(myNode.FullPath);
                // Exists is false for a drive with no medium, for example a disc drive. The
                // warning then joins the root name and the Msg90 text, such as "D:\" + "Insert the
                // disc into".
                if (diParent.Exists)
                {
                    DirectoryInfo[] diArr = diParent.GetDirectories();
                    foreach (DirectoryInfo di in diArr)
                    {
                        // Each subfolder has its own try. A subfolder whose listing is denied is
                        // still added, since its node is created first, but gets no placeholder.
                        // The error text goes to the status bar, and the loop goes on.
                        try
                        {
                            TreeNode trdNode = myNode.Nodes.Add(di.Name);
                            trdNode.ImageIndex = 8;
                            trdNode.SelectedImageIndex = 9;

                            DirectoryInfo[] diArr2 = di.GetDirectories();
                            if (diArr2.Length != 0)
                            {
                                trdNode.Nodes.Add("dummy");
                            }
                        }
                        catch (Exception err)
                        {
                            this.toolStripStatusLabel1.Text = err.Message;
                        }
                    }
                }
                else
                {
                    MessageBox.Show(diParent.Root.Name + Insert_disc, this.Text,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (FileNotFoundException err)
            {
                // Every handler in this chain shows the message under the same title.
                // FileNotFoundException has to stay ahead of IOException, its base type, and
                // Exception has to stay last, or the compiler rejects the order.
                MessageBox.Show(err.Message, Errors);
            }
            catch (IOException err)
            {
                MessageBox.Show(err.Message, Errors);
            }
            catch (UnauthorizedAccessException err)
            {
                MessageBox.Show(err.Message, Errors);
            }
            catch (ArgumentException err)
            {
                MessageBox.Show(err.Message, Errors);
            }
            catch (OutOfMemoryException err)
            {
                MessageBox.Show(err.Message, Errors);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, Errors);
            }
        }

        /// <summary>
        /// Fills listView2 with the image files in the selected folder, then starts thumbnails. It
        /// clears the old file list, properties and preview, and asks first when the folder holds
        /// more than 500 files. It shows Form10 as a wait window above 20 files. Then it rebuilds
        /// imageList2, selects the first file and calls Thumbnail_Set with a 500 ms budget.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            int result;

            string Errors;
            result = Array.IndexOf(Class1.Message, "Msg19");
            if (result != -1)
            {
                Errors = Class1.Msg_String[result];
            }
            else
            {
                Errors = "Error";
            }

            string Numberofimages;
            result = Array.IndexOf(Class1.Message, "Msg45");
            if (result != -1)
            {
                Numberofimages = Class1.Msg_String[result];
            }
            else
            {
                Numberofimages = "Number of files to read :";
            }

            string Updating;
            result = Array.IndexOf(Class1.Message, "Msg89");
            if (result != -1)
            {
                Updating = Class1.Msg_String[result];
            }
            else
            {
                Updating = "Updating list:";
            }

            String Complete;
            result = Array.IndexOf(Class1.Message, "Msg93");
            if (result != -1)
            {
                Complete = Class1.Msg_String[result];
            }
            else
            {
                Complete = "Extraction completed:";
            }

            string Thereare;
            result = Array.IndexOf(Class1.Message, "Msg94");
            if (result != -1)
            {
                Thereare = Class1.Msg_String[result];
            }
            else
            {
                Thereare = "There are";
            }
            string GetInfo;
            result = Array.IndexOf(Class1.Message, "Msg95");
            if (result != -1)
            {
                GetInfo = Class1.Msg_String[result];
            }
            else
            {
                GetInfo = "Do you want to get file information?";
            }

            string Insert;
            result = Array.IndexOf(Class1.Message, "Msg96");
            if (result != -1)
            {
                Insert = Class1.Msg_String[result];
            }
            else
            {
                Insert = "Insert the disc into";
            }

            string Conf_get_info;
            result = Array.IndexOf(Class1.Message, "Msg97");
            if (result != -1)
            {
                Conf_get_info = Class1.Msg_String[result];
            }
            else
            {
                Conf_get_info = "Confirm file information acquisition";
            }

            string Update_List;
            result = Array.IndexOf(Class1.Message, "Msg98");
            if (result != -1)
            {
                Update_List = Class1.Msg_String[result];
            }
            else
            {
                Update_List = "Updating list:";
            }

            string Wait_moment;
            result = Array.IndexOf(Class1.Message, "Msg106");
            if (result != -1)
            {
                Wait_moment = Class1.Msg_String[result];
            }
            else
            {
                Wait_moment = "Please wait a moment...";
            }

            try
            {
                // Both lists and the preview are cleared before the count, so answering No leaves
                // the panes empty.
                listView2.Items.Clear();
                listView3.Items.Clear();
                pictureBox1.Image = null;

                // The count covers every top-level file, not only images, so a folder of 600 text
                // files also asks first. The question reads, for example, "There are" + "812",
                // then the Msg95 and Msg96 lines, each on its own line.
                int dirListsCount = Directory.GetFiles(e.Node.FullPath, "*", SearchOption.TopDirectoryOnly).Length;
                if (dirListsCount > 500)
                {
                    DialogResult result1 = MessageBox.Show(Thereare + dirListsCount.ToString() + Environment.NewLine + GetInfo + Environment.NewLine + Insert,
                                                       Conf_get_info, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                       MessageBoxDefaultButton.Button1);

                    // 「いいえ」が選択された時
                    if (result1 == DialogResult.No)
                    {
                        return;
                    }
                }

                DirectoryInfo inf = new DirectoryInfo(e.Node.FullPath);

                ListViewItem lst;
                List<ListViewItem> items = new List<ListViewItem> { };
                Form10 form10 = new Form10();
                bool wait_visible = false;

                int ImageCount = 0;
                // Nothing is listed for the node whose own text is "A:\". Folders below it have
                // other texts and are listed normally.
                if (e.Node.Text != "A:\\")
                {
                    if (inf.Exists)
                    {
                        try
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            int FileCount = Directory.GetFiles(e.Node.FullPath, "*", SearchOption.TopDirectoryOnly).Length;

                            // The wait window appears only when the folder holds more than 20
                            // files. The same test decides below whether its progress text is
                            // updated.
                            if (FileCount > 20)
                            {
                                if (!wait_visible)
                                {
                                    form10.toolStripStatusLabel1.Text = Wait_moment + "...";
                                    form10.toolStripStatusLabel2.Text = Numberofimages + FileCount.ToString();
                                    // The wait window is made top-most exactly when this form is
                                    // not.
                                    form10.TopMost = !this.TopMost;
                                    form10.Show();
                                    form10.Refresh();

                                    wait_visible = true;
                                }
                            }
                            // The progress counts every file, not only images. For example, the
                            // 37th of 150 files gives 37 * 100 / 150 = 24 by integer division, and
                            // the last file gives 100.
                            foreach (FileInfo fi in inf.GetFiles())
                            {
                                ImageCount = ImageCount + 1;
                                toolStripStatusLabel2.Text = Updating + "  " + ImageCount.ToString() + " / " + FileCount.ToString();
                                toolStripProgressBar1.Value = (ImageCount * 100) / FileCount;
                                if (FileCount > 20)
                                {
                                    form10.toolStripStatusLabel1.Text = Updating + "  " + ImageCount.ToString() + " / " + FileCount.ToString();
                                    form10.statusStrip1.Refresh();
                                }
                                statusStrip1.Refresh();

                                // The extension is compared in upper case with its dot, for
                                // example ".JPG" for "photo.jpg". Files without a listed extension
                                // are passed over.
                                if (Class1.ImageExtensions.Contains(Path.GetExtension(fi.Name).ToUpperInvariant()))
                                {
                                    int fileIndex = 0;

                                    // getFileType sets the type icon index, 0 to 41, which matches
                                    // the key order of imageList2 and imageList3.
                                    getFileType(fi.Name, ref fileIndex);

                                    lst = new ListViewItem(fi.Name);
                                    lst.ImageIndex = fileIndex;
                                    // The second subitem holds the full path. The preview,
                                    // thumbnails, cache lookups and Class1.InputFiles all read the
                                    // path from here.
                                    lst.SubItems.Add(fi.FullName);
                                    items.Add(lst);

                                }

                            }
                            if (wait_visible == true)
                            {
                                form10.toolStripStatusLabel1.Text = Update_List;
                                form10.statusStrip1.Refresh();
                            }
                            // The items are collected during the scan and added to the control in
                            // one AddRange call afterwards.
                            listView2.Items.AddRange(items.ToArray());

                            toolStripStatusLabel2.Text = Update_List;
                            toolStripProgressBar1.Value = 0;
                            statusStrip1.Refresh();

                            statusBarTextShow(e);
                            this.Refresh();

                            // imageList2 is rebuilt from the 42 type icons of imageList3, so
                            // indexes 0 to 41 from getFileType stay valid. The thumbnails of the
                            // previous folder are dropped, and new thumbnails get indexes from 42
                            // upward.
                            imageList2.Images.Clear();

                            for (int i = 0; i < imageList3.Images.Count; i++)
                            {
                                imageList2.Images.Add(imageList3.Images[i]);
                            }

                            Cursor.Current = Cursors.Default;

                            // Selecting the first item raises listView2_SelectedIndexChanged, so
                            // its preview, properties and thumbnail are made before Thumbnail_Set
                            // runs.
                            if (listView2.Items.Count > 0)
                            {
                                listView2.Items[0].Selected = true;
                            }

                            toolStripStatusLabel2.Text = Complete + " " + listView2.Items.Count.ToString();

                            if (wait_visible == true)
                            {
                                form10.Close();
                                form10.Dispose();
                                wait_visible = false;
                            }

                            // The thumbnail pass starts again from the first item with a 500 ms
                            // budget. Thumbnail_Set is called only here, so items past the budget
                            // keep their type icon until they are selected or the folder is chosen
                            // again.
                            ListItemsNum = 0;

                            Thumbnail_Set(500);
                        }
                        catch (Exception err)
                        {
                            Cursor.Current = Cursors.Default;

                            MessageBox.Show(err.Message, this.Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (FileNotFoundException err)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(err.Message, Errors);
            }
            catch (IOException err)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(err.Message, Errors);
            }
            catch (UnauthorizedAccessException err)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(err.Message, Errors);
            }
            catch (ArgumentException err)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(err.Message, Errors);
            }
            catch (OutOfMemoryException err)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(err.Message, Errors);
            }
            catch (Exception err)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(err.Message, Errors);
            }
        }

        /// <summary>
        /// Row 0 checked checks every file and ignores the other rows. Otherwise every file is
        /// unchecked, then each row in order applies its own check state to the files whose
        /// extension matches it, so a later row overrides an earlier one. Each change raises
        /// listView2_ItemChecked, which updates the add buttons.
        /// </summary>
        private void listView1_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (listView1.Items[0].Checked)
            {
                foreach (ListViewItem n in listView2.Items)
                    n.Checked = true;
            }
            else
            {
                foreach (ListViewItem n in listView2.Items)
                    n.Checked = false;

                foreach (ListViewItem n in listView1.Items)
                {
                    foreach (ListViewItem m in listView2.Items)
                    {
                        // Row 0 appears here only when it is unchecked, so its branch below sets
                        // every file to unchecked again.
                        if (n.Index > 0)
                        {
                            string extension = System.IO.Path.GetExtension(m.Text);

                            // A row with ';' matches when its list holds the file's dotted
                            // extension, ignoring case. For example, ".jpg;.jpeg" matches
                            // "a.JPEG".
                            if (n.SubItems[1].Text.IndexOf(";") > -1)
                            {
                                string[] b = n.SubItems[1].Text.Split(';');

                                if (b.Contains(extension, StringComparer.OrdinalIgnoreCase))
                                {
                                    if (n.Checked == true)
                                    {
                                        m.Checked = true;
                                    }
                                    else
                                    {
                                        m.Checked = false;
                                    }
                                }
                            }
                            else
                            {
                                // A row without ';' matches by substring, ignoring case. For
                                // example, ".tiff" also matches a file ending in ".tif".
                                if (n.SubItems[1].Text.IndexOf(extension, System.StringComparison.OrdinalIgnoreCase) > -1)
                                {
                                    if (n.Checked == true)
                                    {
                                        m.Checked = true;
                                    }
                                    else
                                    {
                                        m.Checked = false;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (n.Checked == true)
                            {
                                m.Checked = true;
                            }
                            else
                            {
                                m.Checked = false;
                            }
                        }
                    }
                }

            }

        }

        /// <summary>
        /// The add button and its menu item are enabled only while at least one file in listView2
        /// is checked.
        /// </summary>
        private void listView2_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (listView2.CheckedItems.Count > 0)
            {
                toolStripButton1.Enabled = true;
                toolStripMenuItem2.Enabled = true;
            }
            else
            {
                toolStripButton1.Enabled = false;
                toolStripMenuItem2.Enabled = false;
            }
        }

        /// <summary>
        /// Shows the selected file. It decodes the file with Magick.NET, fills listView3 with one
        /// tile group per property, scales the preview into pictureBox1, and makes and caches a
        /// thumbnail if the item still shows a type icon. A file that fails to decode gets a drawn
        /// "Unsupported" placeholder instead of an error box.
        /// </summary>
        private void listView2_SelectedIndexChanged(object sender, EventArgs e)
        {
            string Errors;
            int result;

            // MultiSelect is off, so at most one item is selected. The event also fires when the
            // selection is removed, and then there is nothing to show.
            if (listView2.SelectedItems.Count == 0) { return; }

            result = Array.IndexOf(Class1.Message, "Msg19");
            if (result != -1)
            {
                Errors = Class1.Msg_String[result];
            }
            else
            {
                Errors = "Error";
            }

            string FileSize;
            result = Array.IndexOf(Class1.Message, "Msg26");
            if (result != -1)
            {
                FileSize = Class1.Msg_String[result];
            }
            else
            {
                FileSize = "File size :";
            }

            string ImageSize;
            result = Array.IndexOf(Class1.Message, "Msg27");
            if (result != -1)
            {
                ImageSize = Class1.Msg_String[result];
            }
            else
            {
                ImageSize = "Image size :";
            }

            string FileName;
            result = Array.IndexOf(Class1.Message, "Msg61");
            if (result != -1)
            {
                FileName = Class1.Msg_String[result];
            }
            else
            {
                FileName = "File name :";
            }

            string ColorDepth;
            result = Array.IndexOf(Class1.Message, "Msg104");
            if (result != -1)
            {
                ColorDepth = Class1.Msg_String[result];
            }
            else
            {
                ColorDepth = "Color Depth:";
            }

            string Wait_moment;
            result = Array.IndexOf(Class1.Message, "Msg106");
            if (result != -1)
            {
                Wait_moment = Class1.Msg_String[result];
            }
            else
            {
                Wait_moment = "Please wait a moment...";
            }

            string Density;
            result = Array.IndexOf(Class1.Message, "Msg109");
            if (result != -1)
            {
                Density = Class1.Msg_String[result];
            }
            else
            {
                Density = "Density:";
            }

            string Colorspace;
            result = Array.IndexOf(Class1.Message, "Msg110");
            if (result != -1)
            {
                Colorspace = Class1.Msg_String[result];
            }
            else
            {
                Colorspace = "Color space:";
            }

            string Quality;
            result = Array.IndexOf(Class1.Message, "Msg111");
            if (result != -1)
            {
                Quality = Class1.Msg_String[result];
            }
            else
            {
                Quality = "Image Quality (Compression Level):";
            }

            string Created;
            result = Array.IndexOf(Class1.Message, "Msg112");
            if (result != -1)
            {
                Created = Class1.Msg_String[result];
            }
            else
            {
                Created = "Created:";
            }

            string Modified;
            result = Array.IndexOf(Class1.Message, "Msg113");
            if (result != -1)
            {
                Modified = Class1.Msg_String[result];
            }
            else
            {
                Modified = "Modified:";
            }

            string Accessed;
            result = Array.IndexOf(Class1.Message, "Msg114");
            if (result != -1)
            {
                Accessed = Class1.Msg_String[result];
            }
            else
            {
                Accessed = "Accessed:";
            }

            string Format;
            result = Array.IndexOf(Class1.Message, "Msg115");
            if (result != -1)
            {
                Format = Class1.Msg_String[result];
            }
            else
            {
                Format = "Format:";
            }

            string Unsupported;
            result = Array.IndexOf(Class1.Message, "Msg117");
            if (result != -1)
            {
                Unsupported = Class1.Msg_String[result];
            }
            else
            {
                Unsupported = "Unsupported!";
            }


            Form10 form10 = new Form10();
            bool wait_visible = false;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                listView3.Items.Clear();

                // Only files over 1,000,000 bytes open the wait window, since wait_visible is
                // always false here. The second line reads, for example, "File name :" +
                // "photo.jpg" + "  " + "File size :" + "2.35 MB". A file removed since the listing
                // throws FileNotFoundException at Length and ends in the outer handlers.
                FileInfo finfo = new FileInfo(listView2.SelectedItems[0].SubItems[1].Text);
                if ((finfo.Length > 1000000) && wait_visible == false)
                {
                    form10.TopMost = !this.TopMost;
                    form10.Show();
                    form10.toolStripStatusLabel1.Text = Wait_moment + "...";
                    form10.toolStripStatusLabel2.Text = FileName + finfo.Name + "  " + FileSize + getFileSize(finfo.Length);
                    form10.Refresh();

                    wait_visible = true;
                }

                // 読み込んだイメージを表示する
                try
                {
                    // AutoOrient turns the image upright by its orientation tag, so the width and
                    // height shown below are those of the upright image.
                    MagickImage image = new MagickImage(listView2.SelectedItems[0].SubItems[1].Text);
                    image.AutoOrient();
                    FileInfo finfo2 = new FileInfo(listView2.SelectedItems[0].SubItems[1].Text);

                    // Each property becomes its own group, headed by the label, with one tile
                    // holding the value. Items are cleared for each file, but these groups are
                    // added anew each time.
                    System.Windows.Forms.ListViewGroup groups = new System.Windows.Forms.ListViewGroup(FileName, System.Windows.Forms.HorizontalAlignment.Left);
                    listView3.Groups.Add(groups);
                    System.Windows.Forms.ListViewItem items = new System.Windows.Forms.ListViewItem(listView2.SelectedItems[0].Text);
                    items.Group = groups;
                    listView3.Items.Add(items);

                    System.Windows.Forms.ListViewGroup groups1 = new System.Windows.Forms.ListViewGroup(FileSize, System.Windows.Forms.HorizontalAlignment.Left);
                    listView3.Groups.Add(groups1);
                    System.Windows.Forms.ListViewItem items1 = new System.Windows.Forms.ListViewItem(getFileSize(finfo2.Length));
                    items1.Group = groups1;
                    listView3.Items.Add(items1);

                    System.Windows.Forms.ListViewGroup groups2 = new System.Windows.Forms.ListViewGroup(ImageSize, System.Windows.Forms.HorizontalAlignment.Left);
                    listView3.Groups.Add(groups2);
                    // The "0" format prints whole numbers, for example "4000 x 3000".
                    System.Windows.Forms.ListViewItem items2 = new System.Windows.Forms.ListViewItem(image.Width.ToString("0") + " x " + image.Height.ToString("0"));
                    items2.Group = groups2;
                    listView3.Items.Add(items2);

                    System.Windows.Forms.ListViewGroup groups3 = new System.Windows.Forms.ListViewGroup(Format, System.Windows.Forms.HorizontalAlignment.Left);
                    listView3.Groups.Add(groups3);
                    System.Windows.Forms.ListViewItem items3 = new System.Windows.Forms.ListViewItem(image.Format.ToString());
                    items3.Group = groups3;
                    listView3.Items.Add(items3);

                    System.Windows.Forms.ListViewGroup groups4 = new System.Windows.Forms.ListViewGroup(Density, System.Windows.Forms.HorizontalAlignment.Left);
                    listView3.Groups.Add(groups4);
                    // Reads, for example, "72x72 PixelsPerInch": the horizontal and vertical
                    // density and then the unit.
                    System.Windows.Forms.ListViewItem items4 = new System.Windows.Forms.ListViewItem(image.Density.X.ToString() + "x" + image.Density.Y.ToString() + " " + image.Density.Units.ToString());
                    items4.Group = groups4;
                    listView3.Items.Add(items4);

                    System.Windows.Forms.ListViewGroup groups5 = new System.Windows.Forms.ListViewGroup(Colorspace, System.Windows.Forms.HorizontalAlignment.Left);
                    listView3.Groups.Add(groups5);
                    System.Windows.Forms.ListViewItem items5 = new System.Windows.Forms.ListViewItem(image.ColorSpace.ToString());
                    items5.Group = groups5;
                    listView3.Items.Add(items5);

                    System.Windows.Forms.ListViewGroup groups6 = new System.Windows.Forms.ListViewGroup(Quality, System.Windows.Forms.HorizontalAlignment.Left);
                    listView3.Groups.Add(groups6);
                    System.Windows.Forms.ListViewItem items6 = new System.Windows.Forms.ListViewItem(image.Quality.ToString());
                    items6.Group = groups6;
                    listView3.Items.Add(items6);

                    System.Windows.Forms.ListViewGroup groups7 = new System.Windows.Forms.ListViewGroup(ColorDepth, System.Windows.Forms.HorizontalAlignment.Left);
                    listView3.Groups.Add(groups7);
                    System.Windows.Forms.ListViewItem items7 = new System.Windows.Forms.ListViewItem(image.Depth.ToString());
                    items7.Group = groups7;
                    listView3.Items.Add(items7);

                    System.Windows.Forms.ListViewGroup groups8 = new System.Windows.Forms.ListViewGroup(Created, System.Windows.Forms.HorizontalAlignment.Left);
                    listView3.Groups.Add(groups8);
                    // The "/" in a custom format string is the current culture's date separator,
                    // so it can print other than a slash.
                    System.Windows.Forms.ListViewItem items8 = new System.Windows.Forms.ListViewItem(finfo2.CreationTime.ToString("yyyy/MM/dd"));
                    items8.Group = groups8;
                    listView3.Items.Add(items8);

                    System.Windows.Forms.ListViewGroup groups9 = new System.Windows.Forms.ListViewGroup(Modified, System.Windows.Forms.HorizontalAlignment.Left);
                    listView3.Groups.Add(groups9);
                    System.Windows.Forms.ListViewItem items9 = new System.Windows.Forms.ListViewItem(finfo2.LastWriteTime.ToString("yyyy/MM/dd"));
                    items9.Group = groups9;
                    listView3.Items.Add(items9);

                    System.Windows.Forms.ListViewGroup groups10 = new System.Windows.Forms.ListViewGroup(Accessed, System.Windows.Forms.HorizontalAlignment.Left);
                    listView3.Groups.Add(groups10);
                    System.Windows.Forms.ListViewItem items10 = new System.Windows.Forms.ListViewItem(finfo2.LastAccessTime.ToString("yyyy/MM/dd"));
                    items10.Group = groups10;
                    listView3.Items.Add(items10);


                    // The preview is shrunk only when one side exceeds the picture box. Magick
                    // keeps the aspect ratio, so 4000x3000 into a 314x230 box gives about 307x230.
                    if ((image.Width > pictureBox1.Width) || (image.Height > pictureBox1.Height))
                    {
                        image.Resize((uint)pictureBox1.Width, (uint)pictureBox1.Height);
                    }

                    // The preview it replaces is released first.
                    this.pictureBox1.Image?.Dispose();
                    this.pictureBox1.Image = image.ToBitmap();

                    // Only items still showing a type icon (index below the 42 of imageList3) get
                    // a thumbnail. The clone starts from the preview size, not the full image.
                    if (listView2.SelectedItems[0].ImageIndex < imageList3.Images.Count)
                    {
                        using (IMagickImage<byte> image2 = image.Clone())
                        {
                            int width;
                            int height;

                            // When either side exceeds the imageList2 cell, the target is 90% of
                            // the cell, for example 90x90 for a 100x100 cell. Otherwise the image
                            // keeps its own size.
                            if (image2.Width > (ulong)imageList2.ImageSize.Width || image2.Height > (ulong)imageList2.ImageSize.Height)
                            {
                                width = (int)(imageList2.ImageSize.Width * 0.9);
                                height = (int)(imageList2.ImageSize.Height * 0.9);
                            }
                            else
                            {
                                width = (int)image.Width;
                                height = (int)image.Height;
                            }

                            // Strip removes profiles and metadata before the thumbnail is made,
                            // and the quality setting applies when the PNG is written.
                            image2.Strip();

                            image2.Quality = 70;

                            // Resize image to the same size as the item.
                            image2.Thumbnail((uint)width, (uint)height);

                            // Create new image that has the correct size
                            using (var thumbnail = new MagickImage(MagickColors.White, (uint)imageList2.ImageSize.Width, (uint)imageList2.ImageSize.Height))
                            {
                                // The canvas is white and exactly the cell size. Border(1) adds a
                                // black pixel on each side, and the image list scales the bitmap
                                // back to its ImageSize when it is added.
                                thumbnail.BorderColor = MagickColors.Black;

                                thumbnail.Border(1); // Border size is optional. It's not needed if the background color is the same as the surface color.

                                // Composite the image in the background
                                thumbnail.Composite(image2, Gravity.Center, CompositeOperator.Over);

                                imageList2.Images.Add(thumbnail.ToBitmap());

                                // Thumbnail_Path and Thumbnail_FileName are parallel arrays. A
                                // path not yet present gets a new entry at the incremented
                                // Thumbnail_Count, and its file name joins the source name and the
                                // counter, for example "photo17.png", so same-named files in
                                // different folders get distinct files.
                                result = Array.IndexOf(Class1.Thumbnail_Path, listView2.SelectedItems[0].SubItems[1].Text);
                                if (result == -1)
                                {
                                    Class1.Thumbnail_Count = Class1.Thumbnail_Count + 1;
                                    // Magick writes the file itself, so the path is built with Path.Combine.
                                    thumbnail.Write(Path.Combine(Path.GetFullPath(Class1.LocalAppData + Class1.ThumbnailFolder), Path.GetFileNameWithoutExtension(listView2.SelectedItems[0].SubItems[1].Text) + Class1.Thumbnail_Count.ToString() + ".png"));
                                    // The item now points at the bitmap just appended, the last
                                    // entry in imageList2.
                                    listView2.Items[listView2.SelectedItems[0].Index].ImageIndex = imageList2.Images.Count - 1;

                                    // Both arrays grow by the same amount before the write, so the
                                    // new index is always in range. For example, a length of 100
                                    // and a count of 100 gives a length of 200.
                                    if (Class1.Thumbnail_Count >= Class1.Thumbnail_FileName.Length)
                                    {
                                        Array.Resize(ref Class1.Thumbnail_FileName, Class1.Thumbnail_Count + 100);
                                        Array.Resize(ref Class1.Thumbnail_Path, Class1.Thumbnail_Count + 100);
                                    }

                                    Class1.Thumbnail_FileName[Class1.Thumbnail_Count] = Path.Combine(Path.GetFullPath(Class1.LocalAppData + Class1.ThumbnailFolder), Path.GetFileNameWithoutExtension(listView2.SelectedItems[0].SubItems[1].Text) + Class1.Thumbnail_Count.ToString() + ".png");
                                    Class1.Thumbnail_Path[Class1.Thumbnail_Count] = listView2.SelectedItems[0].SubItems[1].Text;
                                }
                            }
                        }


                    }
                    image.Dispose();

                }
                catch (Exception)
                {
                    // The placeholder colours depend on Class1.Language: dark text on white and
                    // light green for Japanese, light text on steel and sky blue otherwise.
                    MagickColor signatureColor = Class1.Language == "Japanese" ? MagickColors.Black : MagickColors.AliceBlue;
                    MagickColor backgroundcolor = Class1.Language == "Japanese" ? MagickColors.White : MagickColors.SteelBlue;
                    MagickColor backgroundcolor2 = Class1.Language == "Japanese" ? MagickColors.LightGreen : MagickColors.SkyBlue;
                    using (var image = new MagickImage(backgroundcolor, (uint)pictureBox1.Width, (uint)pictureBox1.Height))
                    {

                        // Any failure while decoding or while filling the view lands here, so the
                        // outer handlers see mostly file-access errors. Property tiles added
                        // before the failure stay in listView3. The frame is inset 10 pixels from
                        // each edge, and the label is centred.
                        image.Draw(new Drawables().FillColor(backgroundcolor2).StrokeColor(MagickColors.Black).StrokeWidth(2).Rectangle(10, 10, (uint)pictureBox1.Width - 10, (uint)pictureBox1.Height - 10));
                        image.Draw(new Drawables().Font("Yu Gothic UI").FontPointSize(16).FillColor(signatureColor).Gravity(Gravity.Center).Text(0, 0, Unsupported));


                        pictureBox1.Image?.Dispose();
                        pictureBox1.Image = image.ToBitmap();
                    }
                }

                // The wait window exists on every path but is closed and disposed only when it was
                // shown.
                if (wait_visible == true)
                {
                    form10.Close();
                    form10.Dispose();
                }
                Cursor.Current = Cursors.Default;
            }
            catch (FileNotFoundException err)
            {
                // These handlers clear the property tiles and the preview before showing the
                // message.
                listView3.Items.Clear();
                pictureBox1.Image = null;

                Cursor.Current = Cursors.Default;
                MessageBox.Show(err.Message, Errors);
            }
            catch (IOException err)
            {
                listView3.Items.Clear();
                pictureBox1.Image = null;

                Cursor.Current = Cursors.Default;
                MessageBox.Show(err.Message, Errors);
            }
            catch (UnauthorizedAccessException err)
            {
                listView3.Items.Clear();
                pictureBox1.Image = null;

                Cursor.Current = Cursors.Default;
                MessageBox.Show(err.Message, Errors);
            }
            catch (ArgumentException err)
            {
                listView3.Items.Clear();
                pictureBox1.Image = null;

                Cursor.Current = Cursors.Default;
                MessageBox.Show(err.Message, Errors);
            }
            catch (OutOfMemoryException err)
            {
                listView3.Items.Clear();
                pictureBox1.Image = null;

                Cursor.Current = Cursors.Default;
                MessageBox.Show(err.Message, Errors);
            }
            catch (Exception err)
            {
                listView3.Items.Clear();
                pictureBox1.Image = null;

                Cursor.Current = Cursors.Default;
                MessageBox.Show(err.Message, Errors);
            }
        }

        /// <summary>
        /// pictureBox1 is anchored on all four sides of panel1, so it resizes with the panel, and
        /// this handler centres it. For example, a panel 388 wide and a box 314 wide gives a left
        /// edge of (388 - 314) / 2 = 37.
        /// </summary>
        private void pictureBox1_Resize(object sender, EventArgs e)
        {
            pictureBox1.Left = (panel1.ClientSize.Width - pictureBox1.Width) / 2;
            pictureBox1.Top = (panel1.ClientSize.Height - pictureBox1.Height) / 2;
        }

        /// <summary>
        /// Gives listView2 items, from ListItemsNum onward, a thumbnail instead of their type icon.
        /// Each item is served from the disk cache when its path is known, or decoded with
        /// Magick.NET when the file is under 1,000,000 bytes. It stops when the list ends or the
        /// budget in milliseconds runs out, and stores in ListItemsNum the item where it stopped.
        /// </summary>
        private void Thumbnail_Set(int Thumbnail_Settime)
        {
            string Errors;
            int result;

            if (ListItemsNum >= listView1.Items.Count)
            {
                return;
            }

            result = Array.IndexOf(Class1.Message, "Msg1");
            if (result != -1)
            {
                Errors = Class1.Msg_String[result];
            }
            else
            {
                Errors = "Error";
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // The stopwatch is checked at the start of each item, so one slow decode can run
                // past the budget.
                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();

                // 処理時間を計測【分岐・ループの処理】
                int i;
                for (i = ListItemsNum; i < listView2.Items.Count; i++)
                {
                    #region 経過時間チェック
                    // 経過時間が○秒以上なら停止する
                    if (stopWatch.ElapsedMilliseconds > Thumbnail_Settime)
                    {
                        // Breaking here leaves i at the first unprocessed item, which is saved
                        // into ListItemsNum below.
                        break;
                    }
                    #endregion

                    // An index below 42 means the item still shows a type icon. Items that already
                    // have a thumbnail sit at 42 or higher and are skipped.
                    if (listView2.Items[i].ImageIndex < imageList3.Images.Count)
                    {
                        //読み込んだイメージを表示する
                        result = Array.IndexOf(Class1.Thumbnail_Path, listView2.Items[i].SubItems[1].Text);
                        if (result != -1)
                        {
                            // "*" marks a path that failed to decode in an earlier pass. It gets
                            // the Unknown icon and is not decoded again.
                            if (Class1.Thumbnail_FileName[result] != "*")
                            {
                                // A cache hit loads the stored PNG from disk instead of decoding
                                // the source image again.
                                // The list keeps a copy, so the cache file is released at once.
                                System.Drawing.Image Img;
                                using (System.Drawing.Image cached = System.Drawing.Image.FromFile(Class1.Thumbnail_FileName[result])) Img = new System.Drawing.Bitmap(cached);
                                imageList2.Images.Add(Img);
                                listView2.Items[i].ImageIndex = imageList2.Images.Count - 1;
                            }
                            else
                            {
                                // Index 41 is the "Unknown_32.png" icon copied in from imageList3.
                                // A copy is appended, and the item points at the new last entry.
                                imageList2.Images.Add(imageList2.Images[41]);
                                listView2.Items[i].ImageIndex = imageList2.Images.Count - 1;
                            }
                        }
                        else
                        {
                            FileInfo finfo = new FileInfo(listView2.Items[i].SubItems[1].Text);
                            // Files of 1,000,000 bytes or more keep their type icon in this pass.
                            // Selecting one in the list still makes its thumbnail.
                            if (finfo.Length < 1000000)
                            {
                                // 読み込んだイメージを表示する
                                try
                                {

                                    using (MagickImage image = new MagickImage(listView2.Items[i].SubItems[1].Text))
                                    {
                                        int width;
                                        int height;

                                        // Here both sides must exceed the cell before the target
                                        // becomes 90% of the cell. Otherwise the thumbnail is made
                                        // at the image's own size.
                                        if (image.Width > (ulong)imageList2.ImageSize.Width && image.Height > (ulong)imageList2.ImageSize.Height)
                                        {
                                            width = (int)(imageList2.ImageSize.Width * 0.9);
                                            height = (int)(imageList2.ImageSize.Height * 0.9);
                                        }
                                        else
                                        {
                                            width = (int)image.Width;
                                            height = (int)image.Height;
                                        }

                                        image.Strip();

                                        image.Quality = 70;

                                        // Resize image to the same size as the item.
                                        image.Thumbnail((uint)width, (uint)height);

                                        // Create new image that has the correct size
                                        using (var thumbnail = new MagickImage(MagickColors.White, (uint)imageList2.ImageSize.Width, (uint)imageList2.ImageSize.Height))
                                        {

                                            thumbnail.BorderColor = MagickColors.Black;
                                            thumbnail.Border(1); // Border size is optional. It's not needed if the background color is the same as the surface color.

                                            // Composite the image in the background
                                            thumbnail.Composite(image, Gravity.Center, CompositeOperator.Over);
                                            // The bitmap is appended first, and the cache entry
                                            // below records it only for a path not yet cached.
                                            imageList2.Images.Add(thumbnail.ToBitmap());

                                            result = Array.IndexOf(Class1.Thumbnail_Path, listView2.Items[i].SubItems[1].Text);
                                            if (result == -1)
                                            {
                                                Class1.Thumbnail_Count = Class1.Thumbnail_Count + 1;
                                                // Magick writes the file itself, so the path is built with Path.Combine.
                                                thumbnail.Write(Path.Combine(Path.GetFullPath(Class1.LocalAppData + Class1.ThumbnailFolder), Path.GetFileNameWithoutExtension(listView2.Items[i].SubItems[1].Text) + Class1.Thumbnail_Count.ToString() + ".png"));
                                                listView2.Items[i].ImageIndex = imageList2.Images.Count - 1;

                                                if (Class1.Thumbnail_Count >= Class1.Thumbnail_FileName.Length)
                                                {
                                                    Array.Resize(ref Class1.Thumbnail_FileName, Class1.Thumbnail_Count + 100);
                                                    Array.Resize(ref Class1.Thumbnail_Path, Class1.Thumbnail_Count + 100);
                                                }

                                                Class1.Thumbnail_FileName[Class1.Thumbnail_Count] = Path.Combine(Path.GetFullPath(Class1.LocalAppData + Class1.ThumbnailFolder), Path.GetFileNameWithoutExtension(listView2.Items[i].SubItems[1].Text) + Class1.Thumbnail_Count.ToString() + ".png");
                                                Class1.Thumbnail_Path[Class1.Thumbnail_Count] = listView2.Items[i].SubItems[1].Text;
                                            }

                                        }
                                    }


                                }
                                catch (Exception)
                                {
                                    // A decode failure appends the Unknown icon. A new cache entry
                                    // marked "*" stops later passes from trying this file again.
                                    imageList2.Images.Add(imageList3.Images[41]);
                                    listView2.Items[i].ImageIndex = imageList2.Images.Count - 1;

                                    if (result == -1)
                                    {
                                        Class1.Thumbnail_Count = Class1.Thumbnail_Count + 1;
                                        listView2.Items[i].ImageIndex = imageList2.Images.Count - 1;

                                        if (Class1.Thumbnail_Count >= Class1.Thumbnail_FileName.Length)
                                        {
                                            Array.Resize(ref Class1.Thumbnail_FileName, Class1.Thumbnail_Count + 100);
                                            Array.Resize(ref Class1.Thumbnail_Path, Class1.Thumbnail_Count + 100);
                                        }

                                        Class1.Thumbnail_FileName[Class1.Thumbnail_Count] = "*";
                                        Class1.Thumbnail_Path[Class1.Thumbnail_Count] = listView2.Items[i].SubItems[1].Text;
                                    }
                                }

                                // Every fifth index (0, 5, 10 and so on) repaints the list, so the
                                // thumbnails appear while the loop is still running.
                                if (i % 5 == 0) { listView2.Refresh(); }
                            }
                        }
                    }
                }

                stopWatch.Stop();

                // After a full run i equals the item count, so the next call starts past the end
                // of the list.
                ListItemsNum = i;

                listView2.Refresh();

                Cursor.Current = Cursors.Default;
            }
            catch (FileNotFoundException err)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(err.Message, Errors);
            }
            catch (IOException err)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(err.Message, Errors);
            }
            catch (UnauthorizedAccessException err)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(err.Message, Errors);
            }
            catch (ArgumentException err)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(err.Message, Errors);
            }
            catch (OutOfMemoryException err)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(err.Message, Errors);
            }
            catch (Exception err)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(err.Message, Errors);
            }
        }

        /// <summary>
        /// Maps a file name's extension, in upper case without its dot, to the index of its icon in
        /// imageList2 and imageList3. For example, "photo.jpeg" gives "JPEG" and index 5, and
        /// "shot.CR3" gives 28. Any extension not listed, including none, gives 41, the Unknown
        /// icon.
        /// </summary>
        private void getFileType(String fileName, ref int fileIndex)
        {
            String fileType = Path.GetExtension(fileName).ToUpper().Replace(".", "");

            switch (fileType)
            {
                case "WEBP": fileIndex = 0; break;

                case "AVIF": fileIndex = 1; break;

                case "JP2":
                case "JPX":
                case "J2K":
                case "J2C":
                case "JPF": fileIndex = 2; break;

                case "JXL": fileIndex = 3; break;

                case "PSD":
                case "PSB":
                case "PDD": fileIndex = 4; break;

                case "JPG":
                case "JPE":
                case "JPEG":
                case "JFIF": fileIndex = 5; break;

                case "BMP": fileIndex = 6; break;

                case "GIF": fileIndex = 7; break;

                case "PNG": fileIndex = 8; break;

                case "TIFF":
                case "TIF": fileIndex = 9; break;

                case "TGA":
                case "ICB":
                case "VDA":
                case "VST": fileIndex = 10; break;

                case "ICO": fileIndex = 11; break;

                case "PFM": fileIndex = 12; break;

                case "XCF": fileIndex = 13; break;

                case "XPM": fileIndex = 14; break;

                case "HEIC": fileIndex = 15; break;

                case "CUR": fileIndex = 16; break;

                case "DDS": fileIndex = 17; break;

                case "EXR": fileIndex = 18; break;

                case "HDR": fileIndex = 19; break;

                case "HEIF": fileIndex = 20; break;

                case "MNG": fileIndex = 21; break;

                case "PCX": fileIndex = 22; break;

                case "PES": fileIndex = 23; break;

                case "PAM": fileIndex = 24; break;

                case "PICT": fileIndex = 25; break;

                case "PNM": fileIndex = 26; break;

                case "PPM": fileIndex = 27; break;

                case "CR2":
                case "CR3":
                case "CRW": fileIndex = 28; break;

                case "RAF": fileIndex = 29; break;

                case "RWL": fileIndex = 30; break;

                case "NEF":
                case "NRW": fileIndex = 31; break;

                case "ORF": fileIndex = 32; break;

                case "RW2": fileIndex = 33; break;

                case "PEF": fileIndex = 34; break;

                case "ARW":
                case "SR2":
                case "SRF": fileIndex = 35; break;

                case "DNG": fileIndex = 36; break;

                case "AI": fileIndex = 37; break;

                case "EPS": fileIndex = 38; break;

                case "PDF": fileIndex = 39; break;

                case "SVG": fileIndex = 40; break;

                default: fileIndex = 41; break;

            }

        }

        /// <summary>
        /// Shows the node path in the status bar. Drive nodes are named "X:\" and the tree adds its
        /// own "\" separator, so the doubled "\" at index 3 is dropped. For example, "C:\\Pictures"
        /// becomes "C:\Pictures". Paths under the personal folders are shown as they are.
        /// </summary>
        private void statusBarTextShow(TreeViewEventArgs e)
        {
            string text1;
            string text2;
            // A bare drive node such as "C:\" has length 3 and takes the else branch with an empty
            // remainder. A path shorter than 3 characters would make Substring throw.
            if (e.Node.FullPath.Length > 3 && e.Node.FullPath.Substring(3, 1) == "\\")
            {
                text1 = e.Node.FullPath.Substring(0, 3);
                text2 = e.Node.FullPath.Substring(4, e.Node.FullPath.Length - 4);
            }
            else
            {
                text1 = e.Node.FullPath.Substring(0, 3);
                text2 = e.Node.FullPath.Substring(3, e.Node.FullPath.Length - 3);
            }

            toolStripStatusLabel1.Text = text1 + text2;
        }

        /// <summary>
        /// Picks the unit by strict comparison with 1 GiB, 1 MiB and 1 KiB. GB and MB are rounded
        /// to two decimals and KB to a whole number. For example, 1,500,000 gives "1.43 MB", 2048
        /// gives "2 KB", and exactly 1024 stays "1024 Byte". The number is formatted with the
        /// current culture.
        /// </summary>
        internal static string getFileSize(Int64 fileSize)
        {
            string result;

            result = fileSize.ToString() + " Byte";
            if (fileSize > 1.073741824E+09F)
            {
                result = Math.Round(fileSize / 1024F / 1024F / 1024F, 2).ToString() + " GB";
            }
            else if (fileSize > 1048576F)
            {
                result = Math.Round(fileSize / 1024F / 1024F, 2).ToString() + " MB";
            }
            else if (fileSize > 1024F)
            {
                result = Math.Round(fileSize / 1024F).ToString() + " KB";
            }

            return result;
        }

        #region Language Setting Processing
        /// <summary>
        /// Applies the lines of the [Form9.Designer] section of the language file, each written as
        /// name.property=value. Names that Controls.Find locates get their Text set at once,
        /// whatever the property. All other entries go into three parallel arrays, grown one slot
        /// at a time, and are applied afterwards to the form title, the menu, the toolbar, the
        /// filter columns and the status bar.
        /// </summary>
        private void Language_Set(string Language)
        {
            string Errors;
            int result;

            result = Array.IndexOf(Class1.Message, "Msg19");
            if (result != -1)
            {
                Errors = Class1.Msg_String[result];
            }
            else
            {
                Errors = "Error";
            }

            try
            {
                // The path is relative to the current working directory. For example, Language
                // "English" reads "<working directory>\Language\English.ini". A missing file
                // leaves the designer texts unchanged.
                string lang_file = Directory.GetCurrentDirectory() + @"\Language\" + Language + ".ini";

                if (System.IO.File.Exists(lang_file) == false)
                {
                    return;
                }
                else
                {

                    String parent = "";

                    int count = 0;
                    string[] arg_array_name = new string[count];
                    string[] arg_array_prop = new string[count];
                    string[] arg_array_arg = new string[count];

                    using StreamReader file = new StreamReader(lang_file, System.Text.Encoding.GetEncoding("UTF-8"));
                    while (file.Peek() > -1)
                    {
                        String text = file.ReadLine();
                        // Lines of two characters or fewer are skipped. A header is any line that
                        // starts with "[" and ends with "]", and key lines count only while the
                        // last header is exactly "[Form9.Designer]".
                        if (text.Length > 2)
                        {
                            if (text.Substring(0, 1) == "[" && text.Substring(text.Length - 1, 1) == "]")
                            {
                                parent = text;
                            }
                            else if ((parent == "[Form9.Designer]") && (text.IndexOf("=") != -1))
                            {
                                if (text.IndexOf("=") >= 0 && text.IndexOf(".") >= 0)
                                {
                                    // Only the text between the first and second "=" becomes the
                                    // value, so a value must not contain "=".
                                    String[] line = text.Split('=');
                                    String[] txt1 = line[0].Split('.');
                                    // Controls.Find searches the child controls recursively.
                                    // ToolStrip items, column headers and the form's own name are
                                    // not found here and go to the arrays.
                                    Control[] found = this.Controls.Find(txt1[0], true);
                                    if (found.Length > 0)
                                    {
                                        found[0].Text = line[1].Trim();
                                    }
                                    else
                                    {
                                        Array.Resize(ref arg_array_name, arg_array_name.Length + 1);
                                        Array.Resize(ref arg_array_prop, arg_array_prop.Length + 1);
                                        Array.Resize(ref arg_array_arg, arg_array_arg.Length + 1);
                                        arg_array_name[count] = txt1[0].Trim();
                                        arg_array_prop[count] = txt1[1].Trim();
                                        arg_array_arg[count] = line[1].Trim();
                                        count = count + 1;
                                    }
                                }
                            }
                        }

                    }
                    file.Close();

                    // IndexOf returns the first entry with a name, so a later duplicate in the
                    // file has no effect.
                    result = Array.IndexOf(arg_array_name, this.Name);
                    if (result != -1)
                    {
                        this.Text = arg_array_arg[result];
                    }

                    // The drop-down texts are applied only inside the parent's Text branch. A
                    // drop-down entry therefore needs its parent menu to have a Text entry as
                    // well.
                    foreach (ToolStripMenuItem tt in menuStrip1.Items)
                    {
                        result = Array.IndexOf(arg_array_name, tt.Name);
                        if (result != -1)
                        {
                            if (arg_array_prop[result] == "Text")
                            {
                                tt.Text = arg_array_arg[result];
                                for (int i = 0; i < tt.DropDownItems.Count; i++)
                                {
                                    result = Array.IndexOf(arg_array_name, tt.DropDownItems[i].Name);
                                    if (result != -1)
                                    {
                                        if (arg_array_prop[result] == "Text")
                                        {
                                            tt.DropDownItems[i].Text = arg_array_arg[result];
                                        }
                                    }
                                }
                            }
                        }

                    }

                    foreach (ToolStripItem tt in toolStrip1.Items)
                    {
                        result = Array.IndexOf(arg_array_name, tt.Name);
                        if (result != -1)
                        {
                            if (arg_array_prop[result] == "Text")
                            {
                                tt.Text = arg_array_arg[result];
                            }
                            else if (arg_array_prop[result] == "ToolTipText")
                            {
                                tt.ToolTipText = arg_array_arg[result];
                            }

                        }
                    }

                    // listView2 also has two columns, so the loop looks up columnHeader1 and
                    // columnHeader2, the names of listView1's filter and extension headers in the
                    // designer.
                    for (int i = 0; i < listView2.Columns.Count; i++)
                    {
                        result = Array.IndexOf(arg_array_name, "columnHeader" + (i + 1).ToString());
                        if (result != -1)
                        {
                            if (arg_array_prop[result] == "Text")
                            {
                                listView1.Columns[i].Text = arg_array_arg[result];
                            }
                        }
                    }

                    // Covers the two status labels and the progress bar. Only Text entries are
                    // applied.
                    for (int i = 0; i < statusStrip1.Items.Count; i++)
                    {
                        result = Array.IndexOf(arg_array_name, statusStrip1.Items[i].Name);
                        if (result != -1)
                        {
                            if (arg_array_prop[result] == "Text")
                            {
                                statusStrip1.Items[i].Text = arg_array_arg[result];

                            }
                        }
                    }

                }


            }
            catch (FileNotFoundException err)
            {
                MessageBox.Show(err.Message, Errors);
            }
            catch (IOException err)
            {
                MessageBox.Show(err.Message, Errors);
            }
            catch (UnauthorizedAccessException err)
            {
                MessageBox.Show(err.Message, Errors);
            }
            catch (ArgumentException err)
            {
                MessageBox.Show(err.Message, Errors);
            }
            catch (OutOfMemoryException err)
            {
                MessageBox.Show(err.Message, Errors);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, Errors);
            }
        }
        #endregion
    }
}
