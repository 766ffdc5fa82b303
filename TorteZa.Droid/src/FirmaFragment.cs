/*
 * Presents a signing form whose coordinates field is filled from an on-screen grid keypad instead
 * of the system keyboard. When that field gains focus, the fragment closes the soft keyboard,
 * reveals the grid container, sizes the grid for the view model's keypad type and fills it with
 * the view model's key labels. Each key picked in the grid is passed as text to
 * WriteCoordenadaCommand. Input handlers live only between OnResume and OnPause. Keyboard control
 * comes from the host activity when it implements IKeyboardHandler, and the handler given to
 * GetNewInstance is notified whenever the grid is shown.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Helpers;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.ViewModels;

namespace TorteZa.Droid
{
	[MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.fl_content, isCacheableFragment: true)]
	[Register("TorteZa.Droid.FirmaFragment")]
	public class FirmaFragment : MvxFragment
	{
		GridView coordsGrid;
		EditText etSms, etClaveFirma, etCoords;
		View coordsContainer;
		IKeyboardHandler mKeyboardHandler;
		IFirmaViewModelHandler mHandler;
		CustomButton btFirmar;

		private FirmaViewModel MyViewModel => ViewModel as FirmaViewModel;

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView(inflater, container, savedInstanceState);

			// With a null parent the inflated, binding-aware view is returned unattached, and the
			// framework places it in the container.
			var view = this.BindingInflate(Resource.Layout.firma, null);
			coordsContainer = view.FindViewById(Resource.Id.flCoordinates);
			etSms = view.FindViewById<EditText>(Resource.Id.etClaveSms);
			etClaveFirma = view.FindViewById<EditText>(Resource.Id.etClaveFirma);
			etCoords = view.FindViewById<EditText>(Resource.Id.etCoords);
			coordsGrid = view.FindViewById<GridView>(Resource.Id.gridViewCoords);
			btFirmar = view.FindViewById<CustomButton>(Resource.Id.btFirmar);

			InputTextHelper.SetPasswordStyle(Context, etClaveFirma);
			InputTextHelper.SetPasswordStyle(Context, etCoords);
			// Keeps the system keyboard from opening when the coordinates field takes focus, so
			// the grid is its only input.
			etCoords.ShowSoftInputOnFocus = false;

			return view;
		}

		public static FirmaFragment GetNewInstance(FirmaViewModel viewmodel, IFirmaViewModelHandler handler) 
		{
			return new FirmaFragment
			{
				ViewModel = viewmodel,
				mHandler = handler
			};
		}

		public override void OnResume()
		{
			base.OnResume();
			// Pairing these subscriptions with the removals in OnPause keeps one subscription per
			// handler across pause and resume; subscribing twice would run each handler twice per
			// event.
			etCoords.FocusChange += EtCoors_FocusChange;
			coordsGrid.ItemSelected += CoordsGrid_ItemSelected;
			coordsGrid.ItemClick += CoordsGrid_ItemClick;
			btFirmar.Click += BtFirmar_Click;
		}

		public override void OnPause()
		{
			base.OnPause();
			etCoords.FocusChange -= EtCoors_FocusChange;
			coordsGrid.ItemSelected -= CoordsGrid_ItemSelected;
			coordsGrid.ItemClick -= CoordsGrid_ItemClick;
			btFirmar.Click -= BtFirmar_Click;
		}

		private void CoordsGrid_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
		{
			// Grid positions index Teclado directly, which holds because the adapter is built from
			// the same list in the same order.
			string value = MyViewModel.Teclado[e.Position];
			MyViewModel.WriteCoordenadaCommand.Execute(value);
		}

		private void CoordsGrid_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			string value = MyViewModel.Teclado[e.Position];
			MyViewModel.WriteCoordenadaCommand.Execute(value);
		}

		private void EtCoors_FocusChange(object sender, View.FocusChangeEventArgs e)
		{
			if (e.HasFocus) {
				// A soft keyboard opened by another field is closed before the grid replaces it.
				mKeyboardHandler?.CloseSoftKeyboard(false);
				coordsContainer.Visibility = ViewStates.Visible;
				PopulateCoordsGrid();
			} else {
				coordsContainer.Visibility = ViewStates.Gone;
			}
		}

		private void PopulateCoordsGrid() 
		{

			if (coordsGrid == null || MyViewModel == null) return;
			int columns = 5;
			int rows = 2;

			// Any keypad type other than Hexadecimal keeps the 5 by 2 default set above.
			if (MyViewModel.TipoTeclado == TipoTecladoFirma.Normal) {
				columns = 5;
				rows = 2;
			} else if (MyViewModel.TipoTeclado == TipoTecladoFirma.Hexadecimal) {
				columns = 4;
				rows = 4;
			}

			float divisorHeight = Resources.GetDimension(Resource.Dimension.dimen_coords_grid_divider);
			float itemPadding = Resources.GetDimension(Resource.Dimension.dimen_coords_grid_item_padding);
			float itemRadius = Resources.GetDimension(Resource.Dimension.dimen_coords_grid_item_radius);

			// The divider size is used as both edge margin and gap; e.g. a 520 px view with 10 px
			// dividers leaves 500 px for 5 columns and 4 gaps.
			int parentWidth = View.Width - (int)(2 * divisorHeight);
			int divisorWidth = (int)divisorHeight;
			int divisorsSizeWidth = divisorWidth * (columns - 1);
			int itemWidth = GetKeyboardItemWidth(Context, parentWidth, columns, divisorWidth);

			coordsGrid.SetColumnWidth(itemWidth);

			// Continuing the example with 90 px keys: 2 rows give 2 × 90 + 1 × 10 = 190 px.
			int itemsSizeHeight = rows * itemWidth + (rows - 1) * divisorWidth;

			ViewGroup.LayoutParams parameters = coordsGrid.LayoutParameters;
			parameters.Height = itemsSizeHeight;

			coordsGrid.NumColumns = columns;

			// 5 × 90 + 4 × 10 = 490 px, so the grid is only as wide as its keys and gaps.
			parameters.Width = itemWidth * columns + divisorsSizeWidth;
			coordsGrid.LayoutParameters = parameters;

			// A new adapter on every focus picks up any change to the keypad type or labels since
			// the last time.
			coordsGrid.Adapter = new CoordsGridAdapter(Context, MyViewModel.Teclado, itemWidth);
			mHandler?.OnCoordsKeyBoardShown();
		}

		private int GetKeyboardItemWidth(Context context, int totalWidth, int numColumns, int divisorWidth)
		{
			// Keys never grow beyond 60 dp, however wide the view is.
			int maxValue = DimensionHelper.DipToPx(context, 60);
			int totalDividerWidth = divisorWidth * (numColumns - 1);
			// E.g. (500 − 40) / 5 = 92 px; where 60 dp is 90 px the cap returns 90.
			int itemWidth = (totalWidth - totalDividerWidth) / numColumns;
			return itemWidth > maxValue ? maxValue : itemWidth;
		}

		private void BtFirmar_Click(object sender, EventArgs e)
		{
			mKeyboardHandler?.CloseSoftKeyboard(false);
		}

		public override void OnAttach(Context context)
		{
			base.OnAttach(context);
			// If the host does not implement IKeyboardHandler the field stays null, and the
			// null-conditional calls then do nothing.
			if (context is IKeyboardHandler)
				mKeyboardHandler = (IKeyboardHandler)context;
		}

		public override void OnDetach()
		{
			base.OnDetach();
			// Drops the reference so the detached activity is not kept alive by this fragment.
			mKeyboardHandler = null;
		}

	}

}
