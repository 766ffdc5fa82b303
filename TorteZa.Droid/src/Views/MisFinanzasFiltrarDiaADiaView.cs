/*
 * Fragment holding the day-to-day movements filter, shown in frameLayoutMainView under
 * MainViewModel and kept on the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The filter of my finances' day-to-day movements.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frameLayoutMainView, true)]
    [Register("torteza.droid.views.MisFinanzasFiltrarDiaADiaView")]
    public class MisFinanzasFiltrarDiaADiaView : BaseFragment<MisFinanzasFiltrarDiaADiaViewModel>
    {
        /// <summary>
        /// The layout id, generated from a file named after this class.
        /// </summary>
        protected override int FragmentId => Resource.Layout.MisFinanzasFiltrarDiaADiaView;
    }
}
