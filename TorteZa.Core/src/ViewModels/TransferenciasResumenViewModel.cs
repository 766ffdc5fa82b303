/*
 * Builds the read-only summary shown after a transfer completes, copying and formatting fields
 * from the incoming arguments into bindable properties during Initialize. Initialize loads the
 * currency catalogue first, since the symbol and ISO lookups read it. It then fetches a reference
 * number, maps the payee-verification result, assembles the expense and BIC texts, and checks
 * whether the amount can be deferred before offering a satisfaction survey. The deferral command
 * is enabled only once loan conditions come back, and both back and cancel return to the root
 * view. Flat tracking fires only for the repeated-transfer process.
 */
using Duende.IdentityModel.OidcClient;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Exceptions;
using Refit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;

namespace TorteZa.Core.ViewModels
{
    public class TransferenciasResumenViewModel : BaseReturnableWizardViewModel<TransferenciasResumenViewModelArgs>
    {
        /// <summary>
        /// Both flags are fixed to true for this screen; what they change is decided in the base
        /// wizard class.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint { get { return true; } }
        public override bool UsarAspaParaCancelar { get { return true; } }

        /// <summary>
        /// Set by IniciarAplazamientoOperacion: true only when the amount lies between 150 and
        /// 27000 inclusive and the user is a private customer with operating permissions.
        /// </summary>
        private bool aplazable;

        /// <summary>
        /// Loan conditions returned for deferral; a non-null value is what switches
        /// IsOperacionAplazable on.
        /// </summary>
        private CondicionesAplazamiento condiciones;

        /// <summary>
        /// Currency catalogue loaded at the start of Initialize; while it is null, GetMonedaCargo
        /// and GetDivisa return null for any non-empty input.
        /// </summary>
        IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Utils.MonedaDto> _monedas;

        private IUserManager _userManager;
        public TransferenciasResumenViewModel()
        {
            // The user manager is resolved once from the MvvmCross IoC container at construction.
            _userManager = Mvx.IoCProvider.Resolve<IUserManager>();
        }

