/*
 * Lets the user build a filter for a correspondence list and returns it as a
 * CorrespondenciaItemViewModel that holds a list of display key/value pairs and a
 * GetCorrespondenciaRequest. Initialize resets every criterion to its default, then replays any
 * filters passed in the input so the screen reopens in the same state, and records an analytics
 * state. Criteria are explicit from/to dates, four preset periods, a minimum and maximum amount,
 * and one toggle per correspondence grouping. Property setters keep the dates and presets mutually
 * exclusive and re-evaluate whether the apply command can run. Applying writes the criteria under
 * keys that ActualizarFiltros can read back, builds the request starting at page 1 and closes the
 * screen with that result.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Returnable wizard step. Its input carries earlier filters (Filtros) and analytics data
    /// (Flat), and its result is the CorrespondenciaItemViewModel built on apply.
    /// </summary>
    public class CorrespondenciaFiltroViewModel : BaseReturnableWizardViewModel<CorrespondenciaFiltroViewModelArgs, CorrespondenciaItemViewModel>
    {

        public CorrespondenciaFiltroViewModel()
        {
        }

        /// <summary>
        /// Rebuilt from scratch on every apply and handed back as the close result, so it carries
        /// nothing from one apply to the next.
        /// </summary>
        CorrespondenciaItemViewModel correspondenciaItemViewModel;
        /// <summary>
        /// Backing fields for the bindable properties below. Each setter goes through SetProperty,
        /// which notifies bindings only when the value actually changes.
        /// </summary>
        private ObservableCollection<FilterCorrespondenciaTipoDuplicadoViewModel> _FiltrosPorTipoDuplicado;
        private DateTime? _fechaDesde;
        /// <summary>
        /// Command fields stay null until their property is first read, then cache the created
        /// command.
        /// </summary>
        private IMvxAsyncCommand _seleccionarFechaDesdeCommand;
        private DateTime? _fechaHasta;
        private IMvxAsyncCommand _seleccionarFechaHastaCommand;
        private bool _mesAnteriorSeleccionado;
        private IMvxCommand _seleccionarMesAnteriorCommand;
        private bool _MesActualSeleccionado;
        private IMvxCommand _seleccionarMesActualCommand;
        private bool _Ultimos90DiasSeleccionado;
        private IMvxCommand _seleccionarUltimos90DiasCommand;
        private bool _AnioActualSeleccionado;
        private IMvxCommand _seleccionarAnioActualCommand;
        private string _importeMinimo;
        private string _importeMaximo;
        private IMvxCommand _ApplyFiltrosCommand;
        private IMvxCommand _SetDefaultFiltersCommand;

        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Order matters here. The default grouping toggles must exist before ActualizarFiltros
        /// searches FiltrosPorTipoDuplicado to enable them, so the restored filters are laid over a
        /// freshly reset state.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // Kept true for the whole setup, and the finally block clears it even when an
                // error is handled.
                IsBusy = true;

                Title = GetLocalizedText("Title");
                InicializarFiltros();
            
                // Filters are replayed only when the caller passed a list; otherwise the screen
                // opens with everything cleared.
                if (InputParameter != null && InputParameter.Filtros != null)
                {
                    ActualizarFiltros();
                }

                // Runs after the filters are loaded and inside the try, so a tracking failure
                // reaches the same error handler.
                RegistrarFiltrosFlat();
            }
            catch (Exception ex)
            {
                // Any exception from the title lookup, the reset, date parsing during restore or
                // tracking ends up here, and IsBusy is still reset in finally.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Replays the key/value list produced by ApplyFiltrosExecute onto this screen's
        /// properties; keys that match no case are ignored. Because the setters enforce
        /// exclusivity, a replayed date clears any preset flag and a replayed preset clears both
        /// dates, so if both appear the one later in the list wins.
        /// </summary>
        private void ActualizarFiltros()
        {
            foreach (KeyValueString KeyFilter in InputParameter.Filtros)
            {
                // Grouping keys are Agrupacion.ToString() as written by ApplyFiltrosExecute. For
                // example, the AHORRO toggle is saved under key "AHORRO" and restored by the case
                // of that name, so renaming an enum member or a case label breaks the round trip.
                switch(KeyFilter.Key)
                {
                    case "FechaDesde":
                        // Stored dates are written by ApplyFiltrosExecute as "dd/MM/yyyy", so this
                        // pattern must stay in step with that format or restoring a date throws.
                        // An exception here is caught by Initialize and passed to
                        // HandleTalvotixError.
                        FechaDesde = DateTime.ParseExact(KeyFilter.Value, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                        break;
                    // Same pattern and culture as FechaDesde; setting a non-null end date also
                    // clears every preset flag.
                    case "FechaHasta":
                        FechaHasta = DateTime.ParseExact(KeyFilter.Value, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                        break;
                    case "MesAnterior":
                        // For presets only the key is read; the stored display value ("Mes
                        // Anterior" and so on) is ignored on replay.
                        MesAnteriorSeleccionado = true;
                        break;
                    case "MesActual":
                        MesActualSeleccionado = true;
                        break;
                    case "Ultimos90Dias":
                        Ultimos90DiasSeleccionado = true;
                        break;
                    case "AnioActual":
                        AnioActualSeleccionado = true;
                        break;
                    case "ImporteDesde":
                        // Amounts are stored with " €" appended for display, so the symbol is
                        // removed and spaces trimmed. A stored "25 €" becomes "25" in the text
                        // field.
                        ImporteMinimo = KeyFilter.Value.Replace("€", "").Trim();
                        break;
                    case "ImporteHasta":
                        ImporteMaximo = KeyFilter.Value.Replace("€", "").Trim();
                        break;
                    case "TODAS":
                        // ToList forces the lazy Select to run; without it the assignment inside
                        // the lambda never executes and nothing is enabled. Each grouping appears
                        // once in the defaults, so each case below enables exactly one toggle.
                        FiltrosPorTipoDuplicado.Where(f => f.Agrupacion == AgrupacionCorrespondenciaEnumDto.TODAS).Select(f => f.IsEnabled = true).ToList();
                        break;
                    case "AHORRO":
                        FiltrosPorTipoDuplicado.Where(f => f.Agrupacion == AgrupacionCorrespondenciaEnumDto.AHORRO).Select(f => f.IsEnabled = true).ToList();
                        break;
                    case "FONDOS":
                        FiltrosPorTipoDuplicado.Where(f => f.Agrupacion == AgrupacionCorrespondenciaEnumDto.FONDOS).Select(f => f.IsEnabled = true).ToList();
                        break;
                    case "PLANES":
                        FiltrosPorTipoDuplicado.Where(f => f.Agrupacion == AgrupacionCorrespondenciaEnumDto.PLANES).Select(f => f.IsEnabled = true).ToList();
                        break;
                    case "VALORES":
                        FiltrosPorTipoDuplicado.Where(f => f.Agrupacion == AgrupacionCorrespondenciaEnumDto.VALORES).Select(f => f.IsEnabled = true).ToList();
                        break;
                    case "TARJETAS":
                        FiltrosPorTipoDuplicado.Where(f => f.Agrupacion == AgrupacionCorrespondenciaEnumDto.TARJETAS).Select(f => f.IsEnabled = true).ToList();
                        break;
                    case "AHORROYFINANCIACION":
                        FiltrosPorTipoDuplicado.Where(f => f.Agrupacion == AgrupacionCorrespondenciaEnumDto.AHORROYFINANCIACION).Select(f => f.IsEnabled = true).ToList();
                        break;
                    case "SEGUROSAHORRO":
                        FiltrosPorTipoDuplicado.Where(f => f.Agrupacion == AgrupacionCorrespondenciaEnumDto.SEGUROSAHORRO).Select(f => f.IsEnabled = true).ToList();
                        break;
                    case "CARTERA":
                        FiltrosPorTipoDuplicado.Where(f => f.Agrupacion == AgrupacionCorrespondenciaEnumDto.CARTERA).Select(f => f.IsEnabled = true).ToList();
                        break;
                    case "RECIBOS":
                        FiltrosPorTipoDuplicado.Where(f => f.Agrupacion == AgrupacionCorrespondenciaEnumDto.RECIBOS).Select(f => f.IsEnabled = true).ToList();
                        break;
                    case "CONTRATOS":
                        FiltrosPorTipoDuplicado.Where(f => f.Agrupacion == AgrupacionCorrespondenciaEnumDto.CONTRATOS).Select(f => f.IsEnabled = true).ToList();
                        break;
                    case "EXTRACTOS":
                        FiltrosPorTipoDuplicado.Where(f => f.Agrupacion == AgrupacionCorrespondenciaEnumDto.EXTRACTOS).Select(f => f.IsEnabled = true).ToList();
                        break;
                    case "INFORMACIONFISCAL":
                        FiltrosPorTipoDuplicado.Where(f => f.Agrupacion == AgrupacionCorrespondenciaEnumDto.INFORMACIONFISCAL).Select(f => f.IsEnabled = true).ToList();
                        break;
                    case "BANCADIGITAL":
                        FiltrosPorTipoDuplicado.Where(f => f.Agrupacion == AgrupacionCorrespondenciaEnumDto.BANCADIGITAL).Select(f => f.IsEnabled = true).ToList();
                        break;
                    case "CERTIFICADOS":
                        FiltrosPorTipoDuplicado.Where(f => f.Agrupacion == AgrupacionCorrespondenciaEnumDto.CERTIFICADOS).Select(f => f.IsEnabled = true).ToList();
                        break;
                    case "OTROSDOCUMENTOS":
                        FiltrosPorTipoDuplicado.Where(f => f.Agrupacion == AgrupacionCorrespondenciaEnumDto.OTROSDOCUMENTOS).Select(f => f.IsEnabled = true).ToList();
                        break;
                }
            }
            
            // The grouping toggles are changed on the item view models, outside any setter of this
            // class, so one refresh after the loop lets the apply button reflect the whole
            // replayed state.
            ApplyFiltrosCommand.RaiseCanExecuteChanged();
        }
        
        /// <summary>
        /// Resets every criterion to its empty state, both on first load and from
        /// SetDefaultFiltersCommand. The grouping list is replaced first so that any CanExecute
        /// query triggered by the setters below, which iterates FiltrosPorTipoDuplicado, finds a
        /// collection instead of null.
        /// </summary>
        private void InicializarFiltros()
        {
            FiltrosPorTipoDuplicado = GetDefaultFiltersPorTipoDuplicado();

            // Assigning null to the dates skips their flag-clearing block, and assigning false to
            // the flags skips their date-clearing block, so these resets do not interfere with one
            // another.
            FechaDesde = null;
            FechaHasta = null;
            MesActualSeleccionado = false;
            MesAnteriorSeleccionado = false;
            Ultimos90DiasSeleccionado = false;
            AnioActualSeleccionado = false;
            ImporteMinimo = string.Empty;
            ImporteMaximo = string.Empty;
        }

        #region Filtros generales
        /// <summary>
        /// On reset the whole collection is swapped for a new instance, which notifies bindings
        /// through SetProperty, instead of being cleared item by item.
        /// </summary>
        public ObservableCollection<FilterCorrespondenciaTipoDuplicadoViewModel> FiltrosPorTipoDuplicado
        {
            get => _FiltrosPorTipoDuplicado;
            set => SetProperty(ref _FiltrosPorTipoDuplicado, value);
        }

        /// <summary>
        /// Builds one fresh, disabled toggle per grouping, each sharing this screen's
        /// ApplyFiltrosCommand; reading that property here creates the command if it does not exist
        /// yet. The TODAS entry is labelled with the CuentasCanceladas text.
        /// </summary>
        private ObservableCollection<FilterCorrespondenciaTipoDuplicadoViewModel> GetDefaultFiltersPorTipoDuplicado()
        {
            return new ObservableCollection<FilterCorrespondenciaTipoDuplicadoViewModel>
            {
                new FilterCorrespondenciaTipoDuplicadoViewModel { IconFilter = "icon_cancel_order_inverse", Name = GetLocalizedText("CuentasCanceladas"), IsEnabled = false, Agrupacion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia.AgrupacionCorrespondenciaEnumDto.TODAS, ApplyFiltrosCommand = ApplyFiltrosCommand},
                new FilterCorrespondenciaTipoDuplicadoViewModel { IconFilter = "icon_saving", Name = GetLocalizedText("Ahorro"), IsEnabled = false, Agrupacion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia.AgrupacionCorrespondenciaEnumDto.AHORRO , ApplyFiltrosCommand = ApplyFiltrosCommand  },
                new FilterCorrespondenciaTipoDuplicadoViewModel { IconFilter = "icon_investment_inverse", Name = GetLocalizedText("Fondos"), IsEnabled = false, Agrupacion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia.AgrupacionCorrespondenciaEnumDto.FONDOS, ApplyFiltrosCommand = ApplyFiltrosCommand },
                new FilterCorrespondenciaTipoDuplicadoViewModel { IconFilter = "icon_saving_inverse", Name = GetLocalizedText("Planes"), IsEnabled = false, Agrupacion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia.AgrupacionCorrespondenciaEnumDto.PLANES, ApplyFiltrosCommand = ApplyFiltrosCommand },
                new FilterCorrespondenciaTipoDuplicadoViewModel { IconFilter = "icon_valores_inverse", Name = GetLocalizedText("Valores"), IsEnabled = false, Agrupacion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia.AgrupacionCorrespondenciaEnumDto.VALORES, ApplyFiltrosCommand = ApplyFiltrosCommand },
                new FilterCorrespondenciaTipoDuplicadoViewModel { IconFilter = "icon_tarjetas_inverse", Name = GetLocalizedText("Tarjetas"), IsEnabled = false, Agrupacion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia.AgrupacionCorrespondenciaEnumDto.TARJETAS, ApplyFiltrosCommand = ApplyFiltrosCommand},
                new FilterCorrespondenciaTipoDuplicadoViewModel { IconFilter = "icon_financiacion_inverse", Name = GetLocalizedText("Financiacion"), IsEnabled = false, Agrupacion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia.AgrupacionCorrespondenciaEnumDto.AHORROYFINANCIACION, ApplyFiltrosCommand = ApplyFiltrosCommand},
                new FilterCorrespondenciaTipoDuplicadoViewModel { IconFilter = "icon_seguros_inverse", Name = GetLocalizedText("Seguros"), IsEnabled = false, Agrupacion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia.AgrupacionCorrespondenciaEnumDto.SEGUROSAHORRO, ApplyFiltrosCommand = ApplyFiltrosCommand},
                new FilterCorrespondenciaTipoDuplicadoViewModel { IconFilter = "icon_cartera_inverse", Name = GetLocalizedText("Cartera"), IsEnabled = false, Agrupacion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia.AgrupacionCorrespondenciaEnumDto.CARTERA, ApplyFiltrosCommand = ApplyFiltrosCommand},
                new FilterCorrespondenciaTipoDuplicadoViewModel { IconFilter = "icon_recibos_inverse", Name = GetLocalizedText("Recibos"), IsEnabled = false, Agrupacion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia.AgrupacionCorrespondenciaEnumDto.RECIBOS, ApplyFiltrosCommand = ApplyFiltrosCommand},
                new FilterCorrespondenciaTipoDuplicadoViewModel { IconFilter = "icon_contracts_inverse", Name = GetLocalizedText("Contratos"), IsEnabled = false, Agrupacion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia.AgrupacionCorrespondenciaEnumDto.CONTRATOS, ApplyFiltrosCommand = ApplyFiltrosCommand},
                new FilterCorrespondenciaTipoDuplicadoViewModel { IconFilter = "icon_invoice_inverse", Name = GetLocalizedText("Extractos"), IsEnabled = false, Agrupacion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia.AgrupacionCorrespondenciaEnumDto.EXTRACTOS, ApplyFiltrosCommand = ApplyFiltrosCommand},
                new FilterCorrespondenciaTipoDuplicadoViewModel { IconFilter = "icon_informacionfiscal_inverse", Name = GetLocalizedText("Informacionfiscal"), IsEnabled = false, Agrupacion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia.AgrupacionCorrespondenciaEnumDto.INFORMACIONFISCAL, ApplyFiltrosCommand = ApplyFiltrosCommand},
                new FilterCorrespondenciaTipoDuplicadoViewModel { IconFilter = "icon_certificados_inverse", Name = GetLocalizedText("Certificados"), IsEnabled = false, Agrupacion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia.AgrupacionCorrespondenciaEnumDto.CERTIFICADOS, ApplyFiltrosCommand = ApplyFiltrosCommand },
                new FilterCorrespondenciaTipoDuplicadoViewModel { IconFilter = "icon_banca_digital_inverse", Name = GetLocalizedText("BancaDigital"), IsEnabled = false, Agrupacion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia.AgrupacionCorrespondenciaEnumDto.BANCADIGITAL, ApplyFiltrosCommand = ApplyFiltrosCommand},
                new FilterCorrespondenciaTipoDuplicadoViewModel { IconFilter = "icon_otros_inverse", Name = GetLocalizedText("Otros"), IsEnabled = false, Agrupacion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia.AgrupacionCorrespondenciaEnumDto.OTROSDOCUMENTOS, ApplyFiltrosCommand = ApplyFiltrosCommand }
            };
        }
        #endregion

        #region Filtros por fecha

        /// <summary>
        /// A non-null date clears all four preset flags, which keeps explicit dates and presets
        /// exclusive. Assigning null leaves the presets alone, which is what lets a preset setter
        /// clear the dates without undoing itself. FechaDesdeStr is raised by hand because it is
        /// computed rather than stored.
        /// </summary>
        public DateTime? FechaDesde
        {
            get => _fechaDesde; set
            {
                SetProperty(ref _fechaDesde, value);
                RaisePropertyChanged("FechaDesdeStr");
                if (value != null)
                {
                    MesActualSeleccionado = false;
                    MesAnteriorSeleccionado = false;
                    Ultimos90DiasSeleccionado = false;
                    AnioActualSeleccionado = false;
                }
            }
        }

        /// <summary>
        /// Formatted text of the chosen date, or null when no date is set.
        /// </summary>
        public string FechaDesdeStr => FechaDesde?.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

        public IMvxAsyncCommand SeleccionarFechaDesdeCommand => _seleccionarFechaDesdeCommand ?? (_seleccionarFechaDesdeCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaDesdeCommand()));
        
        /// <summary>
        /// Opens the date picker bounded by the FechaMinimaDesdeLimite and FechaMaximaDesdeLimite
        /// values and preselects the current value. A null result keeps the existing date, while
        /// any exception from the dialog clears it.
        /// </summary>
        private async Task ExecuteSeleccionarFechaDesdeCommand()
        {
            try
            {
                DateTime? retorno = await _dialogService.DatePickerAsync(new DatePickerDialogConfig()
                {
                    MaximumDate = FechaMaximaDesdeLimite,
                    MinimumDate = FechaMinimaDesdeLimite,
                    SelectedDate = FechaDesde,
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true
                });

                if (retorno != null)
                {
                    FechaDesde = retorno;
                }
            }
            catch
            {
                FechaDesde = null;
            }
        }

        public DateTime? FechaHasta
        {
            get => _fechaHasta; set
            {
                SetProperty(ref _fechaHasta, value);
                RaisePropertyChanged("FechaHastaStr");
                if (value != null)
                {
                    MesActualSeleccionado = false;
                    MesAnteriorSeleccionado = false;
                    Ultimos90DiasSeleccionado = false;
                    AnioActualSeleccionado = false;
                }
            }
        }

        /// <summary>
        /// Formatted the same way as FechaDesdeStr and raised from the FechaHasta setter.
        /// </summary>
        public string FechaHastaStr => FechaHasta?.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

        public IMvxAsyncCommand SeleccionarFechaHastaCommand => _seleccionarFechaHastaCommand ?? (_seleccionarFechaHastaCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaHastaCommand()));
        

        /// <summary>
        /// The lower bound follows FechaDesde, so once a start date is set the end date cannot be
        /// picked before it; with no start date the bound falls back to six years before now.
        /// </summary>
        private async Task ExecuteSeleccionarFechaHastaCommand()
        {
            try
            {
                DateTime? retorno = await _dialogService.DatePickerAsync(new DatePickerDialogConfig()
                {
                    MaximumDate = FechaMaximaHastaLimite,
                    MinimumDate = FechaMinimaHastaLimite,
                    SelectedDate = FechaHasta,
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true
                });

                if (retorno != null)
                {
                    FechaHasta = retorno;
                }
            }
            catch
            {
                FechaHasta = null;
            }
        }

        #endregion

        #region Filtros por tiempo

        /// <summary>
        /// Selecting a preset clears the other three and both dates, so at most one preset is true
        /// at a time. The nested setters receive false or null, which skip their own clearing
        /// blocks, so the cascade stops after one level. Both commands are refreshed on every
        /// assignment, whether true or false.
        /// </summary>
        public bool MesAnteriorSeleccionado
        {
            get => _mesAnteriorSeleccionado; 
            set
            {
                SetProperty(ref _mesAnteriorSeleccionado, value);
                if (value)
                {
                    MesActualSeleccionado = false;
                    Ultimos90DiasSeleccionado = false;
                    AnioActualSeleccionado = false;

                    FechaDesde = null;
                    FechaHasta = null;
                }
                ApplyFiltrosCommand.RaiseCanExecuteChanged();
                SetDefaultFiltersCommand.RaiseCanExecuteChanged();

            }
        }

        /// <summary>
        /// Preset commands only set their flag to true. A preset is turned off only by choosing
        /// another preset, by setting an explicit date or by a reset.
        /// </summary>
        public IMvxCommand SeleccionarMesAnteriorCommand => _seleccionarMesAnteriorCommand ?? (_seleccionarMesAnteriorCommand = new MvxCommand(() => ExecuteSeleccionarMesAnteriorCommand()));

        private void ExecuteSeleccionarMesAnteriorCommand()
        {
            MesAnteriorSeleccionado = true;
        }

        /// <summary>
        /// Same exclusivity rules as MesAnteriorSeleccionado, applied to the current-month preset.
        /// </summary>
        public bool MesActualSeleccionado
        {
            get => _MesActualSeleccionado; 
            set
            {
                SetProperty(ref _MesActualSeleccionado, value);
                if (value)
                {
                    MesAnteriorSeleccionado = false;
                    Ultimos90DiasSeleccionado = false;
                    AnioActualSeleccionado = false;

                    FechaDesde = null;
                    FechaHasta = null;
                }
                ApplyFiltrosCommand.RaiseCanExecuteChanged();
                SetDefaultFiltersCommand.RaiseCanExecuteChanged();

            }
        }

        public IMvxCommand SeleccionarMesActualCommand => _seleccionarMesActualCommand ?? (_seleccionarMesActualCommand = new MvxCommand(() => ExecuteSeleccionarMesActualCommand()));

        private void ExecuteSeleccionarMesActualCommand()
        {
            MesActualSeleccionado = true;
        }

        /// <summary>
        /// Same exclusivity rules, for the last-90-days preset.
        /// </summary>
        public bool Ultimos90DiasSeleccionado
        {
            get => _Ultimos90DiasSeleccionado;
            set
            {
                SetProperty(ref _Ultimos90DiasSeleccionado, value);
                if (value)
                {
                    MesAnteriorSeleccionado = false;
                    MesActualSeleccionado = false;
                    AnioActualSeleccionado = false;

                    FechaDesde = null;
                    FechaHasta = null;
                }
                ApplyFiltrosCommand.RaiseCanExecuteChanged();
                SetDefaultFiltersCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand SeleccionarUltimos90DiasCommand => _seleccionarUltimos90DiasCommand ?? (_seleccionarUltimos90DiasCommand = new MvxCommand(() => ExecuteSeleccionarUltimos90DiasCommand()));

        private void ExecuteSeleccionarUltimos90DiasCommand()
        {
            Ultimos90DiasSeleccionado = true;
        }

        /// <summary>
        /// Same exclusivity rules, for the current-year preset.
        /// </summary>
        public bool AnioActualSeleccionado
        {
            get => _AnioActualSeleccionado; 
            set
            {
                SetProperty(ref _AnioActualSeleccionado, value);
                if (value)
                {
                    MesActualSeleccionado = false;
                    MesAnteriorSeleccionado = false;
                    Ultimos90DiasSeleccionado = false;

                    FechaDesde = null;
                    FechaHasta = null;
                }
                ApplyFiltrosCommand.RaiseCanExecuteChanged();
                SetDefaultFiltersCommand.RaiseCanExecuteChanged();

            }
        }

        public IMvxCommand SeleccionarAnioActualCommand => _seleccionarAnioActualCommand ?? (_seleccionarAnioActualCommand = new MvxCommand(() => ExecuteSeleccionarAnioActualCommand()));

        private void ExecuteSeleccionarAnioActualCommand()
        {
            AnioActualSeleccionado = true;
        }

        /// <summary>
        /// Picker bounds are recomputed from DateTime.Now on every read, so they move with the
        /// clock. Start dates range from six years back up to now.
        /// </summary>
        public DateTime FechaMinimaDesdeLimite => DateTime.Now.AddYears(-6);
        public DateTime FechaMaximaDesdeLimite => DateTime.Now;
        /// <summary>
        /// For example, with FechaDesde set to a day last month, the end picker opens with that day
        /// as its minimum; once FechaDesde is cleared, the minimum goes back to six years ago.
        /// </summary>
        public DateTime FechaMinimaHastaLimite => FechaDesde == null ? DateTime.Now.AddYears(-6) : FechaDesde.Value;
        public DateTime FechaMaximaHastaLimite => DateTime.Now;

        #endregion

        #region Filtros por cantidad

        public string ImporteMinimo
        {
            get => _importeMinimo;
            set
            {
                SetProperty(ref _importeMinimo, value);
                ApplyFiltrosCommand.RaiseCanExecuteChanged();
            }
        }
        public string ImporteMaximo
        {
            get => _importeMaximo;
            set
            {
                SetProperty(ref _importeMaximo, value);
                ApplyFiltrosCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region Filtros Generales

        /// <summary>
        /// CanApplyFilterExecute decides whether the command is enabled, and bindings re-query it
        /// whenever a setter raises CanExecuteChanged.
        /// </summary>
        public IMvxCommand ApplyFiltrosCommand => _ApplyFiltrosCommand ?? (_ApplyFiltrosCommand = new MvxCommand(ApplyFiltrosExecute, CanApplyFilterExecute));

        /// <summary>
        /// Builds a fresh result that holds the same criteria twice: Filtros, display pairs whose
        /// keys ActualizarFiltros can replay, and Request, the query for the correspondence list.
        /// As an async void command action it catches its own exceptions, since one that escaped
        /// would not reach the command's caller.
        /// </summary>
        private async void ApplyFiltrosExecute()
        {
            try
            { 
                correspondenciaItemViewModel = new CorrespondenciaItemViewModel();
                correspondenciaItemViewModel.Filtros = new ObservableCollection<KeyValueString>();
                correspondenciaItemViewModel.Request = new GetCorrespondenciaRequest();
                correspondenciaItemViewModel.Request.Agrupacion = new List<AgrupacionCorrespondenciaEnumDto>();

                // Dates are shown with Spanish culture in the dd/MM/yyyy pattern that
                // ActualizarFiltros parses back, while the Request receives the DateTime value
                // itself.
                if (FechaDesde != null)
                {
                    correspondenciaItemViewModel.Filtros.Add(new KeyValueString { Key = "FechaDesde", Value = FechaDesde.Value.ToString("dd/MM/yyyy", CultureConfiguration.EsES) });               
                    correspondenciaItemViewModel.Request.FechaDesde = FechaDesde.Value;
                }

                if (FechaHasta != null)
                {
                    correspondenciaItemViewModel.Filtros.Add(new KeyValueString { Key = "FechaHasta", Value = FechaHasta.Value.ToString("dd/MM/yyyy", CultureConfiguration.EsES) });
                    correspondenciaItemViewModel.Request.FechaHasta = FechaHasta.Value;
                }

                // Preset blocks run after the explicit dates and overwrite Request.FechaDesde and
                // FechaHasta. The setters keep dates and presets exclusive, so in practice at most
                // one source fills the range.
                if (MesActualSeleccionado)
                {
                    correspondenciaItemViewModel.Filtros.Add(new KeyValueString { Key = "MesActual", Value = "Mes Actual" });
                    correspondenciaItemViewModel.Request.FechaDesde = DateTime.Now.GetActualMonthBegin();
                    correspondenciaItemViewModel.Request.FechaHasta = DateTime.Now;
                }

                if (MesAnteriorSeleccionado)
                {
                    correspondenciaItemViewModel.Filtros.Add(new KeyValueString { Key = "MesAnterior", Value = "Mes Anterior" });
                    // Previous month is the only preset whose end comes from an extension method
                    // rather than the present moment.
                    correspondenciaItemViewModel.Request.FechaDesde = DateTime.Now.GetLastMonthBegin();
                    correspondenciaItemViewModel.Request.FechaHasta = DateTime.Now.GetLastMonthEnd();
                }

                if (Ultimos90DiasSeleccionado)
                {
                    correspondenciaItemViewModel.Filtros.Add(new KeyValueString { Key = "Ultimos90Dias", Value = "Últimos 90 días" });
                    correspondenciaItemViewModel.Request.FechaDesde = DateTime.Now.GetLast90DaysBegin();
                    correspondenciaItemViewModel.Request.FechaHasta = DateTime.Now;
                }

                if (AnioActualSeleccionado)
                {
                    correspondenciaItemViewModel.Filtros.Add(new KeyValueString { Key = "AnioActual", Value = "Año actual" });
                    correspondenciaItemViewModel.Request.FechaDesde = DateTime.Now.GetActualYearBegin();
                    correspondenciaItemViewModel.Request.FechaHasta = DateTime.Now;
                }

                // Amounts go out twice: as text with " €" appended for display, which replay
                // strips again, and as a decimal from ToDecimal for the request. Empty text adds
                // nothing and leaves Request.ImporteDesde unassigned.
                if (!string.IsNullOrEmpty(ImporteMinimo))
                {
                    correspondenciaItemViewModel.Filtros.Add(new KeyValueString { Key = "ImporteDesde", Value = ImporteMinimo + " €" });
                    correspondenciaItemViewModel.Request.ImporteDesde = ImporteMinimo.ToDecimal();
                }

                if (!string.IsNullOrEmpty(ImporteMaximo))
                {
                    correspondenciaItemViewModel.Filtros.Add(new KeyValueString { Key = "ImporteHasta", Value = ImporteMaximo + " €" });
                    correspondenciaItemViewModel.Request.ImporteHasta = ImporteMaximo.ToDecimal();
                }

                // Each enabled toggle adds a pair keyed by its enum name, which ActualizarFiltros
                // matches case by case, and adds its grouping to Request.Agrupacion. With no
                // toggle enabled, Agrupacion stays the empty list created above rather than null.
                // The label is the localized name lower-cased and passed through CapitalizeFirst.
                foreach (FilterCorrespondenciaTipoDuplicadoViewModel item in FiltrosPorTipoDuplicado)
                {
                    if (item.IsEnabled)
                    {
                        correspondenciaItemViewModel.Filtros.Add(new KeyValueString { Key = item.Agrupacion.ToString(), Value = item.Name.ToLower().CapitalizeFirst() });

                        correspondenciaItemViewModel.Request.Agrupacion.Add(item.Agrupacion);                      
                    }

                }

                // A newly applied filter set always starts the results at the first page.
                correspondenciaItemViewModel.Request.PaginaAMostrar = 1;

                // Closes this view model through the navigation service and passes the built
                // result back as its return value.
                await _navigationService.Close<CorrespondenciaItemViewModel>(this, correspondenciaItemViewModel);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }

        }

        /// <summary>
        /// Starts false, and each check below can only turn it on, so the button is enabled as soon
        /// as any single check passes. When the screen was opened with earlier filters it is
        /// enabled from the start, so even a fully cleared set can be applied and returned with no
        /// criteria.
        /// </summary>
        private bool CanApplyFilterExecute()
        {
            bool habilitarBotonAplicar = false;

            if (InputParameter != null && InputParameter.Filtros != null)
                habilitarBotonAplicar = true;

            // Resolved from the IoC container on every evaluation and used only for
            // ValidarImporte.
            ILocalizationService _localizationService = MvvmCross.Mvx.IoCProvider.Resolve<ILocalizationService>();
            // For example, a start date later than the end date does not pass this check, and
            // neither do equal dates because the comparison is strict; another criterion may still
            // enable the button.
            if (FechaDesde != null && FechaHasta != null)
            {
                if (FechaDesde < FechaHasta)
                {
                    habilitarBotonAplicar = true;
                }
            }
            if (FechaDesde != null && FechaHasta == null)
            {
                habilitarBotonAplicar = true;
            }
            if (FechaDesde == null && FechaHasta != null)
            {
                habilitarBotonAplicar = true;
            }

            // A single amount counts only when ValidarImporte accepts its text.
            if (!string.IsNullOrEmpty(ImporteMinimo) && _localizationService.ValidarImporte(ImporteMinimo))
            {
                habilitarBotonAplicar = true;
            }
            if (!string.IsNullOrEmpty(ImporteMaximo) && _localizationService.ValidarImporte(ImporteMaximo))
            {
                habilitarBotonAplicar = true;
            }

            if (!string.IsNullOrEmpty(ImporteMinimo) && !string.IsNullOrEmpty(ImporteMaximo))
            {
                if (ImporteMinimo.ToDouble() < ImporteMaximo.ToDouble())
                {
                    habilitarBotonAplicar = true;
                }
            }
            if (MesActualSeleccionado)
            {
                habilitarBotonAplicar = true;
            }
            if (MesAnteriorSeleccionado)
            {
                habilitarBotonAplicar = true;
            }
            if (Ultimos90DiasSeleccionado)
            {
                habilitarBotonAplicar = true;
            }
            if (AnioActualSeleccionado)
            {
                habilitarBotonAplicar = true;
            }
            // Any enabled grouping toggle is enough on its own.
            foreach (FilterCorrespondenciaTipoDuplicadoViewModel item in FiltrosPorTipoDuplicado)
            {
                if (item.IsEnabled)
                {
                    habilitarBotonAplicar = true;
                }
            }

            return habilitarBotonAplicar;
        }

        /// <summary>
        /// Created without a CanExecute predicate, so MvxCommand reports it as always executable
        /// and the RaiseCanExecuteChanged calls in the preset setters only make bindings re-query a
        /// true result.
        /// </summary>
        public IMvxCommand SetDefaultFiltersCommand => _SetDefaultFiltersCommand ?? (_SetDefaultFiltersCommand = new MvxCommand(() => SetDefaultFiltersExecute()));

        /// <summary>
        /// Clears every criterion but neither builds a result nor closes the screen. Errors are
        /// awaited through HandleTalvotixError and stay inside this method.
        /// </summary>
        private async void SetDefaultFiltersExecute()
        {
            try
            {
                InicializarFiltros();

                // A final refresh once the new grouping list and all cleared values are in place.
                ApplyFiltrosCommand.RaiseCanExecuteChanged();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        #endregion

        #region Datalayer

        /// <summary>
        /// Returns null; this screen's analytics are sent through RegistrarFiltrosFlat, which
        /// Initialize calls.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Tracks the screen state once per Initialize under fixed section and product names. The
        /// transaction id comes from the input's Flat data and is null when either the input or
        /// Flat is missing.
        /// </summary>
        private void RegistrarFiltrosFlat()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("buzon", "filtro", "", "", "", "")
                .WithProductName("buzon")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .Build());
        }

        #endregion
    }
}
