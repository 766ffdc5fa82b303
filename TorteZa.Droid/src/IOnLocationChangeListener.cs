using Android.Locations;

namespace TorteZa.Droid
{
    /// <summary>
    /// Told of each new location the fused location provider reports.
    /// </summary>
    public interface IOnLocationChangeListener
    {
        void OnLocationChanged(Location location);
    }
}
