/*
 * Shows the outcome screen for a rounding-savings goal, either success or failure, depending on
 * InputParameter.HasError. Initialize copies that flag into HasError, picks the matching localized
 * title and description, and records either a completion or an error analytics state. HasError
 * also decides which command is enabled: VerResumenCommand, which opens the summary with the same
 * goal data, works only on success, and VolverCommand works only on failure. CerrarCommand and
 * back navigation both return to the goals tab of the finances screen, and DescargarAnexoCommand
 * fetches the operation's receipt by its id and opens it as a PDF.
 */
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Managers;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// These arguments come from the earlier wizard step; IdOperacion must hold GUID text for the
/// receipt download to work.
/// </summary>
public class CrearMetaAhorroRedondeoConfirmacionViewModelArgs : BaseViewModelArgs
{
    public MetaItemViewModel Meta { get; set; }
    public string IdOperacion { get; set; }
    public bool HasError { get; set; }
    public List<String> TarjetasAsociadas { get; set; }
}

public class CrearMetaAhorroRedondeoConfirmacionViewModel : BaseWizardViewModel<CrearMetaAhorroRedondeoConfirmacionViewModelArgs>
{
    private IMvxAsyncCommand _verResumenCommand;
    private IMvxAsyncCommand _volverCommand;
    private IMvxAsyncCommand _cerrarCommand;
    private IMvxAsyncCommand descargarAnexoCommand;
    private bool hasError;
    private string titulo;
    private string descripcion;

