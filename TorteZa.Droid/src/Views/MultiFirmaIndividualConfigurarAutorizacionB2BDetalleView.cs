using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a B2B direct-debit authorisation to sign on its own, before its signature.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaIndividualConfigurarAutorizacionB2BDetalleView")]
    public class MultiFirmaIndividualConfigurarAutorizacionB2BDetalleView : BaseFragment<MultiFirmaIndividualConfigurarAutorizacionB2BDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaIndividualConfigurarAutorizacionB2BDetalleView;
    }
}
