/*
 * Fragment for report configuration that adds no behaviour of its own: every lifecycle override
 * only calls the base implementation, and its content is the layout named by FragmentId. MvvmCross
 * shows it inside the main view's frame layout and adds it to the back stack.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frameLayoutMainView, true)]
    [Register("torteza.droid.views.MisFinanzasConfiguracionInformesView")]
    public class MisFinanzasConfiguracionInformesView : BaseFragment<MisFinanzasConfiguracionInformesViewModel>
    {
        protected override int FragmentId => Resource.Layout.MisFinanzasConfiguracionInformesView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
        }

    }
}
