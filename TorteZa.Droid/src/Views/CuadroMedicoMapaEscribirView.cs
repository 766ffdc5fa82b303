/*
 * Lets the user type an address, pick a suggested location and see it on a map. Each edit in the
 * autocomplete box runs the view model's text search. Bound Sugerencias results are copied into
 * the adapter, whose no-op filter leaves the dropdown exactly as filled. Picking a row sends its
 * LocationSearchResult to SeleccionarSugerenciaCommand. The bound PosicionSeleccionada and
 * MiPosicion setters then draw the marker or move the camera once OnMapReady has supplied the map.
 * Tapping the map while a position is selected runs MiPosicionCommand.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content.Resources;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using Java.Lang;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Plugin.CurrentActivity;

namespace TorteZa.Droid.Views
{
	[MvxFragmentPresentation(
	typeof(MainViewModel),
	Resource.Id.contentMainView, 
	addToBackStack: true,
	popBackStackImmediateFlag: MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.Inclusive)]
	[Register("torteza.droid.views.CuadroMedicoMapaEscribirView")]
	public class CuadroMedicoMapaEscribirView : BaseFragment<CuadroMedicoMapaEscribirViewModel>, IOnMapReadyCallback, ITextWatcher, AdapterView.IOnItemClickListener, GoogleMap.IOnMarkerClickListener, GoogleMap.IOnMapClickListener
	{
		private SupportMapFragment mapFragment;
		private GoogleMap map;
		private AutoCompleteTextView tvSugerencias;
		/// <summary>
		/// Backing list for Sugerencias. Dropdown row i matches index i here, which OnItemClick
		/// relies on.
		/// </summary>
		private IList<LocationSearchResult> _sugerencias;

		protected override int FragmentId => Resource.Layout.fragment_mapa_escribir;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView(inflater, container, savedInstanceState);

			mapFragment = ChildFragmentManager.FindFragmentById(Resource.Id.map_mapa_escribir).JavaCast<SupportMapFragment>();
			mapFragment.GetMapAsync(this);
      
			tvSugerencias = view.FindViewById<AutoCompleteTextView>(Resource.Id.tvSugerencias);
			// The adapter's filter returns nothing and publishes nothing, so the dropdown entries
			// come only from UpdateSugerencias.
			tvSugerencias.Adapter = new SugerenciasArrayAdapter(Context, Resource.Layout.default_spinner_item);
			// A threshold of 1 opens the dropdown after a single typed character.
			tvSugerencias.Threshold = 1;
			// Registering this fragment as the text watcher routes every edit to OnTextChanged.
			tvSugerencias.AddTextChangedListener(this);
			tvSugerencias.OnItemClickListener = this;

			var set = this.CreateBindingSet<CuadroMedicoMapaEscribirView, CuadroMedicoMapaEscribirViewModel>();

			set.Bind(this)
				.For(v => v.MiPosicion)
				.To(vm => vm.MiPosicion);

			set.Bind(this)
				.For(v => v.Sugerencias)
				.To(vm => vm.Sugerencias);

			set.Bind(this)
				.For(v => v.PosicionSeleccionada)
				.To(vm => vm.PosicionSeleccionada);
			// Apply pushes the current view-model values into the setters. If the map has not
			// arrived yet, ShowMarker and ShowPosition return early and OnMapReady draws them
			// later.
			set.Apply();

			return view;
		}

		#region Lifecycle Methods

		public override void OnResume()
		{
			base.OnResume();
		}

		public override void OnPause()
		{
			base.OnPause();
		}
		#endregion

		#region IOnReadyCallback
		public void OnMapReady(GoogleMap googleMap)
		{
			map = googleMap;
			if(map != null)
			{
				var permisosService = Mvx.IoCProvider.Resolve<IPermissionsService>();
				if(permisosService != null && permisosService.HasLocationPermission())
				{
					map.MyLocationEnabled = true;
				}
				else
				{
					map.MyLocationEnabled = false;
				}
				map.UiSettings.MyLocationButtonEnabled = false;
				map.UiSettings.MapToolbarEnabled = false;

				// The map and marker click listeners are set only when a non-null map is
				// delivered.
				map.SetOnMapClickListener(this);
				map.SetOnMarkerClickListener(this);
			}
			// Assigning MiPosicion again runs ShowPosition now that map exists, catching up on a
			// value bound before the map was ready. The ShowMarker call below does the same for
			// the selected position.
			if(ViewModel.MiPosicion != null)
			{
				MiPosicion = ViewModel.MiPosicion;
			}
			ShowMarker();
		}

		#endregion

		#region Adapter
		/// <summary>
		/// Rebuilds the adapter entries from Sugerencias in list order, so entry i is the
		/// description of Sugerencias[i]. A null list only clears the entries. In both branches the
		/// custom font is applied again to the text box.
		/// </summary>
		private void UpdateSugerencias()
		{
			if(Sugerencias != null)
			{
				(tvSugerencias.Adapter as SugerenciasArrayAdapter).Clear();
				foreach(var item in Sugerencias)
				{
					//La descripcion contiene la direccion
					(tvSugerencias.Adapter as SugerenciasArrayAdapter).Add(item.Descripcion);
				}
				(tvSugerencias.Adapter as SugerenciasArrayAdapter).NotifyDataSetChanged();
				CustomViewHelper.SetCustomTextFont(tvSugerencias, Context);
			}
			else
			{
				if(tvSugerencias.Adapter != null)
				{
					(tvSugerencias.Adapter as SugerenciasArrayAdapter).Clear();
					CustomViewHelper.SetCustomTextFont(tvSugerencias, Context);
				}
			}
		}
		#endregion

		#region Eventos
		public void AfterTextChanged(IEditable s)
		{
		}

		public void BeforeTextChanged(ICharSequence s, int start, int count, int after)
		{
		}

		public void OnTextChanged(ICharSequence s, int start, int before, int count)
		{
			// Runs on every change, including single characters. ViewModel may be null before
			// binding, hence the conditional call.
			ViewModel?.BuscarTextoCommand.Execute(s.ToString());
		}

		/// <summary>
		/// The range check drops positions outside the current list. For example, position 3 is
		/// ignored when only 3 suggestions exist.
		/// </summary>
		public void OnItemClick(AdapterView parent, View view, int position, long id)
		{
			//Buscar la LocationSearchResult de la sugerencia que se ha seleccionado
			if(Sugerencias != null && position >= 0 && position < Sugerencias.Count)
				ViewModel?.SeleccionarSugerenciaCommand.Execute(Sugerencias[position]);
		}
		#endregion

		#region Getters Setters
		private MapaPosicion _MiPosicion;
		public MapaPosicion MiPosicion
		{
			get => _MiPosicion; set
			{
				_MiPosicion = value;
				// Each assignment moves the camera through ShowPosition, which returns early while
				// map is null.
				ShowPosition();
			}
		}

		private MapaMarker _PosicionSeleccionada;
		public MapaMarker PosicionSeleccionada
		{
			get => _PosicionSeleccionada; set
			{
				_PosicionSeleccionada = value;
				// Each assignment redraws through ShowMarker, which clears the whole map first.
				ShowMarker();
			}
		}

		public IList<LocationSearchResult> Sugerencias { get => _sugerencias; 
			set
			{
				_sugerencias = value;
				UpdateSugerencias();
			}
		}
		#endregion

		#region Métodos
		/// <summary>
		/// Clears every overlay, then draws one marker and zooms to level 15. The coordinates are
		/// read from ViewModel.PosicionSeleccionada, not from the bound field.
		/// </summary>
		private void ShowMarker()
		{
			if(map == null || PosicionSeleccionada == null) return;

			map.Clear();
			LatLng latLngMarker = new LatLng(ViewModel.PosicionSeleccionada.Latitud, ViewModel.PosicionSeleccionada.Longitud);

			var marker = map.AddMarker(new MarkerOptions()
					 .Draggable(false)
					 .SetPosition(latLngMarker)
					 .SetIcon(VectorToBipMap())
				   );

			// Posicion y zoom en el centro de mapa
			var cameraUpdate = CameraUpdateFactory.NewLatLngZoom(latLngMarker, 15);
			map.AnimateCamera(cameraUpdate);
		}

		/// <summary>
		/// Fits the camera to a box around the user's position and, when one exists, the selected
		/// location. With both points the box spans them; with only MiPosicion it shrinks to that
		/// one point. The width and height come from the main display, and 300 pixels of padding
		/// are kept inside that area.
		/// </summary>
		private void ShowPosition()
		{
			if(map == null || MiPosicion == null) return;
			var latLngPosicion = new LatLng(MiPosicion.Latitud, MiPosicion.Longitud);
			LatLngBounds.Builder builder = new LatLngBounds.Builder();
			if(PosicionSeleccionada != null)
			{
				var latLngSucursal = new LatLng(PosicionSeleccionada.Posicion.Latitud, PosicionSeleccionada.Posicion.Longitud);
				builder = builder.Include(latLngSucursal);
			}
			if(latLngPosicion != null)
			{
				builder = builder.Include(latLngPosicion);
			}
			LatLngBounds bounds = builder.Build();
			CameraUpdate cameraUpdate;
			var displayMetrics = Microsoft.Maui.Devices.DeviceDisplay.MainDisplayInfo;

			cameraUpdate = CameraUpdateFactory.NewLatLngBounds(bounds, (int)displayMetrics.Width, (int)displayMetrics.Height, 300);

			map.AnimateCamera(cameraUpdate);
		}

		/// <summary>
		/// Same rasterizing as the detail screen, fixed to the search marker icon. A new bitmap is
		/// built on each ShowMarker call.
		/// </summary>
		private BitmapDescriptor VectorToBipMap()
		{
			var drawable = ResourcesCompat.GetDrawable(Context.Resources, Resource.Drawable.icon_marker_buscador_limpio, null);
			var bitmap = Bitmap.CreateBitmap(drawable.IntrinsicWidth, drawable.IntrinsicHeight, Bitmap.Config.Argb8888);
			var canvas = new Canvas(bitmap);
			drawable.SetBounds(0, 0, canvas.Width, canvas.Height);
			drawable.Draw(canvas);

			return BitmapDescriptorFactory.FromBitmap(bitmap);
		}
		#endregion

		/// <summary>
		/// Returning true marks the click as handled, so the map skips its default marker behaviour
		/// and only the zoom to 15 happens.
		/// </summary>
		public bool OnMarkerClick(Marker marker)
		{
			if(PosicionSeleccionada != null)
			{
				var latLngSucursal = new LatLng(PosicionSeleccionada.Latitud, PosicionSeleccionada.Longitud);
				map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(latLngSucursal, 15f));
			}
			return true;
		}

		/// <summary>
		/// A tap anywhere on the map while a position is selected runs MiPosicionCommand with an
		/// empty string. With no selection, the tap is ignored.
		/// </summary>
		public void OnMapClick(LatLng point)
		{
			if(ViewModel.PosicionSeleccionada != null)
			{
				ViewModel.MiPosicionCommand.Execute(string.Empty);
			}
		}
	}
}
