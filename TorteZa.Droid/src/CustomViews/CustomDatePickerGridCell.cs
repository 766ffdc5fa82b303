/*
 * Draws one date picker grid cell by inflating custom_grid_datepicker into itself and showing a
 * text in a selected or unselected colour scheme. The constructor stores the text and the initial
 * selection before calling Initialize. Initialize first finds the child views and then applies
 * both values through the Texto and IsSelected setters, which write to those views.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace TorteZa.Droid.CustomViews
{
	/// <summary>
	/// A single grid cell; when selected it uses the talvotix background with white text, otherwise
	/// the reverse.
	/// </summary>
	public class CustomDatePickerGridCell : LinearLayout
	{
		private Context _context;

		public CustomDatePickerGridCell(Context context, string text, bool selectedByDefault = false) : base(context)
		{
			_context = context;
			_text = text;
			_selectedByDefault = selectedByDefault;

			Initialize(_context, null);
		}

		/// <summary>
		/// attrs is not read here; the constructor passes null.
		/// </summary>
		private void Initialize(Context context, IAttributeSet attrs)
		{
			// The inflated view is attached to this layout.
			View view = Inflate(context, Resource.Layout.custom_grid_datepicker, this);

			tvText = view.FindViewById<CustomTextView>(Resource.Id.tvText);
			llBackground = view.FindViewById<LinearLayout>(Resource.Id.llBackground);

			Texto = _text;
			IsSelected = _selectedByDefault;
		}

		private CustomTextView tvText;
		private LinearLayout llBackground;

		/// <summary>
		/// Setting this recolours the cell at once. It must not run before Initialize has found
		/// llBackground and tvText.
		/// </summary>
		private bool _isSelected;
		public bool IsSelected
		{
			get => _isSelected;
			set
			{
				_isSelected = value;
				if (value)
				{
					llBackground.SetBackgroundColor(Resources.GetColor(Resource.Color.talvotix));
					tvText.SetTextColor(Resources.GetColor(Resource.Color.white));
				}
				else
				{
					llBackground.SetBackgroundColor(Resources.GetColor(Resource.Color.white));
					tvText.SetTextColor(Resources.GetColor(Resource.Color.talvotix));
				}
			}
		}

		private string _texto;
		/// <summary>
		/// Also writes the text straight to tvText, so the same ordering rule as IsSelected
		/// applies.
		/// </summary>
		public string Texto
		{
			get => _texto;
			set
			{
				_texto = value;
				tvText.Text = value;
			}
		}

		private string _text;
		private bool _selectedByDefault;
	}
}
