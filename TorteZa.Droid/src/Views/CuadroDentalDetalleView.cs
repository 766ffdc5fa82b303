/*
 * Shows one selected dental location as a fixed, non-interactive Google map preview inside a
 * fragment that MvvmCross places in the container_cuadro_medico region under MainViewModel.
 * OnCreateView finds the host activity's toolbar and the nested SupportMapFragment, then requests
 * the map asynchronously. Only when OnMapReady hands over the map does the fragment configure it
 * and bind its MarkerSeleccionado property to the view model. Each value the binding pushes calls
 * ShowMarker, which clears the map, draws a single marker and animates the camera to it. The
 * activity toolbar is hidden on every resume and shown again on stop.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Content.Resources;
using AndroidX.Fragment.App;
using AndroidX.ViewPager2.Widget;

using Google.Android.Material.Tabs;

using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;

using Microsoft.Maui;

using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Java.Lang;

using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// addToBackStack puts each presentation on the back stack, so Back returns to the fragment
    /// previously shown in the same container; Register fixes the Java-side class name.
    /// </summary>
    [MvxFragmentPresentation(
        typeof(MainViewModel),
        Resource.Id.container_cuadro_medico,
        addToBackStack: true)]
    [Register("torteza.droid.views.CuadroDentalDetalleView")]
    public class CuadroDentalDetalleView : BaseFragment<CuadroDentalDetalleViewModel>, IOnMapReadyCallback
    {
        SupportMapFragment mapFragment;
        GoogleMap map;
        /// <summary>
        /// The marker icon; the vector-to-bitmap conversion runs only when Value is first read.
        /// </summary>
        Lazy<BitmapDescriptor> bitmapCyvelinNaranja;
        /// <summary>
        /// Belongs to the host activity rather than this fragment's layout, so the visibility
        /// changes below affect the whole screen.
        /// </summary>
        Toolbar toolbar;
        protected override int FragmentId => Resource.Layout.fragment_cuadrodental_detalle;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // Looked up through Activity because the toolbar sits in the activity layout; OnResume
            // and OnStop depend on this field being set here.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            // The map fragment is nested in this fragment's layout, so it is found through
            // ChildFragmentManager rather than the activity's manager.
            mapFragment = (SupportMapFragment)ChildFragmentManager.FindFragmentById(Resource.Id.map);
            // The map arrives later in OnMapReady, and the binding is only created there, so no
            // marker is pushed before the map field is assigned.
            mapFragment.GetMapAsync(this);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Runs on every resume, including a return from the back stack, and OnStop reverses
            // it.
            this.toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            // Restored before base.OnStop so the next fragment shown in the container gets the
            // toolbar back.
            this.toolbar.Visibility = ViewStates.Visible;
            base.OnStop();
        }

        public void OnMapReady(GoogleMap googleMap)
        {
            map = googleMap;
            if (map != null)
            {
                var permissionsService = Mvx.IoCProvider.Resolve<IPermissionsService>();
                // The location layer is enabled only when the resolved service reports location
                // permission; in every other case it is switched off.
                if (permissionsService != null && permissionsService.HasLocationPermission())
                {
                    map.MyLocationEnabled = true;
                }
                else
                {

                    map.MyLocationEnabled = false;
                }
                // The location button, map toolbar and all gestures are disabled, so the user
                // cannot pan, zoom or rotate the preview.
                map.UiSettings.MyLocationButtonEnabled = false;
                map.UiSettings.MapToolbarEnabled = false;
                map.UiSettings.SetAllGesturesEnabled(false);
            }

            var bindingSet = this.CreateBindingSet<CuadroDentalDetalleView, CuadroDentalDetalleViewModel>();
            bindingSet.Bind(this).For(v => v.MarkerSeleccionado).To(vm => vm.MarkerSeleccionado);
            bindingSet.Apply();
        }

        private CuadroMedicoMapaMarkerViewModel _markerSeleccionado;

        private void ShowMarker()
        {
            // Clearing first removes the previous marker, so at most one marker is on the map at a
            // time.
            map.Clear();
            if (map == null || MarkerSeleccionado == null)
                return;

            // A new Lazy is built on every redraw, so the drawable is rasterised again when Value
            // is read below.
            bitmapCyvelinNaranja = new Lazy<BitmapDescriptor>(() => VectorToBipMap(Resource.Drawable.marker));


            LatLngBounds.Builder builder = new LatLngBounds.Builder();

            if (MarkerSeleccionado != null)
            {
                var cyvelinNaranjaIcon = this.bitmapCyvelinNaranja.Value;
                // Posicion must be non-null; Latitud and Longitud are taken as degrees.
                var newPosition = new LatLng(MarkerSeleccionado.Posicion.Latitud, MarkerSeleccionado.Posicion.Longitud);
                builder.Include(newPosition);

                var marker = map.AddMarker(new MarkerOptions().Draggable(false).
                     SetPosition(newPosition).
                     SetIcon(cyvelinNaranjaIcon).
                     SetTitle(MarkerSeleccionado.Titulo));

                // Marker.Tag needs a Java object, so the Id is wrapped in a Java string.
                marker.Tag = new Java.Lang.String(MarkerSeleccionado.Id);
                // Centres the camera on the single marker at zoom level 15 rather than fitting
                // bounds.
                var cameraUpdate = CameraUpdateFactory.NewLatLngZoom(newPosition, 15);
                map.AnimateCamera(cameraUpdate);
            }
        }

        /// <summary>
        /// Google Maps marker icons must be bitmaps, so the drawable is drawn onto an ARGB_8888
        /// bitmap at its intrinsic size; a 48 by 64 pixel drawable gives a 48x64 bitmap using 4
        /// bytes per pixel.
        /// </summary>
        private BitmapDescriptor VectorToBipMap(int id)
        {
            Drawable drawable = ResourcesCompat.GetDrawable(Context.Resources, id, null);

            // Create Bitmap & Canvas
            Bitmap bitmap = Bitmap.CreateBitmap(drawable.IntrinsicWidth, drawable.IntrinsicHeight, Bitmap.Config.Argb8888);
            Canvas canvas = new Canvas(bitmap);

            // Set Bounds and Draw
            drawable.SetBounds(0, 0, canvas.Width, canvas.Height);
            drawable.Draw(canvas);

            return BitmapDescriptorFactory.FromBitmap(bitmap);
        }

        /// <summary>
        /// Binding target: every set triggers ShowMarker, and setting null leaves the map cleared
        /// with no marker.
        /// </summary>
        public CuadroMedicoMapaMarkerViewModel MarkerSeleccionado
        {
            get
            {
                return this._markerSeleccionado;
            }
            set
            {
                this._markerSeleccionado = value;
                this.ShowMarker();
            }
        }
    }
}
