/*
 * Shows the last step of a GDPR wizard. On load it fetches a signed receipt from the GDPR manager,
 * decodes its Base64 content, saves it to a file whose path is exposed in Filepath, and picks
 * title and description texts for either the corroboration or the consent case. When the user asks
 * to open the PDF, the receipt is requested again through the shared SolicitarJustificante helper.
 * Cancel, back navigation and Continue all close the wizard through a presentation hint and differ
 * only in the flag passed. Loading and download failures go to HandleTalvotixError, and IsBusy is
 * cleared in finally.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr;
using TorteZa.Core.JaltatixManagers.Gdpr;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{

    /// <summary>
    /// IdHistorico becomes the receipt reference code, and EsCorroboracion selects both the query
    /// type and the texts shown.
    /// </summary>
    public class GdprConfirmacionFinalidadesPseViewModelArgs : BaseViewModelArgs
    {
        public string IdHistorico { get; set; }
        public bool EsCorroboracion { get; set; }
    }

    public class GdprConfirmacionFinalidadesPseViewModel : BaseReturnableWizardViewModel<GdprConfirmacionFinalidadesPseViewModelArgs>
    {
        private readonly IDocumentManager _documentManager;

        public GdprConfirmacionFinalidadesPseViewModel(IDocumentManager documentManager)
        {
            _documentManager = documentManager;
        }

        private string _filepath = string.Empty;

        protected override bool IsNonReturnableCheckpoint => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                MostrarToolbarSuperior = false;
                IsBusy = true;

                #region Textos

                Title = GetLocalizedText("Title");

                #endregion

                #region Datos

                // The receipt is fetched before any text is chosen, so a failed request skips the
                // Titulo and Descripcion assignments and leaves only Title set.
                var response = await SolicitarJustificante();


                var base64String = response.Justificante;
                var bytes = Convert.FromBase64String(base64String);

                // An empty or null Nombre falls back to the fixed name Resumen-GDPR.pdf.
                var fileName = string.IsNullOrEmpty(response.Nombre) ? "Resumen-GDPR.pdf" : response.Nombre;

                Filepath = await _documentManager.SaveFileFromByteArray(bytes, fileName);

                // Only an EsCorroboracion of true selects the corroboration texts; in every other
                // case the confirmation texts are used.
                if (InputParameter != null && InputParameter.EsCorroboracion)
                {
                    Titulo = GetLocalizedText("TituloCorroboracion");
                    Descripcion = GetLocalizedText("DescripcionCorroboracion");
                }
                else
                {
                    Titulo = GetLocalizedText("TituloConfirmacion");
                    Descripcion = GetLocalizedText("DescripcionConfirmacion");
                }

                #endregion
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private IMvxAsyncCommand _cancelarCommand;

        /// <summary>
        /// Back navigation runs CancelarCommand, so it closes the wizard with the same false hint
        /// as Cancel; Execute is not awaited.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            this.CancelarCommand.Execute();
        }


        public IMvxAsyncCommand CancelarCommand
        {
            get
            {
                // Created on first access and reused afterwards; the can-execute predicate returns
                // true in every case.
                _cancelarCommand = _cancelarCommand ?? new MvxAsyncCommand(async () => await ExecuteCancelarCommand(), () => CanExecuteCancelarCommand());
                return _cancelarCommand;
            }
        }

        private async Task ExecuteCancelarCommand()
        {
            // Closes the wizard with false on the hint; ContinuarCommand sends true, and that flag
            // is the only difference between the two exits.
            await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
        }

        private bool CanExecuteCancelarCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _continuarCommand;

        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand());
                return _continuarCommand;
            }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint(true));
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, false);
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
                _descargarDocumentoGeneradoCommand = _descargarDocumentoGeneradoCommand ?? new MvxAsyncCommand(async () => await ExecuteDescargarDocumentoGeneradoCommand(), () => CanExecuteDescargarDocumentoGeneradoCommand());
                return _descargarDocumentoGeneradoCommand;
            }
        }

        /// <summary>
        /// Requests the receipt again instead of reading the file saved during Initialize, so each
        /// tap costs one more GDPR call.
        /// </summary>
        private async Task ExecuteDescargarDocumentoGeneradoCommand()
        {
            try
            {
                IsBusy = true;

                var response = await SolicitarJustificante();

                var base64String = response.Justificante;
                var bytes = Convert.FromBase64String(base64String);

                var fileName = string.IsNullOrEmpty(response.Nombre) ? "Resumen-GDPR.pdf" : response.Nombre;

                // The name shown gets the current local date as an eight-digit ddMMyyyy stamp and
                // an underscore in front, so a receipt without a name opens as that stamp followed
                // by _Resumen-GDPR.pdf; Title is passed along with the bytes.
                await _documentManager.OpenPdf(bytes, DateTime.Now.ToString("ddMMyyyy") + "_" + fileName, Title);

            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, false);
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

        public string Filepath { get => _filepath; set => this.SetProperty(ref _filepath, value); }

        /// <summary>
        /// Resolves IGdprManager from the MvvmCross container on each call and builds the request
        /// from InputParameter: IdHistorico is the reference code, and EsCorroboracion picks
        /// Corroboracion, otherwise Consentimiento. Both Initialize and the download command depend
        /// on it.
        /// </summary>
        private async Task<GdprConsultaJustificanteResponse> SolicitarJustificante()
        {
            var gdprManager = Mvx.IoCProvider.Resolve<IGdprManager>();

            GdprConsultaJustificanteRequest request = new GdprConsultaJustificanteRequest()
            {
                CodigoReferencia = InputParameter.IdHistorico,
                TipoConsulta = InputParameter != null && InputParameter.EsCorroboracion ? TipoConsultaGdpr.Corroboracion : TipoConsultaGdpr.Consentimiento,
            };

            return await gdprManager.JustificanteGDPR(request);
        }

        private string _Titulo;
        public string Titulo { get => _Titulo; set => SetProperty(ref _Titulo, value); }

        private string _Descripcion;
        public string Descripcion { get => _Descripcion; set => SetProperty(ref _Descripcion, value); }
    }
}
