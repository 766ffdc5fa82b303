/*
 * Shows one medical-directory entry on a map the user cannot move, inside the main view's content
 * container. When the view is created, the fragment finds the child map fragment and requests the
 * map asynchronously. In OnMapReady, the location layer is set from the permissions service,
 * buttons and gestures are switched off, and only then is MarkerSeleccionado bound to the view
 * model. Each assignment to that property redraws through ShowMarker, which places one custom-icon
 * marker and zooms to it. The activity toolbar is hidden on resume and restored on stop.
 */
using System;
using System.Linq.Expressions;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
	[MvxFragmentPresentation(
		typeof(MainViewModel),
		Resource.Id.contentMainView,
		addToBackStack: true,
		popBackStackImmediateFlag: MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.Inclusive)]
	[Register("torteza.droid.views.CuadroMedicoDetalleView")]
	public class CuadroMedicoDetalleView : BaseFragment<CuadroMedicoDetalleViewModel>, IOnMapReadyCallback
	{
		private SupportMapFragment mapFragment;
		private GoogleMap map;
		/// <summary>
		/// A new Lazy is built on every ShowMarker call and read straight away, so the icon is
		/// rasterized once per redraw.
		/// </summary>
		private Lazy<BitmapDescriptor> bitmapCyvelinNaranja;
		private Toolbar toolbar;

		protected override int FragmentId => Resource.Layout.fragment_cuadro_medico_detalleview;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView(inflater, container, savedInstanceState);

			toolbar = (Activity as Android.App.Activity).FindViewById<Toolbar>(Resource.Id.toolbar);
			// FindFragmentById returns a Java-side fragment, so JavaCast is needed. GetMapAsync
			// later calls back OnMapReady on this fragment.
			mapFragment = ChildFragmentManager.FindFragmentById(Resource.Id.map_detalle).JavaCast<SupportMapFragment>();
			mapFragment.GetMapAsync(this);

			return view;
		}

		public override void OnResume()
		{
			base.OnResume();
			toolbar.Visibility = ViewStates.Gone;
		}

		public override void OnPause()
		{
			base.OnPause();
		}

		public override void OnStop()
		{
			toolbar.Visibility = ViewStates.Visible;
			base.OnStop();
		}

		#region IOnReadyCallback
		public void OnMapReady(GoogleMap googleMap)
		{
			map = googleMap;
			if(map != null)
			{
				// The location layer is turned on only when the service resolves and reports
				// permission. Otherwise it is set to false explicitly.
				var permisosService = Mvx.IoCProvider.Resolve<IPermissionsService>();
				if(permisosService != null && permisosService.HasLocationPermission())
				{
					map.MyLocationEnabled = true;
				}
				else
				{
					map.MyLocationEnabled = false;
				}
				map.UiSettings.MyLocationButtonEnabled = false;
				map.UiSettings.MapToolbarEnabled = false;
				// With every gesture off, the map is a static preview: the user cannot pan or zoom
				// away from the marker.
				map.UiSettings.SetAllGesturesEnabled(false);
			}

			// The binding is created here, not in OnCreateView, so the first value pushed into
			// MarkerSeleccionado arrives after map has been assigned.
			var set = this.CreateBindingSet<CuadroMedicoDetalleView, CuadroMedicoDetalleViewModel>();

			set.Bind(this)
			.For(v => v.MarkerSeleccionado)
			.To(vm => vm.MarkerSeleccionado);
			set.Apply();
		}

		private void ShowMarker()
		{
			map.Clear();
			if(map == null || MarkerSeleccionado == null) return;

			bitmapCyvelinNaranja = new Lazy<BitmapDescriptor>(() =>
			{
				return VectorToBipMap(Resource.Drawable.icon_posicion_cyvelin);
			});

			LatLngBounds.Builder builder = new LatLngBounds.Builder();
			if(MarkerSeleccionado != null)
			{
				BitmapDescriptor bitmap = bitmapCyvelinNaranja.Value;

				var latLng = new LatLng(MarkerSeleccionado.Posicion.Latitud, MarkerSeleccionado.Posicion.Longitud);

				// Anadimos la posicion al rectangulo y al mapa
				builder = builder.Include(latLng);
				var marker = map.AddMarker(new MarkerOptions()
								 .Draggable(false)
								 .SetPosition(latLng)
								 .SetIcon(bitmap)
								 .SetTitle(MarkerSeleccionado.Titulo)
							   );
				// The marker object carries the entry's Id in its Tag.
				marker.Tag = MarkerSeleccionado.Id;

				// Posicion y zoom en el centro de mapa
				var cameraUpdate = CameraUpdateFactory.NewLatLngZoom(latLng, 15);
				// Zoom 15 centres on the single point at street level; no bounds are applied to
				// the camera.
				map.AnimateCamera(cameraUpdate);
			}
		}

		/// <summary>
		/// Marker icons need a BitmapDescriptor, so the vector drawable is drawn onto an ARGB_8888
		/// bitmap at its intrinsic size. For example, a 48x48 drawable gives a 48x48 bitmap, and
		/// SetBounds makes the drawing fill it.
		/// </summary>
		private BitmapDescriptor VectorToBipMap(int id)
		{
			var drawable = AndroidX.Core.Content.Resources.ResourcesCompat.GetDrawable(Context.Resources, id, null);
			var bitmap = Bitmap.CreateBitmap(drawable.IntrinsicWidth, drawable.IntrinsicHeight, Bitmap.Config.Argb8888);
			var canvas = new Canvas(bitmap);
			drawable.SetBounds(0, 0, canvas.Width, canvas.Height);
			drawable.Draw(canvas);

			return BitmapDescriptorFactory.FromBitmap(bitmap);
		}

		#endregion

		#region Getters Setters
		private CuadroMedicoMapaMarkerViewModel _markerSeleccionado;
		public CuadroMedicoMapaMarkerViewModel MarkerSeleccionado
		{
			// Every assignment, including null, goes straight to ShowMarker; with null it clears
			// the map and draws nothing.
			get => _markerSeleccionado; set
			{
				_markerSeleccionado = value;
				ShowMarker();
			}
		}
		#endregion
	}
}