        /// <summary>
        /// Runs the base initialization first, then fills the summary properties inside one try:
        /// any exception goes to HandleTalvotixError, and IsBusy is cleared in finally whether or
        /// not setup succeeded.
        /// </summary>
        public async override Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Without transfer data no field is filled and the deferral and survey steps are
                // skipped, but the Flat tracking below still runs.
                if (InputParameter != null && InputParameter.DatosOperacionTransferencia != null)
                {

                    // Loaded before the property assignments because GetDivisa, used for the
                    // currency field, and GetMonedaCargo, used for the expenses, both search this
                    // list.
                    _monedas = await Mvx.IoCProvider.Resolve<IUtilsManager>().ObtenerMonedas();
                    Beneficiario = InputParameter.DatosOperacionTransferencia.Beneficiario;
                    Concepto = InputParameter.DatosOperacionTransferencia.Concepto;
                    CuentaAbono = InputParameter.DatosOperacionTransferencia.CuentaAbono;
                    CuentaCargoAlias = InputParameter?.DatosOperacionTransferencia.Alias;
                    CuentaCargo = InputParameter.DatosOperacionTransferencia.CuentaCargo;
                    Domicilio = InputParameter.DatosOperacionTransferencia.Domicilio;
                    // A month abbreviation may end in a period, which is stripped before casing:
                    // an abbreviation such as ene. becomes ene here and ENE in the uppercase
                    // variant.
                    FechaOperacion = InputParameter.DatosOperacionTransferencia.FechaOperacion.ToString("dd/MMM/yyyy").Replace(".", "").ToLower();
                    FechaOperacionMayusculas = InputParameter.DatosOperacionTransferencia.FechaOperacion.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper();
                    // FechaValor stays null when the transfer carries no value date.
                    FechaValor = InputParameter.DatosOperacionTransferencia.FechaValor?.ToString("dd/MMM/yyyy").Replace(".", "").ToLower();
                    Importe = InputParameter.DatosOperacionTransferencia.Importe;
                    // The commission is always labelled in euros, whatever the transfer currency,
                    // after being converted to double.
                    Comision = new AmountViewModel(Convert.ToDouble(InputParameter.DatosOperacionTransferencia.Comision), "€");
                    Ordenante = InputParameter.DatosOperacionTransferencia.Ordenante;
                    // The payer is shown only for the two private-customer login types, full and
                    // consultation-only.
                    OrdenanteVisible = (App.Usuario.TipoUsuario == TipoDeLogin.Particular || App.Usuario.TipoUsuario == TipoDeLogin.ParticularSoloConsulta);
                    Pais = InputParameter.DatosOperacionTransferencia.Pais.Trim();
                    Poblacion = InputParameter.DatosOperacionTransferencia.Poblacion;
                    IsTransferenciaInternacional = InputParameter.DatosOperacionTransferencia.IsTransferenciaInternacional;
                    // The amount carries a currency symbol, and GetDivisa turns it back into its
                    // ISO code, giving null when the symbol is not in the catalogue.
                    Divisa = GetDivisa(InputParameter.DatosOperacionTransferencia.Importe.Currency);
                    // Uses a 24-hour hour and minute format taken from the same operation
                    // timestamp.
                    HoraOperacion = InputParameter.DatosOperacionTransferencia.FechaOperacion.ToString("HH:mm");
                    var transferenciaManager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();
                    // The detail lookup is optional: when there is no operation id or the call
                    // throws, this stays null and NumReferencia falls back to an empty string.
                    GetDetalleMovimientoTransferenciaResponse? detalleTransferencia = null;
                    try
                    {
                        if (InputParameter?.DatosOperacionTransferencia?.IdOperacion != null)
                        {
                            detalleTransferencia = await transferenciaManager.GetDetalleMovimientoTransferencia(InputParameter.DatosOperacionTransferencia.IdOperacion);
                        }
                    }
                    catch (Exception)
                    {

                    }
                    NumReferencia = detalleTransferencia?.Operacion?.NumeroReferencia ?? string.Empty;
                    // The verification text stays unset when no payee-verification result was
                    // passed in.
                    if (InputParameter?.ResultVoP != null)
                    {
                        VerificacionTitularidad = SetVerificacionVop(InputParameter?.ResultVoP);
                    }
                    // Domestic transfers get a fixed localized headline plus the operation type
                    // text; international ones leave both unset.
                    if (!IsTransferenciaInternacional)
                    {
                        TipoOperacion = GetLocalizedText("TransferenciaRealizada");
                        TipoOperacionDetalle = InputParameter.DatosOperacionTransferencia.TipoOperacion;
                    }


                    // Each expense is appended as one newline-terminated line of description,
                    // amount and currency symbol, so two expenses give two lines. Appending to a
                    // null string treats it as empty. An empty or null list sets GastosStr to
                    // null.
                    if (InputParameter.DatosOperacionTransferencia.GastosLiquidacion != null && InputParameter.DatosOperacionTransferencia.GastosLiquidacion.Any())
                    {
                        foreach (var gasto in InputParameter.DatosOperacionTransferencia.GastosLiquidacion)
                        {
                            GastosStr += String.Format("{0}: {1}{2}\n", gasto.Descripcion, gasto.Importe, GetMonedaCargo(gasto.Moneda));
                        }
                    }
                    else
                    {
                        GastosStr = null;
                    }

                    // The localized BIC template receives the country code as its first argument
                    // and the bank code as its second.
                    if (InputParameter.DatosOperacionTransferencia.CodigoBic != null)
                    {
                        BIC = String.Format(GetLocalizedText("BIC"), InputParameter.DatosOperacionTransferencia.CodigoBic.Pais, InputParameter.DatosOperacionTransferencia.CodigoBic.Banco);
                    }

                    // Fecha is the device's current date in uppercase, not the operation date.
                    Fecha = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper();
                    if (InputParameter.OperacionInternacional != null)
                    {
                        // The charge option is matched without regard to case by lowering it
                        // first. An unrecognised value clears the text, and without international
                        // data the text is left untouched.
                        switch (InputParameter.OperacionInternacional.TipoTransferenciaInternacional.ToLower())
                        {
                            case "sha":
                                TipoTransferenciaInternacional = GetLocalizedText("GastosSHA");
                                break;
                            case "ben":
                                TipoTransferenciaInternacional = GetLocalizedText("GastosBEN");
                                break;
                            case "our":
                                TipoTransferenciaInternacional = GetLocalizedText("GastosOUR");
                                break;
                            default:
                                TipoTransferenciaInternacional = null;
                                break;
                        }
                    }

                    // Deferral eligibility is settled before the satisfaction survey, which may
                    // navigate away to its own screen.
                    await IniciarAplazamientoOperacion();

                    await IniciarValoracionMarkets();


                }

