/*
 * Tests the wildcard rename window, opened from Form1's menu on Class1.Output_folder. Open fills a
 * fresh folder with files whose content is their own name, so content shows which original each
 * renamed file came from. Rename sets the find and replace boxes, presses button2 and returns any
 * message box texts; an empty list means nothing was refused. Names returns the folder's file
 * names sorted, for stable comparison.
 */
using Image_to_WebP_and_AVIF_Converter;

public class Form7Tests
{
    // Opens Form7 from Form1's menu on a folder holding the given files (content = name).
    private static Form7 Open(out Form1 main, out string folder, params string[] files)
    {
        folder = Ui.Folder();
        foreach (string name in files) File.WriteAllText(Path.Combine(folder, name), name);
        main = Ui.Start();
        // The window opens on this folder, so it must be set before the menu handler runs.
        Class1.Output_folder = folder;
        Ui.Click(main, "toolStripMenuItem26_Click");
        return Application.OpenForms.OfType<Form7>().Single();
    }

    private static System.Collections.Generic.List<string> Rename(Form7 form, string find, string replace)
    {
        Ui.Get<TextBox>(form, "textBox2").Text = find;
        Ui.Get<TextBox>(form, "textBox3").Text = replace;
        return Ui.Answer(() => Ui.Click(form, "button2_Click"));
    }

    private static string[] Names(string folder) =>
        Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray();

    [Fact]
    public void Menu_opens_the_window_on_the_output_folder_and_renames_the_matching_files()
    {
        Form7 form = Open(out Form1 main, out string folder, "IMG_1.webp", "IMG_22.webp", "IMG_a b.webp", "IMG_3.png");
        Assert.Equal("Wildcard Name Change", form.Text);
        // The asterisk matches digits, letters and a space, while IMG_3.png is left alone because
        // its extension does not match.
        Assert.Empty(Rename(form, "IMG_*.webp", "Photo_*.webp"));
        Assert.Equal(new[] { "IMG_3.png", "Photo_1.webp", "Photo_22.webp", "Photo_a b.webp" }, Names(folder));
        // The content check confirms that IMG_22 itself became Photo_22.
        Assert.Equal("IMG_22.webp", File.ReadAllText(Path.Combine(folder, "Photo_22.webp")));
        Ui.Close(form);
        Ui.Close(main);
    }

    [Fact]
    public void A_question_mark_matches_exactly_one_character()
    {
        Form7 form = Open(out Form1 main, out string folder, "a1.png", "a22.png", "a.png");
        // a22.png has two characters and a.png none in the question mark's place, so only a1.png
        // is renamed.
        Assert.Empty(Rename(form, "a?.png", "b?.png"));
        Assert.Equal(new[] { "a.png", "a22.png", "b1.png" }, Names(folder));
        Ui.Close(form);
        Ui.Close(main);
    }

    [Fact]
    public void A_name_clash_or_unpaired_wildcards_are_refused_and_nothing_changes()
    {
        Form7 form = Open(out Form1 main, out string folder, "IMG_1.webp", "Photo_1.webp");
        // Photo_1.webp already exists, so the rename is refused with exactly one message.
        Assert.Equal("Not renamed, a file with the new name already exists: Photo_1.webp", Rename(form, "IMG_*.webp", "Photo_*.webp").Single());
        // An asterisk in find paired with a question mark in replace is refused as well.
        Assert.Contains("wildcards", Rename(form, "IMG_*.webp", "Photo_?.webp").Single());
        Assert.Equal(new[] { "IMG_1.webp", "Photo_1.webp" }, Names(folder));
        // Unchanged contents show that neither refused attempt moved or overwrote a file.
        Assert.Equal("IMG_1.webp", File.ReadAllText(Path.Combine(folder, "IMG_1.webp")));
        Assert.Equal("Photo_1.webp", File.ReadAllText(Path.Combine(folder, "Photo_1.webp")));
        Ui.Close(form);
        Ui.Close(main);
    }
}
