/*
 * Shows the confirmation screen of the talvotix directo signup after the pre-contract documents
 * have been signed. Initialize sets the localized title and then sends the step-6 analytics state
 * built from the Flat data in the input arguments. The screen's two commands each open a further
 * screen and pass the same Flat object on. NavegarAEscogeTusClavesCommand opens the new-app-key
 * screen, and VerContratosCommand opens the contract consultation screen.
 */
using TorteZa.Core.Services;
using MvvmCross.Commands;
#nullable enable

namespace TorteZa.Core.ViewModels;

/// <summary>
/// ViewModel para Pantalla @*<AntesDePersonalizar>*@contratos confirmados@*</AntesDePersonalizar>*@
/// </summary>
public class AltaTalvotixDirectoDocumentacionConfirmadaViewModel : BaseReturnableWizardViewModel<AltaTalvotixDirectoDocumentacionConfirmadaViewModelArgs>
{
    #region Private variables
    private IEnumerable<TorteZa.Core.ViewModels.DocumentoOnBoardingViewModel>? _listadoDocumentos;
    private IMvxAsyncCommand? _navegarAEscogeTusClavesCommand;
    private IMvxAsyncCommand? _verContratosCommand;
    #endregion Private variables

    /// <summary>
    /// Returns true here, while the signing and consultation screens return false, so this screen
    /// is the one marked as a checkpoint in the base wizard class.
    /// </summary>
    protected override bool IsNonReturnableCheckpoint => true;

    /// <summary>
    /// Constructor
    /// </summary>
    public AltaTalvotixDirectoDocumentacionConfirmadaViewModel()
    {
    }

    /// <summary>
    /// Se llama al terminar la inicialización, ideal para hacer la llamada de carga de datos.
    /// </summary>
    public async override Task Initialize()
    {
        // The base initialization runs before the try block, so a failure there is not passed to
        // HandleTalvotixError by this method.
        await base.Initialize();

        try
        {
            // IsBusy is set before any work and cleared in finally, so the busy indicator is
            // removed on success and on failure.
            IsBusy = true;

            Title = GetLocalizedText("Title");

            // Analytics is sent only after the title is set, and it is skipped if GetLocalizedText
            // throws.
            AltaIBDDocumentacionConfirmadaFlat();
        }
        catch (Exception exception)
        {
            // Initialize passes true to the error handler, while both navigation commands pass
            // false.
            await HandleTalvotixError(exception, true);
        }
        finally { IsBusy = false; }
    }

    public override Dictionary<string, string>? GenerarDataLayer()
    {
        // Returns null because this screen sends its analytics state through
        // AltaIBDDocumentacionConfirmadaFlat during Initialize instead.
        return null;
    }



    #region Data Properties
    public IEnumerable<TorteZa.Core.ViewModels.DocumentoOnBoardingViewModel>? ListadoDocumentos
    {
        get { return _listadoDocumentos; }
        set
        {
            SetProperty(
                ref _listadoDocumentos,
                value,
                "ListadoDocumentos");
        }
    }

    /// <summary>
    /// Command para el evento NavegarAEscogeTusClavesCommand.
    /// </summary>
    public IMvxAsyncCommand NavegarAEscogeTusClavesCommand
    {
        get
        {
            // The command is created on the first get and then cached in the field, so bindings
            // and later calls all use the same instance.
            return _navegarAEscogeTusClavesCommand = _navegarAEscogeTusClavesCommand ?? new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteNavegarAEscogeTusClavesCommand();
                },
                () =>
                {
                    // CanExecuteNavegarAEscogeTusClavesCommand always returns true, so the command
                    // is always enabled.
                    return CanExecuteNavegarAEscogeTusClavesCommand();
                });
        }
    }

    /// <summary>
    /// Método que ejecuta el comando NavegarAEscogeTusClaves
    /// </summary>
    private async Task ExecuteNavegarAEscogeTusClavesCommand()
    {
        try
        {
            // Forwards the incoming Flat so the next screen keeps the same transaction data. If
            // InputParameter is null, Flat is passed as null.
            AltaTalvotixDirectoNuevaClaveAppViewModelArgs args = new AltaTalvotixDirectoNuevaClaveAppViewModelArgs()
            {
                Flat = InputParameter?.Flat
            };

            await _navigationService.Navigate<TorteZa.Core.ViewModels.AltaTalvotixDirectoNuevaClaveAppViewModel, AltaTalvotixDirectoNuevaClaveAppViewModelArgs>(args);
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception, false);
        }

    }

    /// <summary>
    /// Comprueba si el comando NavegarAEscogeTusClaves puede ser ejecutado.
    /// </summary>
    private bool CanExecuteNavegarAEscogeTusClavesCommand()
    {
        return true;
    }

    /// <summary>
    /// Command para el evento VerContratosCommand.
    /// </summary>
    public IMvxAsyncCommand VerContratosCommand
    {
        get
        {
            // Unlike NavegarAEscogeTusClavesCommand, this command is created with no can-execute
            // predicate.
            return _verContratosCommand = _verContratosCommand ?? new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteVerContratosCommand();
                });
        }
    }

    /// <summary>
    /// Método que ejecuta el comando VerContratos
    /// </summary>
    private async Task ExecuteVerContratosCommand()
    {
        try
        {
            // Builds the consultation arguments from the same Flat object. That screen closes
            // itself after downloading, which returns the user here.
            AltaTalvotixDirectoDocumentacionConsultaViewModelArgs args = new AltaTalvotixDirectoDocumentacionConsultaViewModelArgs()
            {
                Flat = InputParameter?.Flat
            };

            await _navigationService.Navigate<TorteZa.Core.ViewModels.AltaTalvotixDirectoDocumentacionConsultaViewModel, AltaTalvotixDirectoDocumentacionConsultaViewModelArgs>(args);
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception, false);
        }

    }

    #endregion Data Commands

    #region Methods
    private void AltaIBDDocumentacionConfirmadaFlat()
    {
        // The transaction ID and process origin come from the optional Flat. WithEvent falls back
        // to an empty string when there is no transaction ID.
        AdobeAnalyticsService.DataLayerBuilder dataLayer = new AdobeAnalyticsService.DataLayerBuilder();

        // The section name "6 bienvenido talvotix directo" and step "6" belong together. The
        // signing screen reports "5 validar sms" and step 5 the same way.
        dataLayer.WithSubsections("talvotix directo", "alta", "6 bienvenido talvotix directo", "", "", "")
            .WithProcessType("talvotix directo")
            .WithProcessName("alta")
            .WithProductName("talvotix directo")
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithProcessStep("6")
            .WithProcessStatus("en curso")
            .WithEvent(6, InputParameter?.Flat?.TransactionId ?? "");

        // The data layer is built and tracked once for each call to Initialize.
        TrackState(dataLayer.Build());

    }
    #endregion Methods

}
