/*
 * Confirmation fragment for the life-insurance contract that hides the activity's shared toolbar
 * while shown and lets the user share the proof document. The toolbar is found on the host
 * activity, not in the fragment's own layout. It is hidden in OnResume and made visible again in
 * OnStop, so later screens get it back. The share row's click handler is attached in OnResume and
 * removed in OnPause, pairing each subscription with exactly one removal.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;
using TorteZa.Droid.Views;
using Java.Lang;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Core;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Binding.Target;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.ViewModels;
using System;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace TorteZa.Droid.Views
{
	[Register("torteza.droid.views.ContratacionSegurosVidaAppConfirmacionView")]
	[MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
	public class ContratacionSegurosVidaAppConfirmacionView : BaseFragment<ContratacionSegurosVidaAppConfirmacionViewModel>
	{
		/// <summary>
		/// Owned by the host activity and shared with other fragments, which is why its visibility
		/// is restored in OnStop.
		/// </summary>
		private Toolbar toolbar;
		private LinearLayout llCompartirJustificante;
		protected override int FragmentId => Resource.Layout.view_contratacion_segurosvida_app_confirmacion;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
            var view = base.OnCreateView(inflater, container, savedInstanceState);
			toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            llCompartirJustificante = view.FindViewById<LinearLayout>(Resource.Id.llCompartirJustificante);
            return view;
		}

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
            base.OnStop();
            toolbar.Visibility = ViewStates.Visible;
        }

        private void Bt_Compartir(object sender, System.EventArgs e)
        {
            if (ViewModel.Filepath != null)
            {
                ShareHelper.SharePdfDocument(this.Context, ViewModel.Filepath.Replace("file://", ""));
            }
        }
    }
}
