/*
 * Portrait-only activity that shows one office from OficinaDetailViewModel on a Google map.
 * OnCreate inflates the layout, finds the link view and asks the map fragment for its map
 * asynchronously. When OnMapReady hands the map back, the office, if present, gets a titled marker
 * and the camera animates to it. ShowMarker uses the map field, so it is only called from
 * OnMapReady, after that field is set.
 */
using Android.App;
using Android.Content.PM;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Views;
using Android.Widget;
using TorteZa.Core;

namespace TorteZa.Droid.Views
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class OficinaDetailView : BaseToolbarActivity<OficinaDetailViewModel>, IOnMapReadyCallback
    {
        private SupportMapFragment mapFragment;
        private GoogleMap map;
        private LinkView waypointLink;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_oficina_detail);

            this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            waypointLink = FindViewById<LinkView>(Resource.Id.link);

            mapFragment = (SupportMapFragment)SupportFragmentManager.FindFragmentById(Resource.Id.map);
            mapFragment.GetMapAsync(this);
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        protected override void OnPause()
        {
            base.OnPause();
        }

        public void OnMapReady(GoogleMap googleMap)
        {
            map = googleMap;

            // If either the view model or its office is missing, the map keeps its default view
            // and shows no marker.
            if (this.ViewModel != null && this.ViewModel.Oficina != null)
                this.ShowMarker(this.ViewModel.Oficina);
        }

        private void ShowMarker(Core.Models.Oficina oficina)
        {
            var location = new LatLng(oficina.Latitud, oficina.Longitud);

            // Zoom 15 gives roughly street-level detail. The camera is also rotated to a 45 degree
            // bearing and tilted 30 degrees.
            CameraPosition cameraPosition = new CameraPosition.Builder().Target(location).Zoom(15).Bearing(45).Tilt(30).Build();

            // The marker icon is picked from the office category by MapsHelper and must be a
            // drawable resource id for FromResource.
            int mapIconId = MapsHelper.GetMarkerDrawableForOficina(oficina.Categoria);

            map.AddMarker(new MarkerOptions()
                .Draggable(false)
                .SetPosition(new LatLng(oficina.Latitud, oficina.Longitud))
                .InvokeIcon(BitmapDescriptorFactory.FromResource(mapIconId))
                .SetTitle(oficina.Nombre)
            );

            map.AnimateCamera(CameraUpdateFactory.NewCameraPosition(cameraPosition));
        }
    }
}
