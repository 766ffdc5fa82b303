/*
 * Shows the confirmation step of an international or urgent transfer. It copies the transfer data
 * in InputParameter into bindable properties. From there the user can start the operation for
 * signature or leave it pending signature. Initialize must run first: it loads the currency list
 * that GetMonedaCargo reads, and it fills Concepto and Importe, which the request builders read
 * back. ContinuarCommand and DejarPendienteCommand each write results into the shared
 * InputParameter.DatosOperacionTransferencia object and then navigate on, either to the next step
 * or to the error screen. Failed responses pass through RegistrarError, which records an analytics
 * state before that navigation.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Utils;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Localization;
using Newtonsoft.Json;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Wizard step that relies on its base class for InputParameter, _navigationService, localized
    /// texts, TrackState and HandleTalvotixError. Its two commands are always enabled, and each
    /// sets IsBusy while it runs.
    /// </summary>
    public class TransferenciasInternacionalDetalleViewModel : BaseReturnableWizardViewModel<TransferenciasInternacionalDetalleViewModelArgs>
    {

        /// <summary>
        /// Currency catalogue that Initialize loads once. Until that call returns it is null, and
        /// GetMonedaCargo then yields null symbols.
        /// </summary>
        private IEnumerable<MonedaDto> _monedas;

        /// <summary>
        /// Initialize loads the currency list first, because GetMonedaCargo needs it to show
        /// symbols next to the settlement costs. Any failure is handed to HandleTalvotixError, and
        /// IsBusy is always cleared afterwards.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                //Traemos la lista de moneda
                _monedas = await Mvx.IoCProvider.Resolve<IUtilsManager>().ObtenerMonedas();


                // When the input or its transfer data is null, no display field is filled, but
                // FirmaPendienteVisible below is still computed.
                if (InputParameter != null && InputParameter.DatosOperacionTransferencia != null)
                {
                    Beneficiario = InputParameter.DatosOperacionTransferencia.Beneficiario;
                    Concepto = InputParameter.DatosOperacionTransferencia.Concepto;
                    CuentaAbono = InputParameter.DatosOperacionTransferencia.CuentaAbono;
                    CuentaCargo = InputParameter.DatosOperacionTransferencia.CuentaCargo;
                    Domicilio = InputParameter.DatosOperacionTransferencia.Domicilio;
                    // Dates are shown as day/month/year strings with two-digit day and month,
                    // using the culture-independent format pattern.
                    FechaOperacion = InputParameter.DatosOperacionTransferencia.FechaOperacion.ToString("dd/MM/yyyy");
                    // FechaValor stays null when the transfer carries no value date.
                    FechaValor = InputParameter.DatosOperacionTransferencia.FechaValor?.ToString("dd/MM/yyyy");
                    // The same AmountViewModel is kept; its AmountValue is later cast to decimal
                    // when the urgent, international and SEPA requests are built.
                    Importe = InputParameter.DatosOperacionTransferencia.Importe;
                    // The commission is always labelled with the euro sign, whatever
                    // MonedaOperacion or MonedaCargo hold.
                    Comision = new AmountViewModel(Convert.ToDouble(InputParameter.DatosOperacionTransferencia.Comision), "€");
                    // Trimming drops padding spaces that the account holder name may carry.
                    Ordenante = InputParameter.DatosOperacionTransferencia.Ordenante.Trim();
                    Pais = InputParameter.DatosOperacionTransferencia?.Pais.Trim();
                    Poblacion = InputParameter.DatosOperacionTransferencia.Poblacion;
                    IsTransferenciaInternacional = InputParameter.DatosOperacionTransferencia.IsTransferenciaInternacional;

                    // Each settlement cost becomes one line "Descripcion: ImporteSymbol". For
                    // example, Descripcion "Gastos", Importe 12.5 and Moneda "USD" with symbol "$"
                    // append "Gastos: 12.5$" and a newline. Text is appended to the current
                    // GastosStr, where null concatenates as empty. With no costs, GastosStr
                    // becomes null.
                    if (InputParameter.DatosOperacionTransferencia.GastosLiquidacion != null && InputParameter.DatosOperacionTransferencia.GastosLiquidacion.Any())
                    {
                        foreach (var item in InputParameter.DatosOperacionTransferencia.GastosLiquidacion)
                        {
                            GastosStr = GastosStr + string.Format("{0}: {1}{2}\n", item.Descripcion, item.Importe, GetMonedaCargo(item.Moneda));
                        }
                    }
                    else
                    {
                        GastosStr = null;
                    }

                    // The localized "BIC" format receives three values in order: the CodigoBic
                    // country, the CodigoBic bank and the BIC. Without CodigoBic, BIC keeps
                    // whatever value it already had.
                    if (InputParameter?.DatosOperacionTransferencia?.CodigoBic != null)
                    {
                        BIC = string.Format(GetLocalizedText("BIC"), InputParameter.DatosOperacionTransferencia.CodigoBic.Pais,
                           InputParameter.DatosOperacionTransferencia.CodigoBic.Banco, InputParameter.DatosOperacionTransferencia.BIC);
                    }

                    if (InputParameter.OperacionInternacional != null)
                    {
                        // The charge-type code is lower-cased before matching, so "SHA", "Sha" and
                        // "sha" all pick GastosSHA. Codes other than sha, ben or our give null.
                        // When OperacionInternacional is null, the property is left unchanged.
                        TipoTransferenciaInternacional = InputParameter.OperacionInternacional.TipoTransferenciaInternacional.ToLower() switch
                        {
                            "sha" => GetLocalizedText("GastosSHA"),
                            "ben" => GetLocalizedText("GastosBEN"),
                            "our" => GetLocalizedText("GastosOUR"),
                            _ => null,
                        };
                    }

                    // International transfers get the hour-based notice and the red flag. Other
                    // transfers get a notice naming an expiry seven days after FechaOperacion, so
                    // an operation on the 1st of a month shows the 8th.
                    if (FechaOperacion != null)
                    {
                        if (InputParameter?.DatosOperacionTransferencia.IsTransferenciaInternacional == true)
                        {
                            Info = GetLocalizedText("InfoHora");
                            EsFechaCaducidadRoja = true;
                        }
                        else
                        {
                            var fechaCaducidadSEPA = InputParameter?.DatosOperacionTransferencia.FechaOperacion.AddDays(7).ToString("dd/MM/yyyy");
                            Info = string.Format(GetLocalizedText("Info"), fechaCaducidadSEPA);
                            EsFechaCaducidadRoja = false;
                        }
                    }
                }

                // The leave-pending option is shown only to users whose login type is Certificado
                // or Operaciones. The operative rule must also allow
                // Firmar_DejarOperacionPendiente.
                var operativasManager = Mvx.IoCProvider.Resolve<IOperativasManager>();
                FirmaPendienteVisible = (App.Usuario.TipoUsuario == TipoDeLogin.Certificado || App.Usuario.TipoUsuario == TipoDeLogin.Operaciones)
                    && operativasManager.ReglaPermitada(TipoOperativa.Firmar_DejarOperacionPendiente);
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

        /// <summary>
        /// Fixed to true for this step; the base wizard class reads this override and
        /// UsarAspaParaCancelar below.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint
        {
            get => true;
        }

        public override bool UsarAspaParaCancelar
        {
            get => true;
        }

        /// <summary>
        /// Maps an ISO currency code to its symbol through _monedas. A null or empty code gives "",
        /// while an unknown code or an unloaded list gives null. string.Format prints null as
        /// nothing, so the cost line then ends right after the amount.
        /// </summary>
        private string GetMonedaCargo(string moneda)
        {
            if (string.IsNullOrEmpty(moneda))
                return "";
            return _monedas?.Where(m => m.CodigoIso == moneda)?.FirstOrDefault()?.Simbolo;
        }

        /// <summary>
        /// Backing field for the multi-line settlement-cost text; it is null when the transfer has
        /// no settlement costs.
        /// </summary>
        private string _gastosStr;

        public string GastosStr
        {
            get { return _gastosStr; }
            set
            {
                SetProperty(ref _gastosStr, value);
            }
        }

        private bool _IsTransferenciaInternacional;
        public bool IsTransferenciaInternacional
        {
            get => _IsTransferenciaInternacional;
            set
            {
                SetProperty(ref _IsTransferenciaInternacional, value);
            }
        }

        private string _Beneficiario;
        public string Beneficiario
        {
            get => _Beneficiario;
            set
            {
                SetProperty(ref _Beneficiario, value);
            }
        }

        private string _BIC;
        public string BIC
        {
            get => _BIC;
            set
            {
                SetProperty(ref _BIC, value);
            }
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
            set
            {
                SetProperty(ref _CuentaAbono, value);
            }
        }

        private string _CuentaCargo;
        public string CuentaCargo
        {
            get => _CuentaCargo;
            set
            {
                SetProperty(ref _CuentaCargo, value);
            }
        }

        private string _Domicilio;
        public string Domicilio
        {
            get => _Domicilio;
            set
            {
                SetProperty(ref _Domicilio, value);
            }
        }

        /// <summary>
        /// Holds the already formatted operation date, not a DateTime, so the original value is
        /// read again from InputParameter when the expiry date is computed.
        /// </summary>
        private string _FechaOperacion;
        public string FechaOperacion
        {
            get => _FechaOperacion;
            set
            {
                SetProperty(ref _FechaOperacion, value);
            }
        }

        /// <summary>
        /// Stays null when DatosOperacionTransferencia.FechaValor is null, because of the
        /// null-conditional call in Initialize.
        /// </summary>
        private string _FechaValor;
        public string FechaValor
        {
            get => _FechaValor;
            set
            {
                SetProperty(ref _FechaValor, value);
            }
        }

        private AmountViewModel _importe;
        public AmountViewModel Importe
        {
            get => _importe;
            set
            {
                SetProperty(ref _importe, value);
            }
        }

        private AmountViewModel _Comision;
        public AmountViewModel Comision
        {
            get => _Comision;
            set
            {
                SetProperty(ref _Comision, value);
            }
        }

        private string _Ordenante;
        public string Ordenante
        {
            get => _Ordenante;
            set
            {
                SetProperty(ref _Ordenante, value);
            }
        }

        private string _Pais;
        public string Pais
        {
            get => _Pais;
            set
            {
                SetProperty(ref _Pais, value);
            }
        }

        private string _Poblacion;
        public string Poblacion
        {
            get => _Poblacion;
            set
            {
                SetProperty(ref _Poblacion, value);
            }
        }
        private FirmaIdentidadViewModel _firma;
        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set
            {
                SetProperty(ref _firma, value);
            }
        }
        /// <summary>
        /// Holds the localized label chosen from the SHA/BEN/OUR code, or null for any other code.
        /// </summary>
        private string _tipoTransferenciaInternacional;
        public string TipoTransferenciaInternacional
        {
            get => _tipoTransferenciaInternacional;
            set
            {
                SetProperty(ref _tipoTransferenciaInternacional, value);
            }
        }

        /// <summary>
        /// ContinuarCommand starts the operation on the server and, on success, goes on to
        /// signature. Like DejarPendienteCommand, it always sets IsBusy back to false when it ends,
        /// so the screen is not left busy when the user comes back to it.
        /// </summary>
        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand =>
            _continuarCommand ??= new MvxAsyncCommand(
                async () => { await ExecuteContinuarCommand(); },
                () => CanExecuteContinuarCommand());

        /// <summary>
        /// The urgent flag picks the request type: an OMF request when IsTransferenciaUrgente is
        /// set, an international request otherwise. Right after each call, the commission sent, the
        /// type flag and response.IdOperacion are copied into DatosOperacionTransferencia. That
        /// copy happens before response.Error is checked, so the shared object is updated even when
        /// the server reports an error.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;

                var manager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();

                Core.Models.Jaltatix.OperacionFirmaIniciar response = null;

                if (InputParameter.DatosOperacionTransferencia.IsTransferenciaUrgente)
                {
                    var requestUrgente = new IniciarTransferenciaBaseRequest<OperacionTransferenciaOmf>()
                    {
                        Beneficiario = InputParameter?.Beneficiario,
                        Operacion = GetOperacionUrgente(),
                        Ordenante = InputParameter?.Ordenante,
                    };

                    response = await manager.IniciarTransferenciaOmf(requestUrgente);
                    // Stores the commission actually sent, taken from the simulation, so later
                    // screens that receive DatosOperacionTransferencia show the same figure.
                    InputParameter.DatosOperacionTransferencia.Comision = requestUrgente.Operacion.Comision;
                    InputParameter.DatosOperacionTransferencia.IsTransferenciaUrgente = true;
                    InputParameter.DatosOperacionTransferencia.IdOperacion = response.IdOperacion;
                }
                else
                {
                    var requestInternacional = new IniciarTransferenciaBaseRequest<OperacionTransferenciaInternacional>()
                    {
                        Beneficiario = InputParameter?.Beneficiario,
                        Operacion = GetOperacionInternacional(),
                        Ordenante = InputParameter?.Ordenante,
                    };

                    response = await manager.IniciarTransferenciaInternacional(requestInternacional);
                    InputParameter.DatosOperacionTransferencia.Comision = requestInternacional.Operacion.Comision;
                    InputParameter.DatosOperacionTransferencia.IsTransferenciaInternacional = true;
                    InputParameter.DatosOperacionTransferencia.IdOperacion = response.IdOperacion;
                }

                // Success needs a non-null response whose Error is false. The response is saved on
                // the shared data so the signature step can continue the same operation.
                if (response != null && !response.Error)
                {
                    InputParameter.DatosOperacionTransferencia.OperacionFirmaIniciar = response;

                    // The signature step receives the same DatosOperacionTransferencia instance,
                    // with its updated Comision and IdOperacion. OperacionInternacional is passed
                    // only when the IsTransferenciaInternacional property, set in Initialize, is
                    // true; otherwise it is null.
                    var navigationArgs = new TransferenciasFirmaViewModelArgs()
                    {
                        DatosOperacionTransferencia = InputParameter?.DatosOperacionTransferencia,
                        Beneficiario = InputParameter?.Beneficiario,
                        Ordenante = InputParameter?.Ordenante,
                        EsDesdeAgenda = InputParameter.EsDesdeAgenda,
                        OperacionInternacional = IsTransferenciaInternacional ? InputParameter?.OperacionInternacional : null,
                        NumeroProducto = InputParameter?.NumeroProducto,
                        Flat = InputParameter?.Flat,

                    };
                    await _navigationService.Navigate<TransferenciasFirmaViewModel, TransferenciasFirmaViewModelArgs>(navigationArgs);
                }
                else
                {

                    // A server message exactly equal to "Límites inválidos." selects the
                    // limit-specific localized text, and any other message selects the generic
                    // ErrorTitle text. In both branches, users with the Operaciones login type see
                    // the raw server message instead.
                    if (response.Mensaje == "Límites inválidos.")

                    {
                        // RegistrarError runs before navigation because it rewrites
                        // Flat.ProcessName, and the error screen then receives that same Flat
                        // object.
                        RegistrarError(response.Mensaje);
                        var navigationArgsError = new TransferenciasErrorViewModelArgs()
                        {
                            Flat = InputParameter.Flat,
                            ErrorOperacion = true,
                            MensajeError = App.Usuario.TipoUsuario == TipoDeLogin.Operaciones ? response.Mensaje : GetLocalizedText("MensajeLimiteInvalido"),
                        };
                        await _navigationService.Navigate<TransferenciasErrorViewModel, TransferenciasErrorViewModelArgs>(navigationArgsError);
                    }
                    else
                    {
                        RegistrarError(response.Mensaje);
                        var navigationArgsError = new TransferenciasErrorViewModelArgs()
                        {
                            Flat = InputParameter.Flat,
                            ErrorOperacion = true,
                            MensajeError = App.Usuario.TipoUsuario == TipoDeLogin.Operaciones ? response.Mensaje : GetLocalizedText("ErrorTitle"),
                        };
                        await _navigationService.Navigate<TransferenciasErrorViewModel, TransferenciasErrorViewModelArgs>(navigationArgsError);
                    }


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
        /// Always true, so ContinuarCommand can always run; the command does nothing to block a
        /// second tap while IsBusy is set.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return true;
        }

        private string _Info;
        public string Info
        {
            get => _Info;
            set
            {
                SetProperty(ref _Info, value);
            }
        }

        /// <summary>
        /// Set true for international transfers and false for others in Initialize, next to the
        /// matching Info text.
        /// </summary>
        private bool _esFechaCaducidadRoja;
        public bool EsFechaCaducidadRoja
        {
            get { return _esFechaCaducidadRoja; }
            set { SetProperty(ref _esFechaCaducidadRoja, value); }
        }

        /// <summary>
        /// Reads Concepto and Importe from the bound properties, so it uses the values Initialize
        /// copied. The commission comes from the simulation's urgent figure, and PrecisaSMSFirma
        /// follows AgregarAgenda.
        /// </summary>
        private OperacionTransferenciaOmf GetOperacionUrgente()
        {
            var operation = new OperacionTransferenciaOmf
            {
                Comision = InputParameter.Simulacion.ComisionUrgente,
                Concepto = Concepto,
                DesdeAgenda = InputParameter.EsDesdeAgenda,
                Moneda = InputParameter?.DatosOperacionTransferencia.MonedaOperacion,
                MonedaCargo = InputParameter?.DatosOperacionTransferencia.MonedaCargo,
                Importe = (decimal)Importe.AmountValue,
                PrecisaSMSFirma = InputParameter.DatosOperacionTransferencia.AgregarAgenda,
            };

            // A trusted account is requested after sending only when the beneficiary is marked as
            // trusted and is also being added to the address book; for example, EsCuentaConfianza
            // true with AgregarAgenda false gives false.
            operation.CrearCuentaConfianzaTrasEnviar = InputParameter.DatosOperacionTransferencia.EsCuentaConfianza && InputParameter.DatosOperacionTransferencia.AgregarAgenda;

            return operation;
        }
        /// <summary>
        /// Builds a new object on each call from InputParameter, Concepto and Importe. Comision
        /// carries the simulated commission amount and ComisionInternacional the separate
        /// international commission value.
        /// </summary>
        private OperacionTransferenciaInternacional GetOperacionInternacional()
        {
            var operation = new OperacionTransferenciaInternacional
            {
                CodigoPais = InputParameter.DatosOperacionTransferencia.CodigoPais,
                Comision = InputParameter.Simulacion.ImporteComisionInternacional,
                ComisionInternacional = InputParameter.Simulacion.ComisionInternacional,
                Concepto = Concepto,
                DesdeAgenda = InputParameter.EsDesdeAgenda,
                Importe = (decimal)Importe.AmountValue,
                Moneda = InputParameter?.DatosOperacionTransferencia.MonedaOperacion,
                MonedaCargo = InputParameter?.DatosOperacionTransferencia.MonedaCargo,
                PrecisaSMSFirma = InputParameter.DatosOperacionTransferencia.AgregarAgenda,
                TipoTransferenciaInternacional = InputParameter.DatosOperacionTransferencia.TipoTransferenciaInternacional,
            };

            return operation;
        }

        /// <summary>
        /// Computed once in Initialize from the user's login type and the operative rule; nothing
        /// in this class changes it later.
        /// </summary>
        private bool _FirmaPendienteVisible;
        public bool FirmaPendienteVisible
        {
            get => _FirmaPendienteVisible;
            set
            {
                SetProperty(ref _FirmaPendienteVisible, value);
            }
        }
        private IMvxAsyncCommand _dejarPendienteCommand;
        public IMvxAsyncCommand DejarPendienteCommand =>
        _dejarPendienteCommand ??= new MvxAsyncCommand(
        async () => { await ExecuteDejarPendienteCommand(); },
        () => CanExecuteDejarPendienteCommand());

        /// <summary>
        /// Branches on IsTransferenciaInternacional in the transfer data, not on the urgent flag,
        /// so non-international transfers, urgent ones included, go through the SEPA request. Both
        /// requests send PrecisaSMSFirma false and Financiacion null. A failure goes to the error
        /// screen; otherwise the pending confirmation screen receives the shared
        /// DatosOperacionTransferencia.
        /// </summary>
        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                IsBusy = true;
                var manager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();

                if (InputParameter.DatosOperacionTransferencia.IsTransferenciaInternacional)
                {
                    DejarPendienteTransferenciaInternacionalFirmaResponse response = null;

                    // The international fields beyond the shared ones are taken from
                    // GetOperacionInternacional. Each property access builds a fresh object from
                    // the same inputs, so every call gives the same values.
                    var request = new DejarPendienteTransferenciaInternacionalFirmaRequest()
                    {
                        Beneficiario = InputParameter?.Beneficiario,
                        Ordenante = InputParameter?.Ordenante,
                        Operacion = new OperacionTransferenciaInternacional()
                        {
                            Comision = GetOperacionInternacional().Comision,
                            Concepto = Concepto,
                            DesdeAgenda = InputParameter.EsDesdeAgenda,
                            Importe = Convert.ToDecimal(Importe.AmountValue),
                            Moneda = InputParameter?.DatosOperacionTransferencia.MonedaOperacion,
                            MonedaCargo = InputParameter?.DatosOperacionTransferencia.MonedaCargo,
                            PrecisaSMSFirma = false,
                            Financiacion = null,
                            CodigoPais = GetOperacionInternacional().CodigoPais,
                            ComisionInternacional = GetOperacionInternacional().ComisionInternacional,
                            TipoTransferenciaInternacional = GetOperacionInternacional().TipoTransferenciaInternacional,
                            SeguroCambio = GetOperacionInternacional().SeguroCambio,
                        }
                    };
                    response = await manager.DejarPendienteTransferenciaInternacional(request);

                    // The international pending call reports failure through Rejected and
                    // RejectedMessage, while the SEPA call below uses Error and ErrorMessage.
                    // Either message is shown as is, whatever the user's login type.
                    if (response.Rejected)
                    {
                        RegistrarError(response.RejectedMessage);
                        var argsError = new TransferenciasErrorViewModelArgs()
                        {
                            Flat = InputParameter.Flat,
                            ErrorOperacion = true,
                            MensajeError = response.RejectedMessage,
                        };
                        await _navigationService.Navigate<TransferenciasErrorViewModel, TransferenciasErrorViewModelArgs>(argsError);

                        // Returning from inside try still runs the finally block, so IsBusy is
                        // cleared on this path too.
                        return;
                    }
                    else
                    {
                        var args = new TransferenciasDejarPendienteConfirmacionViewModelArgs()
                        {
                            DatosOperacionTransferencia = InputParameter.DatosOperacionTransferencia,
                        };
                        await _navigationService.Navigate<TransferenciasDejarPendienteConfirmacionViewModel, TransferenciasDejarPendienteConfirmacionViewModelArgs>(args);
                    }
                }
                else
                {
                    DejarFirmaPendienteSepaResponse response = null;

                    // The SEPA request takes its commission from the simulation's SEPA figure, not
                    // from the international or urgent values used elsewhere.
                    var request = new DejarFirmaPendienteSepaRequest()
                    {
                        Beneficiario = InputParameter?.Beneficiario,
                        Ordenante = InputParameter?.Ordenante,
                        Operacion = new OperacionTransferenciaSepa()
                        {
                            Comision = InputParameter.Simulacion.ComisionSepa,
                            Concepto = Concepto,
                            DesdeAgenda = InputParameter.EsDesdeAgenda,
                            Importe = Convert.ToDecimal(Importe.AmountValue),
                            Moneda = InputParameter?.DatosOperacionTransferencia.MonedaOperacion,
                            MonedaCargo = InputParameter?.DatosOperacionTransferencia.MonedaCargo,
                            PrecisaSMSFirma = false,
                            Financiacion = null,
                        }
                    };
                    response = await manager.DejarPendienteTransferenciaSepa(request);

                    if (response.Error)
                    {
                        RegistrarError(response.ErrorMessage);
                        var argsError = new TransferenciasErrorViewModelArgs()
                        {
                            Flat = InputParameter.Flat,
                            ErrorOperacion = true,
                            MensajeError = response.ErrorMessage,
                        };
                        await _navigationService.Navigate<TransferenciasErrorViewModel, TransferenciasErrorViewModelArgs>(argsError);

                        return;
                    }
                    else
                    {
                        var args = new TransferenciasDejarPendienteConfirmacionViewModelArgs()
                        {
                            DatosOperacionTransferencia = InputParameter.DatosOperacionTransferencia,
                        };
                        await _navigationService.Navigate<TransferenciasDejarPendienteConfirmacionViewModel, TransferenciasDejarPendienteConfirmacionViewModelArgs>(args);
                    }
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
        /// Always true, so DejarPendienteCommand is always enabled; whether the option is shown at
        /// all depends on FirmaPendienteVisible.
        /// </summary>
        public bool CanExecuteDejarPendienteCommand()
        {
            return true;
        }

        /// <summary>
        /// Sends an analytics state for an error and rewrites fields of InputParameter.Flat in
        /// place. That Flat object is passed to the error screen right afterwards.
        /// </summary>
        private void RegistrarError(string error)
        {
            // Repeat-transfer flow: ProcessTerm becomes "repetir transferencia " followed by
            // TipoOperacion, and the process name is used as the first subsection.
            if (InputParameter != null && InputParameter.CamposAutoCompletarTransferencia)
            {
                InputParameter.Flat.ProcessTerm = "repetir transferencia " + InputParameter.DatosOperacionTransferencia.TipoOperacion;
                InputParameter.Flat.ProcessName = "repetir transferencia";
                // The six subsections are the process name, "error", the message and three empty
                // values. The page content type is "error:" plus the message, so an empty message
                // gives "error:".
                TrackState(new Services.AdobeAnalyticsService.DataLayerBuilder()
                    .WithPageContentType("error:" + error)
                    .WithSubsections(
                        InputParameter.Flat?.ProcessName, "error", error, "", "", "")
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
                // Normal flow: the process name depends on IsTransferenciaInternacional, the first
                // subsection is the fixed "transferencia", and no ProcessTerm is sent.
                InputParameter.Flat.ProcessName = IsTransferenciaInternacional ? "transferencia cuentas internacionales" : "transferencia cuentas";
                TrackState(new Services.AdobeAnalyticsService.DataLayerBuilder()
                     .WithPageContentType("error:" + error)
                     .WithSubsections(
                         "transferencia", "error", error, "", "", "")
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
