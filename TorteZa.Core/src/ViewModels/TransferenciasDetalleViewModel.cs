/*
 * Shows the summary of a prepared transfer before signing and lets the user either continue to
 * signing or leave the operation pending for a later signature. Initialize copies the transfer
 * data from the navigation argument into bindable properties. It also loads the currency
 * catalogue, so charge lines can show symbols, and derives the payee-check text, the BIC line, the
 * charge-option text and the expiry notice. ContinuarCommand and DejarPendienteCommand each pick a
 * SEPA or an immediate request from the IsTransferenciaSepa flag, call the transfers manager, and
 * navigate to the signing, confirmation or error screen. The commands and RegistrarError read and
 * write the DatosOperacionTransferencia and Flat objects held by InputParameter, and those same
 * objects are handed to the next screens.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Utils;
using TorteZa.Core.Managers;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Wizard step fed by a TransferenciasDetalleViewModelArgs; every display property below is
    /// filled once in Initialize, and the commands read the argument again when they build
    /// requests.
    /// </summary>
    public class TransferenciasDetalleViewModel : BaseReturnableWizardViewModel<TransferenciasDetalleViewModelArgs>
    {
        /// <summary>
        /// Currency catalogue loaded in Initialize; GetMonedaCargo searches it by ISO code, and it
        /// stays null until that load completes.
        /// </summary>
        private IEnumerable<MonedaDto> _monedas;

        /// <summary>
        /// One line per settlement charge, each ended by a newline; set to null when the transfer
        /// carries no charges.
        /// </summary>
        private string _gastosStr;
        public string GastosStr
        {
            get => _gastosStr;
            set => SetProperty(ref _gastosStr, value);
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

        private string _Concepto;
        /// <summary>
        /// Concepto is read back when the requests are built, so whatever value this property holds
        /// when a command runs is what gets sent.
        /// </summary>
        public string Concepto
        {
            get => _Concepto;
            set 
            { 
                SetProperty(ref _Concepto, value);
                RaisePropertyChanged(nameof(Concepto)); 
            }
        }

        private string _CuentaAbono;
        public string CuentaAbono
        {
            get => _CuentaAbono;
            set => SetProperty(ref _CuentaAbono, value);
        }

        private string _alias;
        public string Alias
        {
            get => _alias;
            set => SetProperty(ref _alias, value);
        }

        private string _divisa;
        public string Divisa
        {
            get => _divisa;
            set => SetProperty(ref _divisa, value);
        }

        private string _tipoOperacion;
        public string TipoOperacion
        {
            get => _tipoOperacion;
            set => SetProperty(ref _tipoOperacion, value);
        }


        private string _CuentaCargo;
        public string CuentaCargo
        {
            get => _CuentaCargo;
            set => SetProperty(ref _CuentaCargo, value);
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

        private string _FechaValor;
        public string FechaValor
        {
            get => _FechaValor;
            set => SetProperty(ref _FechaValor, value);
        }

        private AmountViewModel _importe;
        /// <summary>
        /// Taken as the AmountViewModel from the argument; its AmountValue is converted to decimal
        /// when the requests are built.
        /// </summary>
        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }

        private AmountViewModel _Comision;

        /// <summary>
        /// Display-only commission built in Initialize with a fixed euro symbol whatever Divisa is;
        /// the requests take their commission from the simulation instead.
        /// </summary>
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

        private string _Poblacion;
        public string Poblacion
        {
            get => _Poblacion;
            set => SetProperty(ref _Poblacion, value);
        }

        private string _VerificacionTitularidad;
        /// <summary>
        /// Localized payee-verification outcome; only set for transfers that are not international.
        /// </summary>
        public string VerificacionTitularidad
        {
            get => _VerificacionTitularidad;
            set => SetProperty(ref _VerificacionTitularidad, value);
        }

        private FirmaIdentidadViewModel _firma;

        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }

        private string _tipoTransferenciaInternacional;
        /// <summary>
        /// Localized text for the SHA, BEN or OUR charge option of an international transfer, or
        /// null for any other code.
        /// </summary>
        public string TipoTransferenciaInternacional
        {
            get => _tipoTransferenciaInternacional;
            set => SetProperty(ref _tipoTransferenciaInternacional, value);
        }

        /// <summary>
        /// Marks this step as a non-returnable checkpoint for the base wizard; what that changes is
        /// decided by BaseReturnableWizardViewModel.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        private IMvxAsyncCommand _continuarCommand;

        /// <summary>
        /// Created on first access and then reused; the false argument is MvxAsyncCommand's
        /// allowConcurrentExecutions, so a second tap is ignored while a start request is still
        /// awaiting.
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                return _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(
                    async () => await ExecuteContinuarCommand(),
                    () => CanExecuteContinuarCommand(),
                    false));
            }
        }

        /// <summary>
        /// Runs the base initialization first, then fills the screen. Any exception goes to
        /// HandleTalvotixError with its second argument true, and IsBusy is cleared in every case
        /// by the finally block.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // The catalogue is loaded before the charge lines are built because GetMonedaCargo
                // reads _monedas; built earlier, every charge would print without a symbol.
                var utilsManager = Mvx.IoCProvider.Resolve<IUtilsManager>();
                var monedas = await utilsManager.ObtenerMonedas();
                _monedas = monedas;

                if (InputParameter != null && InputParameter.DatosOperacionTransferencia != null)
                {

                    Beneficiario = InputParameter.DatosOperacionTransferencia.Beneficiario;
                    Concepto = InputParameter.DatosOperacionTransferencia.Concepto;
                    Alias = InputParameter.DatosOperacionTransferencia.Alias;
                    CuentaAbono = InputParameter.DatosOperacionTransferencia.CuentaAbono;
                    Divisa = InputParameter.DatosOperacionTransferencia.MonedaOperacion;
                    CuentaCargo = InputParameter.DatosOperacionTransferencia.CuentaCargo;
                    Domicilio = InputParameter.DatosOperacionTransferencia.Domicilio;
                    // The dd/MM/yyyy format gives a two-digit day and month and a four-digit year,
                    // and uses the same pattern as the expiry date below.
                    FechaOperacion = InputParameter.DatosOperacionTransferencia.FechaOperacion.ToString("dd/MM/yyyy");
                    // FechaValor stays null when the transfer carries no value date.
                    FechaValor = InputParameter.DatosOperacionTransferencia.FechaValor?.ToString("dd/MM/yyyy");
                    Importe = InputParameter.DatosOperacionTransferencia.Importe;
                    // The commission is converted to double and always paired with the "€" symbol.
                    Comision = new AmountViewModel(Convert.ToDouble(InputParameter.DatosOperacionTransferencia.Comision),"€");
                    // Ordenante is trimmed to drop surrounding spaces from the payer's name.
                    Ordenante = InputParameter.DatosOperacionTransferencia.Ordenante.Trim();
                    TipoOperacion = InputParameter.DatosOperacionTransferencia.TipoOperacion;
                    Poblacion = InputParameter.DatosOperacionTransferencia.Poblacion;
                    IsTransferenciaInternacional = InputParameter.DatosOperacionTransferencia.IsTransferenciaInternacional;

                    //Gastos
                    if (InputParameter.DatosOperacionTransferencia.GastosLiquidacion != null && InputParameter.DatosOperacionTransferencia.GastosLiquidacion.Any())
                    {
                        // Each charge appends "Descripcion: Importe" plus the symbol and a
                        // newline; a charge described "Swift" of 12.5 in a currency whose symbol
                        // is "$" adds "Swift: 12.5$". In C#, appending to a null string treats it
                        // as empty, so the first charge yields just its own line.
                        foreach (var gastoLiquidacion in InputParameter.DatosOperacionTransferencia.GastosLiquidacion)
                        {
                            GastosStr += $"{gastoLiquidacion.Descripcion}: {gastoLiquidacion.Importe}{GetMonedaCargo(gastoLiquidacion.Moneda)}\n";
                        }
                    }
                    else
                    {
                        GastosStr = null;
                    }

                    // The payee check is shown only for transfers that are not international; a
                    // null ResultVoP falls to the default branch and shows the not-available text.
                    if (!InputParameter.DatosOperacionTransferencia.IsTransferenciaInternacional)
                    {
                        SetVerificacionVop(InputParameter?.ResultVoP);
                    }

                    //BIC

                    if (InputParameter?.DatosOperacionTransferencia?.CodigoBic != null)
                    {
                        // The localized "BIC" template is filled, in order, with the country and
                        // bank parts of CodigoBic and the full BIC code.
                        BIC = string.Format(
                            GetLocalizedText("BIC"),
                            InputParameter.DatosOperacionTransferencia.CodigoBic.Pais,
                            InputParameter.DatosOperacionTransferencia.CodigoBic.Banco,
                            InputParameter.DatosOperacionTransferencia.BIC
                        );
                    }

                    if (InputParameter.OperacionInternacional != null)
                    {
                        // The code is lowercased before matching, so "SHA", "Sha" and "sha" select
                        // the same text; any other value clears the property.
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

                    // International transfers get the hour notice and the red expiry flag. Others
                    // get a date seven days after the operation date: an operation dated the 3rd
                    // of a month shows an expiry on the 10th.
                    if (FechaOperacion != null)
                    {
                        if (InputParameter?.DatosOperacionTransferencia.IsTransferenciaInternacional == true)
                        {
                            Info = GetLocalizedText("InfoHora");
                            EsFechaCaducidadRoja = true;
                        }
                        else
                        {
                            var fechaCaducidad = InputParameter?.DatosOperacionTransferencia.FechaOperacion.AddDays(7).ToString("dd/MM/yyyy");
                            Info = string.Format(GetLocalizedText("Info"), fechaCaducidad);
                            EsFechaCaducidadRoja = false;
                        }
                    }
                }


                var reglas = Mvx.IoCProvider.Resolve<IOperativasManager>();
                // The leave-pending option appears only for Negocio or Autonomo users whose
                // operations rules allow Firmar_DejarOperacionPendiente. It is computed outside
                // the data block, so it is set even when the argument has no transfer data.
                FirmaPendienteVisible = (App.Usuario.TipoUsuario == TipoDeLogin.Negocio || App.Usuario.TipoUsuario == TipoDeLogin.Autonomo) && reglas.ReglaPermitada(TipoOperativa.Firmar_DejarOperacionPendiente);

                // Reads EsFechaCaducidadRoja, so it must stay after the expiry block: the info box
                // shows only when the notice is not red and leave-pending is available.
                EsCuadroInfoVisible = !EsFechaCaducidadRoja && FirmaPendienteVisible;
            }

            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, nombreOperacion: "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Maps the payee-verification code to localized text; NOAP, an unknown code and a null
        /// response all show the same not-available text.
        /// </summary>
        private void SetVerificacionVop(ValidarVopResponse validarVopResponse)
        {
            switch (validarVopResponse?.ResultVOP)
            {
                case VerificationOfPayeeResult.MTCH:
                    VerificacionTitularidad = GetLocalizedText("CoincidenciaExacta");
                    break;
                case VerificationOfPayeeResult.CMTC:
                    VerificacionTitularidad = GetLocalizedText("AltaCoincidencia");
                    break;
                case VerificationOfPayeeResult.NMTC:
                    VerificacionTitularidad = GetLocalizedText("NoHayCoincidencia");
                    break;
                case VerificationOfPayeeResult.NOAP:
                    VerificacionTitularidad = GetLocalizedText("VerificacionNoDisponible");
                    break;
                default:
                    VerificacionTitularidad = GetLocalizedText("VerificacionNoDisponible");
                    break;
            }
        }

        /// <summary>
        /// Returns "" for a null or empty code. Otherwise it returns the Simbolo of the first
        /// catalogue entry whose CodigoIso equals the code exactly, which is a case-sensitive
        /// match. It returns null when nothing matches or the catalogue is not loaded. Both "" and
        /// null print nothing inside an interpolated string.
        /// </summary>
        private string GetMonedaCargo(string moneda)
        {
            if (string.IsNullOrEmpty(moneda))
            {
                return "";
            }
            return _monedas?.Where(m => m.CodigoIso == moneda).FirstOrDefault()?.Simbolo;
        }

        /// <summary>
        /// Starts the signing operation on the server, then navigates to the signing screen on
        /// success or to the error screen otherwise; exceptions go to HandleTalvotixError and
        /// IsBusy is reset in finally.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;
                var transferenciasManager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();
                OperacionFirmaIniciar res;

                // The path depends only on IsTransferenciaSepa; every transfer without that flag
                // goes through the immediate request.
                if (InputParameter.DatosOperacionTransferencia.IsTransferenciaSepa)
                {
                    var requestSepa = new IniciarTransferenciaBaseRequest<OperacionTransferenciaSepa>
                    {
                        Beneficiario = InputParameter?.Beneficiario,
                        Operacion = GetOperacionSepa(),
                        Ordenante = InputParameter?.Ordenante,
                        VoP = new VerificationOfPayee
                        {
                            IdVoP = InputParameter?.ResultVoP?.IdVop,
                            ResultVoP = InputParameter?.ResultVoP?.ResultVOP
                        }
                    };
                    res = await transferenciasManager.IniciarTransferenciaSepa(requestSepa);

                    // The commission sent and the returned operation id are written onto the
                    // shared DatosOperacionTransferencia, so the signing screen receives them
                    // inside the args built below.
                    InputParameter.DatosOperacionTransferencia.Comision = requestSepa.Operacion.Comision;
                    InputParameter.DatosOperacionTransferencia.IsTransferenciaSepa = true;
                    InputParameter.DatosOperacionTransferencia.IdOperacion = res.IdOperacion;
                }

                else
                {
                    var requestInmediata = new IniciarTransferenciaBaseRequest<OperacionTransferenciaInmediata>
                    {
                        Beneficiario = InputParameter?.Beneficiario,
                        Operacion = GetOperacionInmediata(),
                        Ordenante = InputParameter?.Ordenante,
                        VoP = new VerificationOfPayee
                        {
                            IdVoP = InputParameter?.ResultVoP?.IdVop,
                            ResultVoP = InputParameter?.ResultVoP?.ResultVOP
                        }
                    };

                    res = await transferenciasManager.IniciarTransferenciaInmediata(requestInmediata);

                    // On this path IsTransferenciaInmediata is set to true, which marks the shared
                    // data as an immediate transfer.
                    InputParameter.DatosOperacionTransferencia.Comision = requestInmediata.Operacion.Comision;
                    InputParameter.DatosOperacionTransferencia.IsTransferenciaInmediata = true;
                    InputParameter.DatosOperacionTransferencia.IdOperacion = res.IdOperacion;
                }

                // Success needs a response with Error false; the whole response is stored on the
                // transfer data for the signing step.
                if (res != null && !res.Error)
                {
                    InputParameter.DatosOperacionTransferencia.OperacionFirmaIniciar = res;

                    // OperacionInternacional is passed only for international transfers, so the
                    // signing screen gets null for the others.
                    var model = new TransferenciasFirmaViewModelArgs
                    {
                        DatosOperacionTransferencia = InputParameter?.DatosOperacionTransferencia,
                        Beneficiario = InputParameter?.Beneficiario,
                        Ordenante = InputParameter?.Ordenante,
                        EsDesdeAgenda = InputParameter.EsDesdeAgenda,
                        OperacionInternacional = IsTransferenciaInternacional ? InputParameter?.OperacionInternacional : null,
                        NumeroProducto = InputParameter?.NumeroProducto,
                        Flat = InputParameter?.Flat,
                        ResultVoP = InputParameter?.ResultVoP
                    };

                    await _navigationService.Navigate<TransferenciasFirmaViewModel, TransferenciasFirmaViewModelArgs>(model);
                }
                else
                {
                    // Matches the exact server message text to pick the limits case, which shows
                    // its own localized text to users who are not Autonomo.
                    if (res.Mensaje == "Límites inválidos.")
                    {
                        RegistrarError(res.Mensaje);
                        var mensaje = string.Empty;

                        // Autonomo users see the server message as it came; every other user type
                        // sees localized text.
                        if (App.Usuario.TipoUsuario == TipoDeLogin.Autonomo) mensaje = res.Mensaje;
                        else mensaje = GetLocalizedText("MensajeLimiteInvalido");

                        var error = new TransferenciasErrorViewModelArgs
                        {
                            Flat = InputParameter.Flat,
                            ErrorOperacion = true,
                            MensajeError = mensaje
                        };
                        await _navigationService.Navigate<TransferenciasErrorViewModel, TransferenciasErrorViewModelArgs>(error);
                    }
                    else
                    {
                        // Any other failure is tracked the same way, with a generic localized
                        // error text for users who are not Autonomo.
                        RegistrarError(res.Mensaje);
                        var mensaje = string.Empty;

                        if (App.Usuario.TipoUsuario == TipoDeLogin.Autonomo) mensaje = res.Mensaje;
                        else mensaje = GetLocalizedText("ErrorTitle");

                        var error = new TransferenciasErrorViewModelArgs
                        {
                            Flat = InputParameter.Flat,
                            ErrorOperacion = true,
                            MensajeError = mensaje
                        };
                        await _navigationService.Navigate<TransferenciasErrorViewModel, TransferenciasErrorViewModelArgs>(error);
                    }
                }
            }

            catch (Exception ex)
            {
                await HandleTalvotixError(ex, nombreOperacion: "Client Operation");
            }

            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Always true, so the button is never disabled; the guard against repeated taps comes from
        /// the constructor flag instead.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return true;
        }

        private bool _FirmaPendienteVisible;
        /// <summary>
        /// Whether the leave-pending action is offered; set in Initialize from the user type and
        /// the operations rule.
        /// </summary>
        public bool FirmaPendienteVisible
        {
            get => _FirmaPendienteVisible;
            set => SetProperty(ref _FirmaPendienteVisible, value);
        }

        private string _Info;
        /// <summary>
        /// Expiry or hour notice text built in Initialize.
        /// </summary>
        public string Info
        {
            get => _Info;
            set => SetProperty(ref _Info, value);
        }

        private bool _esFechaCaducidadRoja;
        /// <summary>
        /// True only for international transfers once Initialize has run with transfer data;
        /// otherwise it stays false.
        /// </summary>
        public bool EsFechaCaducidadRoja
        {
            get => _esFechaCaducidadRoja;
            set => SetProperty(ref _esFechaCaducidadRoja, value);
        }

        private bool _esCuadroInfoVisible;
        /// <summary>
        /// Visibility of the info box, derived in Initialize from the red-expiry flag and
        /// FirmaPendienteVisible.
        /// </summary>
        public bool EsCuadroInfoVisible
        {
            get => _esCuadroInfoVisible;
            set => SetProperty(ref _esCuadroInfoVisible, value);
        }

        /// <summary>
        /// The commission comes from Simulacion.ComisionSepa, not from the displayed Comision.
        /// Importe is cast from double to decimal. PrecisaSMSFirma follows AgregarAgenda, and
        /// CrearCuentaConfianzaTrasEnviar is true only when both EsCuentaConfianza and
        /// AgregarAgenda are true.
        /// </summary>
        private OperacionTransferenciaSepa GetOperacionSepa()
        {
            return new OperacionTransferenciaSepa
            {
                Comision = InputParameter.Simulacion.ComisionSepa,
                Concepto = Concepto,
                DesdeAgenda = InputParameter.EsDesdeAgenda,
                Moneda = InputParameter?.DatosOperacionTransferencia.MonedaOperacion,
                MonedaCargo = InputParameter?.DatosOperacionTransferencia.MonedaCargo,
                PrecisaSMSFirma = InputParameter.DatosOperacionTransferencia.AgregarAgenda,
                Importe = (decimal)Importe.AmountValue,
                CrearCuentaConfianzaTrasEnviar = InputParameter.DatosOperacionTransferencia.EsCuentaConfianza && InputParameter.DatosOperacionTransferencia.AgregarAgenda
            };
        }

        /// <summary>
        /// Same rules as GetOperacionSepa, but the commission comes from
        /// Simulacion.ComisionInmediata and the BIC of the transfer is added.
        /// </summary>
        private OperacionTransferenciaInmediata GetOperacionInmediata()
        {
            return new OperacionTransferenciaInmediata
            {
                Comision = InputParameter.Simulacion.ComisionInmediata,
                Concepto = Concepto,
                DesdeAgenda = InputParameter.EsDesdeAgenda,
                Moneda = InputParameter?.DatosOperacionTransferencia.MonedaOperacion,
                MonedaCargo = InputParameter?.DatosOperacionTransferencia.MonedaCargo,
                Importe = (decimal)Importe.AmountValue,
                PrecisaSMSFirma = InputParameter.DatosOperacionTransferencia.AgregarAgenda,
                Bic = InputParameter.DatosOperacionTransferencia.BIC,
                CrearCuentaConfianzaTrasEnviar = InputParameter.DatosOperacionTransferencia.EsCuentaConfianza && InputParameter.DatosOperacionTransferencia.AgregarAgenda
            };
        }

        private IMvxAsyncCommand _dejarPendienteCommand;

        /// <summary>
        /// Cached like ContinuarCommand, with concurrent runs disabled, so repeated taps do not
        /// send a second pending request.
        /// </summary>
        public IMvxAsyncCommand DejarPendienteCommand
        {
            get
            {
                return _dejarPendienteCommand ?? (_dejarPendienteCommand = new MvxAsyncCommand(
                    async () => await ExecuteDejarPendienteCommand(),
                    () => CanExecuteDejarPendienteCommand(),
                    false));
            }
        }

        /// <summary>
        /// Stores the operation as pending a signature. The requests here are built inline rather
        /// than through GetOperacionSepa or GetOperacionInmediata: PrecisaSMSFirma is false,
        /// Financiacion is null, and CrearCuentaConfianzaTrasEnviar is not set.
        /// </summary>
        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                IsBusy = true;

                var transferenciasManager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();

                if (InputParameter.DatosOperacionTransferencia.IsTransferenciaSepa)
                {
                    DejarFirmaPendienteSepaResponse response = null;

                    DejarFirmaPendienteSepaRequest dejarFirmaPendienteSepaRequest = new DejarFirmaPendienteSepaRequest
                    {
                        Beneficiario = InputParameter?.Beneficiario,
                        Ordenante = InputParameter?.Ordenante,
                        Operacion = new OperacionTransferenciaSepa
                        {
                            Comision = InputParameter.Simulacion.ComisionSepa,
                            Concepto = Concepto,
                            DesdeAgenda = InputParameter.EsDesdeAgenda,
                            Importe = Convert.ToDecimal(Importe.AmountValue),
                            Moneda = InputParameter?.DatosOperacionTransferencia.MonedaOperacion,
                            MonedaCargo = InputParameter?.DatosOperacionTransferencia.MonedaCargo,
                            PrecisaSMSFirma = false,
                            Financiacion = null
                        },
                        VoP = new VerificationOfPayee
                        {
                            IdVoP = InputParameter?.ResultVoP?.IdVop,
                            ResultVoP = InputParameter?.ResultVoP?.ResultVOP
                        }
                    };

                    response = await transferenciasManager.DejarPendienteTransferenciaSepa(dejarFirmaPendienteSepaRequest);

                    // SEPA failures are reported through Error and ErrorMessage; the return skips
                    // the confirmation screen, while the finally block still clears IsBusy.
                    if (response.Error)
                    {
                        RegistrarError(response.ErrorMessage);

                        var error = new TransferenciasErrorViewModelArgs
                        {
                            Flat = InputParameter.Flat,
                            ErrorOperacion = true,
                            MensajeError = response.ErrorMessage
                        };
                        await _navigationService.Navigate<TransferenciasErrorViewModel, TransferenciasErrorViewModelArgs>(error);

                        return;
                    }
                }

                else
                {
                    DejarPendienteTransferenciaInmediataResponse response = null;

                    DejarPendienteTransferenciaInmediataRequest dejarPendienteTransferenciaInmediataRequest = new DejarPendienteTransferenciaInmediataRequest
                    {
                        Beneficiario = InputParameter?.Beneficiario,
                        Ordenante = InputParameter?.Ordenante,
                        Operacion = new OperacionTransferenciaInmediata
                        {
                            Comision = InputParameter.Simulacion.ComisionInmediata,
                            Concepto = Concepto,
                            Bic = InputParameter.DatosOperacionTransferencia.BIC,
                            DesdeAgenda = InputParameter.EsDesdeAgenda,
                            Importe = Convert.ToDecimal(Importe.AmountValue),
                            Moneda = InputParameter?.DatosOperacionTransferencia.MonedaOperacion,
                            MonedaCargo = InputParameter?.DatosOperacionTransferencia.MonedaCargo,
                            PrecisaSMSFirma = false,
                            Financiacion = null
                        },
                        VoP = new VerificationOfPayee
                        {
                            IdVoP = InputParameter?.ResultVoP?.IdVop,
                            ResultVoP = InputParameter?.ResultVoP?.ResultVOP
                        }
                    };

                    response = await transferenciasManager.DejarPendienteTransferenciaInmediata(dejarPendienteTransferenciaInmediataRequest);

                    // Immediate-transfer failures are reported through Rejected and
                    // RejectedMessage instead of Error.
                    if (response.Rejected)
                    {
                        RegistrarError(response.RejectedMessage);

                        var error = new TransferenciasErrorViewModelArgs
                        {
                            Flat = InputParameter.Flat,
                            ErrorOperacion = true,
                            MensajeError = response.RejectedMessage
                        };
                        await _navigationService.Navigate<TransferenciasErrorViewModel, TransferenciasErrorViewModelArgs>(error);

                        return;
                    }
                }

                // Reached only when neither branch returned early; the confirmation screen gets
                // the same shared transfer data.
                var model = new TransferenciasDejarPendienteConfirmacionViewModelArgs
                {
                    DatosOperacionTransferencia = InputParameter.DatosOperacionTransferencia
                };
                await _navigationService.Navigate<TransferenciasDejarPendienteConfirmacionViewModel, TransferenciasDejarPendienteConfirmacionViewModelArgs>(model);
            }

            catch (Exception ex)
            {
                await HandleTalvotixError(ex, nombreOperacion: "Client Operation");
            }

            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Always true, so the leave-pending button is never disabled by the command itself.
        /// </summary>
        public bool CanExecuteDejarPendienteCommand()
        {
            return true;
        }

        /// <summary>
        /// Sends an analytics state for the error and rewrites the process fields of the shared
        /// Flat object. It runs before the error args are built, so the error screen receives the
        /// updated Flat.
        /// </summary>
        private void RegistrarError(string error)
        {
            bool datosAutocompletados = InputParameter != null && InputParameter.CamposAutoCompletarTransferencia;

            // Transfers with auto-completed fields are tracked as repeats: a TipoOperacion of "X"
            // gives the process term "repetir transferencia X", and the subsection uses the
            // process name.
            if (datosAutocompletados)
            {
                InputParameter.Flat.ProcessTerm = $"repetir transferencia {InputParameter.DatosOperacionTransferencia.TipoOperacion}";
                InputParameter.Flat.ProcessName = "repetir transferencia";

                TrackState(new DataLayerBuilder()
                    .WithPageContentType($"error:{error}")
                    .WithSubsections(InputParameter.Flat?.ProcessName, "error", error, "", "", "")
                    .WithProductType("cuentas")
                    .WithProductCode("")
                    .WithTransactionID(InputParameter.Flat?.TransactionId)
                    .WithProcessType("operativa cliente")
                    .WithProcessName(InputParameter.Flat?.ProcessName)
                    .WithProcessTerm(InputParameter.Flat?.ProcessTerm)
                    .WithProcessOrigin(InputParameter.Flat?.ProcessOrigin)
                    .Build());
            }
            else
            {
                // Otherwise the process name depends on the international flag; this branch sends
                // no process term and uses a fixed "transferencia" subsection.
                InputParameter.Flat.ProcessName = IsTransferenciaInternacional ? "transferencia cuentas internacionales" : "transferencia cuentas";

                TrackState(new DataLayerBuilder()
                    .WithPageContentType($"error:{error}")
                    .WithSubsections("transferencia", "error", error, "", "", "")
                    .WithProductType("cuentas")
                    .WithProductCode("")
                    .WithTransactionID(InputParameter.Flat?.TransactionId)
                    .WithProcessType("operativa cliente")
                    .WithProcessName(InputParameter.Flat?.ProcessName)
                    .WithProcessOrigin(InputParameter.Flat?.ProcessOrigin)
                    .Build());
            }
        }
    }
}
