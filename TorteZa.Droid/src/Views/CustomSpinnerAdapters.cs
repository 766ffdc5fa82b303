/*
 * Holds two ArrayAdapter subclasses. CustomSpinnerArrayAdapter treats item 0 as a hint row: it
 * cannot be selected, it is larger and bold in the dropdown, and when it is the current item the
 * closed spinner shows only the hint. An optional flag greys out the arrow views.
 * SugerenciasArrayAdapter uses a filter that returns and publishes nothing, so its list is
 * whatever the caller adds.
 */
using Android.Content;
using Android.Gms.Maps.Model;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using Java.Lang;
using System.Collections.Generic;

namespace TorteZa.Droid.Views
{
	public class CustomSpinnerArrayAdapter : ArrayAdapter<string>
	{
		/// <summary>
		/// Text that GetView sets as the hint on the closed spinner's views.
		/// </summary>
		private string hint;
		/// <summary>
		/// When true, GetView disables and greys the arrow and baseline views; the items themselves
		/// stay selectable.
		/// </summary>
		private bool disable;

		public CustomSpinnerArrayAdapter(Context context, int resource, int textViewResourceId, List<string> objects, string hint, bool disable = false)
			: base(context, resource, textViewResourceId, objects)
		{
			this.hint = hint;
			this.disable = disable;
		}

		public override bool IsEnabled(int position)
		{
			if(position == 0)
			{
				// Disable the first item from Spinner
				// First item will be use for hint
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// The cast expects the dropdown row's root view to be a CustomTextView.
		/// </summary>
		public override View GetDropDownView(int position, View convertView,
				ViewGroup parent)
		{
			View view = base.GetDropDownView(position, convertView, parent);
            CustomTextView tv = (CustomTextView)view;
			if(position == 0)
			{
				tv.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(view.Context, Resource.Color.azulIberOscuro)));
				// Row 0 uses 20dip with a bold font to stand out as the hint row. Other rows set
				// TextSize, which is in scaled pixels, to 18 with the default custom font.
				tv.SetTextSize(Android.Util.ComplexUnitType.Dip, 20);
				CustomViewHelper.SetCustomTextFont(tv, Context, "fonts/Talvotix-Bold");
			}
			else
			{
				tv.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(view.Context, Resource.Color.azulIberOscuro)));
				tv.TextSize = 18;
				CustomViewHelper.SetCustomTextFont(tv, Context);
			}
			return view;
		}

		/// <summary>
		/// Styles the closed spinner. With item 0 current, selectedText is emptied so its grey hint
		/// shows, and defaultTxt is blanked. With a real item current, selectedText shows it in
		/// dark blue, and defaultTxt shows the hint as a label.
		/// </summary>
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View view = base.GetView(position, convertView, parent);
			CustomTextView selectedItem = view.FindViewById<CustomTextView>(Resource.Id.selectedText);
			CustomTextView selectedItemTxt = view.FindViewById<CustomTextView>(Resource.Id.defaultTxt);
			// Either view may be missing, depending on the layout given, so each one is
			// null-checked.
			if(selectedItem != null)
			{
				if(position == 0)
				{
					selectedItem.Text = null;
				}
				else
				{
					selectedItem.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(view.Context, Resource.Color.azulIberOscuro)));
				}

				selectedItem.Hint = hint;
				selectedItem.SetHintTextColor(new Android.Graphics.Color(ContextCompat.GetColor(view.Context, Resource.Color.grisCasiChill)));
			}
			if(selectedItemTxt != null && position > 0)
			{
				selectedItemTxt.Hint = hint;
				selectedItemTxt.Text = hint;
			}
			else if(selectedItemTxt != null)
			{
				selectedItemTxt.Text = null;
				selectedItemTxt.Hint = null;
			}

			if(disable)
			{
				ImageView spinnerArrow = view.FindViewById<ImageView>(Resource.Id.spinner_arrow);
				View arrowBaseline = view.FindViewById(Resource.Id.v_arrow_baseline);

				if(spinnerArrow != null)
				{
                    spinnerArrow.Enabled = false;
					spinnerArrow.SetColorFilter(new Android.Graphics.Color(ContextCompat.GetColor(view.Context, Resource.Color.grisLeydaChill)));
				}
				if(arrowBaseline != null)
				{
					arrowBaseline.Enabled = false;
					arrowBaseline.SetBackgroundColor(new Android.Graphics.Color(ContextCompat.GetColor(view.Context, Resource.Color.grisLeydaChill)));
				}
			}

			return view;
		}
	}

	public class SugerenciasArrayAdapter : ArrayAdapter
	{
		public SugerenciasArrayAdapter(Context context, int resource) : base(context, resource)
		{

		}

		/// <summary>
		/// A new filter instance is returned on every access.
		/// </summary>
		public override Android.Widget.Filter Filter => new CustomFilter();

		private class CustomFilter : Android.Widget.Filter
		{
			/// <summary>
			/// Returning null gives no filter results. Because PublishResults is empty, the
			/// adapter's entries stay as they were added.
			/// </summary>
			protected override FilterResults PerformFiltering(ICharSequence constraint)
			{
				// No requerido
				return null;
			}

			protected override void PublishResults(ICharSequence constraint, FilterResults results)
			{
				// No requerido
			}
		}
	}
}