                // Runs outside the transfer-data block, so the repeated-transfer tracking is sent
                // even when the transfer data is absent.
                if (InputParameter?.Flat?.ProcessName == "repetir transferencia")
                    ResumenOperacionRepetirFlat();

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// MTCH, CMTC and NMTC each map to their own text; NOAP, any other value and a null
        /// response all give the unavailable-verification text.
        /// </summary>
        private string SetVerificacionVop (ValidarVopResponse validarVopResponse)
        {
            switch (validarVopResponse?.ResultVOP)
            {
                case VerificationOfPayeeResult.MTCH:
                    return GetLocalizedText("CoincidenciaExacta");
                case VerificationOfPayeeResult.CMTC:
                    return GetLocalizedText("AltaCoincidencia");
                case VerificationOfPayeeResult.NMTC:
                    return GetLocalizedText("NoHayCoincidencia");
                case VerificationOfPayeeResult.NOAP:
                    return GetLocalizedText("VerificacionNoDisponible");
                default:
                    return GetLocalizedText("VerificacionNoDisponible");
            }

        }
        /// <summary>
        /// Resets IsOperacionAplazable, then combines the amount range with the user check. For
        /// example, 149.99 is rejected at once, while 150 or 27000 from an operating private
        /// customer goes on to request loan conditions.
        /// </summary>
        private async Task IniciarAplazamientoOperacion()
        {
            var aplazarOperacionManager = Mvx.IoCProvider.Resolve<IAplazarOperacionManager>();
            IsOperacionAplazable = false;

            aplazable = (Importe.AmountValue >= 150 && Importe.AmountValue <= 27000);
            aplazable = aplazable && App.Usuario.EsUsuarioParticularConPermisosOperacion();

            if (aplazable)
            {
                // The manager is initialised with the movement and the debit product before the
                // conditions are requested from it.
                Movimiento movimiento = new Movimiento()
                {
                    Concepto = Concepto,
                    Importe = Convert.ToDouble(Importe.AmountValue),
                    Moneda = Importe.Currency
                };
                Producto producto = new Producto()
                {
                    Alias = InputParameter.DatosOperacionTransferencia.Alias,
                    IBAN = CuentaCargo
                };
                aplazarOperacionManager.InicializacionAplazamiento(movimiento, producto);

                condiciones = await aplazarOperacionManager.GetCondicionesPrestamo();

                // A null result keeps the deferral option off, so the command stays disabled.
                if (condiciones != null)
                    IsOperacionAplazable = true;
            }

        }

        /// <summary>
        /// Maps an ISO code to its symbol; an empty or null code gives an empty string.
        /// </summary>
        private string GetMonedaCargo(string moneda)
        {
            if (string.IsNullOrEmpty(moneda))
                return "";

            return _monedas?.Where(m => m.CodigoIso == moneda).FirstOrDefault().Simbolo;
        }

        /// <summary>
        /// Reverse lookup from symbol to ISO code, with the same empty and null behaviour as
        /// GetMonedaCargo; an unknown symbol gives null.
        /// </summary>
        private string GetDivisa(string simbolo)
        {
            if (string.IsNullOrEmpty(simbolo))
                return "";

            return _monedas?.Where(m => m.Simbolo == simbolo).FirstOrDefault()?.CodigoIso;
        }

        #region Properties

        private TarjetaAplazamientoTransferenciaViewModel _tarjetaAplazamiento;
        public TarjetaAplazamientoTransferenciaViewModel TarjetaAplazamiento
        {
            get => _tarjetaAplazamiento;
            private set => SetProperty(ref _tarjetaAplazamiento, value);
        }

