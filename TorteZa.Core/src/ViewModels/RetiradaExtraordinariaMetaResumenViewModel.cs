/*
 * Read-only summary of a withdrawal. Initialize copies the account alias, goal name, amount and
 * date string from its args into bindable properties, with the date placed in both Fecha and
 * FechaOperacion. Nothing here calls a service. The return command, cancel and back navigation all
 * reset to the root view, so this screen ends the flow.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class RetiradaExtraordinariaMetaResumenViewModelArgs : BaseViewModelArgs
    {
        public CuentaItemViewModel CuentaSeleccionada { get; set; }
        public AmountViewModel Importe { get; set; }
        public MetaItemViewModel Meta { get; set; }
        public string FechaOperacion { get; set; }
    
    }

    public class RetiradaExtraordinariaMetaResumenViewModel : BaseReturnableWizardViewModel<RetiradaExtraordinariaMetaResumenViewModelArgs>
{
    protected override bool IsNonReturnableCheckpoint => true;
    public override bool UsarAspaParaCancelar => true;
    private string _Fecha;
    private string _FechaOperacion;
    private AmountViewModel _Importe;
    private string _NombreCuenta;
    private string _Meta;

    public RetiradaExtraordinariaMetaResumenViewModel() : base()
    {
    }

    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");
          

            await Task.Delay(500); // Simulación de carga de datos
            // A null CuentaSeleccionada or Meta throws despite ?., and the error lands in the
            // load-error handler below.
            NombreCuenta = InputParameter?.CuentaSeleccionada.Alias;
            Meta = InputParameter?.Meta.Nombre;
            Importe = InputParameter?.Importe;
            // Fecha and FechaOperacion always receive the same string, so views can bind to
            // either.
            Fecha = InputParameter?.FechaOperacion;
            FechaOperacion = InputParameter?.FechaOperacion;
        }
        catch (Exception e)
        {
            // The true flag matches the other screens' load errors; the command handler uses the
            // default.
            await HandleTalvotixError(e, true);
        }
        finally
        {
            IsBusy = false;
        }
    }

    public string Fecha
    {
        get => _Fecha;
        set => SetProperty(ref _Fecha, value);
    }

    public string FechaOperacion
    {
        get => _FechaOperacion;
        set => SetProperty(ref _FechaOperacion, value);
    }

    public AmountViewModel Importe
    {
        get => _Importe;
        set => SetProperty(ref _Importe, value);
    }

    public string NombreCuenta
    {
        get => _NombreCuenta;
        set => SetProperty(ref _NombreCuenta, value);
    }

    public string Meta
    {
        get => _Meta;
        set => SetProperty(ref _Meta, value);
    }
    
    
        private IMvxAsyncCommand _volverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand =>
            _volverAInicioCommand ??= new MvxAsyncCommand(
                async () => await ExecuteVolverAInicioCommand(),
                () => CanExecuteVolverAInicioCommand()
            );

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Uses the same root hint with false as the error screen, so both exits of the
                // flow end in the same place.
                await _navigationService.ChangePresentation(new TorteZa.Core.Presenters.RootViewPresentationHint(false));
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Returns true even if the command's own catch handled a navigation failure.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync();
            return true;
        }

        /// <summary>
        /// Back leads to the root, not to the previous step of the flow.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync();
        }
    }
}
