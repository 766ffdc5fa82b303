// Stands in for the Android half of Microsoft.Maui.Storage (Microsoft.Maui.Essentials): FileSystem
// folders, Preferences kept in a file, files handed between the app and the platform, and the file
// picker, on a host with no Android.
using System.Globalization;
using System.Text.Json;
using Microsoft.Maui.Devices;

namespace Microsoft.Maui.Storage;

/// <summary>The app's folders, under the app folder.</summary>
public static class FileSystem
{
    public static string AppDataDirectory => AppFolder.Sub("files");

    public static string CacheDirectory => AppFolder.Sub("cache");
}

/// <summary>Key/value settings, one JSON file per shared name under the app folder.</summary>
public interface IPreferences
{
    T Get<T>(string key, T defaultValue, string sharedName = null);
}

/// <summary>Preferences kept in preferences/NAME.json under the app folder.</summary>
public static class Preferences
{
    public static IPreferences Default { get; } = new FilePreferences();

    public static bool ContainsKey(string key, string sharedName = null) => FilePreferences.Load(sharedName).ContainsKey(key);

    public static T Get<T>(string key, T defaultValue, string sharedName = null) => Default.Get(key, defaultValue, sharedName);

    public static void Set<T>(string key, T value, string sharedName = null) => FilePreferences.Set(key, value, sharedName);

    sealed class FilePreferences : IPreferences
    {
        static readonly object fileLock = new();

        static string PathOf(string sharedName) =>
            Path.Combine(AppFolder.Sub("preferences"), (string.IsNullOrEmpty(sharedName) ? "default" : sharedName) + ".json");

        internal static Dictionary<string, string> Load(string sharedName)
        {
            lock (fileLock)
            {
                var path = PathOf(sharedName);
                return File.Exists(path)
                    ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path))
                    : new Dictionary<string, string>();
            }
        }

        internal static void Set<T>(string key, T value, string sharedName)
        {
            lock (fileLock)
            {
                var values = Load(sharedName);
                if (value == null)
                    values.Remove(key);
                else
                    values[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
                File.WriteAllText(PathOf(sharedName), JsonSerializer.Serialize(values));
            }
        }

        public T Get<T>(string key, T defaultValue, string sharedName = null)
        {
            if (!Load(sharedName).TryGetValue(key, out var text))
                return defaultValue;
            return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
        }
    }
}

/// <summary>A file on the device with its content type.</summary>
public class FileBase
{
    public FileBase(string fullPath, string contentType = null)
    {
        FullPath = fullPath;
        ContentType = contentType;
    }

    public string FullPath { get; }

    public string ContentType { get; }

    public string FileName => Path.GetFileName(FullPath);

    public Task<Stream> OpenReadAsync() => Task.FromResult<Stream>(File.OpenRead(FullPath));
}

/// <summary>A file that a picker or the camera handed to the app.</summary>
public class FileResult : FileBase
{
    public FileResult(string fullPath, string contentType = null) : base(fullPath, contentType) { }
}

/// <summary>A file that the app hands to another app to read.</summary>
public class ReadOnlyFile : FileBase
{
    public ReadOnlyFile(string fullPath, string contentType = null) : base(fullPath, contentType) { }
}

/// <summary>Allowed file types per platform.</summary>
public class FilePickerFileType
{
    public FilePickerFileType(IDictionary<DevicePlatform, IEnumerable<string>> fileTypes) => FileTypes = fileTypes;

    internal IDictionary<DevicePlatform, IEnumerable<string>> FileTypes { get; }
}

public class PickOptions
{
    public string PickerTitle { get; set; }

    public FilePickerFileType FileTypes { get; set; }
}

/// <summary>
/// No picker can be shown on this host: the request is recorded and ends as one that the user
/// cancelled (null).
/// </summary>
public static class FilePicker
{
    public static Task<FileResult> PickAsync(PickOptions options = null)
    {
        AppFolder.Record("FilePicker.PickAsync", options?.PickerTitle,
            options?.FileTypes == null ? "" : string.Join(",", options.FileTypes.FileTypes.SelectMany(t => t.Value)));
        return Task.FromResult<FileResult>(null);
    }
}
