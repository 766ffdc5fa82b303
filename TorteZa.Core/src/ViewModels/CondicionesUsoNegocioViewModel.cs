/*
 * Shows the business terms-of-use contract to the signed-in user in one of two modes. With
 * navigation arguments, the terms are a step the user must accept. Without them, the screen shows
 * the terms matching the last accepted version and cannot accept. Initialize fetches the terms
 * into contratoCondiciones, which all three commands read, then loads the state for the chosen
 * mode. The AceptarCondiciones flag both enables the accept command and makes leaving ask for
 * confirmation. The commands open the current or previous terms PDF, or record acceptance and move
 * on to the main screen per platform.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos;

using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;

using MvvmCross.Commands;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;

using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;

public class CondicionesUsoNegocioViewModel : BaseViewModel<CondicionesUsoNegocioViewModelArgs>
{
    /// <summary>
    /// Filled by Initialize; its Version, Texto and PDF URLs are read by the commands, so they
    /// depend on Initialize having finished.
    /// </summary>
    GetContratosCondicionesResponse contratoCondiciones;

    string _NIF;
    string _Nombre;
    string _Contrato;
    string _FechaAceptacion;
    string _CondicionesStr;
    bool _CondicionesAnterioresVisible;

    public CondicionesUsoNegocioViewModel() { }

    /// <summary>
    /// Returns whether the user confirmed leaving. With acceptance pending it asks a yes/no dialog
    /// and leaves only on yes. Otherwise it closes at once and returns false, so a plain close and
    /// a cancelled dialog give the same result.
    /// </summary>
    public async Task<bool> GetGoBackConfirmAsync()
    {
        if (AceptarCondiciones)
        {
            var confirm = await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedText("SalirMensajeAlerta"), GetLocalizedSharedText("TituloSalir"), GetLocalizedSharedText("Si"), GetLocalizedSharedText("No"));
            if (confirm)
            {
                // Without navigation arguments, confirming leads to logout and the public home
                // instead of just closing this screen.
                if (InputParameter == null)
                {
                    await _navigationService.ChangePresentation(new LogOutPresenterHint<HomePublicV2ViewModel>());
                }
                else
                {
                    await _navigationService.Close(this);
                }
            }
            return confirm;
        }
        else
        {
            await _navigationService.Close(this);
            return false;
        }
    }

    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            this.IsBusy = true;
            this.Title = GetLocalizedText("Title");
            // Fetched with a null version first; the no-argument path replaces it with the terms
            // for the last accepted version, while the argument path keeps this one.
            this.contratoCondiciones = await MvvmCross.Mvx.IoCProvider.Resolve<ICondicionesUsoNegocioManager>().ObtenerContratosCondiciones(null);

            if (this.InputParameter != null)
            {
                await LoadDatosFromLogin();
            }
            else
            {
                await LoadDataFromPerfilUsuario();
            }

            // Header lines are formatted from App.Usuario after either path; if any earlier call
            // throws, they stay unset and the error handler runs instead.
            Contrato = string.Format(GetLocalizedText("Contrato"), App.Usuario.ContratoEnCurso);
            Nombre = string.Format(GetLocalizedText("Nombre"), App.Usuario.NombreCompleto);
            NIF = string.Format(GetLocalizedText("NIF"), App.Usuario.NIF);
        }
        catch (Exception ex)
        {
            await this.HandleTalvotixError(ex, true);
        }
        finally
        {
            this.IsBusy = false;
        }
    }

    private async Task LoadDataFromPerfilUsuario()
    {
        var server = MvvmCross.Mvx.IoCProvider.Resolve<ICondicionesUsoNegocioManager>();

        // The accepted version drives both requests, run concurrently: for example version 5
        // fetches terms 5 and the acceptance status of version 4.
        var ultimaVersionAceptada = await server.ObtenerUltimaVersionContratoCondicionesAceptada();

        var contratosCondicionesTask = server.ObtenerContratosCondiciones(ultimaVersionAceptada.Version);
        var contratoCondicionesAceptadasTask = server.ObtenerContratoCondicionesAceptadas(ultimaVersionAceptada.Version - 1);
        await Task.WhenAll(contratosCondicionesTask, contratoCondicionesAceptadasTask);

        this.contratoCondiciones = await contratosCondicionesTask;
        var contratoCondicionesAceptadas = await contratoCondicionesAceptadasTask;

        if (ultimaVersionAceptada != null)
        {
            // The acceptance date is formatted as day/month/year with 24-hour time before being
            // placed in the localized template.
            FechaAceptacion = string.Format(GetLocalizedText("FechaAceptacion"), ultimaVersionAceptada?.FechaAceptacion.ToString("dd/MM/yyyy HH:mm"));
        }

        this.CondicionesStr = this.contratoCondiciones.Texto;

        // The previous-terms link appears only when the terms carry a previous PDF URL and the
        // prior version (Version - 1) was accepted.
        this.CondicionesAnterioresVisible = !string.IsNullOrEmpty(this.contratoCondiciones.UrlPdfCondicionesAnteriores) && contratoCondicionesAceptadas.Aceptado;
        // Read-only mode: the accept command is disabled and back navigation closes without a
        // prompt.
        this.AceptarCondiciones = false;
    }

    private async Task LoadDatosFromLogin()
    {
        this.CondicionesStr = this.contratoCondiciones.Texto;
        // In acceptance mode the previous terms are offered unless the arguments mark this as the
        // first acceptance.
        this.CondicionesAnterioresVisible = !string.IsNullOrEmpty(this.contratoCondiciones.UrlPdfCondicionesAnteriores) && !this.InputParameter.PrimeraVezAceptacion;
        // Enables the accept command and makes both back paths ask for confirmation before
        // leaving.
        AceptarCondiciones = true;
    }

    #region Properties

    public string NIF
    {
        get => _NIF;
        set => SetProperty(ref _NIF, value);
    }

    public string Nombre
    {
        get => _Nombre;
        set => SetProperty(ref _Nombre, value);
    }

    public string Contrato
    {
        get => _Contrato;
        set => SetProperty(ref _Contrato, value);
    }

    public string FechaAceptacion
    {
        get => _FechaAceptacion;
        set => SetProperty(ref _FechaAceptacion, value);
    }

    public string CondicionesStr
    {
        get => _CondicionesStr;
        set => SetProperty(ref _CondicionesStr, value);
    }

    public bool CondicionesAnterioresVisible
    {
        get => _CondicionesAnterioresVisible;
        set
        {
            SetProperty(ref _CondicionesAnterioresVisible, value);
            // The old-terms command's CanExecute returns this flag, so it is re-evaluated on every
            // change.
            DescargarCondicionesAntiguasCommand?.RaiseCanExecuteChanged();
        }
    }
    #endregion

    #region Commands

    IMvxAsyncCommand _descargarCondicionesCommand;
    public IMvxAsyncCommand DescargarCondicionesCommand => _descargarCondicionesCommand ??= new MvxAsyncCommand(async () => await this.ExecuteDescargarCondicionesCommand(), () => this.CanExecuteDescargarCondicionesCommand());
    private async Task ExecuteDescargarCondicionesCommand()
    {
        try
        {
            IsBusy = true;
            var documentManager = MvvmCross.Mvx.IoCProvider.Resolve<IDocumentManager>();
            // The file name is the localized acceptance text, an underscore and today's date as
            // ddMMyyyy; the old-terms command builds the same name, so only the URL differs.
            await documentManager.OpenPdf(this.contratoCondiciones.UrlPdfCondiciones, GetLocalizedText("Aceptacion") + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", GetLocalizedText("Aceptacion"));
        }
        catch (Exception ex)
        {
            await this.HandleTalvotixError(ex);
        }
        finally
        {
            this.IsBusy = false;
        }
    }
    /// <summary>
    /// Downloading the current terms is always allowed.
    /// </summary>
    private bool CanExecuteDescargarCondicionesCommand()
    {
        return true;
    }

    IMvxAsyncCommand _descargarCondicionesAntiguasCommand;
    public IMvxAsyncCommand DescargarCondicionesAntiguasCommand => _descargarCondicionesAntiguasCommand ??= new MvxAsyncCommand(async () => await this.ExecuteDescargarCondicionesAntiguasCommand(), () => this.CanExecuteDescargarCondicionesAntiguasCommand());
    private async Task ExecuteDescargarCondicionesAntiguasCommand()
    {
        try
        {
            IsBusy = true;
            var documentManager = MvvmCross.Mvx.IoCProvider.Resolve<IDocumentManager>();
            await documentManager.OpenPdf(this.contratoCondiciones.UrlPdfCondicionesAnteriores, GetLocalizedText("Aceptacion") + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", GetLocalizedText("Aceptacion"));
        }
        catch (Exception ex)
        {
            await this.HandleTalvotixError(ex);
        }
        finally
        {
            this.IsBusy = false;
        }
    }
    private bool CanExecuteDescargarCondicionesAntiguasCommand()
    {
        return this.CondicionesAnterioresVisible;
    }

    IMvxAsyncCommand _aceptarCondicionesCommand;
    public IMvxAsyncCommand AceptarCondicionesCommand => _aceptarCondicionesCommand ??= new MvxAsyncCommand(async () => await this.ExecuteAceptarCondicionesCommand(), () => this.CanExecuteAceptarCondicionesCommand());
    private async Task ExecuteAceptarCondicionesCommand()
    {
        try
        {
            this.IsBusy = true;

            var server = MvvmCross.Mvx.IoCProvider.Resolve<ICondicionesUsoNegocioManager>();

            // Records acceptance of the loaded version; if this throws, no navigation happens and
            // the error is handled with the true flag.
            await server.AceptarCondicionesContrato(this.contratoCondiciones.Version);

            // Android and other platforms take the same route: open the main screen, pop to root,
            // then wait 1000 ms, which keeps IsBusy set for that second.
            if (App.IsAndroid())
            {

                await _navigationService.Navigate<MainViewModel, MainViewModelArgs>(new MainViewModelArgs());
                _navigationService.ChangePresentation(new MvxPopToRootPresentationHint(false));
                await Task.Delay(1000);

            }
            else if (App.IsiOS())
            {
                // On iOS the home summary is pushed, then this screen and the contract selection
                // screen are removed from the stack without awaiting the removals.
                await _navigationService.Navigate<HomeResumenViewModel>();
                _ = _navigationService.ChangePresentation(new MvxRemovePresentationHint(GetType()));
                _ = _navigationService.ChangePresentation(new MvxRemovePresentationHint(typeof(SeleccionContratoViewModel)));
            }
            else
            {
                await _navigationService.Navigate<MainViewModel, MainViewModelArgs>(new MainViewModelArgs());
                _navigationService.ChangePresentation(new MvxPopToRootPresentationHint(false));
                await Task.Delay(1000);
            }
        }
        catch (Exception ex)
        {
            await this.HandleTalvotixError(ex, true);
        }
        finally
        {
            this.IsBusy = false;
        }
    }
    private bool CanExecuteAceptarCondicionesCommand()
    {
        return this.AceptarCondiciones;
    }

    private bool _AceptarCondiciones;
    public bool AceptarCondiciones
    {
        get => _AceptarCondiciones;
        set
        {
            SetProperty(ref _AceptarCondiciones, value);
            // Keeps the accept command's enabled state in step with this flag, which is its only
            // CanExecute condition.
            AceptarCondicionesCommand.RaiseCanExecuteChanged();
        }
    }
    #endregion

    #region BACK

    /// <summary>
    /// Same prompt as GetGoBackConfirmAsync, but a confirmed exit always just closes this screen,
    /// even without navigation arguments, and no result is returned.
    /// </summary>
    public override async Task OnBackNavigation()
    {
        if (AceptarCondiciones)
        {
            var confirm = await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedText("SalirMensajeAlerta"), GetLocalizedSharedText("TituloSalir"), GetLocalizedSharedText("Si"), GetLocalizedSharedText("No"));
            if (confirm)
            {
                await _navigationService.Close(this);
            }
        }
        else
        {
            await _navigationService.Close(this);
        }
    }

    #endregion
}
