/*
 * Drives the detail step of an external pension-plan transfer. Initialize turns the transfer data
 * in InputParameter into localized display strings, then asks IPlanesPensionesManager for the
 * destination plan's regulatory documents and keeps only the required ones. The user opens each
 * document through DescargarDocumentoCommand, which marks it as shown and refreshes
 * AceptarDocumentacionCommand. Once every document is shown, that command can toggle
 * IsTerminosAceptados. ContinuarCommand is enabled either when there are no documents, or when all
 * are shown and the terms are accepted. It navigates to the signing step with the same transfer
 * data, which now carries the document list.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.ViewModels;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Managers;
using TorteZa.Core.JaltatixManagers;

namespace TorteZa.Core.ViewModels
{
    public class PlanesPensionesTraspasoExternoDetalleViewModel : BaseReturnableWizardViewModel<PlanesPensionesTraspasoExternoDetalleViewModelArgs>
    {
        #region PRIVATE FIELDS

        private string _NombreCuentaPlanPensiones;
        private string _NumeroCuentaPlanPensiones;
        private string _AseguradoraPolizaPlanPensionOrigen;
        private string _TipoPlanPensionOrigen;
        private string _NumeroPolizaPlanPensionOrigen;
        private string _NombrePlanPensionDestino;
        private string _Tipo;
        private string _Importe;
        private string _FechaOperacion;
        private IMvxAsyncCommand<PlanesPensionesTraspasoExternoDocumentosItemView> descargarDocumentoCommand;
        private IMvxCommand _aceptarDocumentacionCommand;
        /// <summary>
        /// Stays false unless Initialize finds documents, and that is what lets ContinuarCommand
        /// run without any reading.
        /// </summary>
        private bool documentosVisibles = false;
        private IList<PlanesPensionesTraspasoExternoDocumentosItemView> documentos;
        /// <summary>
        /// Never set by the user: it is recomputed each time the CanExecute of
        /// AceptarDocumentacionCommand is queried.
        /// </summary>
        private bool _IsTerminosLeidos = false;
        private bool _IsTerminosAceptados = false;
        private IMvxAsyncCommand _continuarCommand;

        #endregion

        #region BASE CLASS OVERRIDES

        protected override bool IsNonReturnableCheckpoint
        {
            get { return true; }
        }

        public override bool UsarAspaParaCancelar => true;

        #endregion

        #region CONSTRUCTORS
        public PlanesPensionesTraspasoExternoDetalleViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // Busy covers the whole load, including the remote document lookup; the finally
                // block clears it even when loading fails.
                IsBusy = true;

                Title = GetLocalizedText("Title");
                NombreCuentaPlanPensiones = InputParameter?.DatosTraspasoExterno?.CuentasPlanPensionesSeleccionada?.Nombre;
                NumeroCuentaPlanPensiones = InputParameter?.DatosTraspasoExterno?.CuentasPlanPensionesSeleccionada?.Numero;
                // The origin type picks both the reference shown and the label format. Any value
                // other than PlanPensiones falls into the PPA branch.
                if (InputParameter?.DatosTraspasoExterno?.TipoPlanOrigen == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes.TipoPlanOrigenEnum.PlanPensiones)
                {
                    TipoPlanPensionOrigen = GetLocalizedText("TipoPlanPensiones");
                    // An empty contract leaves the field empty instead of showing the label with a
                    // blank number; the PPA branch does the same with the policy.
                    NumeroPolizaPlanPensionOrigen = !string.IsNullOrEmpty(InputParameter?.DatosTraspasoExterno?.ContratoPlan) ? string.Format(GetLocalizedText("NumeroContrato"), InputParameter?.DatosTraspasoExterno?.ContratoPlan) : string.Empty;
                    AseguradoraPolizaPlanPensionOrigen = string.Format(GetLocalizedText("NombrePlan"), InputParameter?.DatosTraspasoExterno?.PlanPensionesOrigen?.Nombre);
                }
                else
                {
                    TipoPlanPensionOrigen = GetLocalizedText("TipoPPA");
                    NumeroPolizaPlanPensionOrigen = !string.IsNullOrEmpty(InputParameter?.DatosTraspasoExterno?.PolizaPPA) ? string.Format(GetLocalizedText("NumeroPoliza"), InputParameter?.DatosTraspasoExterno?.PolizaPPA) : string.Empty;
                    AseguradoraPolizaPlanPensionOrigen = string.Format(GetLocalizedText("Aseguradora"), InputParameter?.DatosTraspasoExterno?.PlanPensionesOrigen?.Nombre);
                }
                NombrePlanPensionDestino = InputParameter?.DatosTraspasoExterno?.PlanPensionesDestino?.Nombre;
                // The enum member name is inserted into the label. When the transfer data is
                // missing, the null nullable value formats as an empty string.
                Tipo = string.Format(GetLocalizedText("TipoImporte"), InputParameter?.DatosTraspasoExterno?.TipoTraspaso.ToString());
                // Importe is only filled for partial transfers; for any other type it stays null.
                if (InputParameter?.DatosTraspasoExterno?.TipoTraspaso == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes.TipoTraspasoPlanesEnum.Parcial)
                {
                    Importe = string.Format(GetLocalizedText("Importe"), InputParameter?.DatosTraspasoExterno?.Importe);
                }
                // The date uses the current culture's abbreviated month. Dots are stripped because
                // some cultures end month abbreviations with one.
                this.FechaOperacion = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "");

                // This dereferences InputParameter and PlanPensionesDestino without null checks,
                // so missing transfer data throws here and is routed to HandleTalvotixError.
                var enlacePlanPensiones = await Mvx.IoCProvider.Resolve<IPlanesPensionesManager>().InformacionReglamentaria(InputParameter.DatosTraspasoExterno.PlanPensionesDestino.Id);

                // With no result or no documents, Documentos stays null and DocumentosVisibles
                // stays false, so ContinuarCommand is enabled straight away.
                if (enlacePlanPensiones != null && enlacePlanPensiones.Documentos != null && enlacePlanPensiones.Documentos.Any())
                {
                    // Only required documents are kept. If every document is optional, the list is
                    // empty yet DocumentosVisibles still becomes true, and All over an empty list
                    // is true, so acceptance is enabled with nothing to read.
                    Documentos = enlacePlanPensiones.Documentos.Where(d => d.Requerido).Select(d => new PlanesPensionesTraspasoExternoDocumentosItemView
                    {
                        NombreDocumento = d.NombreDocumento,
                        Uri = d.Uri,
                        Requerido = d.Requerido
                    }).ToList();
                    // Written back so that ContinuarCommand hands the same list to the signing
                    // step.
                    InputParameter.DatosTraspasoExterno.Documentos = Documentos;
                    // Set after Documentos because this setter re-evaluates ContinuarCommand,
                    // which must already see the list.
                    DocumentosVisibles = true;
                }

                
            }
            catch (Exception ex)
            {
                // A failure before the documents are stored leaves DocumentosVisibles false;
                // fields assigned earlier keep their values.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }



        #endregion

        #region PUBLIC PROPERTIES
        public string NombreCuentaPlanPensiones
        {
            get { return _NombreCuentaPlanPensiones; }
            set
            {
                SetProperty(ref _NombreCuentaPlanPensiones, value, nameof(NombreCuentaPlanPensiones));
            }
        }
        public string NumeroCuentaPlanPensiones
        {
            get { return _NumeroCuentaPlanPensiones; }
            set
            {
                SetProperty(ref _NumeroCuentaPlanPensiones, value, nameof(NumeroCuentaPlanPensiones));
            }
        }
        public string AseguradoraPolizaPlanPensionOrigen
        {
            get { return _AseguradoraPolizaPlanPensionOrigen; }
            set
            {
                SetProperty(ref _AseguradoraPolizaPlanPensionOrigen, value, nameof(AseguradoraPolizaPlanPensionOrigen));
            }
        }
        public string TipoPlanPensionOrigen
        {
            get { return _TipoPlanPensionOrigen; }
            set
            {
                SetProperty(ref _TipoPlanPensionOrigen, value, nameof(TipoPlanPensionOrigen));
            }
        }
        public string NumeroPolizaPlanPensionOrigen
        {
            get { return _NumeroPolizaPlanPensionOrigen; }
            set
            {
                SetProperty(ref _NumeroPolizaPlanPensionOrigen, value, nameof(NumeroPolizaPlanPensionOrigen));
            }
        }
        public string NombrePlanPensionDestino
        {
            get { return _NombrePlanPensionDestino; }
            set
            {
                SetProperty(ref _NombrePlanPensionDestino, value, nameof(NombrePlanPensionDestino));
            }
        }
        public string Tipo
        {
            get { return _Tipo; }
            set
            {
                SetProperty(ref _Tipo, value, nameof(Tipo));
            }
        }
        public string Importe
        {
            get { return _Importe; }
            set
            {
                SetProperty(ref _Importe, value, nameof(Importe));
            }
        }
        public string FechaOperacion
        {
            get { return _FechaOperacion; }
            set
            {
                SetProperty(ref _FechaOperacion, value, nameof(FechaOperacion));
            }
        }
        public IMvxAsyncCommand<PlanesPensionesTraspasoExternoDocumentosItemView> DescargarDocumentoCommand {
            get
            {
                return descargarDocumentoCommand ??
                    new MvxAsyncCommand<PlanesPensionesTraspasoExternoDocumentosItemView>(async (documento) =>
                    {
                        await ExecuteDescargarDocumentoCommand(documento);
                    });
            }
        }
        /// <summary>
        /// Example: a document named "Reglamento" is opened under the file name "&lt;today as
        /// ddMMyyyy&gt;_Reglamento.pdf", with the unchanged name passed as the title.
        /// </summary>
        private async Task ExecuteDescargarDocumentoCommand(PlanesPensionesTraspasoExternoDocumentosItemView documento)
        {
            try
            {
                IsBusyDocumento = true;
                string nombreFichero = documento.NombreDocumento;
                // Upper-casing makes the extension check case-insensitive, so "Anexo.pdf" is kept
                // as is instead of getting a second extension.
                if (!nombreFichero.ToUpper().EndsWith(".PDF"))
                {
                    nombreFichero += ".pdf";
                }
                await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(documento.Uri, (DateTime.Now.ToString("ddMMyyyy") + "_" + nombreFichero), documento.NombreDocumento);
                // Only reached when OpenPdf completes; a failure leaves the document unmarked, so
                // it still blocks acceptance.
                documento.Mostrado = true;
                // Re-querying CanExecute recomputes IsTerminosLeidos, so opening the last unread
                // document is what enables the accept control.
                AceptarDocumentacionCommand.RaiseCanExecuteChanged();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }
        public IMvxCommand AceptarDocumentacionCommand
        {
            get { return _aceptarDocumentacionCommand ?? (_aceptarDocumentacionCommand = new MvxCommand(AceptarDocumentacionCommandExecute, CanAceptarDocumentacionCommand)); }
        }
        private void AceptarDocumentacionCommandExecute()
        {
            // Toggles rather than sets, so a second tap withdraws acceptance and its setter
            // disables ContinuarCommand again.
            IsTerminosAceptados = !IsTerminosAceptados;
        }
        private bool CanAceptarDocumentacionCommand()
        {
            // Has a side effect: each query updates IsTerminosLeidos. Because Initialize keeps
            // only required items, this amounts to every listed document having been shown.
            IsTerminosLeidos = DocumentosVisibles && Documentos != null && Documentos.All(d => d.Requerido && d.Mostrado);
            return IsTerminosLeidos;
        }
        public bool DocumentosVisibles {
            get { return documentosVisibles; }
            set
            {
                SetProperty(ref documentosVisibles, value);
                // Continue depends on this flag, so its enabled state is refreshed on every
                // change.
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        public IList<PlanesPensionesTraspasoExternoDocumentosItemView> Documentos {
            get { return documentos; }
            set
            {
                SetProperty(ref documentos, value);
            }
        }
        public bool IsTerminosLeidos
        {
            get { return _IsTerminosLeidos; }
            set
            {
                SetProperty(ref _IsTerminosLeidos, value, nameof(IsTerminosLeidos));
            }
        }
        public bool IsTerminosAceptados
        {
            get { return _IsTerminosAceptados; }
            set
            {
                SetProperty(ref _IsTerminosAceptados, value, nameof(IsTerminosAceptados));
                // Acceptance is the last condition for continuing, so the command is re-evaluated
                // here; marking a document as shown does not do this.
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                // Concurrent executions are disabled so a repeated tap cannot start a second
                // navigation while the first is still running.
                return _continuarCommand ??
                    (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(),
                                                            () => CanExecuteContinuarCommand(),   allowConcurrentExecutions: false));
            }
        }
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                var paramFirma = new PlanesPensionesTraspasoExternoFirmaViewModelArgs()
                {
                    DatosTraspasoExterno = InputParameter?.DatosTraspasoExterno,
                    Flat = InputParameter?.Flat
                };
                await _navigationService.Navigate<PlanesPensionesTraspasoExternoFirmaViewModel, PlanesPensionesTraspasoExternoFirmaViewModelArgs>(paramFirma);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteContinuarCommand()
        {
            // Example: with two documents, one shown and terms accepted, this is false; with both
            // shown and accepted, it is true; with DocumentosVisibles false, it is true regardless
            // of acceptance.
            return ((DocumentosVisibles && Documentos != null && Documentos.All(d => d.Mostrado) && IsTerminosAceptados) || !DocumentosVisibles);
        }
        #endregion
    }

        
}
