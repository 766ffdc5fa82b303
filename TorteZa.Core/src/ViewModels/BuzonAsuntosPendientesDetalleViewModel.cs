/*
 * Shows one pending document that is awaiting signature and gates the step that moves on to
 * signing it. Initialize first fetches the signing conditions, then the document details for the
 * selected item's id, and fills the bound properties, including the list of signers with their
 * signed or pending state. VerDocumentoCommand downloads and opens the PDF. A successful download
 * turns on NotasAceptadasEnabled, which unlocks the acceptance toggle. FirmarCommand can run only
 * while both that flag and the user's acceptance are true, and it then navigates to the signing
 * view model with the selected item and Flat.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.JsonLocalization;

namespace TorteZa.Core.ViewModels
{
    public class BuzonAsuntosPendientesDetalleViewModel : BaseReturnableWizardViewModel<BuzonAsuntosPendientesDetalleViewModelArgs>
    {
        private readonly IBuzonManager _buzonManager;
        private readonly IDocumentManager _documentManager;

        public override bool OcultarToolbarInferior => true;
        public override bool UsarAspaParaCancelar => true;

        #region Properties

        private string _asunto = string.Empty;
        private string _fecha = string.Empty;
        private string _tipoDocumento = string.Empty;
        private string _contrato = string.Empty;

        private string _notasDocumentosTitulo = string.Empty;
        private string _nota = string.Empty;
        private string _notasMensaje = string.Empty;

        protected override bool IsNonReturnableCheckpoint => false;

        /// <summary>
        /// Signing conditions fetched in Initialize. This field stays null until that call returns,
        /// and LoadDetalleAsuntoPendiente reads its legal text, so the fetch has to finish first.
        /// </summary>
        ConsultaDetalleFirmaDocumentoResponse condiciones;
        private string nombreDocumento;
        private IEnumerable<FirmanteAsuntosPendientesViewModel> _listadoFirmantes;
        private IMvxAsyncCommand _verDocumentoCommand;
        /// <summary>
        /// Holds the user's acceptance toggle. It counts toward FirmarCommand only together with
        /// _notasAceptadasEnabled.
        /// </summary>
        private bool _notasAceptadas;
        /// <summary>
        /// Becomes true only after a download returns document content, and false if the download
        /// fails. It controls both the acceptance toggle and signing.
        /// </summary>
        private bool _notasAceptadasEnabled;
        private IMvxCommand _seleccionarNotasAceptadasCommand;
        private IMvxAsyncCommand _firmarCommand;

        /// <summary>
        /// Both managers are resolved from the MvvmCross IoC container at construction, so they
        /// must be registered before this view model is created. IAsuntosPendientesManager is
        /// resolved again on each call instead.
        /// </summary>
        public BuzonAsuntosPendientesDetalleViewModel()
        {
            _buzonManager = Mvx.IoCProvider.Resolve<IBuzonManager>();
            _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
        }

        #endregion

        public override void Prepare(BuzonAsuntosPendientesDetalleViewModelArgs parameter)
        {
            base.Prepare(parameter);
        }

        /// <summary>
        /// Runs the two service calls in sequence under IsBusy. Any exception from either call, or
        /// from filling the properties, goes to HandleTalvotixError, and the finally block always
        /// clears IsBusy.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                var manager = Mvx.IoCProvider.Resolve<IAsuntosPendientesManager>();
                // The id passes through null-conditional access, so with no selected item the call
                // receives null.
                ConsultaDetalleFirmaDocumentoResponse result = await manager.ConsultaDocumentoCondicionesFirma(InputParameter?.AsuntoSeleccionado?.Id);
                condiciones = result;

                // Must run after condiciones is assigned, because the title and acceptance message
                // are chosen by whether its legal text is present.
                await LoadDetalleAsuntoPendiente();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task LoadDetalleAsuntoPendiente()
        {
            var manager = Mvx.IoCProvider.Resolve<IAsuntosPendientesManager>();
            ConsultaDocumentoResponse detalleAP = await manager.ConsultaDocumento(InputParameter?.AsuntoSeleccionado.Id);


            Asunto = InputParameter?.AsuntoSeleccionado?.Concepto;
            TipoDocumento = detalleAP.TipoDocumento;
            // Formats the date as two-digit day, abbreviated month and four-digit year joined by "
            // - ". Any comma is then stripped and the whole string is lower-cased, so the month
            // abbreviation appears in lower case.
            Fecha = detalleAP.FechaDocumento.ToString("dd - MMM - yyyy").Replace(",", "").ToLower();
            Contrato = detalleAP.Contrato;

            Nota = condiciones?.TextoLegal;
            // An empty or null legal text selects the plain "Documentos" texts, and any non-empty
            // text selects the variants that mention notes. NotasMensaje follows the same rule.
            NotasDocumentosTitulo = !string.IsNullOrEmpty(Nota) ? GetLocalizedText("NotasDocumentos") : GetLocalizedText("Documentos");
            NotasMensaje = !string.IsNullOrEmpty(Nota) ? GetLocalizedText("AceptacionNotasDocumentos") : GetLocalizedText("AceptacionDocumentos");
            // The localized template receives the document type as its first format argument.
            NombreDocumento = string.Format(GetLocalizedText("NombreDocumento"), detalleAP.TipoDocumento);


            // The list starts empty, so ListadoFirmantes is an empty sequence, not null, when the
            // response has no intervinientes.
            List<FirmanteAsuntosPendientesViewModel> listadoFirmantes = new List<FirmanteAsuntosPendientesViewModel>();
            if (detalleAP.Intervinientes != null && detalleAP.Intervinientes.Any())
            {
                foreach (IntervinienteConsultaDocumentoDto itemInterviniente in detalleAP.Intervinientes)
                {
                    // Joins the first name and surname with a single space. One boolean drives
                    // both fields: EsFirmaFirmada true gives the "Firmado" text with
                    // FirmaPendiente false, and false gives "Pendiente" with FirmaPendiente true.
                    FirmanteAsuntosPendientesViewModel intervinienteViewModel = new FirmanteAsuntosPendientesViewModel()
                    {
                        Nombre = itemInterviniente.Nombre + " " + itemInterviniente.Apellidos,
                        Nif = itemInterviniente.Nif,
                        EstadoFirma = itemInterviniente.EsFirmaFirmada ? GetLocalizedText("Firmado") : GetLocalizedText("Pendiente"),
                        FirmaPendiente = !itemInterviniente.EsFirmaFirmada
                    };
                    listadoFirmantes.Add(intervinienteViewModel);
                }
            }
            // The collection is assigned only once it is fully built, so bound views get a single
            // change notification for the complete list.
            ListadoFirmantes = listadoFirmantes;
        }

        #region Accesible properties
        public string Asunto
        {
            get => _asunto;
            private set
            {
                SetProperty(ref _asunto, value);
            }
        }

        public string Fecha
        {
            get => _fecha;
            private set
            {
                SetProperty(ref _fecha, value);
            }
        }

        public string TipoDocumento
        {
            get => _tipoDocumento;
            private set
            {
                SetProperty(ref _tipoDocumento, value);
            }
        }

        public string Contrato
        {
            get => _contrato;
            private set
            {
                SetProperty(ref _contrato, value);
            }
        }

        public string NombreDocumento
        {
            get => nombreDocumento;
            set
            {
                SetProperty(ref nombreDocumento, value);
            }
        }

        public IEnumerable<FirmanteAsuntosPendientesViewModel> ListadoFirmantes
        {
            get => _listadoFirmantes;
            private set
            {
                SetProperty(ref _listadoFirmantes, value);
            }
        }
        #endregion

        #region Textos Legales
        public string NotasDocumentosTitulo
        {
            get => _notasDocumentosTitulo;
            private set
            {
                SetProperty(ref _notasDocumentosTitulo, value);
            }
        }

        public string Nota
        {
            get => _nota;
            private set
            {
                SetProperty(ref _nota, value);
            }
        }

        /// <summary>
        /// The command is created lazily on first access and then reused. Its can-execute check
        /// always returns true.
        /// </summary>
        public IMvxAsyncCommand VerDocumentoCommand
        {
            get
            {
                return _verDocumentoCommand ?? (_verDocumentoCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteVerDocumentoCommand();
                    },
                    () => CanExecuteVerDocumentoCommand()));
            }
        }
        /// <summary>
        /// Downloads the document, opens it as a PDF and records an audit event. Success is what
        /// makes the acceptance checkbox usable.
        /// </summary>
        private async Task ExecuteVerDocumentoCommand()
        {
            try
            {
                IsBusyDocumento = true;
                var manager = Mvx.IoCProvider.Resolve<IAsuntosPendientesManager>();
                DescargaDocumentoResponse documento = await manager.DescargaDocumento(InputParameter?.AsuntoSeleccionado.Id);
                // The file name is the document name plus the current day as ddMMyyyy and ".pdf".
                // For example, a name "Contrato" becomes "Contrato_" followed by eight digits and
                // then ".pdf".
                await _documentManager.OpenPdf(documento.Documento, documento.Nombre + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", documento.Nombre);
                // The event registration is not awaited. Its result goes to LogExceptions, so the
                // flow here does not wait on auditing.
                Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.DocumentoDescargado).LogExceptions();
                // Acceptance is enabled only when the response carries document content. A null
                // content leaves the flag as it was.
                if (documento?.Documento != null)
                {
                    NotasAceptadasEnabled = true;
                }

            }
            catch (Exception exception)
            {
                // Any failure while downloading, opening or auditing disables acceptance. That in
                // turn disables FirmarCommand.
                NotasAceptadasEnabled = false;
                await HandleTalvotixError(exception);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteVerDocumentoCommand()
        {
            return true;
        }
        #endregion

        #region Aceptación 
        public string NotasMensaje
        {
            get => _notasMensaje;
            private set
            {
                SetProperty(ref _notasMensaje, value);
            }
        }

        /// <summary>
        /// The setter re-queries FirmarCommand's can-execute state, so the sign button follows the
        /// toggle. Reading FirmarCommand here creates that command if it does not exist yet.
        /// </summary>
        public bool NotasAceptadas
        {
            get => _notasAceptadas;
            private set
            {
                SetProperty(ref _notasAceptadas, value);
                FirmarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Raises can-execute changes on both dependent commands, because the toggle and the sign
        /// action each read this flag.
        /// </summary>
        public bool NotasAceptadasEnabled
        {
            get => _notasAceptadasEnabled;
            private set
            {
                SetProperty(ref _notasAceptadasEnabled, value);
                FirmarCommand.RaiseCanExecuteChanged();
                SeleccionarNotasAceptadasCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand SeleccionarNotasAceptadasCommand
        {
            get
            {
                return _seleccionarNotasAceptadasCommand ?? (_seleccionarNotasAceptadasCommand = new MvxCommand(
                    () =>
                    {
                        ExecuteSeleccionarNotasAceptadasCommand();
                    },
                    () => CanExecuteSeleccionarNotasAceptadasCommand()));
            }
        }

        /// <summary>
        /// Flips acceptance each time it runs. The command can run only while NotasAceptadasEnabled
        /// is true.
        /// </summary>
        private void ExecuteSeleccionarNotasAceptadasCommand()
        {
            NotasAceptadas = !NotasAceptadas;
        }

        private bool CanExecuteSeleccionarNotasAceptadasCommand()
        {
            return NotasAceptadasEnabled;
        }

        #endregion

        #region Command properties

        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                return _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteFirmarCommand();
                    },
                    () => CanExecuteFirmarCommand()));
            }
        }

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                // Carries the selected item and the Flat from this screen's arguments into the
                // signing step. A null InputParameter yields null for both.
                BuzonAsuntosPendientesFirmaViewModelArgs resultado = new BuzonAsuntosPendientesFirmaViewModelArgs() { AsuntoSeleccionado = InputParameter?.AsuntoSeleccionado, Flat = InputParameter?.Flat };
                await _navigationService.Navigate<BuzonAsuntosPendientesFirmaViewModel, BuzonAsuntosPendientesFirmaViewModelArgs>(resultado);
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Both conditions are required. For example, if the toggle is accepted and a later
        /// download fails, this returns false until the document is opened again.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return NotasAceptadasEnabled && NotasAceptadas;
        }
        #endregion
    }
}
