/*
 * Prepares a URL and a form-encoded token for a web view step, taking the title, URL, raw token
 * and new-product flag from Euro6000WebViewModelArgs. Initialize builds the token in two forms.
 * Body holds the full form-encoded bytes, and BodyIOS holds only the URL-encoded token, with no
 * key name. When a new linked product is being added, back navigation becomes a cancel. Links are
 * passed to Navigate as InternalWeb actions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
	public class Euro6000WebViewModelArgs
	{
		public string Title { get; set; }
		public string Url { get; set; }
		public string Body { get; set; }
		public bool NuevoProductoAsociado { get; set; }
	}

    public class Euro6000WebViewModel : BaseReturnableWizardViewModel<Euro6000WebViewModelArgs>
    {
	    protected override bool IsNonReturnableCheckpoint => false;
	    
	    public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// IsBusy covers the one-second delay and the encoding and is cleared in finally. The
        /// idle-timeout bypass flag is set before any of this work and is never reset here.
        /// </summary>
        public override async Task Initialize()
        {
	        await base.Initialize();

			try
			{
				IsBusy = true;
				BypassIdleTimeoutKick = true;
				Title = InputParameter.Title;
				
				// Delay para el fix de IOS
				await Task.Delay(1000);

				UrlBase = InputParameter.Url;
                // FormUrlEncodedContent escapes the token under the key authtoken. The content is
                // copied into the stream synchronously, and the bytes it produces become Body.
                FormUrlEncodedContent formDataContent = new(new Dictionary<string, string> { { "authtoken", InputParameter?.Body } });
                MemoryStream memoryStream = new();
                formDataContent.CopyToAsync(memoryStream).Wait();
                Body = memoryStream.ToArray();
                memoryStream.Dispose();

                // Fix para ios, encoding en minúscula
                BodyIOS = HttpUtility.UrlEncode(InputParameter.Body);
            }
			catch (System.Exception ex)
			{
				await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
            finally
            {
				IsBusy = false;
            }
        }
        
        /// <summary>
        /// When NuevoProductoAsociado is set, back runs the cancel path instead of the base back
        /// navigation.
        /// </summary>
        public override async Task OnBackNavigation()
        {
	        if (InputParameter?.NuevoProductoAsociado ?? false)
	        {
		        await OnCancelRequested();
	        }
	        else
	        {
		        await base.OnBackNavigation();
	        }
        }

        /// <summary>
        /// Cancel asks the navigation service to change presentation with a
        /// RootViewPresentationHint(true) and returns its result.
        /// </summary>
        public override Task<bool> OnCancelRequested()
        {
	        return _navigationService.ChangePresentation(new Presenters.RootViewPresentationHint(true));
        }

        string _UrlBase;
		public string UrlBase
		{
			get { return _UrlBase; }
			set { SetProperty(ref _UrlBase, value); }
		}

        byte[] _Body;
        public byte[] Body
        {
            get { return _Body; }
            set { SetProperty(ref _Body, value); }
        }

        string _BodyIOS;
        public string BodyIOS
        {
            get { return _BodyIOS; }
            set { SetProperty(ref _BodyIOS, value); }
        }
        
        IMvxCommand<string> _abrirUrlExternaCommand;
        /// <summary>
        /// MvxCommand is synchronous, so the async lambda runs without being awaited by the
        /// command. CanExecute rejects a null or empty URL, and Navigate receives an empty first
        /// argument.
        /// </summary>
        public IMvxCommand<string> AbrirUrlExternaCommand => _abrirUrlExternaCommand ?? (_abrirUrlExternaCommand = new MvxCommand<string>(async (url) => await ExecuteAbrirUrlExternaCommand(url), (url) => CanExecuteAbrirUrlExternaCommand(url)));
        private async Task ExecuteAbrirUrlExternaCommand(string url)
        {
	        try
	        {
		        Navigate(string.Empty, Models.TipoAccion.InternalWeb, url);
	        }
	        catch (System.Exception ex)
	        {
		        await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
	        }
        }

        private bool CanExecuteAbrirUrlExternaCommand(string url)
        {
	        return !String.IsNullOrEmpty(url);
        }
        
        #region Constructor

        public Euro6000WebViewModel()
        {
        }
        #endregion
    }
}
