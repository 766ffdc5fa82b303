/*
 * Home insurance signing screen, shown as a fragment inside the frameNavHome container of
 * MainViewModel's host and added to the back stack. All fourteen presentation arguments are passed
 * by position, so their order must match the attribute's constructor.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of a home insurance.
    /// </summary>
    [MvxFragmentPresentation(
            typeof(MainViewModel),
            Resource.Id.frameNavHome,
            true,
            int.MinValue,
            int.MinValue,
            int.MinValue,
            int.MinValue,
            int.MinValue,
            null,
            false,
            null,
            "",
            MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.Inclusive,
            false)]
    [Register("torteza.droid.views.ContratacionHogarFirmaView")]
    public class ContratacionHogarFirmaView : BaseFragment<ContratacionHogarFirmaViewModel>
    {
        /// <summary>
        /// Layout resource handed to BaseFragment for this screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_contratacion_hogar_firma;
    }
}
