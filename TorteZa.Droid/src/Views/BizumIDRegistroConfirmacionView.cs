/*
 * Fragment shown in MainViewModel's content frame that hides the activity toolbar while visible
 * and lets the user share the PDF whose path the view model holds. OnCreateView finds the toolbar
 * and the share row, and OnResume hides the toolbar and attaches the click handler. OnPause
 * detaches the handler, and OnStop shows the toolbar again.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Android.Runtime.Register("torteza.droid.views.BizumIDRegistroConfirmacionView")]
    public class BizumIDRegistroConfirmacionView : BaseFragment<BizumIDRegistroConfirmacionViewModel>
    {
		private Toolbar toolbar;
		private LinearLayout llCompartirJustificante;

		protected override int FragmentId => Resource.Layout.fragment_bizum_id_confirmacion_solicitud;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView(inflater, container, savedInstanceState);

			/****************************** Views ******************************/
			toolbar = this.Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
			llCompartirJustificante = view.FindViewById<LinearLayout>(Resource.Id.ll_compartir);

			return view;
		}

		public override void OnResume()
		{
			base.OnResume();
			toolbar.Visibility = ViewStates.Gone;

			// The share row is optional in the layout, so the handler is attached only when the
			// row was found.
			if (llCompartirJustificante != null)
			{
				// Attached here and removed in OnPause, so repeated resumes never stack handlers
				// and share the file more than once per click.
				llCompartirJustificante.Click += Bt_Compartir;
			}
		}

		public override void OnPause()
		{
			if (llCompartirJustificante != null)
			{
				llCompartirJustificante.Click -= Bt_Compartir;
			}

			base.OnPause();
		}

		public override void OnStop()
		{
			toolbar.Visibility = ViewStates.Visible;
			base.OnStop();
		}

		private void Bt_Compartir(object sender, EventArgs e)
		{
			if (!String.IsNullOrEmpty(ViewModel.Filepath))
			{
				ShareHelper.SharePdfDocument(this.Context, ViewModel.Filepath.Replace("file://", ""));
			}
		}
	}
}
