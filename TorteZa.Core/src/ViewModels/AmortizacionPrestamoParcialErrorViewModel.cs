/*
 * Final screen of the partial amortization when finishing the signature is rejected or routed
 * here. Initialize only records an error-page analytics state. Both commands go to
 * HomeResumenViewModel without arguments, but only VolverCommand catches navigation exceptions.
 */
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public class AmortizacionPrestamoParcialErrorViewModel : BaseWizardViewModel<AmortizacionPrestamoParcialErrorViewModelArgs>
{
    /// <summary>
    /// Filled on first access to VolverCommand.
    /// </summary>
    private IMvxAsyncCommand _volverCommand;
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;
            // The analytics call is the only work here; if it throws, the exception goes to
            // HandleTalvotixError and IsBusy is still cleared in finally.
            ResumenFlat();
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
    /// Cached after creation; its can-execute check always returns true.
    /// </summary>
    public IMvxAsyncCommand VolverCommand =>
                _volverCommand ?? (_volverCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteVolverCommand();
                }, () =>
                {
                    return CanExecuteVolverCommand();
                }));

    private async Task ExecuteVolverCommand()
    {
        try
        {
            // Goes to the home summary, leaving the wizard.
            await _navigationService.Navigate<HomeResumenViewModel>();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteVolverCommand()
    {
        return true;
    }

    private IMvxAsyncCommand cerrarCommand;


    /// <summary>
    /// The close command has no try/catch, so a navigation failure here is not passed to
    /// HandleTalvotixError.
    /// </summary>
    public IMvxAsyncCommand CerrarCommand => cerrarCommand ?? (cerrarCommand = new MvxAsyncCommand(ExecuteCerrarCommand));

    private async Task ExecuteCerrarCommand()
    {
        await _navigationService.Navigate<HomeResumenViewModel>();
    }

    /// <summary>
    /// Records the "error" subsection. Unlike steps 5 and 6, it sets no process step, status,
    /// quantity or event. Flat values are read through null-conditionals.
    /// </summary>
    public void ResumenFlat()
    {
         TrackState(new DataLayerBuilder()
        .WithSubsections("financiacion", "amortizacion parcial", "error", "", "", "")
        .WithProductType("prestamos")
        .WithProductArea("particulares")
        .WithProductName(InputParameter?.Flat?.ProductName)
        .WithProductCode(InputParameter?.Flat?.ProductCode)
        .WithTransactionID(InputParameter?.Flat?.TransactionId)
        .WithProcessType("operativa cliente")
        .WithProcessName("amortizacion parcial")
        .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
        .Build()
        );
    }
}
