/*
 * Builds the error step of the card-with-model contracting flow. Initialize sets the localized
 * title and sends an analytics state built from localized texts and the input parameter's Flat
 * data. VolverAInicioCommand and back navigation share one path that resets navigation to the root
 * presentation. Any failure in either path goes to HandleTalvotixError.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModelo;

public class AltaTarjetaConModeloErrorViewModel : BaseReturnableWizardViewModel<AltaTarjetaConModeloErrorViewModelArgs>
{
    // Propiedad para determinar si esta vista es un punto no retornable
    protected override bool IsNonReturnableCheckpoint => true;

    // Propiedad que indica que se debe usar una aspa en lugar de una flecha para cancelar la operación
    public override bool UsarAspaParaCancelar => true;

    private IMvxAsyncCommand _VolverAInicioCommand;

    public AltaTarjetaConModeloErrorViewModel() :
        base()
    {
    }

    /// <summary>
    /// Analytics tracking runs inside the try, so a tracking failure goes to HandleTalvotixError
    /// instead of breaking initialization.
    /// </summary>
    public override async Task Initialize()
    {
        // The base initialization runs before the try, so its exceptions are not caught here.
        await base.Initialize();

        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");

            //Lanzar FLAT
            ErrorAltaModeloFlat();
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

    #region Comandos

    /// <summary>
    /// The command is created on first access and cached in the field; its can-execute check always
    /// returns true, so it is always enabled.
    /// </summary>
    public IMvxAsyncCommand VolverAInicioCommand => _VolverAInicioCommand ??= new MvxAsyncCommand(async () =>
      {
          await ExecuteVolverAInicioCommand();
      }, () => CanExecuteVolverAInicioCommand());

    private async Task ExecuteVolverAInicioCommand()
    {
        try
        {
            // Resetting to the root presentation leaves the whole wizard rather than returning to
            // the previous step.
            await _navigationService.ChangePresentation(new RootViewPresentationHint(false), cancel: default);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteVolverAInicioCommand()
    {
        return true;
    }

    public override async Task OnBackNavigation()
    {
        // Back navigation reuses the return-to-start path, so going back never lands on an earlier
        // wizard step.
        await ExecuteVolverAInicioCommand();
    }
    #endregion

    #region FLAT
    public override Dictionary<string, string> GenerarDataLayer()
    {
        return null;
    }




    #endregion
    #region FLAT

    private void ErrorAltaModeloFlat()
    {
        // If InputParameter or its Flat is null, product name, transaction ID and process origin
        // reach the builder as null; sub5 and sub6 are always empty strings.
        TrackState(new DataLayerBuilder()

            .WithPageContentType($"error: {GetLocalizedText("Descripcion")}")

            .WithSubsections(
                                  sub1: $"{"tarjetas"}",
                                  sub2: $"{"contratar tarjeta financiera alta con modelo"}",
                                  sub3: $"{"error"}",
                                  sub4: GetLocalizedText("Titulo"),
                                  sub5: "",
                                  sub6: "")

            .WithProductType("tarjetas")
            .WithProductArea("particulares")
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessType($"contratacion")
            .WithProcessName($"contratar tarjeta financiera alta con modelo")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .Build());
    }
    #endregion
}
