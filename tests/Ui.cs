using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using ImageMagick;
using Image_to_WebP_and_AVIF_Converter;

/// <summary>
/// Runs the program's forms on the test thread and answers the modal boxes and dialogs they open,
/// as a user would.
/// </summary>
public static class Ui
{
    private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    static Ui()
    {
        // Form9 lists these personal folders, which a Windows user always has.
        foreach (var folder in new[] { Environment.SpecialFolder.MyPictures, Environment.SpecialFolder.MyVideos, Environment.SpecialFolder.MyMusic })
            Directory.CreateDirectory(Environment.GetFolderPath(folder));
        Program.LoadMagickNative();
    }

    /// <summary>Runs the action, unwrapping what a handler called through reflection throws.</summary>
    public static void Do(Action action)
    {
        try { action(); }
        catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
    }

    /// <summary>
    /// Runs the action, answering each dialog it opens: a message box with
    /// reply, a file dialog with files (cancelled when there are none), a folder dialog with OK,
    /// and any other modal form with other. Returns the texts of the message boxes.
    /// </summary>
    public static List<string> Answer(Action action, DialogResult reply = DialogResult.Yes, string[] files = null, Action<Form> other = null)
    {
        var texts = new List<string>();
        Do(() =>
        {
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Visible || !seen.Add(form)) continue;
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        texts.Add((string)Field(form, "msgbox_text"));
                        form.DialogResult = reply;
                    }
                    else if (Field(form, "owner") is FileDialog fileDialog)
                    {
                        if (files == null) ((Button)Field(fileDialog, "cancelButton")).PerformClick();
                        else
                        {
                            ((ComboBox)Field(fileDialog, "fileNameComboBox")).Text = files.Length == 1 ? files[0] : string.Join(" ", files.Select(f => "\"" + f + "\""));
                            ((Button)Field(fileDialog, "openSaveButton")).PerformClick();
                        }
                    }
                    else if (Field(form, "owner") is FolderBrowserDialog folderDialog)
                        ((Button)Field(folderDialog, "okButton")).PerformClick();
                    else if (form.Modal)
                        (other ?? (f => f.Close()))(form);
                    else seen.Remove(form);
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
        });
        return texts;
    }

    public static object Field(object target, string name)
    {
        for (Type type = target.GetType(); type != null; type = type.BaseType)
        {
            FieldInfo field = type.GetField(name, Any | BindingFlags.DeclaredOnly);
            if (field != null) return field.GetValue(target);
        }
        return null;
    }

    public static T Get<T>(object form, string name) => (T)Field(form, name);

    /// <summary>Calls one of the form's event handlers, as its control would.</summary>
    public static void Click(object form, string handler, EventArgs args = null) =>
        form.GetType().GetMethod(handler, Any).Invoke(form, new object[] { form, args ?? EventArgs.Empty });

    /// <summary>A new, empty folder for one test.</summary>
    public static string Folder()
    {
        string path = Path.Combine(Path.GetTempPath(), "iwa-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(path);
        return path;
    }

    /// <summary>Writes a solid image of the given size; the format follows the extension.</summary>
    public static string Image(string folder, string name, uint width = 40, uint height = 20)
    {
        string path = Path.Combine(folder, name);
        using (var image = new MagickImage(MagickColors.OrangeRed, width, height)) image.Write(path);
        return path;
    }

    /// <summary>
    /// Starts the main window with its own settings folder (and the settings it left, when
    /// dataHome is given again), as the program does, and returns it shown.
    /// </summary>
    public static List<string> StartBoxes;

    public static Form1 Start(string dataHome = null)
    {
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome ?? Folder());
        Form1 form = null;
        StartBoxes = Answer(() => { form = new Form1(); form.Show(); });
        return form;
    }

    public static void Close(Form form) => Do(form.Close);
}
