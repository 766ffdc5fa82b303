/*
 * Drives a report-settings screen where the user picks a period (monthly, yearly or a custom date
 * range) and chooses accounts and cards, then saves and returns to MisFinanzasViewModel. Loading,
 * product selection, validity checks and saving are forwarded to a
 * MisFinanzasConfiguracionInformesShared helper, built in the constructor with this instance.
 * Initialize runs the helper's loads, then turns PeriodicidadSeleccionada and the range dates into
 * toggle flags and picker dates. The three period toggles exclude each other. Every flag or date
 * change re-evaluates ConfirmarCommand, whose can-execute check also copies picked dates into the
 * range fields.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.ViewModels.MisFinanzas;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class MisFinanzasConfiguracionInformesViewModel : BaseReturnableWizardViewModel, IMisFinanzasConfiguracionInformes
    {
        #region Tiempo
        /// <summary>
        /// Plain auto-property with no change notification; the toggles write it,
        /// CanExecuteConfirmarCommand forces it to RangoFechas when both dates exist, and
        /// Initialize reads it to pick which flag to switch on.
        /// </summary>
        public TipoPeriodicidad PeriodicidadSeleccionada { get; set; }
        DateTime? _FechaDesde;
        public DateTime? FechaDesde
        {
            get { return _FechaDesde; }
            set
            {
                // Also raises the change for the formatted label and re-checks Confirmar, because
                // the confirm check looks at both dates.
                SetProperty(ref _FechaDesde, value);
                RaisePropertyChanged(nameof(FechaDesdeStr));
                ConfirmarCommand.RaiseCanExecuteChanged();
            }
        }

        public string FechaDesdeStr
        {
            get
            {
                if (!FechaDesde.HasValue)
                    return null;
                // Uses the current culture's abbreviated month; where that abbreviation carries a
                // period, e.g. "05/ene./YYYY", ToUpper and Replace give "05/ENE/YYYY".
                return FechaDesde.Value.ToString("dd/MMM/yyyy").ToUpper().Replace(".", "");
            }
        }
        IMvxAsyncCommand _seleccionarFechaDesdeCommand;
        public IMvxAsyncCommand SeleccionarFechaDesdeCommand
        {
            get
            {
                // Built on first access and cached, so every binding gets the same command
                // instance.
                return _seleccionarFechaDesdeCommand ?? (_seleccionarFechaDesdeCommand = new MvxAsyncCommand(
                    async () => await ExecuteSeleccionarFechaDesdeCommand()));
            }
        }
        private async Task ExecuteSeleccionarFechaDesdeCommand()
        {
            try
            {
                // The year count from the finance manager sets how far back the picker may go.
                var numYearsGrafico = Mvx.IoCProvider.Resolve<IPFMFinanzasManager>().GetNumerosAniosMostrarGrafica();
                // With a count of 2, MinimumDate is now minus two years plus one day, so the day
                // exactly two years back cannot be picked; MaximumDate stops at today.
                var date = await _dialogService.DatePickerAsync(new Services.DatePickerDialogConfig()
                {
                    MinimumDate = DateTime.Now.AddYears(-numYearsGrafico).AddDays(1),
                    MaximumDate = DateTime.Today,
                    SelectedDate = FechaDesde ?? DateTime.Today,
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true
                });

                // A cancelled dialog yields no value and keeps the current date; a picked date
                // clears the monthly and yearly flags but leaves
                // PeriodicidadRangoFechasSeleccionado as it was.
                if (date.HasValue)
                {
                    FechaDesde = date;
                    PeriodicidadMensualSeleccionado = false;
                    PeriodicidadAnualSeleccionado = false;
                }
            }
            catch
            {
                // Any failure, in resolving the manager or in the dialog, clears the start date,
                // which also re-checks Confirmar.
                FechaDesde = null;
            }
        }
        
        DateTime? _FechaHasta;
        public DateTime? FechaHasta
        {
            get { return _FechaHasta; }
            set
            {
                SetProperty(ref _FechaHasta, value);
                RaisePropertyChanged(nameof(FechaHastaStr));
                ConfirmarCommand.RaiseCanExecuteChanged();
            }
        }
        public string FechaHastaStr
        {
            get
            {
                if (!FechaHasta.HasValue)
                    return null;
                return FechaHasta.Value.ToString("dd/MMM/yyyy").ToUpper().Replace(".", "");
            }
        }
        IMvxAsyncCommand _seleccionarFechaHastaCommand;
        public IMvxAsyncCommand SeleccionarFechaHastaCommand
        {
            get
            {
                return _seleccionarFechaHastaCommand ?? (_seleccionarFechaHastaCommand = new MvxAsyncCommand(
                    async () => await ExecuteSeleccionarFechaHastaCommand()));
            }
        }
        private async Task ExecuteSeleccionarFechaHastaCommand()
        {
            try
            {
                var numYearsGrafico = Mvx.IoCProvider.Resolve<IPFMFinanzasManager>().GetNumerosAniosMostrarGrafica();
                // Uses the same bounds as the start-date picker; it opens on FechaDesde when set,
                // otherwise on today.
                var date = await _dialogService.DatePickerAsync(new Services.DatePickerDialogConfig()
                {
                    MinimumDate = DateTime.Now.AddYears(-numYearsGrafico).AddDays(1),
                    MaximumDate = DateTime.Today,
                    SelectedDate = FechaDesde ?? DateTime.Today,
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true
                });

                if (date.HasValue)
                {
                    FechaHasta = date;
                    PeriodicidadMensualSeleccionado = false;
                    PeriodicidadAnualSeleccionado = false;
                }
            }
            catch
            {
                // Any failure clears the end date and re-checks Confirmar.
                FechaHasta = null;
            }
        }

        bool _periodicidadMensualSeleccionado;
        public bool PeriodicidadMensualSeleccionado
        {
            get { return _periodicidadMensualSeleccionado; }
            // Each flag setter re-checks Confirmar, so the button state follows every toggle.
            set { SetProperty(ref _periodicidadMensualSeleccionado, value); ConfirmarCommand.RaiseCanExecuteChanged(); }
        }
        IMvxCommand _seleccionarPeriodicidadMensualCommand;
        public IMvxCommand SeleccionarPeriodicidadMensualCommand
        {
            get
            {
                return _seleccionarPeriodicidadMensualCommand ?? (_seleccionarPeriodicidadMensualCommand = new MvxCommand(
                    ExecuteSeleccionarPeriodicidadMensualCommand));
            }
        }
        private void ExecuteSeleccionarPeriodicidadMensualCommand()
        {
            // Only switching on clears the other modes; switching off leaves every flag false and
            // PeriodicidadSeleccionada still Mensual.
            PeriodicidadMensualSeleccionado = !PeriodicidadMensualSeleccionado;
            if (PeriodicidadMensualSeleccionado)
            {
                PeriodicidadAnualSeleccionado = false;
                PeriodicidadRangoFechasSeleccionado = false;
                // Both dates must be cleared, because CanExecuteConfirmarCommand switches back to
                // RangoFechas whenever both are set.
                FechaDesde = null;
                FechaHasta = null;
                PeriodicidadSeleccionada = TipoPeriodicidad.Mensual;
            }
        }

        bool _periodicidadAnualSeleccionado;
        public bool PeriodicidadAnualSeleccionado
        {
            get { return _periodicidadAnualSeleccionado; }
            set { SetProperty(ref _periodicidadAnualSeleccionado, value); ConfirmarCommand.RaiseCanExecuteChanged(); }
        }
        IMvxCommand _seleccionarPeriodicidadAnualCommand;
        public IMvxCommand SeleccionarPeriodicidadAnualCommand
        {
            get
            {
                return _seleccionarPeriodicidadAnualCommand ?? (_seleccionarPeriodicidadAnualCommand = new MvxCommand(
                    ExecuteSeleccionarPeriodicidadAnualCommand));
            }
        }
        private void ExecuteSeleccionarPeriodicidadAnualCommand()
        {
            // Same toggle rule as monthly: switching off clears nothing else and keeps
            // PeriodicidadSeleccionada as Anual.
            PeriodicidadAnualSeleccionado = !PeriodicidadAnualSeleccionado;
            if (PeriodicidadAnualSeleccionado)
            {
                PeriodicidadMensualSeleccionado = false;
                PeriodicidadRangoFechasSeleccionado = false;
                FechaDesde = null;
                FechaHasta = null;
                PeriodicidadSeleccionada = TipoPeriodicidad.Anual;
            }
        }

        bool periodicidadRangoFechasSeleccionado;
        public bool PeriodicidadRangoFechasSeleccionado
        {
            get { return periodicidadRangoFechasSeleccionado; }
            set { SetProperty(ref periodicidadRangoFechasSeleccionado, value); ConfirmarCommand.RaiseCanExecuteChanged(); }
        }

        IMvxAsyncCommand _seleccionarPeriodicidadRangoFechasCommand;
        public IMvxAsyncCommand SeleccionarPeriodicidadRangoFechasCommand
        {
            get
            {
                return _seleccionarPeriodicidadRangoFechasCommand ?? (_seleccionarPeriodicidadRangoFechasCommand = new MvxAsyncCommand(
                    async () => await ExecuteSeleccionarPeriodicidadRangoFechasCommand(), () => CanExecuteSeleccionarPeriodicidadRangoFechasCommand()));
            }
        }
        private async Task ExecuteSeleccionarPeriodicidadRangoFechasCommand()
        {
            try
            {
                // Switching range mode on also clears both dates, so the user must pick them again
                // before Confirmar treats the selection as a range.
                PeriodicidadRangoFechasSeleccionado = !PeriodicidadRangoFechasSeleccionado;
                if (PeriodicidadRangoFechasSeleccionado)
                {
                    PeriodicidadMensualSeleccionado = false;
                    PeriodicidadAnualSeleccionado = false;
                    FechaDesde = null;
                    FechaHasta = null;
                    PeriodicidadSeleccionada = TipoPeriodicidad.RangoFechas;
                }
            }
            catch (Exception ex)
            {
                // Errors are passed to the base handler with false.
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSeleccionarPeriodicidadRangoFechasCommand()
        {
            return true;
        }

        /// <summary>
        /// Distinct from PeriodicidadRangoFechasSeleccionado: not notified, and set only by
        /// CanExecuteConfirmarCommand and Initialize to record whether both dates are present.
        /// </summary>
        public bool PeriodicidadRangoFechasSeleccionada { get; set; }

        /// <summary>
        /// Filled from FechaDesde/FechaHasta during the confirm check; Initialize reads both range
        /// values back into the pickers when the loaded mode is neither Anual nor Mensual.
        /// </summary>
        public DateTime RangoFechaInicio { get; set; }

        public DateTime RangoFechaFin { get; set; }
        #endregion Tiempo
        #region Cuenta
        IList<PfmProductoViewModel> _cuentas;

        public IList<PfmProductoViewModel> Cuentas
        {
            get { return _cuentas; }
            set { SetProperty(ref _cuentas, value); }
        }
        #endregion Cuenta

        #region Tarjeta

        IList<PfmProductoViewModel> _tarjetas;

        public IList<PfmProductoViewModel> Tarjetas
        {
            get { return _tarjetas; }
            set { SetProperty(ref _tarjetas, value); }
        }
        #endregion Tarjeta


        #region ProductoSeleccionado
        IMvxCommand _cambiarSeleccionProducto;
        /// <summary>
        /// Holds the load, selection, validation and save logic; it is readonly and created once
        /// per view model in the constructor.
        /// </summary>
        private readonly MisFinanzasConfiguracionInformesShared _delegado;

        public IMvxCommand CambiarSeleccionProductoCommand
        {
            get
            {
                // The command parameter is the tapped product; both execute and can-execute are
                // answered by the helper.
                return _cambiarSeleccionProducto ?? (_cambiarSeleccionProducto = new MvxCommand<PfmProductoViewModel>(
                    (producto) => ExecuteCambiarSeleccionProductoCommand(producto),
                    (producto) => CanExecuteCambiarSeleccionProductoCommand(producto)));
            }
        }
        private void ExecuteCambiarSeleccionProductoCommand(PfmProductoViewModel producto)
        {
            _delegado.ExecuteCambiarSeleccionProducto(producto);
        }

        private bool CanExecuteCambiarSeleccionProductoCommand(PfmProductoViewModel producto)
        {
            return _delegado.CanExecuteCambiarSeleccionProducto(producto);
        }
        #endregion ProductoSeleccionado

        IMvxAsyncCommand _confirmarCommand;
        public IMvxAsyncCommand ConfirmarCommand
        {
            get
            {
                return _confirmarCommand ?? (_confirmarCommand = new MvxAsyncCommand(
                    async () => await ExecuteConfirmarCommand(), () => CanExecuteConfirmarCommand()));
            }
        }

        private async Task ExecuteConfirmarCommand()
        {

            try
            {
                IsBusy = true;

                // The arguments are built from the helper's current state before saving.
                var res = _delegado.CreateMisFinanzasCondicionesUsoViewModelArgs();

                // Saving comes first, so a failed save skips both navigation steps and goes to the
                // error handler.
                await GuardarConfiguracion(res);
                // Pops the stack back to the existing MisFinanzasViewModel, then opens it again
                // with NavegoDesdeFiltros set to true.
                await _navigationService.ChangePresentation(new MvxPopPresentationHint(typeof(MisFinanzasViewModel)));

                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(
                    new MisFinanzasViewModelArgs() { NavegoDesdeFiltros = true });

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                // Cleared in finally, so the busy state ends on both success and error.
                IsBusy = false;
            }

        }

        /// <summary>
        /// This check has side effects and runs on every can-execute evaluation. With both dates
        /// set it sets RangoFechas, copies both dates and sets the range flag to true. With only
        /// FechaDesde set it sets the flag to false and leaves PeriodicidadSeleccionada as it was.
        /// The helper decides the result.
        /// </summary>
        private bool CanExecuteConfirmarCommand()
        {
            if (FechaDesde != null && FechaHasta != null)
            {
                PeriodicidadSeleccionada = TipoPeriodicidad.RangoFechas;
                RangoFechaInicio = FechaDesde.Value;
                RangoFechaFin = FechaHasta.Value;
                PeriodicidadRangoFechasSeleccionada = true;
            }
            else PeriodicidadRangoFechasSeleccionada = false;

            return _delegado.EsConfiguracionValida();
        }

        public void ConfirmarCanExecuteChanged()
        {
            // Lets code holding this instance ask for a fresh can-execute check of Confirmar.
            ConfirmarCommand.RaiseCanExecuteChanged();
        }

        public override bool UsarAspaParaCancelar => true;

        private async Task GuardarConfiguracion(MisFinanzasCondicionesUsoViewModelArgs config)
        {
            await _delegado.GuardarConfiguracion(config);
        }

        protected override bool IsNonReturnableCheckpoint => false;

        public MisFinanzasConfiguracionInformesViewModel(IUserManager userManager, IPFMFinanzasManager finanzasManager, IEventoManager eventoManager)
        {
            // The helper receives this instance plus the injected managers; every later delegated
            // call goes through this single instance.
            _delegado = new MisFinanzasConfiguracionInformesShared(this, userManager, finanzasManager, eventoManager);
        }

        public override void Prepare()
        {
            base.Prepare();
        }

        public override async Task Initialize()
        {
            // The base initialization is awaited before the busy state and title are set.
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                //Obtenemos ajustes de la última configuración hecha o pidiendo configuración base al ws
                _delegado.LoadConfiguracionTiempo();
                await _delegado.LoadConfiguracionCuentas();
                await _delegado.LoadConfiguracionTarjetas();


                // Anual and Mensual switch on their own flag; any other value becomes range mode,
                // where setting both dates triggers the confirm check that copies them back into
                // the range fields.
                if (PeriodicidadSeleccionada == TipoPeriodicidad.Anual)
                {
                    PeriodicidadAnualSeleccionado = true;
                }
                else
                    if (PeriodicidadSeleccionada == TipoPeriodicidad.Mensual)
                {
                    PeriodicidadMensualSeleccionado = true;
                }
                else
                {
                    PeriodicidadRangoFechasSeleccionada = true;
                    PeriodicidadRangoFechasSeleccionado = true;
                    FechaDesde = RangoFechaInicio;
                    FechaHasta = RangoFechaFin;
                }


            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                // Runs even when loading failed, so the button reflects whatever state was loaded.
                ConfirmarCommand.RaiseCanExecuteChanged();
                IsBusy = false;
            }
        }
    }
}
