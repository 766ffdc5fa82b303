// Stand-in for MvvmCross's IMvxRecyclerAdapter: a recycler adapter over a bound item source.
using System.Collections;
using System.Windows.Input;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace MvvmCross.DroidX.RecyclerView
{
    public interface IMvxRecyclerAdapter
    {
        IEnumerable ItemsSource { get; set; }

        IMvxTemplateSelector ItemTemplateSelector { get; set; }

        ICommand ItemClick { get; set; }

        ICommand ItemLongClick { get; set; }

        object GetItem(int viewPosition);

        int ItemTemplateId { get; set; }

        void NotifyDataSetChanged();
    }
}
