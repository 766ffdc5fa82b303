/*
 * Shows the AnularOrdenFondosInversionConfirmacionViewModel confirmation screen in the main
 * content frame and lets the user share the file the view model points to. OnCreateView finds the
 * activity's toolbar and the share row. OnResume hides the toolbar and subscribes the row's click
 * to Bt_Compartir, OnPause unsubscribes it, and OnStop shows the toolbar again.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Base = MvvmCross.Platforms.Android.Core;

using AndroidX.RecyclerView.Widget;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Presenters;
using Android.Content.Res;
using AndroidX.AppCompat.Widget;

using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Platforms.Android.Views;
using TorteZa.Core.Messages;

namespace TorteZa.Droid.Views.Main.Productos.Fondos.AnularOrden
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AnularOrdenFondosInversionConfirmacionView")]
    public class AnularOrdenFondosInversionConfirmacionView : BaseFragment<AnularOrdenFondosInversionConfirmacionViewModel>
    {
        View view;

        AndroidX.AppCompat.Widget.Toolbar toolbar;

        private LinearLayout llCompartirJustificante;

        protected override int FragmentId => Resource.Layout.fondos_inversion_anular_orden_confirmacion;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar1);

            this.llCompartirJustificante = view.FindViewById<LinearLayout>(Resource.Id.ll_compatirjustificante);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            toolbar.Visibility = ViewStates.Gone;

            this.llCompartirJustificante.Click += Bt_Compartir;
        }

        public override void OnPause()
        {
            // Removed here because OnResume adds it again. Without this, each resume would stack
            // another handler and one tap would share several times.
            this.llCompartirJustificante.Click -= Bt_Compartir;
            
            base.OnPause();
        }

        public override void OnStop()
        {

            base.OnStop();

            toolbar.Visibility = ViewStates.Visible;
        }

        private void Bt_Compartir(object sender, System.EventArgs e)
        {
            if (ViewModel.Filepath != null)
            {
                ShareHelper.SharePdfDocument(this.Context, ViewModel.Filepath?.Replace("file://", ""));
            }
        }
    }
}
