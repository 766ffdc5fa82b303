/*
 * Car insurance entered-data screen, shown in content_frame of MainViewModel's host. Unlike most
 * screens here, its presentation attribute passes no back-stack argument.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The data entered for a car insurance.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame)]
    [Register("torteza.droid.views.ContratacionSeguroAutoDatosIntroducidosView")]
    public class ContratacionSeguroAutoDatosIntroducidosView : BaseFragment<ContratacionSeguroAutoDatosIntroducidosViewModel>
    {
        /// <summary>
        /// Layout resource BaseFragment receives for this screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.viewAuto_contratacionseguroauto_datosintroducidos;
    }
}
