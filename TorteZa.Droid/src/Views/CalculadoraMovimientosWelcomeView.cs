using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The movements calculator's welcome, opened from the account, card and finance movement lists.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CalculadoraMovimientosWelcomeView")]
    public class CalculadoraMovimientosWelcomeView : BaseFragment<CalculadoraMovimientosWelcomeViewModel>
    {
        protected override int FragmentId => Resource.Layout.CalculadoraMovimientosWelcomeView;
    }
}
