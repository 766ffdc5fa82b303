/*
 * Shows the final confirmation step of a wizard. On initialization it requests a consent proof
 * document for the reference code passed in the arguments. It decodes the document's Base64
 * content into PDF bytes, saves it through the document manager and exposes the saved path as
 * Filepath. SolicitarJustificante is shared by Initialize and the download command, so each
 * download fetches the document again rather than reusing the saved file. Cancel and continue both
 * close the wizard through a presentation hint that differs only in its flag, and back navigation
 * is routed to cancel.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using Microsoft.Extensions.Logging;
using MimeTypes;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation argument whose IdHistorico is sent as CodigoReferencia when the proof is
    /// requested.
    /// </summary>
    public class GdprConfirmacionFinalidadesViewModelArgs
    {
        public string IdHistorico { get; set; }
    }
    public class GdprConfirmacionFinalidadesViewModel : BaseReturnableWizardViewModel<GdprConfirmacionFinalidadesViewModelArgs>
    {
        private readonly IDocumentManager _documentManager;

        /// <summary>
        /// Reported as true here, while the signing step that navigates to this one reports false.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;

        /// <summary>
        /// Starts empty and stays empty if loading fails, because Filepath is only assigned after a
        /// successful save.
        /// </summary>
        private string _filepath = string.Empty;
        private IMvxAsyncCommand _cancelarCommand;
        private IMvxAsyncCommand _continuarCommand;

        public GdprConfirmacionFinalidadesViewModel(IDocumentManager documentManager)
        {
            _documentManager = documentManager;
        }
        public override void Prepare(GdprConfirmacionFinalidadesViewModelArgs parameter)
        {
            base.Prepare(parameter);
        }
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                MostrarToolbarSuperior = false;
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
                // Any exception from here on, including invalid Base64 in Justificante, skips the
                // save and is handed to the error handler below, leaving Filepath empty.
                var response = await SolicitarJustificante();
                var pdfBytes = Convert.FromBase64String(response.Justificante);
                // A null or empty Nombre falls back to the fixed name Resumen-GDPR.pdf.
                var filename = string.IsNullOrEmpty(response.Nombre) ? "Resumen-GDPR.pdf" : response.Nombre;
                Filepath = await _documentManager.SaveFileFromByteArray(pdfBytes, filename);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                // Runs on success and on failure, so the busy indicator never stays on after
                // initialization.
                IsBusy = false;
            }
        }
        /// <summary>
        /// The back action is treated as cancelling the wizard instead of stepping back to the
        /// previous page.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            CancelarCommand.Execute(null);
        }
        public IMvxAsyncCommand CancelarCommand
        {
            get
            {
                // Created lazily on first access and then cached, so every binding gets the same
                // command instance.
                _cancelarCommand = _cancelarCommand ?? new MvxAsyncCommand(
                                    async () => await ExecuteCancelarCommand(),
                                    () => CanExecuteCancelarCommand());
                return _cancelarCommand;
            }
        }
        private async Task ExecuteCancelarCommand()
        {
            // Closes the wizard with the flag false; ContinuarCommand passes true, and that flag
            // is the only difference between the two exits.
            await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false), default);
        }
        private bool CanExecuteCancelarCommand()
        {
            return true;
        }
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(
                                    async () => await ExecuteContinuarCommand(),
                                    () => CanExecuteContinuarCommand());
                return _continuarCommand;
            }
        }
        private async Task ExecuteContinuarCommand()
        {
            // Unlike cancel, closing here is wrapped so that a failure is reported through the
            // error handler instead of escaping the command.
            try
            {
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint(true), default);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }
        private bool CanExecuteContinuarCommand()
        {
            return true;
        }
        private IMvxAsyncCommand _descargarDocumentoGeneradoCommand;
        public IMvxAsyncCommand DescargarDocumentoGeneradoCommand
        {
            get
            {
                _descargarDocumentoGeneradoCommand = _descargarDocumentoGeneradoCommand ?? new MvxAsyncCommand(
                                    async () => await ExecuteDescargarDocumentoGeneradoCommand(),
                                    () => CanExecuteDescargarDocumentoGeneradoCommand());
                return _descargarDocumentoGeneradoCommand;
            }
        }
        /// <summary>
        /// Requests the document again instead of opening the file saved in Initialize. It then
        /// opens it under a name prefixed with an eight-digit day-month-year stamp and an
        /// underscore, so the fallback name becomes that stamp followed by _Resumen-GDPR.pdf.
        /// </summary>
        private async Task ExecuteDescargarDocumentoGeneradoCommand()
        {
            try
            {
                IsBusy = true;
                var response = await SolicitarJustificante();
                var pdfBytes = Convert.FromBase64String(response.Justificante);
                var filename = string.IsNullOrEmpty(response.Nombre) ? "Resumen-GDPR.pdf" : response.Nombre;
                await _documentManager.OpenPdf(pdfBytes, DateTime.Now.ToString("ddMMyyyy") + "_" + filename, Title);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        private bool CanExecuteDescargarDocumentoGeneradoCommand()
        {
            return true;
        }
        public string Filepath
        {
            get => _filepath;
            // SetProperty only raises a change notification when the new path differs from the
            // stored one.
            set => SetProperty(ref _filepath, value);
        }
        /// <summary>
        /// Resolves the manager from the container on each call and asks for a proof of type
        /// Consentimiento, using IdHistorico from the navigation arguments as the reference code.
        /// </summary>
        private async Task<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr.GdprConsultaJustificanteResponse> SolicitarJustificante()
        {
            var manager = MvvmCross.Mvx.IoCProvider.Resolve<TorteZa.Core.JaltatixManagers.Gdpr.IGdprManager>();

            var request = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr.GdprConsultaJustificanteRequest
            {
                CodigoReferencia = InputParameter.IdHistorico,
                TipoConsulta = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr.TipoConsultaGdpr.Consentimiento
            };

            return await manager.JustificanteGDPR(request);
        }
    }
}
