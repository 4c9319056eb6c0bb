/*
 * Tests the update check that Form1 runs on start. StartServing runs a local HttpListener whose
 * background loop answers every request with the given JSON, starts the program, then closes the
 * listener. Message boxes shown during start are read from Ui.StartBoxes.
 */
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Image_to_WebP_and_AVIF_Converter;

public class VersionTests
{
    private static readonly Version Running = typeof(Form1).Assembly.GetName().Version;

    /// <summary>Starts the program while tests/App.config's update address serves json.</summary>
    private static Form1 StartServing(string json)
    {
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:8632/");
        listener.Start();
        Task.Run(() =>
        {
            while (true)
            {
                // GetContext throws once the listener is closed, which ends this loop.
                HttpListenerContext context = listener.GetContext();
                byte[] body = Encoding.UTF8.GetBytes(json);
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        });
        // The listener closes as soon as Start returns, so the version request has to finish
        // during start-up.
        try { return Ui.Start(); }
        finally { listener.Close(); }
    }

    [Fact]
    public void A_newer_served_version_is_reported()
    {
        // For example, a running version of 1.2.3 gives 1.2.4 here.
        string newer = new Version(Running.Major, Running.Minor, Running.Build + 1).ToString();
        StartServing("{\"version\": \"" + newer + "\"}");
        Assert.Contains(Ui.StartBoxes, text => text.Contains(newer));
    }

    [Fact]
    public void The_running_version_served_is_not_reported()
    {
        // The flag is set to true first, so the final assert proves a matching version does not
        // clear it.
        Class1.Internet_connection = true;
        // ToString(3) gives Major.Minor.Build, the same form as the newer version above.
        StartServing("{\"version\": \"" + Running.ToString(3) + "\"}");
        Assert.Empty(Ui.StartBoxes);
        Assert.True(Class1.Internet_connection);
    }

    [Fact]
    public void An_unreachable_server_clears_Internet_connection_and_the_window_still_loads()
    {
        Class1.Internet_connection = true;
        // No listener is running here, so the update request fails.
        Form1 form = Ui.Start();
        Assert.False(Class1.Internet_connection);
        Assert.Equal("Add files", Ui.Get<ToolStripButton>(form, "toolStripButton2").Text);
    }
}
