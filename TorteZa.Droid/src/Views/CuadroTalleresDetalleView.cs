/*
 * Shows one selected workshop on a fixed Google map. OnCreateView finds the activity toolbar and
 * the child map fragment, then asks for the map asynchronously. OnMapReady sets location and UI
 * options and only then binds MarkerSeleccionado. Each value the binding assigns therefore reaches
 * ShowMarker after the map field is set. ShowMarker clears the map, adds one marker with a
 * rasterised vector icon and animates the camera to it. The activity toolbar is hidden from
 * OnResume until OnStop.
 */
using Android.App;using Android.Graphics;using Android.OS;using Android.Views;using Android.Widget;using MvvmCross.Platforms.Android.Presenters.Attributes;using TorteZa.Core.ViewModels.Seguros;using TorteZa.Core.ViewModels;using Android.Gms.Maps;using Android.Gms.Maps.Model;using TorteZa.Core.Helpers;using TorteZa.Core.Services;using System;using Android.Content;using Android.Provider;
using MvvmCross;
using AndroidX.Core.Content;
using AndroidX.Core.Content.Resources;
using Android.Content.Res;
using Android.Runtime;
using AndroidX.AppCompat.Widget;
using MvvmCross.Binding.BindingContext;
using TorteZa.Core.ViewModels.Seguros.Servicios.Auto.Parcial;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CuadroTalleresDetalleView")]
    public class CuadroTalleresDetalleView : BaseFragment<CuadroTalleresDetalleViewModel>, IOnMapReadyCallback
    {
        /// <summary>
        /// The map child fragment declared in this fragment's layout; it delivers the map through
        /// OnMapReady.
        /// </summary>
        private SupportMapFragment mapFragment;
        /// <summary>
        /// Null until OnMapReady runs; ShowMarker depends on it.
        /// </summary>
        private GoogleMap map;
        /// <summary>
        /// Rebuilt in every ShowMarker call; its Value rasterises the marker icon.
        /// </summary>
        private Lazy<BitmapDescriptor> bitmapCyvelinNaranja;
        private Toolbar toolbar;
        /// <summary>
        /// The backing field for the bound MarkerSeleccionado property.
        /// </summary>
        private CuadroTalleresMapaMarkerViewModel _markerSeleccionado;

        protected override int FragmentId
        {
            get
            {
                return Resource.Layout.cuadro_talleres_detalle_view;
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);

            // The lookup uses ChildFragmentManager because the map fragment is nested inside this
            // fragment's layout.
            mapFragment = (SupportMapFragment)ChildFragmentManager.FindFragmentById(Resource.Id.map);
            // Passing this means OnMapReady below receives the map once it is ready.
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

        public void OnMapReady(GoogleMap googleMap)
        {
            map = googleMap;

            if (map != null)
            {
                // The blue location dot is on only when the service resolves and reports location
                // permission; otherwise it is switched off.
                var permissionsService = Mvx.IoCProvider.Resolve<IPermissionsService>();
                if (permissionsService != null && permissionsService.HasLocationPermission())
                {
                    map.MyLocationEnabled = true;
                }
                else
                {
                    map.MyLocationEnabled = false;
                }

                // The location button, map toolbar and every gesture are disabled, so the map is a
                // still picture that the user cannot pan or zoom.
                map.UiSettings.MyLocationButtonEnabled = false;
                map.UiSettings.MapToolbarEnabled = false;
                map.UiSettings.SetAllGesturesEnabled(false);
            }

            // The binding is made here rather than in OnCreateView, so marker values arrive only
            // after the map field is assigned.
            var set = this.CreateBindingSet<CuadroTalleresDetalleView, CuadroTalleresDetalleViewModel>();
            set.Bind(this).For(v => v.MarkerSeleccionado).To(vm => vm.MarkerSeleccionado);
            set.Apply();

        }
        
        /// <summary>
        /// Each call clears the map and redraws from the current MarkerSeleccionado; when there is
        /// no marker, the map is left empty.
        /// </summary>
        private void ShowMarker()
        {
            map.Clear();
            if (map == null || MarkerSeleccionado == null)
            {
                return;
            }
            // The descriptor is created lazily and built only when the marker options read Value.
            bitmapCyvelinNaranja = new Lazy<BitmapDescriptor>(delegate { return VectorToBipMap(Resource.Drawable.ic_map_marker_cyvelin); });

            var builder = new LatLngBounds.Builder();
            if (MarkerSeleccionado != null)
            {
                var marker = new MarkerOptions()
                    .Draggable(false)
                    .SetPosition(new LatLng(MarkerSeleccionado.Posicion.Latitud, MarkerSeleccionado.Posicion.Longitud))
                    .SetIcon(bitmapCyvelinNaranja.Value)
                    .SetTitle(MarkerSeleccionado.Titulo);

                var posicion = new LatLng(MarkerSeleccionado.Posicion.Latitud, MarkerSeleccionado.Posicion.Longitud);
                builder.Include(posicion);
                var nuevoMarker = map.AddMarker(marker);
                // Tags the map marker with the view model's Id so it can be matched back to its
                // source.
                nuevoMarker.Tag = MarkerSeleccionado.Id;
                // The camera centres on the marker at a fixed zoom of 15, whatever zoom was shown
                // before.
                var update = CameraUpdateFactory.NewLatLngZoom(posicion, 15);
                map.AnimateCamera(update);
            }
        }

        /// <summary>
        /// The drawable is drawn at its intrinsic size onto an ARGB_8888 bitmap, so a 48×48
        /// drawable gives a 48×48 icon; the map API takes a bitmap rather than a vector drawable,
        /// and Bitmap.CreateBitmap throws if either size is zero.
        /// </summary>
        private BitmapDescriptor VectorToBipMap(int id)
        {
            var vectorDrawable = ResourcesCompat.GetDrawable(Context.Resources, id, null);
            var bitmap = Bitmap.CreateBitmap(vectorDrawable.IntrinsicWidth, vectorDrawable.IntrinsicHeight, Bitmap.Config.Argb8888);
            var canvas = new Canvas(bitmap);
            // The bounds are set to the full canvas so the drawable fills the bitmap exactly.
            vectorDrawable.SetBounds(0, 0, canvas.Width, canvas.Height);
            vectorDrawable.Draw(canvas);
            return BitmapDescriptorFactory.FromBitmap(bitmap);
        }

        /// <summary>
        /// The binding target: each assignment redraws the map through ShowMarker.
        /// </summary>
        public CuadroTalleresMapaMarkerViewModel MarkerSeleccionado
        {
            get
            {
                return _markerSeleccionado;
            }
            set
            {
                _markerSeleccionado = value;
                ShowMarker();
            }
        }
    }
}
