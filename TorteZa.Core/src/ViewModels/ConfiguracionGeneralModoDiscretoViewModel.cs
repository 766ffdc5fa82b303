/*
 * A settings screen's view model for two linked switches: discreet mode and permanent discreet
 * mode. Initialize copies both flags from the signed-in user's profile configuration. Each command
 * flips its switch, writes the new value back into that configuration, clears
 * App.OcultarInfoSensibleGeneral, and then saves and reloads the profile. The permanent switch can
 * only be on while discreet mode is on. The discreet-mode setter enforces this and also refreshes
 * whether the permanent command can run.
 */
namespace TorteZa.Core.ViewModels;

using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Managers;
using MvvmCross;
using MvvmCross.Commands;

public class ConfiguracionGeneralModoDiscretoViewModel : BaseViewModel
{
    /// <summary>
    /// Backing fields for the switches. The permanent flag is forced to false whenever the discreet
    /// flag becomes false.
    /// </summary>
    private bool _modoDiscretoPermanenteSeleccionado;
    private bool _modoDiscretoSeleccionado;
    /// <summary>
    /// Each command is created on the first read of its property and then reused from these fields.
    /// </summary>
    private IMvxAsyncCommand _activarModoDiscretoCommand;
    private IMvxAsyncCommand _activarModoDiscretoPermanenteCommand;

    public ConfiguracionGeneralModoDiscretoViewModel()
    {
    }

    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");
            Mvx.IoCProvider.Resolve<IUserManager>();

            // Both profile values are nullable. A null skips the cast and leaves the switch at its
            // default of false.
            if (App.Usuario.Perfil.Configuracion.ModoDiscretoActivo != null)
            {
                ModoDiscretoSeleccionado = (bool)App.Usuario.Perfil.Configuracion.ModoDiscretoActivo;
            }

            if (App.Usuario.Perfil.Configuracion.ModoDiscretoPermanente != null)
            {
                ModoDiscretoPermanenteSeleccionado = (bool)App.Usuario.Perfil.Configuracion.ModoDiscretoPermanente;
            }
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, true);
        }
        finally
        {
            IsBusy = false;
        }
    }

    public IMvxAsyncCommand ActivarModoDiscretoCommand
    {
        get
        {
            return _activarModoDiscretoCommand
                ?? (_activarModoDiscretoCommand = new MvxAsyncCommand(async () => await ExecuteActivarModoDiscretoCommand()));
        }
    }

    private async Task ExecuteActivarModoDiscretoCommand()
    {
        try
        {
            IsBusy = true;
            // Example: with both switches on, this sets discreet to false. The setter then clears
            // the permanent switch and disables its command.
            ModoDiscretoSeleccionado = !ModoDiscretoSeleccionado;
            App.Usuario.Perfil.Configuracion.ModoDiscretoActivo = ModoDiscretoSeleccionado;

            if (!ModoDiscretoSeleccionado)
            {
                // The setter only clears the view-model flag, so the stored profile value is
                // cleared here to keep the two in step.
                App.Usuario.Perfil.Configuracion.ModoDiscretoPermanente = false;
            }

            App.OcultarInfoSensibleGeneral = null;

            await ActualizarPerfil();
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e);
        }
        finally
        {
            IsBusy = false;
        }
    }

    public IMvxAsyncCommand ActivarModoDiscretoPermanenteCommand
    {
        get
        {
            // CanExecute returns the discreet switch's value, so this command can only run while
            // discreet mode is on.
            return _activarModoDiscretoPermanenteCommand
                ?? (_activarModoDiscretoPermanenteCommand
                = new MvxAsyncCommand(async () => await ExecuteActivarModoDiscretoPermanenteCommand(), CanExecuteActivarModoDiscretoPermanenteCommand));
        }
    }

    private async Task ExecuteActivarModoDiscretoPermanenteCommand()
    {
        try
        {
            IsBusy = true;
            // Turning the permanent switch off leaves ModoDiscretoActivo unchanged.
            ModoDiscretoPermanenteSeleccionado = !ModoDiscretoPermanenteSeleccionado;
            App.Usuario.Perfil.Configuracion.ModoDiscretoPermanente = ModoDiscretoPermanenteSeleccionado;
            App.OcultarInfoSensibleGeneral = null;

            await ActualizarPerfil();
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private static async Task ActualizarPerfil()
    {
        // Saves the configuration and then fetches the profile, awaiting each call so the fetch
        // starts only after the save completes.
        var perfilUsuarioManager = Mvx.IoCProvider.Resolve<IPerfilUsuarioManager>();

        await perfilUsuarioManager.GuardarPerfilConfiguracion();
        await perfilUsuarioManager.ObtenerPerfil();
    }

    private bool CanExecuteActivarModoDiscretoPermanenteCommand()
    {
        return ModoDiscretoSeleccionado;
    }

    public bool ModoDiscretoPermanenteSeleccionado
    {
        get
        {
            return _modoDiscretoPermanenteSeleccionado;
        }

        set
        {
            SetProperty(ref _modoDiscretoPermanenteSeleccionado, value);
        }
    }

    public bool ModoDiscretoSeleccionado
    {
        get
        {
            return _modoDiscretoSeleccionado;
        }

        set
        {
            SetProperty(ref _modoDiscretoSeleccionado, value);

            // The permanent flag is cleared whenever false is assigned, even if the value did not
            // change. CanExecuteChanged is then raised on every assignment so the bound control
            // re-reads the permanent command's CanExecute.
            if (value == false)
            {
                ModoDiscretoPermanenteSeleccionado = false;
            }

            ((IMvxCommand)ActivarModoDiscretoPermanenteCommand).RaiseCanExecuteChanged();
        }
    }
}
