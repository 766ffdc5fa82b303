/*
 * Presents AgregarMetodoAhorroPorcentajeResumenViewModel as a back-stacked fragment in
 * content_frame of the MainViewModel activity, with the same placement as the percentage signing
 * view.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a savings goal's percentage-of-income saving method.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AgregarMetodoAhorroPorcentajeResumenView")]
    public class AgregarMetodoAhorroPorcentajeResumenView : BaseFragment<AgregarMetodoAhorroPorcentajeResumenViewModel>
    {
        /// <summary>
        /// The resource name must match a layout file, or the build fails on this reference.
        /// </summary>
        protected override int FragmentId => Resource.Layout.view_agregar_metodo_ahorro_porcentaje_resumen;
    }
}
