/*
 * Fragment comparing a category's subcategories across two periods; unlike the profile screens it
 * goes into frameLayoutMainView, still under MainViewModel and on the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The comparison of a category's subcategories between two periods.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frameLayoutMainView, true)]
    [Register("torteza.droid.views.MisFinanzasComparativaSubcategoriasView")]
    public class MisFinanzasComparativaSubcategoriasView : BaseFragment<MisFinanzasComparativaSubcategoriasViewModel>
    {
        /// <summary>
        /// The layout resource here shares the class's own name rather than a snake_case file name.
        /// </summary>
        protected override int FragmentId => Resource.Layout.MisFinanzasComparativaSubcategoriasView;
    }
}
