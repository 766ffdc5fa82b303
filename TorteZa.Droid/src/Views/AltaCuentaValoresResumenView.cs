using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a securities account's opening, with its contract and annex.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AltaCuentaValoresResumenView")]
    public class AltaCuentaValoresResumenView : BaseFragment<AltaCuentaValoresResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.altacuenta_valores_resumen_view;
    }
}
