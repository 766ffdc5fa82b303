// Stand-in for Android.Gms.Maps.SupportMapFragment (Google Play services): a fragment showing a map.
// The map is ready once the fragment's view is made: GetMapAsync hands it to the callback then (at
// once if it is ready already).
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Gms.Maps
{
	[Register ("com/google/android/gms/maps/SupportMapFragment", DoNotGenerateAcw = true)]
	public class SupportMapFragment : AndroidX.Fragment.App.Fragment
	{
		readonly List<IOnMapReadyCallback> pending = new ();
		GoogleMap map;

		public SupportMapFragment () { }

		protected SupportMapFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static SupportMapFragment NewInstance () => new SupportMapFragment ();

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) =>
			new Android.Widget.FrameLayout (inflater.Context);

		public override void OnViewCreated (View view, Bundle savedInstanceState)
		{
			base.OnViewCreated (view, savedInstanceState);
			map ??= new GoogleMap ();
			foreach (var callback in pending.ToArray ())
				callback.OnMapReady (map);
			pending.Clear ();
		}

		public void GetMapAsync (IOnMapReadyCallback callback)
		{
			if (map != null && View != null)
				callback.OnMapReady (map);
			else
				pending.Add (callback);
		}
	}
}
