/*
 * Checks that the first start writes default settings to IWAconv/IWAconv.ini under XDG_DATA_HOME,
 * and that a later start from the same folder reads an edited value back.
 */
using Image_to_WebP_and_AVIF_Converter;

public class StartTests
{
    [Fact]
    public void First_start_writes_the_defaults_and_the_next_start_reads_them_back_in_English()
    {
        string home = Ui.Folder();
        Form1 form = Ui.Start(home);
        string settings = Path.Combine(home, "IWAconv", "IWAconv.ini");
        Assert.Contains("JPEG2000,False", File.ReadAllLines(settings));
        Assert.Equal("Add files", Ui.Get<ToolStripButton>(form, "toolStripButton2").Text);
        Ui.Close(form);

        // Only the AVIF line is flipped. checkBox2 must follow it, while checkBox1 keeps its
        // default.
        File.WriteAllLines(settings, File.ReadAllLines(settings).Select(l => l == "AVIF,True" ? "AVIF,False" : l));
        form = Ui.Start(home);
        Assert.False(Ui.Get<CheckBox>(form, "checkBox2").Checked);
        Assert.True(Ui.Get<CheckBox>(form, "checkBox1").Checked);
        Ui.Close(form);
    }
}
