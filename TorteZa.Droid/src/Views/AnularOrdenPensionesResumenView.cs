/*
 * Shows AnularOrdenPensionesResumenViewModel as a back-stacked fragment in content_frame of the
 * activity hosting MainViewModel, with a fixed Java name set by Register.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a cancelled pension plan order.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AnularOrdenPensionesResumenView")]
    public class AnularOrdenPensionesResumenView : BaseFragment<AnularOrdenPensionesResumenViewModel>
    {
        /// <summary>
        /// The layout id is generated into Resource.Layout from its file name.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_anular_orden_pensiones_resumen;
    }
}
