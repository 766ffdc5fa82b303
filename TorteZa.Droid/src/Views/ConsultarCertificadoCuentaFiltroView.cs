/*
 * Modal toolbar activity for the filter screen. OnCreate lets the base class run first and then
 * inflates the filter layout as the content view. The resume and pause overrides only forward to
 * the base.
 */
using Android.Content.PM;
using Android.OS;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.ViewModels;


namespace TorteZa.Droid.Views
{
	[global::Android.App.Activity]
	public class ConsultarCertificadoCuentaFiltroView : BaseModalToolbarActivity<ConsultarCertificadoCuentaFiltroViewModel>
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.fragment_consultarcertificadocuenta_filtro);
		}

		protected override void OnResume()
		{
			base.OnResume();
		}
		protected override void OnPause()
		{
			base.OnPause();
		}
	}
}
