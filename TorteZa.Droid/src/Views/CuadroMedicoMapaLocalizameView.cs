/*
 * Shows a map centred on the user's own position with one custom marker, plus a search box that
 * offers place suggestions. OnCreateView requests the map asynchronously and wires up the search
 * box. OnMapReady then configures the map and binds MiPosicionHelper and Sugerencias to the view
 * model, so each binding update redraws the marker or refills the suggestion list. Typing, picking
 * a suggestion, tapping the map or tapping the marker either runs view-model commands or moves the
 * camera.
 */
using _Microsoft.Android.Resource.Designer;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System.Collections.Generic;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using MvvmCross;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Text;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.page_container_principal, true)]
    [Register("torteza.droid.views.CuadroMedicoMapaLocalizameView")]
    public class CuadroMedicoMapaLocalizameView : BaseFragment<CuadroMedicoMapaLocalizameViewModel>, IOnMapReadyCallback, ITextWatcher, AdapterView.IOnItemClickListener, GoogleMap.IOnMapClickListener, GoogleMap.IOnMarkerClickListener
    {
        private SupportMapFragment mapFragment;
        private GoogleMap map;
        AutoCompleteTextView tvSugerencias;

        protected override int FragmentId => Resource.Layout.cuadro_medico_mapa_localizame_view;

        private IList<LocationSearchResult> _sugerencias;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            mapFragment = ChildFragmentManager.FindFragmentById(Resource.Id.map).JavaCast<SupportMapFragment>();
            // The map arrives later through OnMapReady, so map stays null until then and
            // ShowPosition returns early in the meantime.
            mapFragment.GetMapAsync(this);

            tvSugerencias = view.FindViewById<AutoCompleteTextView>(Resource.Id.tvSugerencias);
            tvSugerencias.Adapter = new SugerenciasArrayAdapter(Context, Resource.Layout.item_sugerencia);
            tvSugerencias.SetCustomTextFont(Context);
            // A threshold of 1 lets the dropdown open after the first typed character.
            tvSugerencias.Threshold = 1;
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
                // The my-location layer is turned on only when the permissions service resolves
                // and reports location permission; the built-in location button and map toolbar
                // are hidden either way.
                var svc = Mvx.IoCProvider.Resolve<IPermissionsService>();
                if (svc != null && svc.HasLocationPermission())
                    map.MyLocationEnabled = true;
                else
                    map.MyLocationEnabled = false;
                map.UiSettings.MyLocationButtonEnabled = false;
                map.UiSettings.MapToolbarEnabled = false;

            }
            map.SetOnMapClickListener(this);
            map.SetOnMarkerClickListener(this);

            // Bindings are created here rather than in OnCreateView, so the first value pushed
            // into MiPosicionHelper finds map already assigned and can draw.
            var set = this.CreateBindingSet<CuadroMedicoMapaLocalizameView, CuadroMedicoMapaLocalizameViewModel>();
            set.Bind(this).For(v => v.MiPosicionHelper).To(vm => vm.MiPosicionMarker);
            set.Bind(this).For(v => v.Sugerencias).To(vm => vm.Sugerencias);
            set.Apply();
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
        /// Rebuilds the adapter from scratch. It is cleared, then filled with each suggestion's
        /// Descripcion in list order, which is the order OnItemClick relies on when it indexes
        /// Sugerencias by position. A null list only empties the adapter.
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

        /// <summary>
        /// Clearing the whole map before adding the marker leaves a single position marker at a
        /// time; the camera then animates to zoom level 15 on that point.
        /// </summary>
        private void ShowPosition()
        {
            if (map == null || MiPosicionHelper == null) return;
            map.Clear();
            var point = new LatLng(ViewModel.MiPosicionMarker.Latitud, ViewModel.MiPosicionMarker.Longitud);
            map.AddMarker(new MarkerOptions()
              .Draggable(false)
              .SetPosition(point).SetIcon(VectorToBipMap()));
            map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(point, 15));
        }

        /// <summary>
        /// Rasterises the vector marker drawable at its intrinsic size into an ARGB bitmap, because
        /// marker icons take a bitmap descriptor. A drawable only paints inside its bounds, which
        /// is why they are set to the full canvas before drawing.
        /// </summary>
        private Android.Gms.Maps.Model.BitmapDescriptor VectorToBipMap()
        {
            Drawable drawable = AndroidX.Core.Content.Resources.ResourcesCompat.GetDrawable(Context.Resources, Resource.Drawable.mark_marker, null);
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

        /// <summary>
        /// Empty members required by ITextWatcher; only OnTextChanged does any work.
        /// </summary>
        public void AfterTextChanged(IEditable s)
        {
        }

        public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
        {
        }

        public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
        {
            // Every text change, including each keystroke, sends the whole current text to the
            // search command.
            ViewModel?.BuscarTextoCommand.Execute(s.ToString());
        }

        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            // The check ignores a null list and any position outside it; for example, position 3
            // is dropped when only three suggestions exist.
            if (Sugerencias != null && position >= 0 && position < Sugerencias.Count)
            {
                ViewModel?.SeleccionarSugerenciaCommand.Execute(Sugerencias[position]);
            }
        }

        public void OnMapClick(LatLng point)
        {
            // A map tap runs MiPosicionCommand only while the view model has a position marker;
            // the empty string is the argument passed to the command.
            if (ViewModel.MiPosicionMarker != null)
                ViewModel.MiPosicionCommand.Execute(string.Empty);
        }

        private MapaMarker _MiPosicionHelper;
        /// <summary>
        /// Every assignment, including one from the binding, redraws the marker through
        /// ShowPosition.
        /// </summary>
        public MapaMarker MiPosicionHelper
        {
            get => _MiPosicionHelper;
            set
            {
                _MiPosicionHelper = value;
                ShowPosition();
            }
        }

        /// <summary>
        /// Recentres on the current position at zoom 15 whichever marker was tapped. Returning true
        /// consumes the click, so the map's default marker handling, such as the info window, does
        /// not run.
        /// </summary>
        public bool OnMarkerClick(Marker marker)
        {
            if (MiPosicionHelper != null)
            {
                var point = new LatLng(MiPosicionHelper.Latitud, MiPosicionHelper.Longitud);
                map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(point, 15));
            }
            return true;
        }
    }
}
