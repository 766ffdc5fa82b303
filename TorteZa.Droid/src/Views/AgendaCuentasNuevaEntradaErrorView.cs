/*
 * Presents AgendaCuentasNuevaEntradaErrorViewModel in content_frame, not the tabs container used
 * by the other saved-payee views; the Register string fixes the fragment's Java class name.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The error after adding a saved payee.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AgendaCuentasNuevaEntradaErrorView")]
    public class AgendaCuentasNuevaEntradaErrorView : BaseFragment<AgendaCuentasNuevaEntradaErrorViewModel>
    {
        /// <summary>
        /// The layout shares the fragment_agendacuentas_nuevaentrada_ prefix with the signing
        /// view's layout.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_agendacuentas_nuevaentrada_error;
    }
}
