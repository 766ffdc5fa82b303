// Stands in for the Android half of Microsoft.Maui.Devices (Microsoft.Maui.Essentials): the
// device is an Android phone with a 1080 x 2400 pixel display.
namespace Microsoft.Maui.Devices;

/// <summary>A kind of device, compared by name.</summary>
public readonly record struct DeviceIdiom(string Name)
{
    public static DeviceIdiom Phone { get; } = new("Phone");

    public static DeviceIdiom Tablet { get; } = new("Tablet");

    public override string ToString() => Name;
}

/// <summary>An operating system, compared by name.</summary>
public readonly record struct DevicePlatform(string Name)
{
    public static DevicePlatform Android { get; } = new("Android");

    public static DevicePlatform iOS { get; } = new("iOS");

    public override string ToString() => Name;
}

public interface IDeviceInfo
{
    DeviceIdiom Idiom { get; }

    DevicePlatform Platform { get; }

    string Model { get; }

    string Manufacturer { get; }

    string Name { get; }

    string VersionString { get; }

    Version Version { get; }
}

/// <summary>The phone the app runs on: an Android phone named after the machine, with the machine's OS version.</summary>
public static class DeviceInfo
{
    public static IDeviceInfo Current { get; } = new PhoneInfo();

    public static DeviceIdiom Idiom => Current.Idiom;

    public static DevicePlatform Platform => Current.Platform;

    public static string Model => Current.Model;

    public static string Manufacturer => Current.Manufacturer;

    public static string Name => Current.Name;

    public static string VersionString => Current.VersionString;

    public static Version Version => Current.Version;

    sealed class PhoneInfo : IDeviceInfo
    {
        public DeviceIdiom Idiom => DeviceIdiom.Phone;

        public DevicePlatform Platform => DevicePlatform.Android;

        public string Model => "generic";

        public string Manufacturer => "generic";

        public string Name => Environment.MachineName;

        public string VersionString => Version.ToString();

        public Version Version => Environment.OSVersion.Version;
    }
}

/// <summary>Size of a display in pixels.</summary>
public readonly record struct DisplayInfo(double Width, double Height);

public static class DeviceDisplay
{
    public static DisplayInfo MainDisplayInfo => new(1080, 2400);
}
