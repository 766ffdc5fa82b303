/*
 * Health insurance signing screen, shown in content_frame of MainViewModel's host and added to the
 * back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of a health insurance.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratacionSaludFirmaView")]
    public class ContratacionSaludFirmaView : BaseFragment<ContratacionSaludFirmaViewModel>
    {
        /// <summary>
        /// Layout resource that BaseFragment receives for this screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.view_contratacion_salud_firma;
    }
}
