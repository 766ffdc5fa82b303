/*
 * Fragment for the error of loading a signed document, shown in content_frame of the MainViewModel
 * activity and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The error of loading a signed document.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BuzonDocumentosFirmadosErrorView")]
    public class BuzonDocumentosFirmadosErrorView : BaseFragment<BuzonDocumentosFirmadosErrorViewModel>
    {
        /// <summary>
        /// Layout resource handed to the base fragment.
        /// </summary>
        protected override int FragmentId => Resource.Layout.buzon_documentos_firmados_error_fragment;
    }
}
