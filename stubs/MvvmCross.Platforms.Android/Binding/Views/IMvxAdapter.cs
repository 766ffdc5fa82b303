// Stand-in for MvvmCross's IMvxAdapter: an adapter over a bound item source.
using System.Collections;
using Android.Widget;

namespace MvvmCross.Platforms.Android.Binding.Views
{
    public interface IMvxAdapter : IListAdapter, ISpinnerAdapter
    {
        IEnumerable ItemsSource { get; set; }

        int ItemTemplateId { get; set; }

        int DropDownItemTemplateId { get; set; }

        object GetRawItem(int position);

        int GetPosition(object value);

        void NotifyDataSetChanged();
    }
}
