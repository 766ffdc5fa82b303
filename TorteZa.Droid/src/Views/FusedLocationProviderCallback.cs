/*
 * Turns fused location provider results into calls on an IOnLocationChangeListener, passing on
 * only the last fix in each batch.
 */
using Android.Locations;
using Android.Gms.Location;
using System.Linq;


namespace TorteZa.Droid.Views
{
    public class FusedLocationProviderCallback : LocationCallback
    {
        private readonly IOnLocationChangeListener listener;
        public FusedLocationProviderCallback(IOnLocationChangeListener listener) : base()
        {
            this.listener = listener;
        }

        public override void OnLocationResult(LocationResult result)
        {
            // A batch can arrive empty. The listener is called only when at least one location is
            // present and the last one is non-null.
            if (result != null && result.Locations.Any())
            {
                var location = result.LastLocation;
                if (location != null)
                    this.listener?.OnLocationChanged(location);
            }
        }
    }
}
