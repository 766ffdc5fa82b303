// Stands in for the Android half of Microsoft.Maui.ApplicationModel (Microsoft.Maui.Essentials):
// the app's name and version come from the program's assembly, version tracking keeps its history
// in Preferences, the main thread is the caller's, a file or map that no app on this host can open
// is recorded in the app folder's requests.log, and every permission is granted, as by a user who
// accepts.
using System.Reflection;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Storage;

namespace Microsoft.Maui.ApplicationModel;

public interface IAppInfo
{
    string VersionString { get; }
}

/// <summary>Name and version of the running program (the entry assembly).</summary>
public static class AppInfo
{
    static readonly AssemblyName program = (Assembly.GetEntryAssembly() ?? typeof(AppInfo).Assembly).GetName();

    public static IAppInfo Current { get; } = new ProgramInfo();

    public static string Name => program.Name;

    internal static string VersionString => program.Version?.ToString(3) ?? "1.0.0";

    internal static string BuildString => (program.Version?.Revision ?? 0).ToString();

    sealed class ProgramInfo : IAppInfo
    {
        public string VersionString => AppInfo.VersionString;
    }
}

/// <summary>Versions and builds the app has run as, kept in Preferences under "versiontracking".</summary>
public static class VersionTracking
{
    const string SharedName = "versiontracking";
    static readonly object trackLock = new();
    static bool tracked, firstLaunchForCurrentVersion, firstLaunchForCurrentBuild;

    public static string CurrentVersion => AppInfo.VersionString;

    public static string CurrentBuild => AppInfo.BuildString;

    public static bool IsFirstLaunchForCurrentVersion { get { Track(); return firstLaunchForCurrentVersion; } }

    public static bool IsFirstLaunchForCurrentBuild { get { Track(); return firstLaunchForCurrentBuild; } }

    /// <summary>Records this launch's version and build once per process.</summary>
    public static void Track()
    {
        lock (trackLock)
        {
            if (tracked)
                return;
            firstLaunchForCurrentVersion = Add("versions", CurrentVersion);
            firstLaunchForCurrentBuild = Add("builds", CurrentBuild);
            tracked = true;
        }
    }

    /// <summary>Adds value to the list kept under key; true when it was not there yet.</summary>
    static bool Add(string key, string value)
    {
        var list = Preferences.Get(key, "", SharedName).Split('|', StringSplitOptions.RemoveEmptyEntries).ToList();
        if (list.Contains(value))
            return false;
        list.Add(value);
        Preferences.Set(key, string.Join("|", list), SharedName);
        return true;
    }
}

/// <summary>This host has no UI thread of its own: the caller's thread runs the action.</summary>
public static class MainThread
{
    public static void BeginInvokeOnMainThread(Action action) => action();
}

public class OpenFileRequest
{
    public string Title { get; set; }

    public ReadOnlyFile File { get; set; }
}

public static class Launcher
{
    /// <summary>No app here opens files: the request is recorded and counts as handed on.</summary>
    public static Task<bool> OpenAsync(OpenFileRequest request)
    {
        AppFolder.Record("Launcher.OpenFile", request.Title, request.File?.FullPath);
        return Task.FromResult(true);
    }
}

public class MapLaunchOptions
{
    public string Name { get; set; }
}

public static class Map
{
    /// <summary>No maps app here: the request is recorded.</summary>
    public static Task OpenAsync(Location location, MapLaunchOptions options)
    {
        AppFolder.Record("Map.Open", options?.Name, location.Latitude, location.Longitude);
        return Task.CompletedTask;
    }
}

public enum PermissionStatus
{
    Granted
}

public class PermissionException : UnauthorizedAccessException
{
}

/// <summary>Runtime permissions: the user of this host grants each one asked for.</summary>
public static class Permissions
{
    public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new() =>
        new TPermission().CheckStatusAsync();

    public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new() =>
        new TPermission().RequestAsync();

    public abstract class BasePermission
    {
        public virtual Task<PermissionStatus> CheckStatusAsync() => Task.FromResult(PermissionStatus.Granted);

        public virtual Task<PermissionStatus> RequestAsync() => Task.FromResult(PermissionStatus.Granted);
    }

    /// <summary>A permission made of Android manifest permissions.</summary>
    public class BasePlatformPermission : BasePermission
    {
        public virtual (string androidPermission, bool isRuntime)[] RequiredPermissions => Array.Empty<(string, bool)>();
    }

    public class Camera : BasePlatformPermission { }

    public class ContactsRead : BasePlatformPermission { }

    public class LocationWhenInUse : BasePlatformPermission { }

    public class StorageWrite : BasePlatformPermission { }
}

/// <summary>Android's current activity and context; nothing of it is used on this host.</summary>
public static class Platform
{
}
