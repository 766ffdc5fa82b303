/*
 * Portrait-only activity that hosts web content in a WebView with JavaScript, DOM storage and no
 * caching, and registers a bridge the page reaches as BancaMovilInterface. Bridge messages reach
 * the view model's ProcesarMensajeSimulador, and download requests reach LeerDocumentoCommand as a
 * System.Uri. The back key pops web history first. OnResume and OnPause attach and detach the
 * bridge, close-icon and view-model handlers together, so events only flow while the activity is
 * resumed.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views.Simuladores.WebViewHelpers;
using Java.Lang;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using Serilog;
using System;
using System.ComponentModel;
using Android.Net;
using AndroidUri = Android.Net.Uri;
using Application = Android.App.Application;
using Uri = System.Uri;

namespace TorteZa.Droid.Views
{
	/// <summary>
	/// Because orientation and screen-size changes are declared as handled, rotation does not
	/// recreate the activity or reload its page.
	/// </summary>
	[Activity(ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.ScreenSize)]
	public class ContratacionCuentaJovenWelcomeView : BaseToolbarActivity<ContratacionCuentaJovenWelcomeViewModel>
	{
		BindableWebView webView;
		View loadingViewContainer;
		View toolbarContainer;
		ImageView ivClose;
		SimuladoresWebMessageJSInterface jsInterface;
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.contratacioncuentajoven_welcome);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true); 

			loadingViewContainer = FindViewById(Resource.Id.loadingView);
			toolbarContainer = FindViewById(Resource.Id.toolbar);
			// The close icon is looked up inside the toolbar rather than the whole window.
			ivClose = toolbarContainer.FindViewById<ImageView>(Resource.Id.toolbarClose);

			webView = FindViewById<BindableWebView>(Resource.Id.contratacioncuentacorriente_welcome_webview);
			// This handler stays attached for the activity's whole life, while the others follow
			// resume and pause.
			webView.Download += WebView_Download;
			webView.SetLayerType(LayerType.Hardware, null);
			webView.Settings.JavaScriptEnabled = true;
			webView.Settings.DomStorageEnabled = true;
			webView.Settings.CacheMode = CacheModes.NoCache;
			// Stored so that its OnJSMessageReceived event can be subscribed on resume and
			// released on pause.
			jsInterface = new SimuladoresWebMessageJSInterface(this);
			webView.AddJavascriptInterface(jsInterface, "BancaMovilInterface");
			webView.SetWebViewClient(new EmbededWebClient(loadingViewContainer));
			webView.SetWebChromeClient(new SimuladoresWebChromeClient());
		}

		private void WebView_Download(object sender, DownloadEventArgs e)
		{
			// The Android Uri is converted to System.Uri through its string, and the command is
			// started without awaiting its task.
			var uri = AndroidUri.Parse(e.Url);
			var contentUri = new Uri(uri.ToString());
			ViewModel.LeerDocumentoCommand.ExecuteAsync(contentUri);
		}

		protected override void OnResume()
		{
			base.OnResume();
			ViewModel.PropertyChanged += ViewModel_PropertyChanged;
			// OnPause hides the icon again, so it only shows while the activity is resumed.
			ivClose.Visibility = ViewStates.Visible;
			ivClose.Click += ivClose_Click;
			jsInterface.OnJSMessageReceived += ContratarCuentaConTuCasaWelcomeView_OnJSMessageReceived;
		}
		protected override void OnPause()
		{
			ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
			ivClose.Visibility = ViewStates.Gone;
			ivClose.Click -= ivClose_Click;
			jsInterface.OnJSMessageReceived -= ContratarCuentaConTuCasaWelcomeView_OnJSMessageReceived;
			base.OnPause();			
		}

		private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
		}

		public override void OnBackPressed()
		{
			// While the web view can go back, back presses move through its pages. Only then does
			// the activity itself handle back.
			if (webView != null && webView.CanGoBack())
			{
				webView.GoBack();
				return;
			}

			base.OnBackPressed();
		}

		private void ivClose_Click(object sender, EventArgs e)
		{
			// Goes straight to the base back handling, so the close icon skips the web-history
			// step of OnBackPressed.
			base.OnBackPressed();
		}

		private void ContratarCuentaConTuCasaWelcomeView_OnJSMessageReceived(object sender, string message)
		{
			ViewModel.ProcesarMensajeSimulador(message);
		}
	}
}
