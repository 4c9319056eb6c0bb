/*
 * Tests the optimizing window that two Form1 menu handlers open, one titled for WebP and one for
 * AVIF. Open clicks the handler, takes the single open Form4, and answers the file dialog raised
 * by button1 with the given paths. button2 then writes results into an Optimized subfolder beside
 * the inputs. Expected bytes come from re-encoding the source with Magick.NET at the same quality.
 */
using ImageMagick;
using Image_to_WebP_and_AVIF_Converter;

public class Form4Tests
{
    /// <summary>Opens the window through Form1's menu handler and adds the files through its dialog.</summary>
    private static Form4 Open(string handler, params string[] files)
    {
        Ui.Click(Ui.Start(), handler);
        // Single throws if a Form4 from an earlier test is still open; the runner disposes all
        // open forms after each test.
        Form4 form = Application.OpenForms.OfType<Form4>().Single();
        Ui.Answer(Ui.Get<Button>(form, "button1").PerformClick, files: files);
        return form;
    }

    /// <summary>A noisy image, so that the quality changes the encoded bytes.</summary>
    private static string Photo(string folder, string name)
    {
        string path = Path.Combine(folder, name);
        // A plasma image is noisy, unlike a solid one, so different quality values give different
        // encoded bytes.
        using (var image = new MagickImage("plasma:", 64, 64)) image.Write(path);
        return path;
    }

    [Fact]
    public void Two_WebP_files_are_written_at_the_quality_into_Optimized_without_overwriting()
    {
        string folder = Ui.Folder();
        Form4 form = Open("toolStripMenuItem15_Click", Photo(folder, "a.webp"), Photo(folder, "b.webp"));
        Assert.Equal("Optimizing WebP image files", form.Text);
        Ui.Get<NumericUpDown>(form, "numericUpDown1").Value = 50;
        Ui.Get<Button>(form, "button2").PerformClick();
        // The second click finds a.webp already in Optimized and writes a_1.webp instead of
        // overwriting it.
        Ui.Get<Button>(form, "button2").PerformClick();

        foreach (string name in new[] { "a", "b", "a_1" })
        {
            // The first letter maps a_1 back to its source, a.webp.
            using var image = new MagickImage(Path.Combine(folder, name.Substring(0, 1) + ".webp")) { Quality = 50 };
            Assert.Equal(image.ToByteArray(MagickFormat.WebP), File.ReadAllBytes(Path.Combine(folder, "Optimized", name + ".webp")));
        }
        ListViewItem item = Ui.Get<ListView>(form, "listView1").Items[0];
        // After the second run, the first row's third column shows the size of the newest output,
        // a_1.webp.
        Assert.Equal(Form9.getFileSize(new FileInfo(Path.Combine(folder, "Optimized", "a_1.webp")).Length), item.SubItems[2].Text);
    }

    [Fact]
    public void Form5_optimizes_an_AVIF_file()
    {
        string folder = Ui.Folder();
        Form4 form = Open("toolStripMenuItem16_Click", Ui.Image(folder, "c.avif"));
        Assert.Equal("Optimizing AVIF image files", form.Text);
        Ui.Get<Button>(form, "button2").PerformClick();
        using var image = new MagickImage(Path.Combine(folder, "Optimized", "c.avif"));
        Assert.Equal(MagickFormat.Avif, image.Format);
    }

    [Fact]
    public void A_damaged_file_shows_its_error_and_the_next_is_still_optimized()
    {
        string folder = Ui.Folder();
        string bad = Path.Combine(folder, "bad.webp");
        // A text file with a .webp extension makes decoding fail.
        File.WriteAllText(bad, "not an image");
        Form4 form = Open("toolStripMenuItem15_Click", bad, Ui.Image(folder, "good.webp"));
        Ui.Get<Button>(form, "button2").PerformClick();
        // The failure is shown in the damaged file's own row, in place of its size.
        Assert.NotEqual("", Ui.Get<ListView>(form, "listView1").Items[0].SubItems[2].Text);
        Assert.False(File.Exists(Path.Combine(folder, "Optimized", "bad.webp")));
        Assert.True(File.Exists(Path.Combine(folder, "Optimized", "good.webp")));
    }
}
