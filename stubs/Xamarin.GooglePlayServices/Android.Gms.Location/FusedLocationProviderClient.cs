// Part of the Google Play services stand-in: the fused location client of the stand-in phone (no fix).
using Android.OS;

namespace Android.Gms.Location
{
	internal sealed class FusedLocationProviderClient : Java.Lang.Object, IFusedLocationProviderClient
	{
		readonly List<LocationCallback> callbacks = new ();

		public Task<Android.Locations.Location> GetLastLocationAsync () => Task.FromResult<Android.Locations.Location> (null);

		public Task RequestLocationUpdatesAsync (LocationRequest request, LocationCallback callback, Looper looper)
		{
			callbacks.Add (callback);
			callback.OnLocationAvailability (new LocationAvailability (false));
			return Task.CompletedTask;
		}

		public Task RemoveLocationUpdates (LocationCallback callback) => RemoveLocationUpdatesAsync (callback);

		public Task RemoveLocationUpdatesAsync (LocationCallback callback)
		{
			callbacks.Remove (callback);
			return Task.CompletedTask;
		}
	}
}
