/*
 * Shows the signing step of the Bizum ID sign-in flow as an MvvmCross fragment. Unlike the
 * confirmation, error and rejection screens, it does not change the activity toolbar, so the
 * toolbar stays as the previous screen left it.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using FragmentTransaction = AndroidX.Fragment.App.FragmentTransaction;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Presented in frame_container of the MainViewModel host and pushed onto the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frame_container, addToBackStack: true,
                             popBackStackImmediateFlag: MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.Inclusive)]
    [Register("torteza.droid.views.BizumIDInicioSesionFirmaView")]
    public class BizumIDInicioSesionFirmaView : BaseFragment<BizumIDInicioSesionFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_bizum_i_d_inicio_sesion_firma;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Returns the base class's view as is; no extra setup is done here.
            View view = base.OnCreateView(inflater, container, savedInstanceState);
            return view;
        }
    }
}
