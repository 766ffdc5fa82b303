// Stand-in for MvvmCross's MvxSpinner: a spinner over a bound item source; selecting an item sets
// SelectedItem (raising SelectedItemChanged, for two-way bindings) and runs HandleItemSelected.
using System.Collections;
using System.Windows.Input;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace MvvmCross.Platforms.Android.Binding.Views
{
    [Register("mvvmcross.platforms.android.binding.views.MvxSpinner")]
    public class MvxSpinner : Spinner
    {
        object selectedItem;

        public MvxSpinner(Context context, IAttributeSet attrs) : this(context, attrs, new MvxAdapter(context)
        {
            ItemTemplateId = MvxAttributeHelpers.ReadListItemTemplateId(context, attrs) is int id && id != 0 ? id : global::Android.Resource.Layout.SimpleSpinnerItem,
            DropDownItemTemplateId = MvxAttributeHelpers.ReadDropDownListItemTemplateId(context, attrs) is int dd && dd != 0 ? dd : global::Android.Resource.Layout.SimpleSpinnerDropDownItem,
        })
        {
        }

        public MvxSpinner(Context context, IAttributeSet attrs, IMvxAdapter adapter) : base(context, attrs)
        {
            if (adapter != null)
                Adapter = adapter;
            base.ItemSelected += (s, e) => HandleSelected(e.Position);
        }

        protected virtual void HandleSelected(int position)
        {
            var item = Adapter?.GetRawItem(position);
            SetSelectedItem(item);
            if (HandleItemSelected != null && HandleItemSelected.CanExecute(item))
                HandleItemSelected.Execute(item);
        }

        protected MvxSpinner(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public new IMvxAdapter Adapter
        {
            get => base.Adapter as IMvxAdapter;
            set => base.Adapter = value;
        }

        public IEnumerable ItemsSource
        {
            get => Adapter?.ItemsSource;
            set
            {
                Adapter.ItemsSource = value;
                // Moves the selection onto the kept SelectedItem when the new source holds it,
                // whereas MvvmCross's spinner setter only hands the source to its adapter.
                var position = Adapter.GetPosition(selectedItem);
                if (position >= 0)
                    SetSelection(position);
            }
        }

        public int ItemTemplateId
        {
            get => Adapter.ItemTemplateId;
            set => Adapter.ItemTemplateId = value;
        }

        public int DropDownItemTemplateId
        {
            get => Adapter.DropDownItemTemplateId;
            set => Adapter.DropDownItemTemplateId = value;
        }

        public ICommand HandleItemSelected { get; set; }

        public event EventHandler SelectedItemChanged;

        public new object SelectedItem
        {
            get => selectedItem;
            set
            {
                var position = Adapter?.GetPosition(value) ?? -1;
                if (position >= 0 && position != SelectedItemPosition)
                    SetSelection(position);
                SetSelectedItem(value);
            }
        }

        void SetSelectedItem(object item)
        {
            if (Equals(selectedItem, item))
                return;
            selectedItem = item;
            SelectedItemChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
