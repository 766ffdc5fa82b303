using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The extra contribution to a workplace pension plan: plan account, plan, debit account and amount.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true,
        popBackStackImmediateFlag: MvxPopBackStack.Inclusive)]
    [Register("torteza.droid.views.AportacionExtraordinariaPlanPensionesEmpleoView")]
    public class AportacionExtraordinariaPlanPensionesEmpleoView : BaseFragment<AportacionExtraordinariaPlanPensionesEmpleoViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_aportacion_extraordinaria_plan_pensiones_empleo;
    }
}
