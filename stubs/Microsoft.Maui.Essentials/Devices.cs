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

    public override string ToString() => Name;
}

public interface IDeviceInfo
{
    DeviceIdiom Idiom { get; }
}

public static class DeviceInfo
{
    public static IDeviceInfo Current { get; } = new PhoneInfo();

    public static DeviceIdiom Idiom => Current.Idiom;

    sealed class PhoneInfo : IDeviceInfo
    {
        public DeviceIdiom Idiom => DeviceIdiom.Phone;
    }
}

/// <summary>Size of a display in pixels.</summary>
public readonly record struct DisplayInfo(double Width, double Height);

public static class DeviceDisplay
{
    public static DisplayInfo MainDisplayInfo => new(1080, 2400);
}
