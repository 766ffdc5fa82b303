/*
 * Shows the outcome screen after adding a percentage-of-income savings method to a goal, choosing
 * a success or error title and description from the incoming HasError flag. HasError drives two
 * mutually exclusive commands: the summary command is enabled on success and the return command on
 * error. Back navigation, return and close all go to the finances screen with the goal tab
 * selected. A separate command fetches the creation receipt for the operation and opens it as a
 * PDF.
 */
using TorteZa.Core.Helpers;
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.Managers;
using MvvmCross;
using TorteZa.Core.JaltatixManagers.Meta;

namespace TorteZa.Core.ViewModels;

public class AgregarMetodoAhorroPorcentajeConfirmacionViewModel : BaseWizardViewModel<AgregarMetodoAhorroPorcentajeConfirmacionViewModelArgs>
{
    #region Fields

    private IMvxAsyncCommand? _verResumenCommand;
    private IMvxAsyncCommand? _volverCommand;
    private IMvxAsyncCommand? _cerrarCommand;
    private IMvxAsyncCommand descargarAnexoCommand;
    private bool hasError;
    private string titulo;
    private string descripcion;

    #endregion

    #region Properties

    public override bool OcultarToolbarInferior
    {
        get => true;
    }

    #endregion

    /// <summary>
    /// Back navigation goes to the finances screen with the goal tab selected, the same destination
    /// used by VolverCommand and CerrarCommand.
    /// </summary>
    public override async Task OnBackNavigation()
    {
        try
        {
            MisFinanzasViewModelArgs finanzasArgs = new()
            {
                TabMetaSeleccionado = true
            };
            await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(finanzasArgs);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    public AgregarMetodoAhorroPorcentajeConfirmacionViewModel()
    {
    }

    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;
            // Keeps the busy indicator up for a fixed second before the texts are set.
            await Task.Delay(1000);

            // Assigning through the property also refreshes both commands' enabled state; the
            // error texts use the same keys with an Error suffix.
            HasError = InputParameter.HasError;

            if (!HasError)
            {
                Titulo = GetLocalizedText("Titulo");
                Descripcion = GetLocalizedText("Descripcion");
            }
            else
            {
                Titulo = GetLocalizedText("TituloError");
                Descripcion = GetLocalizedText("DescripcionError");
            }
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

    #region Commands

    public IMvxAsyncCommand VerResumenCommand
    {
        get
        {
            // Built once and cached; the final false disallows concurrent executions, so repeated
            // taps while one navigation runs do not start another.
            _verResumenCommand ??= new MvxAsyncCommand(async () =>
            {
                await ExecuteVerResumenCommand();
            }, () =>
            {
                return CanExecuteVerResumenCommand();
            }, false);
            return _verResumenCommand;
        }
    }
    private async Task ExecuteVerResumenCommand()
    {
        try
        {
            // Copies the operation id, goal, new income percentages and Flat from the input
            // unchanged into the summary screen's arguments.
            var args = new AgregarMetodoAhorroPorcentajeResumenViewModelArgs()
            {
                IdOperacion = InputParameter.IdOperacion,
                Meta = InputParameter.Meta,
                NuevosAhorrosPorcentualesIngresos = InputParameter?.NuevosAhorrosPorcentualesIngresos,
                Flat = InputParameter.Flat,
            };

            await _navigationService.Navigate<AgregarMetodoAhorroPorcentajeResumenViewModel, AgregarMetodoAhorroPorcentajeResumenViewModelArgs>(args);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }
    private bool CanExecuteVerResumenCommand()
    {
        // Enabled only on success, the opposite of CanExecuteVolverCommand.
        return !HasError;
    }
    public IMvxAsyncCommand VolverCommand
    {
        get
        {
            _volverCommand ??= new MvxAsyncCommand(async () =>
            {
                await ExecuteVolverCommand();
            }, () =>
            {
                return CanExecuteVolverCommand();
            }, false);
            return _volverCommand;
        }
    }
    private async Task ExecuteVolverCommand()
    {
        try
        {
            MisFinanzasViewModelArgs finanzasArgs = new()
            {
                TabMetaSeleccionado = true
            };
            await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(finanzasArgs);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }
    private bool CanExecuteVolverCommand()
    {
        // Enabled only on error, so at any time exactly one of the summary and return commands can
        // run.
        return HasError;
    }
    public IMvxAsyncCommand CerrarCommand
    {
        get
        {
            // No can-execute predicate, so closing is available in both outcomes.
            _cerrarCommand ??= new MvxAsyncCommand(async () =>
            {
                await ExecuteCerrarCommand();
            });
            return _cerrarCommand;
        }
    }
    private async Task ExecuteCerrarCommand()
    {
        try
        {
            MisFinanzasViewModelArgs finanzasArgs = new()
            {
                TabMetaSeleccionado = true
            };
            await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(finanzasArgs);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }
    public IMvxAsyncCommand DescargarAnexoCommand
    {
        get
        {
            descargarAnexoCommand = descargarAnexoCommand ?? new MvxAsyncCommand(async () =>
            {
                await ExecuteDescargarAnexoCommand();
            });
            return descargarAnexoCommand;
        }
    }

    private async Task ExecuteDescargarAnexoCommand()
    {
        try
        {
            // This flag is separate from IsBusy and is cleared in the finally block even if the
            // fetch or the PDF opening throws.
            IsBusyDocumento = true;
            IOperativasMetasManager operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
            // The stored operation id is converted to a Guid for the receipt lookup; if that
            // conversion throws, the catch block handles it like any other failure.
            var justificanteResponse = await operativasMetasManager.GetJustificanteCreacionAhorroPorcentual(new Guid(InputParameter.IdOperacion));
            IDocumentManager _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
            // The file name is the returned document name, an underscore, today's date formatted
            // as ddMMyyyy, then .pdf; the localized Anexo text is passed as the third argument.
            await _documentManager.OpenPdf(justificanteResponse.Justificante, justificanteResponse.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", GetLocalizedText("Anexo"));
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            IsBusyDocumento = false;
        }
    }
    #endregion

    #region Binding Properties
    public bool HasError
    {
        get { return hasError; }
        set
        {
            SetProperty(ref hasError, value);
            // Reading the command properties here creates them if needed, so both buttons re-query
            // CanExecute whenever the outcome changes.
            VerResumenCommand.RaiseCanExecuteChanged();
            VolverCommand.RaiseCanExecuteChanged();
        }
    }

    public string Titulo
    {
        get { return titulo; }
        set { SetProperty(ref titulo, value); }
    }

    public string Descripcion
    {
        get { return descripcion; }
        set { SetProperty(ref descripcion, value); }
    }
    #endregion
}
