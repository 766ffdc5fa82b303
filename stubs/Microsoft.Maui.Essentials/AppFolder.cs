// Stands in for the Android app's private storage behind Microsoft.Maui.Essentials: the folder
// under which Preferences and FileSystem keep their files, and the log of requests (share, launch,
// dial, map) that no app on this host can open.
namespace Microsoft.Maui;

internal static class AppFolder
{
    /// <summary>The data folder of the Android app that the calling work belongs to.</summary>
    internal static string Root => Android.App.Application.Context.DataDir.AbsolutePath;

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
