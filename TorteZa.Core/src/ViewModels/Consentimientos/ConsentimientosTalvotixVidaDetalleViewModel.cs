/*
 * Runs a consent detail step with the same read, accept and sign flow as
 * ConsentimientosTGSSDetalleViewModel. The difference is in Initialize, which awaits a
 * contact-data service call to obtain the holder's NIF instead of reading it from App.Usuario. The
 * two flags, DocumentoLeido and ConsentimientoAceptado, gate FirmarCommand through their setters.
 * That command navigates to ConsentimientosTGSSFirmaViewModel, passing the input's Consentimiento.
 */
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Commands;
using Microsoft.Maui.Storage;
using MvvmCross.ViewModels;
using TorteZa.Core.JaltatixManagers.Consentimientos;
using TorteZa.Core.Managers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Consentimientos;
using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.JaltatixManagers.Usuario;

namespace TorteZa.Core.ViewModels.Consentimientos
{
    public class ConsentimientosTalvotixVidaDetalleViewModel : BaseReturnableWizardViewModel<ConsentimientosTalvotixVidaDetalleViewModelArgs> 
    {
        /// <summary>
        /// Resolved in the constructor and used only by the document download.
        /// </summary>
        protected readonly IConsentimientosManager _consentimientosManager;

        private string _titular;
		private string _dni;
		private string _fechaStr;

        private IMvxAsyncCommand _leerDocumentoConsentimientoCommand;
		/// <summary>
		/// Set to true only once the PDF has been downloaded and opened without error.
		/// </summary>
		private bool _documentoLeido;

        private IMvxAsyncCommand _aceptarContentimientoCommand;
		/// <summary>
		/// Switched on each run of AceptarConsentimientoCommand.
		/// </summary>
		private bool _consentimientoAceptado;

        private IMvxAsyncCommand _firmarCommand;

        /// <summary>
        /// Base-wizard settings: this step is not a non-returnable checkpoint, and
        /// UsarAspaParaCancelar is turned on.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint
        {
            get 
			{
				return false;
			}
        }
		public override bool UsarAspaParaCancelar
        {
            get 
			{
				return true;
			}
        }

        public ConsentimientosTalvotixVidaDetalleViewModel()
        {
            // Resolve throws if the container has no IConsentimientosManager registration.
            _consentimientosManager = Mvx.IoCProvider.Resolve<IConsentimientosManager>();
        }

		public override async Task Initialize()
        {
            // Runs before the try, so its errors are not handled here and IsBusy is not yet set.
            await base.Initialize();            
            try 
			{
                this.IsBusy = true;
                Title = GetLocalizedText("Title");                
                // Awaited, so a failed contact-data call is caught below, handed to
                // HandleTalvotixError, and still clears IsBusy in finally.
                await LoadData();
            } 
			catch(Exception ex) 
			{
                await this.HandleTalvotixError(ex);
            } 
			finally 
			{
               this.IsBusy = false;
            }
        }

		private async Task LoadData() 
		{
			// Resolves the user manager on each call instead of keeping it in a field.
			var response = await Mvx.IoCProvider.Resolve<IUsuarioManager>().GetDatosContacto();

			Titular = App.Usuario.NombreCompleto;
			// Falls back to the literal "No especificado" when the returned Nif is null or empty.
			// The name still comes from App.Usuario.
			Dni = !string.IsNullOrEmpty(response.DatosContacto.Nif) ? response.DatosContacto.Nif : "No especificado";
			// Current local date. The slash in the custom format is replaced by the culture's date
			// separator.
			FechaStr = DateTime.Now.ToString("dd/MM/yyyy");
        }

		#region Titular

        public string Titular
		{
            get { return _titular; }
            set { this.SetProperty(ref _titular, value); }
        }

		#endregion

		#region Dni

        public string Dni
		{
            get { return _dni; }
            set { this.SetProperty(ref _dni, value); }
        }

		#endregion

		#region FechaStr

        public string FechaStr
		{
            get { return _fechaStr; }
            set { this.SetProperty(ref _fechaStr, value); }
        }

		#endregion

		#region LeerDocumentoConsentimientoCommand

        public IMvxAsyncCommand LeerDocumentoConsentimientoCommand
        {
            get
            {
                // Lazily created and cached. CanExecute always returns true, so the user can
                // reopen the PDF repeatedly.
                _leerDocumentoConsentimientoCommand = _leerDocumentoConsentimientoCommand ?? new MvxAsyncCommand(async () => 
                        await ExecuteLeerDocumentoConsentimientoCommand(),
                        () => CanExecuteLeerDocumentoConsentimientoCommand());
                return _leerDocumentoConsentimientoCommand;
            }
        }

