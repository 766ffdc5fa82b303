/*
 * Drives the summary step of a card-contracting wizard. Initialize copies the operation data from
 * the wizard arguments into bindable properties and sends the analytics states for steps 4 and 5.
 * The view can fetch three PDFs by operation id: Precontrato, INE information and Anexo. Each
 * successful fetch sets a flag, and that flag's setter re-evaluates the commands that depend on
 * it. AceptarCommand is enabled only after the Precontrato is downloaded. ContratarTarjetaCommand
 * signs the Precontrato and then moves to the signature step, or to the error screen when the
 * service rejects the signature.
 */
using MvvmCross.Commands;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;
using System.Collections.Generic;
using System.Threading.Tasks;
using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Contratacion;
using MvvmCross;
using TorteZa.Core.JaltatixManagers.TrajetasContratacion;
using TorteZa.Core.Managers;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Summary and conditions screen that gates contracting on document downloads and acceptance.
    /// </summary>
    public class ContratarTarjetaDetalleViewModel : BaseReturnableWizardViewModel<ContratarTarjetaDetalleViewModelArgs>
    {
        /// <summary>
        /// Returns false, while the error screen of this flow returns true.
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

        public ContratarTarjetaDetalleViewModel() : base() { }

        /// <summary>
        /// Fills the summary from the wizard arguments and sends the tracking states for steps 4
        /// and 5. Any failure goes to HandleTalvotixError as an error.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // The finally block clears IsBusy whether setup succeeds or fails.
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));

                // The null-conditional reads leave these properties null when InputParameter or
                // DatosOperacion is null.
                TipoTarjeta = InputParameter?.DatosOperacion?.TipoTarjeta;
                NombreTarjeta = InputParameter?.DatosOperacion?.NombreTarjeta;
                NombreCuenta = InputParameter?.DatosOperacion?.NombreCuenta;
                NumeroCuenta = InputParameter?.DatosOperacion?.NumeroCuenta;
                DireccionEnvio = InputParameter?.DatosOperacion?.DireccionEnvio;
                ContratoINEVisible = InputParameter.DatosOperacion.IndicadorContratoINE;

                // AceptacionCondicionesFlat must run first because it writes Flat.ProcessTerm,
                // which DetalleFlat then reads for the step 5 state.
                AceptacionCondicionesFlat();
                DetalleFlat();
            }
            catch (Exception exception)
            {
                // navigateBack is true here, so a failure while filling the summary leaves this
                // screen.
                await HandleTalvotixError(exception, navigateBack: true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private string _NombreTarjeta;
        public string NombreTarjeta
        {
            get
            {
                return _NombreTarjeta;
            }
            set
            {
                SetProperty(ref _NombreTarjeta, value);
            }
        }

        private string _TipoTarjeta;
        public string TipoTarjeta
        {
            get
            {
                return _TipoTarjeta;
            }
            set
            {
                SetProperty(ref _TipoTarjeta, value);
            }
        }

        private bool _ContratoINEVisible;
        public bool ContratoINEVisible
        {
            get
            {
                return _ContratoINEVisible;
            }
            set
            {
                SetProperty(ref _ContratoINEVisible, value);
            }
        }

        private string _NombreCuenta;
        public string NombreCuenta
        {
            get
            {
                return _NombreCuenta;
            }
            set
            {
                SetProperty(ref _NombreCuenta, value);
            }
        }

        private string _NumeroCuenta;
        public string NumeroCuenta
        {
            get
            {
                return _NumeroCuenta;
            }
            set
            {
                SetProperty(ref _NumeroCuenta, value);
            }
        }

        private string _DireccionEnvio;
        public string DireccionEnvio
        {
            get
            {
                return _DireccionEnvio;
            }
            set
            {
                SetProperty(ref _DireccionEnvio, value);
            }
        }

        /// <summary>
        /// Created on first access and cached, so the view always binds to the same instance.
        /// </summary>
        private IMvxAsyncCommand _descargarPrecontratoCommand;
        public IMvxAsyncCommand DescargarPrecontratoCommand
        {
            get
            {
                return _descargarPrecontratoCommand ??= new MvxAsyncCommand(
                    execute: async () =>
                    {
                        await ExecuteDescargarPrecontratoCommand();
                    },
                    canExecute: () => CanExecuteDescargarPrecontratoCommand());
            }
        }

        /// <summary>
        /// Fetches the Precontrato for the current operation, opens it as a PDF and marks it as
        /// downloaded, which unlocks AceptarCommand.
        /// </summary>
        private async Task ExecuteDescargarPrecontratoCommand()
        {
            try
            {
                // Uses IsBusyDocumento rather than IsBusy, so a download shows its own indicator;
                // the finally block resets it on every path.
                IsBusyDocumento = true;

                // The manager is resolved from the IoC container on each run rather than being
                // held in a field.
                ObtenerPrecontratoContratacionTarjetaResponse response = await Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>().ObtenerPrecontratoContratacionTarjeta(InputParameter.IdOperacion);

                // The document opens only when both the response and its Documento are present;
                // otherwise the service's RejectedMessage is shown.
                if (response != null && response.Documento != null)
                {
                    // The file name is NombreDocumento, an underscore, the local date as two-digit
                    // day, two-digit month and four-digit year with no separators, then ".pdf".
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(response.Documento, response.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", response.NombreDocumento);
                    // Set only after OpenPdf completes without throwing, so a failed open leaves
                    // AceptarCommand disabled.
                    PrecontratoDescargado = true;
                }
                else
                {
                    await _navigationService.ShowAlertDialogAsync(response.RejectedMessage, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                }
            }
            catch(Exception exception)
            {
                // navigateBack is false, so the user stays on the summary and can retry the
                // download.
                await HandleTalvotixError(exception, navigateBack: false);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        /// <summary>
        /// Always true, so the Precontrato can be downloaded again at any time.
        /// </summary>
        private bool CanExecuteDescargarPrecontratoCommand()
        {
            return true;
        }

        private bool _AceptacionCondicionesEnabled;
        public bool AceptacionCondicionesEnabled
        {
            get
            {
                return _AceptacionCondicionesEnabled;
            }
            set
            {
                SetProperty(ref _AceptacionCondicionesEnabled, value);
            }
        }

        private bool _PrecontratoDescargado;
        public bool PrecontratoDescargado
        {
            get
            {
                return _PrecontratoDescargado;
            }
            // Besides storing the value, the setter refreshes AceptarCommand, whose CanExecute
            // reads this flag.
            set
            {
                SetProperty(ref _PrecontratoDescargado, value);
                // Raised on every set, even when the value does not change.
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _aceptarCommand;
        public IMvxAsyncCommand AceptarCommand
        {
            get
            {
                return _aceptarCommand ??= new MvxAsyncCommand(
                    execute: async () =>
                    {
                        await ExecuteAceptarCommand();
                    },
                    canExecute: () => CanExecuteAceptarCommand());
            }
        }

        /// <summary>
        /// Toggles acceptance, so a second tap withdraws it and disables ContratarTarjetaCommand
        /// again through the Aceptado setter.
        /// </summary>
        private async Task ExecuteAceptarCommand()
        {
            try
            {
                Aceptado = !Aceptado;
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, navigateBack: false);
            }
        }

        /// <summary>
        /// Acceptance is allowed only once the Precontrato has been downloaded.
        /// </summary>
        private bool CanExecuteAceptarCommand()
        {
            return PrecontratoDescargado;
        }

        private bool _Aceptado;
        public bool Aceptado
        {
            get
            {
                return _Aceptado;
            }
            // The setter refreshes ContratarTarjetaCommand, because acceptance is part of its
            // condition.
            set
            {
                SetProperty(ref _Aceptado, value);
                ContratarTarjetaCommand.RaiseCanExecuteChanged();
            }
        }

        private bool _InformacionExtraVisible;
        public bool InformacionExtraVisible
        {
            get
            {
                return _InformacionExtraVisible;
            }
            set
            {
                SetProperty(ref _InformacionExtraVisible, value);
            }
        }

        private IMvxAsyncCommand _descargarInformacionINECommand;
        public IMvxAsyncCommand DescargarInformacionINECommand
        {
            get
            {
                return _descargarInformacionINECommand ??= new MvxAsyncCommand(
                    execute: async () =>
                    {
                        await ExecuteDescargarInformacionINECommand();
                    },
                    canExecute: () => CanExecuteDescargarInformacionINECommand());
            }
        }

        /// <summary>
        /// Same flow as the Precontrato download, but it fetches the INE document and sets
        /// InformacionINEDescargada, which feeds the contracting condition.
        /// </summary>
        private async Task ExecuteDescargarInformacionINECommand()
        {
            try
            {
                IsBusyDocumento = true;

                ObtenerDocumentoIneContratacionTarjetaResponse response = await Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>().ObtenerDocumentoIneContratacionTarjeta(InputParameter.IdOperacion);

                if (response != null && response.Documento != null)
                {
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(response.Documento, response.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", response.NombreDocumento);
                    InformacionINEDescargada = true;
                }
                else
                {
                    // Reached when the response or its Documento is null; the flag stays false.
                    await _navigationService.ShowAlertDialogAsync(response.RejectedMessage, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                }
            }
            catch(Exception exception)
            {
                await HandleTalvotixError(exception, navigateBack: false);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteDescargarInformacionINECommand()
        {
            return true;
        }

        private bool _InformacionINEDescargada;
        public bool InformacionINEDescargada
        {
            get
            {
                return _InformacionINEDescargada;
            }
            // The setter refreshes ContratarTarjetaCommand, which requires this download only when
            // ContratoINEVisible is true.
            set
            {
                SetProperty(ref _InformacionINEDescargada, value);
                ContratarTarjetaCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _descargarAnexoCommand;
        public IMvxAsyncCommand DescargarAnexoCommand
        {
            get
            {
                return _descargarAnexoCommand ??= new MvxAsyncCommand(
                    execute: async () =>
                    {
                        await ExecuteDescargarAnexoCommand();
                    },
                    canExecute: () => CanExecuteDescargarAnexoCommand());
            }
        }

        /// <summary>
        /// Same flow as the other downloads, but it fetches the Anexo and sets AnexoDescargado.
        /// </summary>
        private async Task ExecuteDescargarAnexoCommand()
        {
            try
            {
                IsBusyDocumento = true;

                ObtenerAnexoDatosContratacionTarjetaResponse response = await Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>().ObtenerAnexoDatosContratacionTarjeta(InputParameter.IdOperacion);

                if (response != null && response.Documento != null)
                {
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(response.Documento, response.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", response.NombreDocumento);
                    AnexoDescargado = true;
                }
                else
                {
                    await _navigationService.ShowAlertDialogAsync(response.RejectedMessage, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                }
            }
            catch(Exception exception)
            {
                await HandleTalvotixError(exception, navigateBack: false);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteDescargarAnexoCommand()
        {
            return true;
        }

        private bool _AnexoDescargado;
        public bool AnexoDescargado
        {
            get
            {
                return _AnexoDescargado;
            }
            // The setter refreshes ContratarTarjetaCommand, which requires this download only when
            // ContratoINEVisible is true.
            set
            {
                SetProperty(ref _AnexoDescargado, value);
                ContratarTarjetaCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _contratarTarjetaCommand;
        public IMvxAsyncCommand ContratarTarjetaCommand
        {
            get
            {
                return _contratarTarjetaCommand ??= new MvxAsyncCommand(
                    execute: async () =>
                    {
                        await ExecuteContratarTarjetaCommand();
                    },
                    canExecute: () => CanExecuteContratarTarjetaCommand());
            }
        }

        /// <summary>
        /// Asks the manager to sign the Precontrato for the operation, then navigates according to
        /// the response's Rejected flag.
        /// </summary>
        private async Task ExecuteContratarTarjetaCommand()
        {
            try
            {
                // Uses the screen-wide IsBusy, not IsBusyDocumento, while the signature request
                // runs.
                IsBusy = true;

                FirmarPrecontratoContratacionTarjetaResponse response = await Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>().FirmarPrecontratoContratacionTarjeta(InputParameter.IdOperacion);

                // A non-rejected response moves on to the signature step; a rejected one goes to
                // the error screen with no arguments.
                if (!response.Rejected)
                {
                    // Forwards the same Flat analytics object, which AceptacionCondicionesFlat has
                    // already updated with ProcessTerm, together with the operation id and
                    // DatosOperacion.
                    ContratarTarjetaFirmaViewModelArgs parameter = new ContratarTarjetaFirmaViewModelArgs
                    {
                        Flat = InputParameter?.Flat,
                        IdOperacion = InputParameter.IdOperacion,
                        DatosOperacion = InputParameter?.DatosOperacion
                    };

                    await _navigationService.Navigate<ContratarTarjetaFirmaViewModel, ContratarTarjetaFirmaViewModelArgs>(parameter);
                }
                else
                {
                    await _navigationService.Navigate<ContratarTarjetaErrorViewModel>();
                }
            }
            catch (Exception exception)
            {
                // The second argument is navigateBack, so on failure the user stays on the
                // summary.
                await HandleTalvotixError(exception, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// With the INE contract shown, the command needs acceptance plus both the INE and Anexo
        /// downloads. Without it, acceptance alone is enough. Acceptance itself can only happen
        /// after the Precontrato download. Example: ContratoINEVisible true, Aceptado true, INE
        /// downloaded but Anexo not, gives false. ContratoINEVisible false with Aceptado true gives
        /// true whatever the download flags hold.
        /// </summary>
        private bool CanExecuteContratarTarjetaCommand()
        {
            return
                    (
                        ContratoINEVisible &&
                        Aceptado && 
                        InformacionINEDescargada && 
                        AnexoDescargado
                    ) || (
                        !ContratoINEVisible && 
                        Aceptado
                    );
        }

        /// <summary>
        /// Returns null; this screen's analytics are instead sent explicitly from Initialize
        /// through TrackState.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Builds and sends the step 4 analytics state, and records the delivery choice in the
        /// shared Flat object.
        /// </summary>
        private void AceptacionCondicionesFlat()
        {
            // The comparison with true also handles a nullable value: true maps to "envio a
            // oficina", while false or null both map to "envio a direccion".
            var processTerm = InputParameter.DatosOperacion.EnvioAOficina == true ? "envio a oficina" : "envio a direccion";
            InputParameter.Flat.ProcessTerm = processTerm;

            TrackState(new DataLayerBuilder()
                .WithSubsections("tarjetas", "contratar tarjeta financiera", "4 aceptacion condiciones", "", "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("tarjetas")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("4")
                .WithProcessType("contratacion")
                .WithProcessName("contratacion tarjeta financiera")
                .WithProcessStatus("en curso")
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(4, InputParameter?.Flat?.TransactionId)
                .Build());
        }

        /// <summary>
        /// Sends the step 5 summary state using the ProcessTerm that AceptacionCondicionesFlat has
        /// just stored in Flat.
        /// </summary>
        private void DetalleFlat()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("tarjetas", "contratar tarjeta financiera", "5 resumen", "", "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("tarjetas")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("5")
                .WithProcessType("contratacion")
                .WithProcessName("contratacion tarjeta financiera")
                .WithProcessStatus("en curso")
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(5, InputParameter?.Flat?.TransactionId)
                .Build());
        }
    }
}
