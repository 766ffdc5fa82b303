/*
 * Drives a multi-step wizard for changing the repayment mode of a credit card: pick a card, pick a
 * mode and, for the split-payment mode, a percentage and a minimum amount, then request a
 * server-side simulation. Initialize loads the eligible cards with their current mode and builds
 * the three mode options. Each step has a select command and a "next" command that sets a per-step
 * validated flag and opens the next collapsible section. The four Expanded properties collapse
 * each other so only one section is open. The validated flags feed
 * CanExecuteCambiarModalidadPagoCommand, which enables the final command only when the choice
 * differs from the card's current settings; that command navigates to a detail screen or an error
 * screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross;
using MvvmCross.Presenters.Hints;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TipoTarjeta = TorteZa.Core.Models.TipoTarjeta;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The wizard state lives entirely in this view model; Reset and the validated flags force the
    /// user to walk the later steps again whenever an earlier choice changes.
    /// </summary>
    public class CambioModalidadTarjetaViewModel : BaseReturnableWizardViewModel<CambioModalidadTarjetaViewModelArgs>
    {
        /// <summary>
        /// Bounds for the split-payment percentage; the Porcentaje setter clamps to them and the
        /// step buttons move by PorcentajeStep.
        /// </summary>
        public const int MaxPorcentaje = 50;
        public const int MinPorcentaje = 10;
        public const int PorcentajeStep = 1;
        /// <summary>
        /// Lowest minimum amount accepted by the final enable check; it also seeds the
        /// ImporteMinimo text field as "30".
        /// </summary>
        private const int MinImporte = 30;

        private string transactionId;

        protected override bool IsNonReturnableCheckpoint
        {
            get
            {
                return false;
            }
        }

        public override bool UsarAspaParaCancelar
        {
            get
            {
                return true;
            }
        }

        public CambioModalidadTarjetaViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // The Guid text is 36 characters, so taking the first 20 always succeeds.
                transactionId = Guid.NewGuid().ToString().Substring(0, 20);
                Title = GetLocalizedText("Title");
                IsBusy = true;
                // Opening the card section first also collapses every other section through the
                // TarjetaExpanded setter.
                TarjetaExpanded = true;
                await LoadTarjetas();
                // Tarjetas stays null when nothing came back or no card allowed a mode change, and
                // becomes an empty list when no eligible card had a readable current mode; both
                // cases show the alert and return to the root before CrearModalidades runs.
                if (Tarjetas == null || !Tarjetas.Any())
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("SinTarjetas"));
                    await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
                    return;
                }

                // Select card if passed as parameter
                if (InputParameter != null && !string.IsNullOrEmpty(InputParameter.TarjetaSeleccionada))
                {
                    // A card passed in by number is matched against the loaded list; if it was
                    // filtered out it is silently ignored and the user chooses manually.
                    var _tarjeta = Tarjetas.FirstOrDefault(x => x.Numero == InputParameter.TarjetaSeleccionada);
                    if (_tarjeta != null)
                    {
                        // Running both commands completes the card step on the user's behalf, so
                        // the wizard opens directly on the mode section.
                        await SeleccionarTarjetaCommand.ExecuteAsync(_tarjeta);
                        await SiguienteTarjetaCommand.ExecuteAsync(null);
                    }
                }

                // The mode options are built after the preselection because they do not depend on
                // the chosen card.
                CrearModalidades();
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
        /// Builds the three mode options shown in the mode step; their TipoModalidad values are
        /// what the selection, enable and request-mapping code compare against.
        /// </summary>
        private void CrearModalidades()
        {
            Modalidades = new List<CambioModalidadTarjetaModalidadViewModel>
            {
                new CambioModalidadTarjetaModalidadViewModel
                {
                    Nombre = GetLocalizedText("Fraccionado"),
                    Icono = "laf_icon_modalidad_fraccionado",
                    TipoModalidad = ModificarModalidadEnum.Fraccionado
                },
                new CambioModalidadTarjetaModalidadViewModel
                {
                    Nombre = GetLocalizedText("Diferida"),
                    Icono = "laf_icon_modalidad_diferido",
                    TipoModalidad = ModificarModalidadEnum.Diferido
                },
                new CambioModalidadTarjetaModalidadViewModel
                {
                    Nombre = GetLocalizedText("Inmediata"),
                    Icono = "laf_icon_modalidad_inmediato",
                    TipoModalidad = ModificarModalidadEnum.Inmediato
                }
            };
        }

        /// <summary>
        /// Fills Tarjetas in a pipeline: all of the user's cards, then only credit cards, then
        /// mapped items, then only those whose general info allows a mode change, then one
        /// extended-economic-data call per card to learn its current mode.
        /// </summary>
        private async Task LoadTarjetas()
        {
            var _tarjetasManager = Mvx.IoCProvider.Resolve<ITarjetaManager>();
            var listadoTarjetasCredito = new List<TarjetasItemViewModel>();
            var listadotarjetasResponse = await _tarjetasManager.GetMisTarjetas(true);
            if (listadotarjetasResponse != null && listadotarjetasResponse.Any())
            {
                // The list is already known to be non-null here, so the null-conditional never
                // short-circuits.
                var listadoTarjetasResponseCreditoDebito = listadotarjetasResponse?.Where(t => t.Tipo == TipoTarjeta.Credito).ToList();
                var listadoTarjetas = await _tarjetasManager.MappingTarjetas(listadoTarjetasResponseCreditoDebito);
                var tarjetasPermiteCambioModalidad = listadoTarjetas?.Where(t => t.InformacionGeneral.PermiteCambioModalidad);
                if (tarjetasPermiteCambioModalidad != null && tarjetasPermiteCambioModalidad.Any())
                {
                    foreach (var item in tarjetasPermiteCambioModalidad)
                    {
                        // The extended data is fetched card by card in sequence; a failing call is
                        // swallowed so one card cannot stop the whole list, and that card is
                        // simply left out.
                        GetDatosEconomicosAmpliadosResponse _datosAmpliados = null;
                        try
                        {
                            _datosAmpliados = await _tarjetasManager.GetDatosEconomicosAmpliados(item.Pan);
                        }
                        catch (Exception)
                        {
                        }
                        // The current mode arrives as text; a value that does not parse as an int,
                        // or an int outside the three handled cases, also leaves the card out, so
                        // every card in Tarjetas has DatosAmpliados set.
                        if (_datosAmpliados != null && int.TryParse(_datosAmpliados.ModalidadPago, out int modalidad))
                        {
                            switch ((TipoModalidadPagoTarjeta)modalidad)
                            {
                                case TipoModalidadPagoTarjeta.Inmediato:
                                    item.DatosAmpliados = new DatosAmpliados
                                    {
                                        TipoModalidad = ModificarModalidadEnum.Inmediato,
                                        TipoModalidadTitulo = GetLocalizedText("ModalidadPagoActual"),
                                    };
                                    listadoTarjetasCredito.Add(item);
                                    break;
                                case TipoModalidadPagoTarjeta.Diferido:
                                    item.DatosAmpliados = new DatosAmpliados
                                    {
                                        TipoModalidad = ModificarModalidadEnum.Diferido,
                                        TipoModalidadTitulo = GetLocalizedText("ModalidadPagoActual"),
                                    };
                                    listadoTarjetasCredito.Add(item);
                                    break;
                                case TipoModalidadPagoTarjeta.Fraccionado:
                                    // Only the split-payment mode carries a minimum amount and a
                                    // percentage; missing values become 0, which the final enable
                                    // check then treats as different from any valid choice.
                                    item.DatosAmpliados = new DatosAmpliados
                                    {
                                        TipoModalidad = ModificarModalidadEnum.Fraccionado,
                                        ImporteMinimo = new AmountViewModel((double)(_datosAmpliados.ReembolsoMinimo ?? 0), "€"),
                                        Porcentaje = _datosAmpliados.PorcentajeReembolso ?? 0,
                                        PorcentajeTitulo = GetLocalizedText("PorcentajePago"),
                                        ImporteTitulo = GetLocalizedText("ImporteMinimo"),
                                        TipoModalidadTitulo = GetLocalizedText("ModalidadPagoActual"),
                                    };
                                    listadoTarjetasCredito.Add(item);
                                    break;
                            }
                        }
                        _datosAmpliados = null;
                    }
                    // Assigned only inside this branch, so when no card allowed a mode change the
                    // previous value of Tarjetas is kept.
                    Tarjetas = listadoTarjetasCredito;
                }
            }
        }

        /// <summary>
        /// Clears the validated flags, step titles and confirmed amount so the later steps must be
        /// confirmed again; it does not clear the selected mode, the percentage or the amount text.
        /// </summary>
        private void Reset()
        {
            PorcentajeValidado = ImporteValidado = ModalidadValidada = Fraccionada = false;
            ModalidadTitulo = PorcentajeTitulo = string.Empty;
            ImporteSeleccionado = null;
        }


        #region Tarjeta

        private List<TarjetasItemViewModel> _tarjetas;
        public List<TarjetasItemViewModel> Tarjetas
        {
            get => _tarjetas;
            set => SetProperty(ref _tarjetas, value);
        }

        private TarjetasItemViewModel _TarjetaSeleccionada;
        public TarjetasItemViewModel TarjetaSeleccionada
        {
            get => _TarjetaSeleccionada;
            // SetProperty only notifies on change, but the title reset and the command refresh run
            // on every assignment.
            set
            {
                SetProperty(ref _TarjetaSeleccionada, value);
                TarjetaTitulo = string.Empty;
                SiguienteTarjetaCommand.RaiseCanExecuteChanged();
            }
        }

        private bool _TarjetaExpanded;
        public bool TarjetaExpanded
        {
            get => _TarjetaExpanded;
            // Opening this section closes the other three; closing it changes nothing else, which
            // keeps the setters from bouncing each other open.
            set
            {
                SetProperty(ref _TarjetaExpanded, value);
                if (value)
                {
                    ModalidadExpanded = ImporteExpanded = false;
                    PorcentajeExpanded = false;
                }
            }
        }

        private MvxAsyncCommand<TarjetasItemViewModel> seleccionarTarjetaCommand;
        public IMvxAsyncCommand<TarjetasItemViewModel> SeleccionarTarjetaCommand
        {
            get
            {
                // The command is created lazily and cached so bindings and RaiseCanExecuteChanged
                // always talk to the same instance.
                return seleccionarTarjetaCommand ?? (seleccionarTarjetaCommand = new MvxAsyncCommand<TarjetasItemViewModel>(async tarjeta => await ExecuteSeleccionarTarjetaCommand(tarjeta), tarjeta => CanExecuteSeleccionarTarjetaCommand(tarjeta)));
            }
        }

        private async Task ExecuteSeleccionarTarjetaCommand(TarjetasItemViewModel tarjeta)
        {
            // Comparison is by reference, so tapping the already selected item does nothing and
            // keeps the later steps intact.
            if (tarjeta != TarjetaSeleccionada)
            {
                TarjetaValidada = false;
                Reset();
                // Only one card is flagged as selected; items are matched by Numero, then the
                // tapped instance is flagged directly as well.
                foreach (var item in Tarjetas)
                {
                    if (item.Numero == tarjeta.Numero)
                    {
                        item.Seleccionada = true;
                    }
                    else
                    {
                        item.Seleccionada = false;
                    }
                }
                tarjeta.Seleccionada = true;
                TarjetaSeleccionada = tarjeta;

                // Sends analytics step 1 only when the selection actually changed.
                SeleccionarTarjetaAdobe();

            }
        }

        private bool CanExecuteSeleccionarTarjetaCommand(TarjetasItemViewModel tarjeta)
        {
            return tarjeta != null;
        }

        private MvxAsyncCommand _siguienteTarjetaCommand;
        public IMvxAsyncCommand SiguienteTarjetaCommand
        {
            get
            {
                return _siguienteTarjetaCommand ?? (_siguienteTarjetaCommand = new MvxAsyncCommand(async () => await ExecuteSiguienteTarjetaCommand(), () => CanExecuteSiguienteTarjetaCommand()));
            }
        }

        /// <summary>
        /// Confirms the card step: opens the mode section and builds the summary title from the
        /// card's current mode, for example "Fraccionado 20% " followed by the minimum amount's
        /// text for a split-payment card.
        /// </summary>
        private async Task ExecuteSiguienteTarjetaCommand()
        {
            try
            {
                ModalidadExpanded = true;
                TarjetaValidada = true;
                // DatosAmpliados is set for every card that reached Tarjetas, so this read relies
                // on the filtering in LoadTarjetas.
                if (TarjetaSeleccionada.DatosAmpliados.TipoModalidad == ModificarModalidadEnum.Fraccionado)
                {
                    TarjetaTitulo = $"{TarjetaSeleccionada.DatosAmpliados.TipoModalidad} {TarjetaSeleccionada.DatosAmpliados.Porcentaje}% {TarjetaSeleccionada.DatosAmpliados.ImporteMinimo}";
                }
                else
                {
                    TarjetaTitulo = $"{TarjetaSeleccionada.DatosAmpliados.TipoModalidad}";
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSiguienteTarjetaCommand()
        {
            return TarjetaSeleccionada != null;
        }

        private string _TarjetaTitulo;
        public string TarjetaTitulo
        {
            get => _TarjetaTitulo;
            set => SetProperty(ref _TarjetaTitulo, value);
        }

        private bool _TarjetaValidada;
        public bool TarjetaValidada
        {
            get => _TarjetaValidada;
            set
            {
                SetProperty(ref _TarjetaValidada, value);
                // Every flag that the final check reads refreshes that command so the confirm
                // button follows the wizard state.
                CambiarModalidadPagoCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion Tarjeta

        #region Modalidad

        private IList<CambioModalidadTarjetaModalidadViewModel> _modalidades;

        public IList<CambioModalidadTarjetaModalidadViewModel> Modalidades
        {
            get { return _modalidades; }
            set { SetProperty(ref _modalidades, value); }
        }

        private CambioModalidadTarjetaModalidadViewModel _modalidadSeleccionada;
        /// <summary>
        /// Changing the selected mode refreshes the mode "next" command, which needs a non-null
        /// selection.
        /// </summary>
        public CambioModalidadTarjetaModalidadViewModel ModalidadSeleccionada
        {
            get => _modalidadSeleccionada;
            set
            {
                SetProperty(ref _modalidadSeleccionada, value);
                SiguienteModalidadCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand<CambioModalidadTarjetaModalidadViewModel> _seleccionarModalidadCommand;
        public IMvxAsyncCommand<CambioModalidadTarjetaModalidadViewModel> SeleccionarModalidadCommand
        {
            get
            {
                return _seleccionarModalidadCommand ?? (_seleccionarModalidadCommand = new MvxAsyncCommand<CambioModalidadTarjetaModalidadViewModel>(async (CambioModalidadTarjetaModalidadViewModel modalidad) => await ExecuteSeleccionarModalidadCommand(modalidad), (CambioModalidadTarjetaModalidadViewModel modalidad) => CanExecuteSeleccionarModalidadCommand(modalidad)));
            }
        }

        /// <summary>
        /// Selecting a different mode resets all validated flags, including TarjetaValidada's
        /// companions, and marks exactly one option as selected by TipoModalidad.
        /// </summary>
        private async Task ExecuteSeleccionarModalidadCommand(CambioModalidadTarjetaModalidadViewModel modalidad)
        {
            try
            {
                if (ModalidadSeleccionada != modalidad)
                {
                    Reset();
                    foreach (var item in Modalidades)
                    {
                        item.Seleccionada = (item.TipoModalidad == modalidad.TipoModalidad);
                    }
                    modalidad.Seleccionada = true;
                    ModalidadSeleccionada = modalidad;

                    // Sends analytics step 2 only when the mode actually changed.
                    SeleccionarModalidadAdobe();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarModalidadCommand(CambioModalidadTarjetaModalidadViewModel modalidad)
        {
            return modalidad != null;
        }

        private MvxAsyncCommand _siguienteModalidadCommand;
        public IMvxAsyncCommand SiguienteModalidadCommand
        {
            get
            {
                return _siguienteModalidadCommand ?? (_siguienteModalidadCommand = new MvxAsyncCommand(async () => await ExecuteSiguienteModalidadCommand(), () => CanExecuteSiguienteModalidadCommand()));
            }
        }

        /// <summary>
        /// Confirms the mode step; for the split-payment mode it opens the percentage section,
        /// otherwise no section opens and the confirm command can be enabled straight away.
        /// </summary>
        private async Task ExecuteSiguienteModalidadCommand()
        {
            try
            {
                Fraccionada = ModalidadSeleccionada.TipoModalidad == ModificarModalidadEnum.Fraccionado;
                ModalidadValidada = true;
                ModalidadExpanded = false;
                PorcentajeExpanded = Fraccionada;
                // The title is the enum member name, for example "Diferido".
                ModalidadTitulo = ModalidadSeleccionada.TipoModalidad.ToString();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSiguienteModalidadCommand()
        {
            return ModalidadSeleccionada != null;
        }

        private bool _modalidadExpanded;
        public bool ModalidadExpanded
        {
            get => _modalidadExpanded;
            set
            {
                SetProperty(ref _modalidadExpanded, value);
                if (value)
                {
                    // Opening the mode section closes the other three.
                    ImporteExpanded = PorcentajeExpanded = false;
                    TarjetaExpanded = false;
                }
            }
        }

        private bool _fraccionada;
        public bool Fraccionada
        {
            get => _fraccionada;
            set
            {
                SetProperty(ref _fraccionada, value);
            }
        }

        private bool _ModalidadValidada;
        public bool ModalidadValidada
        {
            get => _ModalidadValidada;
            set
            {
                SetProperty(ref _ModalidadValidada, value);
                CambiarModalidadPagoCommand.RaiseCanExecuteChanged();
            }
        }

        private string _ModalidadTitulo;
        public string ModalidadTitulo
        {
            get => _ModalidadTitulo;
            set => SetProperty(ref _ModalidadTitulo, value);
        }

        #endregion Modalidad

        #region Porcentaje
        private int _porcentaje = MinPorcentaje;
        /// <summary>
        /// Any value is clamped into 10..50 before it is stored, for example 55 becomes 50 and 5
        /// becomes 10.
        /// </summary>
        public int Porcentaje
        {
            get => _porcentaje;
            set
            {
                if (value < MinPorcentaje)
                {
                    SetProperty(ref _porcentaje, MinPorcentaje);
                }
                else if (value > MaxPorcentaje)
                {
                    SetProperty(ref _porcentaje, MaxPorcentaje);
                }
                else
                {
                    SetProperty(ref _porcentaje, value);
                }
                // Any change, even a clamped or unchanged one, un-confirms the percentage step and
                // refreshes the step buttons and the percentage "next" command.
                PorcentajeValidado = false;
                IncrementarPorcentajeCommand.RaiseCanExecuteChanged();
                ReducirPorcentajeCommand.RaiseCanExecuteChanged();
                SiguientePorcentajeCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand _incrementearPorcentajeCommand;
        public IMvxCommand IncrementarPorcentajeCommand
        {
            get
            {
                return _incrementearPorcentajeCommand ?? (_incrementearPorcentajeCommand = new MvxCommand(() => ExecuteIncrementarPorcentajeCommand(), () => CanExecuteIncrementarPorcentajeCommand()));
            }
        }

        private void ExecuteIncrementarPorcentajeCommand()
        {
            Porcentaje += PorcentajeStep;
        }

        /// <summary>
        /// Enabled while at most 49, so one step up never exceeds 50.
        /// </summary>
        private bool CanExecuteIncrementarPorcentajeCommand()
        {
            return Porcentaje <= MaxPorcentaje - 1;
        }

        private IMvxCommand _reducirPorcentajeCommand;
        public IMvxCommand ReducirPorcentajeCommand
        {
            get
            {
                return _reducirPorcentajeCommand ?? (_reducirPorcentajeCommand = new MvxCommand(() => ExecuteReducirPorcentajeCommand(), () => CanExecuteReducirPorcentajeCommand()));
            }
        }

        private void ExecuteReducirPorcentajeCommand()
        {
            Porcentaje -= PorcentajeStep;
        }

        /// <summary>
        /// Enabled while at least 11, so one step down never goes below 10.
        /// </summary>
        private bool CanExecuteReducirPorcentajeCommand()
        {
            return Porcentaje >= MinPorcentaje + 1;
        }

        /// <summary>
        /// Labels for the ends of the percentage control, for example "10%" and "50%".
        /// </summary>
        public string PorcentajeMinStr => $"{MinPorcentaje}%";

        public string PorcentajeMaxStr => $"{MaxPorcentaje}%";

        private bool _PorcentajeExpanded;
        public bool PorcentajeExpanded
        {
            get => _PorcentajeExpanded;
            set
            {
                SetProperty(ref _PorcentajeExpanded, value);
                if (value)
                {
                    // Opening the percentage section closes the other three.
                    ModalidadExpanded = ImporteExpanded = false;
                    TarjetaExpanded = false;
                }
            }
        }

        private bool _PorcentajeValidado;
        public bool PorcentajeValidado
        {
            get => _PorcentajeValidado;
            set
            {
                SetProperty(ref _PorcentajeValidado, value);
                CambiarModalidadPagoCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _siguientePorcentajeCommand;
        public IMvxAsyncCommand SiguientePorcentajeCommand
        {
            get
            {
                return _siguientePorcentajeCommand ?? (_siguientePorcentajeCommand = new MvxAsyncCommand(async () => await ExecutesiguientePorcentajeCommand(), () => CanExecutesiguientePorcentajeCommand()));
            }
        }
        /// <summary>
        /// Confirms the percentage and opens the amount section, which closes the percentage
        /// section through the ImporteExpanded setter.
        /// </summary>
        private async Task ExecutesiguientePorcentajeCommand()
        {
            try
            {
                PorcentajeValidado = true;
                ImporteExpanded = true;
                PorcentajeTitulo = $"{Porcentaje}%";
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecutesiguientePorcentajeCommand()
        {
            // Always true while the setter clamps, so the percentage "next" command is effectively
            // always enabled.
            return Porcentaje >= MinPorcentaje && Porcentaje <= MaxPorcentaje;
        }

        private string _PorcentajeTitulo;
        public string PorcentajeTitulo
        {
            get => _PorcentajeTitulo;
            set => SetProperty(ref _PorcentajeTitulo, value);
        }

        #endregion Porcentaje

        #region Importe
        /// <summary>
        /// Kept as raw text from the input field; it is parsed only when confirmed and in the final
        /// enable check.
        /// </summary>
        private string _importeMinimo = MinImporte.ToString();
        public string ImporteMinimo
        {
            get => _importeMinimo;
            set
            {
                SetProperty(ref _importeMinimo, value);
                // Editing the amount un-confirms the amount step, which disables the final command
                // until "next" is pressed again.
                ImporteValidado = false;
                SiguienteImporteCommand.RaiseCanExecuteChanged();
            }
        }

        private bool _ImporteExpanded;
        public bool ImporteExpanded
        {
            get => _ImporteExpanded;
            set
            {
                SetProperty(ref _ImporteExpanded, value);
                if (value)
                {
                    // Opening the amount section closes the other three.
                    ModalidadExpanded = PorcentajeExpanded = false;
                    TarjetaExpanded = false;
                }
            }
        }

        private bool _ImporteValidado;
        public bool ImporteValidado
        {
            get => _ImporteValidado;
            set
            {
                SetProperty(ref _ImporteValidado, value);
                CambiarModalidadPagoCommand.RaiseCanExecuteChanged();
            }
        }
        private AmountViewModel _ImporteSeleccionado;
        public AmountViewModel ImporteSeleccionado
        {
            get => _ImporteSeleccionado;
            set
            {
                SetProperty(ref _ImporteSeleccionado, value);
            }
        }

        private IMvxAsyncCommand _siguienteImporteCommand;
        public IMvxAsyncCommand SiguienteImporteCommand
        {
            get
            {
                return _siguienteImporteCommand ?? (_siguienteImporteCommand = new MvxAsyncCommand(async () => await ExecuteSiguienteImporteCommand(), () => CanExecuteSiguienteImporteCommand()));
            }
        }
        private async Task ExecuteSiguienteImporteCommand()
        {
            try
            {
                ImporteValidado = true;
                ImporteExpanded = false;
                ImporteSeleccionado = new AmountViewModel(ImporteMinimo.ToDouble(), "€");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSiguienteImporteCommand()
        {
            // Only checks that some text is present; range and int-format checks are left to
            // CanExecuteCambiarModalidadPagoCommand.
            return !string.IsNullOrEmpty(ImporteMinimo);
        }
        #endregion Importe

        private IMvxAsyncCommand _cambiarModalidadPagoCommand;
        public IMvxAsyncCommand CambiarModalidadPagoCommand
        {
            get
            {
                return _cambiarModalidadPagoCommand ?? (_cambiarModalidadPagoCommand = new MvxAsyncCommand(async () => await ExecuteCambiarModalidadPagoCommand(), () => CanExecuteCambiarModalidadPagoCommand()));
            }
        }
        /// <summary>
        /// Asks the server to simulate the change and routes to the detail or error screen with the
        /// outcome; IsBusy is cleared in finally on every path.
        /// </summary>
        private async Task ExecuteCambiarModalidadPagoCommand()
        {
            try
            {
                IsBusy = true;

                var _docManager = Mvx.IoCProvider.Resolve<ITarjetasDocumentosManager>();
                // The card's INE document info is fetched first because the request needs its flag
                // and the detail screen receives the whole response.
                var getInfoDocumentoIneTarjetaResponse = await _docManager.GetInfoDocumentoIne(TarjetaSeleccionada.Numero);

                var _operatoriaManager = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>();

                // The INE flag is read with .Value, so a response without it throws and ends in
                // the catch below.
                var _requestSimularCambioModalidad = new SimularCambioModalidadPagoV2Request 
                {
                    IndicadorDocumentoINE = getInfoDocumentoIneTarjetaResponse.INECambioModalidaPago.Value,
                    ModalidadPago = GetModalidadSeleccionada(),
                    NombreCreador = App.Usuario.NombreCompleto
                };
                // Carries the chosen mode and card to the detail screen; amount and percentage are
                // added only for the split-payment mode.
                var _nuevaModalidad = new CambioModalidadTarjetaListItemViewModel
                {
                    TipoModalidad = ModalidadSeleccionada.TipoModalidad,
                    Nombre = TarjetaSeleccionada.Nombre,
                    Numero = TarjetaSeleccionada.Numero,
                    TarjetaSeleccionada = TarjetaSeleccionada
                };

                if (ModalidadSeleccionada.TipoModalidad == ModificarModalidadEnum.Fraccionado)
                {
                    // The enable check above already required ImporteMinimo to parse as an int.
                    // The AmountValue read two lines below relies on that check, because a null
                    // here would throw into HandleTalvotixError.
                    _nuevaModalidad.ImporteMinimo = int.TryParse(ImporteMinimo, out int importe) ? new AmountViewModel(importe, "€") : null;
                    _nuevaModalidad.Porcentaje = Porcentaje;
                    // Convert.ToDecimal turns the amount into the decimal the request expects, for
                    // example 60 becomes 60m.
                    _requestSimularCambioModalidad.ImporteMinimo = Convert.ToDecimal(_nuevaModalidad.ImporteMinimo.AmountValue);
                    _requestSimularCambioModalidad.Porcentaje = Porcentaje;

                }
                var _response = await _operatoriaManager.SimularCambioModalidadPagoV2(TarjetaSeleccionada?.Numero, _requestSimularCambioModalidad);

                // A missing response and a rejected one both go to the error screen; with a null
                // response the message is null too.
                if (_response == null || _response.Rejected)
                {
                    var args = new CambioModalidadTarjetaErrorViewModelArgs
                    {
                        MensajeError = _response?.RejectedMessage
                    };
                    await _navigationService.Navigate<CambioModalidadTarjetaErrorViewModel, CambioModalidadTarjetaErrorViewModelArgs>(args);
                }
                else
                {
                    // The operation id from the simulation is passed on so the detail screen can
                    // continue the same operation.
                    var args = new CambioModalidadTarjetaDetalleViewModelArgs
                    {
                        Flat = InputParameter?.Flat,
                        ModalidadTarjeta = _nuevaModalidad,
                        InfoDocumentoIneTarjetaResponse = getInfoDocumentoIneTarjetaResponse,
                        IdOperacion = _response.IdOperacion
                    };
                    await _navigationService.Navigate<CambioModalidadTarjetaDetalleViewModel, CambioModalidadTarjetaDetalleViewModelArgs>(args);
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
        /// Enables the final command only when the card and mode steps are confirmed and the choice
        /// differs from the card's current settings.
        /// </summary>
        private bool CanExecuteCambiarModalidadPagoCommand()
        {
            if (TarjetaValidada && ModalidadValidada)
            {
                if (ModalidadSeleccionada.TipoModalidad == ModificarModalidadEnum.Fraccionado)
                {
                    if (ModalidadValidada && ImporteValidado)
                    {
                        // For the split-payment mode the amount must be an int of at least 30 and
                        // the percentage within 10..50.
                        if (!int.TryParse(ImporteMinimo, out int importe) || importe < MinImporte || Porcentaje < MinPorcentaje || Porcentaje > MaxPorcentaje)
                        {
                            return false;
                        }
                        else
                        {
                            // If the card is already split-payment, a change of amount or
                            // percentage is enough; for example current 20% with 50 and a choice
                            // of 20% with 60 returns true here.
                            if (TarjetaSeleccionada.DatosAmpliados.TipoModalidad == ModalidadSeleccionada.TipoModalidad && (TarjetaSeleccionada.DatosAmpliados.ImporteMinimo == null || TarjetaSeleccionada.DatosAmpliados.ImporteMinimo.AmountValue != importe || TarjetaSeleccionada.DatosAmpliados.Porcentaje != Porcentaje))
                            {
                                return true;
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                // Reached for non-split modes and for a split choice on a card that is not split
                // or has identical values; enabled only when the mode itself differs, so the same
                // split values give false.
                if (TarjetaSeleccionada.DatosAmpliados.TipoModalidad != ModalidadSeleccionada.TipoModalidad)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Maps the UI mode to the contract mode sent in the request; any value other than split or
        /// deferred maps to immediate.
        /// </summary>
        private TipoModalidadPagoTarjeta GetModalidadSeleccionada()
        {
            if (ModalidadSeleccionada.TipoModalidad == ModificarModalidadEnum.Fraccionado)
            {
                return TipoModalidadPagoTarjeta.Fraccionado;
            }
            else if (ModalidadSeleccionada.TipoModalidad == ModificarModalidadEnum.Diferido)
            {
                return TipoModalidadPagoTarjeta.Diferido;
            }
            else
            {
                return TipoModalidadPagoTarjeta.Inmediato;
            }
        }

        /// <summary>
        /// Supplies no data layer; this screen reports its analytics steps through the TrackState
        /// calls below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Tracks wizard step 1 with status "iniciado"; origin and transaction id come from the
        /// optional Flat input and are null when it is absent.
        /// </summary>
        void SeleccionarTarjetaAdobe()
        {
            TrackState(new DataLayerBuilder()
                   .WithSubsections(
                       "tarjetas",
                       "cambiar modalidad de pago",
                       "1 seleccion cartera",
                       "",
                       "",
                       ""
                   )
                   .WithProductType("tarjetas")
                   .WithProductName(TarjetaSeleccionada?.Nombre)
                   .WithProcessStep("1")
                   .WithProcessType("operativa cliente")
                   .WithProcessName("cambio modalidad pago")
                   .WithProcessStatus("iniciado")
                   .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                   .WithTransactionID(InputParameter?.Flat?.TransactionId)
                   .WithEvent(1, InputParameter?.Flat?.TransactionId)
                   .Build());
        }

        /// <summary>
        /// Tracks wizard step 2 with status "en curso", using the same product name and transaction
        /// fields as step 1.
        /// </summary>
        void SeleccionarModalidadAdobe()
        {
            TrackState(new DataLayerBuilder()
                   .WithSubsections(
                       "tarjetas",
                       "cambiar modalidad de pago",
                       "2 seleccion orden",
                       "",
                       "",
                       ""
                   )
                   .WithProductType("tarjetas")
                   .WithProductName(TarjetaSeleccionada?.Nombre)
                   .WithProcessStep("2")
                   .WithProcessType("operativa cliente")
                   .WithProcessName("cambio modalidad pago")
                   .WithProcessStatus("en curso")
                   .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                   .WithTransactionID(InputParameter?.Flat?.TransactionId)
                   .WithEvent(2, InputParameter?.Flat?.TransactionId)
                   .Build());
        }
    }
}
