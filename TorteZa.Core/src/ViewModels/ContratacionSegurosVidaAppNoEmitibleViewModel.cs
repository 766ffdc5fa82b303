/*
 * Shows the final screen of a life insurance application whose policy cannot be issued. Initialize
 * loads an image and sends a completed tracking state, and the one command, enabled at all times,
 * returns the app to its root presentation. Errors in either phase go to HandleTalvotixError, with
 * false passed only from the command.
 */
namespace TorteZa.Core.ViewModels;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida;
using TorteZa.Core.JaltatixManagers.Seguros;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

/// <summary>
/// End screen shown when the policy cannot be issued; the only action returns to the app root.
/// </summary>
public class ContratacionSegurosVidaAppNoEmitibleViewModel : BaseReturnableWizardViewModel<ContratacionSegurosVidaAppNoEmitibleViewModelArgs>
{
    /// <summary>
    /// Holds the image bytes returned by ObtenerImagen; it stays null until Initialize assigns it,
    /// and also if that call throws.
    /// </summary>
    private byte[] _rutaImagen;
    private IMvxAsyncCommand _VolverAInicioCommand;

    protected override bool IsNonReturnableCheckpoint => true;
    public override bool UsarAspaParaCancelar => true;

    public ContratacionSegurosVidaAppNoEmitibleViewModel()
    {
    }

    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;

            Title = GetLocalizedText(nameof(Title));

            // Awaited before GestoraFlat inside the same try, so if loading the image throws, the
            // completed state is never tracked and the error goes to HandleTalvotixError.
            RutaImagen = await ObtenerImagen("segurovidawelcome");

            GestoraFlat();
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

    #region Propiedades

    public byte[] RutaImagen
    {
        get => _rutaImagen;
        set => SetProperty(ref _rutaImagen, value);
    }

    /// <summary>
    /// Built lazily; its CanExecute returns true unconditionally, so the button never needs a
    /// RaiseCanExecuteChanged call.
    /// </summary>
    public IMvxAsyncCommand VolverAInicioCommand => _VolverAInicioCommand ??=
        new MvxAsyncCommand(async () => { await ExecuteVolverAInicioCommand(); }, () => { return CanExecuteVolverAInicioCommand(); });
    #endregion

    #region Metodos
    private async Task ExecuteVolverAInicioCommand()
    {
        try
        {
            // Resets the navigation stack to the root, so the wizard cannot be re-entered with
            // back.
            await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }
        catch (Exception ex)
        {
            // Passes false, as the other command handlers in this flow do, leaving the default
            // argument to Initialize.
            await HandleTalvotixError(ex, false);
        }
    }

    private Boolean CanExecuteVolverAInicioCommand()
    {
        return true;
    }
    #endregion

    #region Flat
    public override Dictionary<string, string> GenerarDataLayer()
    {
        // No data layer is built here; tracking for this screen is what GestoraFlat sends during
        // Initialize.
        return null;
    }

    #region Gestora

    private void GestoraFlat()
    {
        // Reported as completed with event 13, though the step number is 5.
        TrackState(new DataLayerBuilder()
            .WithSubsections("seguros", "simulacion seguro Renrara Personal", "5 consultar oficina gestora", "", "", "")
            .WithProductName("seguro Renrara Personal")
            .WithProductType("seguros")
            .WithProductCode("")
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessStep("5")
            .WithProcessType("simulacion")
            .WithProcessName("simulacion seguro Renrara Personal")
            .WithProcessStatus("completado")
            .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
            .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithEvent(13, InputParameter?.Flat?.TransactionId)
            .Build());
    }

    #endregion
    #endregion
}
