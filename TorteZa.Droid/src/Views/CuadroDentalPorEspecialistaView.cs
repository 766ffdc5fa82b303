/*
 * Fragment in the main navigation host that only inflates its layout through the base class, with
 * no bindings or listeners of its own; its resume and pause overrides just delegate to the base.
 */
using Android.OS;
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.nav_host_fragment_content_main, true, fragmentArgumentsBinding: true)]
    [Register("torteza.droid.views.CuadroDentalPorEspecialistaView")]
    public class CuadroDentalPorEspecialistaView : BaseFragment<CuadroDentalPorEspecialistaViewModel>
    {
        /// <summary>
        /// Layout resource that the base class inflates in OnCreateView.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_cuadrodental_porespecialista;

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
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
    }
}
