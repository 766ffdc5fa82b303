/*
 * Onboarding step where the user chooses how finance reports are grouped and which accounts and
 * cards they cover. Loading, product toggling, validation and building the next step's arguments
 * are handed to a shared helper that receives this view model at construction. The monthly, yearly
 * and date-range buttons act as mutually exclusive toggles, and picking either date clears the
 * monthly and yearly flags. Each flag or date setter re-evaluates ConfirmarCommand, whose
 * can-execute check also copies both dates into the range properties. When the command runs, it
 * builds the arguments and navigates to the terms-of-use step.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels.MisFinanzas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

#nullable enable
namespace TorteZa.Core.ViewModels
{
    public class MisFinanzasConfiguracionInformesOnboardingViewModel : BaseReturnableWizardViewModel, IMisFinanzasConfiguracionInformes
    {
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;
        
        /// <summary>
        /// Holds the shared logic; it is created with this instance as its first argument.
        /// </summary>
        private readonly MisFinanzasConfiguracionInformesShared _delegado;

        public MisFinanzasConfiguracionInformesOnboardingViewModel(IUserManager userManager, IPFMFinanzasManager finanzasManager, IEventoManager eventoManager)
        {
            _delegado = new MisFinanzasConfiguracionInformesShared(this, userManager, finanzasManager, eventoManager);
        }

        public override void Prepare()
        {
            base.Prepare();
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
                // The periodicity is read only after these loads are awaited, so the checks below
                // use whatever state exists once loading finishes.
                _delegado.LoadConfiguracionTiempo();
                await _delegado.LoadConfiguracionCuentas();
                await _delegado.LoadConfiguracionTarjetas();

                if (this.PeriodicidadSeleccionada == TipoPeriodicidad.ANUAL)
                {
                    PeriodicidadAnualSeleccionado = true;
                }
                else if (this.PeriodicidadSeleccionada == TipoPeriodicidad.MENSUAL)
                {
                    PeriodicidadMensualSeleccionado = true;

                }
                else if (this.PeriodicidadSeleccionada == TipoPeriodicidad.RANGO_FECHAS)
                {
                    // Two different properties are set here: the range flag read by the confirm
                    // logic and the flag behind the range button. The stored range dates are then
                    // copied into the date pickers.
                    PeriodicidadRangoFechasSeleccionada = true;
                    PeriodicidadRangoFechasSeleccionado = true;

                    FechaDesde = RangoFechaInicio;
                    FechaHasta = RangoFechaFin;
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
            finally
            {
                // This runs in finally, so the confirm button's state is recalculated even when
                // loading fails.
                ConfirmarCommand.RaiseCanExecuteChanged();
                IsBusy = false;
            }
        }

        #region fecha desde
        private DateTime? _FechaDesde;
        public DateTime? FechaDesde
        {
            get => _FechaDesde;
            set
            {
                SetProperty(ref _FechaDesde, value);
                RaisePropertyChanged(nameof(FechaDesdeStr));
                ConfirmarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// The result is null when no date is set. Otherwise the date is formatted with the current
        /// culture, uppercased and stripped of dots, so a day and month text such as "05/ene."
        /// becomes "05/ENE".
        /// </summary>
        public String FechaDesdeStr => FechaDesde?
                .ToString("dd/MMM/yyyy")
                .ToUpper()
                .Replace(".", "");

        private IMvxAsyncCommand? _seleccionarFechaDesdeCommand;
        public IMvxAsyncCommand SeleccionarFechaDesdeCommand => _seleccionarFechaDesdeCommand ?? (_seleccionarFechaDesdeCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaDesdeCommand()));

        private async Task ExecuteSeleccionarFechaDesdeCommand()
        {
            try
            {
                #region DatePickerDialogConfig

                // The number of years comes from the finances manager. For example, 2 lets the
                // picker go back two years from the current time, up to today.
                int numeroAnios = Mvx.IoCProvider.Resolve<IPFMFinanzasManager>().GetNumerosAniosMostrarGrafica();

                var resultado = await _dialogService.DatePickerAsync(new DatePickerDialogConfig()
                {
                    MinimumDate = DateTime.Now.AddYears(-numeroAnios),
                    MaximumDate = DateTime.Today,
                    SelectedDate = FechaDesde ?? DateTime.Today,
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true
                });
                #endregion


                // A cancelled picker gives no value, so the current date and flags stay as they
                // were.
                if (resultado.HasValue)
                {
                    FechaDesde = resultado;
                    PeriodicidadMensualSeleccionado = false;
                    PeriodicidadAnualSeleccionado = false;
                }
                

            }
            catch
            {
                // Any failure while opening the picker clears the date; through the setter, this
                // also updates the confirm button.
                FechaDesde = null;
            }
        }
        #endregion

        #region fecha hasta
        private DateTime? _FechaHasta;
        public DateTime? FechaHasta
        {
            get => _FechaHasta;
            set
            {
                SetProperty(ref _FechaHasta, value);
                RaisePropertyChanged(nameof(FechaHastaStr));
                ConfirmarCommand.RaiseCanExecuteChanged();
            }
        }
        public String FechaHastaStr => FechaHasta?
                .ToString("dd/MMM/yyyy")
                .ToUpper()
                .Replace(".", "");

        private IMvxAsyncCommand? _seleccionarFechaHastaCommand;
        public IMvxAsyncCommand SeleccionarFechaHastaCommand => _seleccionarFechaHastaCommand ?? (_seleccionarFechaHastaCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaHastaCommand()));

        private async Task ExecuteSeleccionarFechaHastaCommand()
        {
            try
            {
                #region DatePickerDialogConfig

                int numeroAnios = Mvx.IoCProvider.Resolve<IPFMFinanzasManager>().GetNumerosAniosMostrarGrafica();

                var resultado = await _dialogService.DatePickerAsync(new DatePickerDialogConfig()
                {
                    MinimumDate = DateTime.Now.AddYears(-numeroAnios),
                    MaximumDate = DateTime.Today,
                    SelectedDate = FechaDesde ?? DateTime.Today,
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true
                });
                #endregion


                if (resultado.HasValue)
                {
                    // Choosing an end date also clears the monthly and yearly flags, but
                    // PeriodicidadSeleccionada changes only once CanExecuteConfirmarCommand sees
                    // both dates.
                    FechaHasta = resultado;
                    PeriodicidadMensualSeleccionado = false;
                    PeriodicidadAnualSeleccionado = false;
                }


            }
            catch
            {
                FechaHasta = null;
            }
        }
        #endregion

        #region BOTONES PERIODICIDAD

        #region PERIODICIDAD MENSUAL
        private bool _periodicidadMensualSeleccionado;
        public bool PeriodicidadMensualSeleccionado
        {
            get => _periodicidadMensualSeleccionado;
            set
            {
                SetProperty(ref _periodicidadMensualSeleccionado, value);
                ConfirmarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand? _seleccionarPeriodicidadMensualCommand;
        public IMvxCommand SeleccionarPeriodicidadMensualCommand => _seleccionarPeriodicidadMensualCommand ?? (_seleccionarPeriodicidadMensualCommand = new MvxCommand(ExecuteSeleccionarPeriodicidadMensualCommand));

        private void ExecuteSeleccionarPeriodicidadMensualCommand()
        {
            // If the button was already on, this only turns it off, and PeriodicidadSeleccionada
            // keeps MENSUAL. Turning it on clears the other two flags and both dates.
            PeriodicidadMensualSeleccionado = !PeriodicidadMensualSeleccionado;
            if (PeriodicidadMensualSeleccionado)
            {
                PeriodicidadAnualSeleccionado = false;
                PeriodicidadRangoFechasSeleccionado = false;
                FechaDesde = null;
                FechaHasta = null;
                PeriodicidadSeleccionada = TipoPeriodicidad.MENSUAL;
            }
        }
        #endregion

        #region PERIODICIDAD ANUAL
        private bool _periodicidadAnualSeleccionado;
        public bool PeriodicidadAnualSeleccionado
        {
            get => _periodicidadAnualSeleccionado;
            set
            {
                SetProperty(ref _periodicidadAnualSeleccionado, value);
                ConfirmarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand? _seleccionarPeriodicidadAnualCommand;
        public IMvxCommand SeleccionarPeriodicidadAnualCommand => _seleccionarPeriodicidadAnualCommand ?? (_seleccionarPeriodicidadAnualCommand = new MvxCommand(ExecuteSeleccionarPeriodicidadAnualCommand));

        private void ExecuteSeleccionarPeriodicidadAnualCommand()
        {
            // Follows the same toggle rules as the monthly button, but with ANUAL.
            PeriodicidadAnualSeleccionado = !PeriodicidadAnualSeleccionado;
            if (PeriodicidadAnualSeleccionado)
            {
                PeriodicidadMensualSeleccionado = false;
                PeriodicidadRangoFechasSeleccionado = false;
                FechaDesde = null;
                FechaHasta = null;
                PeriodicidadSeleccionada = TipoPeriodicidad.ANUAL;
            }
        }
        #endregion

        #region PERIODICIDAD RANGO FECHAS
        private bool periodicidadRangoFechasSeleccionado;
        public bool PeriodicidadRangoFechasSeleccionado
        {
            get => periodicidadRangoFechasSeleccionado;
            set
            {
                SetProperty(ref periodicidadRangoFechasSeleccionado, value);
                ConfirmarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand? _seleccionarPeriodicidadRangoFechasCommand;
        public IMvxAsyncCommand SeleccionarPeriodicidadRangoFechasCommand => _seleccionarPeriodicidadRangoFechasCommand ?? (_seleccionarPeriodicidadRangoFechasCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarPeriodicidadRangoFechasCommand(), CanExecuteSeleccionarPeriodicidadRangoFechasCommand));

        private async Task ExecuteSeleccionarPeriodicidadRangoFechasCommand()
        {
            try
            {
                // Turning the range button on clears both dates, so the user has to pick them
                // again before the range counts.
                PeriodicidadRangoFechasSeleccionado = !PeriodicidadRangoFechasSeleccionado;
                if (PeriodicidadRangoFechasSeleccionado)
                {
                    PeriodicidadMensualSeleccionado = false;
                    PeriodicidadAnualSeleccionado = false;
                    FechaDesde = null;
                    FechaHasta = null;
                    PeriodicidadSeleccionada = TipoPeriodicidad.RANGO_FECHAS;
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }
        /// <summary>
        /// Always allows execution, so the range button is never disabled.
        /// </summary>
        private bool CanExecuteSeleccionarPeriodicidadRangoFechasCommand()
        {
            return true;
        }
        #endregion

        #region Otras propiedades
        private IList<PfmProductoViewModel>? _cuentas;
        /// <summary>
        /// Nothing in this class assigns these lists; the setters only notify the view.
        /// </summary>
        public IList<PfmProductoViewModel> Cuentas
        {
            get => _cuentas;
            set => SetProperty(ref _cuentas, value);
        }

        private IList<PfmProductoViewModel>? _tarjetas;
        public IList<PfmProductoViewModel> Tarjetas
        {
            get => _tarjetas;
            set => SetProperty(ref _tarjetas, value);
        }

        private IMvxCommand? _cambiarSeleccionProducto;
        /// <summary>
        /// The product is passed as the command parameter; both execution and can-execute defer to
        /// the shared helper.
        /// </summary>
        public IMvxCommand CambiarSeleccionProductoCommand => _cambiarSeleccionProducto ?? (_cambiarSeleccionProducto = new MvxCommand<PfmProductoViewModel>((producto) => ExecuteCambiarSeleccionProductoCommand(producto), (producto) => CanExecuteCambiarSeleccionProductoCommand(producto)));

        private void ExecuteCambiarSeleccionProductoCommand(PfmProductoViewModel producto)
        {
            _delegado.ExecuteCambiarSeleccionProducto(producto);
        }

        private bool CanExecuteCambiarSeleccionProductoCommand(PfmProductoViewModel producto)
        {
            return _delegado.CanExecuteCambiarSeleccionProducto(producto);
        }
        #endregion


        #endregion


        #region  Confirmar Command


        private IMvxCommand? _confirmarCommand;
        public IMvxCommand ConfirmarCommand => _confirmarCommand ?? (_confirmarCommand = new MvxCommand(async () => await ExecuteConfirmarCommand(), CanExecuteConfirmarCommand));

        private async Task ExecuteConfirmarCommand()
        {
            try
            {
                IsBusy = true;

                // Crear instancia de MisFinanzasCondicionesUsoViewModelArgs
                var datos = _delegado.CreateMisFinanzasCondicionesUsoViewModelArgs();

                await _navigationService.Navigate<MisFinanzasCondicionesUsoViewModel, MisFinanzasCondicionesUsoViewModelArgs>(datos);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusy = false;

            }
        }

        /// <summary>
        /// Besides answering whether confirmation is allowed, this check writes state on every
        /// evaluation. When both dates exist, it sets RANGO_FECHAS, copies the dates into
        /// RangoFechaInicio and RangoFechaFin and sets the range flag; otherwise it clears that
        /// flag. The final answer comes from the helper's validation.
        /// </summary>
        private bool CanExecuteConfirmarCommand()
        {
            if (FechaDesde != null && FechaHasta != null)
            {
                PeriodicidadSeleccionada = TipoPeriodicidad.RANGO_FECHAS;
                RangoFechaInicio = (DateTime)FechaDesde;
                RangoFechaFin = (DateTime)FechaHasta;
                PeriodicidadRangoFechasSeleccionada = true;
            }
            else
            {
                PeriodicidadRangoFechasSeleccionada = false;
            }

            return _delegado.EsConfiguracionValida();
        }

        /// <summary>
        /// Lets code that holds this view model re-run the confirm check after it changes state.
        /// </summary>
        public void ConfirmarCanExecuteChanged()
        {
            ConfirmarCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// A plain property with no change notification, so the view is not told when it changes.
        /// </summary>
        public TipoPeriodicidad PeriodicidadSeleccionada { get; set; }

        public bool PeriodicidadRangoFechasSeleccionada { get; set; }

        /// <summary>
        /// Fechas del rango que se recibe por parte del endpoint de la API
        /// </summary>
        public DateTime RangoFechaInicio { get; set; }
        /// <summary>
        /// Holds the range end; CanExecuteConfirmarCommand overwrites it whenever both dates are
        /// set.
        /// </summary>
        public DateTime RangoFechaFin { get; set; }
        #endregion
    }
}
#nullable disable
