/*
 * Drives the main window Form1 by calling its private handlers by name through Ui.Click and
 * reading its controls through Ui.Get, so each test runs without real mouse or keyboard input.
 * Most tests start a window with Ui.Start, sometimes with a home folder under which
 * IWAconv/IWAconv.ini and thumbnails land, and make images in fresh folders with Ui.Image. Actions
 * that raise dialogs run inside Ui.Answer, which returns a list whose entries the tests compare
 * with message texts, and which can take file names to return (files:) or a callback that works
 * another window (other:). Class1's static fields are shared by the form and every test.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using ImageMagick;
using Image_to_WebP_and_AVIF_Converter;

public class Form1Tests
{
    private static DataGridView Grid(Form1 form) => Ui.Get<DataGridView>(form, "dataGridView1");
    private static string Log(Form1 form) => Ui.Get<RichTextBox>(form, "richTextBox1").Text;
    /// <summary>
    /// Box(form, n) finds checkBox1 to checkBox12 by designer name; the test at 639 shows that 1 to
    /// 11 are the ones the check-all and uncheck-all buttons touch.
    /// </summary>
    private static CheckBox Box(Form1 form, int n) => Ui.Get<CheckBox>(form, "checkBox" + n);

    /// <summary>
    /// Builds a FileDrop payload at point 0,0 and hands it straight to the grid's drop handler, so
    /// no real drag takes place.
    /// </summary>
    private static void Drop(Form1 form, params string[] files) =>
        Ui.Click(form, "dataGridView1_DragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

    /// <summary>A started window listing the given new images, with an output folder set.</summary>
    private static Form1 Listed(out string folder, params string[] names)
    {
        folder = Ui.Folder();
        Form1 form = Ui.Start();
        // An out parameter cannot be captured inside a lambda, so the folder is copied to a local
        // before the Select below uses it.
        string source = folder;
        Drop(form, names.Select(n => Ui.Image(source, n)).ToArray());
        // The output folder "out" sits inside the source folder; CreateDirectory returns it and
        // FullName gives the absolute path that goes into textBox1.
        Ui.Get<TextBox>(form, "textBox1").Text = Directory.CreateDirectory(Path.Combine(folder, "out")).FullName;
        return form;
    }

    /// <summary>
    /// Clicks the convert button inside Ui.Answer and returns that list, so tests can read the
    /// conversion's messages.
    /// </summary>
    private static List<string> Convert(Form1 form) => Ui.Answer(() => Ui.Click(form, "button2_Click"));

    [Fact]
    public void Files_named_on_the_command_line_are_listed_and_unsupported_or_duplicate_ones_logged()
    {
        string folder = Ui.Folder();
        string image = Ui.Image(folder, "a.png");
        File.WriteAllText(Path.Combine(folder, "notes.txt"), "text");
        var start = new ProcessStartInfo("mono", "Tests.exe --start \"" + image + "\" \"" + image + "\" \"" + Path.Combine(folder, "notes.txt") + "\"")
        { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory };
        // The child process gets its own empty XDG_DATA_HOME, keeping its settings apart from this
        // run's.
        start.EnvironmentVariables["XDG_DATA_HOME"] = Ui.Folder();
        using Process child = Process.Start(start);
        // Standard output is read to the end before WaitForExit, since waiting first can stall
        // once the pipe buffer fills.
        string output = child.StandardOutput.ReadToEnd();
        child.WaitForExit();
        // Of the three arguments only the first a.png is kept: the repeat is a duplicate and
        // notes.txt is unsupported, so the first line printed is 1.
        Assert.StartsWith("1" + Environment.NewLine, output);
        Assert.Contains("a.png Loading was skipped because the same file exists", output);
        Assert.Contains("notes.txt Loading was skipped because the input file format is not supported.", output);
    }

    [Fact]
    public void Files_from_the_file_dialog_are_added_and_their_folder_remembered()
    {
        string folder = Ui.Folder();
        Form1 form = Ui.Start();
        // The dialog is answered with these two paths as if the user picked them.
        Ui.Answer(() => Ui.Click(form, "toolStripButton2_Click"), files: new[] { Ui.Image(folder, "a.png"), Ui.Image(folder, "b.jpg") });
        Assert.Equal(2, Grid(form).Rows.Count);
        Assert.Equal(folder, Class1.Input_folder);
        // The second row's format cell must name Jpeg for b.jpg.
        Assert.Contains("Jpeg", (string)Grid(form).Rows[1].Cells[1].Value);
    }

    [Fact]
    public void Files_checked_in_the_folder_browser_are_added_and_their_folder_remembered()
    {
        string pictures = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
        string name = "iwa-test-" + Guid.NewGuid().ToString("N");
        // A uniquely named folder in the real Pictures folder, where the browser's first tree node
        // lists it (see 520).
        string folder = Directory.CreateDirectory(Path.Combine(pictures, name)).FullName;
        Ui.Image(folder, "a.png");
        Ui.Image(folder, "b.webp");
        string home = Ui.Folder();
        Form1 form = Ui.Start(home);
        string shown = null;
        // A profile without a Music folder still lists the drives.
        Environment.SetEnvironmentVariable("XDG_MUSIC_DIR", Path.Combine(home, "Music"));
        // The callback runs while the browser window is open and works its tree, lists and filter
        // before closing it.
        List<string> boxes = Ui.Answer(() => Ui.Click(form, "toolStripButton3_Click"), other: browser =>
        {
            TreeView tree = Ui.Get<TreeView>(browser, "treeView1");
            Assert.Contains(tree.Nodes.Cast<TreeNode>(), n => n.Text == "/");
            TreeNode node = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == name);
            tree.SelectedNode = node;
            Assert.Equal(2, Ui.Get<ListView>(browser, "listView2").Items.Count);
            Assert.NotNull(Ui.Get<PictureBox>(browser, "pictureBox1").Image);
            shown = Ui.Get<ListView>(browser, "listView3").Items[0].Text;
            ListView filters = Ui.Get<ListView>(browser, "listView1");
            // Only the *.webp filter is checked, so just b.webp should reach the grid (534, 535).
            filters.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "*.webp").Checked = true;
            Ui.Click(browser, "toolStripButton1_Click");
        });
        // Resets the variable and deletes the Pictures folder, since neither lies in a temporary
        // location.
        Environment.SetEnvironmentVariable("XDG_MUSIC_DIR", null);
        Directory.Delete(folder, true);
        Assert.Empty(boxes);
        Assert.Contains(shown, new[] { "a.png", "b.webp" });
        // Both images in the folder left a thumbnail under the home folder.
        Assert.Equal(2, Directory.GetFiles(Path.Combine(home, "IWAconv", "Thumbnail")).Length);
        Assert.Single(Grid(form).Rows.Cast<DataGridViewRow>());
        Assert.EndsWith("b.webp", (string)Grid(form).Rows[0].Cells[4].Value);
        // Backslashes are turned to slashes so the check does not depend on the separator stored.
        Assert.Equal(Path.Combine(pictures, name), Class1.Input_folder.Replace('\\', '/'));
    }

    [Fact]
    public void Conversion_writes_each_checked_format_into_its_folder_and_never_overwrites()
    {
        Form1 form = Listed(out string folder, "a.png");
        Box(form, 2).Checked = false;
        Box(form, 9).Checked = true;
        // Selecting a row shows its preview in pictureBox12.
        Grid(form).Rows[0].Selected = true;
        System.Drawing.Image preview = Ui.Get<PictureBox>(form, "pictureBox12").Image;
        Convert(form);
        // The preview each file replaces is released.
        Assert.Throws<ArgumentException>(() => preview.Width);
        // The second run finds a.webp and a.png taken, so it writes a_1 copies.
        List<string> boxes = Convert(form);
        string output = Path.Combine(folder, "out");
        Assert.Equal(new[] { "a.webp", "a_1.webp" }, Directory.GetFiles(Path.Combine(output, "WebP")).Select(Path.GetFileName).OrderBy(n => n));
        Assert.Equal(new[] { "a.png", "a_1.png" }, Directory.GetFiles(Path.Combine(output, "PNG")).Select(Path.GetFileName).OrderBy(n => n));
        // Four files in all means no other format folder was written.
        Assert.Equal(4, Directory.GetFiles(output, "*", SearchOption.AllDirectories).Length);
        Assert.Contains("Number of saved files: 2", boxes[0]);
    }

    [Fact]
    public void Conversion_refuses_an_empty_list_no_or_a_missing_output_folder_and_no_format()
    {
        Form1 form = Ui.Start();
        Assert.StartsWith("Add the image files", Convert(form).Single());
        form = Listed(out string folder, "a.png");
        TextBox output = Ui.Get<TextBox>(form, "textBox1");
        output.Text = "";
        Assert.StartsWith("Please select the output destination folder.", Convert(form).Single());
        output.Text = Path.Combine(folder, "missing");
        Assert.StartsWith("The specified output destination folder was not found.", Convert(form).Single());
        output.Text = folder;
        // This button unchecks boxes 1 to 11 only (see 642), so box 12 is cleared by hand.
        Ui.Click(form, "toolStripButton6_Click");
        Box(form, 12).Checked = false;
        Assert.StartsWith("No output image format has been selected.", Convert(form).Single());
    }

    [Fact]
    public void Resizing_keeps_the_proportions_for_the_width_or_the_height()
    {
        Form1 form = Ui.Start();
        string folder = Ui.Folder();
        // A 400x100 source has a 4:1 ratio.
        Drop(form, Ui.Image(folder, "wide.png", 400, 100));
        Ui.Get<TextBox>(form, "textBox1").Text = folder;
        Box(form, 2).Checked = false;
        Class1.Output_width_size = 200;
        Class1.Output_height_size = 50;
        // Width 200 and height 50 keep that 4:1 ratio, so whichever side a mode keeps, a
        // proportional result is 200x50.
        Class1.Output_resize = "1";
        Convert(form);
        Class1.Output_resize = "2";
        Convert(form);
        // Output_resize is static and shared, so it is set back before later tests run.
        Class1.Output_resize = "0";
        foreach (string name in new[] { "wide.webp", "wide_1.webp" })
            using (var image = new MagickImage(Path.Combine(folder, "WebP", name)))
                Assert.Equal("200x50", image.Width + "x" + image.Height);
    }

    [Fact]
    public void A_changed_format_choice_comes_back_on_the_next_start()
    {
        string home = Ui.Folder();
        Form1 form = Ui.Start(home);
        Box(form, 3).Checked = true;
        Box(form, 2).Checked = false;
        // Closing writes the settings into the home folder, and the next Ui.Start with the same
        // home reads them back.
        Ui.Close(form);
        form = Ui.Start(home);
        Assert.True(Box(form, 3).Checked);
        Assert.False(Box(form, 2).Checked);
    }

    [Fact]
    public void The_chosen_output_folder_is_shown_and_written_to_the_settings()
    {
        string home = Ui.Folder();
        Form1 form = Ui.Start(home);
        Class1.Output_folder = Ui.Folder();
        Ui.Answer(() => Ui.Click(form, "button1_Click"));
        Assert.Equal(Class1.Output_folder, Ui.Get<TextBox>(form, "textBox1").Text);
        // Settings lines hold a key and a value separated by a comma.
        Assert.Contains("Output_folder," + Class1.Output_folder, File.ReadAllLines(Path.Combine(home, "IWAconv", "IWAconv.ini")));
    }

    [Fact]
    public void Selected_rows_are_removed_previewed_and_deselected()
    {
        Form1 form = Listed(out _, "a.png", "b.png", "c.png");
        DataGridView grid = Grid(form);
        grid.Rows[1].Selected = true;
        Assert.NotNull(Ui.Get<PictureBox>(form, "pictureBox12").Image);
        // Clicking a cell of row 1 marks that row for deletion; the confirmation then reports one
        // selection and b.png is removed.
        Ui.Click(form, "dataGridView1_CellClick", new DataGridViewCellEventArgs(0, 1));
        Assert.Contains("Number of selections for deletion : 1", Ui.Answer(() => Ui.Click(form, "toolStripButton4_Click")).Single());
        Assert.Equal(new[] { "a.png", "c.png" }, grid.Rows.Cast<DataGridViewRow>().Select(r => Path.GetFileName((string)r.Cells[4].Value)));
        grid.Rows[0].Selected = true;
        // This button clears the grid's selection.
        Ui.Answer(() => Ui.Click(form, "toolStripButton8_Click"));
        Assert.Empty(grid.SelectedRows);
    }

    [Fact]
    public void All_formats_are_checked_and_unchecked()
    {
        Form1 form = Ui.Start();
        Ui.Click(form, "toolStripButton5_Click");
        Assert.All(Enumerable.Range(1, 11), n => Assert.True(Box(form, n).Checked));
        // Checking all also sets the matching Class1 flags, TGA among them.
        Assert.True(Class1.TGA);
        Ui.Click(form, "toolStripButton6_Click");
        Assert.All(Enumerable.Range(1, 11), n => Assert.False(Box(form, n).Checked));
    }

    [Fact]
    public void Clearing_the_list_then_offers_to_clear_the_log()
    {
        Form1 form = Listed(out string folder, "a.png");
        // Dropping a.png again logs a duplicate, so the log holds more than its heading.
        Drop(form, Path.Combine(folder, "a.png"));
        // Two dialogs are answered: one for clearing the list, then one offering to clear the log.
        Assert.Equal(2, Ui.Answer(() => Ui.Click(form, "toolStripButton7_Click")).Count);
        Assert.Empty(Grid(form).Rows);
        Assert.Equal("** Image to WebP and AVIF Converter log **", Log(form));
    }

    [Fact]
    public void The_log_is_saved_copied_and_cleared_from_its_menu()
    {
        string home = Ui.Folder();
        Form1 form = Ui.Start(home);
        string saved = Path.Combine(Ui.Folder(), "log.txt");
        ToolStripItemCollection menu = Ui.Get<ContextMenuStrip>(form, "contextMenuStrip2").Items;
        // Menu item 0 saves the log to the path given as the dialog's answer, and its folder is
        // stored as LogPath.
        Ui.Answer(() => menu[0].PerformClick(), files: new[] { saved });
        Assert.Equal("** Image to WebP and AVIF Converter log **", File.ReadAllText(saved).Trim());
        Assert.Contains("LogPath," + Path.GetDirectoryName(saved), File.ReadAllLines(Path.Combine(home, "IWAconv", "IWAconv.ini")));
        Ui.Get<RichTextBox>(form, "richTextBox1").Text += "\nmore";
        // Item 2 copies the whole log, and item 1 then clears it back to its heading.
        Ui.Answer(() => menu[2].PerformClick());
        Assert.EndsWith("more", Clipboard.GetText());
        Ui.Answer(() => menu[1].PerformClick());
        Assert.Equal("** Image to WebP and AVIF Converter log **", Log(form));
    }

    [Fact]
    public void Paste_adds_clipboard_files_each_time_the_clipboard_holds_files()
    {
        string folder = Ui.Folder();
        Form1 form = Ui.Start();
        ToolStripMenuItem paste = Ui.Get<ToolStripMenuItem>(form, "toolStripMenuItem27");
        foreach (string name in new[] { "a.png", "b.png" })
        {
            Clipboard.SetFileDropList(new StringCollection { Ui.Image(folder, name) });
            // The opening handler runs before each paste, as a user opening the menu would, so the
            // paste item sees the clipboard's current files.
            Ui.Click(form, "toolStripMenuItem3_DropDownOpening");
            paste.PerformClick();
        }
        Assert.Equal(2, Grid(form).Rows.Count);
    }

    [Fact]
    public void Dropped_files_are_added_and_one_already_listed_is_logged()
    {
        Form1 form = Listed(out string folder, "a.png");
        // b.png and c.gif are added while the second a.png is logged and skipped, giving three
        // rows.
        Drop(form, Ui.Image(folder, "b.png"), Path.Combine(folder, "a.png"), Ui.Image(folder, "c.gif"));
        Assert.Equal(3, Grid(form).Rows.Count);
        Assert.Contains("a.png Loading was skipped because the same file exists", Log(form));
    }

    [Fact]
    public void Exit_saves_the_settings()
    {
        string home = Ui.Folder();
        Form1 form = Ui.Start(home);
        Class1.Input_folder = "/exit-test";
        // The exit menu item writes the changed Input_folder to the ini file.
        Ui.Click(form, "toolStripMenuItem2_Click");
        Assert.Contains("Input_folder,/exit-test", File.ReadAllLines(Path.Combine(home, "IWAconv", "IWAconv.ini")));
    }
}
