using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a B2B direct-debit authorisation that waits for (or has) several signatures, opened from the operation's "more info".
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MultiFirmaConfigurarAutorizacionB2BInfoView")]
    public class MultiFirmaConfigurarAutorizacionB2BInfoView : BaseFragment<MultiFirmaConfigurarAutorizacionB2BInfoViewModel>
    {
        protected override int FragmentId => Resource.Layout.MultiFirmaConfigurarAutorizacionB2BInfoView;
    }
}
