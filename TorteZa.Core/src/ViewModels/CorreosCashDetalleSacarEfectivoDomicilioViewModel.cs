/*
 * Shows one home cash delivery order. Initialize fetches the order's detail by operation id, then
 * either fills the display properties through CargarDatos or sets NoDisponible when the service
 * returns nothing. The detail response is kept, so the repeat and cancel commands can reuse its
 * recipient data. Both commands navigate first and then send an audit event built from the
 * displayed name, account, amount and fee. The cancel command's enabled state is re-evaluated
 * whenever EstadoActual changes. Back navigation closes this view, and the return-home command
 * resets to the root presentation.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for the detail screen: the order selected in the operations list.
    /// </summary>
    public class CorreosCashDetalleSacarEfectivoDomicilioViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Initialize and CargarDatos read this directly, so callers must set it. Its IdOperacion,
        /// NumeroCuenta and Importe are used.
        /// </summary>
        public Orden Operacion { get; set; }
    }
    
    /// <summary>
    /// Detail screen for a home cash delivery order, with repeat and cancel actions and audit
    /// events for each.
    /// </summary>
    public class CorreosCashDetalleSacarEfectivoDomicilioViewModel : BaseWizardViewModel<CorreosCashDetalleSacarEfectivoDomicilioViewModelArgs>
    {
        public CorreosCashDetalleSacarEfectivoDomicilioViewModel()
        {            
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // The order's id selects the detail. The list item supplies only the account and
                // the amount, later, in CargarDatos.
                var detalle = await Mvx.IoCProvider.Resolve<ICorreosCashManager>().GetDetalleEnvio(InputParameter.Operacion.IdOperacion);
                if (detalle is not null)
                {
                    CargarDatos(detalle);
                }
                else
                {
                    // With no detail, the display fields stay unset and detalle stays null; only
                    // this flag tells the view to show the unavailable state.
                    NoDisponible = true;
                }

                // Not awaited: the returned task is passed to LogExceptions and Initialize moves
                // on. The event is sent whether or not the detail was found.
                Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.CorreosCashOperacionesDeRetiradaDetalle).LogExceptions();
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
        /// The response is kept in the detalle field because repeating and cancelling both read the
        /// recipient data from it.
        /// </summary>
        private void CargarDatos(GetDetalleEnvioCorreosCashResponse detalle)
        {
            // EstadoActual is set first: its setter refreshes the cancel command, and the history
            // below compares against it.
            EstadoActual = detalle.Estado;
            // Compared with the raw response state, so the flag stays false for every other state,
            // including the other DEVUELTO values.
            EsDevueltoOtrasCausas = detalle.Estado == EstadoOrden.DEVUELTO_POR_OTRAS_CAUSAS;

            // Each history entry becomes a row. Its name is the localized text keyed by the enum
            // member's name. A row is marked current when its state equals the current state, so a
            // state that appears twice in the history marks every matching row.
            Estados = detalle.HistoricoEstados.Select(e => new CorreosCashOperacionEstadoViewModel
            {
                Nombre = GetLocalizedText(e.Estado.ToString()),
                FechaDesde = e.FechaHoraCambio,
                Estado = e.Estado,
                IsEstadoActual = e.Estado == EstadoActual,
                Descripcion = GetDescripcionEstado(e.Estado),
            }).ToList();

            // The account comes from the list item, not from the detail response.
            Cuenta = InputParameter.Operacion.NumeroCuenta;
            // Address on one line, then postcode and locality on a second line.
            Domicilio = $"{detalle.DatosDestinatario.Direccion} \n{detalle.DatosDestinatario.CodigoPostal} {detalle.DatosDestinatario.Localidad}";
            Comision = new AmountViewModel(Convert.ToDouble(detalle.Comision), "€");

            DatosDestinatario datos = detalle.DatosDestinatario;
            // Empty or blank name parts are skipped so no double spaces are left, for example "Ana
            // Ruiz" with a missing first surname.
            Nombre = string.Join(" ",
                new[] { datos.Nombre, datos.Apellido1, datos.Apellido2 }
                .Where(s => !string.IsNullOrWhiteSpace(s))
                .ToArray()
            );

            // Importe also comes from the list item, so the total combines the list amount with
            // the fee from the detail.
            Importe = new AmountViewModel(Convert.ToDouble(InputParameter.Operacion.Importe), "€");
            // The total is the amount plus the fee, for example 100 + 2.5 = 102.5 €.
            Total = new AmountViewModel(Importe.AmountValue + Comision.AmountValue, "€");

            // Stored last, so an exception earlier in this method leaves detalle unset even though
            // some properties were already filled.
            this.detalle = detalle;
        }

        /// <summary>
        /// States without a case here, such as DEVUELTO_POR_OTRAS_CAUSAS, get an empty description.
        /// </summary>
        private string GetDescripcionEstado(EstadoOrden estado) => estado switch
        {
            EstadoOrden.EnAdmision => GetLocalizedText("DescripcionEnAdmision"),
            EstadoOrden.Completada => GetLocalizedText("DescripcionCompletada"),
            EstadoOrden.Caducada => GetLocalizedText("DescripcionCaducada"),
            EstadoOrden.Cancelada => GetLocalizedText("DescripcionCancelada"),
            EstadoOrden.DEVUELTO_POR_CANCELACION => GetLocalizedText("DescripcionDevueltaCancelacion"),
            EstadoOrden.DEVUELTO_POR_CADUCIDAD => GetLocalizedText("DescripcionDevueltaCaducidad"),
            EstadoOrden.EnReparto => GetLocalizedText("DescripcionEnReparto"),
            EstadoOrden.Avisado => GetLocalizedText("DescripcionAvisado"),
            _ => string.Empty
        };

        #region Propiedades

        /// <summary>
        /// Null until CargarDatos runs; the repeat and cancel commands read the recipient data from
        /// it.
        /// </summary>
        private GetDetalleEnvioCorreosCashResponse detalle;

        private bool _noDisponible;
        public bool NoDisponible
        {
            get => _noDisponible;
            set => SetProperty(ref _noDisponible, value);
        }

        private EstadoOrden _estadoActual;
        public EstadoOrden EstadoActual
        {
            get => _estadoActual;
            // Raises CanExecuteChanged on every set, even when SetProperty finds the value
            // unchanged, so a bound cancel button re-queries its state each time. Reading
            // CancelarOperacionCommand here also creates the command if it does not exist yet.
            set { SetProperty(ref _estadoActual, value); CancelarOperacionCommand.RaiseCanExecuteChanged(); }
        }

        private bool _esDevueltoOtrasCausas;
        public bool EsDevueltoOtrasCausas
        {
            get => _esDevueltoOtrasCausas;
            set => SetProperty(ref _esDevueltoOtrasCausas, value);
        }

        private IList<CorreosCashOperacionEstadoViewModel> _estados;
        public IList<CorreosCashOperacionEstadoViewModel> Estados
        {
            get => _estados;
            set => SetProperty(ref _estados, value);
        }
        
        private string _cuenta;
        public string Cuenta
        {
            get => _cuenta;
            set => SetProperty(ref _cuenta, value);
        }

        private string _nombre;
        public string Nombre
        {
            get => _nombre;
            set => SetProperty(ref _nombre, value);
        }

        private string _domicilio;
        public string Domicilio
        {
            get => _domicilio;
            set => SetProperty(ref _domicilio, value);
        }

        private AmountViewModel _importe;
        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }

        private AmountViewModel _comision;
        public AmountViewModel Comision
        {
            get => _comision;
            set => SetProperty(ref _comision, value);
        }
        private AmountViewModel _total;
        public AmountViewModel Total
        {
            get => _total;
            set => SetProperty(ref _total, value);
        }
        #endregion

        #region Comandos

        private IMvxAsyncCommand _repetirOperacionCommand;
        /// <summary>
        /// Created on first access and then reused.
        /// </summary>
        public IMvxAsyncCommand RepetirOperacionCommand =>
            _repetirOperacionCommand ?? (_repetirOperacionCommand = new MvxAsyncCommand(ExecuteRepetirOperacionCommand, CanExecuteRepetirOperacionCommand));
        /// <summary>
        /// Opens the send-cash form pre-filled with this order's amount, account and recipient,
        /// marked as a repeat. The audit event is sent only after navigation returns without error.
        /// </summary>
        private async Task ExecuteRepetirOperacionCommand()
        {
            try
            {
                IsBusy = true;
                var cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
                var cuentas = await cuentasManager.GetMisCuentas();
                if(cuentas != null && cuentas.Any())
                {
                    var cuenta = cuentasManager.MappingCuentas(cuentas.Where(c=>c.EsConsultable).ToList()).FirstOrDefault(c => c.Iban == this.Cuenta);
                }

                // Importe is passed as the same AmountViewModel shown on this screen. The
                // recipient fields come from the stored detail, taken separately rather than from
                // the joined Nombre.
                var args = new CorreosCashSacarEfectivoViewModelArgs()
                {
                    Title = GetLocalizedText("RepetirOperacion"),
                    Formulario = new CorreosCashFormularioEnvio()
                    {
                        TipoEnvio = TipoOrden.EnviarDomicilioEfectivoCorreosCash,
                        Importe = this.Importe,
                        Cuenta = this.Cuenta,
                        Nombre = detalle.DatosDestinatario.Nombre,
                        PrimerApellido = detalle.DatosDestinatario.Apellido1,
                        SegundoApellido = detalle.DatosDestinatario.Apellido2,
                        CodigoPostal = detalle.DatosDestinatario.CodigoPostal,
                        Direccion = detalle.DatosDestinatario.Direccion,
                        Localidad = detalle.DatosDestinatario.Localidad
                    },
                    Flat = InputParameter?.Flat,
                    EsRepeticion = true
                };

                await _navigationService.Navigate<CorreosCashSacarEfectivoViewModel, CorreosCashSacarEfectivoViewModelArgs>(args);

                // Called without an argument, so cancelar is false and the repeat event is chosen.
                RegistrarEventoAuditoria();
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
        private bool CanExecuteRepetirOperacionCommand()
        {
            return true;
        }

        #region comando CancelarOperacionCommand
        private IMvxAsyncCommand _cancelarOperacionCommand;
        /// <summary>
        /// Created on first access, which EstadoActual's setter triggers when CargarDatos runs.
        /// </summary>
        public IMvxAsyncCommand CancelarOperacionCommand =>
            _cancelarOperacionCommand ?? (_cancelarOperacionCommand = new MvxAsyncCommand(ExecuteCancelarOperacionCommand, CanExecuteCancelarOperacionCommand));
        /// <summary>
        /// Passes the full detail response to the cancel screen, then records the cancellation
        /// audit event.
        /// </summary>
        private async Task ExecuteCancelarOperacionCommand()
        {
            try
            {
                var args = new CorreosCashCancelarSacarEfectivoDetalleViewModelArgs()
                {
                    Operacion = detalle,
                    Flat = InputParameter?.Flat,
                };

                await _navigationService.Navigate<CorreosCashCancelarSacarEfectivoDetalleViewModel, CorreosCashCancelarSacarEfectivoDetalleViewModelArgs>(args);
                // true selects the cancellation audit event; an exception from the navigation
                // skips it.
                RegistrarEventoAuditoria(true);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        /// <summary>
        /// Evaluated when the command is created and again on each RaiseCanExecuteChanged. Before
        /// CargarDatos runs, EstadoActual holds default(EstadoOrden).
        /// </summary>
        private bool CanExecuteCancelarOperacionCommand()
        {
            // Cancelling is allowed only while the order is Avisado or EnAdmision.
            return EstadoActual == EstadoOrden.Avisado || EstadoActual == EstadoOrden.EnAdmision;
        }
        #endregion

        private IMvxAsyncCommand _VolverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand =>
            _VolverAInicioCommand ?? (_VolverAInicioCommand = new MvxAsyncCommand(ExecuteVolverAInicioCommand, CanExecuteVolverAInicioCommand));
        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                 await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Back navigation only closes this view model; no order action is triggered.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
        #endregion

        /// <summary>
        /// Records the audit event for a repeat, or for a cancellation when cancelar is true. The
        /// fee is sent as text in Cuenta2.
        /// </summary>
        private void RegistrarEventoAuditoria(bool cancelar = false)
        {
            // Reads Nombre, Cuenta, Importe and Comision as CargarDatos set them, so it relies on
            // a detail having been loaded.
            var _eventoManager = Mvx.IoCProvider.Resolve<IEventoManager>();
            var _nombre = Nombre;
            var _nombre1 = _nombre;
            var _nombre2 = string.Empty;
            // A name of 40 characters or fewer goes whole into the first field. A longer name is
            // split into two fields of at most 40 characters each, and anything past 80 characters
            // is dropped. For example, 95 characters gives 40, 40, and 15 lost.
            if (Nombre.Length > 40)
            {
                _nombre1 = _nombre.Substring(0, 40);
                _nombre2 = _nombre.Substring(40, _nombre.Length - 40);
                if (_nombre2.Length > 40)
                    _nombre2 = _nombre2.Substring(0, 40);
            }
            var eventoAuditoriaRequest = new CrearEventoAuditoriaRequest
            {
                Cuenta1 = Cuenta,
                Cuenta2 = Comision.AmountValue.ToString(),
                Importe = Convert.ToDecimal(Importe.AmountValue),
                DatoAmpliadoNegocio1 = _nombre1,
                DatoAmpliadoNegocio2 = _nombre2
            };
            if (!cancelar)
            {
                _eventoManager.RegistrarEvento(EventoAuditoriaEnum.CorreosCashSacarADomicilioRepetir, eventoAuditoriaRequest).LogExceptions();
            }
            else
            {
                _eventoManager.RegistrarEvento(EventoAuditoriaEnum.CorreosCashSacarADomicilioCancelar, eventoAuditoriaRequest).LogExceptions();
            }
        }

        /// <summary>
        /// Builds the analytics data layer from fixed subsection and product labels plus the
        /// process origin from Flat. That origin is null when there is no input or no Flat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("cuentas", "correos cash", "mis operaciones", "detalle operacion", "", "")
                .WithProductType("cuentas")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build();
        }

    }
}
