/*
 * A RecyclerView adapter that adds an optional header row, footer row and no-data row around the
 * bound ItemsSource, each present when its resource id is positive. ItemCount and GetItemViewType
 * share one position layout: header first, items next, footer last. When the list is empty, the
 * no-data row sits between header and footer, and the Hide flags drop the header or footer. Fixed
 * rows use negative view types, bind to the adapter's context and get no click handlers. Item rows
 * use ItemTemplateSelector and GetItemAtPos, which shifts positions past the header.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Extensions;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.DroidX.RecyclerView.Model;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using System;
using System.Linq;
using XAndroid = Android.Views;

namespace TorteZa.Droid.Views
{
    public class MvxHeaderRecyclerViewAdapter : MvxRecyclerAdapter
    {
        const int HEADER_ITEM_TYPE = -100;
        const int FOOTER_ITEM_TYPE = -200;
        const int NODATA_ITEM_TYPE = -400;

        public MvxHeaderRecyclerViewAdapter(IMvxAndroidBindingContext bindingContext, int headerResourceId = 0, int footerResourceId = 0, int nodataResourceId = 0) : base(bindingContext)
        {
            HeaderResourceId = headerResourceId;
            FooterResourceId = footerResourceId;
            NodataResourceId = nodataResourceId;
        }
        public int HeaderResourceId { get; }
        public int FooterResourceId { get; }
        public int NodataResourceId { get; }
        public bool HasHeader => HeaderResourceId > 0;
        public bool HasFooter => FooterResourceId > 0;
        public bool HasNoData => NodataResourceId > 0;

        public bool HideHeaderWhenNoData { get; set; }
        public bool HideFooterWhenNoData { get; set; }

        public override int ItemCount
        {
            get
            {
                // Counted with an extension on the untyped ItemsSource and recounted on every
                // call; a null source counts as empty.
                var items = ItemsSource?.Count() ?? 0;
                if (items > 0)
                {
                    // Example: a header, a footer and 3 items give 5 positions. Position 0 is the
                    // header, 4 is the footer and 1 to 3 are the items.
                    return (HasHeader ? 1 : 0) + items + (HasFooter ? 1 : 0);
                }
                else if (HasNoData)
                {
                    // Example: an empty list, a header hidden by HideHeaderWhenNoData and a
                    // visible footer give 0 + 1 + 1 = 2 positions, with the no-data row at 0 and
                    // the footer at 1.
                    return (HasHeader && !HideHeaderWhenNoData ? 1 : 0) + 1 + (HasFooter && !HideFooterWhenNoData ? 1 : 0);
                }
                else
                {
                    return (HasHeader && !HideHeaderWhenNoData ? 1 : 0) + (HasFooter && !HideFooterWhenNoData ? 1 : 0);
                }
            }
        }

        public override int GetItemViewType(int position)
        {
            var items = ItemsSource?.Count() ?? 0;
            if (items > 0)
            {
                if (HasHeader && position == 0)
                    return HEADER_ITEM_TYPE;
                if (HasFooter && position == ItemCount - 1)
                    return FOOTER_ITEM_TYPE;
            }
            else
            {
                // In the empty case the Hide flags must match ItemCount, or the header or footer
                // would claim a position that ItemCount did not count.
                if (position == 0 && HasHeader && !HideHeaderWhenNoData)
                    return HEADER_ITEM_TYPE;
                if (HasFooter && position == ItemCount - 1 && !HideFooterWhenNoData)
                    return FOOTER_ITEM_TYPE;
                if (HasNoData)
                    return NODATA_ITEM_TYPE;
            }
            return ItemTemplateSelector.GetItemViewType(GetItemAtPos(position));
        }

        public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(XAndroid.ViewGroup parent, int viewType)
        {
            var viewHolderBindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
            // Fixed rows skip the click wiring below, so tapping them runs neither ItemClick nor
            // ItemLongClick.
            if (viewType == NODATA_ITEM_TYPE || viewType == FOOTER_ITEM_TYPE || viewType == HEADER_ITEM_TYPE)
            {
                return new MvxRecyclerViewHolder(InflateViewForHolder(parent, viewType, viewHolderBindingContext), viewHolderBindingContext);
            }

            var vh = new MvxRecyclerViewHolder(InflateViewForHolder(parent, viewType, viewHolderBindingContext), viewHolderBindingContext);

            // Handlers are attached only if the commands are set when the holder is created. A
            // command assigned later is not wired into holders that already exist.
            if (ItemClick != null)
            {
                vh.Click += Vh_Click;
            }
            if (ItemLongClick != null)
            {
                vh.LongClick += Vh_LongClick;
            }
            return vh;
        }

        private void Vh_Click(object sender, EventArgs e)
        {
            // The holder's DataContext is the item set in OnBindViewHolder, so the command
            // receives the bound item.
            ItemClick.Execute(((MvxRecyclerViewHolder)sender).DataContext);
        }

        private void Vh_LongClick(object sender, EventArgs e)
        {
            ItemLongClick.Execute(((MvxRecyclerViewHolder)sender).DataContext);
        }

        protected override XAndroid.View InflateViewForHolder(XAndroid.ViewGroup parent, int viewType, IMvxAndroidBindingContext bindingContext)
        {
            switch (viewType)
            {
                case NODATA_ITEM_TYPE:
                    // Fixed rows inflate through the adapter's own BindingContext; only item rows
                    // use the per-holder context passed in.
                    return BindingContext.BindingInflate(NodataResourceId, parent, false);

                case FOOTER_ITEM_TYPE:
                    return BindingContext.BindingInflate(FooterResourceId, parent, false);

                case HEADER_ITEM_TYPE:
                    return BindingContext.BindingInflate(HeaderResourceId, parent, false);

                default:
                    int layoutId = ItemTemplateSelector.GetItemLayoutId(viewType);
                    return bindingContext.BindingInflate(layoutId, parent, false);
            }
        }

        public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
        {
            var itemViewType = GetItemViewType(position);
            if (itemViewType == HEADER_ITEM_TYPE || itemViewType == FOOTER_ITEM_TYPE || itemViewType == NODATA_ITEM_TYPE)
            {
                ((IMvxRecyclerViewHolder)holder).DataContext = this.BindingContext;
                OnMvxViewHolderBound(new MvxViewHolderBoundEventArgs(position, BindingContext, holder));
            }
            else
            {
                var item = this.GetItemAtPos(position);

                ((IMvxRecyclerViewHolder)holder).DataContext = item;
                OnMvxViewHolderBound(new MvxViewHolderBoundEventArgs(position, item, holder));
            }
        }

        public object GetItemAtPos(int position)
        {
            if (ItemsSource != null)
            {
                // Example with a header: position 3 reads index 2. Positions outside 0 to Count-1
                // after the shift, such as the footer, return null.
                int index = position - (HasHeader ? 1 : 0);
                if (index < ItemsSource?.Count() && index >= 0)
                {
                    return ItemsSource.ElementAt(index);
                }
            }
            return null;
        }
    }
}
