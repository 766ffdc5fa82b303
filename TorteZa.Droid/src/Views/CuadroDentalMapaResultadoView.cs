/*
 * Shows search results as pins on a Google Map with a swipeable card carousel beneath, and keeps
 * map, carousel and view-model selection in step. Values arrive through MvvmCross bindings to this
 * view's properties, whose setters redraw pins (ShowMarkers), move the camera (ShowPosition),
 * recolor pins (ActualizarMarkerSeleccionado) or refill the search dropdown. User input goes back
 * as commands: tapping a pin or swiping to a card runs SeleccionarMarkerCommand with the marker
 * Id, typing runs BuscarTextoCommand and picking a suggestion runs SeleccionarSugerenciaCommand.
 * The map arrives asynchronously, so drawing waits until OnMapReady binds the map-related
 * properties again.
 */
using Android.Content.Res;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content.Resources;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager.Widget;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views.Main.HomeResume.Adapters;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ViewPager2 = AndroidX.ViewPager2.Widget.ViewPager2;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Shown inside the main navigation host of MainViewModel; this fragment is also the map-ready,
    /// marker-click, map-click, text-watcher and suggestion-click listener, so all those callbacks
    /// arrive on this instance.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.nav_host_fragment_content_main, true, fragmentArgumentsBinding: true)]
    [Register("torteza.droid.views.CuadroDentalMapaResultadoView")]
    public class CuadroDentalMapaResultadoView : BaseFragment<CuadroDentalMapaResultadoViewModel>, IOnMapReadyCallback, GoogleMap.IOnMarkerClickListener, GoogleMap.IOnMapClickListener, ITextWatcher, AdapterView.IOnItemClickListener
    {
        SupportMapFragment mapFragment;
        GoogleMap map;
        /// <summary>
        /// Pins currently on the map, in the order of Markers, each with the item's Id in Tag. It
        /// stays null until the first ShowMarkers call that has both a map and data, and
        /// ActualizarMarkerSeleccionado checks it before touching any pin.
        /// </summary>
        List<Marker> markers;

        /// <summary>
        /// Pin icons, recreated in every ShowMarkers call before markers is assigned, so a non-null
        /// markers list means both icons exist.
        /// </summary>
        Lazy<BitmapDescriptor> bitmapCyvelinVerde;
        Lazy<BitmapDescriptor> bitmapCyvelinNaranja;
        ViewPager2 vpMarker;

        private AutoCompleteTextView tvSugerencias;

        protected CuadroDentalMapaPagerRecyclerAdapter adapterMarker;
        /// <summary>
        /// Only one page callback is registered at a time; SetUpBindableViewPagerMarkers removes
        /// the previous one before adding a new one for the new list.
        /// </summary>
        ViewPagerCuadroDentalMapaOnPageChangeCallback markerPageChangeCallback;
        private IList<LocationSearchResult> _sugerencias;

        protected override int FragmentId => Resource.Layout.fragment_cuadrodental_mapa_resultado;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // The map fragment is nested in this fragment's layout, so it is found through the
            // child fragment manager; the map itself is delivered later to OnMapReady.
            mapFragment = (SupportMapFragment)ChildFragmentManager.FindFragmentById(Resource.Id.frgMapaCuadroDental);
            mapFragment.GetMapAsync(this);

            vpMarker = view.FindViewById<ViewPager2>(Resource.Id.vpMarker);
            tvSugerencias = view.FindViewById<AutoCompleteTextView>(Resource.Id.tvSearchbar);

            tvSugerencias.Adapter = new SugerenciasArrayAdapter(Context, Resource.Layout.fragment_clinic_sugerencias_desplegable);
            // One typed character is enough to open the dropdown; the adapter starts empty and is
            // filled by UpdateSugerencias.
            tvSugerencias.Threshold = 1;
            tvSugerencias.AddTextChangedListener(this);
            tvSugerencias.OnItemClickListener = this;

            // Sugerencias and PosicionSeleccionada only arrive through this set. Markers can build
            // the carousel here even before the map exists, since ShowMarkers just returns without
            // a map.
            var fluentBindingDescriptionSetFondoCard = this.CreateBindingSet<CuadroDentalMapaResultadoView, CuadroDentalMapaResultadoViewModel>();
            fluentBindingDescriptionSetFondoCard.Bind(this).For(v => v.Markers).To(vm => vm.Markers);
            fluentBindingDescriptionSetFondoCard.Bind(this).For(v => v.Sugerencias).To(vm => vm.Sugerencias);
            fluentBindingDescriptionSetFondoCard.Bind(this).For(v => v.CentroMapa).To(vm => vm.CentroMapa);
            fluentBindingDescriptionSetFondoCard.Bind(this).For(v => v.PosicionSeleccionada).To(vm => vm.PosicionSeleccionada);
            fluentBindingDescriptionSetFondoCard.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Subscribing while resumed, paired with the unsubscribe in OnPause, keeps a single
            // handler attached across pause and resume; the refresh then catches up with any
            // selection made while paused.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;

            RefrescarItemSelectedCarrusel();
        }

        public override void OnPause()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.OnPause();
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only selection changes move the carousel; the pin colors for the same change come
            // through the MarkerSeleccionado binding.
            if (e.PropertyName == nameof(ViewModel.MarkerSeleccionado))
            {
                RefrescarItemSelectedCarrusel();
            }
        }

        /// <summary>
        /// Scrolls the carousel to the card of the selected marker, using its index in
        /// ViewModel.Markers. Scrolling fires OnPageSelected, which runs SeleccionarMarkerCommand
        /// again, so the scroll is skipped when the pager already shows that card.
        /// </summary>
        private void RefrescarItemSelectedCarrusel()
        {
            if (ViewModel != null && ViewModel.MarkerSeleccionado != null && ViewModel.Markers != null && ViewModel.Markers.Any())
            {
                int indexItem = ViewModel.Markers.IndexOf(ViewModel.MarkerSeleccionado);

                if (vpMarker.CurrentItem != indexItem)
                {
                    vpMarker.SetCurrentItem(indexItem, true);
                }
            }
        }

        /// <summary>
        /// Rebuilds the carousel for a new marker list. Turning off clipping and keeping 3 pages
        /// offscreen lets neighbouring cards draw beside the current one; the transformer gets 8 dp
        /// and 16 dp converted to pixels.
        /// </summary>
        protected void SetUpBindableViewPagerMarkers(IList<CuadroMedicoMapaMarkerViewModel> markers)
        {
            vpMarker.SetClipToPadding(false);
            vpMarker.SetClipChildren(false);
            vpMarker.OffscreenPageLimit = 3;
            // Removing the old callback first keeps a stale callback from indexing the previous
            // list when pages change.
            if (markerPageChangeCallback != null) { vpMarker.UnregisterOnPageChangeCallback(markerPageChangeCallback); }
            markerPageChangeCallback = new ViewPagerCuadroDentalMapaOnPageChangeCallback(markers, ViewModel);
            vpMarker.RegisterOnPageChangeCallback(markerPageChangeCallback);

            var pageTransformer = new CarrouselPage2Transformer(DimensionHelper.DipToPx(Context, 8), DimensionHelper.DipToPx(Context, 16));
            vpMarker.SetPageTransformer(pageTransformer);

            adapterMarker = new CuadroDentalMapaPagerRecyclerAdapter(Context, (IMvxAndroidBindingContext)BindingContext);
            adapterMarker.ItemsSource = markers;
            vpMarker.Adapter = adapterMarker;
        }

        #region ViewmModel properties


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
        /// Refills the dropdown with each suggestion's Descripcion in list order, so an adapter
        /// position maps back to the same index in Sugerencias, which OnItemClick relies on. Null
        /// empties the dropdown instead. The custom font is applied again after each change.
        /// </summary>
        void UpdateSugerencias()
        {
            if (Sugerencias != null)
            {
                (tvSugerencias.Adapter as SugerenciasArrayAdapter).Clear();
                foreach (var item in Sugerencias)
                {
                    (tvSugerencias.Adapter as SugerenciasArrayAdapter).Add(item.Descripcion);
                }
                (tvSugerencias.Adapter as SugerenciasArrayAdapter).NotifyDataSetChanged();
                CustomViewHelper.SetCustomTextFont(tvSugerencias, Context);
            }
            else
            {
                if (tvSugerencias.Adapter != null)
                {
                    (tvSugerencias.Adapter as SugerenciasArrayAdapter).Clear();
                    CustomViewHelper.SetCustomTextFont(tvSugerencias, Context);
                }
            }
        }

        IList<CuadroMedicoMapaMarkerViewModel> _markers;
        /// <summary>
        /// A null or empty list leaves the existing pins and carousel as they are; otherwise the
        /// pins are redrawn and the carousel is rebuilt around the new list.
        /// </summary>
        public IList<CuadroMedicoMapaMarkerViewModel> Markers
        {
            get { return _markers; }
            set
            {
                _markers = value;
                if (value != null && value.Any())
                {
                    ShowMarkers();

                    SetUpBindableViewPagerMarkers(value);
                }
            }
        }

        MapaPosicion _centroMapa;
        /// <summary>
        /// Each new center recomputes the camera through ShowPosition, which does nothing until the
        /// map exists.
        /// </summary>
        public MapaPosicion CentroMapa
        {
            get => _centroMapa;
            set
            {
                _centroMapa = value;
                ShowPosition();
            }
        }

        MapaMarker _PosicionSeleccionada;
        /// <summary>
        /// A new selected position redraws every pin and refits the camera to them.
        /// </summary>
        public MapaMarker PosicionSeleccionada
        {
            get => _PosicionSeleccionada;
            set
            {
                _PosicionSeleccionada = value;
                ShowMarkers();
            }
        }


        CuadroMedicoMapaMarkerViewModel _markerSeleccionado;
        /// <summary>
        /// Fed by the binding added in OnMapReady; each new value recolors the pins and may move
        /// the camera.
        /// </summary>
        public CuadroMedicoMapaMarkerViewModel MarkerSeleccionado
        {
            get => _markerSeleccionado;
            set
            {
                _markerSeleccionado = value;
                ActualizarMarkerSeleccionado();
            }
        }
        #endregion



        /// <summary>
        /// Rasterizes a drawable resource into an ARGB_8888 bitmap at its intrinsic pixel size,
        /// because map markers take a BitmapDescriptor rather than a drawable; a 48×48 drawable
        /// becomes a 48×48 bitmap.
        /// </summary>
        BitmapDescriptor VectorToBipMap(int id)
        {
            Drawable vectorDrawable = ResourcesCompat.GetDrawable(Context.Resources, id, null);

            var bitmap = Bitmap.CreateBitmap(vectorDrawable.IntrinsicWidth, vectorDrawable.IntrinsicHeight, Bitmap.Config.Argb8888);
            var canvas = new Canvas(bitmap);
            vectorDrawable.SetBounds(0, 0, canvas.Width, canvas.Height);
            vectorDrawable.Draw(canvas);
            return BitmapDescriptorFactory.FromBitmap(bitmap);
        }


        /// <summary>
        /// Runs once the map is available: it shows the user's location only with location
        /// permission, hides the locate button and the map toolbar, and routes taps on the map and
        /// on pins to this fragment.
        /// </summary>
        public void OnMapReady(GoogleMap googleMap)
        {
            map = googleMap;
            if (map != null)
            {
                var permissionsService = MvvmCross.Mvx.IoCProvider.Resolve<TorteZa.Core.Services.IPermissionsService>();
                if (permissionsService != null && permissionsService.HasLocationPermission())
                {
                    map.MyLocationEnabled = true;
                }
                else
                {
                    map.MyLocationEnabled = false;
                }


                //Deshabilitar  botón de localizar la ubicación del usuario        
                map.UiSettings.MyLocationButtonEnabled = false;
                //Deshabilitar botones de abrir la app de mapas o navegador con esos markers
                map.UiSettings.MapToolbarEnabled = false;
                map.SetOnMapClickListener(this);
                map.SetOnMarkerClickListener(this);
            }

            // ShowMarkers, ShowPosition and ActualizarMarkerSeleccionado need the map, so applying
            // these bindings now that it is set feeds the view model's current values into setters
            // that can draw.
            var fluentBindingDescriptionSetFondoCard = this.CreateBindingSet<CuadroDentalMapaResultadoView, CuadroDentalMapaResultadoViewModel>();
            fluentBindingDescriptionSetFondoCard.Bind(this).For(v => v.Markers).To(vm => vm.Markers);
            fluentBindingDescriptionSetFondoCard.Bind(this).For(v => v.CentroMapa).To(vm => vm.CentroMapa);
            fluentBindingDescriptionSetFondoCard.Bind(this).For(v => v.MarkerSeleccionado).To(vm => vm.MarkerSeleccionado);
            fluentBindingDescriptionSetFondoCard.Apply();
        }


        /// <summary>
        /// Gives the orange pin to the marker whose Tag equals the selected Id, only when its
        /// Seleccionado flag is set, and green to every other pin, then zooms to level 15 on it.
        /// With pins A, B, C and B selected with Seleccionado true, B turns orange, A and C green
        /// and the camera flies to B; with Seleccionado false all stay green and the camera stays
        /// put.
        /// </summary>
        void ActualizarMarkerSeleccionado()
        {
            if (MarkerSeleccionado != null)
            {
                if (this.markers != null)
                {
                    LatLng position = null;
                    foreach (var marker in this.markers)
                    {
                        if ((string)marker.Tag == MarkerSeleccionado.Id && MarkerSeleccionado.Seleccionado)
                        {
                            marker.SetIcon(bitmapCyvelinNaranja.Value);
                            position = new LatLng(MarkerSeleccionado.Posicion.Latitud, MarkerSeleccionado.Posicion.Longitud);
                        }
                        else
                        {
                            marker.SetIcon(bitmapCyvelinVerde.Value);
                        }
                    }
                    if (position != null)
                    {
                        map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(position, 15));
                    }
                }
            }
            else
            {
                // With no selection every pin returns to green and the camera does not move.
                if (this.markers != null)
                {
                    foreach (var marker in this.markers)
                    {
                        marker.SetIcon(bitmapCyvelinVerde.Value);
                    }
                }
            }
        }


        /// <summary>
        /// Moves the camera for a new map center. A selected marker with Seleccionado set wins and
        /// is zoomed to at level 15; otherwise the view fits every marker plus the center, sized to
        /// the main display with 300 px padding. With no markers the bounds hold only the center
        /// point.
        /// </summary>
        void ShowPosition()
        {
            if (map == null || CentroMapa == null) { return; }

            if (MarkerSeleccionado != null && MarkerSeleccionado.Seleccionado)
            {
                map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(new LatLng(MarkerSeleccionado.Posicion.Latitud, MarkerSeleccionado.Posicion.Longitud), 15));
                return;
            }

            var currentPosition = new LatLng(CentroMapa.Latitud, CentroMapa.Longitud);
            var latLngBoundsBuilder = new LatLngBounds.Builder();

            foreach (var item in Markers ?? Enumerable.Empty<CuadroMedicoMapaMarkerViewModel>())
            {
                var position = new LatLng(item.Posicion.Latitud, item.Posicion.Longitud);
                latLngBoundsBuilder.Include(position);
            }

            if (currentPosition != null)
            {
                latLngBoundsBuilder.Include(currentPosition);
            }

            var bounds = latLngBoundsBuilder.Build();
            var displayInfo = Microsoft.Maui.Devices.DeviceDisplay.MainDisplayInfo;
            var cameraUpdate = CameraUpdateFactory.NewLatLngBounds(bounds, (int)displayInfo.Width, (int)displayInfo.Height, 300);
            map.AnimateCamera(cameraUpdate);
        }

        /// <summary>
        /// Clears the map and recreates all pins, so the markers list is always rebuilt together
        /// with the map's own markers. A null or empty Markers returns after clearing.
        /// </summary>
        void ShowMarkers()
        {
            map?.Clear();
            if (map == null || Markers == null || Markers.Count == 0) { return; }

            // The icons are built again for each redraw and rendered only when the first pin asks
            // for one.
            bitmapCyvelinVerde = new Lazy<BitmapDescriptor>(() => VectorToBipMap(Resource.Drawable.pin_cyvelin));
            bitmapCyvelinNaranja = new Lazy<BitmapDescriptor>(() => VectorToBipMap(Resource.Drawable.pin_cyvelin_click));

            markers = new List<Marker>();
            var latLngBoundsBuilder = new LatLngBounds.Builder();

            foreach (var item in Markers)
            {
                BitmapDescriptor bitmapCyvelin;
                // Same rule as ActualizarMarkerSeleccionado: orange only when the Id matches and
                // Seleccionado is set.
                if (_markerSeleccionado != null && item.Id == _markerSeleccionado.Id && _markerSeleccionado.Seleccionado)
                {
                    bitmapCyvelin = bitmapCyvelinNaranja.Value;
                }
                else
                {
                    bitmapCyvelin = bitmapCyvelinVerde.Value;
                }

                var position = new LatLng(item.Posicion.Latitud, item.Posicion.Longitud);
                latLngBoundsBuilder.Include(position);

                var marker = map.AddMarker(new MarkerOptions()
                    .Draggable(false)
                    .SetPosition(position)
                    .SetIcon(bitmapCyvelin)
                    .SetTitle(item.Titulo)
                    );

                // The Id in Tag is how OnMarkerClick and ActualizarMarkerSeleccionado map a pin
                // back to its item.
                marker.Tag = item.Id;
                markers.Add(marker);
            }

            var bounds = latLngBoundsBuilder.Build();
            var displayInfo = Microsoft.Maui.Devices.DeviceDisplay.MainDisplayInfo;
            // These bounds cover only the pins, unlike ShowPosition which also includes the map
            // center, and use 200 px padding.
            var cameraUpdate = CameraUpdateFactory.NewLatLngBounds(bounds, (int)displayInfo.Width, (int)displayInfo.Height, 200);

            map.AnimateCamera(cameraUpdate);
        }

        /// <summary>
        /// Sends the pin's Id to the view model; returning true consumes the click, so the map
        /// skips its default centering on the pin and its info window.
        /// </summary>
        public bool OnMarkerClick(Marker marker)
        {
            ViewModel.SeleccionarMarkerCommand.Execute((string)marker.Tag);
            return true;
        }

        /// <summary>
        /// A map tap runs MiPosicionCommand, with an empty string, only while the view model has a
        /// selected position; any other tap is ignored.
        /// </summary>
        public void OnMapClick(LatLng point)
        {
            if (ViewModel.PosicionSeleccionada != null)
            {
                ViewModel.MiPosicionCommand.Execute(string.Empty);
            }
        }

        #region ITextWatcher impl
        public void AfterTextChanged(IEditable s)
        {

        }

        public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
        {

        }

        /// <summary>
        /// Every edit sends the whole current text to BuscarTextoCommand; the results come back
        /// through the Sugerencias binding.
        /// </summary>
        public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
        {
            ViewModel?.BuscarTextoCommand.Execute(s.ToString());
        }

        /// <summary>
        /// The position is bounds-checked before it indexes Sugerencias, so a click that no longer
        /// matches an entry is ignored.
        /// </summary>
        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            if (Sugerencias != null)
            {
                if (position >= 0 && position < Sugerencias.Count)
                {
                    ViewModel?.SeleccionarSugerenciaCommand.Execute(Sugerencias[position]);
                }
            }
        }
        #endregion


        /// <summary>
        /// Relays carousel swipes to the view model: the selected page index is read as an index
        /// into the marker list captured at registration, the same list given to the pager adapter,
        /// and that marker's Id goes to SeleccionarMarkerCommand. With the parameterless
        /// constructor both fields stay null and page changes do nothing.
        /// </summary>
        internal class ViewPagerCuadroDentalMapaOnPageChangeCallback : ViewPager2.OnPageChangeCallback
        {
            IList<CuadroMedicoMapaMarkerViewModel> markers;
            CuadroDentalMapaResultadoViewModel _cuadroDentalMapaResultadoViewModel;
            public ViewPagerCuadroDentalMapaOnPageChangeCallback() { }

            public ViewPagerCuadroDentalMapaOnPageChangeCallback(IList<CuadroMedicoMapaMarkerViewModel> markers, CuadroDentalMapaResultadoViewModel cuadroDentalMapaResultadoViewModel)
            {
                this.markers = markers;
                _cuadroDentalMapaResultadoViewModel = cuadroDentalMapaResultadoViewModel;
            }

            public override void OnPageSelected(int position)
            {
                base.OnPageSelected(position);

                if (markers != null)
                {
                    if (_cuadroDentalMapaResultadoViewModel != null)
                    {
                        if (_cuadroDentalMapaResultadoViewModel != null)
                        {
                            var item = markers[position];
                            if (item != null)
                            {
                                _cuadroDentalMapaResultadoViewModel.SeleccionarMarkerCommand.Execute(item.Id);
                            }
                        }
                    }
                }
            }
        }
    }
}
