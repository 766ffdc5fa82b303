/*
 * Drives the review step of the card contract flow, before signing. Initialize copies the order
 * data from the navigation arguments into bindable properties. The two download commands fetch a
 * PDF by IdOperacion, open it and set a flag. Each flag setter re-queries the commands that depend
 * on it: PrecontratoDescargado gates AceptarCommand, and Aceptado plus InformacionINEDescargada
 * (only when ContratoINEVisible) gate ContratarTarjetaCommand. Signing sends the request, then
 * moves to the signing screen or the error screen and records step 3 analytics.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.AltaModelo;
using TorteZa.Core.JaltatixManagers.TrajetasContratacion;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModelo
{
    /// <summary>
    /// Arguments for the review screen where the documents are downloaded and accepted before
    /// signing.
    /// </summary>
    public class AltaTarjetaConModeloDetalleViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Identifies the operation in every server call on this screen: both document downloads
        /// and the signing request.
        /// </summary>
        public Guid IdOperacion { get; set; }
        public decimal Cuota { get; set; }
        /// <summary>
        /// Converted to double in Initialize and shown in euros.
        /// </summary>
        public decimal Comision { get; set; }
        public string PlasticoTarjeta { get; set; }
        /// <summary>
        /// Supplies the display fields and EnvioAOficina for analytics, and is forwarded unchanged
        /// to the signing step.
        /// </summary>
        public DatosOperacionContratacionTarjeta DatosOperacion { get; set; }
        /// <summary>
        /// Shown here as NumeroTarjeta and forwarded to the signing step.
        /// </summary>
        public string NumeroTarjetaAnulada { get; set; }
    }

    /// <summary>
    /// Review step: shows the order data, requires the pre-contract download and acceptance, plus
    /// the regulatory document when it applies, before signing.
    /// </summary>
    public class AltaTarjetaConModeloDetalleViewModel : BaseReturnableWizardViewModel<AltaTarjetaConModeloDetalleViewModelArgs>
    {
        #region Properties
        /// <summary>
        /// Unlike the other steps this one is not a checkpoint, so the user can go back from here.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        #endregion

        /// <summary>
        /// Dependencies are not injected; each command resolves its managers from Mvx.IoCProvider
        /// when it runs.
        /// </summary>
        public AltaTarjetaConModeloDetalleViewModel()
        {
        }

        /// <summary>
        /// The base initialization completes before any property is filled, so the arguments are
        /// read only after it.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // The busy flag is IsBusyDocumento, the same one the document downloads use.
                IsBusyDocumento = true;

                Title = GetLocalizedText("Title");
                Informacion1 = GetLocalizedText("Informacion1");
                
                // The pause runs while IsBusyDocumento is true, so the busy state shows for at
                // least 300 ms before the data appears.
                await Task.Delay(300);
                //DATOS OPERACION
                TipoTarjeta = InputParameter?.DatosOperacion?.TipoTarjeta;
                NombreTarjeta = InputParameter?.DatosOperacion?.NombreTarjeta;
                // The card number comes from the annulled card number in the arguments, not from
                // DatosOperacion.
                NumeroTarjeta = InputParameter?.NumeroTarjetaAnulada;
                NombreCuenta = InputParameter?.DatosOperacion?.NombreCuenta;
                NumeroCuenta = InputParameter?.DatosOperacion?.NumeroCuenta;
                DireccionEnvio = InputParameter?.DatosOperacion?.DireccionEnvio;
                // A missing indicator counts as false, so the regulatory document is then not
                // required.
                ContratoINEVisible = InputParameter?.DatosOperacion?.IndicadorContratoINE ?? false;
                Comision = new AmountViewModel(Convert.ToDouble(InputParameter?.Comision),"€");
                // The date is shown as dd/MM/yyyy; for example 5 March 2024 becomes "05/03/2024".
                FechaOperacion = DateTime.Now.ToString("dd/MM/yyyy").Replace(".", "");
            }
            catch (Exception ex)
            {
                // Passes true here, while the command handlers in this class call it with the
                // exception only.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                // Cleared in finally so the busy state ends even after an error.
                IsBusyDocumento = false;
            }
        }
        #region BindableProperties
        private string _NombreTarjeta;
        public string NombreTarjeta
        {
            get => _NombreTarjeta;
            set => SetProperty(ref _NombreTarjeta, value);
        }
        private string _NumeroTarjeta;
        public string NumeroTarjeta
        {
            get => _NumeroTarjeta;
            set => SetProperty(ref _NumeroTarjeta, value);
        }
        private string _TipoTarjeta;
        public string TipoTarjeta
        {
            get => _TipoTarjeta;
            set => SetProperty(ref _TipoTarjeta, value);
        }
        private AmountViewModel _Comision;
        public AmountViewModel Comision
        {
            get => _Comision;
            set => SetProperty(ref _Comision, value);
        }
        /// <summary>
        /// Starts false, so until Initialize sets it, signing does not wait for the regulatory
        /// document.
        /// </summary>
        private bool _ContratoINEVisible = false;
        public bool ContratoINEVisible
        {
            get => _ContratoINEVisible;
            set
            {
                SetProperty(ref _ContratoINEVisible, value);

                // The regulatory document only becomes a requirement while it is visible, so
                // signing has to be re-evaluated when this changes.
                ContratarTarjetaCommand.RaiseCanExecuteChanged();
            }
        }
        private string _NombreCuenta;
        public string NombreCuenta
        {
            get => _NombreCuenta;
            set => SetProperty(ref _NombreCuenta, value);
        }
        private string _NumeroCuenta;
        public string NumeroCuenta
        {
            get => _NumeroCuenta;
            set => SetProperty(ref _NumeroCuenta, value);
        }
        private string _DireccionEnvio;
        public string DireccionEnvio
        {
            get => _DireccionEnvio;
            set => SetProperty(ref _DireccionEnvio, value);
        }
        private string _FechaOperacion;
        public string FechaOperacion
        {
            get => _FechaOperacion;
            set => SetProperty(ref _FechaOperacion, value);
        }
        private string _informacion1;
        public string Informacion1
        {
            get => _informacion1;
            set => SetProperty(ref _informacion1, value);
        }
        private IMvxAsyncCommand _descargarPrecontratoCommand;
        public IMvxAsyncCommand DescargarPrecontratoCommand
        {
            get
            {
                // Created on first access and cached, so the view and the code share one instance.
                return _descargarPrecontratoCommand ??= new MvxAsyncCommand(async () => await ExecuteDescargarPrecontratoCommand(), CanExecuteDescargarPrecontratoCommand);
            }
        }
        private async Task ExecuteDescargarPrecontratoCommand()
        {
            try
            {
                IsBusyDocumento = true;
                // The manager is resolved on each tap, and the request carries only the operation
                // id.
                var precontrato = await Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>().ObtenerPrecontratoAltaModeloTarjeta(InputParameter.IdOperacion);

                // Both the response and its document bytes must be present before anything is
                // opened.
                if (precontrato != null && precontrato.Documento != null)
                {
                    var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                    // The file name adds the date; a NombreDocumento of "Precontrato" on 5 March
                    // 2024 gives "Precontrato_05032024.pdf".
                    await _documentManager.OpenPdf(precontrato.Documento, precontrato.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", precontrato.NombreDocumento);
                    // Set only after a document was actually opened; this turns on the acceptance
                    // toggle.
                    PrecontratoDescargado = true;
                }
                else
                    await _navigationService.ShowAlertDialogAsync(precontrato.RejectedMessage, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
            }
            catch (Exception ex)
            {
                // A failure before the PDF opens leaves PrecontratoDescargado unchanged, so
                // acceptance stays locked.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        /// <summary>
        /// Always enabled, so the document can be downloaded again; each successful repeat sets the
        /// flag to true again.
        /// </summary>
        private bool CanExecuteDescargarPrecontratoCommand()
        {
            return true;
        }
        private bool _AceptacionCondicionesEnabled = false;
        public bool AceptacionCondicionesEnabled
        {
            get => _AceptacionCondicionesEnabled;
            set
            {
                SetProperty(ref _AceptacionCondicionesEnabled, value);
            }
        }
        /// <summary>
        /// Only the download sets this, and only to true, so once reached it stays true for this
        /// screen.
        /// </summary>
        private bool _PrecontratoDescargado = false;
        public bool PrecontratoDescargado
        {
            get => _PrecontratoDescargado;
            set
            {
                SetProperty(ref _PrecontratoDescargado, value);
                // Acceptance depends on this flag, so its command has to re-query CanExecute.
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }
        private IMvxAsyncCommand _aceptarCommand;
        public IMvxAsyncCommand AceptarCommand
        {
            get
            {
                // Its CanExecute reads PrecontratoDescargado, which is why that setter raises
                // CanExecuteChanged.
                return _aceptarCommand ??= new MvxAsyncCommand(async () => await ExecuteAceptarCommand(), CanExecuteAceptarCommand);
            }
        }

        private async Task ExecuteAceptarCommand()
        {
            try
            {
                // Toggles, so a second tap withdraws the acceptance and disables signing again.
                Aceptado = !Aceptado;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteAceptarCommand()
        {
            // Acceptance is only allowed once the pre-contract has been downloaded.
            return PrecontratoDescargado;
        }
        /// <summary>
        /// One of the three inputs to CanExecuteContratarTarjetaCommand; its setter re-queries
        /// signing.
        /// </summary>
        private bool _Aceptado = false;
        public bool Aceptado
        {
            get => _Aceptado;
            set
            {
                SetProperty(ref _Aceptado, value);
                ContratarTarjetaCommand.RaiseCanExecuteChanged();
            }
        }
        private IMvxAsyncCommand _descargarInformacionINECommand;
        public IMvxAsyncCommand DescargarInformacionINECommand
        {
            get
            {
                return _descargarInformacionINECommand ??= new MvxAsyncCommand(async () => await ExecuteDescargarInformacionINECommand(), CanExecuteDescargarInformacionINECommand);
            }
        }

        private async Task ExecuteDescargarInformacionINECommand()
        {
            try
            {
                IsBusyDocumento = true;
                var ine = await Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>().ObtenerDocumentoIneAltaModeloTarjeta(InputParameter.IdOperacion);

                // Same rule as the pre-contract: the response and its document must both be
                // present.
                if (ine != null && ine.Documento != null)
                {
                    var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                    // Named like the pre-contract file: the document name, an underscore, the
                    // ddMMyyyy date and ".pdf".
                    await _documentManager.OpenPdf(ine.Documento, ine.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", ine.NombreDocumento);
                    // Marks the regulatory document as downloaded, one of the conditions for
                    // signing.
                    InformacionINEDescargada = true;
                }
                else
                    await _navigationService.ShowAlertDialogAsync(ine.RejectedMessage, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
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

        /// <summary>
        /// Enabled even when ContratoINEVisible is false; downloading then has no effect on
        /// signing.
        /// </summary>
        private bool CanExecuteDescargarInformacionINECommand()
        {
            return true;
        }
        private bool _InformacionINEDescargada = false;
        public bool InformacionINEDescargada
        {
            get => _InformacionINEDescargada;
            set
            {
                SetProperty(ref _InformacionINEDescargada, value);
                // Raised on every set, since signing may be waiting on this document.
                ContratarTarjetaCommand.RaiseCanExecuteChanged();
            }
        }
        private IMvxAsyncCommand _contratarTarjetaCommand;
        public IMvxAsyncCommand ContratarTarjetaCommand
        {
            get
            {
                // Cached like the other commands so the raised CanExecuteChanged reaches the
                // button bound to this instance.
                return _contratarTarjetaCommand ??= new MvxAsyncCommand(async () => await ExecuteContratarTarjetaCommand(), CanExecuteContratarTarjetaCommand);
            }
        }

        private async Task ExecuteContratarTarjetaCommand()
        {
            try
            {
                // Uses IsBusy rather than IsBusyDocumento, so signing shows the general busy
                // state.
                IsBusy = true;

                // Sends an empty request; the operation is identified only by IdOperacion.
                var request = new FirmarPrecontratoAltaModeloTarjetaRequest();
                var service = Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>();
                // The manager receives the operation id separately from the request body.
                var resp = await service.FirmarPrecontratoAltaModeloTarjeta(InputParameter.IdOperacion, request);
                // A rejected signature goes to the error screen instead of the signing screen.
                if (!resp.Rejected)
                {
                    // Comision and Cuota are not passed to the signing screen.
                    AltaTarjetaConModeloFirmaViewModelArgs args = new AltaTarjetaConModeloFirmaViewModelArgs
                    {
                        Flat = InputParameter?.Flat,
                        IdOperacion = InputParameter.IdOperacion,
                        PlasticoTarjeta = InputParameter?.PlasticoTarjeta,
                        DatosOperacion = InputParameter?.DatosOperacion,
                        NumeroTarjetaAnulada = InputParameter?.NumeroTarjetaAnulada
                    };
                    // Awaited, so the tracking call below runs only after the signing screen has
                    // been navigated to.
                    await _navigationService.Navigate<AltaTarjetaConModeloFirmaViewModel, AltaTarjetaConModeloFirmaViewModelArgs>(args);
                    // Tracking runs only after navigation has finished, and it writes ProcessTerm
                    // on the shared Flat; a null Flat throws here after the move to signing.
                    RegistrarDetalleFlat();
                    
                }
                else
                    await _navigationService.Navigate<AltaTarjetaConModeloErrorViewModel>();

            }
            catch (Exception ex)
            {
                // Catches failures from the request, the navigation and the tracking call.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// For example: downloaded, accepted, document visible but not downloaded gives false; the
        /// same with the document hidden gives true.
        /// </summary>
        private bool CanExecuteContratarTarjetaCommand()
        {
            // Signing needs the pre-contract downloaded and accepted, and the regulatory document
            // too whenever it is visible.
            return PrecontratoDescargado && Aceptado && (!ContratoINEVisible || InformacionINEDescargada);
        }
        #endregion

        /// <summary>
        /// Returns null; this screen's analytics are sent by RegistrarDetalleFlat through
        /// TrackState instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Reads DatosOperacion.EnvioAOficina and Flat without null checks for the ProcessTerm
        /// write, while the builder calls below use null-conditional reads.
        /// </summary>
        private void RegistrarDetalleFlat()
        {
            // The delivery choice goes into the shared Flat so later steps report the same term.
            InputParameter.Flat.ProcessTerm = InputParameter.DatosOperacion.EnvioAOficina ? "envio a oficina" : "envio a direccion";
            // Reports step 3 ("3 resumen") of the process as in progress, with event 3 keyed by
            // the transaction id.
            var customData = new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("tarjetas", "contratar tarjeta financiera alta con modelo", "3 resumen", "", "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("tarjetas")
                .WithProcessStep("3")
                .WithProductArea("particulares")
                .WithProcessType("contratacion")
                .WithProcessName("contratar tarjeta financiera alta con modelo")
                .WithProcessStatus("en curso")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithEvent(3, InputParameter?.Flat?.TransactionId)
                .Build();

            // Sent once per successful signing request, after navigation to the signing step.
            TrackState(customData);
        }
    }
}
