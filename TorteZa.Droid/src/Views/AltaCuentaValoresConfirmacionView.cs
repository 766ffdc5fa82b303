using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The confirmation of a securities account's opening, with its receipt.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AltaCuentaValoresConfirmacionView")]
    public class AltaCuentaValoresConfirmacionView : BaseFragment<AltaCuentaValoresConfirmacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.altacuenta_valores_confirmacion_view;
    }
}
