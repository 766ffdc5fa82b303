/*
 * Shows a map with one marker for a position held by CuadroTalleresLocalizameViewModel, plus an
 * autocomplete search box fed by the same view model. Each text change goes to BuscarTextoCommand.
 * The view model's Sugerencias list comes back through a binding and refills the dropdown, and
 * picking a row sends the matching LocationSearchResult to SeleccionarSugerenciaCommand. The map
 * arrives asynchronously, and the bindings are applied only in OnMapReady, so marker and
 * suggestion updates reach this view only once the map exists. Taps on the map and on the marker
 * drive MiPosicionCommand and camera moves.
 */
using Android.OS;
using Android.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.ViewModels;
using TorteZa.Core.Services;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Graphics;
using AndroidX.Core.Content.Resources;
using Microsoft.Maui.Devices;
using Android.Widget;
using Android.Text;
using System.Linq;
using Android.Animation;
using System.Collections.Generic;
using System;
using TorteZa.Core.Models;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding;
using MvvmCross;
using Android.Runtime;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Hosts the fragment in MainViewModel's content_frame and adds it to the back stack; Register
    /// fixes the Java-side class name for this managed type.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CuadroTalleresLocalizameView")]
    public class CuadroTalleresLocalizameView : BaseFragment<CuadroTalleresLocalizameViewModel>, IOnMapReadyCallback, ITextWatcher, AdapterView.IOnItemClickListener, GoogleMap.IOnMapClickListener, GoogleMap.IOnMarkerClickListener
    {
        private SupportMapFragment mapFragment;
        /// <summary>
        /// Null until OnMapReady runs; ShowPosition checks it before drawing.
        /// </summary>
        private GoogleMap map;
        private AutoCompleteTextView tvSugerencias;
        protected override int FragmentId => Resource.Layout.page_talleres_localizame;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // The map lives in a child fragment of this layout; GetMapAsync calls OnMapReady
            // later, so nothing in this method may touch map yet.
            this.mapFragment = this.ChildFragmentManager.FindFragmentById(Resource.Id.map).JavaCast<SupportMapFragment>();
            this.mapFragment.GetMapAsync(this);

            tvSugerencias = view.FindViewById<AutoCompleteTextView>(Resource.Id.tvSugerencias);
            // UpdateSugerencias casts Adapter back to SugerenciasArrayAdapter, so this adapter
            // type must stay for those casts to work.
            tvSugerencias.Adapter = new SugerenciasArrayAdapter(this.Context, Resource.Layout.autocomplete_sugerencias);
            CustomViewHelper.SetCustomTextFont(tvSugerencias, this.Context);
            // A threshold of 1 lets the dropdown open after a single typed character.
            tvSugerencias.Threshold = 1;
            // The fragment is its own text watcher and item click listener, handled in
            // OnTextChanged and OnItemClick.
            tvSugerencias.AddTextChangedListener(this);
            tvSugerencias.OnItemClickListener = this;

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public void OnMapReady(GoogleMap googleMap)
        {
            map = googleMap;

            if (map != null)
            {
                var permissionsService = Mvx.IoCProvider.Resolve<IPermissionsService>();

                // The my-location layer is enabled only when the permissions service reports
                // location permission; a null service counts as no permission.
                if (permissionsService != null && permissionsService.HasLocationPermission())
                {
                    map.MyLocationEnabled = true;
                }
                else
                {
                    map.MyLocationEnabled = false;
                }

                // Hides the built-in my-location button and the map toolbar.
                map.UiSettings.MyLocationButtonEnabled = false;
                map.UiSettings.MapToolbarEnabled = false;
            }

            map.SetOnMapClickListener(this);
            map.SetOnMarkerClickListener(this);

            // Bindings are created here rather than in OnCreateView, so the first MiPosicionHelper
            // assignment already finds map set when its setter calls ShowPosition.
            var set = this.CreateBindingSet<CuadroTalleresLocalizameView, CuadroTalleresLocalizameViewModel>();
            set.Bind(this).For(v => v.MiPosicionHelper).To(vm => vm.MiPosicionMarker);
            set.Bind(this).For(v => v.Sugerencias).To(vm => vm.Sugerencias);
            set.Apply();
        }

        private IList<LocationSearchResult> _sugerencias;
        /// <summary>
        /// Bound to the view model's Sugerencias; every assignment rebuilds the dropdown rows.
        /// </summary>
        public IList<LocationSearchResult> Sugerencias
        {
            get { return _sugerencias; }
            set
            {
                _sugerencias = value;
                UpdateSugerencias();
            }
        }

        /// <summary>
        /// Copies each suggestion's Descripcion into the adapter in list order, so dropdown row N
        /// matches Sugerencias[N], which OnItemClick relies on. A null list just empties the
        /// adapter, and the custom font is reapplied after each change.
        /// </summary>
        private void UpdateSugerencias()
        {

            if (Sugerencias != null)
            {
                (tvSugerencias.Adapter as SugerenciasArrayAdapter).Clear();

                foreach (var sugerencia in Sugerencias)
                {
                    (tvSugerencias.Adapter as SugerenciasArrayAdapter).Add(sugerencia.Descripcion);
                }

                (tvSugerencias.Adapter as SugerenciasArrayAdapter).NotifyDataSetChanged();
                CustomViewHelper.SetCustomTextFont(tvSugerencias, this.Context);
            }
            else
            {
                if (tvSugerencias.Adapter != null)
                {
                    (tvSugerencias.Adapter as SugerenciasArrayAdapter).Clear();
                    CustomViewHelper.SetCustomTextFont(tvSugerencias, this.Context);
                }
            }
        }

        /// <summary>
        /// Redraws the map with a single marker. Clear removes any earlier marker, then a new one
        /// is placed at the view model's MiPosicionMarker and the camera animates there at zoom 15.
        /// Returns early while map or MiPosicionHelper is still null.
        /// </summary>
        private void ShowPosition()
        {

            if (map == null || MiPosicionHelper == null)
            {
                return;
            }

            map.Clear();

            var latLng = new LatLng(ViewModel.MiPosicionMarker.Latitud, ViewModel.MiPosicionMarker.Longitud);
            map.AddMarker(new MarkerOptions()
                .Draggable(false)
                .SetPosition(latLng)
                .SetIcon(VectorToBipMap()));
            map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(latLng, 15));
        }

        /// <summary>
        /// Rasterises the vector drawable at its intrinsic size into an ARGB_8888 bitmap, because
        /// map markers take a bitmap descriptor rather than a drawable; a 48x48 intrinsic size
        /// gives a 48x48 bitmap with the drawable stretched to fill it.
        /// </summary>
        private BitmapDescriptor VectorToBipMap()
        {
            var drawable = ResourcesCompat.GetDrawable(Context.Resources, Resource.Drawable.iconos_talleres_map, null);
            Bitmap bitmap = Bitmap.CreateBitmap(drawable.IntrinsicWidth, drawable.IntrinsicHeight, Bitmap.Config.Argb8888);

            Canvas canvas = new Canvas(bitmap);
            drawable.SetBounds(0, 0, canvas.Width, canvas.Height);
            drawable.Draw(canvas);

            return BitmapDescriptorFactory.FromBitmap(bitmap);
        }

        /// <summary>
        /// Only OnTextChanged does work; the other two watcher callbacks stay empty.
        /// </summary>
        public void AfterTextChanged(IEditable? s)
        {

        }

        public void BeforeTextChanged(Java.Lang.ICharSequence? s, int start, int count, int after)
        {

        }

        public void OnTextChanged(Java.Lang.ICharSequence? s, int start, int before, int count)
        {
            // Runs the search on every change with the whole current text, so typing "ab" fires
            // once for "a" and once for "ab".
            ViewModel?.BuscarTextoCommand?.Execute(s.ToString());
        }

        public void OnItemClick(AdapterView? parent, View? view, int position, long id)
        {

            // The bounds check stops a click from indexing past a list that changed after the
            // dropdown was shown.
            if (Sugerencias != null && position >= 0 && position < Sugerencias.Count)
            {
                ViewModel?.SeleccionarSugerenciaCommand?.Execute(Sugerencias[position]);
            }
        }

        public void OnMapClick(LatLng point)
        {
            // The tapped point is ignored; when a marker position exists, MiPosicionCommand runs
            // with an empty string.
            if (ViewModel.MiPosicionMarker != null)
            {
                ViewModel.MiPosicionCommand.Execute(string.Empty);
            }
        }

        /// <summary>
        /// Returning true consumes the tap, so the map's default marker handling (info window,
        /// centering) is skipped, and the camera moves here instead to MiPosicionHelper at zoom 15.
        /// </summary>
        public bool OnMarkerClick(Marker marker)
        {
            if (MiPosicionHelper != null)
            {
                var latLng = new LatLng(MiPosicionHelper.Latitud, MiPosicionHelper.Longitud);
                map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(latLng, 15));
            }

            return true;
        }

        private MapaMarker _MiPosicionHelper;
        /// <summary>
        /// Bound to the view model's MiPosicionMarker; each assignment redraws the marker through
        /// ShowPosition.
        /// </summary>
        public MapaMarker MiPosicionHelper
        {
            get { return _MiPosicionHelper; }
            set
            {
                _MiPosicionHelper = value;
                ShowPosition();
            }
        }

    }
}
