// Stand-in for MvvmCross's MvxAdapter: an adapter over an item source (a change of a collection that
// reports them is passed on); each item's view is its template inflated with bindings to the item.
using System.Collections;
using System.Collections.Specialized;
using Android.Content;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.Extensions;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace MvvmCross.Platforms.Android.Binding.Views
{
    public class MvxAdapter : BaseAdapter, IMvxAdapter
    {
        IEnumerable itemsSource;

        public MvxAdapter(Context context) : this(context, MvxAndroidBindingContextHelpers.Current())
        {
        }

        public MvxAdapter(Context context, IMvxAndroidBindingContext bindingContext)
        {
            Context = context;
            // With no context passed and none current, this stub builds a fresh one; MvvmCross's
            // MvxAdapter throws instead, since it needs a binding context on the stack.
            BindingContext = bindingContext ?? new MvxAndroidBindingContext(context, new MvxSimpleLayoutInflaterHolder(LayoutInflater.From(context)));
        }

        protected Context Context { get; }

        protected IMvxAndroidBindingContext BindingContext { get; }

        public int ItemTemplateId { get; set; }

        public int DropDownItemTemplateId { get; set; }

        public IEnumerable ItemsSource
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

        protected virtual void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => NotifyDataSetChanged();

        public override int Count => itemsSource.Count();

        public virtual object GetRawItem(int position) => itemsSource.ElementAt(position);

        public override Java.Lang.Object GetItem(int position) => new MvxJavaContainer(GetRawItem(position));

        public override long GetItemId(int position) => position;

        public virtual int GetPosition(object value) => itemsSource?.GetPosition(value) ?? -1;

        public override View GetView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent, ItemTemplateId);

        public override View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent, DropDownItemTemplateId);

        protected virtual View GetView(int position, View convertView, ViewGroup parent, int templateId)
        {
            if (itemsSource == null || position < 0 || position >= Count)
                return null;
            return GetBindableView(convertView, GetRawItem(position), parent, templateId);
        }

        protected virtual View GetBindableView(View convertView, object dataContext, ViewGroup parent, int templateId)
        {
            if (convertView is MvxListItemView listItem && listItem.TemplateId == templateId)
            {
                listItem.DataContext = dataContext;
                return listItem;
            }
            return CreateBindableView(dataContext, parent, templateId);
        }

        protected virtual View CreateBindableView(object dataContext, ViewGroup parent, int templateId) =>
            new MvxListItemView(Context, BindingContext.LayoutInflaterHolder, dataContext, parent, templateId);
    }

    /// <summary>A .NET item handed through an adapter's Java surface.</summary>
    public class MvxJavaContainer : Java.Lang.Object
    {
        public MvxJavaContainer(object item)
        {
            Object = item;
        }

        public object Object { get; }

        public override string ToString() => Object?.ToString();
    }
}
