/*
 * Lets the user rename a product: the alias is seeded from the product passed in the input
 * arguments, edited through the bound Alias property, and sent to the profiling manager when the
 * save command runs. Initialize must run before either command, since it copies the product from
 * InputParameter into Producto and Alias, which the save path then reads. Each exit closes the
 * view with a boolean result: true after a successful save, false on cancel, back navigation or a
 * caught error. The exception is a successful save with NavigateToHomeResumen set, which resets
 * navigation to the root instead of closing.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;

namespace TorteZa.Core.ViewModels;

public class EditarAliasProductoViewModelArgs
{
    public ProductoSimple Producto { get; set; }
    /// <summary>
    /// When true, a successful save returns to the root view instead of closing this screen with a
    /// result.
    /// </summary>
    public bool NavigateToHomeResumen { get; set; } 
}

public class EditarAliasProductoViewModel : BaseReturnableWizardViewModel<EditarAliasProductoViewModelArgs, BoolViewModelResult>
{
    #region Instance atributes and Properties
    private IPerfiladoManager _perfiladoManager;
    private ProductoSimple _producto;
    private string _alias;
    protected override bool IsNonReturnableCheckpoint => false;
    public override bool UsarAspaParaCancelar => true;
    public override bool OcultarToolbarInferior { get; } = false;
    #endregion

    public EditarAliasProductoViewModel(IPerfiladoManager perfiladoManager)
    {
        _perfiladoManager = perfiladoManager;
    }

    public override void Prepare(EditarAliasProductoViewModelArgs parameter)
    {
        base.Prepare(parameter);
    }

    public override async Task Initialize()
    {
        await base.Initialize();
        // Any failure while loading shows the error and closes the screen with a false result, so
        // the caller never gets a half-initialized editor; IsBusy is cleared in every case by the
        // finally block.
        try
        {
            IsBusy = true;
            Title = GetLocalizedText(nameof(Title));
            await LoadProducto();

            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("cuentas", "renombrar y ordenar",  "", "", "", "")
                .WithProductName(Producto?.Alias)
                .WithProductType("cuentas")
                .WithProductCode("")
                .WithProcessOrigin("")
                .Build());
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            await _navigationService.Close(this, new BoolViewModelResult(false));
        }
        finally
        {
            IsBusy = false;
        }
    }
    public override async Task OnBackNavigation()
    {
        await _navigationService.Close(this, new BoolViewModelResult(false));
    }

    #region Propiedades
    public ProductoSimple Producto
    {
        get => _producto;
        private set => SetProperty(ref _producto, value);
    }

    public string Alias
    {
        get => _alias;
        set
        {
            // CanExecuteChanged is raised only when the value actually changes, so the save
            // command re-checks the blank and length rule on each real edit.
            if (SetProperty(ref _alias, value))
            {
                ((IMvxCommand)GuardarAliasCommand).RaiseCanExecuteChanged();
            }
        }
    }
    #endregion 

    #region Commands

    #region Cancelar
    private IMvxAsyncCommand? _cancelarCommand;
    public IMvxAsyncCommand CancelarCommand => _cancelarCommand ??= new MvxAsyncCommand(async () => 
        { 
            await ExecuteCancelarCommand(); 
        },
        () => { return CanExecuteCancelarCommand(); });

    private async Task ExecuteCancelarCommand()
    {
        try
        {
            await OnBackNavigation();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
        }
        
    }

    private bool CanExecuteCancelarCommand() { return true; }
    #endregion

    #region GuardarAlias
    private IMvxAsyncCommand? _guardarAliasCommand;
    public IMvxAsyncCommand GuardarAliasCommand => _guardarAliasCommand ??= new MvxAsyncCommand(async () => 
        { 
            await ExecuteGuardarAliasCommand(); 
        },
        () => { return CanExecuteGuardarAliasCommand(); });

    private async Task ExecuteGuardarAliasCommand()
    {
        try
        {
            IsBusy = true;
            await UpdateProducto();

            if (InputParameter.NavigateToHomeResumen)
            {
                // Navigation is reset to the root view; this screen is not closed with a result in
                // this branch.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            else
            {
                await _navigationService.Close(this, new BoolViewModelResult(true));
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            // A failed save also closes the screen, reporting false to the caller.
            await _navigationService.Close(this, new BoolViewModelResult(false));
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Save is enabled only for a non-blank alias of at most 25 characters; for example "Nómina"
    /// passes, while whitespace or a 26-character name disables the command.
    /// </summary>
    private bool CanExecuteGuardarAliasCommand() { return !string.IsNullOrWhiteSpace(Alias) && Alias.Length <= 25; }

    #endregion

    #endregion 

    #region Methods
    private async Task LoadProducto()
    {
        Producto = InputParameter.Producto;

        Alias = Producto.Alias;
    }

    private async Task UpdateProducto()
    {
        // The model object's Alias is assigned before the request is built; the request carries
        // the product's order, unmasked number and type with the new alias.
        Producto.Alias = Alias;
        var cambiarAliasProductoRequest = new CambiarAliasProductoRequest()
        {
            NumeroOrden = Producto.Orden,
            NumeroProducto = Producto.NumeroSinOfuscar,
            NuevoAlias = Alias,
            ClaseCuenta = Producto.ProductoTipo
        };

        await _perfiladoManager.CambiarAliasProducto(cambiarAliasProductoRequest);
    }

    public override Dictionary<string, string>? GenerarDataLayer()
    { 
        // Returns null, so this method supplies no data layer; tracking for this screen is sent
        // from Initialize.
        return null; 
    }
    #endregion

}
