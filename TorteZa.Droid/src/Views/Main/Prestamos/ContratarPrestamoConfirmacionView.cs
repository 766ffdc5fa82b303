/*
 * Shows the loan signing confirmation in the main content frame, hides the host activity's toolbar
 * while it is visible, and lets the user share the receipt PDF. OnCreateView finds the toolbar and
 * the share row, OnResume hides the toolbar and attaches the click handler, OnPause detaches the
 * handler and OnStop shows the toolbar again.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views.Main.Prestamos
{
	/// <summary>
	/// Loan signing confirmation; lets the user share the generated receipt PDF.
	/// </summary>
	[MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
	[Register("torteza.droid.views.ContratarPrestamoConfirmacionView")]
	public class ContratarPrestamoConfirmacionView : BaseFragment<ContratarPrestamoConfirmacionViewModel>
	{
		AndroidX.AppCompat.Widget.Toolbar toolbar;
		
		private LinearLayout llCompartirJustificante;

		protected override int FragmentId => Resource.Layout.prestamos_contratar_confirmacion;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView(inflater, container, savedInstanceState);

			// Activity-wide toolbar, hidden while this screen is on top and restored in OnStop.
			toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar1);

			this.llCompartirJustificante = view.FindViewById<LinearLayout>(Resource.Id.ll_compatirjustificante);
			
			return view;
		}

		public override void OnResume()
		{
			base.OnResume();

			toolbar.Visibility = ViewStates.Gone;

			// Paired with the removal in OnPause, so repeated resumes never stack duplicate
			// handlers on the row.
			this.llCompartirJustificante.Click += Bt_Compartir;
		}

		public override void OnPause()
		{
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
				ShareHelper.SharePdfDocument(this.Context, ViewModel.Filepath.Replace("file://", ""));
			}
		}
	}
}
