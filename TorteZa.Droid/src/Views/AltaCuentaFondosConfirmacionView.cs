using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AltaCuentaFondosConfirmacionView")]
    public class AltaCuentaFondosConfirmacionView : BaseFragment<AltaCuentaFondosConfirmacionViewModel>
    {
        private global::Android.Views.View view;
        private Toolbar toolbar;
        private LinearLayout llCompartirJustificante;
        protected override int FragmentId => Resource.Layout.altacuenta_fondos_confirmacion_view;

        public override global::Android.Views.View OnCreateView(global::Android.Views.LayoutInflater inflater, global::Android.Views.ViewGroup container, global::Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar belongs to the activity, not to this fragment's view. The visibility
            // changes below therefore affect every screen that activity shows.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.maintoolbar);
            llCompartirJustificante = view.FindViewById<LinearLayout>(Resource.Id.bt_compartir_justificante);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // The toolbar is hidden on every resume but restored only in OnStop, so a pause that
            // does not reach stop leaves it hidden.
            toolbar.Visibility = ViewStates.Gone;
            // The handler is attached here and detached in OnPause, so repeated resumes never
            // stack it. Taps while paused reach no handler.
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
            toolbar.Visibility = ViewStates.Visible;
        }

        private void Bt_Compartir(object sender, EventArgs e)
        {
            // With no view model or no Filepath, the tap does nothing.
            if (ViewModel != null)
            {
                if (ViewModel.Filepath != null)
                {
                    ShareHelper.SharePdfDocument(Context, ViewModel.Filepath.Replace("file://", ""));
                }
            }
        }
    }
}
