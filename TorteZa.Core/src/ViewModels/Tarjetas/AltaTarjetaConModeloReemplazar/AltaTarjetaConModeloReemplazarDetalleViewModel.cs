/*
 * Shows the summary step of replacing a card with a new model, fills read-only fields from the
 * wizard arguments and allows the final contract call only after a fixed series of user actions.
 * Initialize copies the operation data into bindable properties and then sends an analytics state.
 * The user must first download the pre-contract, which enables the accept toggle. Accepting, plus
 * downloading the INE document when ContratoINEVisible is true, enables ContratarTarjetaCommand.
 * That command signs the pre-contract through the card contracting manager, then navigates to the
 * signature step or to the error step and forwards the operation data.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.AltaModelo;
using TorteZa.Core.JaltatixManagers.TrajetasContratacion;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModeloReemplazar
{
    public class AltaTarjetaConModeloReemplazarDetalleViewModel : BaseReturnableWizardViewModel<AltaTarjetaConModeloReemplazarDetalleViewModelArgs>
    {

        /// <summary>
        /// Backing fields for the summary values. Initialize writes them through their properties,
        /// so SetProperty raises the change notifications the view binds to.
        /// </summary>
        private string _NombreTarjeta;
        private string _NumeroTarjeta;
        private string _TipoTarjeta;
        private AmountViewModel _Comision;
        private bool _ContratoINEVisible;
        private string _NombreCuenta;
        private string _NumeroCuenta;
        private string _MotivoSolicitud;
        private string _DireccionEnvio;
        private string _FechaOperacion;

        private string _informacion1;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar
        {
            get{ return true; }
        }

        #region Constructor

        public AltaTarjetaConModeloReemplazarDetalleViewModel()
        {
        }

        #endregion

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // Raised for the whole load. The finally block clears it on success and on error.
                IsBusyDocumento = true;
                Title = GetLocalizedText("Title");
                Informacion1 = GetLocalizedText("Informacion1");

                // Waits 300 ms before the fields are filled, with the busy flag still set.
                await Task.Delay(300);

                TipoTarjeta = InputParameter?.DatosOperacion?.TipoTarjeta;
                NombreTarjeta = InputParameter?.DatosOperacion?.NombreTarjeta;
                // The card number shown is the one being replaced, read from NumeroTarjetaAnulada
                // rather than from DatosOperacion.
                NumeroTarjeta = this.InputParameter?.NumeroTarjetaAnulada;
                NombreCuenta = InputParameter?.DatosOperacion?.NombreCuenta;
                NumeroCuenta = InputParameter?.DatosOperacion?.NumeroCuenta;
                DireccionEnvio = InputParameter?.DatosOperacion?.DireccionEnvio;
                // A null InputParameter or DatosOperacion yields false, so the INE document is
                // then not required to contract.
                ContratoINEVisible = InputParameter?.DatosOperacion?.IndicadorContratoINE ?? false; 
                Comision = new AmountViewModel(Convert.ToDouble(InputParameter?.Comision), "€");
                // In a custom format, "/" becomes the current culture's date separator. The
                // Replace then strips any dot, so a culture that uses "." gets the digits with no
                // separators.
                FechaOperacion = DateTime.Now.ToString("dd/MM/yyyy").Replace(".", "");
                MotivoSolicitud = InputParameter?.MotivoSolicitud;

                // Tracking runs only after all fields are set, so a failure while filling them
                // skips it. DetalleFlat dereferences Flat without a null check, so a null Flat
                // throws here and goes to HandleTalvotixError.
                DetalleFlat();
            }
            catch (Exception ex)
            {

                // Initialize passes true as the second argument, while the command handlers in
                // this class pass false.
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }



        public string NombreTarjeta
        {
            get => _NombreTarjeta;
            set => SetProperty(ref _NombreTarjeta, value);
        }

        public string NumeroTarjeta
        {
            get => _NumeroTarjeta;
            set => SetProperty(ref _NumeroTarjeta, value);
        }

        public string TipoTarjeta
        {
            get => _TipoTarjeta;
            set => SetProperty(ref _TipoTarjeta, value);
        }

        public AmountViewModel Comision
        {
            get => _Comision;
            set => SetProperty(ref _Comision, value);
        }

        /// <summary>
        /// Changing this flag re-evaluates ContratarTarjetaCommand, because its CanExecute skips
        /// the INE download when the flag is false.
        /// </summary>
        public bool ContratoINEVisible
        {
            get => _ContratoINEVisible;
            set
            {
                SetProperty(ref _ContratoINEVisible, value);
                // Reading ContratarTarjetaCommand here creates the command lazily if it does not
                // exist yet.
                ContratarTarjetaCommand.RaiseCanExecuteChanged();
            }
        }

        public string NombreCuenta
        {
            get => _NombreCuenta;
            set => SetProperty(ref _NombreCuenta, value);
        }

        public string NumeroCuenta
        {
            get => _NumeroCuenta;
            set => SetProperty(ref _NumeroCuenta, value);
        }

        public string MotivoSolicitud
        {
            get => _MotivoSolicitud;
            set => SetProperty(ref _MotivoSolicitud, value);
        }
        public string DireccionEnvio
        {
            get => _DireccionEnvio;
            set => SetProperty(ref _DireccionEnvio, value);
        }

        public string FechaOperacion
        {
            get => _FechaOperacion;
            set => SetProperty(ref _FechaOperacion, value);
        }

        public string Informacion1
        {
            get => _informacion1;
            set => SetProperty(ref _informacion1, value);
        }

        #region Commands

        #region Descargar precontrato

        private MvvmCross.Commands.IMvxAsyncCommand _descargarPrecontratoCommand;
        /// <summary>
        /// Created on first access with ??= and reused afterwards. Its CanExecute always returns
        /// true, so the pre-contract can be downloaded again at any time.
        /// </summary>
        public MvvmCross.Commands.IMvxAsyncCommand DescargarPrecontratoCommand => _descargarPrecontratoCommand ??= new MvvmCross.Commands.MvxAsyncCommand(async () => await ExecuteDescargarPrecontratoCommand(), CanExecuteDescargarPrecontratoCommand);
        /// <summary>
        /// Two try blocks are nested so that IsBusyDocumento is reset in finally even if
        /// HandleTalvotixError itself throws.
        /// </summary>
        private async Task ExecuteDescargarPrecontratoCommand()
        {
            try
            {
                try
                {
                    IsBusyDocumento = true;

                    var tarjetaManager = MvvmCross.Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>();
                    var documentManager = MvvmCross.Mvx.IoCProvider.Resolve<IDocumentManager>();

                    // InputParameter.IdOperacion is read without a null check. A null
                    // InputParameter throws here, and the inner catch handles it.
                    var response = await tarjetaManager.ObtenerPrecontratoAltaModeloTarjeta(InputParameter.IdOperacion);

                    if (response != null && response.Documento != null)
                    {
                        // The file name is NombreDocumento, an underscore, the day, month and
                        // four-digit year with no separators, and ".pdf".
                        await documentManager.OpenPdf(response.Documento, response.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", response.NombreDocumento);
                        // Set only after OpenPdf returns, and this is the step that unlocks
                        // AceptarCommand.
                        PrecontratoDescargado = true;
                    }
                    else
                    {
                        // Reached when the response or its document is null. The manager's
                        // RejectedMessage is shown as the alert text.
                        await _navigationService.ShowAlertDialogAsync(
                            response.RejectedMessage,
                        GetLocalizedSharedText("ErrorTitle"),
                        GetLocalizedSharedText("Ok"));

                    }
                }
                catch (Exception ex)
                {
                    await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
                }
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }
        private bool CanExecuteDescargarPrecontratoCommand()
        {
            return true;
        }
        #endregion


        public bool AceptacionCondicionesEnabled
        {
            set => SetProperty(ref _AceptacionCondicionesEnabled, value);
            get => _AceptacionCondicionesEnabled;
        }


        private bool _AceptacionCondicionesEnabled;

        private bool _PrecontratoDescargado;

        public bool PrecontratoDescargado
        {
            set
            {
                SetProperty(ref _PrecontratoDescargado, value);
                // Its setter only raises AceptarCommand. The contract command is re-evaluated
                // later, when Aceptado or the INE flag changes.
                AceptarCommand.RaiseCanExecuteChanged();
            }
            get => _PrecontratoDescargado;
        }

        #region Aceptar

        private MvvmCross.Commands.IMvxAsyncCommand _aceptarCommand;
        /// <summary>
        /// Lazily created, like the other commands. CanExecuteAceptarCommand keeps it disabled
        /// until the pre-contract is downloaded.
        /// </summary>
        public MvvmCross.Commands.IMvxAsyncCommand AceptarCommand => _aceptarCommand ?? (_aceptarCommand = new MvvmCross.Commands.MvxAsyncCommand(async () => await ExecuteAceptarCommand(), CanExecuteAceptarCommand));


        private async Task ExecuteAceptarCommand()
        {
            try
            {
                // Each execution flips Aceptado, so the command works as a checkbox. A second tap
                // withdraws acceptance and disables contracting again.
                this.Aceptado = !Aceptado;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }
        private bool CanExecuteAceptarCommand()
        {
            // Acceptance is possible only after a successful pre-contract download in this
            // session.
            return PrecontratoDescargado;
        }

        bool _Aceptado;
        public bool Aceptado
        {
            set
            {
                SetProperty(ref _Aceptado, value);
                // Every change to acceptance re-evaluates whether contracting is allowed.
                ContratarTarjetaCommand.RaiseCanExecuteChanged();
            }
            get => _Aceptado;
        }
        #endregion


        #region Descargar INE

        private MvvmCross.Commands.IMvxAsyncCommand _descargarInformacionINECommand;
        public MvvmCross.Commands.IMvxAsyncCommand DescargarInformacionINECommand => _descargarInformacionINECommand ??= new MvvmCross.Commands.MvxAsyncCommand(async () => await ExecuteDescargarInformacionINECommand(), CanExecuteDescargarInformacionINECommand);
        /// <summary>
        /// Follows the same pattern as the pre-contract download, but on success it sets
        /// InformacionINEDescargada instead of PrecontratoDescargado.
        /// </summary>
        private async Task ExecuteDescargarInformacionINECommand()
        {
            try
            {
                try
                {
                    IsBusyDocumento = true;

                    var tarjetaManager = MvvmCross.Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>();
                    var documentManager = MvvmCross.Mvx.IoCProvider.Resolve<IDocumentManager>();

                    // Like the pre-contract call, it uses IdOperacion without a null check on
                    // InputParameter.
                    var response = await tarjetaManager.ObtenerDocumentoIneAltaModeloTarjeta(InputParameter.IdOperacion);

                    if (response != null && response.Documento != null)
                    {
                        await documentManager.OpenPdf(response.Documento, response.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", response.NombreDocumento);
                        InformacionINEDescargada = true;
                    }
                    else
                    {
                        await _navigationService.ShowAlertDialogAsync(
                            response.RejectedMessage,
                        GetLocalizedSharedText("ErrorTitle"),
                        GetLocalizedSharedText("Ok"));

                    }
                }
                catch (Exception ex)
                {
                    await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
                }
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
        #endregion


        #region Contratar tarjeta
        private MvvmCross.Commands.IMvxAsyncCommand _contratarTarjetaCommand;
        public MvvmCross.Commands.IMvxAsyncCommand ContratarTarjetaCommand => _contratarTarjetaCommand ??= new MvvmCross.Commands.MvxAsyncCommand(async () => await ExecuteContratarTarjetaCommand(), CanExecuteContratarTarjetaCommand);
        private async Task ExecuteContratarTarjetaCommand()
        {
            try
            {
                try
                {
                    // Uses IsBusy rather than IsBusyDocumento, so signing shows the general busy
                    // state instead of the document one.
                    IsBusy = true;

                    var tarjetaManager = MvvmCross.Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>();

                    // The request is sent empty. Only IdOperacion in the call identifies what is
                    // signed.
                    FirmarPrecontratoAltaModeloTarjetaRequest request = new FirmarPrecontratoAltaModeloTarjetaRequest();
                    var response = await tarjetaManager.FirmarPrecontratoAltaModeloTarjeta(InputParameter.IdOperacion, request);

                    // If Rejected is false, the flow moves to the signature step with the full
                    // operation data. If it is true, the error step receives only Flat, the
                    // selected card and the reason.
                    if (!response.Rejected)
                    {
                        await _navigationService.Navigate<AltaTarjetaConModeloReemplazarFirmaViewModel,
                                AltaTarjetaConModeloReemplazarFirmaViewModelArgs>
                            (new AltaTarjetaConModeloReemplazarFirmaViewModelArgs()
                            {
                                Flat = InputParameter?.Flat,
                                IdOperacion = InputParameter.IdOperacion,
                                DatosOperacion = InputParameter?.DatosOperacion,
                                NumeroTarjetaAnulada = InputParameter?.NumeroTarjetaAnulada,
                                TarjetaSeleccionada = InputParameter?.TarjetaSeleccionada,
                                MotivoSolicitud = InputParameter?.MotivoSolicitud
                            });
                    }
                    else
                    {
                        await _navigationService.Navigate<AltaTarjetaConModeloReemplazarErrorViewModel,
                                AltaTarjetaConModeloReemplazarErrorViewModelArgs>
                            (new AltaTarjetaConModeloReemplazarErrorViewModelArgs()
                            {
                                Flat = InputParameter?.Flat,
                                TarjetaSeleccionada = InputParameter?.TarjetaSeleccionada,
                                MotivoSolicitud = InputParameter?.MotivoSolicitud
                            });
                    }
                }
                catch (Exception ex)
                {
                    await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
                }
            }
            finally
            {
                IsBusy = false;
            }
        }
        private bool CanExecuteContratarTarjetaCommand()
        {
            // Example: with the pre-contract downloaded, Aceptado true and ContratoINEVisible
            // true, this stays false until InformacionINEDescargada is true. With
            // ContratoINEVisible false, the INE download is not needed.
            return PrecontratoDescargado && Aceptado && (!ContratoINEVisible || InformacionINEDescargada);
        }
        #endregion

        bool _InformacionINEDescargada;
        public bool InformacionINEDescargada
        {
            set
            {
                SetProperty(ref _InformacionINEDescargada, value);
                // Downloading the INE document is the last condition that can enable contracting,
                // so the command is re-evaluated here.
                ContratarTarjetaCommand.RaiseCanExecuteChanged();
            }
            get => _InformacionINEDescargada;
        }
        #endregion

        public override Dictionary<string, string> GenerarDataLayer()
        {
            // Returns null. This screen's analytics are sent through TrackState in DetalleFlat.
            return null;
        }
        private void DetalleFlat()
        {
            // Reports step "4" of the replacement process with status "en curso" and fires event 4
            // with the Flat transaction id. The reason for the request goes in as the event
            // detail.
            TrackState(new TorteZa.Core.Services.AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("tarjetas", "reemplazar tarjeta", "4 resumen", "", "", "")
                .WithProductName(InputParameter?.Flat.ProductName)
                .WithProductType("tarjetas")
                .WithTransactionID(InputParameter?.Flat.TransactionId)
                .WithProcessStep("4")
                .WithEventDetail(InputParameter?.MotivoSolicitud)
                .WithProductArea("particulares")
                .WithProcessType("reemplazo")
                .WithProcessName("reemplazo tarjeta")
                .WithProcessStatus("en curso")
                .WithProcessDetail(InputParameter?.Flat.ProcessDetail)
                .WithProcessOrigin(InputParameter?.Flat.ProcessOrigin)
                .WithEvent(4, InputParameter?.Flat.TransactionId)
                .Build());
        }
    }
    /// <summary>
    /// Arguments for the error step. Flat, which the detail step also sets on it, comes from
    /// BaseViewModelArgs.
    /// </summary>
    public class AltaTarjetaConModeloReemplazarErrorViewModelArgs : BaseViewModelArgs
    {
        public TarjetasItemViewModel TarjetaSeleccionada { get; set; }
        public string MotivoSolicitud { get; set; }
    }
}