        private bool _IsTransferenciaInternacional;
        public bool IsTransferenciaInternacional
        {
            get => _IsTransferenciaInternacional;
            set => SetProperty(ref _IsTransferenciaInternacional, value);
        }

        private string _Beneficiario;
        public string Beneficiario
        {
            get => _Beneficiario;
            set => SetProperty(ref _Beneficiario, value);
        }

        private string _BIC;
        public string BIC
        {
            get => _BIC;
            set => SetProperty(ref _BIC, value);
        }

        private string _numReferencia;
        public string NumReferencia
        {
            get => _numReferencia;
            set => SetProperty(ref _numReferencia, value);
        }

        private string _Concepto;
        public string Concepto
        {
            get => _Concepto;
            set
            {
                SetProperty(ref _Concepto, value);
                RaisePropertyChanged(() => Concepto);
            }
        }


        private string _CuentaAbono;
        public string CuentaAbono
        {
            get => _CuentaAbono;
            set => SetProperty(ref _CuentaAbono, value);
        }


        private string _CuentaCargo;
        public string CuentaCargo
        {
            get => _CuentaCargo;
            set => SetProperty(ref _CuentaCargo, value);
        }

        private string _CuentaCargoAlias;
        public string CuentaCargoAlias
        {
            get => _CuentaCargoAlias;
            set => SetProperty(ref _CuentaCargoAlias, value);
        }


        private string _Domicilio;
        public string Domicilio
        {
            get => _Domicilio;
            set => SetProperty(ref _Domicilio, value);
        }

        private string _FechaOperacion;
        public string FechaOperacion
        {
            get => _FechaOperacion;
            set => SetProperty(ref _FechaOperacion, value);
        }

        private string _FechaOperacionMayusculas;
        public string FechaOperacionMayusculas
        {
            get => _FechaOperacionMayusculas;
            set => SetProperty(ref _FechaOperacionMayusculas, value);
        }

        private string _FechaValor;
        public string FechaValor
        {
            get => _FechaValor;
            set => SetProperty(ref _FechaValor, value);
        }


        private AmountViewModel _importe;
        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }

        private AmountViewModel _Comision;
        public AmountViewModel Comision
        {
            get => _Comision;
            set => SetProperty(ref _Comision, value);
        }

        private string _Ordenante;
        public string Ordenante
        {
            get => _Ordenante;
            set => SetProperty(ref _Ordenante, value);
        }



        private bool _ordenanteVisible;
        public bool OrdenanteVisible
        {
            get => _ordenanteVisible;
            set => SetProperty(ref _ordenanteVisible, value);
        }


        private string _Pais;
        public string Pais
        {
            get => _Pais;
            set => SetProperty(ref _Pais, value);
        }

        private string _Poblacion;
        public string Poblacion
        {
            get => _Poblacion;
            set => SetProperty(ref _Poblacion, value);
        }

        private string _gastosStr;
        public string GastosStr
        {
            get => _gastosStr;
            set => SetProperty(ref _gastosStr, value);
        }


        private string _TipoOperacion;
        public string TipoOperacion
        {
            get => _TipoOperacion;
            set => SetProperty(ref _TipoOperacion, value);
        }

        private string _TipoOperacionDetalle;
        public string TipoOperacionDetalle
        {
            get => _TipoOperacionDetalle;
            set => SetProperty(ref _TipoOperacionDetalle, value);
        }


        private string _Divisa;
        public string Divisa
        {
            get => _Divisa;
            set => SetProperty(ref _Divisa, value);
        }

        private string _HoraOperacion;
        public string HoraOperacion
        {
            get => _HoraOperacion;
            set => SetProperty(ref _HoraOperacion, value);
        }

        private string _tipoTransferenciaInternacional;
        public string TipoTransferenciaInternacional
        {
            get => _tipoTransferenciaInternacional;
            set => SetProperty(ref _tipoTransferenciaInternacional, value);
        }

        private string _VerificacionTitularidad;
        public string VerificacionTitularidad
        {
            get => _VerificacionTitularidad;
            set => SetProperty(ref _VerificacionTitularidad, value);
        }

