/*
 * Shows the result of pausing a goal, driven entirely by the arguments passed in. Initialize
 * copies HasError from those arguments, and the HasError setter re-evaluates the summary and back
 * commands, so exactly one of them is enabled afterwards. The title and description are then
 * picked from localized keys for success or error, and analytics are sent only on success.
 * Closing, going back and the back button all lead to the goals tab of the finances screen. The
 * receipt is fetched by operation id and opened as a PDF while IsBusyDocumento is set.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Managers;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Result screen after pausing a goal: a success or error text, a link to the summary, and the
/// receipt as a PDF.
/// </summary>
public class PausarMetaConfirmacionViewModel : BaseWizardViewModel<PausarMetaConfirmacionViewModelArgs>
{
    /// <summary>
    /// Each command field is created lazily by its property and reused, so the
    /// RaiseCanExecuteChanged calls in HasError reach the same instances the view is bound to.
    /// </summary>
    private IMvxAsyncCommand _verResumenCommand;
    private IMvxAsyncCommand _volverCommand;
    private IMvxAsyncCommand _cerrarCommand;
    private IMvxAsyncCommand descargarAnexoCommand;
    /// <summary>
    /// Stays false until Initialize assigns it, so before that the summary command reports enabled
    /// and Volver disabled.
    /// </summary>
    private bool hasError;
    private string titulo;
    private string descripcion;

    #region Properties 

    public override bool OcultarToolbarInferior
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// Going back always goes to the goals tab of the finances screen rather than to the previous
    /// wizard step.
    /// </summary>
    public override async Task OnBackNavigation()
    {
        try
        {
            MisFinanzasViewModelArgs item = new MisFinanzasViewModelArgs
            {
                TabMetaSeleccionado = true
            };

            // Failures during this navigation go to the shared error handler instead of leaving
            // the method.
            await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(item);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    #endregion

    public PausarMetaConfirmacionViewModel() : base()
    { }

    #region Methods Overrides 

    public override async Task Initialize()
    {
        // The base initialization is awaited outside the try, so an exception from it is not
        // caught by this method's handler.
        await base.Initialize();
        try
        {
            IsBusy = true;

            // Keys taken with nameof resolve to the literal property names "Title", "Titulo" and
            // "Descripcion"; the error branch uses its own fixed keys.
            Title = GetLocalizedText(nameof(Title));
            // HasError is set first so the commands that depend on it are refreshed before the
            // texts are chosen.
            HasError = InputParameter.HasError;

            if (!HasError)
            {
                // The analytics step is recorded only on success.
                ConfirmacionPausarMetaAdobe();
                Titulo = GetLocalizedText(nameof(Titulo));
                Descripcion = GetLocalizedText(nameof(Descripcion));
            }
            else
            {
                Titulo = GetLocalizedText("TituloError");
                Descripcion = GetLocalizedText("DescripcionError");
            }

        }
        catch (Exception ex)
        {
            // A null InputParameter makes the HasError read throw and ends here, so Titulo and
            // Descripcion are left null.
            await HandleTalvotixError(ex, true, "Client Operation", "", -1);
        }
        finally
        {
            // Runs after success or a handled error, so the busy indicator never stays on.
            IsBusy = false;
        }
    }

    #endregion

    #region Commands

    public IMvxAsyncCommand VerResumenCommand
    {
        get
        {
            return _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(async () =>
            {
                await ExecuteVerResumenCommand();
            }, () =>
            {
                return CanExecuteVerResumenCommand();
            }));
        }
    }

    private async Task ExecuteVerResumenCommand()
    {
        try
        {
            // The summary screen gets the same goal, operation id and analytics data that this
            // screen received.
            PausarMetaResumenViewModelArgs item = new PausarMetaResumenViewModelArgs
            {
                Meta = InputParameter.Meta,
                IdOperacion = InputParameter.IdOperacion,
                Flat = InputParameter?.Flat
            };

            await _navigationService.Navigate<PausarMetaResumenViewModel, PausarMetaResumenViewModelArgs>(item);

        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    /// <summary>
    /// The summary is available only on success, and Volver only on error, so exactly one of them
    /// is enabled.
    /// </summary>
    private bool CanExecuteVerResumenCommand()
    {
        return !HasError;
    }

    public IMvxAsyncCommand VolverCommand
    {
        get
        {
            return _volverCommand ?? (_volverCommand = new MvxAsyncCommand(async () =>
            {
                await ExecuteVolverCommand();
            }, () =>
            {
                return CanExecuteVolverCommand();
            }));
        }
    }

    private async Task ExecuteVolverCommand()
    {
        try
        {
            MisFinanzasViewModelArgs item = new MisFinanzasViewModelArgs
            {
                TabMetaSeleccionado = true
            };

            await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(item);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    private bool CanExecuteVolverCommand()
    {
        // Mirrors CanExecuteVerResumenCommand, so enabling one disables the other whenever
        // HasError changes.
        return HasError;
    }

    public IMvxAsyncCommand CerrarCommand
    {
        get
        {
            // Built without a can-execute predicate, so closing is available whether or not the
            // operation failed.
            return _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(async () =>
            {
                await ExecuteCerrarCommand();
            }));
        }
    }

    private async Task ExecuteCerrarCommand()
    {
        try
        {
            MisFinanzasViewModelArgs item = new MisFinanzasViewModelArgs
            {
                TabMetaSeleccionado = true
            };

            // Same destination and arguments as VolverCommand and OnBackNavigation.
            await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(item);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    public IMvxAsyncCommand DescargarAnexoCommand
    {
        get
        {
            // No can-execute predicate either, so downloading the receipt is offered after both
            // success and error.
            return descargarAnexoCommand ?? (descargarAnexoCommand = new MvxAsyncCommand(async () =>
            {
                await ExecuteDescargarAnexoCommand();
            }));
        }
    }

    private async Task ExecuteDescargarAnexoCommand()
    {
        try
        {
            // A separate flag from IsBusy, so the document download has its own indicator; the
            // finally block clears it even when the fetch or the opening fails.
            IsBusyDocumento = true;
            var contratarCuentasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();

            // Fetches the receipt by operation id. The file name ends with today's date, e.g.
            // name_05032024.pdf.
            var response = await contratarCuentasMetasManager.GetJustificantePausarMeta(new(InputParameter.IdOperacion));

            // The receipt contents from the response are handed to the document manager together
            // with the built file name and the localized "Anexo" text.
            await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(response.Justificante, $"{response.NombreDocumento}_{DateTime.Now.ToString("ddMMyyyy")}.pdf", GetLocalizedText("Anexo"));
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
        finally
        {
            IsBusyDocumento = false;
        }
    }

    #endregion

    #region Properties 

    public bool HasError
    {
        get
        {
            return hasError;
        }
        set
        {
            // SetProperty runs first so the can-execute checks below read the new value.
            SetProperty(ref hasError, value);
            // Both commands that depend on HasError are refreshed whenever it changes.
            VerResumenCommand.RaiseCanExecuteChanged();
            VolverCommand.RaiseCanExecuteChanged();
        }
    }

    public string Titulo
    {
        get
        {
            return titulo;
        }
        set
        {
            SetProperty(ref titulo, value);
        }
    }

    public string Descripcion
    {
        get
        {
            return descripcion;
        }
        set
        {
            SetProperty(ref descripcion, value);
        }
    }

    #endregion

    #region Adobe 

    /// <summary>
    /// This screen sends its analytics through ConfirmacionPausarMetaAdobe rather than through a
    /// generated data layer.
    /// </summary>
    public override Dictionary<string, string> GenerarDataLayer()
    {
        return null;
    }

    private void ConfirmacionPausarMetaAdobe()
    {
        // The state describes step 4 of the "pausar meta" process with status "completado";
        // product and transaction fields come from Flat through null-conditional reads, so they
        // are null when Flat is missing, and event 13 carries the transaction id.
        TrackState(new DataLayerBuilder()
            .WithSubsections("mis finanzas",
                             "mis metas",
                             "pausar meta",
                             "4 operacion ok",
                             "",
                             "")
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductType("cuentas")
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessStep("4")
            .WithProcessType("operativa cliente")
            .WithProcessName("pausar meta")
            .WithProcessStatus("completado")
            .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithEvent(13, InputParameter?.Flat?.TransactionId)
            .Build());
    }

    #endregion
}
