/*
 * Shows the summary step of an external fund transfer. Initialize copies the transfer details from
 * InputParameter.Traspaso into bindable properties. Depending on the RequierePrecontractual and
 * EnvioCuentas flags, it also fetches up to two documents from IFondosManager using
 * InputParameter.IdOperacion and keeps the responses in private fields. The contract and
 * global-accounts download commands later read those fields and either open the document through
 * IDocumentManager or show an error alert. A third download command opens any
 * DocumentosExtraDestino item by its URL, and IrAInicioCommand navigates to HomeResumenViewModel.
 * Each command body sends failures to HandleTalvotixError, and Initialize finishes by sending one
 * analytics state.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using System.Collections.Generic;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using System;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using MvvmCross.Plugin.Messenger;
using Microsoft.Maui.Storage;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// VIEWMODEL - Resumen y Firma -> Traspaso externo de fondos de inversión
    /// </summary>
    public class TraspasarFondoExternoInversionResumenViewModel : BaseReturnableWizardViewModel<TraspasarFondoExternoInversionResumenViewModelArgs>
    {
        /// <summary>
        /// Filled only by Initialize, and only when Traspaso.RequierePrecontractual is true.
        /// Otherwise it stays null, and ExecuteDescargarContratoCommand treats that the same as a
        /// rejected response by showing the download-error alert.
        /// </summary>
        ObtenerOrdenDocumentoTraspasoExternoFondoResponse contrato;
        /// <summary>
        /// Filled only by Initialize when Traspaso.EnvioCuentas is true. While it is null or
        /// rejected, ExecuteDescargarCuentaGlobalesCommand shows the download-error alert instead
        /// of opening a document.
        /// </summary>
        ObtenerCuentasGlobalesDocumentoTraspasoExternoFondoResponse documentosGlobal;
        private IMvxAsyncCommand _descargarContratoCommand;
        private IMvxAsyncCommand<DocumentoFondoViewModel> descargarDocumentoCommand;
        private IMvxAsyncCommand _descargarCuentasGlobalesCommand;
        private IMvxAsyncCommand _irAInicioCommand;

        private string fecha;
        private string cuentaNombre;
        private string cuentaNumero;
        private string fondoOrigenNombre;
        private string fondoDestinoNombre;
        private string tipoTraspaso;
        private AmountViewModel importeAproximado;
        private List<DocumentoFondoViewModel> documentosExtraDestino;
        private string codigoCuentaParticipe;
        private string fechaComunicacionGestora;
        private string fechaValorLiquidativo;
        private decimal particiapacionesOrigen;
        private AmountViewModel comisionOrigen;
        private decimal participacionesDestino;
        private AmountViewModel comisionDestino;
        private string comercializadoraNombre;
        private string comercializadoraNIF;

        private bool requierePrecontractual;
        private bool envioCuentas;

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        public TraspasarFondoExternoInversionResumenViewModel()
        {

        }

        public override async Task Initialize()
        {
            // Awaited outside the try, so an exception from the base initialization does not reach
            // HandleTalvotixError here and is not covered by the IsBusy reset in finally.
            await base.Initialize();

            try
            {
                // Stays true across up to two awaited manager calls below; the finally block
                // clears it whether loading succeeds or fails.
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // MMM is the current culture's abbreviated month name, and "/" is the culture's
                // date separator. ToUpper capitalises the month, and Replace strips a trailing dot
                // from cultures that abbreviate months that way, so a result such as 05/abc./2020
                // becomes 05/ABC/2020.
                Fecha = DateTime.Now.ToString("dd/MMM/yyyy").ToUpper().Replace(".", "");
                CuentaNombre = InputParameter?.Traspaso?.CuentaNombre;
                CuentaNumero = InputParameter?.Traspaso?.CuentaNumero;
                FondoDestinoNombre = InputParameter?.Traspaso?.FondoDestinoNombre;
                FondoOrigenNombre = InputParameter?.Traspaso?.FondoOrigenNombre;
                // Unlike the lines around it, these reads have no null-conditional, so a missing
                // InputParameter or Traspaso throws here. The catch then reports the error through
                // HandleTalvotixError with its second argument set to true.
                ComercializadoraNombre = InputParameter.Traspaso.ComercializadoraNombre;
                ComercializadoraNIF = InputParameter.Traspaso.ComercializadoraNIF;
                // Only the Parcial value maps to "Parcial"; every other TipoTraspasoExterno value
                // is shown as "Total".
                TipoTraspaso = InputParameter?.Traspaso?.TipoTraspaso == TipoTraspasoExterno.Parcial ? "Parcial" : "Total";

                // With the lifted comparison, a null ImporteAproximado or an AmountValue of zero
                // or less gives false. ImporteAproximado then keeps its current value, which is
                // null on a fresh instance.
                if (InputParameter?.Traspaso?.ImporteAproximado?.AmountValue > 0)
                {
                    ImporteAproximado = InputParameter?.Traspaso?.ImporteAproximado;
                }

                // Both flags are published to the view before the fetches, and the same Traspaso
                // values decide which of the two documents are requested below.
                EnvioCuentas = InputParameter.Traspaso.EnvioCuentas;
                RequierePrecontractual = InputParameter.Traspaso.RequierePrecontractual;

                if (InputParameter.Traspaso.RequierePrecontractual)
                {
                    // The fetches run one after another. If this call throws,
                    // DocumentosExtraDestino, documentosGlobal, CodigoCuentaParticipe and the
                    // analytics call are all skipped, and control jumps to the catch.
                    contrato = await Mvx.IoCProvider.Resolve<IFondosManager>().ObtenerOrdenDocumentoTraspasoExternoFondo(InputParameter.IdOperacion);
                }

                // The list reference is taken as is; each item is later passed as the parameter of
                // DescargarDocumentoCommand.
                DocumentosExtraDestino = InputParameter.Traspaso.DocumentosExtraDestino;

                if (InputParameter.Traspaso.EnvioCuentas)
                {
                    documentosGlobal = await Mvx.IoCProvider.Resolve<IFondosManager>().ObtenerCuentasGlobalesDocumentoTraspasoExternoFondo(InputParameter.IdOperacion);
                }

                CodigoCuentaParticipe = InputParameter?.Traspaso?.CodigoCuentaParticipe;


                // ADOBE ANALYTICS
                ResumenTraspasoExternoAdobe();
            }
            catch (Exception ex)
            {
                // Passes true as the second argument, while the command handlers below pass only
                // the exception.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public IMvxAsyncCommand DescargarContratoCommand
        {
            get
            {
                // The command is created on first read and the same instance is returned
                // afterwards, so bindings and RaiseCanExecuteChanged calls all target one object.
                return _descargarContratoCommand
                        ?? (_descargarContratoCommand = new MvxAsyncCommand(
                               async () => await ExecuteDescargarContratoCommand(),
                        () => CanExecuteDescargarContratoCommand()
                        ));
            }
        }

        async Task ExecuteDescargarContratoCommand()
        {
            try
            {
                IsBusy = true;

                // Null means the contract was not requested in Initialize, or that loading stopped
                // before it was assigned.
                if (contrato != null && !contrato.Rejected)
                {
                    // The file name is prefixed with today's date as ddMMyyyy and an underscore;
                    // for example, NombreDocumento "orden.pdf" becomes "<ddMMyyyy>_orden.pdf". No
                    // extension is added here.
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(contrato.Documento, $"{DateTime.Now.ToString("ddMMyyyy")}_{contrato.NombreDocumento}", "Documento traspaso externo");
                }
                else
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("ErrorDownloadFile"), GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Always true, so the button stays enabled even when contrato is null; that case is
        /// handled inside the execute method by the alert.
        /// </summary>
        bool CanExecuteDescargarContratoCommand()
        {
            return true;
        }

        public IMvxAsyncCommand<DocumentoFondoViewModel> DescargarDocumentoCommand
        {
            get
            {
                // No canExecute predicate is given, so the command can always run; the tapped item
                // arrives as the command parameter.
                return descargarDocumentoCommand
                        ?? (descargarDocumentoCommand = new MvxAsyncCommand<DocumentoFondoViewModel>(
                               async (DocumentoFondoViewModel documento) => await ExecuteDescargarDocumentoCommand(documento)));
            }
        }

        /// <summary>
        /// A null documento, or one with a null Nombre, throws inside the try and is reported
        /// through HandleTalvotixError.
        /// </summary>
        async Task ExecuteDescargarDocumentoCommand(DocumentoFondoViewModel documento)
        {
            // Resolved before the try, so a failure while resolving is not handled by the catch
            // below.
            var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
            try
            {
                IsBusy = true;

                string nombreDocumento = documento.Nombre;

                // The check is case-insensitive: "Folleto.PDF" is kept, and "Folleto" becomes
                // "Folleto.pdf" before the date prefix is added.
                if (!nombreDocumento.ToUpper().EndsWith(".PDF"))
                {
                    nombreDocumento += ".pdf";
                }
                // Unlike the other downloads, the source here is the item's URL, and the third
                // argument is the original Nombre without the added extension.
                await _documentManager.OpenPdf(documento.URL, $"{DateTime.Now.ToString("ddMMyyyy")}_{nombreDocumento}", documento.Nombre);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public IMvxAsyncCommand DescargarCuentaGlobalesCommand
        {
            get
            {
                return _descargarCuentasGlobalesCommand
                        ?? (_descargarCuentasGlobalesCommand = new MvxAsyncCommand(
                               async () => await ExecuteDescargarCuentaGlobalesCommand(),
                        () => CanExecuteDescargarCuentaGlobalesCommand()
                        ));
            }
        }

        async Task ExecuteDescargarCuentaGlobalesCommand()
        {
            try
            {
                IsBusy = true;

                // The same null-or-rejected rule as the contract download applies to the
                // global-accounts document.
                if (documentosGlobal != null && !documentosGlobal.Rejected)
                {
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf
                    (documentosGlobal.Documento, $"{DateTime.Now.ToString("ddMMyyyy")}_{documentosGlobal.NombreDocumento}", "Información cuentas globales");
                }
                else
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("ErrorDownloadFile"), GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        bool CanExecuteDescargarCuentaGlobalesCommand()
        {
            return true;
        }

        public IMvxAsyncCommand IrAInicioCommand
        {
            get
            {
                return _irAInicioCommand
                        ?? (_irAInicioCommand = new MvxAsyncCommand(
                               async () => await ExecuteIrAInicioCommand(),
                        () => CanExecuteIrAInicioCommand()
                        ));
            }
        }

        async Task ExecuteIrAInicioCommand()
        {
            try
            {
                // No IsBusy toggling here, unlike the download commands; navigation errors go to
                // HandleTalvotixError.
                await _navigationService.Navigate<HomeResumenViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        bool CanExecuteIrAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Each property setter goes through SetProperty, which raises a change notification only
        /// when the new value differs from the stored one.
        /// </summary>
        public string Fecha
        {
            get { return fecha; }
            set { SetProperty(ref fecha, value); }
        }

        public string CuentaNombre
        {
            get { return cuentaNombre; }
            set { SetProperty(ref cuentaNombre, value); }
        }

        public string CuentaNumero
        {
            get { return cuentaNumero; }
            set { SetProperty(ref cuentaNumero, value); }
        }

        public string FondoOrigenNombre
        {
            get { return fondoOrigenNombre; }
            set { SetProperty(ref fondoOrigenNombre, value); }
        }

        public string FondoDestinoNombre
        {
            get { return fondoDestinoNombre; }
            set { SetProperty(ref fondoDestinoNombre, value); }
        }

        public string TipoTraspaso
        {
            get { return tipoTraspaso; }
            set { SetProperty(ref tipoTraspaso, value); }
        }

        public AmountViewModel ImporteAproximado
        {
            get { return importeAproximado; }
            set { SetProperty(ref importeAproximado, value); }
        }

        public List<DocumentoFondoViewModel> DocumentosExtraDestino
        {
            get { return documentosExtraDestino; }
            set { SetProperty(ref documentosExtraDestino, value); }
        }

        public string CodigoCuentaParticipe
        {
            get { return codigoCuentaParticipe; }
            set { SetProperty(ref codigoCuentaParticipe, value); }
        }

        public string FechaComunicacionGestora
        {
            get { return fechaComunicacionGestora; }
            set { SetProperty(ref fechaComunicacionGestora, value); }
        }

        public string FechaValorLiquidativo
        {
            get { return fechaValorLiquidativo; }
            set { SetProperty(ref fechaValorLiquidativo, value); }
        }

        public decimal ParticipacionesOrigen
        {
            get { return particiapacionesOrigen; }
            set { SetProperty(ref particiapacionesOrigen, value); }
        }

        public AmountViewModel ComisionOrigen
        {
            get { return comisionOrigen; }
            set { SetProperty(ref comisionOrigen, value); }
        }

        public decimal ParticipacionesDestino
        {
            get { return participacionesDestino; }
            set { SetProperty(ref participacionesDestino, value); }
        }

        public AmountViewModel ComisionDestino
        {
            get { return comisionDestino; }
            set { SetProperty(ref comisionDestino, value); }
        }

        public string ComercializadoraNombre
        {
            get { return comercializadoraNombre; }
            set { SetProperty(ref comercializadoraNombre, value); }
        }

        public string ComercializadoraNIF
        {
            get { return comercializadoraNIF; }
            set { SetProperty(ref comercializadoraNIF, value); }
        }

        /// <summary>
        /// Mirrors the Traspaso flag that decided whether contrato was fetched; EnvioCuentas below
        /// does the same for documentosGlobal.
        /// </summary>
        public bool RequierePrecontractual
        {
            get { return requierePrecontractual; }
            set { SetProperty(ref requierePrecontractual, value); }
        }

        public bool EnvioCuentas
        {
            get { return envioCuentas; }
            set { SetProperty(ref envioCuentas, value); }
        }

        /// <summary>
        /// The analytics state for this screen is sent from ResumenTraspasoExternoAdobe during
        /// Initialize, not through this override.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        // ADOBE ANALYTICS
        private void ResumenTraspasoExternoAdobe()
        {
            // The Flat values pass through as null when Flat is missing. ProcessTerm is the enum's
            // name, for example "Parcial", taken from TipoTraspaso.ToString().
            var analyticsDataLayer = new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("fondos", "traspaso externo de fondos", "resumen operación", "", "", "")
                .WithProductType("fondos")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("")
                .WithProcessType("contratacion")
                .WithProcessName("traspaso externo de fondos")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProcessStatus("")
                .WithProcessTerm(InputParameter?.Traspaso?.TipoTraspaso.ToString())
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build();

            // Sent once for each successful Initialize.
            TrackState(analyticsDataLayer);
        }
    }
}
