/*
 * Map screen for two positions: the user's MiPosicion and a PosicionSeleccionada that gets a
 * marker, chosen through an autocomplete search box. Text changes go to BuscarTextoCommand, the
 * bound Sugerencias fill the dropdown, and a picked row goes to SeleccionarSugerenciaCommand. The
 * view model's PosicionSeleccionada then returns through a binding, and ShowMarker draws it.
 * Bindings apply in OnCreateView before the map exists, so the drawing methods return early until
 * OnMapReady replays them. ShowPosition frames both positions, and ShowMarker centres on the
 * selected one.
 */
using Android.OS;
using Android.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.ViewModels;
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
using Android.Locations;
using TorteZa.Core.Services;
using MvvmCross;
using Android.Runtime;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Hosted in MainViewModel's content_frame and added to the back stack; Register fixes the
    /// Java-side class name.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CuadroTalleresMapaEscribirView")]
    public class CuadroTalleresMapaEscribirView : BaseFragment<CuadroTalleresMapaEscribirViewModel>,
        IOnMapReadyCallback, ITextWatcher, AdapterView.IOnItemClickListener, GoogleMap.IOnMarkerClickListener,
        GoogleMap.IOnMapClickListener
    {
        private SupportMapFragment mapFragment;
        /// <summary>
        /// Null until OnMapReady; ShowMarker and ShowPosition return early while it is unset.
        /// </summary>
        private GoogleMap map;
        private AutoCompleteTextView tvSugerencias;
        protected override int FragmentId => Resource.Layout.page_talleres_mapa_escribir;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // GetMapAsync calls OnMapReady later, once the child map fragment has its map.
            this.mapFragment = this.ChildFragmentManager.FindFragmentById(Resource.Id.map).JavaCast<SupportMapFragment>();
            this.mapFragment.GetMapAsync(this);

            tvSugerencias = view.FindViewById<AutoCompleteTextView>(Resource.Id.tvSugerencias);
            // UpdateSugerencias casts Adapter back to SugerenciasArrayAdapter, so this adapter
            // type must stay for those casts to work.
            tvSugerencias.Adapter = new SugerenciasArrayAdapter(this.Context, Resource.Layout.autocomplete_sugerencias);
            // The dropdown can open after a single typed character.
            tvSugerencias.Threshold = 1;
            tvSugerencias.AddTextChangedListener(this);
            tvSugerencias.OnItemClickListener = this;

            // The bound setters fire as soon as Apply runs; with map still null at this point,
            // their ShowPosition and ShowMarker calls do nothing until OnMapReady.
            var set = this.CreateBindingSet<CuadroTalleresMapaEscribirView, CuadroTalleresMapaEscribirViewModel>();
            set.Bind(this).For(v => v.MiPosicion).To(vm => vm.MiPosicion);
            set.Bind(this).For(v => v.Sugerencias).To(vm => vm.Sugerencias);
            set.Bind(this).For(v => v.PosicionSeleccionada).To(vm => vm.PosicionSeleccionada);
            set.Apply();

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

                // The my-location layer is shown only when the permissions service grants
                // location; a null service counts as no permission.
                if (permissionsService != null && permissionsService.HasLocationPermission())
                {
                    map.MyLocationEnabled = true;
                }
                else
                {
                    map.MyLocationEnabled = false;
                }

                map.UiSettings.MyLocationButtonEnabled = false;
                map.UiSettings.MapToolbarEnabled = false;

                // Click listeners are attached only when a map was actually delivered.
                map.SetOnMapClickListener(this);
                map.SetOnMarkerClickListener(this);
            }

            // Reassigning MiPosicion reruns ShowPosition now that map is set, which frames both
            // positions. ShowMarker then draws the selected marker, and its camera animation is
            // issued after the framing one.
            if (ViewModel.MiPosicion != null)
            {
                MiPosicion = ViewModel.MiPosicion;
            }

            ShowMarker();
        }

        private IList<LocationSearchResult> _sugerencias;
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
        /// Adds each Descripcion in list order, so dropdown row N matches Sugerencias[N] for
        /// OnItemClick; a null list just empties the adapter.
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

        private MapaPosicion _MiPosicion;
        /// <summary>
        /// Bound to the view model's MiPosicion; each assignment reframes the camera through
        /// ShowPosition without adding or clearing markers.
        /// </summary>
        public MapaPosicion MiPosicion
        {
            get { return _MiPosicion; }
            set
            {
                _MiPosicion = value;
                ShowPosition();
            }
        }

        private MapaMarker _PosicionSeleccionada;
        /// <summary>
        /// Bound to the view model's PosicionSeleccionada; each assignment redraws its marker
        /// through ShowMarker.
        /// </summary>
        public MapaMarker PosicionSeleccionada
        {
            get { return _PosicionSeleccionada; }
            set
            {
                _PosicionSeleccionada = value;
                ShowMarker();
            }
        }

        /// <summary>
        /// Clears the map so only one marker remains, places it at the view model's
        /// PosicionSeleccionada and animates the camera there at zoom 15. Returns early until both
        /// map and PosicionSeleccionada are set.
        /// </summary>
        private void ShowMarker()
        {
            if (map == null || PosicionSeleccionada == null)
            {
                return;
            }

            map.Clear();

            var latLng = new LatLng(ViewModel.PosicionSeleccionada.Latitud, ViewModel.PosicionSeleccionada.Longitud);
            map.AddMarker(new MarkerOptions()
                .Draggable(false)
                .SetPosition(latLng)
                .SetIcon(VectorToBipMap()));
            map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(latLng, 15));
        }

        /// <summary>
        /// Moves the camera so the user's position and, when one is selected, the selected
        /// position's Posicion both fit on screen. Markers are left untouched. With no selection,
        /// the bounds collapse to the single MiPosicion point.
        /// </summary>
        private void ShowPosition()
        {

            if (map == null || MiPosicion == null)
            {
                return;
            }

            var latLng = new LatLng(MiPosicion.Latitud, MiPosicion.Longitud);

            var builder = new LatLngBounds.Builder();

            if (PosicionSeleccionada != null)
            {
                var pos = new LatLng(PosicionSeleccionada.Posicion.Latitud, PosicionSeleccionada.Posicion.Longitud);
                builder.Include(pos);
            }

            if (latLng != null)
            {
                builder.Include(latLng);
            }

            var bounds = builder.Build();

            // The main display's size is passed as the box the bounds must fit in, so the framing
            // does not depend on the map view having been measured yet.
            var device = DeviceDisplay.MainDisplayInfo;
            CameraUpdate cameraUpdate = CameraUpdateFactory.NewLatLngBounds(bounds, (int)device.Width, (int)device.Height, 300); // 300px margin
            map.AnimateCamera(cameraUpdate);
        }

        /// <summary>
        /// Rasterises the vector drawable at its intrinsic size into an ARGB_8888 bitmap, since map
        /// markers take a bitmap descriptor rather than a drawable.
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

        public void AfterTextChanged(IEditable? s)
        {

        }

        public void BeforeTextChanged(Java.Lang.ICharSequence? s, int start, int count, int after)
        {

        }

        /// <summary>
        /// Sends the whole current text on every change, so typing "ab" searches "a" and then "ab".
        /// </summary>
        public void OnTextChanged(Java.Lang.ICharSequence? s, int start, int before, int count)
        {
            ViewModel?.BuscarTextoCommand?.Execute(s.ToString());
        }

        public void OnItemClick(AdapterView? parent, View? view, int position, long id)
        {

            // The bounds check stops a click from indexing past a list that changed after the
            // dropdown opened.
            if (Sugerencias != null && position >= 0 && position < Sugerencias.Count)
            {
                ViewModel?.SeleccionarSugerenciaCommand?.Execute(Sugerencias[position]);
            }
        }

        /// <summary>
        /// Returning true consumes the tap and skips the map's default marker handling; the camera
        /// moves to the selected position at zoom 15 instead.
        /// </summary>
        public bool OnMarkerClick(Marker marker)
        {
            if (PosicionSeleccionada != null)
            {
                var latLng = new LatLng(PosicionSeleccionada.Latitud, PosicionSeleccionada.Longitud);
                map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(latLng, 15));
            }

            return true;
        }

        /// <summary>
        /// The tapped point is ignored; when a selection exists, MiPosicionCommand runs with an
        /// empty string.
        /// </summary>
        public void OnMapClick(LatLng point)
        {
            if (ViewModel.PosicionSeleccionada != null)
            {
                ViewModel.MiPosicionCommand.Execute(string.Empty);
            }
        }
    }
}
