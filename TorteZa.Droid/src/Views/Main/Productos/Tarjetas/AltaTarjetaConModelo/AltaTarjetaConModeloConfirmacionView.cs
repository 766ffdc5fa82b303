/*
 * Confirmation screen that hides the activity's shared toolbar while visible and lets the user
 * share a PDF receipt by tapping a row. OnCreateView caches the activity's toolbar and the share
 * row from the inflated layout. OnResume hides the toolbar and attaches the tap handler, OnPause
 * detaches the handler, and OnStop shows the toolbar again. The file to share comes from the view
 * model's Filepath when the row is tapped.
 */
using Android.Content;
using Android.Graphics.Pdf;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.Tarjetas;
using TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModelo;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace TorteZa.Droid.Views.Main.Productos.Tarjetas.AltaTarjetaConModelo
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, true, popBackStackImmediateFlag: MvxPopBackStack.Inclusive)]
    [Register("torteza.droid.views.AltaTarjetaConModeloConfirmacionView")]
    public class AltaTarjetaConModeloConfirmacionView : BaseFragment<AltaTarjetaConModeloConfirmacionViewModel>
    {
        private Toolbar toolbar;
        private LinearLayout llCompartirJustificante;

        protected override int FragmentId => Resource.Layout.AltaTarjetaConModeloConfirmacionView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var primaryView = base.OnCreateView(inflater, container, savedInstanceState);            
            toolbar = ((Android.App.Activity)this.Activity).FindViewById<Toolbar>(Resource.Id.toolbar);
            llCompartirJustificante = primaryView.FindViewById<LinearLayout>(Resource.Id.llCompartirJustificante);
            return primaryView;
        }

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = Android.Views.ViewStates.Gone;
            // Attaching here and detaching in OnPause keeps a single subscription per resume, so
            // one tap does not start several shares after the screen is resumed repeatedly.
            llCompartirJustificante.Click += Bt_Compartir;
        }

        public override void OnPause()
        {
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
