using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The opening of a securities account: the charge account, the documents to accept, the summary.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AltaCuentaValoresView")]
    public class AltaCuentaValoresView : BaseFragment<AltaCuentaValoresViewModel>
    {
        protected override int FragmentId => Resource.Layout.altacuenta_valores_view;
    }
}
