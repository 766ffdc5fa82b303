// Stand-ins for Telerik's legend (com.telerik.widget.primitives.legend): a legend view lists the items
// its provider gives (a chart: an item per series), each in a legend item view of the list
// adapter.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Com.Telerik.Android.Common.Math;

namespace Com.Telerik.Widget.Primitives.Legend
{
	[Register ("com/telerik/widget/primitives/legend/LegendItem", DoNotGenerateAcw = true)]
	public class LegendItem : Java.Lang.Object
	{
		public string Title { get; set; }

		public int FillColor { get; set; }

		public int StrokeColor { get; set; }

		public bool IsSelected { get; set; }
	}

	[Register ("com/telerik/widget/primitives/legend/LegendInfoProvider", "", "Com.Telerik.Widget.Primitives.Legend.ILegendInfoProviderInvoker")]
	public interface ILegendInfoProvider : IJavaObject
	{
		global::Com.Telerik.Android.Common.ObservableCollection<LegendItem> LegendInfos { get; }
	}

	[Register ("com/telerik/widget/primitives/legend/RadLegendItemView", DoNotGenerateAcw = true)]
	public class RadLegendItemView : global::Android.Widget.LinearLayout
	{
		public RadLegendItemView (Context context) : base (context)
		{
			TitleView = new global::Android.Widget.TextView (context);
			AddView (TitleView);
		}

		public global::Android.Widget.TextView TitleView { get; }

		public LegendItem Item { get; internal set; }
	}

	[Register ("com/telerik/widget/primitives/legend/LegendItemListAdapter", DoNotGenerateAcw = true)]
	public class LegendItemListAdapter : AndroidX.RecyclerView.Widget.RecyclerView.Adapter
	{
		readonly Context context;
		readonly IList<LegendItem> items;

		/// <summary>
		/// iconSize, fontSize, fontColor and allowSelection are dropped in this stub, so every item
		/// view keeps the TextView defaults; Telerik's adapter applies these values to each legend
		/// item view it binds.
		/// </summary>
		public LegendItemListAdapter (Context context, IList<LegendItem> items, RadSize iconSize, float fontSize, int fontColor, bool allowSelection)
		{
			this.context = context;
			this.items = items;
		}

		protected LegendItemListAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public override int ItemCount => items?.Count ?? 0;

		public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder (ViewGroup parent, int viewType) => new ViewHolder (new RadLegendItemView (parent.Context));

		public override void OnBindViewHolder (AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position) => OnBindListViewHolder ((ViewHolder) holder, position);

		public virtual void OnBindListViewHolder (ViewHolder holder, int position)
		{
			var view = (RadLegendItemView) holder.ItemView;
			view.Item = items [position];
			view.TitleView.Text = items [position].Title;
		}

		[Register ("com/telerik/widget/primitives/legend/LegendItemListAdapter$ViewHolder", DoNotGenerateAcw = true)]
		public new class ViewHolder : AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder
		{
			public ViewHolder (View itemView) : base (itemView) { }
		}
	}

	[Register ("com/telerik/widget/primitives/legend/RadLegendView", DoNotGenerateAcw = true)]
	public class RadLegendView : global::Android.Widget.FrameLayout
	{
		readonly AndroidX.RecyclerView.Widget.RecyclerView list;
		ILegendInfoProvider provider;

		public RadLegendView (Context context) : this (context, null) { }

		public RadLegendView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			list = new AndroidX.RecyclerView.Widget.RecyclerView (context);
			list.SetLayoutManager (new AndroidX.RecyclerView.Widget.LinearLayoutManager (context));
			AddView (list);
		}

		public RadLegendView (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this (context, attrs) { }

		protected RadLegendView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public ILegendInfoProvider LegendProvider {
			get => provider;
			set {
				provider = value;
				list?.SetAdapter (CreateListViewAdapter ());
			}
		}

		public RadSize LegendItemIconSize { get; set; } = new RadSize (12, 12);

		public float LegendItemFontSize { get; set; } = 14f;

		public int LegendItemFontColor { get; set; } = global::Android.Graphics.Color.Black;

		public bool AllowSelection { get; set; }

		public AndroidX.RecyclerView.Widget.RecyclerView.Adapter ListAdapter => list?.GetAdapter ();

		protected virtual LegendItemListAdapter CreateListViewAdapter () =>
			new LegendItemListAdapter (Context, provider?.LegendInfos.ToEnumerable<LegendItem> ().ToList () ?? new List<LegendItem> (), LegendItemIconSize, LegendItemFontSize, LegendItemFontColor, AllowSelection);
	}
}
