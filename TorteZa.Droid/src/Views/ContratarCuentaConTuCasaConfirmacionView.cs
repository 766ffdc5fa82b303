/*
 * Shows the confirmation step as a fragment in the main activity's content area, and hides the
 * activity's shared toolbar while it is on screen: OnCreateView finds the toolbar, OnResume hides
 * it, and OnStop shows it again.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Widget;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_main, true)]
    [Register("torteza.droid.views.ContratarCuentaConTuCasaConfirmacionView")]
    public class ContratarCuentaConTuCasaConfirmacionView : BaseFragment<ContratarCuentaConTuCasaConfirmacionViewModel>
    {
        private View? view;
        private AndroidX.AppCompat.Widget.Toolbar? toolbar;

        protected override int FragmentId => Resource.Layout.contratar_cuentacontucasa_confirmacion_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            // Looked up on Activity because the toolbar is part of the host layout, not this
            // fragment's; it must be found here, before OnResume uses it.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Hidden on every resume, so coming back to this fragment hides the toolbar again
            // after OnStop restored it.
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Shows the activity toolbar again for the next screens, because it is shared with
            // them.
            toolbar.Visibility = ViewStates.Visible;
        }

    }
}
