using System.Collections.ObjectModel;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Com.Telerik.Android.Common.Math;
using Com.Telerik.Widget.Primitives.Legend;

namespace TorteZa.Droid;

/// <summary>
/// Legend view that builds its own list adapter so that legend item titles take the CustomLegend
/// text style.
/// </summary>
public class MyLegendView : RadLegendView
{
		public MyLegendView(Context p0) : base(p0)
		{
		}

		public MyLegendView(Context p0, IAttributeSet p1) : base(p0, p1)
		{
		}

		public MyLegendView(Context p0, IAttributeSet p1, int p2, int p3) : base(p0, p1, p2, p3)
		{
		}

		protected MyLegendView(IntPtr javaReference, JniHandleOwnership transfer) : base(
			javaReference, transfer)
		{
		}

		/// <summary>
		/// With no LegendProvider the adapter gets an empty collection rather than null, so the
		/// legend renders with no items.
		/// </summary>
		protected override LegendItemListAdapter CreateListViewAdapter()
		{
			var itemSource = new ObservableCollection<LegendItem>();

			if (LegendProvider != null)
			{
				// The items are copied once into a new collection, so later changes to LegendInfos
				// are not seen by this adapter.
				itemSource = new ObservableCollection<LegendItem>(LegendProvider.LegendInfos.ToEnumerable<LegendItem>());
			}

			return new MyLegendAdapter(Context, itemSource, LegendItemIconSize, LegendItemFontSize, LegendItemFontColor,
				AllowSelection);
		}

}
public class MyLegendAdapter : LegendItemListAdapter
{
		public MyLegendAdapter(Context p0, IList<LegendItem> p1, RadSize p2, float p3, int p4, bool p5) : base(p0, p1,
			p2, p3, p4, p5)
		{
		}

		protected MyLegendAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(
			javaReference, transfer)
		{
		}

		/// <summary>
		/// The style is applied after the base bind, so it overrides whatever text appearance the
		/// base adapter sets on the title.
		/// </summary>
		public override void OnBindListViewHolder(LegendItemListAdapter.ViewHolder p0, int p1)
		{
			base.OnBindListViewHolder(p0, p1);
			(p0.ItemView as RadLegendItemView)?.TitleView.SetTextAppearance(Resource.Style.CustomLegend);
		}
}
