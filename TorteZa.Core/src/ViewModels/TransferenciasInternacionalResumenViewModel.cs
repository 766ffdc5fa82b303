/*
 * Turns the data of a finished transfer into bindable text and amounts for a read-only summary
 * screen. Initialize copies the fields from the navigation arguments and formats the dates. It
 * then loads the currency list, fetches the reference number, builds the fee lines and maps the
 * charge option. After that it checks whether the amount can be deferred and may open a
 * satisfaction survey. The currency list must load before the fee lines are built, and Importe
 * must be set before the deferral check reads it. Back, cancel and the return command all reset
 * navigation to the root screen, while the deferral command opens the deferral flow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Utils;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Transferencias;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation input for the summary screen; Initialize reads DatosOperacionTransferencia,
    /// OperacionInternacional and the inherited Flat tracking data.
    /// </summary>
    public class TransferenciasInternacionalResumenViewModelArgs : BaseViewModelArgs
    {
        public DatosOperacionTransferencia DatosOperacionTransferencia { get; set; }
        public UsuarioBeneficiarioDto Beneficiario { get; set; }
        public UsuarioOrdenanteDto Ordenante { get; set; }
        public bool EsDesdeAgenda { get; set; }
        /// <summary>
        /// Only code in the same assembly can set this; when it is null, Initialize leaves
        /// TipoTransferenciaInternacional unset.
        /// </summary>
        public OperacionTransferenciaInternacional OperacionInternacional { get; internal set; }
        public string NumReferencia { get; internal set; }
    }

    /// <summary>
    /// Summary step of a returnable wizard whose display fields are all filled once, in Initialize.
    /// </summary>
    public class TransferenciasInternacionalResumenViewModel : BaseReturnableWizardViewModel<TransferenciasInternacionalResumenViewModelArgs>
    {
        /// <summary>
        /// Result of the amount-range and user-permission test in IniciarAplazamientoOperacion; it
        /// decides whether loan conditions are requested at all.
        /// </summary>
        private bool aplazable;
        /// <summary>
        /// Loan conditions returned by the deferral manager; a non-null value is what turns
        /// IsOperacionAplazable on.
        /// </summary>
        private CondicionesAplazamiento condiciones;

        /// <summary>
        /// Currency catalogue loaded in Initialize; it stays null until then, and GetMonedaCargo
        /// tolerates that.
        /// </summary>
        private IEnumerable<MonedaDto> _monedas;

        private IUserManager _userManager;

        private TarjetaAplazamientoTransferenciaViewModel _tarjetaAplazamiento;

        private Boolean _IsTransferenciaInternacional;
        private String _numReferencia;
        private String _Beneficiario;
        private String _BIC;
        private String _Concepto;
        private String _CuentaAbono;
        private String _CuentaCargo;
        private String _Domicilio;
        private String _FechaOperacion;
        private String _FechaValor;
        private AmountViewModel _importe;
        private AmountViewModel _Comision;
        private String _Ordenante;
        private Boolean _ordenanteVisible;
        private String _Pais;
        private String _Poblacion;
        private String _gastosStr;
        private String _tipoTransferenciaInternacional;
        private string _Fecha;
        
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public TransferenciasInternacionalResumenViewModel()
        {
            _userManager = Mvx.IoCProvider.Resolve<IUserManager>();
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // IsBusy is cleared in the finally block, so the busy indicator ends even when
                // loading fails.
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // With no arguments or no transfer data, every display field stays unset and only
                // the analytics check below runs.
                if (InputParameter != null && InputParameter.DatosOperacionTransferencia != null)
                {
                    // Loaded before the fee loop because GetMonedaCargo looks up currency symbols
                    // in this list.
                    _monedas = await Mvx.IoCProvider.Resolve<IUtilsManager>().ObtenerMonedas();

                    Beneficiario = InputParameter.DatosOperacionTransferencia.Beneficiario;
                    Concepto = InputParameter.DatosOperacionTransferencia.Concepto;
                    CuentaAbono = InputParameter.DatosOperacionTransferencia.CuentaAbono;
                    CuentaCargo = InputParameter.DatosOperacionTransferencia.CuentaCargo;
                    Domicilio = InputParameter.DatosOperacionTransferencia.Domicilio;
                    FechaOperacion = InputParameter.DatosOperacionTransferencia.FechaOperacion.ToString("dd/MM/yyyy");
                    // FechaValor stays null when the transfer carries no value date.
                    FechaValor = InputParameter.DatosOperacionTransferencia.FechaValor?.ToString("dd/MM/yyyy");
                    Importe = InputParameter.DatosOperacionTransferencia.Importe;
                    // The fee is converted to double and always labelled with "€", whatever the
                    // transfer's own currency.
                    Comision = new AmountViewModel(Convert.ToDouble(InputParameter.DatosOperacionTransferencia.Comision), "€");
                    Ordenante = InputParameter.DatosOperacionTransferencia.Ordenante;

                    // The ordering party is shown only to Colectivos or Negocio logins.
                    OrdenanteVisible = App.Usuario.TipoUsuario == TipoDeLogin.Colectivos || App.Usuario.TipoUsuario == TipoDeLogin.Negocio;
                    // Trim throws on a null country; the outer catch then handles it, and the
                    // fields after this point stay unset.
                    Pais = InputParameter.DatosOperacionTransferencia.Pais.Trim();
                    Poblacion = InputParameter.DatosOperacionTransferencia.Poblacion;
                    IsTransferenciaInternacional = InputParameter.DatosOperacionTransferencia.IsTransferenciaInternacional;
                    var tranferenciasManager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();

                    // The reference lookup is optional: any failure is swallowed so the rest of
                    // the summary still loads.
                    Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias.GetDetalleMovimientoTransferenciaResponse detalleTransferencia = null;
                    try
                    {
                        if (InputParameter?.DatosOperacionTransferencia?.IdOperacion != null)
                            detalleTransferencia = await tranferenciasManager.GetDetalleMovimientoTransferencia(InputParameter.DatosOperacionTransferencia.IdOperacion);
                    }
                    catch (Exception) { }
                    // A missing detail, operation or reference gives an empty string rather than
                    // null.
                    NumReferencia = detalleTransferencia?.Operacion?.NumeroReferencia ?? String.Empty;

                    // A null or empty fee list sets GastosStr to null, so the view can treat "no
                    // fees" as absent.
                    if(InputParameter.DatosOperacionTransferencia.GastosLiquidacion != null && InputParameter.DatosOperacionTransferencia.GastosLiquidacion.Any())
                    {
                        foreach (var gasto in InputParameter.DatosOperacionTransferencia.GastosLiquidacion)
                        {
                            // Appending to a null string starts from empty. Each fee becomes one
                            // line ending in a newline, for example "Comisión: 12,5" plus the
                            // catalogue's symbol for that currency code.
                            GastosStr += $"{gasto.Descripcion}: {gasto.Importe}{GetMonedaCargo(gasto.Moneda)}\n";
                        }
                    }
                    else
                    {
                        GastosStr = null;
                    }

                    if (InputParameter.DatosOperacionTransferencia.CodigoBic != null)
                    {
                        // The localized template receives the BIC country and bank parts as
                        // arguments {0} and {1}.
                        BIC = string.Format(GetLocalizedText("BIC"), InputParameter.DatosOperacionTransferencia.CodigoBic.Pais, InputParameter.DatosOperacionTransferencia.CodigoBic.Banco);
                    }

                    // Takes today's date with the culture's abbreviated month, drops any periods
                    // and upper-cases it, so a month written "ene." appears as "ENE".
                    Fecha = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper();

                    if(InputParameter.OperacionInternacional != null)
                    {
                        // The match ignores case. Unknown codes leave the label null, and a null
                        // code throws into the outer catch.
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

                    // Runs after Importe and Concepto are set, because the deferral check reads
                    // both.
                    await IniciarAplazamientoOperacion();

                    // May navigate to the survey on top of this screen once the summary data is in
                    // place.
                    await IniciarValoracionMarkets();
                }
                // This sits outside the data check, so the tracking call runs even when no
                // transfer data was passed.
                if (InputParameter?.Flat?.ProcessName == "repetir transferencia")
                {
                    ResumenOperacionRepetirFlat();
                }
            }
            catch (Exception ex)
            {
                // Any failure in the steps above, including the deferral check, ends here, leaving
                // the remaining fields unfilled.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Resets IsOperacionAplazable to false first, so the deferral option appears only when
        /// this run gets conditions back.
        /// </summary>
        private async Task IniciarAplazamientoOperacion()
        {
            var managerAplazar = Mvx.IoCProvider.Resolve<IAplazarOperacionManager>();

            IsOperacionAplazable = false;
            // Both ends are inclusive: 150 and 27000 qualify, while 149.99 and 27000.01 do not.
            aplazable = Importe.AmountValue >= 150 && Importe.AmountValue <= 27000;
            aplazable = aplazable && App.Usuario.EsUsuarioParticularConPermisosOperacion();

            if (aplazable)
            {
                var movimiento = new Movimiento
                {
                    Concepto = Concepto,
                    Importe = Convert.ToDouble(Importe.AmountValue),
                    Moneda = Importe.Currency
                };

                var producto = new Producto
                {
                    Alias = InputParameter.DatosOperacionTransferencia.Alias,
                    IBAN = CuentaCargo
                };
                // The manager is first given the movement and the debit product, then asked for
                // the loan conditions; the conditions request comes after this setup.
                managerAplazar.InicializacionAplazamiento(movimiento, producto);
                condiciones = await managerAplazar.GetCondicionesPrestamo();
                // A null result means the operation is not offered for deferral, even when the
                // amount is within range.
                if (condiciones != null)
                {
                    IsOperacionAplazable = true;
                }
            }
        }

        /// <summary>
        /// Returns "" for a null or empty code. It returns null when the code is not in the
        /// catalogue or the catalogue is not loaded; string interpolation prints that null as
        /// nothing.
        /// </summary>
        private string GetMonedaCargo(string moneda)
        {
            if (string.IsNullOrEmpty(moneda)) return "";
            return _monedas?.Where(m => m.CodigoIso == moneda).FirstOrDefault()?.Simbolo;
        }

        public TarjetaAplazamientoTransferenciaViewModel TarjetaAplazamiento
        {
            get => _tarjetaAplazamiento;
            private set => SetProperty(ref _tarjetaAplazamiento, value);
        }

        public Boolean IsTransferenciaInternacional
        {
            get => _IsTransferenciaInternacional;
            set => SetProperty(ref _IsTransferenciaInternacional, value);
        }

        public String NumReferencia
        {
            get => _numReferencia;
            set => SetProperty(ref _numReferencia, value);
        }

        public String Beneficiario
        {
            get => _Beneficiario;
            set => SetProperty(ref _Beneficiario, value);
        }

        public String BIC
        {
            get => _BIC;
            set => SetProperty(ref _BIC, value);
        }

        public String Concepto
        {
            get => _Concepto;
            set
            {
                SetProperty(ref _Concepto, value);
                RaisePropertyChanged(() => Concepto);
            }
        }

        public String CuentaAbono
        {
            get => _CuentaAbono;
            set => SetProperty(ref _CuentaAbono, value);
        }

        public String CuentaCargo
        {
            get => _CuentaCargo;
            set => SetProperty(ref _CuentaCargo, value);
        }

        public String Domicilio
        {
            get => _Domicilio;
            set => SetProperty(ref _Domicilio, value);
        }

        public String FechaOperacion
        {
            get => _FechaOperacion;
            set => SetProperty(ref _FechaOperacion, value);
        }

        public String FechaValor
        {
            get => _FechaValor;
            set => SetProperty(ref _FechaValor, value);
        }

        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }

        public AmountViewModel Comision
        {
            get => _Comision;
            set => SetProperty(ref _Comision, value);
        }

        public String Ordenante
        {
            get => _Ordenante;
            set => SetProperty(ref _Ordenante, value);
        }

        public Boolean OrdenanteVisible
        {
            get => _ordenanteVisible;
            set => SetProperty(ref _ordenanteVisible, value);
        }

        public String Pais
        {
            get => _Pais;
            set => SetProperty(ref _Pais, value);
        }

        public String Poblacion
        {
            get => _Poblacion;
            set => SetProperty(ref _Poblacion, value);
        }

        public String GastosStr
        {
            get => _gastosStr;
            set => SetProperty(ref _gastosStr, value);
        }

        public String TipoTransferenciaInternacional
        {
            get => _tipoTransferenciaInternacional;
            set => SetProperty(ref _tipoTransferenciaInternacional, value);
        }

        public string Fecha
        {
            get => _Fecha;
            set => SetProperty(ref _Fecha, value);
        }

        private IMvxAsyncCommand _AplazarOperacionCommand;
        /// <summary>
        /// The command is created on first access and reused afterwards; it can run only while
        /// IsOperacionAplazable is true.
        /// </summary>
        public IMvxAsyncCommand AplazarOperacionCommand
        {
            get
            {
                _AplazarOperacionCommand = _AplazarOperacionCommand ?? new MvxAsyncCommand(async () => { await ExecuteAplazarOperacionCommand(); }, () => { return CanExecuteAplazarOperacionCommand(); });
                return _AplazarOperacionCommand;
            }
        }

        private async Task ExecuteAplazarOperacionCommand()
        {
            // The deferral screen receives a fresh, empty argument object, so nothing from this
            // summary is passed through it.
            var arg = new AplazarTransferenciaViewModelArg();
            await _navigationService.Navigate<AplazarTransferenciaViewModel, AplazarTransferenciaViewModelArg>(arg);
        }
        private Boolean CanExecuteAplazarOperacionCommand()
        {
            return IsOperacionAplazable;
        }

        private Boolean _IsOperacionAplazable;
        /// <summary>
        /// Besides its own change, setting this raises a change for every property, so bound views
        /// re-read all summary fields.
        /// </summary>
        public Boolean IsOperacionAplazable
        {
            get => _IsOperacionAplazable;
            set
            {
                SetProperty(ref _IsOperacionAplazable, value);
                RaiseAllPropertiesChanged();
            }
        }

        private IMvxAsyncCommand _volverAInicioCommand;
        /// <summary>
        /// Created on first access and always executable.
        /// </summary>
        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                _volverAInicioCommand = _volverAInicioCommand ?? new MvxAsyncCommand(async () => { await ExecuteVolverAInicioCommand(); }, () => { return CanExecuteVolverAInicioCommand(); });
                return _volverAInicioCommand;
            }
        }

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Returns the navigation stack to the root view instead of stepping back through
                // the wizard.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception e)
            {
                // Navigation errors go to the shared error handler, which is passed false here.
                await HandleTalvotixError(e, false);
            }
        }
        private Boolean CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Asks the user manager whether a satisfaction survey should be shown; -1 means none.
        /// </summary>
        public async Task IniciarValoracionMarkets()
        {
            try
            {
                var usuarioManager = Mvx.IoCProvider.Resolve<IUsuarioManager>();
                var id = await usuarioManager.SatisfaccionConsultarCrearNuevo();
                if(id != -1)
                {
                    // The survey screen receives the id returned above.
                    await _navigationService.Navigate<GiveMeFiveViewModel, GiveMeFiveViewModelArgs>(new GiveMeFiveViewModelArgs { IdSatisfacion = id });                    
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Back navigation leaves the completed transfer and goes to the root screen.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await ExecuteVolverAInicioCommand();
        }

        /// <summary>
        /// Cancel also resets to the root view and reports the result of that presentation change.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            return await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }

        /// <summary>
        /// Returns null: this screen supplies no data layer of its own, and its tracking goes
        /// through ResumenOperacionRepetirFlat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Sends a "completed" state for the repeat-transfer flow, using the product, transaction
        /// and origin values passed in Flat.
        /// </summary>
        private void ResumenOperacionRepetirFlat()
        {
            // The process-name check is repeated here, so calling this method from anywhere else
            // cannot track other flows.
            if (InputParameter?.Flat?.ProcessName == "repetir transferencia")
            {
                TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections(InputParameter?.Flat?.ProcessName, "resumen de operacion finalizada", "","","","")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("cuentas")
                .WithProcessStep("")
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessStatus("completado")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build()
                );
            }
        }
    }
}
