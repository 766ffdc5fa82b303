/*
 * Shows a suggestion screen with the Cuenta Con Tu Casa welcome image and offers two ways on to
 * the accounts screen for the product number it was given. Continuing navigates straight there.
 * Opting out first clears the user's profile setting for this suggestion and saves the profile,
 * then navigates the same way.
 */
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;

public class CuentaConTuCasaSugerenciaAportacionViewModelArgs : BaseViewModelArgs
{
    /// <summary>
    /// Only code in the same assembly can set this; it is forwarded unchanged to the accounts
    /// screen.
    /// </summary>
    public string NumeroProducto { get; internal set; }
}

public class CuentaConTuCasaSugerenciaAportacionViewModel : BaseViewModel<CuentaConTuCasaSugerenciaAportacionViewModelArgs>
{
    private readonly IUserManager _userManager;
    private byte[] _rutaImagen;
    public CuentaConTuCasaSugerenciaAportacionViewModel()
    {
        _userManager = Mvx.IoCProvider.Resolve<IUserManager>();
    }

    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");
            RutaImagen = await ObtenerImagen("cuentacontucasawelcome");          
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

    public byte[] RutaImagen
    {
        get => _rutaImagen;
        set => SetProperty(ref _rutaImagen, value);
    }

    public MvxAsyncCommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(ContinuarCommandExecute));
    private MvxAsyncCommand _continuarCommand;
    private async Task ContinuarCommandExecute()
    {
        var args = new CuentasViewModelArgs
        {
            NumeroProducto = InputParameter?.NumeroProducto
        };
        await _navigationService.Navigate<CuentasViewModel, CuentasViewModelArgs>(args);
    }

    public MvxAsyncCommand NoMostrarMasCommand => _noMostrarMasCommand ?? (_noMostrarMasCommand = new MvxAsyncCommand(NoMostrarMasCommandExecute));
    private MvxAsyncCommand _noMostrarMasCommand;
    private async Task NoMostrarMasCommandExecute()
    {
        try
        {
            IsBusy = true;
            // The flag is changed in memory first and then persisted; if saving throws, the error
            // handler runs and the navigation below is skipped.
            App.Usuario.Perfil.Configuracion.MostrarSugerenciaTraspasoACuentaContucasa = false;

            // Navigation waits for the save to finish, so the accounts screen is reached only once
            // the opt-out is stored.
            await Mvx.IoCProvider.Resolve<IPerfilUsuarioManager>().GuardarPerfilConfiguracion();
            var args = new CuentasViewModelArgs
            {
                NumeroProducto = InputParameter?.NumeroProducto
            };
            await _navigationService.Navigate<CuentasViewModel, CuentasViewModelArgs>(args);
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
}
