/*
 * Asks for the user's consent before the health questionnaire and, once the answer is yes,
 * navigates to the questionnaire screen with the insurance data and tracking data passed through.
 * The two selection commands only set the nullable answer. Its setter then refreshes the start
 * command's enabled state and recomputes the notice flag, so every change to the answer keeps the
 * button and the notice in step without further calls.
 */
namespace TorteZa.Core.ViewModels;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida;
using TorteZa.Core.JaltatixManagers.Seguros;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

/// <summary>
/// Consent screen shown before the health questionnaire; the user must answer yes to continue.
/// </summary>
public class ContratacionSegurosVidaAppIniciarCuestionarioViewModel : BaseReturnableWizardViewModel<ContratacionSegurosVidaAppIniciarCuestionarioViewModelArgs>
{
    private readonly ISegurosVidaManager _segurosVidaManager;
    private IMvxAsyncCommand _IniciarCuestionarioCommand;
    /// <summary>
    /// Null means no choice yet, which keeps the start command disabled and hides the notice.
    /// </summary>
    private bool? _autorizoSeleccionado = null;
    private bool _avisoVisible;

    private MvxCommand _seleccionarSiAutorizoCommand;
    private MvxCommand _seleccionarNoAutorizoCommand;
    protected override bool IsNonReturnableCheckpoint => true;
    public override bool UsarAspaParaCancelar => true;

    public ContratacionSegurosVidaAppIniciarCuestionarioViewModel()
    {
        // Resolved once at construction, so a missing registration in the MvvmCross container
        // fails when this screen is created.
        _segurosVidaManager = Mvx.IoCProvider.Resolve<ISegurosVidaManager>();
    }

    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;

            Title = GetLocalizedText(nameof(Title));

            // Tracking runs inside the try, so a failure while building or sending it is handled
            // by HandleTalvotixError with its default argument, unlike the command handlers, which
            // pass false.
            SuscripcionFlat();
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
    /// Created lazily on first access, and the AutorizoSeleccionado setter also reaches it, so the
    /// first selection builds it if no binding has yet. Example: answering yes gives true,
    /// CanExecute true and AvisoVisible false; answering no gives false, CanExecute false and
    /// AvisoVisible true.
    /// </summary>
    public IMvxAsyncCommand IniciarCuestionarioCommand => _IniciarCuestionarioCommand ??=
        new MvxAsyncCommand(async () => { await ExecuteIniciarCuestionarioCommand(); }, () => { return CanExecuteIniciarCuestionarioCommand(); });

    #region Propiedades

    public bool? AutorizoSeleccionado
    {
        get => _autorizoSeleccionado;
        set
        {
            // Stored before the command is refreshed, so CanExecuteIniciarCuestionarioCommand
            // reads the new answer when the view re-queries it.
            SetProperty(ref _autorizoSeleccionado, value);
            // The command depends on this value, so the button state has to be refreshed after
            // each change.
            IniciarCuestionarioCommand.RaiseCanExecuteChanged();
            // The notice is shown only for an explicit "no", never while the value is unanswered.
            AvisoVisible = AutorizoSeleccionado.HasValue && AutorizoSeleccionado.Value == false;
        }
    }

    public bool AvisoVisible
    {
        get => _avisoVisible;
        set => SetProperty(ref _avisoVisible, value);
    }

    #endregion
    #region Metodos
    private async Task ExecuteIniciarCuestionarioCommand()
    {
        try
        {
            // Only the insurance data and tracking data are forwarded; the consent answer itself
            // is not passed to the questionnaire screen.
            ContratacionSegurosVidaAppCumplimentarCuestionarioViewModelArgs _arg = new()
            {
                DatosSeguro = InputParameter.DatosSeguro,
                Flat = InputParameter?.Flat
            };

            await _navigationService.Navigate<ContratacionSegurosVidaAppCumplimentarCuestionarioViewModel, ContratacionSegurosVidaAppCumplimentarCuestionarioViewModelArgs>(_arg);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    /// <summary>
    /// Enabled only for an explicit true; both null and false block the questionnaire.
    /// </summary>
    private Boolean CanExecuteIniciarCuestionarioCommand()
    {
        if (AutorizoSeleccionado is not null)
        {
            return AutorizoSeleccionado.Value;
        }

        return false;
    }

    public MvxCommand SeleccionarSiAutorizoCommand => _seleccionarSiAutorizoCommand ??=
        new MvxCommand(SeleccionarSiAutorizoCommandExecute);

    private void SeleccionarSiAutorizoCommandExecute()
    {
        // Goes through the property, not the field, so the start command and the notice are
        // updated; choosing yes after no hides the notice again.
        AutorizoSeleccionado = true;
    }

    public MvxCommand SeleccionarNoAutorizoCommand => _seleccionarNoAutorizoCommand ??=
        new MvxCommand(SeleccionarNoAutorizoCommandExecute);

    private void SeleccionarNoAutorizoCommandExecute()
    {
        // Can be chosen after yes, which disables the start command again and shows the notice.
        AutorizoSeleccionado = false;
    }
    #endregion

    #region Flat
    public override Dictionary<string, string> GenerarDataLayer()
    {
        // No data layer is produced here; the screen's tracking is the state SuscripcionFlat sends
        // from Initialize.
        return null;
    }

    #region Suscripcion

    private void SuscripcionFlat()
    {
        // Tracked as step 3 of the simulacion process, not contratacion, with event 3.
        TrackState(new DataLayerBuilder()
            .WithSubsections("seguros", "simulacion seguro Renrara Personal", "3 cuestionario suscripcion", "", "", "")
            .WithProductName("seguro Renrara Personal")
            .WithProductType("seguros")
            .WithProductCode("")
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessStep("3")
            .WithProcessType("simulacion")
            .WithProcessName("simulacion seguro Renrara Personal")
            .WithProcessStatus("en curso")
            .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
            .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithEvent(3, InputParameter?.Flat?.TransactionId)
            .Build());
    }

    #endregion
    #endregion
}
