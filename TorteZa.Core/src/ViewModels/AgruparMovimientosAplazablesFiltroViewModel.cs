/*
 * Filter screen for the AgruparMovimientosAplazables list. It loads an incoming
 * AgruparMovimientosAplazablesFiltros into bindable properties and lets the user pick one of three
 * period presets, or an explicit date range, plus an optional minimum and maximum amount. The
 * three preset flags exclude one another, and any non-null date clears all of them. The preset,
 * date and amount setters re-query FiltrarCommand, and the preset and date setters also re-query
 * LimpiarFiltrosCommand, which keeps both buttons' enabled state current. Applying copies the
 * screen state into filtrosIniciales and closes with it, while closing, cancelling or going back
 * closes with filtrosOriginales instead.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The second generic argument is the result type, which is the filter object that every exit
    /// path hands back through _navigationService.Close.
    /// </summary>
    public class AgruparMovimientosAplazablesFiltroViewModel : BaseReturnableWizardViewModel<AgruparMovimientosAplazablesFiltroViewModelArgs, AgruparMovimientosAplazablesFiltros>
    {

        public override bool OcultarToolbarInferior => true;

        #region LocalizationService
        /// <summary>
        /// Used only to pass into ValidarImporte when the amount texts are checked.
        /// </summary>
        private readonly ILocalizationService _localizationService;
        #endregion

        public AgruparMovimientosAplazablesFiltroViewModel()
        {
            // Resolved from the MvvmCross IoC container at construction instead of being received
            // as a constructor parameter.
            _localizationService = MvvmCross.Mvx.IoCProvider.Resolve<ILocalizationService>();
        }
        /// <summary>
        /// Serves as the baseline that CanExecuteFiltrarCommand compares against and as the object
        /// ExecuteFiltrarCommand fills and returns. It is null after LimpiarFiltrosCommand runs.
        /// </summary>
        private AgruparMovimientosAplazablesFiltros filtrosIniciales = default!;
        /// <summary>
        /// Captured at the end of Initialize and returned by CloseCommand, OnCancelRequested and
        /// OnBackNavigation.
        /// </summary>
        private AgruparMovimientosAplazablesFiltros filtrosOriginales = default!;
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                Title = GetLocalizedText("Title");
                // With no InputParameter or no Filtro this is null, and LoadFilters then takes its
                // default branch.
                filtrosIniciales = InputParameter?.Filtro;


                LoadFilters(filtrosIniciales);
                // Assigned after LoadFilters because LoadFilters may replace a null
                // filtrosIniciales with a new empty filter. filtrosOriginales then refers to that
                // new object rather than to null.
                filtrosOriginales = filtrosIniciales;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }

        }
        /// <summary>
        /// Copies only what the filter actually carries. Dates and amounts without a value and
        /// flags that are false are skipped, so the matching properties keep their defaults.
        /// </summary>
        private void LoadFilters(AgruparMovimientosAplazablesFiltros filtros)
        {

            if (filtros != null)
            {
                if (filtros.FechaInicio.HasValue)
                {
                    FechaDesde = filtros.FechaInicio.Value;
                }
                if (filtros.FechaFin.HasValue)
                {
                    FechaHasta = filtros.FechaFin.Value;
                }
                if (filtros.Ultimos90DiasSeleccionado)
                {
                    Ultimos90DiasSeleccionado = filtros.Ultimos90DiasSeleccionado;
                }
                if (filtros.MesAnteriorSeleccionado)
                {
                    MesAnteriorSeleccionado = filtros.MesAnteriorSeleccionado;
                }
                if (filtros.AñoActualSeleccionado)
                {
                    AñoActualSeleccionado = filtros.AñoActualSeleccionado;
                }
                if (filtros.ImporteMinimo.HasValue)
                {
                    // Amounts arrive as numbers and are turned into the text form that the amount
                    // fields bind to. They are parsed back from text only when the filter is
                    // checked or applied.
                    ImporteDesde = Helpers.Extensions.ToTalvotixAmmountFormat(filtros.ImporteMinimo.Value);
                }
                if (filtros.ImporteMaximo.HasValue)
                {
                    ImporteHasta = Helpers.Extensions.ToTalvotixAmmountFormat(filtros.ImporteMaximo.Value);
                }

            }
            else
            {
                // With no incoming filter, an empty filter becomes the baseline and the
                // previous-month preset is selected as the starting choice.
                if (filtrosIniciales == null)
                {
                    filtrosIniciales = new AgruparMovimientosAplazablesFiltros();
                }
                MesAnteriorSeleccionado = true;
            }

            // Re-evaluates both buttons once every loaded value is in place.
            FiltrarCommand.RaiseCanExecuteChanged();
            LimpiarFiltrosCommand.RaiseCanExecuteChanged();

        }





        private IMvxCommand _CloseCommand;
        public IMvxCommand CloseCommand =>
            _CloseCommand ?? (_CloseCommand = new MvxCommand(CloseExecute));

        /// <summary>
        /// This is async void, so exceptions are caught here because no caller can await it. It
        /// returns filtrosOriginales, so edits that were never applied are not handed back.
        /// </summary>
        private async void CloseExecute()
        {
            try
            {
                await _navigationService.Close(this, filtrosOriginales);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }




        #region CheckButtons

        private bool _ultimos90DiasSeleccionado;
        public bool Ultimos90DiasSeleccionado
        {
            get => _ultimos90DiasSeleccionado;
            set
            {
                // When the value is true, the other two presets are set to false. Their setters
                // receive false and do not cascade further. Setting this flag to false leaves the
                // other two untouched.
                SetProperty(ref _ultimos90DiasSeleccionado, value);
                if (value)
                {
                    AñoActualSeleccionado = MesAnteriorSeleccionado = false;
                }

                FiltrarCommand.RaiseCanExecuteChanged();
                LimpiarFiltrosCommand.RaiseCanExecuteChanged();
            }
        }
        private IMvxCommand _seleccionarUltimos90DiasCommand;

        public IMvxCommand SeleccionarUltimos90DiasCommand =>
            _seleccionarUltimos90DiasCommand ?? (_seleccionarUltimos90DiasCommand = new MvxCommand(ExecuteSeleccionarUltimos90DiasCommand));

        /// <summary>
        /// Clearing the dates to null does not reset presets, because only a non-null date clears
        /// them. The preset chosen afterwards stays selected.
        /// </summary>
        private void ExecuteSeleccionarUltimos90DiasCommand()
        {

            FechaDesde = null;
            FechaHasta = null;
            Ultimos90DiasSeleccionado = true;
        }
        private bool _mesAnteriorSeleccionado;
        public bool MesAnteriorSeleccionado
        {
            get => _mesAnteriorSeleccionado;
            set
            {
                SetProperty(ref _mesAnteriorSeleccionado, value);
                if (value)
                {
                    Ultimos90DiasSeleccionado = AñoActualSeleccionado = false;
                }

                FiltrarCommand.RaiseCanExecuteChanged();
                LimpiarFiltrosCommand.RaiseCanExecuteChanged();
            }
        }
        private IMvxCommand _seleccionarMesAnteriorCommand;

        public IMvxCommand SeleccionarMesAnteriorCommand =>
            _seleccionarMesAnteriorCommand ?? (_seleccionarMesAnteriorCommand = new MvxCommand(ExecuteSeleccionarMesAnteriorCommand));

        private void ExecuteSeleccionarMesAnteriorCommand()
        {
            FechaDesde = null;
            FechaHasta = null;
            MesAnteriorSeleccionado = true;
        }

        private bool _añoActualSeleccionado;
        public bool AñoActualSeleccionado
        {
            get => _añoActualSeleccionado;
            set
            {
                SetProperty(ref _añoActualSeleccionado, value);

                if (value)
                {
                    Ultimos90DiasSeleccionado = MesAnteriorSeleccionado = false;
                }
                FiltrarCommand.RaiseCanExecuteChanged();
                LimpiarFiltrosCommand.RaiseCanExecuteChanged();
            }
        }
        private IMvxCommand _seleccionarAñoActualCommand;

        public IMvxCommand SeleccionarAñoActualCommand =>
            _seleccionarAñoActualCommand ?? (_seleccionarAñoActualCommand = new MvxCommand(ExecuteSeleccionarAñoActualCommand));

        private void ExecuteSeleccionarAñoActualCommand()
        {
            FechaDesde = null;
            FechaHasta = null;
            AñoActualSeleccionado = true;
        }

        #endregion

        #region Dates
        private DateTime? _FechaDesde;
        public DateTime? FechaDesde
        {
            get => _FechaDesde;
            set
            {
                SetProperty(ref _FechaDesde, value);
                // The text mirror is null when the date is cleared. In the "dd/MM/yyyy" custom
                // format the slash is replaced by the current culture's date separator.
                FechaDesdeStr = value?.ToString("dd/MM/yyyy");

                // A concrete start date switches the screen from preset mode to an explicit range
                // by clearing all three presets.
                if (value != null)
                {
                    Ultimos90DiasSeleccionado = false;
                    AñoActualSeleccionado = false;
                    MesAnteriorSeleccionado = false;
                }

                FiltrarCommand.RaiseCanExecuteChanged();
                LimpiarFiltrosCommand.RaiseCanExecuteChanged();
            }
        }

        private string _FechaDesdeStr;
        public string FechaDesdeStr
        {
            get => _FechaDesdeStr;
            set => SetProperty(ref _FechaDesdeStr, value);
        }

        private IMvxAsyncCommand _seleccionarFechaDesdeCommand;
        public IMvxAsyncCommand SeleccionarFechaDesdeCommand =>
            _seleccionarFechaDesdeCommand ?? (_seleccionarFechaDesdeCommand = new MvxAsyncCommand(ExecuteSeleccionarFechaDesdeCommand));

        private async Task ExecuteSeleccionarFechaDesdeCommand()
        {
            try
            {
                // The start picker is capped at the current end date, so the start cannot fall
                // after the end. With no end date the cap is DateTime.Now. A cancelled picker
                // returns no value and leaves FechaDesde unchanged.
                var result = await _dialogService.DatePickerAsync(new DatePickerDialogConfig
                {
                    MaximumDate = FechaHasta != null ? FechaHasta.Value : DateTime.Now,
                    SelectedDate = FechaDesde,
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true

                });
                if (result.HasValue) FechaDesde = result.Value;
            }
            catch
            {
                // Any failure while showing the picker clears the start date.
                FechaDesde = null;
            }
        }

        private DateTime? _FechaHasta;
        public DateTime? FechaHasta
        {
            get => _FechaHasta;
            set
            {
                SetProperty(ref _FechaHasta, value);
                FechaHastaStr = value?.ToString("dd/MM/yyyy");

                if (value != null)
                {
                    Ultimos90DiasSeleccionado = false;
                    AñoActualSeleccionado = false;
                    MesAnteriorSeleccionado = false;
                }

                FiltrarCommand.RaiseCanExecuteChanged();
                LimpiarFiltrosCommand.RaiseCanExecuteChanged();
            }
        }

        private string _FechaHastaStr;
        public string FechaHastaStr
        {
            get => _FechaHastaStr;
            set => SetProperty(ref _FechaHastaStr, value);
        }

        private IMvxAsyncCommand _seleccionarFechaHastaCommand;
        public IMvxAsyncCommand SeleccionarFechaHastaCommand =>
            _seleccionarFechaHastaCommand ?? (_seleccionarFechaHastaCommand = new MvxAsyncCommand(ExecuteSeleccionarFechaHastaCommand));

        private async Task ExecuteSeleccionarFechaHastaCommand()
        {
            try
            {
                // The end picker runs from FechaDesde, which is unbounded when there is no start
                // date, up to DateTime.Now.
                var result = await _dialogService.DatePickerAsync(new DatePickerDialogConfig
                {
                    MaximumDate = DateTime.Now,
                    MinimumDate = FechaDesde,
                    SelectedDate = FechaHasta,
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true
                });
                if (result.HasValue) FechaHasta = result.Value;
            }
            catch
            {
                FechaHasta = null;
            }
        }
        #endregion

        /// <summary>
        /// Amounts are held as raw text. Each change re-queries FiltrarCommand because the amounts
        /// take part in its min-greater-than-max check and its change check.
        /// </summary>
        private string _importeDesde = string.Empty;
        public string ImporteDesde
        {
            get => _importeDesde;
            set
            {
                SetProperty(ref _importeDesde, value);
                FiltrarCommand.RaiseCanExecuteChanged();
            }
        }
        private string _importeHasta = string.Empty;
        public string ImporteHasta
        {
            get => _importeHasta;
            set
            {
                SetProperty(ref _importeHasta, value);
                FiltrarCommand.RaiseCanExecuteChanged();
            }
        }
        #region LimpiarFiltrosButton
        private IMvxAsyncCommand _limpiarFiltrosCommand;
        public IMvxAsyncCommand LimpiarFiltrosCommand =>
            _limpiarFiltrosCommand ?? (_limpiarFiltrosCommand = new MvxAsyncCommand(ExecuteLimpiarFiltrosCommand, CanExecuteLimpiarFiltrosCommand));

        /// <summary>
        /// filtrosIniciales is nulled before the properties are reset. Each reset raises
        /// CanExecute, and those queries then already see no baseline.
        /// </summary>
        private async Task ExecuteLimpiarFiltrosCommand()
        {
            try
            {
                // Setting this to null makes applying start from an empty filter and makes
                // CanExecuteFiltrarCommand treat any state as a change.
                filtrosIniciales = null;
                Ultimos90DiasSeleccionado = false;
                MesAnteriorSeleccionado = false;
                AñoActualSeleccionado = false;
                FechaDesde = null;
                FechaHasta = null;
                ImporteDesde = string.Empty;
                ImporteHasta = string.Empty;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteLimpiarFiltrosCommand()
        {
            // Enabled when anything is selected. Amount text counts as soon as it is non-empty,
            // even if ValidarImporte would reject it.
            return Ultimos90DiasSeleccionado || MesAnteriorSeleccionado || AñoActualSeleccionado || FechaDesde != null || FechaHasta != null || !string.IsNullOrEmpty(ImporteDesde) || !string.IsNullOrEmpty(ImporteHasta);
        }
        #endregion
        #region Aplicar
        private IMvxAsyncCommand _filtrarCommand;
        public IMvxAsyncCommand FiltrarCommand =>
            _filtrarCommand ?? (_filtrarCommand = new MvxAsyncCommand(ExecuteFiltrarCommand, CanExecuteFiltrarCommand));

        private async Task ExecuteFiltrarCommand()
        {
            try
            {
                // IsBusy is reset in the finally block, so it is cleared even when closing fails.
                IsBusy = true;
                // When filtrosIniciales was cleared by LimpiarFiltrosCommand a new empty filter
                // is created here, so the caller receives the current selections.
                if (filtrosIniciales == null)
                {
                    filtrosIniciales = new AgruparMovimientosAplazablesFiltros();
                }
                if (filtrosIniciales != null)
                {
                    filtrosIniciales.Ultimos90DiasSeleccionado = Ultimos90DiasSeleccionado;

                    filtrosIniciales.MesAnteriorSeleccionado = MesAnteriorSeleccionado;
                    filtrosIniciales.AñoActualSeleccionado = AñoActualSeleccionado;
                    // The screen state is written into the current baseline object, which is then
                    // the value returned to the caller.
                    filtrosIniciales.FechaInicio = FechaDesde;
                    filtrosIniciales.FechaFin = FechaHasta;
                    // Text that ValidarImporte rejects, including empty text, becomes null, which
                    // means no bound on that side.
                    if (TorteZa.Core.Helpers.Extensions.ValidarImporte(_localizationService, ImporteDesde))
                    {
                        filtrosIniciales.ImporteMinimo = Helpers.Extensions.ToDouble(ImporteDesde);
                    }
                    else
                    {
                        filtrosIniciales.ImporteMinimo = null;
                    }
                    if (TorteZa.Core.Helpers.Extensions.ValidarImporte(_localizationService, ImporteHasta))
                    {
                        filtrosIniciales.ImporteMaximo = Helpers.Extensions.ToDouble(ImporteHasta);
                    }
                    else
                    {
                        filtrosIniciales.ImporteMaximo = null;
                    }
                }
                // The filled filter is returned as the screen's result.
                await _navigationService.Close(this, filtrosIniciales);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Builds a snapshot exactly the way ExecuteFiltrarCommand fills its filter, so the button
        /// state reflects what applying would return.
        /// </summary>
        private bool CanExecuteFiltrarCommand()
        {
            var pausaFiltros = new AgruparMovimientosAplazablesFiltros();
            pausaFiltros.Ultimos90DiasSeleccionado = Ultimos90DiasSeleccionado;
            pausaFiltros.MesAnteriorSeleccionado = MesAnteriorSeleccionado;
            pausaFiltros.AñoActualSeleccionado = AñoActualSeleccionado;
            pausaFiltros.FechaInicio = FechaDesde;
            pausaFiltros.FechaFin = FechaHasta;
            if (TorteZa.Core.Helpers.Extensions.ValidarImporte(_localizationService, ImporteDesde))
            {
                pausaFiltros.ImporteMinimo = Helpers.Extensions.ToDouble(ImporteDesde);
            }
            else
            {
                pausaFiltros.ImporteMinimo = null;
            }
            if (TorteZa.Core.Helpers.Extensions.ValidarImporte(_localizationService, ImporteHasta))
            {
                pausaFiltros.ImporteMaximo = Helpers.Extensions.ToDouble(ImporteHasta);
            }
            else
            {
                pausaFiltros.ImporteMaximo = null;
            }
            // Blocks an inverted range only when both amounts are valid. For example, "100" and
            // "50" parse to 100 > 50, so the button is disabled. If one side is invalid, that side
            // is null and the check is skipped.
            if ((pausaFiltros.ImporteMinimo != null && pausaFiltros.ImporteMaximo != null) && (pausaFiltros.ImporteMinimo > pausaFiltros.ImporteMaximo))
            {
                return false;
            }

            // Disabled when every field matches the baseline. Nullable doubles and dates compare
            // by exact value, and two nulls count as equal. When filtrosIniciales is null, each
            // lifted comparison with a bool is false, so the method falls through to true.
            if (filtrosIniciales?.Ultimos90DiasSeleccionado == pausaFiltros.Ultimos90DiasSeleccionado && filtrosIniciales?.AñoActualSeleccionado == pausaFiltros.AñoActualSeleccionado && filtrosIniciales?.MesAnteriorSeleccionado == pausaFiltros.MesAnteriorSeleccionado && filtrosIniciales?.ImporteMinimo == pausaFiltros.ImporteMinimo && filtrosIniciales?.ImporteMaximo == pausaFiltros.ImporteMaximo && filtrosIniciales?.FechaInicio == pausaFiltros.FechaInicio && (filtrosIniciales?.FechaFin == pausaFiltros.FechaFin))
            {
                return false;
            }



            return true;
        }

        #endregion

        protected override bool IsNonReturnableCheckpoint => false;

        /// <summary>
        /// Cancel and back both return filtrosOriginales, like CloseCommand. Leaving the screen any
        /// way other than applying hands back the filter captured at initialization.
        /// </summary>
        public override Task<bool> OnCancelRequested()
        {
            return _navigationService.Close(this, filtrosOriginales);
        }

        public override Task OnBackNavigation()
        {
            return _navigationService.Close(this, filtrosOriginales);
        }
    }
}
