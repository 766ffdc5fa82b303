/*
 * Builds a menu of simulator entries shown in two tabs, savings and financing. Initialize waits a
 * second, builds both entry lists in LoadData, selects the savings tab and then sets SoloTabAhorro
 * from the PID_TODAS operations rule. The two tab commands set TabAhorroSeleccionado and swap
 * which prebuilt list the single bound SimuladoresAhorro property exposes. Tapping an entry runs
 * NavegarWebViewCommand, which maps the entry's TipoSimulador to the matching simulator view
 * model.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente;

using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;

using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Menu of simulators split into a savings tab and a financing tab, both sharing one bound list.
/// </summary>
public class SimularTusNumerosViewModel: BaseReturnableWizardViewModel<BaseViewModelArgs>
{

    #region Constructor

    protected override bool IsNonReturnableCheckpoint => false;

    public override bool UsarAspaParaCancelar => true;

    public SimularTusNumerosViewModel()
    {
    }

    public override async Task Initialize()
    {

        // Base setup runs before IsBusy is raised, so only the delay, the list building and the
        // rule check fall under the busy state.
        await base.Initialize();
        try
        {
            IsBusy = true;
            // The title is set before the delay, so it is already in place while the page waits.
            Title = GetLocalizedText("Title");
            
            // Esto lo hacemos porque en la primera carga no viene el plano pintado bien del todo
            await Task.Delay(1000);
            
            // Runs synchronously and only fills the two private lists; nothing is bound until a
            // tab command assigns one.
            LoadData();
            // The savings tab is selected by default once the lists exist; LoadData must run first
            // or the bound list would be null.
            await ExecuteSeleccionarTabAhorroCommand();

            // Resolved after the lists and tab are set up, so a failure here still leaves the
            // savings list assigned.
            IOperativasManager operativasManager = Mvx.IoCProvider.Resolve<IOperativasManager>();
            // Users not allowed PID_TODAS see only the savings tab, which hides financing.
            SoloTabAhorro = !operativasManager.ReglaPermitada(TipoOperativa.PID_TODAS);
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

    private void LoadData()
    {
        // The lists are built once per Initialize, and the tab commands swap which one is shown.
        listadoSimuladoresAhorro = new List<SimularTusNumerosItemViewModel>()
        {
            new SimularTusNumerosItemViewModel
            {
                // Each entry's TipoSimulador, not its title or image, decides where a tap
                // navigates.
                Titulo = GetLocalizedText("AhorroFical"),
                Descripcion = GetLocalizedText("DescripcionAhorroFical"),
                Image = $"icon_ahorro_fiscal_simulador",
                TipoSimulador = SimularTusNumerosItemViewModel.TipoSimuladorEnum.AhorroRenta,
            },
            new SimularTusNumerosItemViewModel
            {
                Titulo = GetLocalizedText("SimPlanPensiones"),
                Descripcion = GetLocalizedText("SimPlanPensionesDesc"),
                Image = $"ic_producto_seguro_vida",
                TipoSimulador = SimularTusNumerosItemViewModel.TipoSimuladorEnum.PlanPensiones
            }
        };
        
        // The financing tab holds a single entry, the mortgage calculator.
        listadoSimuladoresFinanciacion = new List<SimularTusNumerosItemViewModel>()
        {
            new SimularTusNumerosItemViewModel
            {
                Titulo = GetLocalizedText("CalcularHipoteca"),
                Descripcion = GetLocalizedText("CalcularHipotecaDesc"),
                Image = $"laf_icon_calcular_hipoteca",
                TipoSimulador = SimularTusNumerosItemViewModel.TipoSimuladorEnum.Hipoteca
            }
        };
    }

    #endregion Constructor

    #region SelectorTipoSimulador

    /// <summary>
    /// Prebuilt sources for each tab; they are never bound directly and are only handed to
    /// SimuladoresAhorro.
    /// </summary>
    private List<SimularTusNumerosItemViewModel> listadoSimuladoresAhorro;
    private List<SimularTusNumerosItemViewModel> listadoSimuladoresFinanciacion;

    private List<SimularTusNumerosItemViewModel> simuladoresAhorro;

    /// <summary>
    /// Assigning a list raises a change only when a different list is given, so reselecting the
    /// active tab does not refresh the view.
    /// </summary>
    public List<SimularTusNumerosItemViewModel> SimuladoresAhorro
    {
        get => simuladoresAhorro;
        set => SetProperty(ref simuladoresAhorro, value);
    }

    private IMvxAsyncCommand _seleccionarTabAhorroCommand;
    public IMvxAsyncCommand SeleccionarTabAhorroCommand => _seleccionarTabAhorroCommand ?? (_seleccionarTabAhorroCommand = new MvxAsyncCommand(async () => { await ExecuteSeleccionarTabAhorroCommand(); }, () => CanExecuteSeleccionarTabAhorroCommand()));

    private async Task ExecuteSeleccionarTabAhorroCommand()
    {
        try
        {
            // The tab flag changes before the list is swapped; each assignment raises its own
            // change notification.
            TabAhorroSeleccionado = true;
            // The stored list itself is assigned, not a copy, so the bound list is the same
            // instance LoadData built.
            SimuladoresAhorro = listadoSimuladoresAhorro;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteSeleccionarTabAhorroCommand()
    {
        return true;
    }

    private IMvxAsyncCommand _seleccionarTabFinanciacionCommand;
    public IMvxAsyncCommand SeleccionarTabFinanciacionCommand => _seleccionarTabFinanciacionCommand ?? (_seleccionarTabFinanciacionCommand = new MvxAsyncCommand(async () => { await ExecuteSeleccionarTabFinanciacionCommand(); }, () => CanExecuteSeleccionarTabFinanciacionCommand()));

    private async Task ExecuteSeleccionarTabFinanciacionCommand()
    {
        try
        {
            // Clearing the flag marks the financing tab as the active one.
            TabAhorroSeleccionado = false;
            // The financing list is placed in SimuladoresAhorro on purpose, because that single
            // property backs whichever tab is active.
            SimuladoresAhorro = listadoSimuladoresFinanciacion;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteSeleccionarTabFinanciacionCommand()
    {
        return true;
    }

    private bool _TabAhorroSeleccionado;

    /// <summary>
    /// True while the savings tab is active; set only by the two tab commands.
    /// </summary>
    public bool TabAhorroSeleccionado
    {
        get => _TabAhorroSeleccionado;
        set => SetProperty(ref _TabAhorroSeleccionado, value);
    }
    #endregion

    #region Navegacion
    private IMvxAsyncCommand<SimularTusNumerosItemViewModel> _navegarWebViewCommand;
    /// <summary>
    /// Typed command: the tapped entry arrives as the parameter and is passed straight to the
    /// handler.
    /// </summary>
    public IMvxAsyncCommand<SimularTusNumerosItemViewModel> NavegarWebViewCommand => _navegarWebViewCommand ?? (_navegarWebViewCommand = new MvxAsyncCommand<SimularTusNumerosItemViewModel>(async (SimularTusNumerosItemViewModel simulador) => { await ExecuteNavegarWebViewCommand(simulador); }, (SimularTusNumerosItemViewModel simulador) => CanExecuteNavegarWebViewCommand(simulador)));

    /// <summary>
    /// Each item's TipoSimulador selects the simulator page; a value with no case does nothing.
    /// </summary>
    private async Task ExecuteNavegarWebViewCommand(SimularTusNumerosItemViewModel simulador)
    {
        try
        {
            // A null entry throws on this read and is reported through HandleTalvotixError with no
            // navigation.
            switch (simulador.TipoSimulador)
            {
                case SimularTusNumerosItemViewModel.TipoSimuladorEnum.AhorroRenta:
                    // Each case navigates without arguments to its simulator screen.
                    await _navigationService.Navigate<SimuladorAhorroRentaViewModel>();
                    break;
                case SimularTusNumerosItemViewModel.TipoSimuladorEnum.PlanPensiones:
                    await _navigationService.Navigate<SimuladorContratacionPlanPensionesViewModel>();
                    break;
                case SimularTusNumerosItemViewModel.TipoSimuladorEnum.Hipoteca:
                    await _navigationService.Navigate<SimuladorCalcularHipotecaViewModel>();
                    break;
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    /// <summary>
    /// Always true, so every entry stays tappable whatever its type.
    /// </summary>
    private bool CanExecuteNavegarWebViewCommand(SimularTusNumerosItemViewModel simulador)
    {
        return true;
    }
    #endregion

    private bool _SoloTabAhorro;

    /// <summary>
    /// Set at the end of Initialize to the negation of the PID_TODAS rule; true when that rule is
    /// not permitted.
    /// </summary>
    public bool SoloTabAhorro
    {
        get => _SoloTabAhorro;
        set => SetProperty(ref _SoloTabAhorro, value);
    }
}
