/*
 * Binds AgregarMetodoAhorroPeriodicoFirmaViewModel to a fragment that MvvmCross places in
 * content_frame of the MainViewModel activity and adds to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of a savings goal's periodic saving method.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AgregarMetodoAhorroPeriodicoFirmaView")]
    public class AgregarMetodoAhorroPeriodicoFirmaView : BaseFragment<AgregarMetodoAhorroPeriodicoFirmaViewModel>
    {
        /// <summary>
        /// The layout names in this group use a view_ prefix, unlike the fragment_ names used
        /// elsewhere.
        /// </summary>
        protected override int FragmentId => Resource.Layout.view_agregar_metodo_ahorro_periodico_firma;
    }
}