        private string _Fecha;
        public string Fecha
        {
            get => _Fecha;
            set => SetProperty(ref _Fecha, value);
        }
        #endregion


        #region Aplazar Command

        private IMvxAsyncCommand _AplazarOperacionCommand;
        /// <summary>
        /// Created lazily on first access; it can execute only while IsOperacionAplazable is true.
        /// </summary>
        public IMvxAsyncCommand AplazarOperacionCommand => _AplazarOperacionCommand ?? (_AplazarOperacionCommand = new MvxAsyncCommand(async () => await ExecuteAplazarOperacionCommand(), CanExecuteAplazarOperacionCommand));
        /// <summary>
        /// Opens the deferral screen, passing along the payee-verification result this screen
        /// received, which may be null.
        /// </summary>
        private async Task ExecuteAplazarOperacionCommand()
        {
            AplazarTransferenciaViewModelArg arg = new AplazarTransferenciaViewModelArg()
            {
                ResultVoP = this.InputParameter?.ResultVoP
            };
            await _navigationService.Navigate<AplazarTransferenciaViewModel, AplazarTransferenciaViewModelArg>(arg);
        }

        private bool CanExecuteAplazarOperacionCommand()
        {
            return IsOperacionAplazable;
        }

        private bool _IsOperacionAplazable;

        public bool IsOperacionAplazable
        {
            get { return _IsOperacionAplazable; }
            // Besides raising its own change, the setter notifies all properties through
            // RaiseAllPropertiesChanged.
            set
            {
                SetProperty(ref _IsOperacionAplazable, value);
                RaiseAllPropertiesChanged();

            }
        }
       
        #endregion


        #region Volver a Inicio Command

        private IMvxAsyncCommand _volverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), CanExecuteVolverAInicioCommand));

        private bool CanExecuteVolverAInicioCommand() => true;

        /// <summary>
        /// Returns to the root view without animation; navigation errors go to HandleTalvotixError
        /// with its flag set to false instead of propagating.
        /// </summary>
        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {

                await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }
        #endregion

        #region  csat Markets
        /// <summary>
        /// Asks the user manager whether a new satisfaction entry should be created: -1 means none,
        /// and any other id opens the survey screen with that id. Any exception is absorbed here,
        /// so a survey failure never reaches the error handler in Initialize.
        /// </summary>
        public async Task IniciarValoracionMarkets()
        {
            try { 
                var usuarioManager = Mvx.IoCProvider.Resolve<IUsuarioManager>();
                long idsatisfaccionTrue = await usuarioManager.SatisfaccionConsultarCrearNuevo();
                if ( idsatisfaccionTrue != -1){

                    var navigationArg = new GiveMeFiveViewModelArgs()
                    {
                        IdSatisfacion = idsatisfaccionTrue,
                    }; 
                    await _navigationService.Navigate<GiveMeFiveViewModel, GiveMeFiveViewModelArgs>(navigationArg);
                }

            }
            catch (Exception)
            {

            }
        }
        #endregion

        #region Main Actions

        /// <summary>
        /// Back navigation reuses the go-home command logic, including its error handling.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await ExecuteVolverAInicioCommand();
        }

        /// <summary>
        /// Unlike OnBackNavigation, exceptions here propagate to the caller, and the result of the
        /// presentation change is returned.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            return await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
        }

        /// <summary>
        /// This screen supplies no data layer here; its analytics go through
        /// ResumenOperacionRepetirFlat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        #endregion

        #region Flat Tracking
        /// <summary>
        /// Builds and sends a state-tracking data layer that marks the repeated-transfer flow as
        /// completed, copying the product, transaction, term and origin from the Flat arguments.
        /// </summary>
        private void ResumenOperacionRepetirFlat()
        {
            if (InputParameter?.Flat?.ProcessName == "repetir transferencia")
            {
                var dataLayer = new DataLayerBuilder()
                .WithSubsections(InputParameter?.Flat?.ProcessName,
                                "resumen de operacion finalizada",
                                "",
                                "",
                                "",
                                "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("cuentas")
                .WithProcessStep("")
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessStatus("completado")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build();
                TrackState(dataLayer);
            }
        }
        #endregion
    }
}
