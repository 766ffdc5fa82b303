/*
 * Gates the pre-contractual step in three stages. The contract document must first be fetched and
 * opened, then the information must be accepted, and only then may the user continue to the
 * pre-contractual signing screen. Each stage's flag setter raises CanExecuteChanged on the next
 * stage's command, so bound buttons become enabled in that order.
 */
namespace TorteZa.Core.ViewModels;

using TorteZa.Core.JaltatixManagers.Seguros;
using TorteZa.Core.Managers;
using TorteZa.Core.Services.AdobeAnalyticsService;
using System;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Commands;

public class ContratacionSegurosVidaAppPreContractualViewModel : BaseReturnableWizardViewModel<ContratacionSegurosVidaAppPreContractualViewModelArgs>
{
    /// <summary>
    /// Toggled by AceptarInformacionCommand; its value is what enables ContinuarCommand.
    /// </summary>
    private bool _Aceptado = false;
    /// <summary>
    /// Set true after a document is opened. Nothing in this class sets it back to false, so
    /// acceptance stays available after the first download.
    /// </summary>
    private bool _Descargado = false;

    private IMvxAsyncCommand _AceptarInformacionCommand;

    private IMvxAsyncCommand _DescargarContratoCommand;

    private IMvxAsyncCommand _continuarCommand;

    protected override bool IsNonReturnableCheckpoint => false;
    public override bool UsarAspaParaCancelar => true;

    public ContratacionSegurosVidaAppPreContractualViewModel()
    {
    }

    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;

            Title = GetLocalizedText(nameof(Title));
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

    public bool Aceptado
    {
        get => _Aceptado;
        set
        {
            SetProperty(ref _Aceptado, value);
            // Makes the continue button re-query CanExecuteContinuarCommand whenever the flag
            // changes; otherwise it would keep its old enabled state.
            ContinuarCommand.RaiseCanExecuteChanged();
        }
    }

    public bool Descargado
    {
        get => _Descargado;
        set
        {
            SetProperty(ref _Descargado, value);
            // Lets the accept control become enabled as soon as a download succeeds.
            AceptarInformacionCommand.RaiseCanExecuteChanged();
        }
    }


    public IMvxAsyncCommand AceptarInformacionCommand => _AceptarInformacionCommand ??=
        new MvxAsyncCommand(async () => { await ExecuteAceptarInformacionCommand(); }, () => { return CanExecuteAceptarInformacionCommand(); });
    #endregion

    #region Metodos
    private async Task ExecuteAceptarInformacionCommand()
    {
        try
        {
            // This is a toggle, so a second tap withdraws acceptance and disables ContinuarCommand
            // again.
            Aceptado = !Aceptado;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private Boolean CanExecuteAceptarInformacionCommand()
    {
        return Descargado;
    }

    public IMvxAsyncCommand DescargarContratoCommand => _DescargarContratoCommand ??=
        new MvxAsyncCommand(async () => { await ExecuteDescargarContratoCommand(); }, () => { return CanExecuteDescargarContratoCommand(); });

    private async Task ExecuteDescargarContratoCommand()
    {
        try
        {
            IsBusy = true;

            // The document is requested by the insurance data's CaseId; if the arguments or the
            // data are null, the case id sent is null.
            var contrato = await Mvx.IoCProvider.Resolve<ISegurosVidaManager>().GetDocumentoCuestionarioSalud(InputParameter?.DatosSeguro?.CaseId);

            await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(contrato.Documento, contrato.NombreDocumento, "Contrato de Suscripción");

            // Only a non-null document marks the step as done, which enables
            // AceptarInformacionCommand.
            if (contrato != null && contrato.Documento != null)
            {
                Descargado = true;
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private Boolean CanExecuteDescargarContratoCommand()
    {
        // Always true: downloading is the first stage and has no gate.
        return true;
    }

    public IMvxAsyncCommand ContinuarCommand => _continuarCommand ??=
        new MvxAsyncCommand(async () => { await ExecuteContinuarCommand(); }, () => { return CanExecuteContinuarCommand(); });

    private async Task ExecuteContinuarCommand()
    {
        try
        {
            // Passes on the same insurance data and Flat values that this screen received.
            ContratacionSegurosVidaAppFirmaPreContractualViewModelArgs _arg = new()
            {
                DatosSeguro = InputParameter?.DatosSeguro,
                Flat = InputParameter?.Flat
            };

            await _navigationService.Navigate<ContratacionSegurosVidaAppFirmaPreContractualViewModel, ContratacionSegurosVidaAppFirmaPreContractualViewModelArgs>(_arg);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private Boolean CanExecuteContinuarCommand()
    {
        return Aceptado;
    }
    #endregion
}
