/*
 * Home insurance quote data screen, placed like the home signing screen in frameNavHome of
 * MainViewModel's host and pushed on the back stack. Every presentation argument is given by
 * position, so their order must follow the attribute's constructor.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The data of a home insurance's quote, opened from its budget or its summary.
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
    [Register("torteza.droid.views.ContratacionHogarVerDatosView")]
    public class ContratacionHogarVerDatosView : BaseFragment<ContratacionHogarVerDatosViewModel>
    {
        /// <summary>
        /// Layout resource BaseFragment receives for this screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_contratacion_hogar_ver_datos;
    }
}
