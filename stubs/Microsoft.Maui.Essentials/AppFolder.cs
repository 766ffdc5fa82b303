// Stands in for the Android app's private storage behind Microsoft.Maui.Essentials: the folder
// under which Preferences and FileSystem keep their files, and the log of requests (share, launch,
// dial, map) that no app on this host can open.
namespace Microsoft.Maui;

internal static class AppFolder
{
    /// <summary>
    /// TORTEZA_APP_DIR when set, else a TorteZa folder under the user's local application data
    /// (the temp folder where the user has none).
    /// </summary>
    internal static string Root
    {
        get
        {
            var dir = Environment.GetEnvironmentVariable("TORTEZA_APP_DIR");
            if (string.IsNullOrEmpty(dir))
            {
                var local = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                dir = Path.Combine(string.IsNullOrEmpty(local) ? Path.GetTempPath() : local, "TorteZa");
            }
            Directory.CreateDirectory(dir);
            return dir;
        }
    }

    internal static string Sub(string name)
    {
        var dir = Path.Combine(Root, name);
        Directory.CreateDirectory(dir);
        return dir;
    }

    static readonly object logLock = new();

    /// <summary>Appends one line telling what was asked for to requests.log in the app folder.</summary>
    internal static void Record(string what, params object[] parts)
    {
        var line = $"{DateTime.Now:O}\t{what}\t{string.Join("\t", parts.Select(p => p?.ToString() ?? ""))}";
        lock (logLock)
            File.AppendAllText(Path.Combine(Root, "requests.log"), line + Environment.NewLine);
    }
}
