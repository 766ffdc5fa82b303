/*
 * Signature step of the partial amortization. Initialize first calls InicializarOperacion, which
 * starts the operation on the manager, wraps the reply in OperacionFirmaIniciar, builds a
 * FirmaIdentidadViewModel, gives it this screen's FirmarCommand and initializes it. When that
 * command runs, it asks Firma to sign. A result then goes to OnFinalizarFirmarOk, which sends
 * FinalizarParcial and opens the confirmation or error screen depending on Rejected. A
 * FirmaIdentidadException instead builds the same request from the exception and hands the
 * finishing call to Firma.OnFinalizarFirmarError.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public class AmortizacionPrestamoParcialFirmaViewModel : BaseReturnableWizardViewModel<AmortizacionPrestamoParcialFirmaViewModelArgs>
{
    /// <summary>
    /// Null until InicializarOperacion assigns it, so CanExecuteFirmarCommand returns false until
    /// then.
    /// </summary>
    private FirmaIdentidadViewModel _firma;
    public FirmaIdentidadViewModel Firma { get => _firma; set => SetProperty(ref _firma, value); }

    private IMvxAsyncCommand _firmarCommand;

    protected override bool IsNonReturnableCheckpoint { get => true; }
    public override bool UsarAspaParaCancelar { get { return true; } }

    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;

            Title = GetLocalizedText("Title");
            // Awaited before tracking, so a failure to start the operation skips the step-6
            // analytics and goes to HandleTalvotixError.
            await InicializarOperacion();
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

    public IMvxAsyncCommand FirmarCommand =>
               _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () =>
               {
                   await ExecuteFirmarCommand();

               }, () =>
               {
                   return CanExecuteFirmarCommand();
               }));

    private async Task ExecuteFirmarCommand()
    {
        try
        {
            IsBusy = true;


            // A null result ends the command without finishing the operation or navigating.
            OperacionFirmaFinalizar operacionFirmaFinalizar = await Firma.Firmar();

            if (operacionFirmaFinalizar != null)
            {
                await OnFinalizarFirmarOk(operacionFirmaFinalizar);
            }
        }
        catch (FirmaIdentidadException ex)
        {
            // Builds the finishing request from the exception's OperacionFirmaFinalizar, with the
            // same fields as the success path, and passes that call as a callback to
            // Firma.OnFinalizarFirmarError, which decides when it runs.
            _log.LogDebug("Error firmando " + ex.Message);
            IAmortizacionPrestamosManager _amortizacionPrestamosManager = Mvx.IoCProvider.Resolve<IAmortizacionPrestamosManager>();
            FinalizarFirmaAmortizacionParcialRequest request = new()
            {
                ErrorCode = ex.OperacionFirmaFinalizar.ErrorCode,
                ErrorText = ex.OperacionFirmaFinalizar.ErrorText,
                OperacionId = InputParameter.DetallePrestamo.IdOperacion.ToString(),
                SegundoFactor = ex.OperacionFirmaFinalizar.SegundoFactor,
                Token = ex.OperacionFirmaFinalizar.FirmaToken
            };
            await Firma.OnFinalizarFirmarError(async () =>
            {
                await _amortizacionPrestamosManager.FinalizarParcial(request);
            }, Title);
        }
        catch (Exception ex)
        {
            // The more specific FirmaIdentidadException catch above takes precedence over this
            // one.
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private bool CanExecuteFirmarCommand()
    {
        // Checks Firma for null before delegating, because the command can be queried before
        // InicializarOperacion finishes.
        return Firma != null && Firma.CanExecuteFirmar();
    }

    public async Task InicializarOperacion()
    {
        // IniciarParcial takes IdOperacion directly, while the finishing request sends
        // IdOperacion.ToString().
        var respuesta = await Mvx.IoCProvider.Resolve<IAmortizacionPrestamosManager>().IniciarParcial(InputParameter.DetallePrestamo.IdOperacion);

        // Only Error, Mensaje and UrlFirma are copied from the manager's reply.
        OperacionFirmaIniciar operacionFirmaIniciar = new()
        {
            Error = respuesta.Error,
            Mensaje = respuesta.Mensaje,
            UrlFirma = respuesta.UrlFirma
        };

        Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
        // Hands this screen's command to the signature view model, so signing started there runs
        // ExecuteFirmarCommand here.
        Firma.FirmarCommand = FirmarCommand;
        await Firma.InicializarFirma();
    }

    public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
    {
        try
        {
            IAmortizacionPrestamosManager _amortizacionPrestamosManager = Mvx.IoCProvider.Resolve<IAmortizacionPrestamosManager>();
            FinalizarFirmaAmortizacionParcialRequest request = new()
            {
                ErrorCode = operacionFirmaFinalizar.ErrorCode,
                ErrorText = operacionFirmaFinalizar.ErrorText,
                OperacionId = InputParameter.DetallePrestamo.IdOperacion.ToString(),
                SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                Token = operacionFirmaFinalizar.FirmaToken
            };


            var response = await _amortizacionPrestamosManager.FinalizarParcial(request);
            // Rejected alone picks the route: false leads to confirmation, true leads to the error
            // screen.
            if (!response.Rejected)
            {
                // Private data is deleted only on the accepted path and before navigating.
                Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();
                var args = new AmortizacionPrestamoParcialConfirmacionViewModelArgs()
                {
                    DetallePrestamo = InputParameter.DetallePrestamo,
                    Flat = InputParameter?.Flat
                };
                await _navigationService.Navigate<AmortizacionPrestamoParcialConfirmacionViewModel, AmortizacionPrestamoParcialConfirmacionViewModelArgs>(args);
            }
            else
            {
                
                var args = new AmortizacionPrestamoParcialErrorViewModelArgs()
                {
                    DetallePrestamo = InputParameter.DetallePrestamo,
                    Flat = InputParameter?.Flat
                };
                await _navigationService.Navigate<AmortizacionPrestamoParcialErrorViewModel, AmortizacionPrestamoParcialErrorViewModelArgs>(args);
            }
        }
        catch (Exception ex)
        {
            // An exception from finishing or navigating is tracked as an error page with its type
            // and message, and then passed to HandleTalvotixError with false; neither result
            // screen is opened.
            TrackState(new DataLayerBuilder()
            .WithPageContentType("error:" + DataLayerBuilder.GetErrorType(ex))
            .WithSubsections("financiacion", "amortizacion parcial", "error",  DataLayerBuilder.GetErrorMessage(ex), "", "")
            .WithProductType("prestamos")
            .WithProductArea("particulares")
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessType("operativa cliente")
            .WithProcessName("amortizacion parcial")
            .Build()
            );
            await HandleTalvotixError(ex, false);
        }
    }

    private IMvxCommand visualizarClaveFirmaCommand;

    public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));

    /// <summary>
    /// Each call flips the flag, so two taps restore the original visibility.
    /// </summary>
    private void ExecuteVisualizarClaveFirmaCommand()
    {
        ClaveFirmaVisible = !ClaveFirmaVisible;
    }

    private IMvxCommand visualizarClaveSMSCommand;

    public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));

    private void ExecuteVisualizarClaveSMSCommand()
    {
        ClaveSMSVisible = !ClaveSMSVisible;
    }

    private bool claveFirmaVisible;
    public bool ClaveFirmaVisible { get => claveFirmaVisible; set => SetProperty(ref claveFirmaVisible, value); }

    private bool claveSMSVisible;
    public bool ClaveSMSVisible { get => claveSMSVisible; set => SetProperty(ref claveSMSVisible, value); }
    
    /// <summary>
    /// Records the "6 firma" state with process step 6 and event 6, taking Flat values through
    /// null-conditionals so that a missing Flat sends nulls.
    /// </summary>
    public void ResumenFlat()
    {
         TrackState(new DataLayerBuilder()
        .WithSubsections("financiacion", "amortizacion parcial", "6 firma", "", "", "")
        .WithProductType("prestamos")
        .WithProductArea("particulares")
        .WithProductName(InputParameter?.Flat?.ProductName)
        .WithProductCode(InputParameter?.Flat?.ProductCode)
        .WithTransactionID(InputParameter?.Flat?.TransactionId)
        .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
        .WithProcessStep("6")
        .WithProcessType("operativa cliente")
        .WithProcessName("amortizacion parcial")
        .WithProcessStatus("en curso")
        .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
        .WithEvent(6, InputParameter?.Flat?.TransactionId)
        .Build()
        );
    }
}
