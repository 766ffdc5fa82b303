/*
 * Drives a multi-step screen where the user picks one of their cards and adjusts its monthly
 * credit, daily purchase and daily cash-machine limits before going on to a detail view model.
 * Initialize loads the cards. Choosing a card loads its current limits, plus the allowed minimum,
 * maximum and step from the card manager, into three parallel groups of properties. Each group is
 * changed with plus and minus commands or by a slider, and its Siguiente command marks it
 * validated and opens the next accordion section. Once any group is validated, ModificarCommand
 * packs all groups with the selected card and the analytics data and navigates to
 * ModificarLimitesDetalleViewModel.
 */
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using TorteZa.Core.Models;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using TorteZa.Core.Services;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Presenters;
using MvvmCross;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Receives ModificarLimitesViewModelArgs as InputParameter: its NumeroTarjeta preselects a
    /// card, and its Flat carries the analytics data through to the detail screen.
    /// </summary>
    public class ModificarLimitesViewModel : BaseWizardViewModel<ModificarLimitesViewModelArgs>
    {
        /// <summary>
        /// Used by LoadLimites to read the limit restrictions of the selected card; LoadTarjetas
        /// resolves its own instance from the IoC container instead.
        /// </summary>
        readonly ITarjetaManager _tarjetaManager;
        /// <summary>
        /// Analytics data for the whole process. It is set once in Initialize, filled with the
        /// product name by RegistrarInicioAdobe and handed to the detail screen by
        /// ModificarCommand.
        /// </summary>
        PropiedadesFlat _flat;
        public ModificarLimitesViewModel(ITarjetaManager tarjetaManager)
        {
            _tarjetaManager = tarjetaManager;
        }

        /// <summary>
        /// Keeps IsBusy true while the cards load, and the finally block clears it even when
        /// loading throws. Unlike the other handlers in this class, this one calls
        /// HandleTalvotixError with true as a second argument.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                await LoadTarjetas();
                // With no cards, the user sees the shared SinTarjetas alert and is sent back to
                // the root presentation; the lines after this block still run.
                if(Tarjetas == null || !Tarjetas.Any()) 
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("SinTarjetas"), "", "OK");
                    await _navigationService.ChangePresentation(new RootViewPresentationHint(), CancellationToken.None);
                }
                // Falls back to a new PropiedadesFlat with ProcessOrigin "menu operativas" when no
                // args or no Flat were passed. After this line _flat is never null, which
                // RegistrarInicioAdobe needs because it writes ProductName without a null check.
                _flat = InputParameter?.Flat??new PropiedadesFlat{ ProcessOrigin = "menu operativas"};
                // Runs after LoadTarjetas, so the product name reported is the preselected card's
                // name, or null when the user still has to pick one.
                RegistrarInicioAdobe();
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Fills Tarjetas from the manager's card list mapped to item view models, then either
        /// preselects the card named by InputParameter.NumeroTarjeta or opens the card list. When
        /// the list or its mapping is null or empty, Tarjetas stays unset and Initialize treats
        /// that as having no cards.
        /// </summary>
        private async Task LoadTarjetas()
        {
            var _tarjetasManager = Mvx.IoCProvider.Resolve<ITarjetaManager>();
            var misTarjetas = await _tarjetasManager.GetMisTarjetas(true);
            if (misTarjetas != null && misTarjetas.Any())
            {
                // The raw cards are mapped into TarjetasItemViewModel items, which are what the
                // list binds to and what the commands receive.
                var misTarjetasVisuales = await _tarjetasManager.MappingTarjetas(misTarjetas.ToList());
                if (misTarjetasVisuales != null && misTarjetasVisuales.Any())
                {
                    Tarjetas = misTarjetasVisuales;
                    if (!string.IsNullOrEmpty(InputParameter?.NumeroTarjeta))
                    {
                        // Matches on Numero; if several items share a number, the first one wins.
                        var tarjeta = misTarjetasVisuales.Where(t => t.Numero == InputParameter.NumeroTarjeta).FirstOrDefault();
                        if (tarjeta != null)
                        {
                            // Takes the same path as a user tap, which loads the limits, then
                            // opens the first limit section. TarjetasEnabled is then cleared, so
                            // the list is disabled with the preselected card in place.
                            await SeleccionarTarjetaCommand.ExecuteAsync(tarjeta);
                            await SiguienteTarjetaCommand.ExecuteAsync();
                            TarjetasEnabled = false;
                        }
                        else
                        {
                            // A number that matches no card falls back to a manual choice: the
                            // list is opened and enabled.
                            TarjetasExpanded = true;
                            TarjetasEnabled = true;
                        }
                    }
                    else
                    {
                        // No card was requested, so the user picks one from the open list.
                        TarjetasExpanded = true;
                        TarjetasEnabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Needs TarjetaSeleccionada set. For each limit kind it reads the current value from the
        /// card's InformacionGeneral and the minimum, maximum and step from the restrictions. It
        /// then derives the slider step count and position, and starts the new limit at the current
        /// value. The credit group is filled only for CREDITO cards; the purchase and cash-machine
        /// groups are filled for every card.
        /// </summary>
        private async Task LoadLimites()
        {
            var restriccionesLimite = await _tarjetaManager.ObtenerRestriccionesCambiarLimitesTarjeta(TarjetaSeleccionada.Numero);
            // Only credit cards get the monthly credit group; for other cards MostrarLimiteCredito
            // stays false, as set during card selection.
            if (TarjetaSeleccionada.Tipo == TipoTarjeta.CREDITO)
            {
                TituloCredito = GetLocalizedText("MensualCredito");
                // The label is the localized LimiteActual prefix followed by the amount, as
                // AmountViewModel converts it to text.
                LimiteActualCreditoStr = $"{GetLocalizedText("LimiteActual")}: {new AmountViewModel(Convert.ToDouble(TarjetaSeleccionada.InformacionGeneral.LimiteMensual), "€") }";
                LimiteMaximoCredito = new AmountViewModel(Convert.ToDouble(restriccionesLimite?.LimiteMensualMaximo), "€");                                
                LimiteMinimoCredito = new AmountViewModel(Convert.ToDouble(restriccionesLimite?.LimiteMensualMinimo), "€");
                LimiteMultiploCredito = Convert.ToDouble(restriccionesLimite.LimiteMensualMultiplo);
                LimiteActualCredito = new AmountViewModel(Convert.ToDouble(TarjetaSeleccionada.InformacionGeneral.LimiteMensual), "€");
                MostrarLimiteCredito = true;
                var numero = LimiteMaximoCredito?.AmountValue - LimiteMinimoCredito?.AmountValue;
                var denominador = LimiteMultiploCredito;
                // Number of whole steps between minimum and maximum. The cast truncates, so min
                // 100, max 1000 and step 200 give 4.5 and then 4.
                StepsCredito = (int)(numero / denominador);
                // Maps the current limit to a slider position in percent. Example: min 600, max
                // 3000, step 300, current 1200 gives StepsCredito 8 and (100 / 8) * ((1200 - 600) /
                // 300) = 25.
                CurrentStepsCredito = (100d / StepsCredito) * ((LimiteActualCredito.AmountValue - LimiteMinimoCredito.AmountValue) / LimiteMultiploCredito);
                // Setting CurrentStepsCredito ran its setter, which overwrote NuevoLimiteCredito.
                // This line resets the new limit to the current one, so the section opens
                // unchanged and SiguienteCreditoCommand stays disabled.
                NuevoLimiteCredito = new AmountViewModel(Convert.ToDouble(TarjetaSeleccionada.InformacionGeneral.LimiteMensual), "€");
            }

            // The purchase and cash-machine groups repeat the credit group's steps for any card
            // type.
            TituloCompras = GetLocalizedText("MensualCompras");
            LimiteActualComprasStr = $"{GetLocalizedText("LimiteActual")}: {new AmountViewModel(Convert.ToDouble(TarjetaSeleccionada.InformacionGeneral.LimiteDiarioCompras), "€")}";
            LimiteMaximoCompras = new AmountViewModel(Convert.ToDouble(restriccionesLimite?.LimiteDiarioComprasMaximo), "€");                                
            LimiteMinimoCompras = new AmountViewModel(Convert.ToDouble(restriccionesLimite?.LimiteDiarioComprasMinimo), "€");
            LimiteMultiploCompras = Convert.ToDouble(restriccionesLimite.LimiteDiarioComprasMultiplo);
            LimiteActualCompras = new AmountViewModel(Convert.ToDouble(TarjetaSeleccionada.InformacionGeneral.LimiteDiarioCompras), "€");
            MostrarLimiteCompras = true;
            var numeroCompras = LimiteMaximoCompras?.AmountValue - LimiteMinimoCompras?.AmountValue;
            var denominadorCompras = LimiteMultiploCompras;
            StepsCompras = (int)(numeroCompras / denominadorCompras);
            // Same slider position formula as for credit. Example: min 100, max 1000, step 100,
            // current 500 gives StepsCompras 9 and (100 / 9) * ((500 - 100) / 100) ≈ 44.4.
            CurrentStepsCompras = (100d / StepsCompras) * ((LimiteActualCompras.AmountValue - LimiteMinimoCompras.AmountValue) / LimiteMultiploCompras);
            // Comes after the CurrentStepsCompras assignment for the same reason as in the credit
            // group: the new limit must start equal to the current one.
            NuevoLimiteCompras = new AmountViewModel(Convert.ToDouble(TarjetaSeleccionada.InformacionGeneral.LimiteDiarioCompras), "€");

            TituloCajeros = GetLocalizedText("MensualCajeros");
            LimiteActualCajerosStr = $"{GetLocalizedText("LimiteActual")}: {new AmountViewModel(Convert.ToDouble(TarjetaSeleccionada.InformacionGeneral.LimiteDiarioCajero), "€") }";
            LimiteMaximoCajeros = new AmountViewModel(Convert.ToDouble(restriccionesLimite?.LimiteDiarioCajeroMaximo), "€");                                
            LimiteMinimoCajeros = new AmountViewModel(Convert.ToDouble(restriccionesLimite?.LimiteDiarioCajeroMinimo), "€");
            LimiteMultiploCajeros = Convert.ToDouble(restriccionesLimite.LimiteDiarioCajeroMultiplo);
            LimiteActualCajeros = new AmountViewModel(Convert.ToDouble(TarjetaSeleccionada.InformacionGeneral.LimiteDiarioCajero), "€");
            MostrarLimiteCajeros = true;
            var numeroCajeros = LimiteMaximoCajeros?.AmountValue - LimiteMinimoCajeros?.AmountValue;
            var denominadorCajeros = LimiteMultiploCajeros;
            StepsCajeros = (int)(numeroCajeros / denominadorCajeros);
            // Same slider position formula. Example: min 50, max 600, step 50, current 300 gives
            // StepsCajeros 11 and (100 / 11) * ((300 - 50) / 50) ≈ 45.5.
            CurrentStepsCajeros = (100d / StepsCajeros) * ((LimiteActualCajeros.AmountValue - LimiteMinimoCajeros.AmountValue) / LimiteMultiploCajeros);
            // Resets the cash-machine new limit after the CurrentStepsCajeros setter has rewritten
            // it, so the section starts unchanged.
            NuevoLimiteCajeros = new AmountViewModel(Convert.ToDouble(TarjetaSeleccionada.InformacionGeneral.LimiteDiarioCajero), "€");
        }

        #region "TARJETAS"

        private List<TarjetasItemViewModel> _tarjetas;

        /// <summary>
        /// Card items shown to the user; in this class it is assigned only by LoadTarjetas.
        /// </summary>
        public List<TarjetasItemViewModel> Tarjetas
        {
            get { return _tarjetas; }
            set { SetProperty(ref _tarjetas, value); }
        }

        private TarjetasItemViewModel _tarjetaSeleccionada;

        /// <summary>
        /// Besides its own change notice, the setter refreshes the section counters, which depend
        /// on card type, and the can-execute state of SiguienteTarjetaCommand and ModificarCommand.
        /// </summary>
        public TarjetasItemViewModel TarjetaSeleccionada
        {
            get { return _tarjetaSeleccionada; }
            set
            {
                SetProperty(ref _tarjetaSeleccionada, value);
                RaisePropertyChanged(() => ContadorComprasDiarias);
                RaisePropertyChanged(() => ContadorCajeros);
                SiguienteTarjetaCommand.RaiseCanExecuteChanged();
                ModificarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Created lazily on first read and then cached; the can-execute check only rejects a null
        /// card.
        /// </summary>
        public IMvxAsyncCommand<TarjetasItemViewModel> SeleccionarTarjetaCommand => seleccionarTarjetaCommand ??= new MvxAsyncCommand<TarjetasItemViewModel>(async (tarjeta) => 
                        await ExecuteSeleccionarTarjetaCommand(tarjeta), (tarjeta) => CanExecuteSeleccionarTarjetaCommand(tarjeta));

        private IMvxAsyncCommand<TarjetasItemViewModel> seleccionarTarjetaCommand;

        /// <summary>
        /// Choosing the card that is already selected does nothing, so its edited limits and
        /// validated sections are kept.
        /// </summary>
        private async Task ExecuteSeleccionarTarjetaCommand(TarjetasItemViewModel tarjeta)
        {
            try
            {
                if (TarjetaSeleccionada != tarjeta)
                {
                    // Hidden first so that a non-credit card doesn't show the previous credit
                    // card's section; LoadLimites turns it back on only for CREDITO.
                    MostrarLimiteCredito = false;
                    // Items are marked by number rather than by reference, so only items whose
                    // Numero matches stay marked.
                    foreach (var tarjetaItemViewModel in Tarjetas)
                    {
                        tarjetaItemViewModel.Seleccionada = tarjetaItemViewModel.Numero == tarjeta.Numero;
                    }
                    
                    tarjeta.Seleccionada = true;
                    // Must be set before LoadLimites, which reads the number, type and
                    // InformacionGeneral from TarjetaSeleccionada.
                    TarjetaSeleccionada = tarjeta;
                    await LoadLimites();
                    // After switching cards, each section has to be validated again, and packages
                    // built by an earlier ModificarCommand run are dropped.
                    LimiteCajerosValidado = LimiteComprasValidado = LimiteCreditoValidado = false;
                    LimiteCredito = null;
                    LimiteCompras = null;
                    LimiteCajeros = null;
                }
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception);
            }
        }

        private bool CanExecuteSeleccionarTarjetaCommand(TarjetasItemViewModel tarjeta) => tarjeta != null;

        private bool _tarjetasExpanded;
        /// <summary>
        /// Accordion flag: opening the card list closes the three limit sections. The sections only
        /// cascade when set to true, and each closed section is set to false, so these mutual
        /// setters don't recurse.
        /// </summary>
        public bool TarjetasExpanded
        {
            get { return _tarjetasExpanded; }
            set
            {
                SetProperty(ref _tarjetasExpanded, value);
                if (value)
                {
                    LimiteCreditoExpanded = LimiteComprasExpanded = LimiteCajerosExpanded = false;
                }
            }
        }

        private bool _tarjetasEnabled;
        /// <summary>
        /// Cleared by LoadTarjetas when a card was preselected from the input arguments, and set to
        /// true otherwise.
        /// </summary>
        public bool TarjetasEnabled
        {
            get { return _tarjetasEnabled; }
            set { SetProperty(ref _tarjetasEnabled, value); }
        }

        public IMvxAsyncCommand SiguienteTarjetaCommand => _siguienteTarjetaCommand ??= new MvxAsyncCommand(async () => 
                        await ExecuteSiguienteTarjetaCommand(), () => CanExecuteSiguienteTarjetaCommand());

        private IMvxAsyncCommand _siguienteTarjetaCommand;

        /// <summary>
        /// Opens the first limit section for the chosen card: credit for CREDITO cards, purchases
        /// otherwise. Opening it collapses the card list through the Expanded setters.
        /// </summary>
        private async Task ExecuteSiguienteTarjetaCommand()
        {
            try
            {
                IsBusy = true;
                if (TarjetaSeleccionada.Tipo == TipoTarjeta.CREDITO)
                {
                    LimiteCreditoExpanded = true;
                }
                else
                {
                    LimiteComprasExpanded = true;
                }
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Re-evaluated whenever TarjetaSeleccionada changes, so the button enables as soon as a
        /// card is chosen.
        /// </summary>
        private bool CanExecuteSiguienteTarjetaCommand() => TarjetaSeleccionada != null;

        #endregion

        #region "LIMITE TARJETA CREDITO MENSUAL"

        /// <summary>
        /// Package of the credit section built by ModificarCommand; it is reset to null when the
        /// card changes.
        /// </summary>
        private LimiteTarjetaCredito _LimiteCredito;
        public LimiteTarjetaCredito LimiteCredito
        {
            get => _LimiteCredito;
            set => SetProperty(ref _LimiteCredito, value);
        }

        private string _TituloCredito;
        public string TituloCredito
        {
            get => _TituloCredito;
            set => SetProperty(ref _TituloCredito, value);
        }

        private string _LimiteActualCreditoStr;
        public string LimiteActualCreditoStr
        {
            get => _LimiteActualCreditoStr;
            set => SetProperty(ref _LimiteActualCreditoStr, value);
        }

        private AmountViewModel _LimiteActualCredito;
        public AmountViewModel LimiteActualCredito
        {
            get => _LimiteActualCredito;
            set => SetProperty(ref _LimiteActualCredito, value);
        }

        /// <summary>
        /// Value being edited. Each change refreshes the plus, minus and next commands, whose
        /// checks compare it with the bounds and with the current limit.
        /// </summary>
        private AmountViewModel _NuevoLimiteCredito;
        public AmountViewModel NuevoLimiteCredito
        {
            get => _NuevoLimiteCredito;
            set 
            { 
                SetProperty(ref _NuevoLimiteCredito, value); 
                MasCreditoCommand.RaiseCanExecuteChanged();
                MenosCreditoCommand.RaiseCanExecuteChanged();
                SiguienteCreditoCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Count of whole steps from minimum to maximum, set by LoadLimites.
        /// </summary>
        private int _Steps;
        public int StepsCredito
        {
            get => _Steps;
            set => SetProperty(ref _Steps, value);
        }

        
        private AmountViewModel _LimiteMaximoCredito;
        public AmountViewModel LimiteMaximoCredito
        {
            get => _LimiteMaximoCredito;
            set => SetProperty(ref _LimiteMaximoCredito, value);
        }

        
        private AmountViewModel _LimiteMinimoCredito;
        public AmountViewModel LimiteMinimoCredito
        {
            get => _LimiteMinimoCredito;
            set => SetProperty(ref _LimiteMinimoCredito, value);
        }

        /// <summary>
        /// Step size: the plus and minus commands and the slider all move the new limit by
        /// multiples of it, counted from the minimum.
        /// </summary>
        private double _LimiteMultiploCredito;
        public double LimiteMultiploCredito
        {
            get => _LimiteMultiploCredito;
            set => SetProperty(ref _LimiteMultiploCredito, value);
        }

        /// <summary>
        /// True only while a credit card is selected; it also decides whether ModificarCommand
        /// builds a credit package.
        /// </summary>
        private bool _MostrarLimiteCredito;
        public bool MostrarLimiteCredito
        {
            get => _MostrarLimiteCredito;
            set => SetProperty(ref _MostrarLimiteCredito, value);
        }

        public IMvxAsyncCommand MasCreditoCommand => _masCreditoCommand ??= new MvxAsyncCommand(async () =>
                        await ExecuteMasCreditoCommand(), () => CanExecuteMasCreditoCommand());

        private IMvxAsyncCommand _masCreditoCommand;
        /// <summary>
        /// Adds one step and clamps at the maximum. Example: new 2900, step 300 and max 3000 give
        /// 3200, which is clamped to 3000; the command then becomes disabled.
        /// </summary>
        private async Task ExecuteMasCreditoCommand()
        {
            try
            {
                var nuevoimporte = NuevoLimiteCredito.AmountValue + LimiteMultiploCredito;

                if (nuevoimporte >= LimiteMaximoCredito.AmountValue)
                {
                    nuevoimporte = LimiteMaximoCredito.AmountValue;
                }

                NuevoLimiteCredito = new AmountViewModel(nuevoimporte, "€"); 
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception);
            }
        }

        /// <summary>
        /// A lifted comparison with a null amount is false, so the command stays disabled until
        /// LoadLimites has set both amounts.
        /// </summary>
        private bool CanExecuteMasCreditoCommand() => NuevoLimiteCredito?.AmountValue < LimiteMaximoCredito?.AmountValue;

        public IMvxAsyncCommand MenosCreditoCommand => _menosCreditoCommand ??= new MvxAsyncCommand(async () =>
                        await ExecuteMenosCreditoCommand(), () => CanExecuteMenosCreditoCommand());

        private IMvxAsyncCommand _menosCreditoCommand;
        /// <summary>
        /// Subtracts one step and clamps at the minimum. Example: new 700, step 300 and min 600
        /// give 400, which is raised to 600.
        /// </summary>
        private async Task ExecuteMenosCreditoCommand()
        {
            try
            {
                var nuevoimporte = NuevoLimiteCredito.AmountValue - LimiteMultiploCredito;

                if (nuevoimporte <= LimiteMinimoCredito.AmountValue)
                {
                    nuevoimporte = LimiteMinimoCredito.AmountValue;
                }

                NuevoLimiteCredito = new AmountViewModel(nuevoimporte, "€"); 
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception);
            }
        }

        /// <summary>
        /// Disabled once the new limit reaches the minimum, and while either amount is null.
        /// </summary>
        private bool CanExecuteMenosCreditoCommand() => NuevoLimiteCredito?.AmountValue > LimiteMinimoCredito?.AmountValue;
        public IMvxAsyncCommand SiguienteCreditoCommand => _siguienteCreditoCommand ??= new MvxAsyncCommand(async () =>
                        await ExecuteSiguienteCreditoCommand(), () => CanExecuteSiguienteCreditoCommand());

        private IMvxAsyncCommand _siguienteCreditoCommand;
        /// <summary>
        /// Marks the credit section done and opens the purchases section; that setter closes this
        /// section.
        /// </summary>
        private async Task ExecuteSiguienteCreditoCommand()
        {
            try
            {   
                LimiteCreditoValidado = true;
                LimiteComprasExpanded = true;
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception);
            }
        }
        /// <summary>
        /// Enabled only after the user has moved the new limit away from the current one.
        /// </summary>
        private bool CanExecuteSiguienteCreditoCommand() => NuevoLimiteCredito?.AmountValue != LimiteActualCredito?.AmountValue;

        private bool _LimiteCreditoValidado;
        /// <summary>
        /// Each change re-evaluates ModificarCommand, which is enabled while at least one section
        /// is validated.
        /// </summary>
        public bool LimiteCreditoValidado
        {
            get => _LimiteCreditoValidado;
            set { SetProperty(ref _LimiteCreditoValidado, value); ModificarCommand.RaiseCanExecuteChanged(); }
        }

        private bool _limiteCreditoExpanded;
        /// <summary>
        /// Opening this section closes the card list and the other two limit sections.
        /// </summary>
        public bool LimiteCreditoExpanded
        {
            get { return _limiteCreditoExpanded; }
            set {
                SetProperty(ref _limiteCreditoExpanded, value);
                if (value)
                {
                    TarjetasExpanded = LimiteComprasExpanded = LimiteCajerosExpanded = false;
                }                 
            }           
        }

        #endregion

        #region "LIMITE TARJETA COMPRAS DIARIAS"

        /// <summary>
        /// Package of the purchases section built by ModificarCommand; it is reset to null when the
        /// card changes.
        /// </summary>
        private LimiteTarjetaCompras _LimiteCompras;
        public LimiteTarjetaCompras LimiteCompras
        {
            get => _LimiteCompras;
            set => SetProperty(ref _LimiteCompras, value);
        }

        private string _TituloCompras;
        public string TituloCompras
        {
            get => _TituloCompras;
            set => SetProperty(ref _TituloCompras, value);
        }

        private string _LimiteActualComprasStr;
        public string LimiteActualComprasStr
        {
            get => _LimiteActualComprasStr;
            set => SetProperty(ref _LimiteActualComprasStr, value);
        }

        private AmountViewModel _LimiteActualCompras;
        public AmountViewModel LimiteActualCompras
        {
            get => _LimiteActualCompras;
            set => SetProperty(ref _LimiteActualCompras, value);
        }

        /// <summary>
        /// Daily purchase limit being edited; each change refreshes the plus, minus and next
        /// commands of this section.
        /// </summary>
        private AmountViewModel _NuevoLimiteCompras;
        public AmountViewModel NuevoLimiteCompras
        {
            get => _NuevoLimiteCompras;
            set 
            { 
                SetProperty(ref _NuevoLimiteCompras, value); 
                MasComprasCommand.RaiseCanExecuteChanged();
                MenosComprasCommand.RaiseCanExecuteChanged();
                SiguienteComprasCommand.RaiseCanExecuteChanged();
            }
        }

        private int _StepsCompras;
        public int StepsCompras
        {
            get => _StepsCompras;
            set => SetProperty(ref _StepsCompras, value);
        }

        
        private AmountViewModel _LimiteMaximoCompras;
        public AmountViewModel LimiteMaximoCompras
        {
            get => _LimiteMaximoCompras;
            set => SetProperty(ref _LimiteMaximoCompras, value);
        }

        
        private AmountViewModel _LimiteMinimoCompras;
        public AmountViewModel LimiteMinimoCompras
        {
            get => _LimiteMinimoCompras;
            set => SetProperty(ref _LimiteMinimoCompras, value);
        }

        /// <summary>
        /// Step size for purchases; the plus and minus commands and the slider use it the same way
        /// as in the credit group.
        /// </summary>
        private double _LimiteMultiploCompras;
        public double LimiteMultiploCompras
        {
            get => _LimiteMultiploCompras;
            set => SetProperty(ref _LimiteMultiploCompras, value);
        }

        private bool _MostrarLimiteCompras;
        public bool MostrarLimiteCompras
        {
            get => _MostrarLimiteCompras;
            set => SetProperty(ref _MostrarLimiteCompras, value);
        }

        public IMvxAsyncCommand MasComprasCommand => _masComprasCommand ??= new MvxAsyncCommand(async () =>
                        await ExecuteMasComprasCommand(), () => CanExecuteMasComprasCommand());

        private IMvxAsyncCommand _masComprasCommand;
        /// <summary>
        /// Same step-and-clamp rule as the credit plus command, applied to the daily purchase
        /// limit.
        /// </summary>
        private async Task ExecuteMasComprasCommand()
        {
            try
            {
                var nuevoimporte = NuevoLimiteCompras.AmountValue + LimiteMultiploCompras;

                if (nuevoimporte >= LimiteMaximoCompras.AmountValue)
                {
                    nuevoimporte = LimiteMaximoCompras.AmountValue;
                }

                NuevoLimiteCompras = new AmountViewModel(nuevoimporte, "€"); 
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception);
            }
        }
        private bool CanExecuteMasComprasCommand() => NuevoLimiteCompras?.AmountValue < LimiteMaximoCompras?.AmountValue;

        public IMvxAsyncCommand MenosComprasCommand => _menosComprasCommand ??= new MvxAsyncCommand(async () =>
                        await ExecuteMenosComprasCommand(), () => CanExecuteMenosComprasCommand());

        private IMvxAsyncCommand _menosComprasCommand;
        /// <summary>
        /// Same step-and-clamp rule as the credit minus command, stopping at the purchase minimum.
        /// </summary>
        private async Task ExecuteMenosComprasCommand()
        {
            try
            {
                var nuevoimporte = NuevoLimiteCompras.AmountValue - LimiteMultiploCompras;

                if (nuevoimporte <= LimiteMinimoCompras.AmountValue)
                {
                    nuevoimporte = LimiteMinimoCompras.AmountValue;
                }

                NuevoLimiteCompras = new AmountViewModel(nuevoimporte, "€"); 
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception);
            }
        }
        private bool CanExecuteMenosComprasCommand() => NuevoLimiteCompras?.AmountValue > LimiteMinimoCompras?.AmountValue;

        public IMvxAsyncCommand SiguienteComprasCommand => _siguienteComprasCommand ??= new MvxAsyncCommand(async () =>
                        await ExecuteSiguienteComprasCommand(), () => CanExecuteSiguienteComprasCommand());

        private IMvxAsyncCommand _siguienteComprasCommand;
        /// <summary>
        /// Marks purchases done and opens the cash-machine section.
        /// </summary>
        private async Task ExecuteSiguienteComprasCommand()
        {
            try
            {   
                LimiteComprasValidado = true;
                LimiteCajerosExpanded = true;
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception);
            }
        }
        /// <summary>
        /// Enabled only while the new purchase limit differs from the current one.
        /// </summary>
        private bool CanExecuteSiguienteComprasCommand() => NuevoLimiteCompras?.AmountValue != LimiteActualCompras?.AmountValue;

        private bool _LimiteComprasValidado;
        public bool LimiteComprasValidado
        {
            get => _LimiteComprasValidado;
            set { SetProperty(ref _LimiteComprasValidado, value); ModificarCommand.RaiseCanExecuteChanged(); }
        }

        private bool _limiteComprasExpanded;
        /// <summary>
        /// Opening purchases closes the card list, the credit section and the cash-machine section.
        /// </summary>
        public bool LimiteComprasExpanded
        {
            get { return _limiteComprasExpanded; }
            set {
                SetProperty(ref _limiteComprasExpanded, value);
                if (value)
                {
                    TarjetasExpanded = LimiteCreditoExpanded = LimiteCajerosExpanded = false;
                }                 
            }           
        }

        #endregion

        #region "LIMITE TARJETA DICPOSICION EN CAJEROS"

        /// <summary>
        /// Package of the cash-machine section built by ModificarCommand; it is reset to null when
        /// the card changes.
        /// </summary>
        private LimiteTarjetaCajeros _LimiteCajeros;
        public LimiteTarjetaCajeros LimiteCajeros
        {
            get => _LimiteCajeros;
            set => SetProperty(ref _LimiteCajeros, value);
        }

        private string _TituloCajeros;
        public string TituloCajeros
        {
            get => _TituloCajeros;
            set => SetProperty(ref _TituloCajeros, value);
        }

        private string _LimiteActualCajerosStr;
        public string LimiteActualCajerosStr
        {
            get => _LimiteActualCajerosStr;
            set => SetProperty(ref _LimiteActualCajerosStr, value);
        }

        private AmountViewModel _LimiteActualCajeros;
        public AmountViewModel LimiteActualCajeros
        {
            get => _LimiteActualCajeros;
            set => SetProperty(ref _LimiteActualCajeros, value);
        }

        /// <summary>
        /// Cash-machine limit being edited; each change refreshes this section's plus, minus and
        /// next commands.
        /// </summary>
        private AmountViewModel _NuevoLimiteCajeros;
        public AmountViewModel NuevoLimiteCajeros
        {
            get => _NuevoLimiteCajeros;
            set 
            { 
                SetProperty(ref _NuevoLimiteCajeros, value); 
                MasCajerosCommand.RaiseCanExecuteChanged();
                MenosCajerosCommand.RaiseCanExecuteChanged();
                SiguienteCajerosCommand.RaiseCanExecuteChanged();
            }
        }

        private int _StepsCajeros;
        public int StepsCajeros
        {
            get => _StepsCajeros;
            set => SetProperty(ref _StepsCajeros, value);
        }

        
        private AmountViewModel _LimiteMaximoCajeros;
        public AmountViewModel LimiteMaximoCajeros
        {
            get => _LimiteMaximoCajeros;
            set => SetProperty(ref _LimiteMaximoCajeros, value);
        }

        
        private AmountViewModel _LimiteMinimoCajeros;
        public AmountViewModel LimiteMinimoCajeros
        {
            get => _LimiteMinimoCajeros;
            set => SetProperty(ref _LimiteMinimoCajeros, value);
        }

        private double _LimiteMultiploCajeros;
        public double LimiteMultiploCajeros
        {
            get => _LimiteMultiploCajeros;
            set => SetProperty(ref _LimiteMultiploCajeros, value);
        }

        private bool _MostrarLimiteCajeros;
        public bool MostrarLimiteCajeros
        {
            get => _MostrarLimiteCajeros;
            set => SetProperty(ref _MostrarLimiteCajeros, value);
        }

        public IMvxAsyncCommand MasCajerosCommand => _masCajerosCommand ??= new MvxAsyncCommand(async () =>
                        await ExecuteMasCajerosCommand(), () => CanExecuteMasCajerosCommand());

        private IMvxAsyncCommand _masCajerosCommand;
        /// <summary>
        /// Adds one cash-machine step, clamped at the maximum, in the same way as the other plus
        /// commands.
        /// </summary>
        private async Task ExecuteMasCajerosCommand()
        {
            try
            {
                var nuevoimporte = NuevoLimiteCajeros.AmountValue + LimiteMultiploCajeros;

                if (nuevoimporte >= LimiteMaximoCajeros.AmountValue)
                {
                    nuevoimporte = LimiteMaximoCajeros.AmountValue;
                }

                NuevoLimiteCajeros = new AmountViewModel(nuevoimporte, "€"); 
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception);
            }
        }
        private bool CanExecuteMasCajerosCommand() => NuevoLimiteCajeros?.AmountValue < LimiteMaximoCajeros?.AmountValue;

        public IMvxAsyncCommand MenosCajerosCommand => _menosCajerosCommand ??= new MvxAsyncCommand(async () =>
                        await ExecuteMenosCajerosCommand(), () => CanExecuteMenosCajerosCommand());

        private IMvxAsyncCommand _menosCajerosCommand;
        /// <summary>
        /// Removes one cash-machine step, clamped at the minimum.
        /// </summary>
        private async Task ExecuteMenosCajerosCommand()
        {
            try
            {
                var nuevoimporte = NuevoLimiteCajeros.AmountValue - LimiteMultiploCajeros;

                if (nuevoimporte <= LimiteMinimoCajeros.AmountValue)
                {
                    nuevoimporte = LimiteMinimoCajeros.AmountValue;
                }

                NuevoLimiteCajeros = new AmountViewModel(nuevoimporte, "€"); 
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception);
            }
        }

        private bool CanExecuteMenosCajerosCommand() => NuevoLimiteCajeros?.AmountValue > LimiteMinimoCajeros?.AmountValue;

        public IMvxAsyncCommand SiguienteCajerosCommand => _siguienteCajerosCommand ??= new MvxAsyncCommand(async () =>
                        await ExecuteSiguienteCajerosCommand(), () => CanExecuteSiguienteCajerosCommand());

        private IMvxAsyncCommand _siguienteCajerosCommand;
        /// <summary>
        /// Last section: marks it done and collapses it, leaving every section closed; the user
        /// then continues with ModificarCommand.
        /// </summary>
        private async Task ExecuteSiguienteCajerosCommand()
        {
            try
            {   
                LimiteCajerosValidado = true;
                LimiteCajerosExpanded = false;
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception);
            }
        }
        private bool CanExecuteSiguienteCajerosCommand() => NuevoLimiteCajeros?.AmountValue != LimiteActualCajeros?.AmountValue;

        private bool _LimiteCajerosValidado;
        public bool LimiteCajerosValidado
        {
            get => _LimiteCajerosValidado;
            set { SetProperty(ref _LimiteCajerosValidado, value); ModificarCommand.RaiseCanExecuteChanged();}
        }


        private bool _limiteCajerosExpanded;
        /// <summary>
        /// Opening the cash-machine section closes the card list and the other two limit sections.
        /// </summary>
        public bool LimiteCajerosExpanded
        {
            get { return _limiteCajerosExpanded; }
            set {
                SetProperty(ref _limiteCajerosExpanded, value);
                if (value)
                {
                    TarjetasExpanded = LimiteCreditoExpanded = LimiteComprasExpanded = false;
                }  
            }           
        }

        #endregion

        #region "MODIFICAR"

        #region THUMB

        /// <summary>
        /// Slider callback that maps a step index to an amount as the minimum plus steps times the
        /// step size. Example: steps 2, step 300 and min 600 give 1200.
        /// </summary>
        public void CambiarLimiteTarjetaCredito(int steps)
        {
            NuevoLimiteCredito = new AmountViewModel(steps * LimiteMultiploCredito + LimiteMinimoCredito.AmountValue, "€");
            ModificarCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Same step-to-amount mapping for the daily purchase limit.
        /// </summary>
        public void CambiarLimiteTarjetaCompras(int steps)
        {
            NuevoLimiteCompras = new AmountViewModel(steps * LimiteMultiploCompras + LimiteMinimoCompras.AmountValue, "€");
            ModificarCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Same step-to-amount mapping for the cash-machine limit.
        /// </summary>
        public void CambiarLimiteTarjetaCajeros(int steps)
        {
            NuevoLimiteCajeros = new AmountViewModel(steps * LimiteMultiploCajeros + LimiteMinimoCajeros.AmountValue, "€");
            ModificarCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Position of the purchases section in the sequence card, credit (credit cards only),
        /// purchases, cash machines, which gives 3 for credit cards and 2 otherwise.
        /// </summary>
        public int ContadorComprasDiarias => TarjetaSeleccionada.Tipo == TipoTarjeta.CREDITO ? 3 : 2;

        /// <summary>
        /// Position of the cash-machine section in the same sequence: 4 for credit cards and 3
        /// otherwise.
        /// </summary>
        public int ContadorCajeros => TarjetaSeleccionada.Tipo == TipoTarjeta.CREDITO ? 4 : 3;

        #endregion

        /// <summary>
        /// A plain MvxCommand wrapping an async lambda, so its caller doesn't await the navigation;
        /// errors are caught inside SiguienteCommandExecute.
        /// </summary>
        public IMvxCommand ModificarCommand => _modificarCommand ??= new MvxCommand(async () =>
                        await SiguienteCommandExecute(), ()=> SiguienteCommandCanExecute());

        private IMvxCommand _modificarCommand;

        /// <summary>
        /// Packs each section's state and navigates to the detail screen. The credit package is
        /// built only when the credit section is shown; for other cards LimiteCredito stays null
        /// from the card selection. The purchase and cash-machine packages are always built,
        /// whether or not they were validated.
        /// </summary>
        private async Task SiguienteCommandExecute()
        {
            try
            {
                IsBusy = true;
                if (MostrarLimiteCredito)
                {
                    LimiteCredito = new LimiteTarjetaCredito { TarjetaTipoLimite = ModificarTarjetaTipoLimite.MensualCredito, Limite = LimiteActualCredito, LimiteMaximo = LimiteMaximoCredito, LimiteMinimo = LimiteMinimoCredito, LimiteMultiplo = LimiteMultiploCredito, NuevoLimite = NuevoLimiteCredito, LimiteActualStr = LimiteActualCreditoStr, Moneda = "€", TituloStr = GetLocalizedText("MensualCredito") };
                }
                
                LimiteCajeros = new LimiteTarjetaCajeros { TarjetaTipoLimite = ModificarTarjetaTipoLimite.DisposicionCajero, Limite = LimiteActualCajeros, LimiteMaximo = LimiteMaximoCajeros, LimiteMinimo = LimiteMinimoCajeros, LimiteMultiplo = LimiteMultiploCajeros, NuevoLimite = NuevoLimiteCajeros, LimiteActualStr = LimiteActualCajerosStr, Moneda = "€", TituloStr = GetLocalizedText("DisposicionCajero") };
                LimiteCompras = new LimiteTarjetaCompras { TarjetaTipoLimite = ModificarTarjetaTipoLimite.DiarioCompras, Limite = LimiteActualCompras, LimiteMaximo = LimiteMaximoCompras, LimiteMinimo = LimiteMinimoCompras, LimiteMultiplo = LimiteMultiploCompras, NuevoLimite = NuevoLimiteCompras, LimiteActualStr = LimiteActualComprasStr, Moneda = "€", TituloStr = GetLocalizedText("ComprasDiarias") };
                // Flat passes the same analytics data on to the detail screen.
                var modificarLimitesDetalleViewModelArgs = new ModificarLimitesDetalleViewModelArgs { TarjetaSeleccionada = TarjetaSeleccionada, LimiteMensualCredito = LimiteCredito, LimiteComprasDiarias = LimiteCompras, LimiteDisposicionEnCajeros = LimiteCajeros, Flat = _flat};
                await _navigationService.Navigate<ModificarLimitesDetalleViewModel, ModificarLimitesDetalleViewModelArgs>(modificarLimitesDetalleViewModelArgs);
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception);
            }
            finally
            {
                IsBusy = false;
            }
        }
        
        /// <summary>
        /// Enabled while at least one section has been validated.
        /// </summary>
        public bool SiguienteCommandCanExecute()
        {
            return LimiteCajerosValidado || LimiteComprasValidado || LimiteCreditoValidado;
        }

        private double _CurrentStepsCredito;
        /// <summary>
        /// The setter treats the incoming value as a step count and rewrites NuevoLimiteCredito as
        /// the minimum plus value times the step; value 2, step 300 and min 600 give 1200.
        /// </summary>
        public double CurrentStepsCredito
        {
            get => _CurrentStepsCredito;
            set
            {
                SetProperty(ref _CurrentStepsCredito, value);
                NuevoLimiteCredito = new AmountViewModel(value * LimiteMultiploCredito + LimiteMinimoCredito.AmountValue, "€");
                ModificarCommand.RaiseCanExecuteChanged();
            }
        }

        private double _CurrentStepsCompras;
        /// <summary>
        /// Same mapping for purchases: the value counts steps above the purchase minimum.
        /// </summary>
        public double CurrentStepsCompras
        {
            get => _CurrentStepsCompras;
            set
            {
                SetProperty(ref _CurrentStepsCompras, value);
                NuevoLimiteCompras = new AmountViewModel(value * LimiteMultiploCompras + LimiteMinimoCompras.AmountValue, "€");
                ModificarCommand.RaiseCanExecuteChanged();
            }
        }

        private double _CurrentStepsCajeros;
        /// <summary>
        /// Same mapping for cash machines: the value counts steps above the cash-machine minimum.
        /// </summary>
        public double CurrentStepsCajeros
        {
            get => _CurrentStepsCajeros;
            set
            {
                SetProperty(ref _CurrentStepsCajeros, value);
                NuevoLimiteCajeros = new AmountViewModel(value * LimiteMultiploCajeros + LimiteMinimoCajeros.AmountValue, "€");
                ModificarCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion
        /// <summary>
        /// Returns null; this screen's start event is sent directly by RegistrarInicioAdobe through
        /// TrackState.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Sends the analytics start state for step 1 of the limits process, with status iniciado,
        /// event 1, and the transaction id and origin taken from _flat. It needs _flat set, since
        /// ProductName is written without a null check; the product code is sent empty.
        /// </summary>
        private void RegistrarInicioAdobe()
        {
            _flat.ProductName = TarjetaSeleccionada?.Nombre;
            TrackState(new DataLayerBuilder()
                .WithSubsections("tarjetas", "modificar limites tarjeta", "1 modificar limites", "", "", "")
                .WithProductType("tarjetas")
                .WithProductName(_flat?.ProductName)
                .WithProductCode("")
                .WithProcessStep("1")
                .WithProcessType("operativa cliente")
                .WithProcessName("modificar limites tarjeta")
                .WithProcessStatus("iniciado")
                .WithEvent(1, _flat?.TransactionId)
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .WithTransactionID(_flat?.TransactionId)
                .Build());
        }
    }
}
