/*
 * Shows one selected medical location on a static Google map inside a fragment that MvvmCross
 * places in container_cuadro_medico under MainViewModel and adds to the back stack. After the base
 * fragment inflates fragment_cuadromedico_detalle, OnCreateView keeps the activity toolbar and
 * requests the map from the nested SupportMapFragment. OnMapReady configures the map and only then
 * binds MarkerSeleccionado, so each value the view model pushes reaches a map that is already
 * assigned. The property setter redraws through ShowMarker, which keeps a single untitled marker
 * and moves the camera to it. The toolbar is hidden while the fragment is resumed and restored
 * when it stops.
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
    [MvxFragmentPresentation(
        typeof(MainViewModel),
        Resource.Id.container_cuadro_medico,
        addToBackStack: true)]
    [Register(nameof(CuadroMedicoDetalleView))]
    public class CuadroMedicoDetalleView : BaseFragment<CuadroMedicoDetalleViewModel>, IOnMapReadyCallback
    {
        SupportMapFragment mapFragment;
        GoogleMap map;
        /// <summary>
        /// Marker icon; the bitmap conversion is deferred until Value is first read.
        /// </summary>
        Lazy<BitmapDescriptor> bitmapCyvelinNaranja;
        /// <summary>
        /// The activity's toolbar, shared with other screens, not a view of this fragment.
        /// </summary>
        Toolbar toolbar;
        protected override int FragmentId => Resource.Layout.fragment_cuadromedico_detalle;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // Found through Activity because it lives in the activity layout.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            // ChildFragmentManager is needed because the map fragment is nested inside this
            // fragment.
            mapFragment = (SupportMapFragment)ChildFragmentManager.FindFragmentById(Resource.Id.map);
            // The callback to OnMapReady also starts the property binding.
            mapFragment.GetMapAsync(this);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Hidden again on every resume, including a return through the back stack.
            this.toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            // Shown again before base.OnStop so the screen that follows has its toolbar.
            this.toolbar.Visibility = ViewStates.Visible;
            base.OnStop();
        }

        public void OnMapReady(GoogleMap googleMap)
        {
            map = googleMap;
            if (map != null)
            {
                var permissionsService = Mvx.IoCProvider.Resolve<IPermissionsService>();
                // My-location drawing is turned on only if the resolved service reports location
                // permission; otherwise it is turned off.
                if (permissionsService != null && permissionsService.HasLocationPermission())
                {
                    map.MyLocationEnabled = true;
                }
                else
                {

                    map.MyLocationEnabled = false;
                }
                // With the button, toolbar and every gesture disabled, the map cannot be moved by
                // the user.
                map.UiSettings.MyLocationButtonEnabled = false;
                map.UiSettings.MapToolbarEnabled = false;
                map.UiSettings.SetAllGesturesEnabled(false);
            }

            var bindingSet = this.CreateBindingSet<CuadroMedicoDetalleView, CuadroMedicoDetalleViewModel>();
            bindingSet.Bind(this).For(v => v.MarkerSeleccionado).To(vm => vm.MarkerSeleccionado);
            bindingSet.Apply();
        }

        private CuadroMedicoMapaMarkerViewModel _markerSeleccionado;

        private void ShowMarker()
        {
            // Removes any earlier marker so that only the current selection is drawn.
            map.Clear();
            if (map == null || MarkerSeleccionado == null)
                return;

            // Recreated on each redraw, so the vector drawable is converted again per call.
            bitmapCyvelinNaranja = new Lazy<BitmapDescriptor>(() => VectorToBipMap(Resource.Drawable.marker));


            LatLngBounds.Builder builder = new LatLngBounds.Builder();

            if (MarkerSeleccionado != null)
            {
                var cyvelinNaranjaIcon = this.bitmapCyvelinNaranja.Value;
                // Requires a non-null Posicion with latitude and longitude in degrees.
                var newPosition = new LatLng(MarkerSeleccionado.Posicion.Latitud, MarkerSeleccionado.Posicion.Longitud);
                builder.Include(newPosition);

                // The marker's title is an empty string.
                var marker = map.AddMarker(new MarkerOptions().Draggable(false).
                     SetPosition(newPosition).
                     SetIcon(cyvelinNaranjaIcon).
                     SetTitle(string.Empty));

                // Tag takes a Java object, so the Id is stored as a Java string.
                marker.Tag = new Java.Lang.String(MarkerSeleccionado.Id);
                // Zoom 15 centred on the marker's own position, applied with an animation.
                var cameraUpdate = CameraUpdateFactory.NewLatLngZoom(newPosition, 15);
                map.AnimateCamera(cameraUpdate);
            }
        }

        /// <summary>
        /// Draws the drawable at its intrinsic size into an ARGB_8888 bitmap, the form marker icons
        /// accept; for example a 40 by 40 pixel drawable becomes a 40x40 bitmap of 6400 bytes.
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
        /// Set by the binding; each assignment redraws, and null leaves an empty map.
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
