/*
 * Edits the filter for one account's movement list and hands the resulting MovimientosRequest back
 * to the screen that opened it. On start it loads the concept catalogue, then restores the last
 * saved filter from the products manager into bindable properties and records a snapshot of it in
 * the *Temp properties. The four period flags and the manual from/to dates exclude each other, as
 * do AbonoSelected and CargoSelected, and each setter re-evaluates the clean and apply commands.
 * Applying turns the fields into a request through InitFilter and may first route through SCA
 * validation. It then saves the request and closes with it as the result. Cleaning resets every
 * field and saves an empty filter without closing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using TorteZa.Core.Models;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;
using TorteZa.Core.Services;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Helpers;
using System.Globalization;
using Microsoft.Maui.ApplicationModel;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The input parameter supplies the account number. The MovimientosRequest result reaches the
    /// caller only through the Close call in ApplyFilterExecute; CloseExecute closes with null.
    /// </summary>
    public class CuentasFiltrosViewModel : BaseViewModel<CuentasFiltrosViewModelArgs, MovimientosRequest>
    {
        private readonly IProductsManager _productManager;
        private readonly ILocalizationService _localizationService;
        private readonly ISCAManager _scaManager;
        /// <summary>
        /// The full concept catalogue, sorted by description in LoadConceptos. It is handed to the
        /// concept picker and searched by key when the picker returns.
        /// </summary>
        private IEnumerable<KeyValueString> _Conceptos;

        public CuentasFiltrosViewModel(IProductsManager productManager, ILocalizationService localizationService, ISCAManager scaManager)
        {
            _productManager = productManager;
            _localizationService = localizationService;
            _scaManager = scaManager;
        }

        /// <summary>
        /// Loads the concept list before restoring the saved filter. Any failure is passed to
        /// HandleTalvotixError, and IsBusy is always reset.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                AnnoActualText = DateTime.Today.Year.ToString();
                // NumeroCuenta is set before LoadFilters runs and is later used in every request
                // built here and in the SCA check.
                NumeroCuenta = InputParameter.NumeroCuenta;
                // Exposed to the view for amount entry. ValidarImporte itself always checks
                // against the es-ES separators, whatever this value is.
                ImporteDecimalSeparator = TorteZa.Core.Helpers.Extensions.GetDecimalSeparator(_localizationService);
                _Conceptos = await LoadConceptos();
                await LoadFilters();
            }
            catch (Exception e) { await HandleTalvotixError(e, false); }
            finally { IsBusy = false; }
        }


        public string NumeroCuenta { get; set; }
        public string ImporteDecimalSeparator { get; private set; }


        private bool _Ultimos90DiasSelected;
        /// <summary>
        /// Period flag. Turning it on clears the other three period flags and both manual dates, so
        /// at most one date source is active. The nested setters receive false, which skips their
        /// own clearing block, so they do not recurse. Turning it off clears nothing.
        /// </summary>
        public bool Ultimos90DiasSelected
        {
            get { return _Ultimos90DiasSelected; }
            set
            {
                SetProperty(ref _Ultimos90DiasSelected, value);
                if (value)
                {
                    ActualYearSelected = false;
                    LastMonthSelected = false;
                    CurrentMonthSelected = false;
                    FechaDesde = null;
                    FechaHasta = null;
                }
                ((MvxCommand)CleanFilterCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)ApplyFiltrosCommand).RaiseCanExecuteChanged();
            }
        }

        private bool _ActualYearSelected;
        /// <summary>
        /// Same exclusion rule as Ultimos90DiasSelected: true clears the other period flags and the
        /// manual dates.
        /// </summary>
        public bool ActualYearSelected
        {
            get { return _ActualYearSelected; }
            set
            {
                SetProperty(ref _ActualYearSelected, value);
                if (value)
                {
                    Ultimos90DiasSelected = false;
                    LastMonthSelected = false;
                    CurrentMonthSelected = false;
                    FechaDesde = null;
                    FechaHasta = null;
                }
                ((MvxCommand)CleanFilterCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)ApplyFiltrosCommand).RaiseCanExecuteChanged();
            }
        }

        private bool _LastMonthSelected;
        /// <summary>
        /// Same exclusion rule as Ultimos90DiasSelected: true clears the other period flags and the
        /// manual dates.
        /// </summary>
        public bool LastMonthSelected
        {
            get { return _LastMonthSelected; }
            set
            {
                SetProperty(ref _LastMonthSelected, value);
                if (value)
                {
                    Ultimos90DiasSelected = false;
                    ActualYearSelected = false;
                    CurrentMonthSelected = false;
                    FechaDesde = null;
                    FechaHasta = null;
                }
                ((MvxCommand)CleanFilterCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)ApplyFiltrosCommand).RaiseCanExecuteChanged();
            }
        }

        private bool _CurrentMonthSelected;
        /// <summary>
        /// Same exclusion rule as Ultimos90DiasSelected: true clears the other period flags and the
        /// manual dates.
        /// </summary>
        public bool CurrentMonthSelected
        {
            get { return _CurrentMonthSelected; }
            set
            {
                SetProperty(ref _CurrentMonthSelected, value);
                if (value)
                {
                    Ultimos90DiasSelected = false;
                    ActualYearSelected = false;
                    LastMonthSelected = false;
                    FechaDesde = null;
                    FechaHasta = null;
                }
                ((MvxCommand)CleanFilterCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)ApplyFiltrosCommand).RaiseCanExecuteChanged();
            }
        }

        private DateTime? _FechaDesde;
        /// <summary>
        /// Manual start date. Setting it does not clear the period flags; the picker command does
        /// that after a date is chosen. FechaDesdeStr is raised here because it is computed from
        /// this value.
        /// </summary>
        public DateTime? FechaDesde
        {
            get
            {
                return _FechaDesde;
            }
            set
            {
                SetProperty(ref _FechaDesde, value);
                RaisePropertyChanged(nameof(FechaDesdeStr));
                ((MvxCommand)CleanFilterCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)ApplyFiltrosCommand).RaiseCanExecuteChanged();
            }
        }

        public string FechaDesdeStr
        {
            get
            {
                // Returns null while no start date is set; otherwise it returns the date formatted
                // by the ToddMMMyyyyFormat extension.
                if (FechaDesde == null) return null;
                else return (FechaDesde ?? DateTime.Now).ToddMMMyyyyFormat();
            }
        }

        private IMvxAsyncCommand _seleccinarFechaDesdeCommand;
        public IMvxAsyncCommand SeleccionarFechaDesdeCommand
        {
            get
            {
                return _seleccinarFechaDesdeCommand ?? (_seleccinarFechaDesdeCommand = new MvxAsyncCommand(ExecuteSeleccionarFechaDesdeCommand));
            }
        }

        /// <summary>
        /// Opens a cancellable date picker preset to the current start date. It is capped at
        /// FechaHasta, or at now when no end date exists, so a chosen start cannot fall after the
        /// end. A null result leaves everything unchanged.
        /// </summary>
        private async Task ExecuteSeleccionarFechaDesdeCommand()
        {
            try
            {
                DateTime? fecha = await _dialogService.DatePickerAsync(new DatePickerDialogConfig
                {
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true,
                    SelectedDate = FechaDesde,
                    MaximumDate = FechaHasta ?? DateTime.Now,
                });

                if (fecha != null)
                {
                    FechaDesde = fecha;
                    // Clearing the flags after the assignment does not undo it, because a flag set
                    // to false never touches the dates; only a flag set to true nulls them.
                    Ultimos90DiasSelected = false;
                    LastMonthSelected = false;
                    ActualYearSelected = false;
                    CurrentMonthSelected = false;
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }


        private DateTime? _FechaHasta;
        public DateTime? FechaHasta
        {
            get
            {
                return _FechaHasta;
            }
            set
            {
                SetProperty(ref _FechaHasta, value);
                RaisePropertyChanged(nameof(FechaHastaStr));
                ((MvxCommand)CleanFilterCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)ApplyFiltrosCommand).RaiseCanExecuteChanged();

            }
        }

        public string FechaHastaStr
        {
            get
            {
                if (FechaHasta == null) return null;
                else return (FechaHasta ?? DateTime.Now).ToddMMMyyyyFormat();
            }
        }

        private IMvxAsyncCommand _seleccionarFechaHastaCommand;
        public IMvxAsyncCommand SeleccionarFechaHastaCommand
        {
            get
            {
                return _seleccionarFechaHastaCommand ?? (_seleccionarFechaHastaCommand = new MvxAsyncCommand(ExecuteSeleccionarFechaHastaCommand));
            }
        }

        /// <summary>
        /// Mirrors the start picker. The end date is bounded below by FechaDesde, with no lower
        /// bound when that is null, and above by now. A chosen date switches off all period flags.
        /// </summary>
        private async Task ExecuteSeleccionarFechaHastaCommand()
        {
            try
            {
                DateTime? fecha = await _dialogService.DatePickerAsync(new DatePickerDialogConfig
                {
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true,
                    SelectedDate = FechaHasta,
                    MinimumDate = FechaDesde,
                    MaximumDate = DateTime.Now
                });

                if (fecha != null)
                {
                    FechaHasta = fecha;
                    Ultimos90DiasSelected = false;
                    LastMonthSelected = false;
                    ActualYearSelected = false;
                    CurrentMonthSelected = false;
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool _filtrosTipoMovimientoVisibles;

        /// <summary>
        /// Set to true only at the end of LoadFilters. If Initialize fails before that point, it
        /// stays false.
        /// </summary>
        public bool FiltrosTipoMovimientoVisibles
        {
            get
            {
                return _filtrosTipoMovimientoVisibles;
            }
            set
            {
                SetProperty(ref _filtrosTipoMovimientoVisibles, value);
            }
        }


        private bool _AbonoSelected;
        public bool AbonoSelected
        {
            get
            {
                return _AbonoSelected;
            }
            set
            {
                SetProperty(ref _AbonoSelected, value);
                if (value)
                {
                    CargoSelected = false;
                }
                ((MvxCommand)CleanFilterCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)ApplyFiltrosCommand).RaiseCanExecuteChanged();
            }
        }

        private bool _CargoSelected;
        public bool CargoSelected
        {
            get
            {
                return _CargoSelected;
            }
            set
            {
                SetProperty(ref _CargoSelected, value);
                if (value)
                {
                    AbonoSelected = false;
                }
                ((MvxCommand)CleanFilterCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)ApplyFiltrosCommand).RaiseCanExecuteChanged();
            }
        }

        private string _ImporteDesde;
        /// <summary>
        /// Raw text of the minimum amount as typed. It is checked by ValidarImporte only in
        /// CanApplyFilterExecute and InitFilter, not in this setter.
        /// </summary>
        public string ImporteDesde
        {
            get
            {
                return _ImporteDesde;
            }
            set
            {
                SetProperty(ref _ImporteDesde, value);
                ((MvxCommand)CleanFilterCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)ApplyFiltrosCommand).RaiseCanExecuteChanged();
            }
        }

        private string _ImporteHasta;
        public string ImporteHasta
        {
            get
            {
                return _ImporteHasta;
            }
            set
            {
                SetProperty(ref _ImporteHasta, value);
                ((MvxCommand)CleanFilterCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)ApplyFiltrosCommand).RaiseCanExecuteChanged();
            }
        }
        private string _AnnoActualText;
        public string AnnoActualText
        {
            get
            {
                return _AnnoActualText;
            }
            set
            {
                SetProperty(ref _AnnoActualText, value);
            }
        }

        private MvxCommand _CleanFilterCommand;
        /// <summary>
        /// Created lazily once, with CanExecuteCleanFilterCommand as its guard. The setters cast it
        /// to MvxCommand to raise CanExecuteChanged, and the cast holds because the backing field
        /// only ever receives an MvxCommand.
        /// </summary>
        public IMvxCommand CleanFilterCommand
        {
            get
            {
                _CleanFilterCommand = _CleanFilterCommand ?? new MvxCommand(CleanFilterExecute, () => CanExecuteCleanFilterCommand());
                return _CleanFilterCommand;
            }
        }

        private async void CleanFilterExecute()
        {
            try
            {
                Ultimos90DiasSelected = false;
                AbonoSelected = false;
                CargoSelected = false;
                ActualYearSelected = false;
                LastMonthSelected = false;
                CurrentMonthSelected = false;
                FechaHasta = null;
                FechaDesde = null;
                ImporteHasta = string.Empty;
                ImporteDesde = string.Empty;
                ConceptosSeleccionados = null;
                DescripcionConceptoSeleccionado = null;
                Descripcion = string.Empty;
                _productManager.SaveMovimientosFilters(InitFilter());
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        /// <summary>
        /// Enabled when the current state differs from the snapshot taken in LoadFilters, or when
        /// any filter is set at all. The snapshot test covers only periods, type, dates and
        /// amounts; concepts and Descripcion count only through the second test.
        /// </summary>
        private Boolean CanExecuteCleanFilterCommand()
        {
            // Example: after a clean with no saved amounts, ImporteHasta is string.Empty while
            // ImporteHastaTemp is still null. The != operator treats them as different, so the
            // command stays enabled. Likewise, turning off a restored ActualYearSelected leaves it
            // different from ActualYearSelectedTemp.
            if (Ultimos90DiasSelected != Ultimos90DiasSelectedTemp
                || ActualYearSelected != ActualYearSelectedTemp
                || LastMonthSelected != LastMonthSelectedTemp
                || CurrentMonthSelected != CurrentMonthSelectedTemp
                || AbonoSelected != AbonoSelectedTemp
                || CargoSelected != CargoSelectedTemp
                || FechaHasta != FechaHastaTemp
                || FechaDesde != FechaDesdeTemp
                || ImporteHasta != ImporteHastaTemp
                || ImporteDesde != ImporteDesdeTemp)
            {
                return true;
            }
            // Second test: any filter that is active at all, including a non-empty concept list or
            // Descripcion.
            if (Ultimos90DiasSelected || ActualYearSelected || LastMonthSelected || CurrentMonthSelected || AbonoSelected
                || CargoSelected || FechaHasta != null || FechaDesde != null || !string.IsNullOrEmpty(ImporteHasta) || !string.IsNullOrEmpty(ImporteDesde)
                || (ConceptosSeleccionados != null && ConceptosSeleccionados.Any()) || !string.IsNullOrEmpty(Descripcion))
                return true;

            return false;
        }

        private IMvxAsyncCommand _ApplyFilterCommand;
        /// <summary>
        /// Its guard is CanApplyFilterExecute. Setters raise its CanExecuteChanged through the
        /// IMvxCommand cast.
        /// </summary>
        public IMvxAsyncCommand ApplyFiltrosCommand
        {
            get
            {
                _ApplyFilterCommand = _ApplyFilterCommand ?? new MvxAsyncCommand(ApplyFilterExecute, () => CanApplyFilterExecute());
                return _ApplyFilterCommand;
            }
        }

        /// <summary>
        /// Builds the request from the current fields and decides whether SCA validation applies.
        /// Only after validation succeeds, or is not needed, does it save the filter, record
        /// analytics and close with the request as the result.
        /// </summary>
        private async Task ApplyFilterExecute()
        {
            try
            {
                MovimientosRequest filtros = InitFilter();
                bool scaNecesaria = false;

                // SCA is considered when the start lies at least ProductsManager.SCA_DAYS_LIMIT
                // days before now, or when there is no start date at all, for example when only
                // FechaHasta or only amounts are set. The difference is taken from DateTime.Now,
                // so the hours already elapsed today add a fraction of a day.
                if (filtros.FechaInicio.HasValue)
                {
                    TimeSpan ts = DateTime.Now - filtros.FechaInicio.Value;
                    scaNecesaria = ts.TotalDays >= ProductsManager.SCA_DAYS_LIMIT;
                }
                else scaNecesaria = true;

                // Even when the range calls for it, the validation screen opens only if
                // RequiereValidacion reports that this operation still needs it for this account.
                if (scaNecesaria && _scaManager.RequiereValidacion(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca.OperacionSca.ConsultaMovimientosMas90Dias, NumeroCuenta))
                {
                    IsBusy = true;
                    SCAValidacionViewModelArgs ViewModelArgs = new SCAValidacionViewModelArgs()
                    {
                        Operacion = OperacionSca.ConsultaMovimientosMas90Dias,
                        Identificador = NumeroCuenta
                    };

                    // A null result or a failed validation returns early. Nothing is saved, the
                    // screen stays open, and finally resets IsBusy.
                    var resultado = await _navigationService.Navigate<SCAValidacionViewModel, SCAValidacionViewModelArgs, SCAValidacionViewModelResult>(ViewModelArgs);
                    if (resultado == null || resultado.ValidacionCorrecta == false)
                        return;

                    if (App.IsAndroid())
                        await Task.Delay(300).ConfigureAwait(true); // SCA: Agregado para evitar una excepción en Android de credenciales relativas al backing en el momento que se pide el token de control de cliente
                }

                // Saved before closing so that the next opening of this screen restores these
                // values through LoadFilters.
                _productManager.SaveMovimientosFilters(filtros);
                // Substring(4, 10) needs NumeroCuenta to hold at least 14 characters. With a
                // shorter value it throws into the catch after the filter is already saved, and
                // the screen does not close.
                TrackInteraction("clickElement", new AdobeAnalyticsService.DataLayerBuilder()
                                                        .WithSubsections("cuentas", "filtrar", "cuenta filtrar", "filtrar")
                                                        .WithTransactionID(InputParameter.NumeroCuenta.Substring(4,10))
                                                        .WithEventAction("herramientas")
                                                        .WithEventCategory("filtrar")
                                                        .WithEventDetail("cuenta filtrar")
                                                        .WithEvent("event33").Build()
                                                        );
                // Closing with filtros hands the request to the caller as this view model's
                // result.
                await _navigationService.Close(this, filtros);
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
        /// Decides whether Apply is enabled. The local importes records whether any date, amount or
        /// description is set, conceptos covers the concept list and fechas covers the period
        /// flags. Any invalid piece returns false at once, even when other filters are valid.
        /// </summary>
        private Boolean CanApplyFilterExecute()
        {
            Boolean importes;
            Boolean conceptos;
            Boolean fechas;

            importes = FechaDesde != null || FechaHasta != null;

            // A manual start later than the manual end disables Apply. An open range with only one
            // side is allowed.
            if (FechaDesde != null && FechaHasta != null)
            {
                if (FechaDesde > FechaHasta) return false;
            }

            // An amount that fails ValidarImporte disables Apply. For example, "1.23" is rejected
            // and "1.234,5" is accepted.
            if (!string.IsNullOrEmpty(ImporteDesde))
            {
                if (!ValidarImporte(ImporteDesde)) return false;
                importes = true;
            }

            if (!string.IsNullOrEmpty(ImporteHasta))
            {
                if (!ValidarImporte(ImporteHasta)) return false;
                importes = true;
            }
            if (!string.IsNullOrEmpty(Descripcion))
            {
                // Descripcion must be 5 to 25 characters long: 4 characters disables Apply, while
                // 25 is still accepted.
                if (Descripcion.Length < 5 || Descripcion.Length > 25) return false;
                importes = true;
            }

            // Both amounts have already passed ValidarImporte by this point. This comparison
            // removes the dots before parsing them, as InitFilter does.
            if (!string.IsNullOrEmpty(ImporteDesde) && !string.IsNullOrEmpty(ImporteHasta)
                && ImporteDesde.Replace(".", "").ToDouble() > ImporteHasta.Replace(".", "").ToDouble()) return false;
            conceptos = ConceptosSeleccionados != null && ConceptosSeleccionados.Any();

            // The setters keep the period flags mutually exclusive, so at most one of them is true
            // here.
            fechas = Ultimos90DiasSelected || LastMonthSelected || ActualYearSelected || CurrentMonthSelected;

            return importes || fechas || conceptos;
        }

        private MvxCommand _Ultimos90DiasSelectedCommand;
        public IMvxCommand Ultimos90DiasSelectedCommand
        {
            get
            {
                _Ultimos90DiasSelectedCommand = _Ultimos90DiasSelectedCommand ?? new MvxCommand(Ultimos90DiasSelectedExecute);
                return _Ultimos90DiasSelectedCommand;
            }
        }

        /// <summary>
        /// Flips the flag, so a second tap turns the period off again without restoring any manual
        /// dates. The explicit refresh repeats what the setter already raises.
        /// </summary>
        private async void Ultimos90DiasSelectedExecute()
        {
            try
            {
                Ultimos90DiasSelected = !Ultimos90DiasSelected;
                CleanFilterCommand.RaiseCanExecuteChanged();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private MvxCommand _ActualYearSelectedCommand;
        public IMvxCommand ActualYearSelectedCommand
        {
            get
            {
                _ActualYearSelectedCommand = _ActualYearSelectedCommand ?? new MvxCommand(ActualYearSelectedExecute);
                return _ActualYearSelectedCommand;
            }
        }

        /// <summary>
        /// Toggles the year period. Turning it on clears the other periods and the manual dates
        /// through the setter.
        /// </summary>
        private async void ActualYearSelectedExecute()
        {
            try
            {
                ActualYearSelected = !ActualYearSelected;
                CleanFilterCommand.RaiseCanExecuteChanged();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private MvxCommand _LastMonthSelectedCommand;
        public IMvxCommand LastMonthSelectedCommand
        {
            get
            {
                _LastMonthSelectedCommand = _LastMonthSelectedCommand ?? new MvxCommand(LastMonthSelectedExecute);
                return _LastMonthSelectedCommand;
            }
        }

        /// <summary>
        /// Toggles the last-month period. Turning it on clears the other periods and the manual
        /// dates through the setter.
        /// </summary>
        private async void LastMonthSelectedExecute()
        {
            try
            {
                LastMonthSelected = !LastMonthSelected;
                CleanFilterCommand.RaiseCanExecuteChanged();
            }

            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private MvxCommand _CurrentMonthSelectedCommand;
        public IMvxCommand CurrentMonthSelectedCommand
        {
            get
            {
                _CurrentMonthSelectedCommand = _CurrentMonthSelectedCommand ?? new MvxCommand(CurrentMonthSelectedExecute);
                return _CurrentMonthSelectedCommand;
            }
        }

        /// <summary>
        /// Toggles the current-month period. Turning it on clears the other periods and the manual
        /// dates through the setter.
        /// </summary>
        private async void CurrentMonthSelectedExecute()
        {
            try
            {
                CurrentMonthSelected = !CurrentMonthSelected;
                CleanFilterCommand.RaiseCanExecuteChanged();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private MvxCommand _AbonoSelectedCommand;
        public IMvxCommand AbonoSelectedCommand
        {
            get
            {
                _AbonoSelectedCommand = _AbonoSelectedCommand ?? new MvxCommand(AbonoSelectedExecute);
                return _AbonoSelectedCommand;
            }
        }

        /// <summary>
        /// Unlike the period commands, this does not toggle: it always sets AbonoSelected to true.
        /// Only CargoSelectedCommand or the clean command turns it off again.
        /// </summary>
        private async void AbonoSelectedExecute()
        {
            try
            {
                AbonoSelected = true;
                CleanFilterCommand.RaiseCanExecuteChanged();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private MvxCommand _CargoSelectedCommand;
        public IMvxCommand CargoSelectedCommand
        {
            get
            {
                _CargoSelectedCommand = _CargoSelectedCommand ?? new MvxCommand(CargoSelectedExecute);
                return _CargoSelectedCommand;
            }
        }

        /// <summary>
        /// Same as AbonoSelectedExecute for CargoSelected; it switches AbonoSelected off through
        /// the setter.
        /// </summary>
        private async void CargoSelectedExecute()
        {
            try
            {
                CargoSelected = true;
                CleanFilterCommand.RaiseCanExecuteChanged();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private string _Descripcion;
        /// <summary>
        /// Free-text filter that is copied to the request only when non-empty.
        /// CanApplyFilterExecute limits its length.
        /// </summary>
        public string Descripcion
        {
            get
            {
                return _Descripcion;
            }
            set
            {
                SetProperty(ref _Descripcion, value);
                ((IMvxCommand)ApplyFiltrosCommand).RaiseCanExecuteChanged();
                CleanFilterCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Turns the current fields into a request. The period branches compute their ranges from
        /// DateTime.Today through the date extensions and are tested in a fixed order. Manual dates
        /// are used only when no period flag is set, and each one is copied only if present, so the
        /// range may be open on one side.
        /// </summary>
        private MovimientosRequest InitFilter()
        {
            MovimientosRequest filtroAUX = new MovimientosRequest(NumeroCuenta);
            if (Ultimos90DiasSelected)
            {
                filtroAUX.FechaInicio = DateTime.Today.GetLast90DaysBegin();
                filtroAUX.FechaFin = DateTime.Today;
            }
            else if (LastMonthSelected)
            {
                filtroAUX.FechaInicio = DateTime.Today.GetLastMonthBegin();
                filtroAUX.FechaFin = DateTime.Today.GetLastMonthEnd();
            }
            else if (ActualYearSelected)
            {
                filtroAUX.FechaInicio = DateTime.Today.GetActualYearBegin();
                filtroAUX.FechaFin = DateTime.Today;
            }
            else if (CurrentMonthSelected)
            {
                filtroAUX.FechaInicio = DateTime.Today.GetActualMonthBegin();
                filtroAUX.FechaFin = DateTime.Today;
            }
            else
            {
                if (FechaDesde != null) filtroAUX.FechaInicio = FechaDesde;
                if (FechaHasta != null) filtroAUX.FechaFin = FechaHasta;
            }
            filtroAUX.Cuenta = NumeroCuenta;

            if (ValidarImporte(ImporteDesde))
                filtroAUX.ImporteMinimo = ImporteDesde.Replace(".", "").ToDouble();
            if (ValidarImporte(ImporteHasta))
                filtroAUX.ImporteMaximo = ImporteHasta.Replace(".", "").ToDouble();
            filtroAUX.Tipo = TipoMovimiento.TODOS;
            if (AbonoSelected) filtroAUX.Tipo = TipoMovimiento.ABONO;
            else if (CargoSelected) filtroAUX.Tipo = TipoMovimiento.CARGO;
            // The request carries a single concept, so only the first selected entry is sent.
            if (ConceptosSeleccionados != null && ConceptosSeleccionados.Any())
            {
                KeyValueString conceptoAux = ConceptosSeleccionados.FirstOrDefault();
                filtroAUX.Concepto = new KeyValuePair<string, string>(conceptoAux.Key
                    , conceptoAux.Value);
            }
            // An empty Descripcion leaves the request's own value untouched.
            if (!string.IsNullOrEmpty(Descripcion))
            {
                filtroAUX.Descripcion = Descripcion;
            }
            return filtroAUX;
        }

        /// <summary>
        /// Fetches the concept catalogue and maps each entry to a pair, with ConceptoId as a string
        /// key and Descripcion as the value, sorted by Descripcion. A null response or null
        /// Conceptos yields an empty list rather than null.
        /// </summary>
        private async Task<List<KeyValueString>> LoadConceptos()
        {
            GetConceptosMovimientosResponse response = await _productManager.ObtenerListaConceptos();
            List<KeyValueString> returnList = new List<KeyValueString>();

            if (response?.Conceptos != null)
            {
                foreach (var concepto in response.Conceptos.OrderBy(c => c.Descripcion).ToList())
                {
                    returnList.Add(new KeyValueString()
                    {
                        Key = concepto.ConceptoId.ToString(),
                        Value = concepto.Descripcion
                    });
                }
            }

            return returnList;
        }

        private IEnumerable<KeyValueString> _ConceptosSeleccionados;
        /// <summary>
        /// The setter is private, so only the concept commands, LoadFilters and CleanFilterExecute
        /// change it. When no concept is selected, it is null rather than an empty list.
        /// </summary>
        public IEnumerable<KeyValueString> ConceptosSeleccionados
        {
            get
            {
                return _ConceptosSeleccionados;
            }
            private set
            {
                SetProperty(ref _ConceptosSeleccionados, value);
            }
        }

        private string _DescripcionConceptoSeleccionado;
        /// <summary>
        /// Description of the chosen concept. It is also passed to the concept picker in its
        /// arguments.
        /// </summary>
        public string DescripcionConceptoSeleccionado
        {
            get
            {
                return _DescripcionConceptoSeleccionado;
            }
            set
            {
                SetProperty(ref _DescripcionConceptoSeleccionado, value);
            }
        }

        private IMvxAsyncCommand _añadirNuevoCatgoriaCommand;
        public IMvxAsyncCommand AñadirNuevoConceptoCommand
        {
            get
            {
                _añadirNuevoCatgoriaCommand = _añadirNuevoCatgoriaCommand ?? new MvxAsyncCommand(ExecuteAñadirNuevoConceptoCommand, () => CanExecuteAñadirNuevoConceptoCommand());
                return _añadirNuevoCatgoriaCommand;
            }
        }

        /// <summary>
        /// Opens the concept picker with the full catalogue and the current description; the picker
        /// returns the chosen key as a string. A null or empty result keeps the current selection.
        /// Otherwise the key is looked up in _Conceptos and the selection becomes that single
        /// entry. Both commands are refreshed afterwards because the concept setter raises neither.
        /// </summary>
        private async Task ExecuteAñadirNuevoConceptoCommand()
        {
            try
            {
                CuentasFiltrosConceptosViewModelArgs ViewModelArgs = new CuentasFiltrosConceptosViewModelArgs()
                {
                    Conceptos = _Conceptos,
                    DescripcionConceptoSeleccionado = DescripcionConceptoSeleccionado
                };

                string concepto = await _navigationService.Navigate<CuentasFiltrosConceptosViewModel, CuentasFiltrosConceptosViewModelArgs, string>(ViewModelArgs);

                if (!string.IsNullOrEmpty(concepto))
                {
                    var conceptoSeleccionado = _Conceptos.FirstOrDefault(c => c.Key == concepto);
                    List<KeyValueString> conceptos = new List<KeyValueString>() { conceptoSeleccionado };
                    ConceptosSeleccionados = conceptos;
                    DescripcionConceptoSeleccionado = conceptoSeleccionado.Value;
                }

                ((IMvxCommand)ApplyFiltrosCommand).RaiseCanExecuteChanged();
                CleanFilterCommand.RaiseCanExecuteChanged();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteAñadirNuevoConceptoCommand()
        {
            return true;
        }

        private MvxCommand<KeyValueString> _borrarConceptoFiltradoKeyCommand;
        public IMvxCommand<KeyValueString> BorrarConceptoFiltradoKeyCommand
        {
            get
            {
                _borrarConceptoFiltradoKeyCommand = _borrarConceptoFiltradoKeyCommand ?? new MvxCommand<KeyValueString>((Concepto) => ExecuteBorrarConceptoFiltradoKeyCommand(Concepto), (Concepto) => CanExecuteBorrarConceptoFiltradoKeyCommand());
                return _borrarConceptoFiltradoKeyCommand;
            }
        }

        /// <summary>
        /// Matches the entry by Key rather than by reference and removes it from a copy of the
        /// list. Assigning the copy gives SetProperty a new instance to notify about. An emptied
        /// list becomes null, so every null-or-empty check elsewhere reads it as no concept.
        /// </summary>
        private void ExecuteBorrarConceptoFiltradoKeyCommand(KeyValueString concepto)
        {
            var ConceptoBorrarViewModel = ConceptosSeleccionados.Where(x => x.Key == concepto.Key).FirstOrDefault();
            var ListaConceptosBorrarViewModel = ConceptosSeleccionados.ToList();
            ListaConceptosBorrarViewModel.Remove(ConceptoBorrarViewModel);
            ConceptosSeleccionados = ListaConceptosBorrarViewModel;
            DescripcionConceptoSeleccionado = null;

            if (!ConceptosSeleccionados.Any())
                ConceptosSeleccionados = null;

            ((IMvxCommand)ApplyFiltrosCommand).RaiseCanExecuteChanged();
            CleanFilterCommand.RaiseCanExecuteChanged();
        }

        private bool CanExecuteBorrarConceptoFiltradoKeyCommand()
        {
            return true;
        }

        /// <summary>
        /// Snapshot of the filter restored by LoadFilters, compared by
        /// CanExecuteCleanFilterCommand. These properties are set only in LoadFilters and raise no
        /// change notifications, so they keep the loaded values after cleaning.
        /// </summary>
        private bool Ultimos90DiasSelectedTemp { get; set; }

        private bool ActualYearSelectedTemp { get; set; }

        private bool LastMonthSelectedTemp { get; set; }

        private bool CurrentMonthSelectedTemp { get; set; }

        private bool AbonoSelectedTemp { get; set; }

        private bool CargoSelectedTemp { get; set; }

        private DateTime? FechaHastaTemp { get; set; }

        private DateTime? FechaDesdeTemp { get; set; }

        private string ImporteHastaTemp { get; set; }

        private string ImporteDesdeTemp { get; set; }

        /// <summary>
        /// Reads the last saved filter and maps it back to the controls, setting each restored
        /// field together with its snapshot. A saved range counts as a preset only when both ends
        /// match that preset's dates computed for today; any other range is restored as manual
        /// dates. Presets are tested year first, so a range that fits several becomes the first
        /// match.
        /// </summary>
        private async Task LoadFilters()
        {
            MovimientosRequest FilterAux = _productManager.GetMovimientosFiltro();
            if (FilterAux != null)
            {
                // The year preset compares FechaFin with DateTime.Today using Equals, which also
                // compares the time of day. The other presets use SameDayMonthYear.
                if (FilterAux.FechaInicio != null && FilterAux.FechaFin != null &&
                    FilterAux.FechaInicio.Value.SameDayMonthYear(DateTime.Today.GetActualYearBegin()) &&
                    FilterAux.FechaFin.Value.Equals(DateTime.Today))
                {
                    ActualYearSelected = true;
                    ActualYearSelectedTemp = true;
                }
                else if (FilterAux.FechaInicio != null && FilterAux.FechaFin != null &&
                    FilterAux.FechaInicio.Value.SameDayMonthYear(DateTime.Today.GetLast90DaysBegin()) &&
                    FilterAux.FechaFin.Value.SameDayMonthYear(DateTime.Today))
                {
                    Ultimos90DiasSelected = true;
                    Ultimos90DiasSelectedTemp = true;
                }
                else if (FilterAux.FechaInicio != null && FilterAux.FechaFin != null &&
                    FilterAux.FechaInicio.Value.SameDayMonthYear(DateTime.Today.GetLastMonthBegin()) &&
                    FilterAux.FechaFin.Value.SameDayMonthYear(DateTime.Today.GetLastMonthEnd()))
                {
                    LastMonthSelected = true;
                    LastMonthSelectedTemp = true;
                }
                else if (FilterAux.FechaInicio != null && FilterAux.FechaFin != null &&
                       FilterAux.FechaInicio.Value.SameDayMonthYear(DateTime.Today.GetActualMonthBegin()) &&
                       FilterAux.FechaFin.Value.SameDayMonthYear(DateTime.Today))
                {
                    CurrentMonthSelected = true;
                    CurrentMonthSelectedTemp = true;
                }
                else if (FilterAux.FechaInicio != null || FilterAux.FechaFin != null)
                {
                    if (FilterAux.FechaInicio != null)
                    {
                        FechaDesde = FilterAux.FechaInicio;
                        FechaDesdeTemp = FilterAux.FechaInicio;
                    }
                    if (FilterAux.FechaFin != null)
                    {
                        FechaHasta = FilterAux.FechaFin;
                        FechaHastaTemp = FilterAux.FechaFin;
                    }
                }
                else
                {
                    // A saved filter with no dates selects the 90-day period. The toggle turns it
                    // on because the flag is still false here. Ultimos90DiasSelectedTemp stays
                    // false, so the clean command sees a difference and remains enabled.
                    Ultimos90DiasSelectedCommand.Execute();
                }


                switch (FilterAux.Tipo)
                {
                    case TipoMovimiento.ABONO:
                        AbonoSelected = true;
                        AbonoSelectedTemp = true;
                        break;
                    case TipoMovimiento.CARGO:
                        CargoSelected = true;
                        CargoSelectedTemp = true;
                        break;
                    // Any type other than ABONO or CARGO clears both flags and both snapshots.
                    default:
                        AbonoSelected = false;
                        CargoSelected = false;
                        AbonoSelectedTemp = false;
                        CargoSelectedTemp = false;
                        break;
                }

                // Saved amounts are doubles and are formatted back to text with
                // ToTalvotixAmmountFormat. That text must pass ValidarImporte again when the
                // filter is applied.
                if (FilterAux.ImporteMaximo != null)
                {
                    ImporteHasta = FilterAux.ImporteMaximo.Value.ToTalvotixAmmountFormat();
                    ImporteHastaTemp = FilterAux.ImporteMaximo.Value.ToTalvotixAmmountFormat();
                }
                if (FilterAux.ImporteMinimo != null)
                {
                    ImporteDesde = FilterAux.ImporteMinimo.Value.ToTalvotixAmmountFormat();
                    ImporteDesdeTemp = FilterAux.ImporteMinimo.Value.ToTalvotixAmmountFormat();
                }

                // The saved concept becomes a one-entry selection; its key is not checked against
                // the loaded catalogue.
                if (FilterAux.Concepto.HasValue)
                {
                    if (FilterAux.Concepto.HasValue)
                    {

                        List<KeyValueString> listaConceptosSeleccionados = new List<KeyValueString>()
                        {
                            new KeyValueString() { Key = FilterAux.Concepto.Value.Key, Value = FilterAux.Concepto.Value.Value }
                        };
                        ConceptosSeleccionados = listaConceptosSeleccionados;
                        DescripcionConceptoSeleccionado = FilterAux.Concepto.Value.Value;
                    }
                }
                // Descripcion is restored but has no snapshot, so it affects the clean command
                // only through the any-filter-set test.
                if (!string.IsNullOrEmpty(FilterAux.Descripcion))
                {
                    Descripcion = FilterAux.Descripcion;
                }
            }
            // Raised after restoring because the snapshot properties change without notifying.
            // This also runs when no filter was saved, in which case nothing is restored and no
            // default period is chosen.
            CleanFilterCommand.RaiseCanExecuteChanged();
            FiltrosTipoMovimientoVisibles = true;
        }

        private IMvxAsyncCommand _closeCommand;

        public IMvxAsyncCommand CloseCommand
        {
            get
            {
                _closeCommand = _closeCommand ?? new MvxAsyncCommand(CloseExecute);
                return _closeCommand;
            }
        }

        /// <summary>
        /// Closes with a null result, so the caller receives no filter and nothing is saved.
        /// </summary>
        private async Task CloseExecute()
        {
            try
            {
                await _navigationService.Close(this,null);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        /// <summary>
        /// Accepts es-ES amounts: digits grouped in threes with "." or left ungrouped, then an
        /// optional "," with up to two decimals, optionally inside parentheses. "1.234,56",
        /// "1234,5" and "12," match, while "1.23" and "12,345" do not. Null or empty input is
        /// rejected first, because every part of the pattern is optional and would match an empty
        /// string.
        /// </summary>
        public static Boolean ValidarImporte(string importe)
        {
            if (String.IsNullOrEmpty(importe)) return false;

            // A new CultureInfo and a new Regex are built on each call, with both separators
            // escaped into the pattern.
            var customCulture = new CultureInfo("es-ES");

            string decimalSeparator = customCulture.NumberFormat.NumberDecimalSeparator;
            string groupSeparator = customCulture.NumberFormat.NumberGroupSeparator;
            Regex monedaDecimal = new Regex(@"^\(?\s*\(?(((\d{1,3}((\" + groupSeparator + @"\d{3})*|\d*))?(\" + decimalSeparator + @"\d{1,2})?)|((\d{1,3}((\" + groupSeparator + @"\d{3})*|\d*))(\" + decimalSeparator + @"\d{0,2})?))\)?$");

            var validarIa = monedaDecimal.Match(importe);
            return validarIa.Success;
        }


    }
}
