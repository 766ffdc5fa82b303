/*
 * Shows markers from the view model on a Google map, in a ViewPager2 card carousel of the same
 * markers, and in an address search box with suggestions. Bound view-model properties arrive
 * through setters. Markers redraws the pins and rebuilds the carousel, MarkerSeleccionado recolors
 * pins and moves the camera, CentroMapa fits the camera, and Sugerencias refills the dropdown.
 * User input goes back only as commands: tapping a pin or swiping to a card runs
 * SeleccionarMarkerCommand with the marker Id, typing runs BuscarTextoCommand, and picking a
 * suggestion runs SeleccionarSugerenciaCommand. Map drawing needs map, which is only set later in
 * OnMapReady.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Content.Resources;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager2.Widget;
using Google.Android.Material.BottomSheet;
using Google.Android.Material.Tabs;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.Seguros.Servicios.Auto.Parcial;
using TorteZa.Droid.Views.Main.HomeResume.Adapters;
using MvvmCross.Binding.BindingContext;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;
using static Android.Widget.AdapterView;
using static Google.Android.Material.BottomNavigation.BottomNavigationBarView;
using static Microsoft.Maui.ApplicationModel.Permissions;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_main, true)]
    [Register("torteza.droid.views.CuadroTalleresResultadoView")]
    public class CuadroTalleresResultadoView : BaseFragment<CuadroTalleresResultadoViewModel>, Android.Gms.Maps.IOnMapReadyCallback, Android.Gms.Maps.GoogleMap.IOnMarkerClickListener, Android.Gms.Maps.GoogleMap.IOnMapClickListener, ITextWatcher, AdapterView.IOnItemClickListener
    {
        private Android.Gms.Maps.SupportMapFragment mapFragment;
        private Android.Gms.Maps.GoogleMap map;
        /// <summary>
        /// Pins currently on the map, in the order of Markers; each pin's Tag holds its view-model
        /// Id, which ActualizarMarkerSeleccionado compares with the selection.
        /// </summary>
        private List<Android.Gms.Maps.Model.Marker> markers;
        /// <summary>
        /// Created in ShowMarkers together with markers, so whenever markers is non-null both icons
        /// exist; Lazy rasterizes each vector only on first use.
        /// </summary>
        private Lazy<Android.Gms.Maps.Model.BitmapDescriptor> bitmapCyvelinVerde;
        private Lazy<Android.Gms.Maps.Model.BitmapDescriptor> bitmapCyvelinNaranja;
        private ViewPager2? vpMarker;
        private AutoCompleteTextView? tvSugerencias;
        protected CuadroTalleresResultadoPagerRecyclerAdapter? adapterMarker;
        /// <summary>
        /// Kept so the previous callback can be unregistered before a new one is registered.
        /// </summary>
        private ViewPagerTalleresResultadoOnPageChangeCallback? markerPageChangeCallback;
        private IList<LocationSearchResult>? _sugerencias;
        private IList<CuadroTalleresMapaMarkerViewModel>? _markers;
        private MapaPosicion? _centroMapa;
        private CuadroTalleresMapaMarkerViewModel? _markerSeleccionado;

        protected override int FragmentId => Resource.Layout.cuadro_talleres_resultado_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // The map lives in a child fragment of this layout. GetMapAsync calls OnMapReady
            // later, so map stays null until then and the drawing setters skip their map work.
            mapFragment = ChildFragmentManager.FindFragmentById(Resource.Id.mapFragment).JavaCast<Android.Gms.Maps.SupportMapFragment>();
            mapFragment.GetMapAsync(this);

            vpMarker = view.FindViewById<ViewPager2>(Resource.Id.vpMarker);
            tvSugerencias = view.FindViewById<AutoCompleteTextView>(Resource.Id.tvSugerencias);

            // Threshold 1 opens the dropdown from the first typed character; this fragment is both
            // the text watcher and the item-click listener.
            tvSugerencias.Adapter = new SugerenciasArrayAdapter(Context, Resource.Layout.sugerencia_item);
            tvSugerencias.Threshold = 1;
            tvSugerencias.AddTextChangedListener(this);
            tvSugerencias.OnItemClickListener = this;

            // These bindings push view-model values into the setters below; the carousel is built
            // right away, while pins wait for the map.
            var set = this.CreateBindingSet<CuadroTalleresResultadoView, CuadroTalleresResultadoViewModel>();
            set.Bind(this).For(v => v.Markers).To(vm => vm.Markers);
            set.Bind(this).For(v => v.MarkerSeleccionado).To(vm => vm.MarkerSeleccionado);
            set.Bind(this).For(v => v.CentroMapa).To(vm => vm.CentroMapa);
            set.Bind(this).For(v => v.Sugerencias).To(vm => vm.Sugerencias);
            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Subscribed only while resumed and removed in OnPause, so the carousel follows
            // selection changes only while the fragment is in the foreground.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        public override void OnPause()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.OnPause();
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(CuadroTalleresResultadoViewModel.MarkerSeleccionado))
            {
                RefrescarItemSelectedCarrusel();
            }
        }

        /// <summary>
        /// Scrolls the carousel to the selected marker's index in ViewModel.Markers, the same list
        /// the adapter shows. The call is skipped when that page is already current, so a selection
        /// made by swiping does not scroll again.
        /// </summary>
        private void RefrescarItemSelectedCarrusel()
        {
            if (ViewModel != null && ViewModel.MarkerSeleccionado != null && ViewModel.Markers != null && ViewModel.Markers.Any())
            {
                var index = ViewModel.Markers.IndexOf(ViewModel.MarkerSeleccionado);

                if (vpMarker.CurrentItem != index)
                {
                    vpMarker.SetCurrentItem(index, true);
                }
            }
        }

        /// <summary>
        /// Rebuilds the carousel for a new list. Clipping is turned off and three offscreen pages
        /// are kept, so neighboring cards stay drawn beside the current one. The transformer gets 8
        /// dp and 16 dp converted to pixels.
        /// </summary>
        protected void SetUpBindableViewPagerMarkers(IList<CuadroTalleresMapaMarkerViewModel>? markers)
        {
            vpMarker.SetClipToPadding(false);
            vpMarker.SetClipChildren(false);
            vpMarker.OffscreenPageLimit = 3;

            // Only one page callback should be active; otherwise an old one would keep selecting
            // markers from a stale list.
            if (markerPageChangeCallback != null)
            {
                vpMarker.UnregisterOnPageChangeCallback(markerPageChangeCallback);
            }

            markerPageChangeCallback = new ViewPagerTalleresResultadoOnPageChangeCallback(markers, ViewModel);

            vpMarker.RegisterOnPageChangeCallback(markerPageChangeCallback);

            var transformer = new CarrouselPage2Transformer(DimensionHelper.DipToPx(Context, 8f), DimensionHelper.DipToPx(Context, 16f));
            vpMarker.SetPageTransformer(transformer);

            adapterMarker = new CuadroTalleresResultadoPagerRecyclerAdapter(Context, (IMvxAndroidBindingContext)BindingContext);
            adapterMarker.ItemsSource = markers;
            vpMarker.Adapter = adapterMarker;
        }

        public IList<LocationSearchResult>? Sugerencias
        {
            get => _sugerencias;
            set
            {
                _sugerencias = value;
                UpdateSugerencias();
            }
        }

        /// <summary>
        /// Refills the dropdown with each suggestion's Descripcion in list order, so a clicked
        /// position indexes Sugerencias directly, then reapplies the custom font. A null list only
        /// clears the adapter.
        /// </summary>
        private void UpdateSugerencias()
        {
            if (Sugerencias != null)
            {
                (tvSugerencias.Adapter as SugerenciasArrayAdapter)?.Clear();

                foreach (var sugerencia in Sugerencias)
                {
                    (tvSugerencias.Adapter as SugerenciasArrayAdapter)?.Add(sugerencia.Descripcion);
                }

                (tvSugerencias.Adapter as SugerenciasArrayAdapter)?.NotifyDataSetChanged();
                CustomViewHelper.SetCustomTextFont(tvSugerencias, Context);
            }
            else if (tvSugerencias.Adapter != null)
            {
                (tvSugerencias.Adapter as SugerenciasArrayAdapter)?.Clear();
                CustomViewHelper.SetCustomTextFont(tvSugerencias, Context);
            }
        }

        /// <summary>
        /// A new list first redraws the pins, which draws nothing before the map is ready, and then
        /// rebuilds the carousel with a fresh adapter and page callback.
        /// </summary>
        public IList<CuadroTalleresMapaMarkerViewModel> Markers
        {
            get => _markers;
            set
            {
                _markers = value;
                ShowMarkers();
                SetUpBindableViewPagerMarkers(value);
            }
        }

        public MapaPosicion CentroMapa
        {
            get => _centroMapa;
            set
            {
                _centroMapa = value;
                ShowPosition();
            }
        }

        /// <summary>
        /// The setter only updates pins and camera; carousel scrolling comes from
        /// ViewModel_PropertyChanged.
        /// </summary>
        public CuadroTalleresMapaMarkerViewModel? MarkerSeleccionado
        {
            get => _markerSeleccionado;
            set
            {
                _markerSeleccionado = value;
                ActualizarMarkerSeleccionado();
            }
        }

        /// <summary>
        /// Marker icons take a bitmap, so the vector drawable is drawn onto an ARGB_8888 bitmap of
        /// its intrinsic size and wrapped as a descriptor.
        /// </summary>
        private Android.Gms.Maps.Model.BitmapDescriptor VectorToBipMap(int id)
        {
            Drawable vectorDrawable = ResourcesCompat.GetDrawable(Context.Resources, id, null);
            Bitmap bitmap = Bitmap.CreateBitmap(vectorDrawable.IntrinsicWidth, vectorDrawable.IntrinsicHeight, Bitmap.Config.Argb8888);
            Canvas canvas = new Canvas(bitmap);
            vectorDrawable.SetBounds(0, 0, canvas.Width, canvas.Height);
            vectorDrawable.Draw(canvas);
            var bitmapDescriptor = Android.Gms.Maps.Model.BitmapDescriptorFactory.FromBitmap(bitmap);
            return bitmapDescriptor;
        }

        public void OnMapReady(Android.Gms.Maps.GoogleMap googleMap)
        {
            map = googleMap;

            if (map != null)
            {
                // The My Location layer is enabled only when the permissions service reports
                // location permission. The built-in location button and map toolbar are hidden in
                // both cases.
                var permissionsService = MvxIoCProvider.Instance.Resolve<IPermissionsService>();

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
                map.SetOnMapClickListener(this);
                map.SetOnMarkerClickListener(this);
            }

            // Binding again after map is assigned sends Markers, CentroMapa and MarkerSeleccionado
            // back through their setters, which can now draw pins and move the camera.
            var set = this.CreateBindingSet<CuadroTalleresResultadoView, CuadroTalleresResultadoViewModel>();
            set.Bind(this).For(v => v.Markers).To(vm => vm.Markers);
            set.Bind(this).For(v => v.CentroMapa).To(vm => vm.CentroMapa);
            set.Bind(this).For(v => v.MarkerSeleccionado).To(vm => vm.MarkerSeleccionado);
            set.Apply();
        }

        /// <summary>
        /// Colors the pin whose Tag equals the selected Id orange when its Seleccionado flag is
        /// true, and every other pin green, then zooms to level 15 on the selected position. With
        /// no selection, or with the flag false, all pins turn green and the camera does not move.
        /// </summary>
        private void ActualizarMarkerSeleccionado()
        {
            if (MarkerSeleccionado != null)
            {
                if (markers != null)
                {
                    Android.Gms.Maps.Model.LatLng? point = null;

                    foreach (var marker in markers)
                    {
                        if ((string)marker.Tag == MarkerSeleccionado.Id && MarkerSeleccionado.Seleccionado)
                        {
                            marker.SetIcon(bitmapCyvelinNaranja.Value);
                            point = new Android.Gms.Maps.Model.LatLng(MarkerSeleccionado.Posicion.Latitud, MarkerSeleccionado.Posicion.Longitud);
                        }
                        else
                        {
                            marker.SetIcon(bitmapCyvelinVerde.Value);
                        }
                    }

                    if (point != null)
                    {
                        map.AnimateCamera(Android.Gms.Maps.CameraUpdateFactory.NewLatLngZoom(point, 15f));
                    }
                }
            }
            else
            {
                if (markers != null)
                {
                    foreach (var marker in markers)
                    {
                        marker.SetIcon(bitmapCyvelinVerde.Value);
                    }
                }
            }
        }

        private void ShowPosition()
        {
            // Nothing is done until both the map and a center exist.
            if (map == null || CentroMapa == null)
            {
                return;
            }

            // A selected marker takes priority over the center and gets the same zoom 15 as in
            // ActualizarMarkerSeleccionado.
            if (MarkerSeleccionado != null && MarkerSeleccionado.Seleccionado)
            {
                map.AnimateCamera(Android.Gms.Maps.CameraUpdateFactory.NewLatLngZoom(
                        new Android.Gms.Maps.Model.LatLng(MarkerSeleccionado.Posicion.Latitud, MarkerSeleccionado.Posicion.Longitud), 15f));

                return;
            }

            // The bounds cover every marker plus the center. The center is always included, so
            // Build has at least one point even when there are no markers.
            var location = new Android.Gms.Maps.Model.LatLng(CentroMapa.Latitud, CentroMapa.Longitud);

            var builder = new Android.Gms.Maps.Model.LatLngBounds.Builder();

            foreach (var mark in Markers ?? Enumerable.Empty<CuadroTalleresMapaMarkerViewModel>())
            {
                var point = new Android.Gms.Maps.Model.LatLng(mark.Posicion.Latitud, mark.Posicion.Longitud);
                builder.Include(point);
            }

            if (location != null)
            {
                builder.Include(location);
            }

            var bounds = builder.Build();

            var metrics = Microsoft.Maui.Devices.DeviceDisplay.MainDisplayInfo;

            // Fits the bounds into a viewport the size of the main display in pixels, with 300 px
            // padding.
            var cu = Android.Gms.Maps.CameraUpdateFactory.NewLatLngBounds(bounds, (int)metrics.Width, (int)metrics.Height, 300);

            map.AnimateCamera(cu);
        }

        /// <summary>
        /// Clears the map before the early return, so a null or empty list leaves no old pins. For
        /// a non-empty list it makes fresh icon Lazies and a new pin list. It adds one pin per
        /// marker, orange for the selected one under the same rule as ActualizarMarkerSeleccionado,
        /// and tags each pin with its Id.
        /// </summary>
        private void ShowMarkers()
        {
            map?.Clear();

            if (map == null || Markers == null || Markers.Count == 0)
            {
                return;
            }

            bitmapCyvelinVerde = new Lazy<Android.Gms.Maps.Model.BitmapDescriptor>(() => VectorToBipMap(Resource.Drawable.ic_cyvelin_verde));
            bitmapCyvelinNaranja = new Lazy<Android.Gms.Maps.Model.BitmapDescriptor>(() => VectorToBipMap(Resource.Drawable.ic_cyvelin_naranja));
            markers = new List<Android.Gms.Maps.Model.Marker>();

            var builder = new Android.Gms.Maps.Model.LatLngBounds.Builder();

            Android.Gms.Maps.Model.BitmapDescriptor bitmap;

            foreach (var mark in Markers)
            {
                if (_markerSeleccionado != null && mark.Id == _markerSeleccionado.Id && _markerSeleccionado.Seleccionado)
                {
                    bitmap = bitmapCyvelinNaranja.Value;
                }
                else
                {
                    bitmap = bitmapCyvelinVerde.Value;
                }

                var point = new Android.Gms.Maps.Model.LatLng(mark.Posicion.Latitud, mark.Posicion.Longitud);

                builder.Include(point);

                var markerAux = map.AddMarker(new Android.Gms.Maps.Model.MarkerOptions()
                        .Draggable(false)
                        .SetPosition(point)
                        .SetIcon(bitmap)
                        .SetTitle(mark.Titulo));

                markerAux.Tag = mark.Id;

                markers.Add(markerAux);
            }

            // Markers is non-empty at this point, so the bounds hold at least one point; the
            // padding here is 200 px.
            var bounds = builder.Build();

            var metrics = Microsoft.Maui.Devices.DeviceDisplay.MainDisplayInfo;

            var cu = Android.Gms.Maps.CameraUpdateFactory.NewLatLngBounds(bounds, (int)metrics.Width, (int)metrics.Height, 200);

            map.AnimateCamera(cu);
        }

        public bool OnMarkerClick(Android.Gms.Maps.Model.Marker marker)
        {
            // The Tag is the Id set in ShowMarkers. Returning true consumes the click, so the
            // map's default centering and title window do not run, and the selection comes back
            // through the binding.
            ViewModel.SeleccionarMarkerCommand.Execute((string)marker.Tag!);

            return true;
        }

        public void OnMapClick(Android.Gms.Maps.Model.LatLng point)
        {
            // A tap on the map runs MiPosicionCommand only when a position is already selected.
            if (ViewModel.PosicionSeleccionada != null)
            {
                ViewModel.MiPosicionCommand.Execute(string.Empty);
            }
        }

        public void AfterTextChanged(IEditable? s)
        {
        }

        public void BeforeTextChanged(Java.Lang.ICharSequence? s, int start, int count, int after)
        {
        }

        public void OnTextChanged(Java.Lang.ICharSequence? s, int start, int before, int count)
        {
            // Every change, including deletions, is sent as a search; the results come back
            // through Sugerencias.
            ViewModel?.BuscarTextoCommand.Execute(s!.ToString());
        }

        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            // The bounds check keeps a position from an outdated dropdown from indexing past the
            // current list.
            if (Sugerencias != null &&
                position >= 0 && position < Sugerencias.Count)
            {
                ViewModel?.SeleccionarSugerenciaCommand.Execute(Sugerencias[position]);
            }
        }

        /// <summary>
        /// Turns a carousel page change into a selection by running SeleccionarMarkerCommand with
        /// the Id at that position. Built with the parameterless constructor, it has no list or
        /// view model and does nothing.
        /// </summary>
        internal class ViewPagerTalleresResultadoOnPageChangeCallback : ViewPager2.OnPageChangeCallback
        {
            private IList<CuadroTalleresMapaMarkerViewModel> markers;
            private CuadroTalleresResultadoViewModel _cuadroTalleresResultadoViewModel;

            public ViewPagerTalleresResultadoOnPageChangeCallback()
            {
            }

            public ViewPagerTalleresResultadoOnPageChangeCallback(IList<CuadroTalleresMapaMarkerViewModel> markers, CuadroTalleresResultadoViewModel cuadroTalleresResultadoViewModel)
            {
                this.markers = markers;
                this._cuadroTalleresResultadoViewModel = cuadroTalleresResultadoViewModel;
            }

            public override void OnPageSelected(int position)
            {
                base.OnPageSelected(position);

                if (markers != null)
                {
                    if (_cuadroTalleresResultadoViewModel != null)
                    {
                        if (_cuadroTalleresResultadoViewModel != null)
                        {
                            var marker = markers[position];

                            if (marker != null)
                            {
                                _cuadroTalleresResultadoViewModel.SeleccionarMarkerCommand.Execute(marker.Id);
                            }
                        }
                    }
                }
            }
        }
    }
}
