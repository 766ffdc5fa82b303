// Stand-in for Android.Gms.Maps.Model.MarkerOptions (Google Play services): how a marker is made.
using Android.Runtime;

namespace Android.Gms.Maps.Model
{
	[Register ("com/google/android/gms/maps/model/MarkerOptions", DoNotGenerateAcw = true)]
	public sealed class MarkerOptions : Java.Lang.Object
	{
		public LatLng Position { get; private set; }

		public string Title { get; private set; }

		public string Snippet { get; private set; }

		public BitmapDescriptor Icon { get; private set; }

		public bool Visible { get; private set; } = true;

		public bool IsDraggable { get; private set; }

		public float AnchorU { get; private set; } = 0.5f;

		public float AnchorV { get; private set; } = 1f;

		public float ZIndex { get; private set; }

		/// <summary>
		/// A null position is accepted in this stub; Play services throws IllegalArgumentException,
		/// because a marker needs a position.
		/// </summary>
		public MarkerOptions SetPosition (LatLng latlng) { Position = latlng; return this; }

		public MarkerOptions SetTitle (string title) { Title = title; return this; }

		public MarkerOptions SetSnippet (string snippet) { Snippet = snippet; return this; }

		public MarkerOptions SetIcon (BitmapDescriptor icon) { Icon = icon; return this; }

		public MarkerOptions InvokeIcon (BitmapDescriptor icon) => SetIcon (icon);

		public MarkerOptions InvokeVisible (bool visible) { Visible = visible; return this; }

		public MarkerOptions InvokeZIndex (float zIndex) { ZIndex = zIndex; return this; }

		public MarkerOptions Anchor (float u, float v) { AnchorU = u; AnchorV = v; return this; }

		public MarkerOptions Draggable (bool draggable) { IsDraggable = draggable; return this; }
	}
}