		private async Task ExecuteLeerDocumentoConsentimientoCommand()
        {
            

            try
            {
                // IsBusyDocumento marks the download, separately from IsBusy, and the finally
                // block clears it. The request's AceptaConsentimiento is "S" only when Estado
                // equals 0, and "N" for any other value or a missing consent.
                this.IsBusyDocumento = true;

				//Descargo el consentimiento con estado aceptado y leo
				var response = await _consentimientosManager.DescargaConsentimiento(new DescargaConsentimientoRequest()
				{
					AceptaConsentimiento = InputParameter?.Consentimiento?.Estado == 0 ? "S" : "N",
					TipoConsentimiento = (TipoConsentimiento)InputParameter?.Consentimiento?.TipoConsentimiento
				});
				// When the service rejects, nothing opens and DocumentoLeido does not change.
				// Otherwise the Base64 Contenido is opened as a PDF whose file name is
				// NombreFichero plus ".pdf".
				if (!response.Rejected)
				{
					await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(Convert.FromBase64String(response?.Contenido), $"{response?.NombreFichero}.pdf", response?.NombreFichero);
					// Skipped if decoding or opening throws. The catch then keeps the user here
					// (navigateBack false), leaving signing disabled.
					DocumentoLeido = true;	
                }
			}
			catch (Exception ex)
			{
				await this.HandleTalvotixError(ex, navigateBack: false);
			}
			finally
			{
				this.IsBusyDocumento = false;
			}
        }

        private bool CanExecuteLeerDocumentoConsentimientoCommand()
        {
            return true;
        }
        
		#endregion

		#region DocumentoLeido

        public bool DocumentoLeido
		{
            get { return _documentoLeido; }
            // Each change re-runs FirmarCommand's CanExecute, and the getter creates that command
            // if it does not exist yet.
            set { this.SetProperty(ref _documentoLeido, value); FirmarCommand.RaiseCanExecuteChanged(); }
        }

		#endregion

		#region AceptarConsentimientoCommand

        public IMvxAsyncCommand AceptarConsentimientoCommand
        {
            get
            {
                _aceptarContentimientoCommand = _aceptarContentimientoCommand ?? new MvxAsyncCommand(async () => 
                        await ExecuteAceptarConsentimientoCommand(),
                        () => CanExecuteAceptarConsentimientoCommand());
                return _aceptarContentimientoCommand;
            }
        }

		private async Task ExecuteAceptarConsentimientoCommand()
        {
            try
            {
				// Toggle: odd runs leave acceptance on and even runs turn it off.
				ConsentimientoAceptado = !ConsentimientoAceptado;
			}
			catch (Exception ex)
			{
				await this.HandleTalvotixError(ex, navigateBack: false);
			}
        }

        private bool CanExecuteAceptarConsentimientoCommand()
        {
            return true;
        }
        
		#endregion

		#region ConsentimientoAceptado

        public bool ConsentimientoAceptado
		{
            get { return _consentimientoAceptado; }
            // Raises CanExecuteChanged so the sign button follows this flag.
            set { this.SetProperty(ref _consentimientoAceptado, value); FirmarCommand.RaiseCanExecuteChanged(); }
        }

		#endregion

		#region FirmarCommand

        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                _firmarCommand = _firmarCommand ?? new MvxAsyncCommand(async () => 
                        await ExecuteFirmarCommand(),
                        () => CanExecuteFirmarCommand());
                return _firmarCommand;
            }
        }

		private async Task ExecuteFirmarCommand()
        {
			try
			{
				var args = new ConsentimientosTGSSFirmaViewModelArgs()
				{
					Consentimiento = InputParameter?.Consentimiento
				};
				// Navigates to the same signing view model used by the TGSS detail step, passing
				// the input consent. Errors there do not navigate back.
				await _navigationService.Navigate<ConsentimientosTGSSFirmaViewModel, ConsentimientosTGSSFirmaViewModelArgs>(args);
			}
			catch (Exception ex)
			{
				await this.HandleTalvotixError(ex, navigateBack: false);
			}		
        }

        private bool CanExecuteFirmarCommand()
        {
            // Both flags must be true. For example, an opened document with acceptance then
            // switched off gives false.
            return this.DocumentoLeido && this.ConsentimientoAceptado;
        }
		#endregion
	}
}
