// Stand-in for MvvmCross's MvxRecyclerAdapter: a recycler adapter over an item source (a change of a
// collection that reports them is passed on); each row is its template (from the template
// selector) inflated with bindings to the item; a click on a row runs ItemClick with the item.
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Input;
using Android.Runtime;
using Android.Views;
using MvvmCross.Binding.Extensions;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace MvvmCross.DroidX.RecyclerView
{
    [Register("mvvmcross.droidx.recyclerview.MvxRecyclerAdapter")]
    public class MvxRecyclerAdapter : AndroidX.RecyclerView.Widget.RecyclerView.Adapter, IMvxRecyclerAdapter
    {
        IEnumerable itemsSource;
        IMvxTemplateSelector itemTemplateSelector = new MvxDefaultTemplateSelector();

        public MvxRecyclerAdapter() : this(null)
        {
        }

        public MvxRecyclerAdapter(IMvxAndroidBindingContext bindingContext)
        {
            BindingContext = bindingContext ?? MvxAndroidBindingContextHelpers.Current()
                ?? new MvxAndroidBindingContext(global::Android.App.Application.Context, new MvxSimpleLayoutInflaterHolder(LayoutInflater.From(global::Android.App.Application.Context)));
        }

        public MvxRecyclerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected IMvxAndroidBindingContext BindingContext { get; }

        public ICommand ItemClick { get; set; }

        public ICommand ItemLongClick { get; set; }

        public event Action<MvxViewHolderBoundEventArgs> MvxViewHolderBound;

        public virtual IEnumerable ItemsSource
        {
            get => itemsSource;
            set
            {
                if (ReferenceEquals(itemsSource, value))
                    return;
                if (itemsSource is INotifyCollectionChanged oldCollection)
                    oldCollection.CollectionChanged -= OnItemsSourceCollectionChanged;
                itemsSource = value;
                if (itemsSource is INotifyCollectionChanged newCollection)
                    newCollection.CollectionChanged += OnItemsSourceCollectionChanged;
                NotifyDataSetChanged();
            }
        }

        public virtual IMvxTemplateSelector ItemTemplateSelector
        {
            get => itemTemplateSelector;
            set
            {
                if (ReferenceEquals(itemTemplateSelector, value))
                    return;
                itemTemplateSelector = value;
                if (itemsSource != null)
                    NotifyDataSetChanged();
            }
        }

        public int ItemTemplateId
        {
            get => itemTemplateSelector.ItemTemplateId;
            set => itemTemplateSelector.ItemTemplateId = value;
        }

        /// <summary>
        /// Any change of the collection redraws every row in this stub, whereas MvvmCross's adapter
        /// passes adds, moves, replacements and removals on as ranged item notifications and keeps
        /// a full redraw for resets.
        /// </summary>
        protected virtual void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => NotifyDataSetChanged();

        public override int ItemCount => itemsSource.Count();

        public virtual object GetItem(int viewPosition) => itemsSource.ElementAt(viewPosition);

        public override int GetItemViewType(int position) => itemTemplateSelector.GetItemViewType(GetItem(position));

        public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemBindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
            var holder = new MvxRecyclerViewHolder(InflateViewForHolder(parent, viewType, itemBindingContext), itemBindingContext);
            holder.Click += (s, e) => ExecuteCommandOnItem(ItemClick, ((MvxRecyclerViewHolder)s).DataContext);
            holder.LongClick += (s, e) => ExecuteCommandOnItem(ItemLongClick, ((MvxRecyclerViewHolder)s).DataContext);
            return holder;
        }

        protected virtual View InflateViewForHolder(ViewGroup parent, int viewType, IMvxAndroidBindingContext bindingContext) =>
            bindingContext.BindingInflate(itemTemplateSelector.GetItemLayoutId(viewType), parent, false);

        public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
        {
            var item = GetItem(position);
            ((IMvxRecyclerViewHolder)holder).DataContext = item;
            OnMvxViewHolderBound(new MvxViewHolderBoundEventArgs(position, item, holder));
        }

        protected virtual void OnMvxViewHolderBound(MvxViewHolderBoundEventArgs obj) => MvxViewHolderBound?.Invoke(obj);

        protected virtual void ExecuteCommandOnItem(ICommand command, object itemDataContext)
        {
            if (command != null && itemDataContext != null && command.CanExecute(itemDataContext))
                command.Execute(itemDataContext);
        }

        public override void OnViewAttachedToWindow(Java.Lang.Object holder)
        {
            base.OnViewAttachedToWindow(holder);
            (holder as IMvxRecyclerViewHolder)?.OnAttachedToWindow();
        }

        public override void OnViewDetachedFromWindow(Java.Lang.Object holder)
        {
            (holder as IMvxRecyclerViewHolder)?.OnDetachedFromWindow();
            base.OnViewDetachedFromWindow(holder);
        }

        public override void OnViewRecycled(Java.Lang.Object holder) => (holder as IMvxRecyclerViewHolder)?.OnViewRecycled();
    }
}
