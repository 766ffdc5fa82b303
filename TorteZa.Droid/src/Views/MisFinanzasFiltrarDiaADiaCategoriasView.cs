/*
 * Category picker for the day-to-day filter, placed in frameLayoutMainView of the MainViewModel
 * host and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The category picker of the day-to-day movements' filter.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frameLayoutMainView, true)]
    [Register("torteza.droid.views.MisFinanzasFiltrarDiaADiaCategoriasView")]
    public class MisFinanzasFiltrarDiaADiaCategoriasView : BaseFragment<MisFinanzasFiltrarDiaADiaCategoriasViewModel>
    {
        /// <summary>
        /// BaseFragment receives the picker layout, named like the class, through this override.
        /// </summary>
        protected override int FragmentId => Resource.Layout.MisFinanzasFiltrarDiaADiaCategoriasView;
    }
}
