/*
 * Confirmation screen for this flow that hides the shared activity toolbar while it is visible and
 * offers a row that shares the generated PDF receipt. The toolbar and the row are looked up once
 * in OnCreateView. The tap handler is attached in OnResume and removed in OnPause, so it is live
 * only while the fragment is resumed. OnStop makes the toolbar visible again for the next screen.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModeloReemplazar;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using static Android.Content.PM.PackageManager;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace TorteZa.Droid.Views.Main.Productos.Tarjetas.AltaTarjetaConModeloReemplazar
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, true, popBackStackImmediateFlag: MvxPopBackStack.Inclusive)]
    [Register("torteza.droid.views.AltaTarjetaConModeloReemplazarConfirmacionView")]
    public class AltaTarjetaConModeloReemplazarConfirmacionView : BaseFragment<AltaTarjetaConModeloReemplazarConfirmacionViewModel>
    {
        private Toolbar toolbar;
        private LinearLayout llCompartirJustificante;
        protected override int FragmentId => Resource.Layout.AltaTarjetaConModeloReemplazarConfirmacionView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var primaryView = base.OnCreateView(inflater, container, savedInstanceState);            
            // The toolbar is owned by the activity, so it is searched there instead of in
            // primaryView. OnResume and OnStop depend on this field being set.
            toolbar = ((Android.App.Activity)this.Activity).FindViewById<Toolbar>(Resource.Id.toolbar);
            llCompartirJustificante = primaryView.FindViewById<LinearLayout>(Resource.Id.llCompartirJustificante);
            return primaryView;
        }

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = Android.Views.ViewStates.Gone;
            llCompartirJustificante.Click += Bt_Compartir;
        }

        public override void OnPause()
        {
            // Detached before base.OnPause so no tap reaches Bt_Compartir once the fragment leaves
            // the resumed state.
            llCompartirJustificante.Click -= Bt_Compartir;
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            toolbar.Visibility = Android.Views.ViewStates.Visible;
        }

        private void Bt_Compartir(object sender, EventArgs e)
        {
            if (ViewModel.Filepath != null)
            {                
                ShareHelper.SharePdfDocument(Context, ViewModel.Filepath.Replace("file://", ""));
            }
        }        
    }
}
