/*
 * Activity that shows offices as markers on a Google Map, with a place search box and device
 * location tracking. The view model's OfficeLocations is bound to NearOfficesHelper, and its
 * setter calls ShowMarkers, which redraws every marker and may move the camera. Camera move
 * reasons are stored by OnCameraMoveStarted; after a user gesture, OnCameraIdle reloads offices
 * around the new centre. A redraw caused by that reload keeps the user's camera unless forceUpdate
 * is set. Fused location updates are registered in OnResume and removed in OnPause. The first
 * successful registration seeds the view model with the last known location.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.Database;
using Android.Gms.Location;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Locations;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Content.Resources;
using AndroidX.CursorAdapter.Widget;
using AndroidX.Fragment.App;
using TorteZa.Core;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Helpers;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using SearchView = AndroidX.AppCompat.Widget.SearchView;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// SingleTask keeps one instance, and the listed configuration changes are handled without
    /// recreating the activity, which is locked to portrait.
    /// </summary>
    [Activity(LaunchMode = LaunchMode.SingleTask, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    [MetaData("android.app.default_searchable", Value = "com.torteza.droid.TalvotixSearchActivity")]
    public class OficinasView : BaseToolbarActivity<OficinasViewModel>, IOnMapReadyCallback, GoogleMap.IOnCameraIdleListener, GoogleMap.IOnCameraMoveStartedListener, IOnLocationChangeListener
    {
        SupportMapFragment mapFragment;

        GoogleMap map;
        OficinasInfoWindow myInfoWindow;

        SearchView searchView;
        IMenuItem searchMenuItem;
        /// <summary>
        /// Rebuilt on every ShowMarkers call: the offices sorted by distance come first, and the
        /// device pin, if any, is added last.
        /// </summary>
        List<Marker> markers;
        ImageButton ibtMapa;
        View mapView;

        /// <summary>
        /// ShowMarkers draws nothing while this is null. It is set by InitializeFirstTime, the map
        /// button, a suggestion click or a user pan.
        /// </summary>
        private MapaPosicion DisplayedPosition;
        private MapaPosicion CurrentDevicePosition;
        private MapaPosicion CurrentSearchPosition;

        /// <summary>
        /// When true, ShowMarkers recentres the camera even after a gesture or API move. It is
        /// cleared only after a camera animation starts without throwing.
        /// </summary>
        private bool forceUpdate = false;
        /// <summary>
        /// Caps how many leading markers, which are the nearest offices, are fitted into the camera
        /// bounds.
        /// </summary>
        private const int MAX_MARKERS_IN_ZOOMED_RECT = 15;

        private bool firstExecution = true;
        /// <summary>
        /// Holds a CameraMovementReasons value; it stays -1 until the camera first moves.
        /// </summary>
        private int whoMovedTheCamera = -1;
        IFusedLocationProviderClient fusedProviderClient;
        FusedLocationProviderCallback locationCallback;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            this.progressBarResourceColor = Resource.Color.globalBlue;
            SetContentView(Resource.Layout.OficinasView);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            ibtMapa = FindViewById<ImageButton>(Resource.Id.ibt_mapa);
            searchView = FindViewById<SearchView>(Resource.Id.inputBuscarLocalidad);

            // GetMapAsync calls OnMapReady later, so map stays null until then and ShowMarkers
            // returns early in the meantime.
            mapFragment = (SupportMapFragment)this.SupportFragmentManager.FindFragmentById(Resource.Id.map);
            mapFragment.GetMapAsync(this);
            mapView = mapFragment.View;

            var set = this.CreateBindingSet<OficinasView, OficinasViewModel>();
            // Each change to OfficeLocations is pushed through the NearOfficesHelper setter, which
            // redraws the markers.
            set.Bind(this).For(v => v.NearOfficesHelper).To(vm => vm.OfficeLocations);
            set.Apply();
            // Creates the location client only if permission is already granted. Otherwise
            // OnRequestPermissionsResult creates it once the user grants access.
            InitializeLocationManager();
        }

        protected override async void OnResume()
        {
            base.OnResume();

            // Handlers are attached here and detached in OnPause, so each resume adds them exactly
            // once.
            ibtMapa.Click += IbtMapa_Click;
            InicializarSearchView();

            searchView.QueryTextSubmit += SearchView_QueryTextSubmit;
            searchView.QueryTextChange += SearchView_QueryTextChange;
            searchView.SuggestionClick += SearchView_SuggestionClick;
            searchView.SuggestionSelect += SearchView_SuggestionSelect;

            // Focus is cleared only after the location request finishes, so the keyboard does not
            // open on arrival.
            await RequestLocationUpdates();
            searchView.ClearFocus();
        }

        protected override void OnPause()
        {
            base.OnPause();

            ibtMapa.Click -= IbtMapa_Click;

            searchView.QueryTextSubmit -= SearchView_QueryTextSubmit;
            searchView.QueryTextChange -= SearchView_QueryTextChange;
            searchView.SuggestionClick -= SearchView_SuggestionClick;
            searchView.SuggestionSelect -= SearchView_SuggestionSelect;

            RemoveLocationUpdates();
        }

        #region Permisos y Actualización de posición

        /// <summary>
        /// Without permission, both fields stay null, and the request and removal methods check for
        /// that before using them.
        /// </summary>
        private void InitializeLocationManager()
        {
            if (AreLocationPermissionsGranted())
            {
                fusedProviderClient = LocationServices.GetFusedLocationProviderClient(this);
                locationCallback = new FusedLocationProviderCallback(this);
            }
        }

        private bool AreLocationPermissionsGranted()
        {
            // The service is resolved on every call, and a missing service counts as no
            // permission.
            var permissionsService = Mvx.IoCProvider.Resolve<IPermissionsService>();
            return (permissionsService?.HasLocationPermission() ?? false);
        }
        #endregion

        private void InicializarSearchView()
        {
            var searchManager = SearchManager.FromContext(this);
            var searchableInfo = searchManager.GetSearchableInfo(ComponentName);
            searchView.SetSearchableInfo(searchableInfo);
            // The submit button is hidden because suggestions are fetched while typing.
            searchView.SubmitButtonEnabled = false;

            searchView.SetIconifiedByDefault(false);
            searchView.ClearFocus();
            var txtBuscador = (TextView)searchView.FindViewById(Resource.Id.search_src_text);
            txtBuscador.SetTextColor(Android.Graphics.Color.White);

            var closeButton = (ImageView)searchView.FindViewById(Resource.Id.search_close_btn);
            closeButton.SetImageDrawable(ResourcesCompat.GetDrawable(Resources, Resource.Drawable.icon_close, null));
            closeButton.SetBackgroundColor(Android.Graphics.Color.White);
            closeButton.SetColorFilter(Android.Graphics.Color.White);

            var searchAutoComplete = (SearchView.SearchAutoComplete)searchView.FindViewById(Resource.Id.search_src_text);
            // The hint colour uses alpha 60 out of 255, so it shows as a faint version of the
            // given colour.
            searchAutoComplete.SetHintTextColor(Android.Graphics.Color.Argb(60, 245, 248, 250));
            searchAutoComplete.SetTextColor(Android.Graphics.Color.White);
        }

        private async Task RequestLocationUpdates()
        {
            try
            {
                if (AreLocationPermissionsGranted() && fusedProviderClient != null)
                {
                    // Asks for high-accuracy fixes; the intervals are in milliseconds.
                    LocationRequest locationRequest = new LocationRequest()
                    .SetPriority(LocationRequest.PriorityHighAccuracy)
                    .SetInterval(500)
                    .SetFastestInterval(1000);

                    await fusedProviderClient.RequestLocationUpdatesAsync(locationRequest, locationCallback, null);

                    // First-time setup runs once per activity instance and only after updates have
                    // been registered. If permission is missing at first, it waits until a later
                    // call succeeds.
                    if (firstExecution)
                    {
                        await InitializeFirstTime();
                        firstExecution = false;
                    }
                }
            }
            catch (Java.Lang.SecurityException ex)
            {
                bool permited = AreLocationPermissionsGranted();
            }
        }

        /// <summary>
        /// Passes the last known location, or null when location services are off, no fix exists or
        /// the lookup throws. It then copies the view model's chosen position into
        /// DisplayedPosition. Raising OfficeLocations afterwards re-pushes the list through the
        /// binding, so ShowMarkers runs again now that DisplayedPosition is no longer null. Always
        /// returns true.
        /// </summary>
        private async Task<bool> InitializeFirstTime()
        {
            MapaPosicion localizacion = null;
            if (CheckLocationServicesEnabled())
            {
                try
                {
                    var location = await fusedProviderClient.GetLastLocationAsync();
                    if (location != null)
                    {
                        localizacion = new MapaPosicion() { Latitud = location.Latitude, Longitud = location.Longitude };
                    }
                }
                catch { }
            }
            await ViewModel.InitFirstTime(localizacion);
            DisplayedPosition = ViewModel.CurrentPosition;
            ViewModel?.RaisePropertyChanged(nameof(ViewModel.OfficeLocations));

            return true;
        }

        private void RemoveLocationUpdates()
        {
            if (AreLocationPermissionsGranted() && fusedProviderClient != null)
            {
                try
                {
                    fusedProviderClient.RemoveLocationUpdates(locationCallback);
                }
                catch
                {
                    // Casilla bug cuando no hay Updates. No capturamos ni registramos nada ya que no hay ningún problema asociado.
                }
            }
        }

        /// <summary>
        /// Clears the search text without submitting and recentres on the last device fix, which is
        /// still null if no update has arrived. forceUpdate makes the redraw that follows the
        /// near-me command move the camera even after a user pan.
        /// </summary>
        private void IbtMapa_Click(object sender, EventArgs e)
        {
            if (CheckLocationServicesEnabled())
            {
                searchView.SetQuery("", false);
                ViewModel.CurrentPosition = this.CurrentDevicePosition;
                DisplayedPosition = this.CurrentDevicePosition;
                forceUpdate = true;
                ViewModel.NearMeOfficesCommand.Execute(null);
            }
            else ViewModel.ShowUbicacionNoActiva();
        }

        /// <summary>
        /// Counts location as available when either the GPS or the network provider is enabled.
        /// </summary>
        private bool CheckLocationServicesEnabled()
        {
            LocationManager locationManager = (LocationManager)GetSystemService(LocationService);
            return locationManager.IsProviderEnabled(LocationManager.GpsProvider) || locationManager.IsProviderEnabled(LocationManager.NetworkProvider);
        }

        #region SearchView

        private void SearchView_SuggestionSelect(object sender, SearchView.SuggestionSelectEventArgs e)
        {
            // Marking the event handled stops the SearchView's default handling of the selection.
            e.Handled = true;
            var c = ((MyCursorAdapter)this.searchView.SuggestionsAdapter).GetSuggestionItem(e.Position);
        }

        private async void SearchView_QueryTextSubmit(object sender, SearchView.QueryTextSubmitEventArgs e)
        {
            e.Handled = true;
            // Only queries longer than four characters fetch suggestions: "Madri" (5) loads them,
            // while "Mad" clears the adapter. A null result leaves the previous adapter in place.
            if (searchView.Query.Length > 4)
            {
                var sugerencias = await ViewModel.GetSuggestionsForSearchQuery(searchView.Query);
                if (sugerencias != null)
                {
                    // A new suggestion database and cursor adapter are built for every fetch.
                    var database = new OficinasSuggestionDatabase(this);
                    database.AddItems(sugerencias);
                    var c = database.GetCursor();
                    searchView.SuggestionsAdapter = new MyCursorAdapter(this, c);
                }
            }
            else searchView.SuggestionsAdapter = null;
        }

        /// <summary>
        /// Treats the clicked row position as an index into ViewModel.SearchResult, so the rows
        /// must be in the same order as that list. forceUpdate makes the resulting redraw recentre
        /// the camera. SetQuery with false shows the chosen text without submitting it again.
        /// </summary>
        private void SearchView_SuggestionClick(object sender, SearchView.SuggestionClickEventArgs e)
        {
            e.Handled = true;
            forceUpdate = true;
            this.CloseSoftKeyboard(true);

            var nuevaBusqueda = ViewModel.SearchResult[e.Position];
            searchView.SetQuery(nuevaBusqueda.Descripcion, false);

            CurrentSearchPosition = new MapaPosicion() { Latitud = nuevaBusqueda.Latitude, Longitud = nuevaBusqueda.Longitude };
            DisplayedPosition = CurrentSearchPosition;
            ViewModel.SearchResultSelectedCommand.Execute(nuevaBusqueda);
        }

        /// <summary>
        /// Same length rule and adapter rebuild as on submit, but this runs on every text change.
        /// </summary>
        private async void SearchView_QueryTextChange(object sender, SearchView.QueryTextChangeEventArgs e)
        {
            if (e.NewText.Length > 4)
            {
                var sugerencias = await ViewModel.GetSuggestionsForSearchQuery(e.NewText);
                if (sugerencias != null)
                {
                    var database = new OficinasSuggestionDatabase(this);
                    database.AddItems(sugerencias);
                    var c = database.GetCursor();
                    searchView.SuggestionsAdapter = new MyCursorAdapter(this, c);
                }
            }
            else searchView.SuggestionsAdapter = null;
        }

        #endregion

        /// <summary>
        /// Starts the system search with a "search" flag in the app data, then returns true to
        /// report the request as handled.
        /// </summary>
        public override bool OnSearchRequested()
        {
            Bundle appData = new Bundle();
            appData.PutBoolean("search", true);
            this.StartSearch(null, false, appData, false);
            return true;
        }

        #region Mapa

        /// <summary>
        /// Stores the map, registers the info-window and camera listeners, and hides the built-in
        /// my-location layer and button. If offices were bound before the map was ready, the
        /// earlier ShowMarkers call returned early, so they are drawn here.
        /// </summary>
        public void OnMapReady(GoogleMap googleMap)
        {
            this.map = googleMap;

            if (map != null)
            {
                // Marker titles are office Ids set in ShowMarkers, so a tapped info window opens
                // that office's detail.
                map.InfoWindowClick += (sender, e) =>
                {
                    if (e?.Marker != null)
                        ViewModel?.NavigateToOficinaDetail(e.Marker.Title);
                };
                map.MyLocationEnabled = false;
                if (map.UiSettings != null)
                    map.UiSettings.MyLocationButtonEnabled = false;

                map.SetOnCameraMoveStartedListener(this);
                map.SetOnCameraIdleListener(this);

                // Looks up child views by numeric id inside the map fragment's view. If found, it
                // aligns the second one to the parent's top with margins of 0, 30, 30 and 30 px
                // for left, top, right and bottom.
                View locationButton = mapView?.FindViewById(int.Parse("1"));
                if (locationButton?.Parent != null)
                {
                    View rlp = ((View)locationButton.Parent).FindViewById(int.Parse("4"));
                    if (rlp?.LayoutParameters != null)
                    {
                        RelativeLayout.LayoutParams rlps = (RelativeLayout.LayoutParams)rlp.LayoutParameters;
                        if (rlps != null)
                        {
                            rlps.AddRule(LayoutRules.AlignParentTop, 1);
                            rlps.AddRule(LayoutRules.AlignParentBottom, 0);
                            rlps.SetMargins(0, 30, 30, 30);
                        }
                    }
                }
            }

            if (ViewModel != null)
            {						
				// Si ya hay datos se repintan tras el reset del fragmento.
				if (ViewModel?.OfficeLocations != null && ViewModel.OfficeLocations.Any())
                    this.ShowMarkers(ViewModel.OfficeLocations);
            }
        }

        /// <summary>
        /// Only the location request code is handled. When permission is granted, this creates the
        /// client and starts updates without awaiting them.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            switch (requestCode)
            {
				case PermissionsService.RequestLocationId:
					if (grantResults.Length > 0 && grantResults[0] == Android.Content.PM.Permission.Granted)
					{
						this.InitializeLocationManager();
						this.RequestLocationUpdates();
					}
					break;
            }
        }

        /// <summary>
        /// Returns early when map, list or DisplayedPosition is null. Otherwise it clears the map,
        /// which also removes the previous device pin, and rebuilds the markers and the info-window
        /// adapter from the offices sorted by ascending Distancia.
        /// </summary>
        private void ShowMarkers(List<Oficina> oficinas)
        {
            if (map == null || oficinas == null || DisplayedPosition == null)
                return;

            var listaOficinas = oficinas.OrderBy(x => x.Distancia).ToList();

            this.map.Clear();
            this.markers = new List<Marker>();
            myInfoWindow = new OficinasInfoWindow(this, listaOficinas);
            this.map.SetInfoWindowAdapter(this.myInfoWindow);

            foreach (var oficina in listaOficinas)
            {
                var markerDrawable = MapsHelper.GetMarkerDrawableForOficina(oficina.Categoria);
                Bitmap iconMarker = Bitmap.CreateScaledBitmap(((BitmapDrawable)GetDrawable(markerDrawable)).Bitmap, 80, 80, false);
                var marker = map.AddMarker(new MarkerOptions()
                                    .Draggable(false)
                                    .SetPosition(new LatLng(oficina.Latitud, oficina.Longitud))
                                    .SetIcon(BitmapDescriptorFactory.FromResource(markerDrawable))
                                    .SetTitle(oficina.Id));
                this.markers.Add(marker);
            }

            // The device pin is last, so it falls inside the fitted bounds only when there are at
            // most 14 offices. For example, 20 offices plus the pin make 21 markers; n is 15, so
            // only the 15 nearest offices are fitted.
            if (CurrentDevicePosition != null)
            {
                var marker = this.map.AddMarker(new MarkerOptions()
                                    .Draggable(false)
                                    .SetPosition(new LatLng(CurrentDevicePosition.Latitud, CurrentDevicePosition.Longitud))
                                    .SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.ico_pin_ubicacion)));
                this.markers.Add(marker);
            }

            // The camera moves only when the last move was neither a user gesture nor an API
            // animation, or when forceUpdate is set. Animations started below are reported as
            // developer animations, so they do not block the next automatic fit.
            if ((whoMovedTheCamera != (int)CameraMovementReasons.GestureDetected && whoMovedTheCamera != (int)CameraMovementReasons.Api) || forceUpdate)
            {
                if (this.markers.Count > 1)
                {
                    double max_lat = 0;
                    double min_lat = 0;
                    double max_long = 0;
                    double min_long = 0;
                    int n = this.markers.Count < MAX_MARKERS_IN_ZOOMED_RECT ? this.markers.Count : MAX_MARKERS_IN_ZOOMED_RECT;
                    var markers = this.markers.GetRange(0, n);

                    // The first marker seeds both extremes. For latitudes 40.1, 40.3 and 40.2,
                    // min_lat ends at 40.1 and max_lat at 40.3.
                    for (int i = 0; i < n; i++)
                    {
                        if (i == 0)
                        {
                            max_lat = markers[i].Position.Latitude;
                            min_lat = markers[i].Position.Latitude;
                            max_long = markers[i].Position.Longitude;
                            min_long = markers[i].Position.Longitude;
                        }
                        else
                        {
                            max_lat = Math.Max(max_lat, markers[i].Position.Latitude);
                            min_lat = Math.Min(min_lat, markers[i].Position.Latitude);
                            max_long = Math.Max(max_long, markers[i].Position.Longitude);
                            min_long = Math.Min(min_long, markers[i].Position.Longitude);
                        }
                    }

                    //The cordinates for left bottom
                    LatLng left_bottom = new LatLng(min_lat, min_long);

                    //The cordinates for right top
                    LatLng right_top = new LatLng(max_lat, max_long);

                    try
                    {
                        // Fits the bounds with 32 dp of padding, converted to pixels, and uses the
                        // main display's width and height as the view size.
                        int padding = DimensionHelper.DipToPx(this, 32);
                        LatLngBounds latLngBounds = new LatLngBounds(left_bottom, right_top);
                        var displayMetrics = Microsoft.Maui.Devices.DeviceDisplay.MainDisplayInfo;
                        map.AnimateCamera(CameraUpdateFactory.NewLatLngBounds(latLngBounds, (int)displayMetrics.Width, (int)displayMetrics.Height, padding));
                        forceUpdate = false;
                    }
                    catch (Exception ex)
                    {
                        var message = ex.Message;
                    }
                }
                else
                {
                    // With one marker or none, the camera zooms to level 17 on the device
                    // position, or on the view model's position when there is no device fix.
                    try
                    {
                        LatLng latLng;

                        if (CurrentDevicePosition != null)
                            latLng = new LatLng(CurrentDevicePosition.Latitud, CurrentDevicePosition.Longitud);
                        else
                            latLng = new LatLng(ViewModel.CurrentPosition.Latitud, ViewModel.CurrentPosition.Longitud);

                        map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(latLng, 17));
                        forceUpdate = false;
                    }
                    catch (Exception ex)
                    {
                        var message = ex.Message;
                    }
                }
            }
        }

        /// <summary>
        /// Only stores the fix and does not redraw; the pin moves on the next ShowMarkers call.
        /// Null locations are ignored.
        /// </summary>
        public void OnLocationChanged(Location location)
        {
            if (location != null)
            {
                var currentLocation = new MapaPosicion() { Latitud = location.Latitude, Longitud = location.Longitude };
                CurrentDevicePosition = currentLocation;
            }
        }

        /// <summary>
        /// Unknown reasons leave the previous value in place.
        /// </summary>
        public void OnCameraMoveStarted(int reason)
        {
            switch (reason)
            {
                case GoogleMap.OnCameraMoveStartedListener.ReasonGesture:
                    whoMovedTheCamera = (int)CameraMovementReasons.GestureDetected;
                    break;
                case GoogleMap.OnCameraMoveStartedListener.ReasonApiAnimation:
                    whoMovedTheCamera = (int)CameraMovementReasons.Api;
                    break;
                case GoogleMap.OnCameraMoveStartedListener.ReasonDeveloperAnimation:
                    whoMovedTheCamera = (int)CameraMovementReasons.DeveloperAnimation;
                    break;
            }
        }

        /// <summary>
        /// Only user pans trigger a reload, using the camera centre. GetOffices is awaited before
        /// the view model's CurrentPosition is updated. Any redraw that follows keeps the user's
        /// camera, because the stored reason is still a gesture.
        /// </summary>
        public async void OnCameraIdle()
        {

            if (whoMovedTheCamera == (int)CameraMovementReasons.GestureDetected)
            {
                DisplayedPosition = new MapaPosicion() { Latitud = map.CameraPosition.Target.Latitude, Longitud = map.CameraPosition.Target.Longitude };
                await ViewModel.GetOffices(this.DisplayedPosition);
                ViewModel.CurrentPosition = this.DisplayedPosition;
            }
        }

        private List<Oficina> _NearOfficesHelper;
        /// <summary>
        /// Binding target for OfficeLocations. Every assignment redraws, and a null value is stored
        /// but draws nothing.
        /// </summary>
        public List<Oficina> NearOfficesHelper
        {
            get
            {
                return _NearOfficesHelper;
            }
            set
            {
                _NearOfficesHelper = value;
                ShowMarkers(value);
            }
        }
        #endregion
    }
}
