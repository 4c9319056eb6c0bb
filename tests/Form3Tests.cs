/*
 * Tests the copy-to-folder window opened from Form1's menu. Converted writes two small files under
 * WebP and AVIF subfolders and sets Class1's static converted-file state. Open shows the window
 * through Ui.Answer and runs each test's steps inside the callback. The tests check copied
 * contents, numbered names on a second copy, and refusal of a missing folder.
 */
using System.Collections.Generic;
using Image_to_WebP_and_AVIF_Converter;

public class Form3Tests
{
    // Two converted files, stored as the conversion stores them ("\\" between folders).
    private static string[] Converted()
    {
        string output = Ui.Folder();
        Directory.CreateDirectory(Path.Combine(output, "WebP"));
        Directory.CreateDirectory(Path.Combine(output, "AVIF"));
        File.WriteAllText(Path.Combine(output, "WebP", "a.webp"), "a");
        File.WriteAllText(Path.Combine(output, "AVIF", "a.avif"), "b");
        // With these two paths, a trailing null and Converted_Count 1, the window lists two
        // checked items, as the first test asserts.
        Class1.Converted_files = new[] { output + "\\WebP\\a.webp", output + "\\AVIF\\a.avif", null };
        Class1.Converted_Count = 1;
        return Class1.Converted_files;
    }

    // Opens Form3 from Form1's menu handler and runs work on it. Dialogs opened by work need
    // their own Ui.Answer: the outer one's timer does not tick again while it runs work.
    private static void Open(Action<Form> work)
    {
        Form1 form = Ui.Start();
        Ui.Answer(() => Ui.Click(form, "toolStripMenuItem13_Click"), other: f => { work(f); f.Close(); });
        Ui.Close(form);
    }

    [Fact]
    public void The_checked_converted_files_are_copied_to_the_folder_picked_with_browse()
    {
        Converted();
        string target = Ui.Folder();
        string log = null;
        Open(f =>
        {
            Assert.Equal("Copy image to folder", f.Text);
            Assert.Equal(2, Ui.Get<ListView>(f, "listView1").CheckedItems.Count);
            // Output_folder is set before browsing, and the folder dialog is answered with OK; the
            // copies below then land in target.
            Class1.Output_folder = target;
            Ui.Answer(() => Ui.Click(f, "button1_Click"));
            Ui.Click(f, "button2_Click");
            log = Ui.Get<RichTextBox>(f, "richTextBox1").Text;
        });
        Assert.Equal("a", File.ReadAllText(Path.Combine(target, "a.webp")));
        Assert.Equal("b", File.ReadAllText(Path.Combine(target, "a.avif")));
        Assert.Contains(">>> Copied >>> " + Path.Combine(target, "a.avif"), log);
    }

    [Fact]
    public void Copying_again_adds_numbers_and_keeps_the_first_copies()
    {
        string[] files = Converted();
        string target = Ui.Folder();
        Open(f =>
        {
            Ui.Get<TextBox>(f, "textBox1").Text = target;
            Ui.Click(f, "button2_Click");
            // The source is changed between the two copies. a_1.webp holding "new" proves the
            // second copy read the file again, and a.webp holding "a" proves the first copy was
            // kept.
            File.WriteAllText(files[0], "new");
            Ui.Click(f, "button2_Click");
        });
        Assert.Equal("a", File.ReadAllText(Path.Combine(target, "a.webp")));
        Assert.Equal("new", File.ReadAllText(Path.Combine(target, "a_1.webp")));
        // The unchanged AVIF file is also numbered, so numbering depends on the name already
        // existing in the target, not on the content.
        Assert.True(File.Exists(Path.Combine(target, "a_1.avif")));
    }

    [Fact]
    public void A_missing_destination_folder_is_refused()
    {
        Converted();
        string target = Path.Combine(Ui.Folder(), "missing");
        List<string> boxes = null;
        Open(f =>
        {
            Ui.Get<TextBox>(f, "textBox1").Text = target;
            // The returned texts come from the inner Answer. Assert.Single below requires exactly
            // one message box.
            boxes = Ui.Answer(() => Ui.Click(f, "button2_Click"));
        });
        Assert.Contains("The specified output destination folder was not found.", Assert.Single(boxes));
        // Refusing also means the missing folder is not created.
        Assert.False(Directory.Exists(target));
    }
}
