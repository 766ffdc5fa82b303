using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The welcome of my finances' sign-up, before its reports are set up.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frameLayoutMainView, true)]
    [Register("torteza.droid.views.MisFinanzasBienvenidoView")]
    public class MisFinanzasBienvenidoView : BaseFragment<MisFinanzasBienvenidoViewModel>
    {
        protected override int FragmentId => Resource.Layout.MisFinanzasBienvenidoView;
    }
}
