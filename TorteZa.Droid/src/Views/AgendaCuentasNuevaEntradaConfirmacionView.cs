using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The confirmation of a new saved payee, with its receipt.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AgendaCuentasNuevaEntradaConfirmacionView")]
    public class AgendaCuentasNuevaEntradaConfirmacionView : BaseFragment<AgendaCuentasNuevaEntradaConfirmacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_agendacuentas_nuevaentrada_confirmacion;
    }
}
