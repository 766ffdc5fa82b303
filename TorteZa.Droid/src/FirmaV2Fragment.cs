/*
 * Shows the second signing layout, in which the SMS and signature key fields are CustomEditText
 * views and only the coordinates field gets the password style here. Focusing the coordinates
 * field swaps the system keyboard for a grid keypad sized from the view model's TipoTeclado.
 * Picking a key runs WriteCoordenadaCommand with that key's text. Event subscriptions are added in
 * OnResume and removed in OnPause. The host activity provides keyboard closing through
 * IKeyboardHandler, and the IFirmaV2ViewModelHandler from GetNewInstance hears when the grid
 * appears.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;
using TorteZa.Droid.Helpers;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views.Fragments;

namespace TorteZa.Droid
{
	[MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.fl_content, isCacheableFragment: true)]
	[Register("TorteZa.Droid.FirmaV2Fragment")]
	public class FirmaV2Fragment : MvxFragment
	{
		GridView coordsGrid;
		CustomEditText etClaveSms, etClaveFirma;
		EditText etCoords;
		View coordsContainer;
		IKeyboardHandler mKeyboardHandler;
		IFirmaV2ViewModelHandler mHandler;
		CustomButton btFirmar;

		private FirmaViewModel MyViewModel => ViewModel as FirmaViewModel;

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView(inflater, container, savedInstanceState);

			// Inflated without a parent; the framework attaches the returned view to the
			// container.
			var view = this.BindingInflate(Resource.Layout.firma_v2, null);
			coordsContainer = view.FindViewById(Resource.Id.flCoordinates);
			etClaveSms = view.FindViewById<CustomEditText>(Resource.Id.etClaveSms);
			etClaveFirma = view.FindViewById<CustomEditText>(Resource.Id.etClaveFirma);
			etCoords = view.FindViewById<EditText>(Resource.Id.etCoords);
			coordsGrid = view.FindViewById<GridView>(Resource.Id.gridViewCoords);
			btFirmar = view.FindViewById<CustomButton>(Resource.Id.btFirmar);

			InputTextHelper.SetPasswordStyle(Context, etCoords);
			// The system keyboard stays closed when this field gains focus, leaving the grid
			// keypad as its input.
			etCoords.ShowSoftInputOnFocus = false;

			return view;
		}

		public static FirmaV2Fragment GetNewInstance(FirmaViewModel viewmodel, IFirmaV2ViewModelHandler handler)
		{
			return new FirmaV2Fragment
			{
				ViewModel = viewmodel,
				mHandler = handler
			};
		}

		public override void OnResume()
		{
			base.OnResume();
			// Subscriptions here are undone in OnPause, so a resumed fragment never holds
			// duplicate handlers that would fire twice.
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
			// Selection and click both map the grid position straight into Teclado, the same list
			// handed to the adapter, so the indices line up.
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
				// Closes any soft keyboard still open from another field before the grid is shown.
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

			// Keypad types other than Hexadecimal fall back to the 5 by 2 layout.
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

			// One divider width is taken off each side; e.g. a 520 px view with 10 px dividers
			// leaves 500 px.
			int parentWidth = View.Width - (int)(2 * divisorHeight);
			int divisorWidth = (int)divisorHeight;
			int divisorsSizeWidth = divisorWidth * (columns - 1);
			int itemWidth = GetKeyboardItemWidth(Context, parentWidth, columns, divisorWidth);

			coordsGrid.SetColumnWidth(itemWidth);

			// With 4 rows of 90 px keys and 10 px gaps: 4 × 90 + 3 × 10 = 390 px.
			int itemsSizeHeight = rows * itemWidth + (rows - 1) * divisorWidth;

			ViewGroup.LayoutParams parameters = coordsGrid.LayoutParameters;
			parameters.Height = itemsSizeHeight;

			coordsGrid.NumColumns = columns;

			// Width is the exact sum of keys and gaps; for 4 columns, 4 × 90 + 3 × 10 = 390 px.
			parameters.Width = itemWidth * columns + divisorsSizeWidth;
			coordsGrid.LayoutParameters = parameters;

			// Rebuilt on each focus, so the grid reflects the current keypad labels.
			coordsGrid.Adapter = new CoordsGridAdapter(Context, MyViewModel.Teclado, itemWidth);
			mHandler?.OnCoordsKeyBoardShown();
		}

		private int GetKeyboardItemWidth(Context context, int totalWidth, int numColumns, int divisorWidth)
		{
			// Caps each key at 60 dp so wide views do not produce oversized keys.
			int maxValue = DimensionHelper.DipToPx(context, 60);
			int totalDividerWidth = divisorWidth * (numColumns - 1);
			// E.g. 500 px with 4 columns and 10 px gaps gives (500 − 30) / 4 = 117 px before the
			// cap.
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
			// Left null when the host lacks IKeyboardHandler, and the null-conditional calls then
			// skip keyboard closing.
			if (context is IKeyboardHandler)
				mKeyboardHandler = (IKeyboardHandler)context;
		}

		public override void OnDetach()
		{
			base.OnDetach();
			// Releases the activity reference once the fragment is detached.
			mKeyboardHandler = null;
		}

	}
}
