using System.Reflection;

/// <summary>
/// Runs every [Fact] of this assembly on one STA thread, in this process, so that the program's
/// forms find their Language folder beside the entry assembly as they do beside the program.
/// </summary>
public static class Runner
{
    [STAThread]
    public static int Main(string[] args)
    {
        if (args.Length > 0 && args[0] == "--start")
        {
            // The program lists the files named on its command line: Tests.exe --start file...
            Image_to_WebP_and_AVIF_Converter.Form1 form = Ui.Start(Environment.GetEnvironmentVariable("XDG_DATA_HOME"));
            Console.WriteLine(Ui.Get<DataGridView>(form, "dataGridView1").Rows.Count);
            Console.WriteLine(Ui.Get<RichTextBox>(form, "richTextBox1").Text);
            return 0;
        }
        int passed = 0, failed = 0;
        foreach (Type type in typeof(Runner).Assembly.GetTypes().OrderBy(t => t.Name))
        {
            foreach (MethodInfo test in type.GetMethods().Where(m => m.GetCustomAttribute<FactAttribute>() != null && (args.Length == 0 || (type.Name + "." + m.Name).Contains(args[0]))))
            {
                // A test that hangs ends the run instead of holding it.
                using var watchdog = new System.Threading.Timer(_ => { Console.WriteLine("TIMEOUT " + type.Name + "." + test.Name); Environment.Exit(2); }, null, 180000, -1);
                try
                {
                    Ui.Do(() => test.Invoke(Activator.CreateInstance(type), null));
                    passed++;
                    Console.WriteLine("PASS " + type.Name + "." + test.Name);
                }
                catch (Exception e)
                {
                    failed++;
                    Console.WriteLine("FAIL " + type.Name + "." + test.Name + Environment.NewLine + e);
                }
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            }
        }
        Console.WriteLine(passed + " passed, " + failed + " failed");
        return failed == 0 ? 0 : 1;
    }
}
