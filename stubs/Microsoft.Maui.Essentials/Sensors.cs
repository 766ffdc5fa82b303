// Stands in for the Android half of Microsoft.Maui.Devices.Sensors (Microsoft.Maui.Essentials):
// this host has no location provider and no geocoder, so no position is known and no address is
// found, as on a phone with location services off.
namespace Microsoft.Maui.Devices.Sensors;

/// <summary>A position in degrees.</summary>
public class Location
{
    public Location(double latitude, double longitude)
    {
        Latitude = latitude;
        Longitude = longitude;
    }

    public double Latitude { get; }

    public double Longitude { get; }

    /// <summary>When the position was taken: when it was made here.</summary>
    public DateTimeOffset Timestamp { get; } = DateTimeOffset.UtcNow;

    /// <summary>Accuracy in metres; null when not known.</summary>
    public double? Accuracy { get; }
}

public enum GeolocationAccuracy
{
    High
}

public class GeolocationRequest
{
    public GeolocationRequest(GeolocationAccuracy accuracy, TimeSpan timeout) { }
}

public interface IGeolocation
{
    Task<Location> GetLocationAsync(GeolocationRequest request, CancellationToken cancelToken);
}

/// <summary>No provider gives a fix here: both calls answer null, as Android does without one.</summary>
public static class Geolocation
{
    public static IGeolocation Default { get; } = new NoProvider();

    public static Task<Location> GetLastKnownLocationAsync() => Task.FromResult<Location>(null);

    public static Task<Location> GetLocationAsync(GeolocationRequest request, CancellationToken cancelToken) =>
        Default.GetLocationAsync(request, cancelToken);

    sealed class NoProvider : IGeolocation
    {
        public Task<Location> GetLocationAsync(GeolocationRequest request, CancellationToken cancelToken)
        {
            cancelToken.ThrowIfCancellationRequested();
            return Task.FromResult<Location>(null);
        }
    }
}

/// <summary>An address found for a position.</summary>
public class Placemark
{
    public string PostalCode { get; set; }
}

/// <summary>No geocoder here: no address is found for any position.</summary>
public static class Geocoding
{
    public static Task<IEnumerable<Placemark>> GetPlacemarksAsync(double latitude, double longitude) =>
        Task.FromResult(Enumerable.Empty<Placemark>());
}
