/*
 * Gives the chart legend a custom list adapter so that each legend item's title uses the
 * CustomLegend text style. MyLegendView builds a MyLegendAdapter from its legend provider's items
 * and from its own icon size, font size, font color and selection setting. MyLegendAdapter binds
 * each row as the base adapter does and then applies the style.
 */
using System.Collections.ObjectModel;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Com.Telerik.Android.Common.Math;
using Com.Telerik.Widget.Primitives.Legend;

namespace TorteZa.Droid;

public class MyLegendView : RadLegendView
{
		public MyLegendView(Context context) : base(context)
		{
		}

		public MyLegendView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public MyLegendView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
		{
		}

		/// <summary>
		/// Constructor used by the Xamarin.Android runtime when it wraps an existing Java instance.
		/// </summary>
		protected MyLegendView(IntPtr javaReference, JniHandleOwnership transfer) : base(
			javaReference, transfer)
		{
		}

		protected override LegendItemListAdapter CreateListViewAdapter()
		{
			var itemSource = new ObservableCollection<LegendItem>();

			// Without a provider, the adapter gets an empty collection and the legend shows no
			// items.
			if (LegendProvider != null)
			{
				itemSource = new ObservableCollection<LegendItem>(LegendProvider.LegendInfos.ToEnumerable<LegendItem>());
			}

			return new MyLegendAdapter(Context, itemSource, LegendItemIconSize, LegendItemFontSize, LegendItemFontColor,
				AllowSelection);
		}

}
public class MyLegendAdapter : LegendItemListAdapter
{
		public MyLegendAdapter(Context context, IList<LegendItem> items, RadSize iconSize, float fontSize, int fontColor, bool allowSelection) : base(context, items,
			iconSize, fontSize, fontColor, allowSelection)
		{
		}

		protected MyLegendAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(
			javaReference, transfer)
		{
		}

		public override void OnBindListViewHolder(LegendItemListAdapter.ViewHolder holder, int position)
		{
			// The style is applied after the base bind so it takes effect over what the base set;
			// rows whose view is not a RadLegendItemView keep the base binding.
			base.OnBindListViewHolder(holder, position);
			(holder.ItemView as RadLegendItemView)?.TitleView.SetTextAppearance(Resource.Style.CustomLegend);
		}
}
