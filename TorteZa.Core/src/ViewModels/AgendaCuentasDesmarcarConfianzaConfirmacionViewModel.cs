/*
 * Confirmation step of the flow, reached from the signature screen after the server finalizes the
 * operation. It copies holder name, alias and account number from the input account into bindable
 * properties. The receipt command sends the reference code received in the arguments to
 * ICorrespondenciaManager, decodes the returned Base64 content and opens it as a PDF through
 * IDocumentManager. The other exits either navigate to AgendaCuentasViewModel or change
 * presentation with a RootViewPresentationHint. System back navigation runs the same command as
 * the cancel button.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public class AgendaCuentasDesmarcarConfianzaConfirmacionViewModel :
    BaseReturnableWizardViewModel<AgendaCuentasDesmarcarConfianzaConfirmacionViewModelArgs>
{
    #region Propertys

    private string _titular;
    private string _alias;
    private string _Iban;

    protected override bool IsNonReturnableCheckpoint => true;
    public override bool UsarAspaParaCancelar => true;

    #endregion

    #region Constructor

    public AgendaCuentasDesmarcarConfianzaConfirmacionViewModel()
    {
    }

    #endregion

    #region Initialize

    public override async Task Initialize()
    {
        // The base initialization is awaited outside the try, so an exception thrown there is not
        // handled by this method's catch.
        await base.Initialize();
        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");
            // The null-conditional guards only InputParameter. With no arguments all three
            // properties become null, but a null Cuenta throws and lands in the catch.
            Titular = InputParameter?.Cuenta.NombreBeneficiario;
            Alias = InputParameter?.Cuenta.AliasStr;
            Iban = InputParameter?.Cuenta.NumeroCuenta;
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

    #endregion

    #region Propertis

    public string Titular { get => _titular; set => SetProperty(ref _titular, value); }
    public string Alias { get => _alias; set => SetProperty(ref _alias, value); }
    public string Iban { get => _Iban; set => SetProperty(ref _Iban, value); }

    #endregion

    #region Commands

    #region GuardarJustificante

    private IMvxAsyncCommand _descargarJustificanteCommand;

    public IMvxAsyncCommand GuardarJustificanteCommand
    {
        get
        {
            // Created lazily on first access and then cached, so every binding receives the same
            // command instance; the other command properties follow the same pattern.
            _descargarJustificanteCommand =
                _descargarJustificanteCommand ?? new MvxAsyncCommand(async () => await ExecuteGuardarJustificanteCommand(), CanExecuteGuardarJustificanteCommand);
            return _descargarJustificanteCommand;
        }
    }

    private async Task ExecuteGuardarJustificanteCommand()
    {
        try
        { 
            IsBusyDocumento = true;
            // Sends a one-element list holding the reference code that the signature screen
            // received from the finalize call.
            var oDocumentoPDF =
                await Mvx.IoCProvider.Resolve<ICorrespondenciaManager>().GenerarDocumento(new GetDocumentoRequest()
                {
                    CodigosReferenciaCifrados = new List<string>() { InputParameter.CodigoReferenciaJustificante }
                });

            // A null result skips opening without any message. An invalid Base64 string makes
            // Convert.FromBase64String throw a FormatException, which the catch handles. The first
            // file name carries the current local date as day, month and four-digit year with no
            // separators, and a second, dateless name is also passed.
            if (oDocumentoPDF != null)
                await Mvx.IoCProvider.Resolve<IDocumentManager>()
                    .OpenPdf(Convert.FromBase64String(oDocumentoPDF.Documento), $"DesmarcarContactoConfianzaAgendaCuentas_{DateTime.Now.ToString("ddMMyyyy")}.pdf", "DesmarcarContactoConfianzaAgendaCuentas.pdf");
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
        finally
        {
            // Cleared in finally, so the download indicator is reset after success, a null result
            // or an error alike.
            IsBusyDocumento = false;
        }
    }

    private bool CanExecuteGuardarJustificanteCommand()
    {
        return true;
    }

    #endregion

    #region VolverAgendaCuentas

    private IMvxAsyncCommand _VolverAgendaCuentasCommand;

    public IMvxAsyncCommand VolverAgendaCuentasCommand
    {
        get
        {
            _VolverAgendaCuentasCommand =
                _VolverAgendaCuentasCommand ?? new MvxAsyncCommand(async () => await ExecuteVolverAgendaCuentasCommand(), CanExecuteVolverAgendaCuentasCommand);
            return _VolverAgendaCuentasCommand;
        }
    }

    private async Task ExecuteVolverAgendaCuentasCommand()
    {
        try
        {
            // Navigates forward without arguments instead of closing this screen.
            await _navigationService.Navigate<AgendaCuentasViewModel>();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    private bool CanExecuteVolverAgendaCuentasCommand()
    {
        return true;
    }

    #endregion

    #region Cancelar 
    private IMvxAsyncCommand _cancelarCommand;

    public IMvxAsyncCommand CancelarCommand
    {
        get
        {
            _cancelarCommand = _cancelarCommand ?? new MvxAsyncCommand(async () => await ExecuteCancelarCommand(), CanExecuteCancelarCommand);
            return _cancelarCommand;
        }
    }

    private async Task ExecuteCancelarCommand()
    {
        try
        {
            await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    private bool CanExecuteCancelarCommand()
    {
        return true;
    }

    /// <summary>
    /// Back navigation reuses CancelarCommand, so the back button and the close control both issue
    /// the same RootViewPresentationHint.
    /// </summary>
    public override async Task OnBackNavigation()
    {
        await CancelarCommand.ExecuteAsync();
    }
    #endregion

    #endregion
}
