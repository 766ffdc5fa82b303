/*
 * Confirmation screen that hides the shared activity toolbar while shown and shares the generated
 * PDF receipt when a row is tapped. OnCreateView caches the share row from this fragment's layout
 * and the toolbar from the host activity. OnResume hides the toolbar and attaches the tap handler,
 * and OnPause detaches it. OnStop restores the toolbar before calling base.OnStop. Bt_Compartir
 * reads the path from the view model's Filepath at tap time.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using static Android.Content.PM.PackageManager;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace TorteZa.Droid.Views.Main.TraspasoTarjeta.DesdeCuenta
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, true, popBackStackImmediateFlag: MvxPopBackStack.Inclusive)]
    [Register("torteza.droid.views.TraspasosTarjetasDesdeTarjetaConfirmacionView")]
    public class TraspasosTarjetasDesdeTarjetaConfirmacionView : BaseFragment<TraspasosTarjetasDesdeTarjetaConfirmacionViewModel>
    {
        private View view;
        private LinearLayout llCompartirJustificante;
        private Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            llCompartirJustificante = view.FindViewById<LinearLayout>(Resource.Id.llCompartirJustificante);
            // The toolbar lives in the activity, not in this fragment's view. OnResume and OnStop
            // use this field without a null check.
            toolbar = ((Android.App.Activity)this.Activity).FindViewById<Toolbar>(Resource.Id.toolbar);
            return view;
        }
        protected override int FragmentId => Resource.Layout.TraspasosTarjetasDesdeTarjetaFragmentConfirmacionView;

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = ViewStates.Gone;
            llCompartirJustificante.Click += Bt_Compartir;
        }

        public override void OnPause()
        {
            llCompartirJustificante.Click -= Bt_Compartir;
            base.OnPause();
        }

        public override void OnStop()
        {
            llCompartirJustificante.Click -= Bt_Compartir;
            
            // Made visible again before base.OnStop, so the following screen finds the toolbar
            // shown.
            toolbar.Visibility = Android.Views.ViewStates.Visible;
            base.OnStop();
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
