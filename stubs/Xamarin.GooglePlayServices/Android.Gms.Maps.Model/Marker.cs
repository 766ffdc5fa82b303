// Stand-in for Android.Gms.Maps.Model.Marker (Google Play services): a marker on a map; it keeps what
// is set on it.
using Android.Runtime;

namespace Android.Gms.Maps.Model
{
	[Register ("com/google/android/gms/maps/model/Marker", DoNotGenerateAcw = true)]
	public sealed class Marker : Java.Lang.Object
	{
		static int lastId;
		readonly GoogleMap map;

		/// <summary>
		/// The anchor set on the options is not kept, and this marker has no anchor setter, unlike
		/// Play services' Marker, which has SetAnchor.
		/// </summary>
		internal Marker (GoogleMap map, MarkerOptions options)
		{
			this.map = map;
			Id = "m" + Interlocked.Increment (ref lastId);
			Position = options.Position;
			Title = options.Title;
			Snippet = options.Snippet;
			Icon = options.Icon;
			Visible = options.Visible;
			Draggable = options.IsDraggable;
			ZIndex = options.ZIndex;
		}

		public string Id { get; }

		public LatLng Position { get; set; }

		public string Title { get; set; }

		public string Snippet { get; set; }

		public bool Visible { get; set; }

		public bool Draggable { get; set; }

		public float ZIndex { get; set; }

		public float Alpha { get; set; } = 1f;

		public Java.Lang.Object Tag { get; set; }

		internal BitmapDescriptor Icon { get; private set; }

		public bool IsInfoWindowShown { get; private set; }

		public void SetIcon (BitmapDescriptor iconDescriptor) => Icon = iconDescriptor;

		public void ShowInfoWindow () => IsInfoWindowShown = true;

		public void HideInfoWindow () => IsInfoWindowShown = false;

		public void Remove () => map.RemoveMarker (this);

		public override bool Equals (object obj) => obj is Marker m && m.Id == Id;

		public override int GetHashCode () => Id.GetHashCode ();
	}
}
