/*
 * Tests the window that lists converted files, reached through Form1's handlers. One test converts
 * a dropped PNG and reads the rows of the window that opens. The other opens the window with the
 * shared conversion state cleared. That window is modal, so each test reads it inside Ui.Answer's
 * other callback and closes it there.
 */
using Image_to_WebP_and_AVIF_Converter;

public class Form2Tests
{
    /// <summary>The rows of a shown Form2 (name|folder|size); with select, whether its first row previews.</summary>
    private static string[] Rows(Form f, bool select, out bool preview)
    {
        ListView list = Ui.Get<ListView>(f, "listView1");
        // Selecting the first row must load its image straight away, because pictureBox1 is read
        // on the very next line.
        if (select) list.Items[0].Selected = true;
        preview = Ui.Get<PictureBox>(f, "pictureBox1").Image != null;
        // Each row becomes one "|"-joined string, so a whole row can be compared at once.
        return list.Items.Cast<ListViewItem>()
            .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
    }

    [Fact]
    public void After_a_conversion_to_two_formats_the_viewer_lists_both_files_with_their_sizes()
    {
        string input = Ui.Image(Ui.Folder(), "a.png", 300, 200), output = Ui.Folder();
        Form1 form = Ui.Start();
        Ui.Click(form, "dataGridView1_DragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { input }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        Ui.Get<TextBox>(form, "textBox1").Text = output;
        Ui.Get<CheckBox>(form, "checkBox1").Checked = true;
        Ui.Get<CheckBox>(form, "checkBox2").Checked = false;
        Ui.Get<CheckBox>(form, "checkBox9").Checked = true;
        string[] rows = null;
        bool preview = false;
        Ui.Answer(() => Ui.Click(form, "button2_Click"), other: f => { rows = Rows(f, true, out preview); f.Close(); });
        Ui.Close(form);

        // The expected sizes are formatted by Form9.getFileSize from the real output files.
        string Size(string folder, string name) => Form9.getFileSize(new FileInfo(Path.Combine(output, folder, name)).Length);
        // With checkBox2 cleared, only the WebP and PNG outputs are expected, each in its own
        // subfolder of output.
        Assert.Equal(new[] { "a.webp|WebP|" + Size("WebP", "a.webp"), "a.png|PNG|" + Size("PNG", "a.png") }, rows);
        Assert.True(preview);
    }

    [Fact]
    public void Get_file_size_before_any_conversion_opens_an_empty_list()
    {
        Form1 form = Ui.Start();
        // A null file list and a count of -1 stand for no conversion yet.
        Class1.Converted_files = null;
        Class1.Converted_Count = -1;
        string[] rows = null;
        // Rows is called with select false because Items[0] on the empty list would throw.
        Ui.Answer(() => Ui.Click(form, "toolStripMenuItem12_Click"), other: f => { rows = Rows(f, false, out _); f.Close(); });
        Ui.Close(form);
        Assert.Empty(rows);
    }
}
