/*
 * Fragment shown in the main activity's content area that hides the activity's shared toolbar
 * while it is in front and shows it again once it stops. The toolbar belongs to the host activity,
 * not to this fragment's layout. Hiding it in OnResume and restoring it in OnStop therefore
 * changes a view that other screens in the same activity also use.
 */
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModelo;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views.Main.Productos.Tarjetas.AltaTarjetaConModelo
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, true, popBackStackImmediateFlag: MvxPopBackStack.Inclusive)]
    [Register("torteza.droid.views.AltaTarjetaConModeloAvisoView")]
    public class AltaTarjetaConModeloAvisoView : BaseFragment<AltaTarjetaConModeloAvisoViewModel>
    {
        private Toolbar toolbar;

        /// <summary>
        /// Layout resource id handed to the base fragment for this screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.AltaTarjetaConModeloAvisoView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var primaryView = base.OnCreateView(inflater, container, savedInstanceState);            
            // Found on the host activity rather than on primaryView, because the toolbar sits
            // outside this fragment's layout. It must be set here, since OnResume and OnStop use
            // it without a null check.
            toolbar = ((Android.App.Activity)this.Activity).FindViewById<Toolbar>(Resource.Id.toolbar);
            return primaryView;
        }

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = Android.Views.ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            toolbar.Visibility = Android.Views.ViewStates.Visible;
        }
    }
}
