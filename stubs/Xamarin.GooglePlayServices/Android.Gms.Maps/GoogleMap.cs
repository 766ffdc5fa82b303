// Stand-in for Android.Gms.Maps.GoogleMap (Google Play services): a map that keeps its markers and
// camera. Moving the camera (by the app, or by the user through PerformCameraMove) tells the camera
// listeners; tapping the map or a marker (PerformMapClick, PerformMarkerClick, as the user would)
// tells the click listeners. Nothing draws.
using Android.Gms.Maps.Model;
using Android.Runtime;

namespace Android.Gms.Maps
{
	[Register ("com/google/android/gms/maps/GoogleMap", DoNotGenerateAcw = true)]
	public sealed class GoogleMap : Java.Lang.Object
	{
		public const int MapTypeNormal = 1;

		readonly List<Marker> markers = new ();
		IOnMarkerClickListener markerClick;
		IOnMapClickListener mapClick;
		IOnCameraIdleListener cameraIdle;
		IOnCameraMoveStartedListener cameraMoveStarted;
		IInfoWindowAdapter infoWindowAdapter;

		internal GoogleMap () { }

		public CameraPosition CameraPosition { get; private set; } = new CameraPosition (new LatLng (0, 0), 2, 0, 0);

		public UiSettings UiSettings { get; } = new UiSettings ();

		public bool MyLocationEnabled { get; set; }

		public int MapType { get; set; } = MapTypeNormal;

		public IReadOnlyList<Marker> Markers => markers;

		public event EventHandler<InfoWindowClickEventArgs> InfoWindowClick;

		public event EventHandler<MapClickEventArgs> MapClick;

		public event EventHandler<MarkerClickEventArgs> MarkerClick;

		public Marker AddMarker (MarkerOptions options)
		{
			var marker = new Marker (this, options);
			markers.Add (marker);
			return marker;
		}

		internal void RemoveMarker (Marker marker) => markers.Remove (marker);

		public void Clear () => markers.Clear ();

		public void MoveCamera (CameraUpdate update) => MoveCamera (update, OnCameraMoveStartedListener.ReasonDeveloperAnimation);

		public void AnimateCamera (CameraUpdate update) => MoveCamera (update, OnCameraMoveStartedListener.ReasonDeveloperAnimation);

		/// <summary>
		/// The move is applied at once and OnFinish runs before this returns; Play services
		/// animates over durationMs and calls OnFinish later on the main thread, or OnCancel if the
		/// animation is interrupted.
		/// </summary>
		public void AnimateCamera (CameraUpdate update, int durationMs, ICancelableCallback callback)
		{
			MoveCamera (update, OnCameraMoveStartedListener.ReasonDeveloperAnimation);
			callback?.OnFinish ();
		}

		void MoveCamera (CameraUpdate update, int reason)
		{
			cameraMoveStarted?.OnCameraMoveStarted (reason);
			CameraPosition = update.ApplyTo (CameraPosition);
			cameraIdle?.OnCameraIdle ();
		}

		/// <summary>The user moves the map.</summary>
		public void PerformCameraMove (CameraUpdate update) => MoveCamera (update, OnCameraMoveStartedListener.ReasonGesture);

		public void SetOnMarkerClickListener (IOnMarkerClickListener listener) => markerClick = listener;

		public void SetOnMapClickListener (IOnMapClickListener listener) => mapClick = listener;

		public void SetOnCameraIdleListener (IOnCameraIdleListener listener) => cameraIdle = listener;

		public void SetOnCameraMoveStartedListener (IOnCameraMoveStartedListener listener) => cameraMoveStarted = listener;

		public void SetInfoWindowAdapter (IInfoWindowAdapter adapter) => infoWindowAdapter = adapter;

		/// <summary>The user taps a marker: the listener may take it, else its info window shows.</summary>
		public void PerformMarkerClick (Marker marker)
		{
			var e = new MarkerClickEventArgs (false, marker);
			MarkerClick?.Invoke (this, e);
			if (e.Handled || (markerClick != null && markerClick.OnMarkerClick (marker)))
				return;
			// Only GetInfoWindow is called here and the view it returns is dropped. Play services
			// calls GetInfoContents when GetInfoWindow returns null and shows the view it gets. On
			// an unhandled click it also moves the camera to centre the marker, which this stub
			// does not do.
			infoWindowAdapter?.GetInfoWindow (marker);
			marker.ShowInfoWindow ();
		}

		public void PerformMapClick (LatLng point)
		{
			mapClick?.OnMapClick (point);
			MapClick?.Invoke (this, new MapClickEventArgs (point));
		}

		public void PerformInfoWindowClick (Marker marker) => InfoWindowClick?.Invoke (this, new InfoWindowClickEventArgs (marker));

		public class InfoWindowClickEventArgs : EventArgs
		{
			public InfoWindowClickEventArgs (Marker marker) { Marker = marker; }
			public Marker Marker { get; }
		}

		public class MapClickEventArgs : EventArgs
		{
			public MapClickEventArgs (LatLng point) { Point = point; }
			public LatLng Point { get; }
		}

		public class MarkerClickEventArgs : EventArgs
		{
			public MarkerClickEventArgs (bool handled, Marker marker) { Handled = handled; Marker = marker; }
			public bool Handled { get; set; }
			public Marker Marker { get; }
		}

		[Register ("com/google/android/gms/maps/GoogleMap$OnMarkerClickListener", "", "Android.Gms.Maps.GoogleMap/IOnMarkerClickListenerInvoker")]
		public interface IOnMarkerClickListener : IJavaObject
		{
			bool OnMarkerClick (Marker marker);
		}

		[Register ("com/google/android/gms/maps/GoogleMap$OnMapClickListener", "", "Android.Gms.Maps.GoogleMap/IOnMapClickListenerInvoker")]
		public interface IOnMapClickListener : IJavaObject
		{
			void OnMapClick (LatLng point);
		}

		[Register ("com/google/android/gms/maps/GoogleMap$OnCameraIdleListener", "", "Android.Gms.Maps.GoogleMap/IOnCameraIdleListenerInvoker")]
		public interface IOnCameraIdleListener : IJavaObject
		{
			void OnCameraIdle ();
		}

		[Register ("com/google/android/gms/maps/GoogleMap$OnCameraMoveStartedListener", "", "Android.Gms.Maps.GoogleMap/IOnCameraMoveStartedListenerInvoker")]
		public interface IOnCameraMoveStartedListener : IJavaObject
		{
			void OnCameraMoveStarted (int reason);
		}

		public static class OnCameraMoveStartedListener
		{
			public const int ReasonGesture = 1;
			public const int ReasonApiAnimation = 2;
			public const int ReasonDeveloperAnimation = 3;
		}

		[Register ("com/google/android/gms/maps/GoogleMap$InfoWindowAdapter", "", "Android.Gms.Maps.GoogleMap/IInfoWindowAdapterInvoker")]
		public interface IInfoWindowAdapter : IJavaObject
		{
			Android.Views.View GetInfoContents (Marker marker);
			Android.Views.View GetInfoWindow (Marker marker);
		}

		[Register ("com/google/android/gms/maps/GoogleMap$CancelableCallback", "", "Android.Gms.Maps.GoogleMap/ICancelableCallbackInvoker")]
		public interface ICancelableCallback : IJavaObject
		{
			void OnCancel ();
			void OnFinish ();
		}
	}
}
