/*
 * Shows the error screen that ends a transfer flow and offers three ways out. Initialize picks a
 * title and a description from the arguments, checking in this order: missing documents first,
 * then an operation error with its message, then a generic localized text. Three commands leave
 * the screen: back to the root view, to the limits and channels settings, or to an external web
 * page whose address comes from configuration. The limits button is shown only when the caller
 * sets NavegarGestionarLimites. Back navigation takes the same path as the go-home command.
 */
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Commands;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.ViewModels;
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Arguments for the error screen. FaltanDocumentos wins over ErrorOperacion when both are set.
/// NavegarGestionarLimites alone decides whether the limits button is shown.
/// </summary>
public class TransferenciasErrorViewModelArgs : BaseViewModelArgs
{
    public  bool ErrorOperacion { get; set; }

    public string MensajeError { get; set; }

    public bool FaltanDocumentos { get; set; }

    public bool NavegarGestionarLimites { get; set; }
}

public class TransferenciasErrorViewModel : BaseReturnableWizardViewModel<TransferenciasErrorViewModelArgs>
{
    private string _Titulo;
    private string _Descripcion;
    private bool _irABancaDigitalVisible;
    private bool _irAGestionarLimitesVisible;

    public TransferenciasErrorViewModel() : base()
    {
    }

    // never return to this, confirmation etc
    protected override bool IsNonReturnableCheckpoint => true;
    public override bool UsarAspaParaCancelar => true;

    /// <summary>
    /// Fills the bound texts after the base initialization has finished. Any exception goes to
    /// HandleTalvotixError, and the finally block clears IsBusy on every path.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;
            Titulo = GetLocalizedText("Titulo");

            // Missing documents also reveal the button that opens the external web page. No other
            // branch sets IrABancaDigitalVisible, so it keeps its default false there.
            if (InputParameter.FaltanDocumentos)
            {
                Descripcion = GetLocalizedText("NormativaPrevencion");
                IrABancaDigitalVisible = true;
            }
            else if (InputParameter.ErrorOperacion)
            {
                // For PasswordSMS logins the caller's message is shown as it is, even when empty.
                // Other login types fall back to the ErrorFinalizarOperacion text when the message
                // is null or empty.
                if (App.Usuario.TipoUsuario == TipoDeLogin.PasswordSMS)
                {
                    Descripcion = InputParameter?.MensajeError;
                }
                else
                {
                    Descripcion = string.IsNullOrEmpty(InputParameter?.MensajeError) ? GetLocalizedText("ErrorFinalizarOperacion") : InputParameter.MensajeError;
                }
            }

            else
            {
                Descripcion = GetLocalizedText("Descripcion");
            }

            // This runs after every description branch, so the limits button follows the argument
            // whichever text was chosen.
            IrAGestionarLimitesVisible = InputParameter.NavegarGestionarLimites;
            // Keeps IsBusy true for one more second after the texts are set, because the finally
            // block clears it only after this await.
            await Task.Delay(1000);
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

    public string Titulo
    {
        get => _Titulo;
        set => SetProperty(ref _Titulo, value);
    }

    public string Descripcion
    {
        get => _Descripcion;
        set => SetProperty(ref _Descripcion, value);
    }

    public bool IrABancaDigitalVisible
    {
        get => _irABancaDigitalVisible;
        set => SetProperty(ref _irABancaDigitalVisible, value);
    }

    public bool IrAGestionarLimitesVisible
    {
        get => _irAGestionarLimitesVisible;
        set => SetProperty(ref _irAGestionarLimitesVisible, value);
    }


    #region VolverAInicioCommand
    private IMvxAsyncCommand _volverAInicioCommand;

    public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(async () => { await ExecuteVolverAInicioCommand(); }));

    private async Task ExecuteVolverAInicioCommand()
    {
        try
        {
            // Hands the presenter a hint to leave the wizard and show the root view. Errors here
            // are reported with false as the second argument, unlike in Initialize.
            await _navigationService.ChangePresentation(new Presenters.RootViewPresentationHint());
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }
    #endregion

    #region IrAGestionarLimitesCommand
    private IMvxAsyncCommand _irAGestionarLimitesCommand;

    public IMvxAsyncCommand IrAGestionarLimitesCommand => _irAGestionarLimitesCommand ?? (_irAGestionarLimitesCommand = new MvxAsyncCommand(async () => { await ExecuteIrAGestionarLimitesCommand(); }));

    private async Task ExecuteIrAGestionarLimitesCommand()
    {
        try
        {
            await _navigationService.Navigate<ConfiguracionGeneralLimitesYCanalesViewModel>();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }
    #endregion

    #region IrABancaDigitalCommand
    private IMvxAsyncCommand _irABancaDigitalCommand;

    public IMvxAsyncCommand IrABancaDigitalCommand => _irABancaDigitalCommand ?? (_irABancaDigitalCommand = new MvxAsyncCommand(async () => { await ExecuteIrABancaDigitalCommand(); }));

    private async Task ExecuteIrABancaDigitalCommand()
    {
        try
        {
            // Reads the base address stored under the BancaWeb.Url.Base key, then opens the
            // returned Recurso as an external web action.
            var urlBanca = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");

            Navigate(string.Empty, Models.TipoAccion.ExternalWeb, urlBanca.Recurso, string.Empty);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }
    #endregion

    /// <summary>
    /// Back does not return to an earlier wizard step. It goes to the root view, exactly like
    /// VolverAInicioCommand.
    /// </summary>
    public override async Task OnBackNavigation()
    {
        await ExecuteVolverAInicioCommand();
    }
}
