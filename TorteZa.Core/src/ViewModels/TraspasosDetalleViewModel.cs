/*
 * Shows the details of an internal transfer before it is confirmed and offers two ways forward.
 * Initialize copies the incoming transfer data into bindable display strings. It also works out
 * how many days remain until the limit date, which is seven days after the operation date, and
 * decides whether the leave-pending option is shown. HacerTraspasoCommand starts the transfer
 * through the transfers manager and then opens either the error screen or the signing screen,
 * passing the same transfer data object along. DejarPendienteCommand asks the manager to leave the
 * transfer pending and opens a confirmation screen with the outcome.
 */
using ReglasOperatividadCliente = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente;
using Usuario = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Traspasos;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Its input's DatosOperacionTransferencia is read for display and then reused as the payload
    /// for the next screen, with the started signing operation added to it.
    /// </summary>
    public class TraspasosDetalleViewModel : BaseReturnableWizardViewModel<TraspasosDetalleViewModelArgs>
    {
        private IMvxAsyncCommand _HacerTraspasoCommand;
        private string _beneficiario;
        private string _concepto;
        private string _cuentaAbono;
        private string _cuentaCargo;
        private string _importe;
        private string _comision;
        private string _fechaOperacion;
        private string _fechaValor;
        private OperacionFirmaIniciar _operacionFirmaIniciar;
        private bool firmaPendienteVisible;
        private string _nombreOrigen;
        private string _nombreDestino;
        private string _mensaje;
        private bool _esFechaCaducidadRoja;
        private IMvxAsyncCommand _dejarPendienteCommand;

        /// <summary>
        /// Set to false here, while the error screen in this flow sets it to true.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public TraspasosDetalleViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // The finally block clears IsBusy, so it is reset even when loading throws.
                IsBusy = true;
                Title = GetLocalizedText("Title");
                CargandoStr = GetLocalizedText("CargandoStr");

                // Without input data every display property stays null and no limit message is
                // set, but the pending-option visibility below is still computed.
                if (InputParameter != null && InputParameter.DatosOperacionTransferencia != null)
                {            
                    Beneficiario = InputParameter.DatosOperacionTransferencia.Beneficiario;
                    // Concepto, Importe and Comision are built from localized format strings, so
                    // the shown text depends on those resources and on how the inserted object
                    // formats itself.
                    Concepto = string.Format(GetLocalizedText("Concepto"), InputParameter.DatosOperacionTransferencia.Concepto);
                    NombreOrigen = InputParameter.DatosOperacionTransferencia.NombreOrigen;
                    CuentaAbono = InputParameter.DatosOperacionTransferencia.CuentaAbono;
                    NombreDestino = InputParameter.DatosOperacionTransferencia.NombreDestino;
                    CuentaCargo = InputParameter.DatosOperacionTransferencia.CuentaCargo;
                    Importe = string.Format(GetLocalizedText("Importe"), InputParameter.DatosOperacionTransferencia.Importe);

                    // Dates are shown as day/month/year, with two-digit day and month and a
                    // four-digit year.
                    FechaOperacion = InputParameter.DatosOperacionTransferencia.FechaOperacion.ToString("dd/MM/yyyy");
                    // FechaValor is nullable. If it is empty, the shown value date stays empty.
                    FechaValor = InputParameter.DatosOperacionTransferencia.FechaValor?.ToString("dd/MM/yyyy");
                    // The commission is always shown as a zero amount in euros and does not come
                    // from the input.
                    Comision = string.Format(GetLocalizedText("Comision"), new AmountViewModel(0, "€"));
                    OperacionFirmaIniciar = InputParameter.DatosOperacionTransferencia.OperacionFirmaIniciar;

                    // Calcular días restantes considerando solo la fecha
                    var fechaCaducidad = InputParameter?.DatosOperacionTransferencia?.FechaOperacion.AddDays(7);
                    var fechaActual = DateTime.Today;
                    var fechaCaducidadSoloFecha = fechaCaducidad?.Date;
                    var fechaActualSoloFecha = fechaActual.Date;
                    // Both sides are cut to midnight, so the difference counts whole calendar days
                    // whatever the time of day. For example, an operation on the 10th gives a
                    // limit on the 17th: viewed on the 16th the result is 1, on the 17th it is 0,
                    // and on the 18th it is -1.
                    var diasRestantes = fechaCaducidadSoloFecha - fechaActualSoloFecha;

                    // Establecer mensaje y color según días restantes
                    switch (diasRestantes?.Days)
                    {
                        // The limit date is today, so the message is flagged red.
                        case 0:
                            Mensaje = string.Format(GetLocalizedText("FechaLimiteHoy"), fechaCaducidad?.Date.ToString("HH:mm"));
                            EsFechaCaducidadRoja = true;
                            break;
                        case 1:
                            Mensaje = string.Format(GetLocalizedText("FechaLimite"), fechaCaducidad?.Date.ToString("dd/MM/yyyy"));
                            EsFechaCaducidadRoja = false;
                            break;
                        default:
                            // Two or more days left use the same message as case 1. A negative
                            // count (limit already passed) or a null difference clears the
                            // message.
                            if (diasRestantes?.Days > 1)
                            {
                                Mensaje = string.Format(GetLocalizedText("FechaLimite"), fechaCaducidad?.Date.ToString("dd/MM/yyyy"));
                                EsFechaCaducidadRoja = false;
                            }
                            else
                            {
                                Mensaje = string.Empty;
                                EsFechaCaducidadRoja = false;
                            }
                            break;
                    }
                }

                // The pending option needs one of the two keyed login types and also the client
                // rule that allows operations to be left pending. This check runs even when the
                // input data is missing.
                var operativasManager = Mvx.IoCProvider.Resolve<IOperativasManager>();
                FirmaPendienteVisible = (App.Usuario.TipoUsuario == Usuario.TipoDeLogin.BevConClave ||
                    App.Usuario.TipoUsuario == Usuario.TipoDeLogin.EmpresasConClave) 
                    && operativasManager.ReglaPermitada(ReglasOperatividadCliente.TipoOperativa.Firmar_DejarOperacionPendiente);
            }
            catch (Exception exp)
            {
                await HandleTalvotixError(exp, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public IMvxAsyncCommand HacerTraspasoCommand
        {
            get
            {
                // The command is created once and cached, so every binding gets the same instance;
                // its can-execute check always returns true.
                _HacerTraspasoCommand = _HacerTraspasoCommand ?? new MvxAsyncCommand(async () => await ExecuteHacerTraspasoCommand(), () => CanExecuteHacerTraspasoCommand());
                return _HacerTraspasoCommand;
            }
        }

        /// <summary>
        /// Builds the start request from the raw input data rather than the formatted display
        /// strings, so the amount goes out as a decimal with its currency. The beneficiary sent is
        /// the user's Nombre, while the creator is the full name. Input data is dereferenced
        /// without null checks, so missing data raises an exception that the catch below handles.
        /// </summary>
        private async Task ExecuteHacerTraspasoCommand()
        {
            try
            {
                IsBusy = true;
                TraspasosBaseRequest request = new()
                {
                    Beneficiario = App.Usuario.Nombre,
                    Concepto = InputParameter.DatosOperacionTransferencia.Concepto,
                    CuentaOrigen = InputParameter.DatosOperacionTransferencia.CuentaCargo,
                    CuentaDestino = InputParameter.DatosOperacionTransferencia.CuentaAbono,
                    Importe = Convert.ToDecimal(InputParameter.DatosOperacionTransferencia.Importe.AmountValue),
                    Moneda = InputParameter.DatosOperacionTransferencia.Importe.Currency,
                    NombreCreador = App.Usuario.NombreCompleto
                };

                var iniciarTraspasoResponse = await Mvx.IoCProvider.Resolve<ITraspasosManager>().IniciarTraspaso(request);
                // An error response ends the flow on the error screen, carrying the server
                // message, and leaves the transfer data unchanged.
                if (iniciarTraspasoResponse.Error)
                {
                    await _navigationService.Navigate<TraspasosErrorViewModel, TraspasosErrorViewModelArgs>(new TraspasosErrorViewModelArgs
                    {
                        MensajeError = iniciarTraspasoResponse.Mensaje
                    });
                    return;
                }

                // The response is written back into the shared transfer data object, so the
                // signing screen receives the started operation together with the original
                // details.
                InputParameter.DatosOperacionTransferencia.OperacionFirmaIniciar = iniciarTraspasoResponse;
                TraspasosFirmaViewModelArgs arg = new()
                {
                    DatosOperacionTransferencia = InputParameter.DatosOperacionTransferencia,
                    Flat = InputParameter?.Flat
                };
                                
                await _navigationService.Navigate<TraspasosFirmaViewModel, TraspasosFirmaViewModelArgs>(arg);
            }
            catch (Exception exp)
            {
                await HandleTalvotixError(exp);
            }
            finally
            {
                // Cleared after the navigation call has completed, on every path.
                IsBusy = false;
            }            
        }

        private bool CanExecuteHacerTraspasoCommand()
        {
            return true;
        }

        #region Propiedades
        public string Beneficiario
        {
            get => _beneficiario;
            set => SetProperty(ref _beneficiario, value);
        }

        public string Concepto
        {
            get => _concepto;
            set => SetProperty(ref _concepto, value);
        }

        public string CuentaAbono
        {
            get => _cuentaAbono;
            set => SetProperty(ref _cuentaAbono, value);
        }

        public string CuentaCargo
        {
            get => _cuentaCargo;
            set => SetProperty(ref _cuentaCargo, value);
        }

        public string Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }

        public string Comision
        {
            get => _comision;
            set => SetProperty(ref _comision, value);
        }
        
        public string FechaOperacion
        {
            get => _fechaOperacion;
            set => SetProperty(ref _fechaOperacion, value);
        }

        public string FechaValor
        {
            get => _fechaValor;
            set => SetProperty(ref _fechaValor, value);
        }

        /// <summary>
        /// Copied from the input at load time. Starting the transfer later updates the transfer
        /// data object but not this property.
        /// </summary>
        public OperacionFirmaIniciar OperacionFirmaIniciar
        {
            get => _operacionFirmaIniciar;
            set => SetProperty(ref _operacionFirmaIniciar, value);
        }

        /// <summary>
        /// Computed once in Initialize from the login type and the client rule.
        /// </summary>
        public bool FirmaPendienteVisible
        {
            get => firmaPendienteVisible;
            set => SetProperty(ref firmaPendienteVisible, value);
        }

        public string NombreOrigen
        {
            get => _nombreOrigen;
            set => SetProperty(ref _nombreOrigen, value);
        }

        public string NombreDestino
        {
            get => _nombreDestino;
            set => SetProperty(ref _nombreDestino, value);
        }
        
        /// <summary>
        /// Set together with EsFechaCaducidadRoja in Initialize; it is empty once the limit date
        /// has passed.
        /// </summary>
        public string Mensaje
        {
            get => _mensaje;
            set => SetProperty(ref _mensaje, value);
        }
        
        public bool EsFechaCaducidadRoja
        {
            get => _esFechaCaducidadRoja;
            set => SetProperty(ref _esFechaCaducidadRoja, value);
        }

        public IMvxAsyncCommand DejarPendienteCommand
        {
            get
            {
                _dejarPendienteCommand = _dejarPendienteCommand ?? new MvxAsyncCommand(async () => await ExecuteDejarPendienteCommand(), CanExecuteDejaPendienteCommand);
                return _dejarPendienteCommand;
            }
        }

        /// <summary>
        /// Unlike the start path, each input access here is null-conditional. If the input or its
        /// transfer data is missing, the request gets null fields, and Convert.ToDecimal turns the
        /// null amount into zero.
        /// </summary>
        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                IsBusy = true;
                
                // Both the beneficiary and the creator are set to the user's full name here.
                DejarTraspasoPendienteRequest request = new()
                {
                    Beneficiario = App.Usuario.NombreCompleto,
                    Concepto = InputParameter?.DatosOperacionTransferencia?.Concepto,
                    CuentaDestino = InputParameter?.DatosOperacionTransferencia?.CuentaAbono,
                    CuentaOrigen = InputParameter?.DatosOperacionTransferencia?.CuentaCargo,
                    Importe = Convert.ToDecimal(InputParameter?.DatosOperacionTransferencia?.Importe.AmountValue),
                    Moneda = InputParameter?.DatosOperacionTransferencia?.Importe.Currency,
                    NombreCreador = App.Usuario.NombreCompleto
                };

                // The manager call runs inside the argument initializer, before navigation. Its
                // Rejected flag becomes HasError, so the confirmation screen is opened both on
                // success and on rejection. FechaCaducidad follows the same seven-day rule as
                // Initialize.
                await _navigationService.Navigate<DejarPendienteTraspasosConfirmacionViewModel, DejarPendienteTraspasosConfirmacionViewModelArgs>(
                    new DejarPendienteTraspasosConfirmacionViewModelArgs
                    {
                        HasError = (await Mvx.IoCProvider.Resolve<ITraspasosManager>().DejarPendiente(request)).Rejected,
                        FechaCaducidad = InputParameter?.DatosOperacionTransferencia?.FechaOperacion.AddDays(7),
                        EsMultifirma = false,
                        Flat = InputParameter?.Flat
                    });
            }
            catch (Exception exp)
            {
                await HandleTalvotixError(exp);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteDejaPendienteCommand()
        {
            return true;
        }
        #endregion
    }
}
