/*
 * Shows search results as markers on a map, together with a swipeable card carousel and a place
 * search box, and keeps the highlighted marker, the carousel page and the camera in step. Bound
 * properties drive the drawing: Markers redraws the map markers and rebuilds the pager, CentroMapa
 * moves the camera, PosicionSeleccionada redraws the markers, and MarkerSeleccionado recolours
 * them. A marker tap or a page swipe runs SeleccionarMarkerCommand with the marker Id. When the
 * view model then changes MarkerSeleccionado, the change arrives through the binding and, between
 * OnResume and OnPause, through the PropertyChanged handler, which moves the carousel to the
 * matching page. The markers list and both lazy icons are created in ShowMarkers and read by
 * ActualizarMarkerSeleccionado.
 */
using _Microsoft.Android.Resource.Designer;
using AndroidX.ViewPager2.Widget;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Runtime;
using Android.Views;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views.Main.HomeResume.Adapters;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Plugin.CurrentActivity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using static Android.Gms.Maps.GoogleMap;

using Android.Graphics;
using static Android.Gms.Maps.CameraUpdateFactory;
using MvvmCross.Plugin.Color.Platforms.Android;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Widget;
using AndroidX.Core.Content;
using TorteZa.Core.Services;

namespace TorteZa.Droid.Views
{

    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.page_container_principal, true)]
    [Register("torteza.droid.views.CuadroMedicoMapaResultadoView")]
    public class CuadroMedicoMapaResultadoView : BaseFragment<CuadroMedicoMapaResultadoViewModel>, IOnMapReadyCallback, IOnMarkerClickListener, IOnMapClickListener, ITextWatcher, AdapterView.IOnItemClickListener
    {
        private SupportMapFragment mapFragment;
        private GoogleMap map;
        /// <summary>
        /// Google Maps markers created by the last ShowMarkers call, each tagged with its
        /// view-model Id; the list is null until markers are first drawn.
        /// </summary>
        private List<Marker> markers;
        /// <summary>
        /// Icons for normal and highlighted markers; they are replaced on every ShowMarkers call
        /// and rasterised only when first read.
        /// </summary>
        private Lazy<BitmapDescriptor> bitmapCyvelinVerde;
        private Lazy<BitmapDescriptor> bitmapCyvelinNaranja;
        ViewPager2 vpMarker;
        AutoCompleteTextView tvSugerencias;
        

        protected override int FragmentId => Resource.Layout.cuadro_medico_mapa_resultado_view;

        protected CuadroMedicoMapaPagerRecyclerAdapter adapterMarker;
        private ViewPagerCuadroMedicoMapaOnPageChangeCallback markerPageChangeCallback;
        private IList<LocationSearchResult> _sugerencias;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            mapFragment = ChildFragmentManager.FindFragmentById(Resource.Id.map).JavaCast<SupportMapFragment>();
            // map stays null until OnMapReady runs, and ShowMarkers and ShowPosition return early
            // until then.
            mapFragment.GetMapAsync(this);

            vpMarker = view.FindViewById<ViewPager2>(Resource.Id.vpMarker);

            tvSugerencias = view.FindViewById<AutoCompleteTextView>(Resource.Id.tvSugerencias);
            tvSugerencias.Adapter = new SugerenciasArrayAdapter(Context, Resource.Layout.item_sugerencia);
            tvSugerencias.Threshold = 1;
            tvSugerencias.AddTextChangedListener(this);
            tvSugerencias.OnItemClickListener = this;

            // These bindings can fire before the map exists. The pager is still built from
            // Markers, while map drawing waits for the second binding set in OnMapReady.
            // Sugerencias and PosicionSeleccionada are bound only here.
            var set = this.CreateBindingSet<CuadroMedicoMapaResultadoView, CuadroMedicoMapaResultadoViewModel>();

            set.Bind(this).For(v => v.Markers).To(vm => vm.Markers);
            set.Bind(this).For(v => v.CentroMapa).To(vm => vm.CentroMapa);
            set.Bind(this).For(v => v.Sugerencias).To(vm => vm.Sugerencias);
            set.Bind(this).For(v => v.PosicionSeleccionada).To(vm => vm.PosicionSeleccionada);
            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Subscribing here and unsubscribing in OnPause keeps a single handler attached while
            // the fragment is visible. Without the unsubscribe, each resume would add another
            // handler. The immediate refresh applies a selection made while the fragment was
            // paused.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            RefrescarItemSelectedCarrusel();
        }

        public override void OnPause()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.OnPause();
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.MarkerSeleccionado))
            {
                RefrescarItemSelectedCarrusel();
            }
        }

        /// <summary>
        /// Moves the carousel to the selected marker's page, found by its index in the view model's
        /// Markers; for example, selecting the third marker gives page 2. The CurrentItem
        /// comparison skips the call when a swipe already put the pager there, so a selection that
        /// started in OnPageSelected does not animate the pager a second time.
        /// </summary>
        private void RefrescarItemSelectedCarrusel()
        {
            if (ViewModel != null && ViewModel.MarkerSeleccionado != null && ViewModel.Markers != null && ViewModel.Markers.Any())
            {
                var page = ViewModel.Markers.IndexOf(ViewModel.MarkerSeleccionado);
                if (vpMarker.CurrentItem != page)
                    vpMarker.SetCurrentItem(page, true);
            }
        }

        /// <summary>
        /// Each call registers a fresh page callback and builds a new adapter over the given list,
        /// so a new Markers value fully replaces the carousel. With clipping off and three
        /// offscreen pages kept, neighbouring cards stay drawn at the edges. The transformer
        /// receives 8 dp and 16 dp converted to pixels.
        /// </summary>
        protected void SetUpBindableViewPagerMarkers(IList<CuadroMedicoMapaMarkerViewModel> markers)
        {
            vpMarker.SetClipToPadding(false);
            vpMarker.SetClipChildren(false);
            vpMarker.OffscreenPageLimit = 3;

            // This step is necessary to clear the PageChangeCallback if `SetUpBindableViewPagerMarkers` is called more than once.
            if (markerPageChangeCallback != null)
            {
                vpMarker.UnregisterOnPageChangeCallback(markerPageChangeCallback);
            }
            markerPageChangeCallback = new ViewPagerCuadroMedicoMapaOnPageChangeCallback(markers, ViewModel);

            vpMarker.RegisterOnPageChangeCallback(markerPageChangeCallback);

            var offsetPx = DimensionHelper.DipToPx(Context, 8f);
            var pageTximePx = DimensionHelper.DipToPx(Context, 16f);

            CarrouselPage2Transformer pageTransformer = new CarrouselPage2Transformer(offsetPx, pageTximePx);
            vpMarker.SetPageTransformer(pageTransformer);

            // Set Adapter
            adapterMarker = new CuadroMedicoMapaPagerRecyclerAdapter(Context, (IMvxAndroidBindingContext)BindingContext);
            adapterMarker.ItemsSource = markers;
            vpMarker.Adapter = adapterMarker;
        }

        /// <summary>
        /// Turns a swipe into a selection. The selected page index is used directly as an index
        /// into the same list given to the adapter, and that item's Id goes to
        /// SeleccionarMarkerCommand. The parameterless constructor leaves both fields null, so
        /// OnPageSelected then does nothing.
        /// </summary>
        internal class ViewPagerCuadroMedicoMapaOnPageChangeCallback : ViewPager2.OnPageChangeCallback
        {
            public ViewPagerCuadroMedicoMapaOnPageChangeCallback()
            {
            }
            public ViewPagerCuadroMedicoMapaOnPageChangeCallback(IList<CuadroMedicoMapaMarkerViewModel> markers, CuadroMedicoMapaResultadoViewModel cuadroMedicoMapaResultadoViewModel)
            {
                this.markers = markers;
                this._cuadroMedicoMapaResultadoViewModel = cuadroMedicoMapaResultadoViewModel;
            }

            public override void OnPageSelected(int position)
            {
                base.OnPageSelected(position);
                if (markers != null && _cuadroMedicoMapaResultadoViewModel != null && _cuadroMedicoMapaResultadoViewModel != null)
                {
                    var markerSeleccionado = markers[position];
                    if (markerSeleccionado != null)
                    {
                        _cuadroMedicoMapaResultadoViewModel.SeleccionarMarkerCommand.Execute(markerSeleccionado.Id);
                    }
                }
            }

            private IList<CuadroMedicoMapaMarkerViewModel> markers;
            private CuadroMedicoMapaResultadoViewModel _cuadroMedicoMapaResultadoViewModel;
        }

        /// <summary>
        /// Only a non-null, non-empty list redraws the map markers and rebuilds the carousel; a
        /// null or empty value keeps the previous markers and pages on screen.
        /// </summary>
        public IList<CuadroMedicoMapaMarkerViewModel> Markers
        {
            get => _markers;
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

        public IList<LocationSearchResult> Sugerencias
        {
            get => _sugerencias;
            set
            {
                _sugerencias = value;
                UpdateSugerencias();
            }
        }

        /// <summary>
        /// Clears the adapter and adds each suggestion's Descripcion in list order, the order
        /// OnItemClick indexes by. A null list only clears the adapter.
        /// </summary>
        void UpdateSugerencias()
        {
            if (Sugerencias != null)
            {
                (tvSugerencias.Adapter as SugerenciasArrayAdapter).Clear();
                foreach (var sugerencia in Sugerencias)
                {
                    (tvSugerencias.Adapter as SugerenciasArrayAdapter).Add(sugerencia.Descripcion);
                }
                (tvSugerencias.Adapter as SugerenciasArrayAdapter).NotifyDataSetChanged();
                tvSugerencias.SetCustomTextFont(Context);
            }
            else
            {
                if (tvSugerencias.Adapter != null)
                {
                    (tvSugerencias.Adapter as SugerenciasArrayAdapter).Clear();
                    tvSugerencias.SetCustomTextFont(Context);
                }
            }
        }



        private IList<CuadroMedicoMapaMarkerViewModel> _markers;

        public MapaPosicion CentroMapa
        {
            get => _centroMapa;
            set
            {
                _centroMapa = value;
                ShowPosition();
            }
        }

        private MapaMarker _PosicionSeleccionada;
        /// <summary>
        /// Any assignment, null included, redraws every marker through ShowMarkers, which also
        /// refits the camera around them.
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

        private MapaPosicion _centroMapa;

        private CuadroMedicoMapaMarkerViewModel _markerSeleccionado;
        /// <summary>
        /// Set by the binding from OnMapReady; each value recolours the existing map markers
        /// without recreating them.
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


        /// <summary>
        /// Rasterises the given vector drawable at its intrinsic size into a bitmap for a marker
        /// icon; the bounds must be set because a drawable only paints within them.
        /// </summary>
        private BitmapDescriptor VectorToBipMap(int id)
        {
            Drawable drawable = AndroidX.Core.Content.Resources.ResourcesCompat.GetDrawable(Context.Resources, id, null);
            // Creamos el bitmap
            Bitmap bitmap = Bitmap.CreateBitmap(drawable.IntrinsicWidth, drawable.IntrinsicHeight, Bitmap.Config.Argb8888);
            // Preparamos el canvas sobre el que vamos a dibujar el vector a nuevo bitmap
            Canvas canvas = new Canvas(bitmap);
            // Establecemos los bounds (IMPRESCINDIBLE!)
            drawable.SetBounds(0, 0, canvas.Width, canvas.Height);
            // Dibujamos el vector sobre el canvas
            drawable.Draw(canvas);
            // Añadimos el bitmap al Marker de GoogleMaps
            return BitmapDescriptorFactory.FromBitmap(bitmap);
        }

        public void OnMapReady(GoogleMap googleMap)
        {
            map = googleMap;

            if (map != null)
            {
                var svc = Mvx.IoCProvider.Resolve<IPermissionsService>();
                if (svc != null && svc.HasLocationPermission()) map.MyLocationEnabled = true; else map.MyLocationEnabled = false;
                map.UiSettings.MyLocationButtonEnabled = false;
                map.UiSettings.MapToolbarEnabled = false;
                map.SetOnMapClickListener(this);
                map.SetOnMarkerClickListener(this);
            }

            // Applying this second set after map is assigned pushes the current values again, so
            // Markers and CentroMapa, which skipped drawing while map was null, now draw.
            // MarkerSeleccionado is bound only here.
            var set = this.CreateBindingSet<CuadroMedicoMapaResultadoView, CuadroMedicoMapaResultadoViewModel>();
            set.Bind(this).For(v => v.Markers).To(vm => vm.Markers);
            set.Bind(this).For(v => v.CentroMapa).To(vm => vm.CentroMapa);
            set.Bind(this).For(v => v.MarkerSeleccionado).To(vm => vm.MarkerSeleccionado);
            set.Apply();

        }

        /// <summary>
        /// Compares each map marker's Tag with the selected Id. The match gets bitmapCyvelinNaranja
        /// and all other markers get bitmapCyvelinVerde. The camera zooms to level 15 on the
        /// selected marker only when one matched and its Seleccionado flag is set. With no
        /// selection, every marker gets bitmapCyvelinVerde. A non-null markers list means
        /// ShowMarkers has already created both lazy icons.
        /// </summary>
        private void ActualizarMarkerSeleccionado()
        {
            if (MarkerSeleccionado != null)
            {
                if (markers != null)
                {
                    LatLng point = null;
                    foreach (var marker in markers)
                    {
                        if ((string)marker.Tag == MarkerSeleccionado.Id && MarkerSeleccionado.Seleccionado)
                        {
                            marker.SetIcon(bitmapCyvelinNaranja.Value);
                            point = new LatLng(MarkerSeleccionado.Posicion.Latitud, MarkerSeleccionado.Posicion.Longitud);
                        }
                        else
                        {
                            marker.SetIcon(bitmapCyvelinVerde.Value);
                        }
                    }
                    if (point != null)
                        map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(point, 15));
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

        /// <summary>
        /// With a PosicionSeleccionada whose Seleccionado flag is set, the camera zooms to it at
        /// level 15. Otherwise it fits a box around every marker plus CentroMapa into the display
        /// size, with 300 px padding. For example, markers in two towns and a centre in a third
        /// give bounds spanning all three.
        /// </summary>
        private void ShowPosition()
        {
            if (map == null || CentroMapa == null) return;
            if (PosicionSeleccionada != null && PosicionSeleccionada.Seleccionado)
            {
                map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(new LatLng(PosicionSeleccionada.Posicion.Latitud, PosicionSeleccionada.Posicion.Longitud), 15));
            }
            else
            {
                var posicion = new LatLng(CentroMapa.Latitud, CentroMapa.Longitud);
                var bounds = new LatLngBounds.Builder();
                if (Markers != null)
                {
                    foreach (CuadroMedicoMapaMarkerViewModel marker in Markers)
                    {
                        var miUbicacion = new LatLng(marker.Posicion.Latitud, marker.Posicion.Longitud);
                        bounds.Include(miUbicacion);
                    }
                }
                if (posicion != null)
                    bounds.Include(posicion);
                // Build needs at least one included point, and CentroMapa is always included here,
                // so an empty marker list still yields valid bounds.
                var bound = bounds.Build();
                var displayMetrics = Microsoft.Maui.Devices.DeviceDisplay.MainDisplayInfo;
                CameraUpdate cu = CameraUpdateFactory.NewLatLngBounds(bound, (int)displayMetrics.Width, (int)displayMetrics.Height, 300);
                map.AnimateCamera(cu);
            }
        }

        /// <summary>
        /// Redraws from scratch: it clears the map, makes new lazy icons and a new markers list,
        /// and adds one marker per view-model item. It then fits the camera around them all with
        /// 200 px padding. The highlighted icon is used only for the item whose Id matches
        /// _markerSeleccionado while its Seleccionado flag is set.
        /// </summary>
        private void ShowMarkers()
        {
            if (map == null || Markers == null || Markers.Count == 0) return;
            map.Clear();

            bitmapCyvelinVerde = new Lazy<BitmapDescriptor>(() => VectorToBipMap(Resource.Drawable.ic_favorite_marker));
            bitmapCyvelinNaranja = new Lazy<BitmapDescriptor>(() => VectorToBipMap(Resource.Drawable.ic_favorite_marker_select));

            markers = new List<Marker>();

            var bounds = new LatLngBounds.Builder();

            foreach (var marker in Markers)
            {
                var icon = bitmapCyvelinVerde.Value;
                if (_markerSeleccionado != null && marker.Id == _markerSeleccionado.Id && _markerSeleccionado.Seleccionado)
                {
                    icon = bitmapCyvelinNaranja.Value;
                }

                var miUbicacion = new LatLng(marker.Posicion.Latitud, marker.Posicion.Longitud);
                bounds.Include(miUbicacion);
                var googleMarker = map.AddMarker(new MarkerOptions()
                    .Draggable(false)
                    .SetPosition(miUbicacion)
                    .SetIcon(icon).SetTitle(marker.Titulo));

                // The Tag carries the Id that OnMarkerClick and ActualizarMarkerSeleccionado cast
                // back to string to find the view-model item.
                googleMarker.Tag = marker.Id;

                markers.Add(googleMarker);
            }

            var bound = bounds.Build();
            var displayMetrics = Microsoft.Maui.Devices.DeviceDisplay.MainDisplayInfo;
            CameraUpdate cu = CameraUpdateFactory.NewLatLngBounds(bound, (int)displayMetrics.Width, (int)displayMetrics.Height, 200);
            map.AnimateCamera(cu);
        }

        public bool OnMarkerClick(Marker marker)
        {
            // Passes the tapped marker's Id to the view model rather than highlighting it here;
            // returning true suppresses the map's default info window and centring.
            ViewModel.SeleccionarMarkerCommand.Execute((string)marker.Tag);
            return true;
        }

        public void OnMapClick(LatLng point)
        {
            // Map taps run MiPosicionCommand only while the view model holds a
            // PosicionSeleccionada.
            if (ViewModel.PosicionSeleccionada != null)
                ViewModel.MiPosicionCommand.Execute(string.Empty);
        }

        public void AfterTextChanged(IEditable s)
        {
        }

        public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
        {
        }

        public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
        {
            // Every text change sends the full current text to the search command.
            ViewModel?.BuscarTextoCommand.Execute(s.ToString());
        }

        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            // Ignores a null list and out-of-range positions; for example, position 2 is dropped
            // when there are two suggestions.
            if (Sugerencias != null && position >= 0 && position < Sugerencias.Count)
            {
                ViewModel?.SeleccionarSugerenciaCommand.Execute(Sugerencias[position]);
            }
        }
    }
}