    public override bool OcultarToolbarInferior => true;
    public override async Task OnBackNavigation()
    {
        try
        {
            await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(new MisFinanzasViewModelArgs { TabMetaSeleccionado = true });
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e);
        }
    }

    public CrearMetaAhorroRedondeoConfirmacionViewModel()
    {
    }

    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;
            await Task.Delay(1000);
            // Setting HasError here also refreshes the enabled state of VerResumenCommand and
            // VolverCommand.
            HasError = InputParameter.HasError;
            if (!HasError)
            {
                Titulo = GetLocalizedText("Titulo");
                Descripcion = GetLocalizedText("Descripcion");
                RegistrarOK();
            }
            else
            {
                Titulo = GetLocalizedText("TituloError");
                Descripcion = GetLocalizedText("DescripcionError");
                // The localized error description is passed on, so it appears both as a subsection
                // and as the page content type of the error state.
                RegistrarError(Descripcion);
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

    /// <summary>
    /// Enabled only when HasError is false, so the summary can be opened only after a successful
    /// creation.
    /// </summary>
    public IMvxAsyncCommand VerResumenCommand =>
        _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(
            async () =>
            {
                await ExecuteVerResumenCommand();
            },
            () =>
            {
                return CanExecuteVerResumenCommand();
            }));

    private async Task ExecuteVerResumenCommand()
    {
        try
        {
            // Meta, TarjetasAsociadas, IdOperacion and Flat are passed unchanged, so the summary
            // and its analytics use the same goal and transaction data as this screen.
            await _navigationService.Navigate<CrearMetaAhorroRedondeoResumenViewModel, CrearMetaAhorroRedondeoResumenViewModelArgs>(
                new CrearMetaAhorroRedondeoResumenViewModelArgs
                {
                    IdOperacion = InputParameter.IdOperacion,
                    Meta = InputParameter.Meta,
                    TarjetasAsociadas = InputParameter?.TarjetasAsociadas,
                    Flat = InputParameter.Flat
                });
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e);
        }
    }

    private bool CanExecuteVerResumenCommand()
    {
        return !HasError;
    }

    public IMvxAsyncCommand VolverCommand =>
        _volverCommand ?? (_volverCommand = new MvxAsyncCommand(
            async () =>
            {
                await ExecuteVolverCommand();
            },
            () =>
            {
                return CanExecuteVolverCommand();
            }));

    private async Task ExecuteVolverCommand()
    {
        try
        {
            await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(
                new MisFinanzasViewModelArgs { TabMetaSeleccionado = true });
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e);
        }
    }

    /// <summary>
    /// This is the reverse of CanExecuteVerResumenCommand, so at any time exactly one of the two
    /// commands is enabled.
    /// </summary>
    private bool CanExecuteVolverCommand()
    {
        return HasError;
    }

    /// <summary>
    /// No can-execute function is given, so closing is always available on both the success and the
    /// error screen.
    /// </summary>
    public IMvxAsyncCommand CerrarCommand =>
        _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(
            async () =>
            {
                await ExecuteCerrarCommand();
            }));

    private async Task ExecuteCerrarCommand()
    {
        try
        {
            await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(
                new MisFinanzasViewModelArgs { TabMetaSeleccionado = true }); ;
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e);
        }
    }

    public IMvxAsyncCommand DescargarAnexoCommand =>
        descargarAnexoCommand ?? (descargarAnexoCommand = new MvxAsyncCommand(
            async () =>
            {
                await ExecuteDescargarAnexoCommand();
            }
        ));

    private async Task ExecuteDescargarAnexoCommand()
    {
        try
        {
            // IsBusyDocumento is separate from IsBusy, so the download has its own busy flag, and
            // the finally block clears it whether the download succeeds or fails.
            IsBusyDocumento = true;
            // new Guid throws if IdOperacion is null or not GUID text; the exception goes to
            // HandleTalvotixError and no document opens.
            var resultado = await Mvx.IoCProvider.Resolve<IOperativasMetasManager>().GetJustificanteCreacionMeta(new Guid(InputParameter.IdOperacion));
            // The file name is the document name, an underscore, today's date as ddMMyyyy with no
            // separators, and ".pdf"; a name of "X" gives "X_" followed by eight digits and
            // ".pdf".
            await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(
                resultado.Justificante,
                resultado.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf",
                GetLocalizedText("Anexo"));
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e);
        }
        finally
        {
            IsBusyDocumento = false;
        }
    }

    public bool HasError
    {
        get => hasError;
        set
        {
            // Both commands are told to re-query after every set, even when the value did not
            // change, so buttons bound to them update their enabled state at once.
            SetProperty(ref hasError, value);
            ((IMvxCommand)VerResumenCommand).RaiseCanExecuteChanged();
            ((IMvxCommand)VolverCommand).RaiseCanExecuteChanged();
        }
    }

    public string Titulo
    {
        get => titulo;
        set => SetProperty(ref titulo, value);
    }

    public string Descripcion
    {
        get => descripcion;
        set => SetProperty(ref descripcion, value);
    }

    public override Dictionary<string, string> GenerarDataLayer()
    {
        return null;
    }

    /// <summary>
    /// Step "10" with status "completado" and event 13 marks the goal creation as finished, keyed
    /// by the Flat transaction id.
    /// </summary>
    private void RegistrarOK()
    {
        TrackState(new DataLayerBuilder()
            .WithSubsections("mis finanzas", "mis metas", "crear meta", "10 operacion ok", "", "")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProcessTerm("redondeo")
            .WithProductArea("particulares")
            .WithProductType("cuentas")
            .WithProcessStep("10")
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithProcessStatus("completado")
            .WithProcessType("operativa cliente")
            .WithProcessName(InputParameter?.Flat?.ProcessName)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithEvent(13, InputParameter?.Flat?.TransactionId)
            .Build());
    }
    /// <summary>
    /// Unlike the success state, this one sends no step, status, event, product area or product
    /// name.
    /// </summary>
    private void RegistrarError(string error)
    {
        TrackState(new DataLayerBuilder()
            .WithSubsections("mis finanzas", "mis metas", "crear meta", "error", error, "")
            .WithPageContentType("error:" + error)
            .WithProductType("cuentas")
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithProcessType("operativa cliente")
            .WithProcessName(InputParameter?.Flat?.ProcessName)
            .WithProcessTerm("redondeo")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .Build());
    }
}
