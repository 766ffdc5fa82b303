/*
 * Shows the spending detail for one selected day, either for a single merchant or for the whole
 * day, with the total spent and the movements grouped by day. Initialize reads the navigation
 * arguments into _inputArgs and sets the title and header date, and ViewAppearing relies on that
 * field being set first. ViewAppearing then loads the transactions, accounts and cards, builds the
 * total and the day groups, and applies the discreet-mode masking last, because masking needs both
 * the total and the groups. Selecting a movement fetches its full record and opens one of two
 * detail screens. The discreet-mode toggle writes the app-wide flag so other screens see the same
 * choice.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Managers;
using TorteZa.Core.Managers.Models;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Presenters.Hints;

namespace TorteZa.Core.ViewModels
{
    public class MisFinanzasDetalleGastosConMovimientosViewModel : BaseReturnableWizardViewModel<MisFinanzasDetalleGastosConMovimientosViewModelArgs>
    {
        private readonly IPFMFinanzasManager _finanzasManager;
        private readonly IEventoManager _eventoManager;
        /// <summary>
        /// Culture from the localization service, used only to build the day-group headings in
        /// InitMovimientos.
        /// </summary>
        private readonly IFormatProvider _formatProvider;
        private readonly IProductsManager _productsManager;
        private MisFinanzasDetalleGastosConMovimientosViewModelArgs _inputArgs;
        private string fechaSeleccionadaStr;

        private string _concepto;
        /// <summary>
        /// Unmasked total kept so that discreet mode can switch back without recomputing it from
        /// the response.
        /// </summary>
        private string GastoTotalNoOfuscado;
        private string _gastoTotalAsString;
        private IEnumerable<ItemGroup<MovimientoViewModel>> _transacciones;
        private IMvxCommand _seleccionarTransaccion;
        private IMvxCommand _activarModoDiscretoCommand;

        private bool _modoDiscretoVisible;
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;
        public MisFinanzasDetalleGastosConMovimientosViewModel(IPFMFinanzasManager finanzasManager, IProductsManager productsManager, IEventoManager eventoManager, ILocalizationService localizationService)
        {
            // GetCurrentCulture must return a name that CultureInfo accepts, otherwise the
            // constructor throws before any field is set.
            _formatProvider = new CultureInfo(localizationService.GetCurrentCulture());
            _finanzasManager = finanzasManager;
            _productsManager = productsManager;
            _eventoManager = eventoManager;
        }

        public override void Prepare(MisFinanzasDetalleGastosConMovimientosViewModelArgs args)
        {
            base.Prepare(args);
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                // ViewAppearing reads _inputArgs, so Initialize must have run before the view
                // appears.
                _inputArgs = InputParameter;

                // A ComercioId above zero means merchant mode; zero or negative means whole-day
                // mode.
                Title = _inputArgs.ComercioId > 0 ? GetLocalizedText("Title") : GetLocalizedText("DetalleGasto");
                // Sets the mask state early so that InitTotalGasto, called from ViewAppearing,
                // formats the total with the right mask.
                OcultarInfoSensible = App.OcultarInfoSensibleGeneral != null ? App.OcultarInfoSensibleGeneral.Value : false;
                // Uses the current thread culture, not _formatProvider, then removes dots and
                // uppercases, so a month abbreviation such as "sep." gives a header like "05 SEP
                // 2024".
                FechaSeleccionadaStr = InputParameter.FechaSeleccionada.ToString("dd MMM yyyy").Replace(".", "").ToUpper();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }

        }

        /// <summary>
        /// Runs on every appearance, so data, accounts and cards are reloaded each time the screen
        /// is shown again.
        /// </summary>
        public override async void ViewAppearing()
        {
            base.ViewAppearing();
            try
            {
                IsBusy = true;
                TransaccionesResponse response = null;

                // Merchant mode and whole-day mode differ only in which query runs, which audit
                // event is logged, the header text and the analytics subsection.
                if (_inputArgs.ComercioId > 0)
                {
                    //Header titulo
                    Concepto = _inputArgs.Comercio;

                    response = await _finanzasManager.GetTransaccionesPorComercio(_inputArgs.FechaSeleccionada, _inputArgs.ComercioId);
                    // The audit call is not awaited; LogExceptions handles any failure of that
                    // task so it does not reach the catch block below.
                    _eventoManager.RegistrarEvento(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria.EventoAuditoriaEnum.PFM_MISFINANZAS_GASTOSCOMERCIOS).LogExceptions();
                    TrackState(new DataLayerBuilder()
                        .WithSubsections("mis finanzas", "pantalla principal", "gastos por comercio", "", "", "")
                        .Build());
                }
                else
                {
                    //Header titulo
                    Concepto = GetLocalizedText("GastoDiario");
                    response = await _finanzasManager.GetTransaccionesDistribucionGastos(_inputArgs.FechaSeleccionada);
                    _eventoManager.RegistrarEvento(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria.EventoAuditoriaEnum.PFM_MISFINANZAS_GASTOSDIA).LogExceptions();
                    TrackState(new DataLayerBuilder()
                        .WithSubsections("mis finanzas", "pantalla principal", "gastos por dia", "", "", "")
                        .Build());
                }

                // Runs before the movement list is built, so the total is shown even if the
                // account or card lookups fail later.
                InitTotalGasto(response);

                var manager = Mvx.IoCProvider.Resolve<ICuentasManager>();
                var managerTrj = Mvx.IoCProvider.Resolve<ITarjetaManager>();


                // Accounts and cards are loaded one after the other, and both are passed on to
                // InitMovimientos.
                var cuentas = await manager.GetMisCuentas();
                var tarjetas = await managerTrj.GetMisTarjetas();


                InitMovimientos(response, cuentas, tarjetas);

                ModoDiscretoVisible = App.Usuario?.Perfil?.Configuracion?.ModoDiscretoActivo ?? false;
                // Reads the app-wide flag again because another screen may have changed it since
                // Initialize.
                OcultarInfoSensible = App.OcultarInfoSensibleGeneral ?? false;
                // Must come after InitTotalGasto and InitMovimientos, because it rewrites the
                // total and every movement row from the current mask state.
                ActualizarModoDiscreto();

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                // Clears the busy flag on both success and failure, including the flag set in
                // Initialize.
                IsBusy = false;
            }



        }
        public string FechaSeleccionadaStr
        {
            get => fechaSeleccionadaStr;
            set => SetProperty(ref fechaSeleccionadaStr, value);
        }

        /// <summary>
        /// Builds the grouped list that the view binds to, with the newest day first and its
        /// movements newest first.
        /// </summary>
        private void InitMovimientos(TransaccionesResponse response, IEnumerable<CuentaManagerModel> cuentas, IEnumerable<TarjetaManagerModel> tarjetas)
        {
            //ORDENAR TODO POR FECHA DESCENDENTE
            var movimientosOrdenados = response.Transacciones
                .Select(model => new MovimientoViewModel(model))
                .OrderByDescending(mov => mov.Date)
                .ToList();


            DateTime fechaAnterior = DateTime.MinValue;

            foreach (var mov in movimientosOrdenados)
            {
                if (fechaAnterior.Year != mov.Date.Year || fechaAnterior.Month != mov.Date.Month || fechaAnterior.Day != mov.Date.Day)
                {
                    fechaAnterior = mov.Date;
                }
                // Each movement name is rewritten in place through ToCamelCaseText, which is why
                // the list is materialized with ToList before this loop.
                mov.Name = mov.Name.ToCamelCaseText();
            }


            int orden = 0;
            // GroupBy keeps groups in the order their first item appears, so the descending sort
            // makes the newest day group 0, the next group 1, and so on. The counter increases as
            // each group is created.
            var myLGroups = movimientosOrdenados.GroupBy(
                 mov => mov.Date.ToString("dd MMMM yyyy", _formatProvider).Replace(".", "").ToLower(),
                 (key, grp) => new MovimientoGroup(orden++, key, grp.ToList())).ToList();



            if (myLGroups != null && myLGroups.Count > 0)
            {
                Transacciones = myLGroups;
                NoDataStr = string.Empty;
            }
            else
            {
                // With no transactions the list is cleared and the localized no-data text is shown
                // instead.
                Transacciones = null;
                NoDataStr = GetLocalizedText("NoDataStr");
            }
        }

        private void InitTotalGasto(TransaccionesResponse response)
        {
            // Neto is negated so spending shows as a positive amount, rounded to whole units with
            // the current culture's grouping. For example, a Neto of -1234.6 gives 1235 with a
            // group separator and " €".
            GastoTotalNoOfuscado = $"{-response.Neto:N0} €";
            // Uses the mask state that is current at this point; ActualizarModoDiscreto later sets
            // the final value.
            GastoTotalAsString = OcultarInfoSensible ? "**** €" : $"{-response.Neto:N0} €";
        }


        public string Concepto
        {
            get => _concepto;
            set => SetProperty(ref _concepto, value);
        }

        public string GastoTotalAsString
        {
            get => _gastoTotalAsString;
            set => SetProperty(ref _gastoTotalAsString, value);
        }

        public IEnumerable<ItemGroup<MovimientoViewModel>> Transacciones
        {
            get => _transacciones;
            set => SetProperty(ref _transacciones, value);
        }

        private string CalculateInfoFechas(PeriodicidadFinanzas periodicidad, DateTime fecha)
        {
            switch (periodicidad.TipoPeriodicidad)
            {
                case TipoPeriodicidad.Anual:
                    return CalculateInfoFechasAnual(fecha, _formatProvider);

                case TipoPeriodicidad.Mensual:
                    return CalculateInfoFechasMensual(fecha, _formatProvider);

                case TipoPeriodicidad.Semanal:
                    return CalculateInfoFechasSemanal(fecha, _formatProvider);

                case TipoPeriodicidad.RangoFechas:
                    return CalculateInfoFechasRangos(periodicidad, _formatProvider);

                default:
                    return CalculateInfoFechasDesconocido(fecha, _formatProvider);
            }
        }

        private string CalculateInfoFechasAnual(DateTime fecha, IFormatProvider provider)
        {
            return $"{fecha.ToString("MMMM", provider)} de {fecha.Year}";

        }
        private string CalculateInfoFechasMensual(DateTime fecha, IFormatProvider provider)
        {
            return $"{fecha.Day} de {fecha.ToString("MMMM", provider)} de {fecha.Year}";
        }
        private string CalculateInfoFechasSemanal(DateTime fecha, IFormatProvider provider)
        {
            return $"{fecha.DiaSemana()}, {fecha.Day} de {fecha.ToString("MMMM", provider)} de {fecha.Year}";
        }
        private string CalculateInfoFechasRangos(PeriodicidadFinanzas periodicidad, IFormatProvider provider)
        {
            var fechaInicio = periodicidad.FechaInicio;
            var fechaFin = periodicidad.FechaFin;

            if (periodicidad.FechaInicio.Year == periodicidad.FechaFin.Year)
            {
                if (periodicidad.FechaInicio.Month == periodicidad.FechaFin.Month)
                {
                    return $"Del {fechaInicio.Day} al {fechaFin.Day} de {fechaFin.ToString("MMMM", provider)} de {fechaFin.Year}";
                }
                else
                {
                    return $"Del {fechaInicio.Day} de {fechaInicio.ToString("MMMM", provider)} al {fechaFin.Day} de {fechaFin.ToString("MMMM", provider)} de {fechaFin.Year}";
                }
            }
            else
            {
                var textInicio = CalculateInfoFechasMensual(periodicidad.FechaInicio, provider);
                var textFin = CalculateInfoFechasMensual(periodicidad.FechaFin, provider);
                return $"Del {textInicio} al {textFin}";
            }
        }
        private string CalculateInfoFechasDesconocido(DateTime fecha, IFormatProvider provider)
        {
            return $"Del {fecha.ToString("dd MMMM yyyy", provider)} al ?";
        }

        /// <summary>
        /// Created lazily once; the bound parameter is cast to MovimientoViewModel, so any other
        /// object disables the command through the can-execute check.
        /// </summary>
        public IMvxCommand SeleccionarTransaccionCommand
        {
            get
            {
                _seleccionarTransaccion = _seleccionarTransaccion ?? new MvxCommand<object>(
                    async mov =>
                    {
                        await ExecuteSeleccionarTransaccionCommand(mov as MovimientoViewModel);
                    },
                    mov => CanExecuteSeleccionarTransaccionCommand(mov as MovimientoViewModel));
                return _seleccionarTransaccion;
            }
        }

        /// <summary>
        /// Holds the selected row so the two navigation helpers can read its NumeroProductoAsociado
        /// after the asynchronous lookup.
        /// </summary>
        private MovimientoViewModel movimientomodel { get; set; }
        private async Task ExecuteSeleccionarTransaccionCommand(MovimientoViewModel mov)
        {
            try
            {
                IsBusy = true;
                movimientomodel = mov;
                Movimiento movimientoGenerado = null;
                string idPFM = null;
                // The lookup always uses TalvotixPfmId, which the can-execute check requires.
                movimientoGenerado = await _productsManager.GetMovimientoFakeTalvotixPfmById(mov.TalvotixPfmId);
                idPFM = mov.TalvotixPfmId;

                // A movement that has other transactions opens the movement detail; a movement
                // without them opens the single-transaction detail for its main transaction.
                if (movimientoGenerado.PFMRestoTransacciones.Any())
                {
                    await ShowDetalleMovimiento(movimientoGenerado, idPFM);
                }
                else
                {
                    await ShowDetalleTransaccion(movimientoGenerado, idPFM);
                }
            }
            catch (Exception ex)
            {
                // Errors during lookup or navigation go to the shared handler with false as its
                // second argument, and the busy flag is still cleared.
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task ShowDetalleMovimiento(Movimiento movimiento, string pfmId)
        {
            var args = new PfmDetalleMovimientoViewModelArgs()
            {
                Movimiento = movimiento,
                NumeroOperacion = null,
                MovimientoPfmId = pfmId,
                NumeroCuenta = movimientomodel.NumeroProductoAsociado,
            };
            // Passes the PFM id and the account number of the selected row along with the fetched
            // movement; NumeroOperacion is always null here.
            await _navigationService.Navigate<PfmDetalleMovimientoViewModel, PfmDetalleMovimientoViewModelArgs>(args);
        }

        private async Task ShowDetalleTransaccion(Movimiento movimiento, string pfmId)
        {
            var args = new PfmDetalleTransaccionViewModelArgs()
            {
                NumeroOperacion = null,
                MovimientoPfmId = pfmId,
                Movimiento = movimiento,
                TransaccionId = movimiento.PFMTransaccionPrincipal.Id,
                NumeroCuenta = movimientomodel.NumeroProductoAsociado
            };
            await _navigationService.Navigate<PfmDetalleTransaccionViewModel, PfmDetalleTransaccionViewModelArgs>(args);
        }

        private bool CanExecuteSeleccionarTransaccionCommand(MovimientoViewModel mov)
        {
            // Enabled only when the row has the TalvotixPfmId that the lookup uses.
            return mov != null && !string.IsNullOrEmpty(mov.TalvotixPfmId);
        }

        public IMvxCommand ActivarModoDiscretoCommand
        {
            get
            {
                // Created lazily once; it can run only while ModoDiscretoVisible is true.
                _activarModoDiscretoCommand = _activarModoDiscretoCommand ?? new MvxCommand(
                    () =>
                    {
                        ExecuteActivarModoDiscretoCommand();
                    },
                    () => CanExecuteActivarModoDiscretoCommand());
                return _activarModoDiscretoCommand;
            }
        }

        private void ExecuteActivarModoDiscretoCommand()
        {
            // Flips the mask, saves it app-wide, then reapplies it to the total and to every row.
            OcultarInfoSensible = !OcultarInfoSensible;
            App.OcultarInfoSensibleGeneral = OcultarInfoSensible;
            ActualizarModoDiscreto();
        }

        private bool CanExecuteActivarModoDiscretoCommand()
        {
            return ModoDiscretoVisible;
        }
        private void ActualizarModoDiscreto()
        {
            // Masking replaces the total with a fixed placeholder, and unmasking restores the
            // stored formatted total.
            GastoTotalAsString = OcultarInfoSensible ? "**** €" : GastoTotalNoOfuscado;

            // The Select calls are used only for their side effect. Each ToList forces the lazy
            // query to run, so every movement in every group gets the flag. When Transacciones is
            // null, nothing happens.
            Transacciones?.Select(grupo =>
            {
                grupo.Select(mov =>
                {
                    mov.ImporteDiscretoVisible = OcultarInfoSensible;
                    return grupo;
                }).ToList();
                return grupo;
            }).ToList();
        }

        public bool ModoDiscretoVisible
        {
            get => _modoDiscretoVisible;
            set
            {
                // The setter reads ActivarModoDiscretoCommand, which creates the command if it
                // does not exist yet, and raises CanExecuteChanged so the toggle's enabled state
                // follows the new value.
                SetProperty(ref _modoDiscretoVisible, value);
                ActivarModoDiscretoCommand.RaiseCanExecuteChanged();
            }
        }
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        public override async Task OnBackNavigation()
        {
            // Returns to MisFinanzas only when the caller asked for it, passing the same date and
            // asking it to scroll to the spending distribution.
            if (InputParameter != null && InputParameter.NavigateMisFinanzas)
            {
                if (App.IsAndroid())
                {
                    //Para que no se queden las dos pantallas en medio
                    _navigationService.ChangePresentation(new MvxPopPresentationHint(typeof(MisFinanzasDetalleGastosConMovimientosViewModel), false));
                }

                var args = new MisFinanzasViewModelArgs
                {
                    ScrollDistribucionGasto = true,
                    FechaSeleccionada = InputParameter.FechaSeleccionada
                };
                // The awaited navigation comes between the platform-specific steps, so Android
                // pops this screen before navigating and iOS removes it after navigating.
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(args);
                if (App.IsiOS())
                {
                    //Solo la borramos así en iOS, debido al borrado pantalla. En Android le hacemos un ChangePresentation con Pop & no Close, para q nos lleve a la anterior pantalla una vez vuelve de MF
                    _navigationService.ChangePresentation(new MvxRemovePresentationHint(typeof(MisFinanzasDetalleGastosConMovimientosViewModel)));
                }
            }
            else
            {
                //para cerrar la pantalla ya que la activan con un navigate push y ese no tiene close asociado
                await _navigationService.Close(this);
            }
        }
    }
    /// <summary>
    /// Navigation input for this screen. FechaSeleccionada drives both queries and the header date,
    /// and NavigateMisFinanzas controls back navigation.
    /// </summary>
    public class MisFinanzasDetalleGastosConMovimientosViewModelArgs
    {
        public PeriodicidadFinanzas Periodicidad { get; set; }
        public DateTime FechaSeleccionada { get; set; }
        public MisFinanzasTipoSerieEnum TipoSerie { get; set; }

        /// <summary>
        /// Values above zero select merchant mode, where Comercio becomes the header concept.
        /// </summary>
        public int ComercioId { get; set; }
        public string Comercio { get; set; }
        public bool NavigateMisFinanzas { get; set; }
    }
}
