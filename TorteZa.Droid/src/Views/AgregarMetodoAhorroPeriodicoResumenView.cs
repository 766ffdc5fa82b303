/*
 * Presents AgregarMetodoAhorroPeriodicoResumenViewModel inside content_frame of the MainViewModel
 * activity, adding the transaction to the back stack so Back can leave the summary.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a savings goal's periodic saving method.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AgregarMetodoAhorroPeriodicoResumenView")]
    public class AgregarMetodoAhorroPeriodicoResumenView : BaseFragment<AgregarMetodoAhorroPeriodicoResumenViewModel>
    {
        /// <summary>
        /// The class has no other member, so the layout carries the whole screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.view_agregar_metodo_ahorro_periodico_resumen;
    }
}
